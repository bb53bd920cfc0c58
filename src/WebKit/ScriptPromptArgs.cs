/*
 * Unpacks four signal arguments: Args[0] as a WebFrame, Args[1] and Args[2] as the Message and
 * DefaultValue strings, and Args[3] unwrapped as the raw IntPtr Value.
 */
namespace WebKit {
	using System;

	public class ScriptPromptArgs : GLib.SignalArgs {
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

		public string DefaultValue{
			get {
				return (string) Args [2];
			}
		}

		public IntPtr Value{
			get {
				return (IntPtr) Args [3];
			}
		}

	}
}
