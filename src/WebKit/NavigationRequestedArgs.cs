/*
 * Gives the signal's two arguments typed names: Args[0] as a WebFrame and Args[1] as a
 * NetworkRequest.
 */
namespace WebKit {
	using System;

	public class NavigationRequestedArgs : GLib.SignalArgs {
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

	}
}
