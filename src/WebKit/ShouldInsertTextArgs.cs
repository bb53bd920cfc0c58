/*
 * Reads Args[0] as the Text string and Args[1] as a DOMRange, and unboxes Args[2] as the int
 * Action.
 */
namespace WebKit {
	using System;

	public class ShouldInsertTextArgs : GLib.SignalArgs {
		public string Text{
			get {
				return (string) Args [0];
			}
		}

		public DOMRange Range{
			get {
				return (DOMRange) Args [1];
			}
		}

		public int Action{
			get {
				return (int) Args [2];
			}
		}

	}
}
