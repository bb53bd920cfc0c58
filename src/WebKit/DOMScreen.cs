/*
 * Exposes a native WebKit DOM screen object to C# as read-only properties. Each getter calls its
 * webkit_dom_screen_get_* function directly with the object's handle, with no error pointer and no
 * GLib.Value. It widens the pointer-sized result to a 64-bit managed integer. The class-structure
 * helpers and constructors follow the same pattern as the DOM range wrapper.
 */
using GLib;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WebKit {

	public partial class DOMScreen : DOMObject {
		/// <summary>
		/// Managed view of this type's slice of the native class record, located class_offset bytes
		/// in.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct WebKitDOMScreenClass {
		}

		
#pragma warning disable 0169
		
		#region Class Structure
	
		/// <summary>
		/// Size of the DOMObject class structure, used as the start of this type's own class
		/// fields.
		/// </summary>
		static uint class_offset = ((GLib.GType) typeof (DOMObject)).GetClassSize ();
		static Dictionary<GLib.GType, WebKitDOMScreenClass> class_structs;

		static DOMScreen ()
		{
			GtkSharp.WebkitgtkSharp.ObjectManager.Initialize ();
		}

		/// <summary>
		/// Reads and optionally caches the class structure per GType; with use_cache false it reads
		/// native memory every time and stores nothing.
		/// </summary>
		static WebKitDOMScreenClass GetClassStruct (GLib.GType gtype, bool use_cache)
		{
			if (class_structs == null)
				class_structs = new Dictionary<GLib.GType, WebKitDOMScreenClass> ();
				
			if (use_cache && class_structs.ContainsKey (gtype))
				return class_structs [gtype];
			
			IntPtr class_ptr;
			class_ptr = new IntPtr (gtype.GetClassPtr ().ToInt64 () + class_offset);
			
			WebKitDOMScreenClass class_struct = (WebKitDOMScreenClass) Marshal.PtrToStructure (class_ptr, typeof (WebKitDOMScreenClass));
			if (use_cache) {
				class_structs.Add (gtype, class_struct);
			}
			
			return class_struct;
		}
		
		static void OverrideClassStruct (GLib.GType gtype, WebKitDOMScreenClass class_struct)
		{
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr ().ToInt64() + class_offset);
			Marshal.StructureToPtr (class_struct, class_ptr, false);
		}
		
		#endregion

		
		/// <summary>
		/// Wraps an existing native screen object by its handle.
		/// </summary>
		public DOMScreen(IntPtr raw) : base(raw) {}
		
		/// <summary>
		/// For subclasses: builds a new native instance with no construct properties.
		/// </summary>
		protected DOMScreen() : base (IntPtr.Zero)
		{
			CreateNativeObject (new string [0], new GLib.Value[0]);
		}
		
		[GLib.Property ("avail-height")]
		public ulong AvailHeight
		{
			get  {
				// The native getter returns an unsigned pointer-sized value, which widens to ulong
				// without loss.
				UIntPtr raw_ret = webkit_dom_screen_get_avail_height(Handle);
				ulong ret = (ulong) raw_ret;
				return ret;
			}
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern UIntPtr webkit_dom_screen_get_avail_height(IntPtr raw);

		[GLib.Property ("avail-left")]
		public long AvailLeft
		{
			get  {
				// Uses signed IntPtr and long, unlike the size getters, so a negative position
				// keeps its sign.
				IntPtr raw_ret = webkit_dom_screen_get_avail_left(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_screen_get_avail_left(IntPtr raw);

		[GLib.Property ("avail-top")]
		public long AvailTop
		{
			get  {
				// Signed like AvailLeft, so a negative value comes through unchanged.
				IntPtr raw_ret = webkit_dom_screen_get_avail_top(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_screen_get_avail_top(IntPtr raw);

		[GLib.Property ("avail-width")]
		public ulong AvailWidth
		{
			get  {
				UIntPtr raw_ret = webkit_dom_screen_get_avail_width(Handle);
				ulong ret = (ulong) raw_ret;
				return ret;
			}
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern UIntPtr webkit_dom_screen_get_avail_width(IntPtr raw);

		/// <summary>
		/// Unsigned like the width and height getters.
		/// </summary>
		[GLib.Property ("color-depth")]
		public ulong ColorDepth
		{
			get  {
				UIntPtr raw_ret = webkit_dom_screen_get_color_depth(Handle);
				ulong ret = (ulong) raw_ret;
				return ret;
			}
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern UIntPtr webkit_dom_screen_get_color_depth(IntPtr raw);

		[GLib.Property ("height")]
		public ulong Height
		{
			get  {
				UIntPtr raw_ret = webkit_dom_screen_get_height(Handle);
				ulong ret = (ulong) raw_ret;
				return ret;
			}
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern UIntPtr webkit_dom_screen_get_height(IntPtr raw);

		[GLib.Property ("pixel-depth")]
		public ulong PixelDepth
		{
			get  {
				UIntPtr raw_ret = webkit_dom_screen_get_pixel_depth(Handle);
				ulong ret = (ulong) raw_ret;
				return ret;
			}
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern UIntPtr webkit_dom_screen_get_pixel_depth(IntPtr raw);

		[GLib.Property ("width")]
		public ulong Width
		{
			get  {
				UIntPtr raw_ret = webkit_dom_screen_get_width(Handle);
				ulong ret = (ulong) raw_ret;
				return ret;
			}
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern UIntPtr webkit_dom_screen_get_width(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_screen_get_type();

		/// <summary>
		/// Asks the native library for the type id on every read; new hides the DOMObject GType.
		/// </summary>
		public static new GLib.GType GType { 
			get {
				IntPtr raw_ret = webkit_dom_screen_get_type();
				GLib.GType ret = new GLib.GType(raw_ret);
				return ret;
			}
		}
	}
}
