/*
 * Wraps a native WebKitGTK CSS value: it reads and writes the value's CSS text and reads its
 * value-type code, all through P/Invoke calls on Handle. Text returned by native code is converted
 * and released in one step. Text passed in is copied to native memory and freed before any GError
 * is rethrown as GLib.GException. The static constructor sets class_offset from the DOMObject
 * class size, which GetClassStruct and OverrideClassStruct use to find this type's fields in a
 * GType's class record.
 */
namespace WebKit {
	using System;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	using GLib;

	public partial class DOMCSSValue : DOMObject {
		[StructLayout(LayoutKind.Sequential)]
		private struct WebKitDOMCSSValueClass {
		}


		/// <summary>
		/// Byte size of the DOMObject class record; this type's class fields start at that offset.
		/// </summary>
		static uint class_offset;
		static Dictionary<GLib.GType, WebKitDOMCSSValueClass> class_structs;

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_value_get_css_text(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_css_value_set_css_text(IntPtr raw, IntPtr value, out IntPtr error);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern ushort webkit_dom_css_value_get_css_value_type(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_value_get_type();


		public DOMCSSValue(IntPtr raw) : base(raw) {}

		protected DOMCSSValue () : base (IntPtr.Zero)
		{
			CreateNativeObject (new string[0], new GLib.Value[0]);
		}

		[GLib.Property ("css-text")]
		public string CssText {
			get  {
				IntPtr raw_ret = webkit_dom_css_value_get_css_text(Handle);
				string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
				return ret;
			}
			set {
				IntPtr native_value = GLib.Marshaller.StringToPtrGStrdup (value);
				IntPtr error = IntPtr.Zero;
				webkit_dom_css_value_set_css_text(Handle, native_value, out error);
				// The native copy is freed before the error check, so a rejected text does not
				// leak it.
				GLib.Marshaller.Free (native_value);
				if (error != IntPtr.Zero) throw new GLib.GException (error);
			}
		}

		[GLib.Property ("css-value-type")]
		public ushort CssValueType {
			get  {
				// The raw 16-bit code is returned unchanged, with no mapping to names.
				ushort raw_ret = webkit_dom_css_value_get_css_value_type(Handle);
				ushort ret = raw_ret;
				return ret;
			}
		}

		public static new GLib.GType GType { 
			get {
				IntPtr raw_ret = webkit_dom_css_value_get_type();
				GLib.GType ret = new GLib.GType(raw_ret);
				return ret;
			}
		}

		static DOMCSSValue ()
		{
			// Runs once before the type is first used, so class_offset is set before any
			// class-struct access.
			class_offset = ((GLib.GType) typeof (WebKit.DOMObject)).GetClassSize ();
			GtkSharp.WebkitgtkSharp.ObjectManager.Initialize ();
		}

		private static WebKitDOMCSSValueClass GetClassStruct (GLib.GType gtype, bool use_cache)
		{
			if (class_structs == null)
				class_structs = new Dictionary<GLib.GType, WebKitDOMCSSValueClass> ();
			// The cache is consulted and filled only when use_cache is true.
			if (use_cache && class_structs.ContainsKey (gtype))
				return class_structs [gtype];
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			WebKitDOMCSSValueClass class_struct = (WebKitDOMCSSValueClass) Marshal.PtrToStructure (class_ptr, typeof (WebKitDOMCSSValueClass));
			if (use_cache)
				class_structs.Add (gtype, class_struct);
			return class_struct;
		}

		private static void OverrideClassStruct (GLib.GType gtype, WebKitDOMCSSValueClass class_struct)
		{
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			// Writes the struct back in place without freeing old contents, and leaves
			// class_structs unchanged.
			Marshal.StructureToPtr (class_struct, class_ptr, false);
		}
	}
}
