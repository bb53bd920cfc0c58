/*
 * Download states matching native integers: Error is -1 and the rest count up from Created at 0.
 * The attribute ties the enum to the native GType that DownloadStatusGType supplies.
 */
using System;
using System.Runtime.InteropServices;

namespace WebKit {

	[GLib.GType (typeof (WebKit.DownloadStatusGType))]
	public enum DownloadStatus {

		Error = -1,
		Created = 0,
		/// <summary>
		/// Implicit values: Started 1, Cancelled 2, Finished 3, which Download.Status relies on
		/// when it casts the native int.
		/// </summary>
		Started,
		Cancelled,
		Finished,
	}

	internal class DownloadStatusGType {
		[DllImport ("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_download_status_get_type();
		
		public static GLib.GType GType {
			get {
				return new GLib.GType (webkit_download_status_get_type ());
			}
		}
	}
}
