/*
 * Returns Args[0] cast to Gtk.Menu, so an argument of any other type makes the cast throw.
 */
namespace WebKit {
	using System;

	public class PopulatePopupArgs : GLib.SignalArgs {
		public Gtk.Menu Menu{
			get {
				return (Gtk.Menu) Args [0];
			}
		}

	}
}
