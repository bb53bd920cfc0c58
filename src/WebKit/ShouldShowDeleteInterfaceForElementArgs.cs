/*
 * Exposes the signal's Args[0], cast to DOMHTMLElement, as the Element property.
 */
namespace WebKit {
	using System;

	public class ShouldShowDeleteInterfaceForElementArgs : GLib.SignalArgs {
		public DOMHTMLElement Element{
			get {
				return (DOMHTMLElement) Args [0];
			}
		}

	}
}
