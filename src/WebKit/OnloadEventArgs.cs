/*
 * Exposes the signal's Args[0], cast to WebFrame, through the Frame property.
 */
namespace WebKit {
	using System;

	public class OnloadEventArgs : GLib.SignalArgs {
		public WebFrame Frame{
			get {
				return (WebFrame) Args [0];
			}
		}

	}
}
