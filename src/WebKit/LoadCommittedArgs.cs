/*
 * Exposes the signal's Args[0], cast to WebFrame, as the Frame property.
 */
namespace WebKit {
	using System;

	public class LoadCommittedArgs : GLib.SignalArgs {
		public WebFrame Frame{
			get {
				return (WebFrame) Args [0];
			}
		}

	}
}
