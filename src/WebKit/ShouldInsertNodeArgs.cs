/*
 * Maps Args[0] to a DOMNode and Args[1] to a DOMRange, and unboxes Args[2] as the int Action.
 */
namespace WebKit {
	using System;

	public class ShouldInsertNodeArgs : GLib.SignalArgs {
		public DOMNode Node{
			get {
				return (DOMNode) Args [0];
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
