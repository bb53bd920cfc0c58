/*
 * Exposes Args[0] as a WebFrame and leaves Args[1] (Context) and Args[2] (WindowObject) unwrapped
 * as raw IntPtr values.
 */
namespace WebKit {
	using System;

	public class WindowObjectClearedArgs : GLib.SignalArgs {
		public WebFrame Frame{
			get {
				return (WebFrame) Args [0];
			}
		}

		public IntPtr Context{
			get {
				return (IntPtr) Args [1];
			}
		}

		public IntPtr WindowObject{
			get {
				return (IntPtr) Args [2];
			}
		}

	}
}
