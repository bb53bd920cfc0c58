/*
 * Exposes the first two signal arguments as frame and database objects.
 */
namespace WebKit {

	using System;

	public class DatabaseQuotaExceededArgs : GLib.SignalArgs {

		public GLib.Object Frame{
			get {
				return (GLib.Object) Args [0];
			}
		}

		public GLib.Object Database{
			get {
				return (GLib.Object) Args [1];
			}
		}

	}
}
