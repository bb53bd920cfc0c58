/*
 * Signal arguments exposing the first argument as a WebKit.WebFrame.
 */
namespace WebKit {
	public class DocumentLoadFinishedArgs : GLib.SignalArgs {

		public WebKit.WebFrame WebFrame{
			get {
				return (WebKit.WebFrame) Args [0];
			}
		}

	}
}
