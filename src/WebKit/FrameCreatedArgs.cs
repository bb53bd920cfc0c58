/*
 * Exposes the signal's first argument, Args[0], cast to WebFrame, as WebFrame.
 */
namespace WebKit {
	using System;

	public class FrameCreatedArgs : GLib.SignalArgs {
		public WebFrame WebFrame{
			get {
				return (WebFrame) Args [0];
			}
		}

	}
}
