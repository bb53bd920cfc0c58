/*
 * Wraps a native WebKitGTK character-data DOM node, exposing its text and length and forwarding
 * append, insert, delete, replace, substring and remove operations. Offsets and lengths are passed
 * to native code as pointer-sized unsigned values, and each string argument is copied into native
 * memory for the call. A non-zero GError out-pointer is rethrown as GLib.GException after that
 * copy has been freed. class_offset comes from the DOMNode class size, the direct base, so
 * GetClassStruct and OverrideClassStruct address this type's fields after the DOMNode record.
 */
namespace WebKit {
	using System;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	using GLib;

	public partial class DOMCharacterData : DOMNode {
		[StructLayout(LayoutKind.Sequential)]
		private struct WebKitDOMCharacterDataClass {
		}


		/// <summary>
		/// Byte size of the DOMNode class record, set in the static constructor.
		/// </summary>
		static uint class_offset;
		static Dictionary<GLib.GType, WebKitDOMCharacterDataClass> class_structs;

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_character_data_get_data(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_character_data_set_data(IntPtr raw, IntPtr value, out IntPtr error);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern UIntPtr webkit_dom_character_data_get_length(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_character_data_get_type();

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_character_data_append_data(IntPtr raw, IntPtr data, out IntPtr error);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_character_data_delete_data(IntPtr raw, UIntPtr offset, UIntPtr length, out IntPtr error);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_character_data_insert_data(IntPtr raw, UIntPtr offset, IntPtr data, out IntPtr error);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_character_data_remove(IntPtr raw, out IntPtr error);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_character_data_replace_data(IntPtr raw, UIntPtr offset, UIntPtr length, IntPtr data, out IntPtr error);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_character_data_substring_data(IntPtr raw, UIntPtr offset, UIntPtr length, out IntPtr error);


		/// <summary>
		/// Wraps an existing native instance given by raw; no new native object is created.
		/// </summary>
		public DOMCharacterData(IntPtr raw) : base(raw) {}

		/// <summary>
		/// Used by subclasses: it starts with a null handle, then CreateNativeObject builds a
		/// native instance with no construct properties.
		/// </summary>
		protected DOMCharacterData () : base (IntPtr.Zero)
		{
			CreateNativeObject (new string[0], new GLib.Value[0]);
		}

		[GLib.Property ("data")]
		public string Data {
			get  {
				IntPtr raw_ret = webkit_dom_character_data_get_data(Handle);
				string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
				return ret;
			}
			set {
				IntPtr native_value = GLib.Marshaller.StringToPtrGStrdup (value);
				IntPtr error = IntPtr.Zero;
				webkit_dom_character_data_set_data(Handle, native_value, out error);
				// The native copy is freed before the error check, so a failed set does not leak
				// it.
				GLib.Marshaller.Free (native_value);
				if (error != IntPtr.Zero) throw new GLib.GException (error);
			}
		}

		[GLib.Property ("length")]
		public ulong Length {
			get  {
				UIntPtr raw_ret = webkit_dom_character_data_get_length(Handle);
				// Widening from the pointer-sized value to ulong loses nothing on either platform
				// width.
				ulong ret = (ulong) raw_ret;
				return ret;
			}
		}

		public static new GLib.GType GType { 
			get {
				IntPtr raw_ret = webkit_dom_character_data_get_type();
				GLib.GType ret = new GLib.GType(raw_ret);
				return ret;
			}
		}

		static DOMCharacterData ()
		{
			// DOMNode is the direct base, so its class size marks where this type's class fields
			// begin.
			class_offset = ((GLib.GType) typeof (WebKit.DOMNode)).GetClassSize ();
			GtkSharp.WebkitgtkSharp.ObjectManager.Initialize ();
		}

		private static WebKitDOMCharacterDataClass GetClassStruct (GLib.GType gtype, bool use_cache)
		{
			if (class_structs == null)
				class_structs = new Dictionary<GLib.GType, WebKitDOMCharacterDataClass> ();
			// With use_cache false the struct is read again every time; with true, the first read
			// per gtype is stored and reused.
			if (use_cache && class_structs.ContainsKey (gtype))
				return class_structs [gtype];
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			WebKitDOMCharacterDataClass class_struct = (WebKitDOMCharacterDataClass) Marshal.PtrToStructure (class_ptr, typeof (WebKitDOMCharacterDataClass));
			if (use_cache)
				class_structs.Add (gtype, class_struct);
			return class_struct;
		}

		private static void OverrideClassStruct (GLib.GType gtype, WebKitDOMCharacterDataClass class_struct)
		{
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			// Writes the struct back to the address GetClassStruct reads, without freeing old
			// contents, and leaves the cache unchanged.
			Marshal.StructureToPtr (class_struct, class_ptr, false);
		}

		public void AppendData(string data) {
			IntPtr native_data = GLib.Marshaller.StringToPtrGStrdup (data);
			IntPtr error = IntPtr.Zero;
			webkit_dom_character_data_append_data(Handle, native_data, out error);
			// Freed before the error check, so a failed append does not leak the copy.
			GLib.Marshaller.Free (native_data);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		public void DeleteData(ulong offset, ulong length) {
			IntPtr error = IntPtr.Zero;
			// offset and length each pass through new UIntPtr, which throws OverflowException on a
			// 32-bit platform for values above 32 bits; in that case no native call happens.
			webkit_dom_character_data_delete_data(Handle, new UIntPtr (offset), new UIntPtr (length), out error);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		public void InsertData(ulong offset, string data) {
			IntPtr native_data = GLib.Marshaller.StringToPtrGStrdup (data);
			IntPtr error = IntPtr.Zero;
			webkit_dom_character_data_insert_data(Handle, new UIntPtr (offset), native_data, out error);
			GLib.Marshaller.Free (native_data);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		public void Remove() {
			IntPtr error = IntPtr.Zero;
			// The only argument is Handle, so a failure shows up only through the GError pointer.
			webkit_dom_character_data_remove(Handle, out error);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		public void ReplaceData(ulong offset, ulong length, string data) {
			IntPtr native_data = GLib.Marshaller.StringToPtrGStrdup (data);
			IntPtr error = IntPtr.Zero;
			// Bounds are not checked here; any range error comes back through the GError pointer
			// and is thrown after the data copy is freed.
			webkit_dom_character_data_replace_data(Handle, new UIntPtr (offset), new UIntPtr (length), native_data, out error);
			GLib.Marshaller.Free (native_data);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		public string SubstringData(ulong offset, ulong length) {
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_character_data_substring_data(Handle, new UIntPtr (offset), new UIntPtr (length), out error);
			// The result string is converted and freed before the error check, so native memory is
			// released even when the call fails.
			string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}
	}
}
