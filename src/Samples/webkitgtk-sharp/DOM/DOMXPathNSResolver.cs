/*
 * Wraps a native WebKit XPath namespace resolver, whose one operation, LookupNamespaceUri, maps a
 * prefix to a namespace URI through the native library. The static constructor stores the size of
 * the DOMObject class struct in class_offset and initializes the object manager. GetClassStruct
 * and OverrideClassStruct both add class_offset to a GType's class pointer, then read or write
 * this type's class struct at that address. LookupNamespaceUri copies the prefix into native
 * memory, calls the native function, turns the returned buffer into a managed string and then
 * releases both native buffers.
 */
namespace WebKit {
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using GLib;

	public partial class DOMXPathNSResolver : WebKit.DOMObject {
		/// <summary>
		/// Declares no fields, so it holds none of the native class's members; it only gives the
		/// struct-access helpers a type to marshal.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct WebKitDOMXPathNSResolverClass {
		}

		/// <summary>
		/// Byte size of the parent DOMObject class struct, set once in the static constructor;
		/// adding it to a class pointer skips the parent's fields.
		/// </summary>
		private static uint class_offset;
		/// <summary>
		/// Created lazily by the first GetClassStruct call and filled only when that call passes
		/// use_cache as true.
		/// </summary>
		private static Dictionary<GLib.GType, WebKitDOMXPathNSResolverClass> class_structs;

#region Dispose methods

#endregion

#region Properties
		public static new GLib.GType GType { 
			get {
				IntPtr raw_ret = webkit_dom_xpath_ns_resolver_get_type();
				GLib.GType ret = new GLib.GType(raw_ret);
				return ret;
			}
		}

#endregion
#region Constructors


		static DOMXPathNSResolver ()
		{
			// Both struct helpers add class_offset to a class pointer, so it must be set before
			// either one runs, which the static constructor ensures.
			class_offset = ((GLib.GType) typeof (WebKit.DOMObject)).GetClassSize ();
			GtkSharp.WebkitgtkSharp.ObjectManager.Initialize ();
		}
		private static WebKitDOMXPathNSResolverClass GetClassStruct (GLib.GType gtype, bool use_cache)
		{
			if (class_structs == null)
				class_structs = new Dictionary<GLib.GType, WebKitDOMXPathNSResolverClass> ();

			// When use_cache is false the cache is neither read nor written, so the struct is read
			// fresh from native memory on every call.
			if (use_cache && class_structs.ContainsKey (gtype))

				return class_structs[gtype];

			// For example, a class pointer at address 1000 with class_offset 136 gives 1136, which
			// is where this type's own fields start.
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			WebKitDOMXPathNSResolverClass class_struct = (WebKitDOMXPathNSResolverClass)Marshal.PtrToStructure (class_ptr, typeof (WebKitDOMXPathNSResolverClass));
			if (use_cache)
				class_structs.Add(gtype, class_struct);

			return class_struct;
		}
		
		private static void OverrideClassStruct (GLib.GType gtype,
			WebKitDOMXPathNSResolverClass class_struct)
		{
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			// Passing false tells StructureToPtr not to free the old contents at class_ptr before
			// writing over them.
			Marshal.StructureToPtr (class_struct, class_ptr, false);
		}


		public DOMXPathNSResolver(IntPtr raw) : base(raw) {}

		/// <summary>
		/// Passing IntPtr.Zero to the base constructor and then calling CreateNativeObject with no
		/// property names or values creates a new native instance for this object's runtime type.
		/// </summary>
		protected DOMXPathNSResolver () : base (IntPtr.Zero)
		{
			CreateNativeObject (new string [0], new GLib.Value[0]);
		}
		
#endregion
#region Public methods

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_xpath_ns_resolver_get_type();


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_xpath_ns_resolver_lookup_namespace_uri(IntPtr raw, IntPtr prefix);

		public string LookupNamespaceUri(string prefix) 
		{
			// The prefix is copied into GLib-allocated memory, which is freed once the native call
			// has returned.
			IntPtr native_prefix = GLib.Marshaller.StringToPtrGStrdup (prefix);
			IntPtr raw_ret = webkit_dom_xpath_ns_resolver_lookup_namespace_uri(Handle, native_prefix);
			// PtrToStringGFree copies the returned native string into a managed string and frees
			// the native buffer.
			string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
			GLib.Marshaller.Free (native_prefix);
			return ret;
		}
#endregion
	}
}
