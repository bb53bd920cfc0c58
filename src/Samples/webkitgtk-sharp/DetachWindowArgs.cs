/*
 * Signal arguments with no accessors; only the base Args are available.
 */
namespace WebKit {
	public class DetachWindowArgs : GLib.SignalArgs {

	}
}
