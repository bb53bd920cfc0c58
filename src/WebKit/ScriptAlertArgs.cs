/*
 * Reads the signal's Args[0] as a WebFrame and Args[1] as the Message string.
 */
namespace WebKit {
	using System;

	public class ScriptAlertArgs : GLib.SignalArgs {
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

	}
}
