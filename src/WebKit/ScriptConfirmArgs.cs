/*
 * Exposes Frame and Message from Args[0] and Args[1], and returns Args[2] unwrapped as the raw
 * IntPtr Confirmed.
 */
namespace WebKit {
	using System;

	public class ScriptConfirmArgs : GLib.SignalArgs {
		public WebFrame Frame{
			get {
				return (WebFrame) Args [0];
			}
		}

		public string Message{
			get {
				return (string) Args [1];
			}
		}

		public IntPtr Confirmed{
			get {
				return (IntPtr) Args [2];
			}
		}

	}
}
