/*
 * Wraps a native WebKitGTK CSS style declaration, forwarding each property read, write and removal
 * to a P/Invoke entry point on Handle. Managed strings are copied into native memory before a call
 * and freed afterward, and native strings that come back are converted and released in one step. A
 * failure reported through the GError out-pointer is rethrown as GLib.GException, but only after
 * those native copies have been freed. The static constructor sets class_offset before
 * GetClassStruct or OverrideClassStruct can use it to find this type's part of a GType's class
 * record.
 */
namespace WebKit {
	using System;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	using GLib;

	public partial class DOMCSSStyleDeclaration : DOMObject {
		/// <summary>
		/// Has no fields, so it exposes none of the native class slots to managed code.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct WebKitDOMCSSStyleDeclarationClass {
		}


		/// <summary>
		/// Byte size of the parent DOMObject class record, set in the static constructor; this
		/// type's own class fields begin at that distance from a GType's class pointer.
		/// </summary>
		static uint class_offset;
		/// <summary>
		/// Cache of class structs keyed by GType, created on first use and filled only when
		/// GetClassStruct is called with use_cache true.
		/// </summary>
		static Dictionary<GLib.GType, WebKitDOMCSSStyleDeclarationClass> class_structs;

		/// <summary>
		/// The getter treats the returned string as its own and frees it after conversion.
		/// </summary>
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_declaration_get_css_text(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_css_style_declaration_set_css_text(IntPtr raw, IntPtr value, out IntPtr error);

		/// <summary>
		/// The length arrives as a pointer-sized unsigned value, so its width follows the platform.
		/// </summary>
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern UIntPtr webkit_dom_css_style_declaration_get_length(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_declaration_get_parent_rule(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_declaration_get_type();

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_declaration_get_property_css_value(IntPtr raw, IntPtr propertyName);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_declaration_get_property_priority(IntPtr raw, IntPtr propertyName);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_declaration_get_property_shorthand(IntPtr raw, IntPtr propertyName);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_declaration_get_property_value(IntPtr raw, IntPtr propertyName);

		/// <summary>
		/// Default bool return marshalling reads a 4-byte value, which matches the int-sized
		/// gboolean.
		/// </summary>
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern bool webkit_dom_css_style_declaration_is_property_implicit(IntPtr raw, IntPtr propertyName);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_declaration_item(IntPtr raw, UIntPtr index);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_css_style_declaration_remove_property(IntPtr raw, IntPtr propertyName, out IntPtr error);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_css_style_declaration_set_property(IntPtr raw, IntPtr propertyName, IntPtr value, IntPtr priority, out IntPtr error);


		/// <summary>
		/// Wraps an existing native instance given by raw; no new native object is created.
		/// </summary>
		public DOMCSSStyleDeclaration(IntPtr raw) : base(raw) {}

		/// <summary>
		/// Used by subclasses: it starts with a null handle, then CreateNativeObject builds a
		/// native instance with no construct properties.
		/// </summary>
		protected DOMCSSStyleDeclaration () : base (IntPtr.Zero)
		{
			CreateNativeObject (new string[0], new GLib.Value[0]);
		}

		[GLib.Property ("css-text")]
		public string CssText {
			get  {
				IntPtr raw_ret = webkit_dom_css_style_declaration_get_css_text(Handle);
				string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
				return ret;
			}
			set {
				IntPtr native_value = GLib.Marshaller.StringToPtrGStrdup (value);
				IntPtr error = IntPtr.Zero;
				webkit_dom_css_style_declaration_set_css_text(Handle, native_value, out error);
				// The native copy is freed before the error check, so a failed call does not leak
				// it; the GError pointer is non-zero only on failure and becomes the thrown
				// exception.
				GLib.Marshaller.Free (native_value);
				if (error != IntPtr.Zero) throw new GLib.GException (error);
			}
		}

		[GLib.Property ("length")]
		public ulong Length {
			get  {
				UIntPtr raw_ret = webkit_dom_css_style_declaration_get_length(Handle);
				// Widening to ulong loses nothing on either 32- or 64-bit platforms.
				ulong ret = (ulong) raw_ret;
				return ret;
			}
		}

		[GLib.Property ("parent-rule")]
		public WebKit.DOMCSSRule ParentRule {
			get  {
				IntPtr raw_ret = webkit_dom_css_style_declaration_get_parent_rule(Handle);
				// GetObject maps the native pointer to its managed wrapper; the as cast gives null
				// if that wrapper is not a DOMCSSRule.
				WebKit.DOMCSSRule ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMCSSRule;
				return ret;
			}
		}

		public static new GLib.GType GType { 
			get {
				// Asks the native library for the registered type id; new hides the inherited
				// DOMObject.GType, so this class reports its own type.
				IntPtr raw_ret = webkit_dom_css_style_declaration_get_type();
				GLib.GType ret = new GLib.GType(raw_ret);
				return ret;
			}
		}

		static DOMCSSStyleDeclaration ()
		{
			// For example, a parent class size of 136 bytes would place this type's class fields
			// at the class pointer plus 136.
			class_offset = ((GLib.GType) typeof (WebKit.DOMObject)).GetClassSize ();
			GtkSharp.WebkitgtkSharp.ObjectManager.Initialize ();
		}

		private static WebKitDOMCSSStyleDeclarationClass GetClassStruct (GLib.GType gtype, bool use_cache)
		{
			if (class_structs == null)
				class_structs = new Dictionary<GLib.GType, WebKitDOMCSSStyleDeclarationClass> ();
			// With use_cache false the struct is read from native memory every time and the cache
			// is left alone; with true, the first read for a gtype is stored and later calls
			// return that stored copy.
			if (use_cache && class_structs.ContainsKey (gtype))
				return class_structs [gtype];
			// The class pointer plus class_offset is the address where this type's fields follow
			// the parent class record.
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			WebKitDOMCSSStyleDeclarationClass class_struct = (WebKitDOMCSSStyleDeclarationClass) Marshal.PtrToStructure (class_ptr, typeof (WebKitDOMCSSStyleDeclarationClass));
			if (use_cache)
				class_structs.Add (gtype, class_struct);
			return class_struct;
		}

		private static void OverrideClassStruct (GLib.GType gtype, WebKitDOMCSSStyleDeclarationClass class_struct)
		{
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			// Writes the struct back to the same address GetClassStruct reads; false means the old
			// contents are not freed first, and class_structs is not updated.
			Marshal.StructureToPtr (class_struct, class_ptr, false);
		}

		/// <summary>
		/// The name copy is freed only after both the native call and the wrapper lookup have
		/// finished.
		/// </summary>
		public WebKit.DOMCSSValue GetPropertyCssValue(string propertyName) {
			IntPtr native_propertyName = GLib.Marshaller.StringToPtrGStrdup (propertyName);
			IntPtr raw_ret = webkit_dom_css_style_declaration_get_property_css_value(Handle, native_propertyName);
			WebKit.DOMCSSValue ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMCSSValue;
			GLib.Marshaller.Free (native_propertyName);
			return ret;
		}

		public string GetPropertyPriority(string propertyName) {
			IntPtr native_propertyName = GLib.Marshaller.StringToPtrGStrdup (propertyName);
			// As in GetPropertyShorthand and GetPropertyValue, the returned string is converted
			// and freed, then the name copy is freed.
			IntPtr raw_ret = webkit_dom_css_style_declaration_get_property_priority(Handle, native_propertyName);
			string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
			GLib.Marshaller.Free (native_propertyName);
			return ret;
		}

		public string GetPropertyShorthand(string propertyName) {
			IntPtr native_propertyName = GLib.Marshaller.StringToPtrGStrdup (propertyName);
			IntPtr raw_ret = webkit_dom_css_style_declaration_get_property_shorthand(Handle, native_propertyName);
			string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
			GLib.Marshaller.Free (native_propertyName);
			return ret;
		}

		public string GetPropertyValue(string propertyName) {
			IntPtr native_propertyName = GLib.Marshaller.StringToPtrGStrdup (propertyName);
			IntPtr raw_ret = webkit_dom_css_style_declaration_get_property_value(Handle, native_propertyName);
			string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
			GLib.Marshaller.Free (native_propertyName);
			return ret;
		}

		public bool IsPropertyImplicit(string propertyName) {
			IntPtr native_propertyName = GLib.Marshaller.StringToPtrGStrdup (propertyName);
			bool raw_ret = webkit_dom_css_style_declaration_is_property_implicit(Handle, native_propertyName);
			bool ret = raw_ret;
			GLib.Marshaller.Free (native_propertyName);
			return ret;
		}

		public string Item(ulong index) {
			// new UIntPtr(index) throws OverflowException on a 32-bit platform for values above 32
			// bits, such as 4294967296, before any native call is made.
			IntPtr raw_ret = webkit_dom_css_style_declaration_item(Handle, new UIntPtr (index));
			string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
			return ret;
		}

		public string RemoveProperty(string propertyName) {
			IntPtr native_propertyName = GLib.Marshaller.StringToPtrGStrdup (propertyName);
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_css_style_declaration_remove_property(Handle, native_propertyName, out error);
			// The returned string is converted and freed before the error check, so it is released
			// whether or not the call failed.
			string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
			GLib.Marshaller.Free (native_propertyName);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		public void SetProperty(string propertyName, string value, string priority) {
			IntPtr native_propertyName = GLib.Marshaller.StringToPtrGStrdup (propertyName);
			IntPtr native_value = GLib.Marshaller.StringToPtrGStrdup (value);
			IntPtr native_priority = GLib.Marshaller.StringToPtrGStrdup (priority);
			IntPtr error = IntPtr.Zero;
			// All three native copies are freed before any exception is thrown, so a failing call
			// does not leak them.
			webkit_dom_css_style_declaration_set_property(Handle, native_propertyName, native_value, native_priority, out error);
			GLib.Marshaller.Free (native_propertyName);
			GLib.Marshaller.Free (native_value);
			GLib.Marshaller.Free (native_priority);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}
	}
}
