/*
 * Exposes the signal's first two arguments, typed as WebFrame and WebResource, in that order.
 */
namespace WebKit {
	using System;

	public class ResourceLoadFinishedArgs : GLib.SignalArgs {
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

	}
}
