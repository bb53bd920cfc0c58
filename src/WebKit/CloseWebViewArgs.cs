/*
 * Empty GLib.SignalArgs subclass with no accessors, so handlers get no typed values.
 */
namespace WebKit
{
	public class CloseWebViewArgs : GLib.SignalArgs {
		public CloseWebViewArgs() {}
	}
}
