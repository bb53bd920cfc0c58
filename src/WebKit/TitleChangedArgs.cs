/*
 * Exposes the signal's Args[0] as the WebFrame Frame and Args[1] as the Title string.
 */
namespace WebKit {
	using System;

	public class TitleChangedArgs : GLib.SignalArgs {
		public WebFrame Frame{
			get {
				return (WebFrame) Args [0];
			}
		}

		public string Title{
			get {
				return (string) Args [1];
			}
		}

	}
}
