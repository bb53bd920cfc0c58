/*
 * Exposes Args[0] cast to WebFrame, casting again on every read rather than caching it.
 */
namespace WebKit {
	using System;

	public class LoadFinishedArgs : GLib.SignalArgs {
		public WebFrame Frame{
			get {
				return (WebFrame) Args [0];
			}
		}

	}
}
