/*
 * Exposes the signal's first argument, Args[0], cast to DOMRange, as Range.
 */
namespace WebKit {
	using System;

	public class ShouldEndEditingArgs : GLib.SignalArgs {
		public DOMRange Range{
			get {
				return (DOMRange) Args [0];
			}
		}

	}
}
