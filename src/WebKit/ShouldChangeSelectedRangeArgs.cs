/*
 * Reads two DOMRange arguments, FromRange and ToRange, then unboxes Args[2] as the int Affinity
 * and Args[3] as the bool StillSelecting.
 */
namespace WebKit {
	using System;

	public class ShouldChangeSelectedRangeArgs : GLib.SignalArgs {
		public DOMRange FromRange{
			get {
				return (DOMRange) Args [0];
			}
		}

		public DOMRange ToRange{
			get {
				return (DOMRange) Args [1];
			}
		}

		public int Affinity{
			get {
				return (int) Args [2];
			}
		}

		public bool StillSelecting{
			get {
				return (bool) Args [3];
			}
		}

	}
}
