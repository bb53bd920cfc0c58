/*
 * Unboxes Args[0] as an int, so a value of another type makes the cast throw.
 */
namespace WebKit {
	using System;

	public class LoadProgressChangedArgs : GLib.SignalArgs {
		public int Progress{
			get {
				return (int) Args [0];
			}
		}

	}
}
