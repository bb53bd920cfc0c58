/*
 * Returns the signal's first argument, Args[0], cast to WebFrame, as Frame.
 */
namespace WebKit {
	using System;

	public class LoadStartedArgs : GLib.SignalArgs {
		public WebFrame Frame{
			get {
				return (WebFrame) Args [0];
			}
		}

	}
}
