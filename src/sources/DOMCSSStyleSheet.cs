/*
 * Wraps a native WebKitGTK CSS style sheet, exposing its rule lists and owner rule as managed
 * wrappers and forwarding index-based rule insertion and deletion. Each call goes through a
 * P/Invoke entry point on Handle. String arguments are copied into native memory and freed after
 * the call, and a non-zero GError out-pointer is rethrown as GLib.GException once those copies are
 * released. class_offset is measured from DOMStyleSheet, the direct base, so GetClassStruct and
 * OverrideClassStruct address the fields that follow that parent's class record.
 */
namespace WebKit {
	using System;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	using GLib;

	public partial class DOMCSSStyleSheet : DOMStyleSheet {
		[StructLayout(LayoutKind.Sequential)]
		private struct WebKitDOMCSSStyleSheetClass {
		}


		/// <summary>
		/// Byte size of the DOMStyleSheet class record, set once in the static constructor.
		/// </summary>
		static uint class_offset;
		static Dictionary<GLib.GType, WebKitDOMCSSStyleSheetClass> class_structs;

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_sheet_get_css_rules(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_sheet_get_owner_rule(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_sheet_get_rules(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_sheet_get_type();

		/// <summary>
		/// Returns a pointer-sized value, which AddRule casts to long.
		/// </summary>
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_sheet_add_rule(IntPtr raw, IntPtr selector, IntPtr style, UIntPtr index, out IntPtr error);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_css_style_sheet_delete_rule(IntPtr raw, UIntPtr index, out IntPtr error);

		/// <summary>
		/// Returns a pointer-sized unsigned value, which InsertRule widens to ulong.
		/// </summary>
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern UIntPtr webkit_dom_css_style_sheet_insert_rule(IntPtr raw, IntPtr rule, UIntPtr index, out IntPtr error);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_css_style_sheet_remove_rule(IntPtr raw, UIntPtr index, out IntPtr error);


		public DOMCSSStyleSheet(IntPtr raw) : base(raw) {}

		/// <summary>
		/// Used by subclasses: it starts with a null handle, then CreateNativeObject builds a
		/// native instance with no construct properties.
		/// </summary>
		protected DOMCSSStyleSheet () : base (IntPtr.Zero)
		{
			CreateNativeObject (new string[0], new GLib.Value[0]);
		}

		[GLib.Property ("css-rules")]
		public WebKit.DOMCSSRuleList CssRules {
			get  {
				IntPtr raw_ret = webkit_dom_css_style_sheet_get_css_rules(Handle);
				// The as cast yields null when the wrapper for the native pointer is not a
				// DOMCSSRuleList; Rules below resolves its result the same way.
				WebKit.DOMCSSRuleList ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMCSSRuleList;
				return ret;
			}
		}

		[GLib.Property ("owner-rule")]
		public WebKit.DOMCSSRule OwnerRule {
			get  {
				IntPtr raw_ret = webkit_dom_css_style_sheet_get_owner_rule(Handle);
				WebKit.DOMCSSRule ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMCSSRule;
				return ret;
			}
		}

		[GLib.Property ("rules")]
		public WebKit.DOMCSSRuleList Rules {
			get  {
				IntPtr raw_ret = webkit_dom_css_style_sheet_get_rules(Handle);
				WebKit.DOMCSSRuleList ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMCSSRuleList;
				return ret;
			}
		}

		public static new GLib.GType GType { 
			get {
				IntPtr raw_ret = webkit_dom_css_style_sheet_get_type();
				GLib.GType ret = new GLib.GType(raw_ret);
				return ret;
			}
		}

		static DOMCSSStyleSheet ()
		{
			// Measured from DOMStyleSheet because it is the direct base; this type's class fields
			// start where that record ends.
			class_offset = ((GLib.GType) typeof (WebKit.DOMStyleSheet)).GetClassSize ();
			GtkSharp.WebkitgtkSharp.ObjectManager.Initialize ();
		}

		private static WebKitDOMCSSStyleSheetClass GetClassStruct (GLib.GType gtype, bool use_cache)
		{
			if (class_structs == null)
				class_structs = new Dictionary<GLib.GType, WebKitDOMCSSStyleSheetClass> ();
			// A cached struct is returned only when use_cache is true; otherwise native memory is
			// read again.
			if (use_cache && class_structs.ContainsKey (gtype))
				return class_structs [gtype];
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			WebKitDOMCSSStyleSheetClass class_struct = (WebKitDOMCSSStyleSheetClass) Marshal.PtrToStructure (class_ptr, typeof (WebKitDOMCSSStyleSheetClass));
			if (use_cache)
				class_structs.Add (gtype, class_struct);
			return class_struct;
		}

		private static void OverrideClassStruct (GLib.GType gtype, WebKitDOMCSSStyleSheetClass class_struct)
		{
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			// Writes the struct back in place without freeing old contents, and leaves
			// class_structs unchanged.
			Marshal.StructureToPtr (class_struct, class_ptr, false);
		}

		public long AddRule(string selector, string style, ulong index) {
			IntPtr native_selector = GLib.Marshaller.StringToPtrGStrdup (selector);
			IntPtr native_style = GLib.Marshaller.StringToPtrGStrdup (style);
			IntPtr error = IntPtr.Zero;
			// index goes through new UIntPtr, which throws OverflowException for values above 32
			// bits on a 32-bit platform.
			IntPtr raw_ret = webkit_dom_css_style_sheet_add_rule(Handle, native_selector, native_style, new UIntPtr (index), out error);
			long ret = (long) raw_ret;
			GLib.Marshaller.Free (native_selector);
			GLib.Marshaller.Free (native_style);
			// Both native copies are released before the error check, so a failed add does not
			// leak them.
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		public void DeleteRule(ulong index) {
			IntPtr error = IntPtr.Zero;
			// No strings are copied here, so the only step after the call is turning a set GError
			// into an exception.
			webkit_dom_css_style_sheet_delete_rule(Handle, new UIntPtr (index), out error);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		public ulong InsertRule(string rule, ulong index) {
			IntPtr native_rule = GLib.Marshaller.StringToPtrGStrdup (rule);
			IntPtr error = IntPtr.Zero;
			UIntPtr raw_ret = webkit_dom_css_style_sheet_insert_rule(Handle, native_rule, new UIntPtr (index), out error);
			// The result is widened to ulong, but it is returned only if no error was set.
			ulong ret = (ulong) raw_ret;
			GLib.Marshaller.Free (native_rule);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		public void RemoveRule(ulong index) {
			IntPtr error = IntPtr.Zero;
			// Same error path as DeleteRule.
			webkit_dom_css_style_sheet_remove_rule(Handle, new UIntPtr (index), out error);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}
	}
}
