/*
 * Unpacks three signal arguments in order: Args[0] as WebFrame, Args[1] as the Uri string, and
 * Args[2] as WebError, a raw IntPtr left unwrapped.
 */
namespace WebKit {
	using System;

	public class LoadErrorArgs : GLib.SignalArgs {
		public WebFrame WebFrame{
			get {
				return (WebFrame) Args [0];
			}
		}

		public string Uri{
			get {
				return (string) Args [1];
			}
		}

		public IntPtr WebError{
			get {
				return (IntPtr) Args [2];
			}
		}

	}
}
