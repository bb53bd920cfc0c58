/*
 * Casts four positional signal arguments to typed properties: WebFrame, WebResource,
 * NetworkRequest and NetworkResponse, taken from Args[0] through Args[3]; each getter casts again
 * on every read.
 */
namespace WebKit {
	using System;

	public class ResourceRequestStartingArgs : GLib.SignalArgs {
		public WebFrame WebFrame{
			get {
				return (WebFrame) Args [0];
			}
		}

		public WebResource WebResource{
			get {
				return (WebResource) Args [1];
			}
		}

		public NetworkRequest Request{
			get {
				return (NetworkRequest) Args [2];
			}
		}

		public NetworkResponse Response{
			get {
				return (NetworkResponse) Args [3];
			}
		}

	}
}
