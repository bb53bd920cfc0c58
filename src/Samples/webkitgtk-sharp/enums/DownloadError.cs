/*
 * Exposes the native GType of WebKit's download error enumeration, obtained from the native
 * library each time GType is read.
 */
using System;
using System.Runtime.InteropServices;

namespace WebKit {


	internal class DownloadErrorGType {
		[DllImport ("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_download_error_get_type();
		
		public static GLib.GType GType {
			get {
				return new GLib.GType (webkit_download_error_get_type ());
			}
		}
	}
}
