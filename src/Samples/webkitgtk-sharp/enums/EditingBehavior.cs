/*
 * Exposes the native GType of WebKit's editing behavior enumeration, obtained from the native
 * library on every read.
 */
using System;
using System.Runtime.InteropServices;

namespace WebKit {


	internal class EditingBehaviorGType {
		[DllImport ("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_editing_behavior_get_type();
		
		public static GLib.GType GType {
			get {
				return new GLib.GType (webkit_editing_behavior_get_type ());
			}
		}
	}
}
