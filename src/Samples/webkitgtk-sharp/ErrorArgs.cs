/*
 * Error signal arguments: code, detail and reason, read by position from Args 0, 1 and 2, as
 * Download.Error handlers receive them.
 */
namespace WebKit {
	public class ErrorArgs : GLib.SignalArgs {

		public int ErrorCode{
			get {
				return (int) Args [0];
			}
		}

		public int ErrorDetail{
			get {
				return (int) Args [1];
			}
		}

		public string Reason{
			get {
				return (string) Args [2];
			}
		}

	}
}
