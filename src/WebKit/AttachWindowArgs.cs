/*
 * Signal argument type that reads nothing from Args and only gives the signal its own distinct
 * type.
 */
namespace WebKit
{
	public class AttachWindowArgs : GLib.SignalArgs {
		public AttachWindowArgs() {}
	}
}
