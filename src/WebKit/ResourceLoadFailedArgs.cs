/*
 * Reads Args[0] as a WebFrame and Args[1] as a WebResource, and passes Args[2] through unwrapped
 * as the raw IntPtr Error.
 */
namespace WebKit {
	using System;

	public class ResourceLoadFailedArgs : GLib.SignalArgs {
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

		public IntPtr Error{
			get {
				return (IntPtr) Args [2];
			}
		}

	}
}
