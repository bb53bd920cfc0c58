/*
 * Wraps a native WebKit XPath result, whose value can be read as a boolean, a number, a string, a
 * single node or a snapshot, or walked node by node. Most values can be read two ways: properties
 * that go through the GObject property system or a direct native getter, and Get methods that call
 * native functions with an error out-parameter and throw GLib.GException when the native side
 * reports a failure. IterateNext and SnapshotItem return nodes wrapped as WebKit.DOMNode. The
 * class-struct helpers read and write this type's class struct at class_offset past the DOMObject
 * class struct, as the static constructor sets it.
 */
namespace WebKit {
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using GLib;

	public partial class DOMXPathResult : WebKit.DOMObject {
		/// <summary>
		/// Has no fields, so marshalling it copies none of the native class's members.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct WebKitDOMXPathResultClass {
		}

		/// <summary>
		/// Size of the DOMObject class struct, set in the static constructor and added to class
		/// pointers by both struct helpers.
		/// </summary>
		private static uint class_offset;
		/// <summary>
		/// Cache keyed by GType, created on first use and filled only when use_cache is true.
		/// </summary>
		private static Dictionary<GLib.GType, WebKitDOMXPathResultClass> class_structs;

#region Dispose methods

#endregion

#region Properties
		[GLib.Property ("boolean-value")]
		public bool BooleanValue {
			get  {
				// GetProperty returns a GLib.Value that owns its contents; the cast copies the
				// result out first, and then Dispose releases the value.
				GLib.Value val = GetProperty ("boolean-value");
				bool ret = (bool) val;
				val.Dispose ();
				return ret;
			}
		}
		[GLib.Property ("invalid-iterator-state")]
		public bool InvalidIteratorState {
			get {
				// Unlike the GetProperty-based properties, this calls the native getter directly,
				// so there is no GLib.Value to dispose.
				bool raw_ret = webkit_dom_xpath_result_get_invalid_iterator_state(Handle);
				bool ret = raw_ret;
				return ret;
			}
		}
		[GLib.Property ("number-value")]
		public double NumberValue {
			get  {
				GLib.Value val = GetProperty ("number-value");
				double ret = (double) val;
				val.Dispose ();
				return ret;
			}
		}
		[GLib.Property ("result-type")]
		public ushort ResultType {
			get {
				// The result type is returned as the raw native ushort, with no mapping to an
				// enum.
				ushort raw_ret = webkit_dom_xpath_result_get_result_type(Handle);
				ushort ret = raw_ret;
				return ret;
			}
		}
		[GLib.Property ("single-node-value")]
		public WebKit.DOMNode SingleNodeValue {
			get  {
				GLib.Value val = GetProperty ("single-node-value");
				// The node wrapper is taken from the value before Dispose releases it.
				WebKit.DOMNode ret = (WebKit.DOMNode) val;
				val.Dispose ();
				return ret;
			}
		}
		[GLib.Property ("snapshot-length")]
		public ulong SnapshotLength {
			get  {
				GLib.Value val = GetProperty ("snapshot-length");
				// Same pattern as the other GetProperty-based properties: the value is read out,
				// then disposed.
				ulong ret = (ulong) val;
				val.Dispose ();
				return ret;
			}
		}
		[GLib.Property ("string-value")]
		public string StringValue {
			get  {
				GLib.Value val = GetProperty ("string-value");
				// The cast builds a managed string before Dispose frees the value's native
				// storage.
				string ret = (string) val;
				val.Dispose ();
				return ret;
			}
		}

		public static new GLib.GType GType { 
			get {
				IntPtr raw_ret = webkit_dom_xpath_result_get_type();
				GLib.GType ret = new GLib.GType(raw_ret);
				return ret;
			}
		}

#endregion
#region Constructors


