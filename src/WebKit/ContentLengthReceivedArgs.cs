/*
 * Casts the signal's first argument to int; a value of another boxed type throws on unboxing.
 */
namespace WebKit
{
	public class ContentLengthReceivedArgs : GLib.SignalArgs {
		public int LengthReceived{
			get {
				return (int) Args [0];
			}
		}
	}
}
