/*
 * Maps three signal arguments by position: Args[0] as a WebFrame, Args[1] as a WebResource, and
 * Args[2] unboxed as the int LengthReceived.
 */
namespace WebKit {
	using System;

	public class ResourceContentLengthReceivedArgs : GLib.SignalArgs {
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

		public int LengthReceived{
			get {
				return (int) Args [2];
			}
		}

	}
}
