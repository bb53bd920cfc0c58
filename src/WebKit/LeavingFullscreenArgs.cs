/*
 * Returns the signal's first argument, cast to DOMHTMLElement, as Element.
 */
namespace WebKit {
	using System;

	public class LeavingFullscreenArgs : GLib.SignalArgs {
		public DOMHTMLElement Element{
			get {
				return (DOMHTMLElement) Args [0];
			}
		}

	}
}
