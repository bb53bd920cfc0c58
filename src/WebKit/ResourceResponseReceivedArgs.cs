/*
 * Maps Args[0], Args[1] and Args[2] to WebFrame, WebResource and NetworkResponse; these indices
 * must match the order in which the signal supplies its arguments.
 */
namespace WebKit {
	using System;

	public class ResourceResponseReceivedArgs : GLib.SignalArgs {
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

		public NetworkResponse Response{
			get {
				return (NetworkResponse) Args [2];
			}
		}

	}
}
