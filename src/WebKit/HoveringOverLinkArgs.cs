/*
 * Returns the signal's first two arguments as strings: Args[0] as Title and Args[1] as Uri.
 */
namespace WebKit {
	using System;

	public class HoveringOverLinkArgs : GLib.SignalArgs {
		public string Title{
			get {
				return (string) Args [0];
			}
		}

		public string Uri{
			get {
				return (string) Args [1];
			}
		}

	}
}
