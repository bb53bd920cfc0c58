/*
 * Exposes the signal's Args[0], cast to DOMRange, as the Range property.
 */
namespace WebKit {
	using System;

	public class ShouldBeginEditingArgs : GLib.SignalArgs {
		public DOMRange Range{
			get {
				return (DOMRange) Args [0];
			}
		}

	}
}
