/*
 * Typed accessors over a context-menu signal's three positional arguments, each cast or unboxed
 * from Args.
 */
namespace WebKit
{
	public class ContextMenuArgs : GLib.SignalArgs {
		public Gtk.Widget DefaultMenu{
			get {
				return (Gtk.Widget) Args [0];
			}
		}

		public HitTestResult HitTestResult{
			get {
				return (HitTestResult) Args [1];
			}
		}

		public bool TriggeredWithKeyboard{
			get {
				// Unboxing throws if slot 2 is not a bool.
				return (bool) Args [2];
			}
		}
	}
}
