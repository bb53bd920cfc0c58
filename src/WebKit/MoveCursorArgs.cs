/*
 * Reads Args[0] as a Gtk.MovementStep and unboxes Args[1] as the int Count.
 */
namespace WebKit {
	using System;

	public class MoveCursorArgs : GLib.SignalArgs {
		public Gtk.MovementStep Step{
			get {
				return (Gtk.MovementStep) Args [0];
			}
		}

		public int Count{
			get {
				return (int) Args [1];
			}
		}

	}
}
