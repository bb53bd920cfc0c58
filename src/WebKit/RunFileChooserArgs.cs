/*
 * Returns the signal's Args[0] as an untyped GLib.Object under the name Request.
 */
namespace WebKit {
	using System;

	public class RunFileChooserArgs : GLib.SignalArgs {
		public GLib.Object Request{
			get {
				return (GLib.Object) Args [0];
			}
		}

	}
}
