/*
 * Gives typed access to two signal arguments: Args[0] as a WebFrame, Args[1] as a plain
 * GLib.Object.
 */
namespace WebKit {
	using System;

	public class GeolocationPolicyDecisionRequestedArgs : GLib.SignalArgs {
		public WebFrame Frame{
			get {
				return (WebFrame) Args [0];
			}
		}

		public GLib.Object PolicyDecision{
			get {
				return (GLib.Object) Args [1];
			}
		}

	}
}
