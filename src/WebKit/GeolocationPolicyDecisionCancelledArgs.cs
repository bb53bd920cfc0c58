/*
 * Reads the signal's first argument, Args[0], as the WebFrame named Frame.
 */
namespace WebKit {
	using System;

	public class GeolocationPolicyDecisionCancelledArgs : GLib.SignalArgs {
		public WebFrame Frame{
			get {
				return (WebFrame) Args [0];
			}
		}

	}
}
