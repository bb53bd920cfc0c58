/*
 * Returns the signal's first argument, Args[0], cast to string, as Text.
 */
namespace WebKit {
	using System;

	public class StatusBarTextChangedArgs : GLib.SignalArgs {
		public string Text{
			get {
				return (string) Args [0];
			}
		}

	}
}