		static DOMXPathResult ()
		{
			// The parent DOMObject's class size is measured here, so both struct helpers can find
			// this type's fields after it.
			class_offset = ((GLib.GType) typeof (WebKit.DOMObject)).GetClassSize ();
			GtkSharp.WebkitgtkSharp.ObjectManager.Initialize ();
		}
		private static WebKitDOMXPathResultClass GetClassStruct (GLib.GType gtype, bool use_cache)
		{
			if (class_structs == null)
				class_structs = new Dictionary<GLib.GType, WebKitDOMXPathResultClass> ();

			// If use_cache is false, the lookup and the later Add are both skipped.
			if (use_cache && class_structs.ContainsKey (gtype))

				return class_structs[gtype];

			// For example, a class pointer at address 2000 with class_offset 136 points the struct
			// read at 2136.
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			WebKitDOMXPathResultClass class_struct = (WebKitDOMXPathResultClass)Marshal.PtrToStructure (class_ptr, typeof (WebKitDOMXPathResultClass));
			if (use_cache)
				class_structs.Add(gtype, class_struct);

			return class_struct;
		}
		
		private static void OverrideClassStruct (GLib.GType gtype,
			WebKitDOMXPathResultClass class_struct)
		{
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			// false means the existing memory at class_ptr is overwritten without being freed
			// first.
			Marshal.StructureToPtr (class_struct, class_ptr, false);
		}


		public DOMXPathResult(IntPtr raw) : base(raw) {}

		/// <summary>
		/// Creates a fresh native instance for the runtime type, with no construct properties.
		/// </summary>
		protected DOMXPathResult () : base (IntPtr.Zero)
		{
			CreateNativeObject (new string [0], new GLib.Value[0]);
		}
		
#endregion
#region Public methods

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern bool webkit_dom_xpath_result_get_invalid_iterator_state(IntPtr raw);


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern ushort webkit_dom_xpath_result_get_result_type(IntPtr raw);


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_xpath_result_get_type();


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern bool webkit_dom_xpath_result_get_boolean_value(IntPtr raw, out IntPtr error);

		public bool GetBooleanValue() 
		{
			// The native call sets error to a non-zero pointer on failure; the result is read
			// first, and the check then throws a GException built from that pointer.
			IntPtr error = IntPtr.Zero;
			bool raw_ret = webkit_dom_xpath_result_get_boolean_value(Handle, out error);
			bool ret = raw_ret;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern double webkit_dom_xpath_result_get_number_value(IntPtr raw, out IntPtr error);

		public double GetNumberValue() 
		{
			IntPtr error = IntPtr.Zero;
			double raw_ret = webkit_dom_xpath_result_get_number_value(Handle, out error);
			double ret = raw_ret;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_xpath_result_get_single_node_value(IntPtr raw, out IntPtr error);

		public WebKit.DOMNode GetSingleNodeValue() 
		{
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_xpath_result_get_single_node_value(Handle, out error);
			// Wraps the returned pointer; `as` yields null when the wrapper is not a DOMNode. The
			// wrapper is looked up before the error check, so on failure it is discarded by the
			// throw.
			WebKit.DOMNode ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMNode;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern UIntPtr webkit_dom_xpath_result_get_snapshot_length(IntPtr raw, out IntPtr error);

		public ulong GetSnapshotLength() 
		{
			IntPtr error = IntPtr.Zero;
			UIntPtr raw_ret = webkit_dom_xpath_result_get_snapshot_length(Handle, out error);
			// The native length arrives as a pointer-sized unsigned value and is widened to ulong,
			// so on a 32-bit process it never goes above 32 bits.
			ulong ret = (ulong) raw_ret;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_xpath_result_get_string_value(IntPtr raw, out IntPtr error);

		public string GetStringValue() 
		{
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_xpath_result_get_string_value(Handle, out error);
			// The native string is copied and freed before the error check, so its buffer is
			// released even when the call then throws.
			string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_xpath_result_iterate_next(IntPtr raw, out IntPtr error);

		public WebKit.DOMNode IterateNext() 
		{
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_xpath_result_iterate_next(Handle, out error);
			// Each call returns the next node of the result, wrapped the same way as
			// GetSingleNodeValue.
			WebKit.DOMNode ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMNode;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_xpath_result_snapshot_item(IntPtr raw, UIntPtr index, out IntPtr error);

		public WebKit.DOMNode SnapshotItem(ulong index) 
		{
			IntPtr error = IntPtr.Zero;
			// new UIntPtr(ulong) throws OverflowException in a 32-bit process when index does not
			// fit in 32 bits, before any native call is made.
			IntPtr raw_ret = webkit_dom_xpath_result_snapshot_item(Handle, new UIntPtr (index), out error);
			WebKit.DOMNode ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMNode;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}
#endregion
	}
}
