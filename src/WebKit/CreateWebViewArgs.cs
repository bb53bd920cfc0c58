/*
 * Casts the signal's first argument to WebFrame; a non-null object of another type throws
 * InvalidCastException.
 */
namespace WebKit
{
	public class CreateWebViewArgs : GLib.SignalArgs {
		public WebFrame Frame{
			get {
				return (WebFrame) Args [0];
			}
		}
	}
}
