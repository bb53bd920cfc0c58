/*
 * Reads the signal's Args[0] as a string and returns it as IconUri.
 */
namespace WebKit {
	using System;

	public class IconLoadedArgs : GLib.SignalArgs {
		public string IconUri{
			get {
				return (string) Args [0];
			}
		}

	}
}
