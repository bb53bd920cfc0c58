/*
 * Signal arguments with no typed accessors; it differs from GLib.SignalArgs only by its type.
 */
namespace WebKit
{
	public class CloseWindowArgs : GLib.SignalArgs {
		public CloseWindowArgs() {}
	}
}
