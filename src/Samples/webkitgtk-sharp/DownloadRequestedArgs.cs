/*
 * Signal arguments exposing the first argument as the download object.
 */
namespace WebKit {

	using System;

	public class DownloadRequestedArgs : GLib.SignalArgs {

		public GLib.Object Download{
			get {
				return (GLib.Object) Args [0];
			}
		}

	}
}
