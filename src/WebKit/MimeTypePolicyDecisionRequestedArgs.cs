/*
 * Wraps four positional signal arguments: Args[0] as a WebFrame, Args[1] as a NetworkRequest,
 * Args[2] as the Mimetype string, and Args[3] as an untyped GLib.Object named PolicyDecision.
 */
namespace WebKit {
	using System;

	public class MimeTypePolicyDecisionRequestedArgs : GLib.SignalArgs {
		public WebFrame Frame{
			get {
				return (WebFrame) Args [0];
			}
		}

		public NetworkRequest Request{
			get {
				return (NetworkRequest) Args [1];
			}
		}

		public string Mimetype{
			get {
				return (string) Args [2];
			}
		}

		public GLib.Object PolicyDecision{
			get {
				return (GLib.Object) Args [3];
			}
		}

	}
}
