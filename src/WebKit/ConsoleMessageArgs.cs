/*
 * Read-only typed view of a console-message signal, casting each positional Args slot to its
 * expected type.
 */
namespace WebKit
{
	public class ConsoleMessageArgs : GLib.SignalArgs {
		public string Message{
			get {
				// A cast throws if slot 0 holds a non-string.
				return (string) Args [0];
			}
		}

		public int Line{
			get {
				return (int) Args [1];
			}
		}

		public string SourceId{
			get {
				return (string) Args [2];
			}
		}
	}
}
