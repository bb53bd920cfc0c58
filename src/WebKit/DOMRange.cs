/*
 * Exposes a native WebKit DOM range object to C#. Each public member forwards the object's native
 * handle to a matching webkit_dom_range_* function in the webkitgtk-3.0 library. Every call that
 * reports failure goes the same way: an error pointer starts at zero, the native call may fill it,
 * and a non-zero pointer becomes a GLib.GException once the native result has been converted. Node
 * arguments travel as their handles, strings are copied into native memory and freed afterwards,
 * and offsets cross as pointer-sized integers. A few getters go through the GObject property
 * system instead of a direct call.
 */
using GLib;
using Gtk;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WebKit {

	public partial class DOMRange : DOMObject {
		/// <summary>
		/// Managed mirror of this type's own slice of the native class structure; it is read from
		/// and written back to the address that begins class_offset bytes into the class record.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct WebKitDOMRangeClass {
		}

		
#pragma warning disable 0169
		
		#region Class Structure
	
		/// <summary>
		/// Byte size of the DOMObject class structure, so this type's own class fields start right
		/// after the parent's inside the native class record.
		/// </summary>
		static uint class_offset = ((GLib.GType) typeof (DOMObject)).GetClassSize ();
		/// <summary>
		/// Per-GType cache of class structures read by GetClassStruct; it stays null until the
		/// first lookup creates it.
		/// </summary>
		static Dictionary<GLib.GType, WebKitDOMRangeClass> class_structs;

		/// <summary>
		/// Runs the binding's object manager setup once, before the first instance is created or
		/// any static member is used.
		/// </summary>
		static DOMRange ()
		{
			GtkSharp.WebkitgtkSharp.ObjectManager.Initialize ();
		}

		/// <summary>
		/// Reads this type's class structure for gtype; with use_cache true a GType is read from
		/// native memory only once and later calls return the stored copy, with false every call
		/// reads fresh and nothing is stored.
		/// </summary>
		static WebKitDOMRangeClass GetClassStruct (GLib.GType gtype, bool use_cache)
		{
			if (class_structs == null)
				class_structs = new Dictionary<GLib.GType, WebKitDOMRangeClass> ();
				
			if (use_cache && class_structs.ContainsKey (gtype))
				return class_structs [gtype];
			
			IntPtr class_ptr;
			// Address = class pointer + parent class size; with a class record at 0x1000 and a
			// parent size of 0x80, the read starts at 0x1080.
			class_ptr = new IntPtr (gtype.GetClassPtr ().ToInt64 () + class_offset);
			
			WebKitDOMRangeClass class_struct = (WebKitDOMRangeClass) Marshal.PtrToStructure (class_ptr, typeof (WebKitDOMRangeClass));
			// Because a cached entry returns early above, Add here never meets a duplicate key.
			if (use_cache) {
				class_structs.Add (gtype, class_struct);
			}
			
			return class_struct;
		}
		
		/// <summary>
		/// Writes a class structure back into the native class record of gtype at the same offset
		/// GetClassStruct reads from; the cache is not updated.
		/// </summary>
		static void OverrideClassStruct (GLib.GType gtype, WebKitDOMRangeClass class_struct)
		{
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr ().ToInt64() + class_offset);
			// The false argument leaves the existing native contents in place without freeing them
			// before the copy.
			Marshal.StructureToPtr (class_struct, class_ptr, false);
		}
		
		#endregion

		
		/// <summary>
		/// Wraps an existing native range given by its handle.
		/// </summary>
		public DOMRange(IntPtr raw) : base(raw) {}
		
		/// <summary>
		/// For subclasses: starts with no handle, then has a new native instance of the type built.
		/// </summary>
		protected DOMRange() : base (IntPtr.Zero)
		{
			// Empty name and value arrays mean the native object is built with no construct
			// properties set.
			CreateNativeObject (new string [0], new GLib.Value[0]);
		}
		
		/// <summary>
		/// Read through the GObject property system; GetCollapsed gets the same state by a direct
		/// native call that also reports errors.
		/// </summary>
		[GLib.Property ("collapsed")]
		public bool Collapsed
		{
			get  {
				GLib.Value val = GetProperty ("collapsed");
				bool ret = (bool) val;
				// The GLib.Value owns native storage, so it is disposed once the bool has been
				// copied out.
				val.Dispose ();
				return ret;
			}
		}
		
		[GLib.Property ("common-ancestor-container")]
		public WebKit.DOMNode CommonAncestorContainer
		{
			get  {
				GLib.Value val = GetProperty ("common-ancestor-container");
				// The cast from the GLib.Value yields the managed wrapper for the node held in the
				// property.
				WebKit.DOMNode ret = (WebKit.DOMNode) val;
				val.Dispose ();
				return ret;
			}
		}
		
		[GLib.Property ("end-container")]
		public WebKit.DOMNode EndContainer
		{
			get  {
				GLib.Value val = GetProperty ("end-container");
				WebKit.DOMNode ret = (WebKit.DOMNode) val;
				val.Dispose ();
				return ret;
			}
		}
		
		[GLib.Property ("end-offset")]
		public long EndOffset
		{
			get  {
				GLib.Value val = GetProperty ("end-offset");
				// The offset property value is cast straight to long.
				long ret = (long) val;
				val.Dispose ();
				return ret;
			}
		}
		
		[GLib.Property ("start-container")]
		public WebKit.DOMNode StartContainer
		{
			get  {
				GLib.Value val = GetProperty ("start-container");
				WebKit.DOMNode ret = (WebKit.DOMNode) val;
				val.Dispose ();
				return ret;
			}
		}
		
		[GLib.Property ("start-offset")]
		public long StartOffset
		{
			get  {
				GLib.Value val = GetProperty ("start-offset");
				long ret = (long) val;
				val.Dispose ();
				return ret;
			}
		}
		
		[GLib.Property ("text")]
		public string Text
		{
			get  {
				// Goes straight to the native getter rather than through GetProperty.
				IntPtr ret = webkit_dom_range_get_text(Handle);
				// Converts the returned UTF-8 buffer to a managed string and frees the native
				// buffer with g_free.
				return GLib.Marshaller.PtrToStringGFree(ret);
			}
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_range_get_text(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_range_get_type();

		/// <summary>
		/// Asks the native library for the type id on every read; new hides the DOMObject GType.
		/// </summary>
		public static new GLib.GType GType { 
			get {
				IntPtr raw_ret = webkit_dom_range_get_type();
				GLib.GType ret = new GLib.GType(raw_ret);
				return ret;
			}
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_range_clone_contents(IntPtr raw, out IntPtr error);
		
		/// <summary>
		/// Copies the range's contents into a new document fragment, leaving the document
		/// unchanged.
		/// </summary>
		public WebKit.DOMDocumentFragment CloneContents() {
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_range_clone_contents(Handle, out error);
			// The result is wrapped before the error check, so when an error is set the exception
			// is thrown and the wrapper is not returned.
			WebKit.DOMDocumentFragment ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMDocumentFragment;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_range_clone_range(IntPtr raw, out IntPtr error);
		
		public WebKit.DOMRange CloneRange() {
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_range_clone_range(Handle, out error);
			WebKit.DOMRange ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMRange;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_collapse(IntPtr raw, bool toStart, out IntPtr error);
		
		/// <summary>
		/// toStart is passed unchanged to the native collapse call.
		/// </summary>
		public void Collapse(bool toStart) {
			IntPtr error = IntPtr.Zero;
			webkit_dom_range_collapse(Handle, toStart, out error);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern short webkit_dom_range_compare_boundary_points(IntPtr raw, ushort how, IntPtr sourceRange, out IntPtr error);
		
		public short CompareBoundaryPoints(ushort how, WebKit.DOMRange sourceRange) {
			IntPtr error = IntPtr.Zero;
			// A null sourceRange is passed as a zero handle; what happens then is up to the native
			// side, which may report it through the error pointer.
			short raw_ret = webkit_dom_range_compare_boundary_points(Handle, how, sourceRange == null ? IntPtr.Zero : sourceRange.Handle, out error);
			short ret = raw_ret;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern short webkit_dom_range_compare_node(IntPtr raw, IntPtr refNode, out IntPtr error);
		
		public short CompareNode(WebKit.DOMNode refNode) {
			IntPtr error = IntPtr.Zero;
			short raw_ret = webkit_dom_range_compare_node(Handle, refNode == null ? IntPtr.Zero : refNode.Handle, out error);
			short ret = raw_ret;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern short webkit_dom_range_compare_point(IntPtr raw, IntPtr refNode, IntPtr offset, out IntPtr error);
		
		/// <summary>
		/// Compares a point given as a node plus an offset inside it and returns the native short
		/// unchanged.
		/// </summary>
		public short ComparePoint(WebKit.DOMNode refNode, long offset) {
			IntPtr error = IntPtr.Zero;
			// new IntPtr(long) throws OverflowException in a 32-bit process when offset lies
			// outside the Int32 range; offset 3 crosses as the pointer-sized value 3.
			short raw_ret = webkit_dom_range_compare_point(Handle, refNode == null ? IntPtr.Zero : refNode.Handle, new IntPtr (offset), out error);
			short ret = raw_ret;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_range_create_contextual_fragment(IntPtr raw, IntPtr html, out IntPtr error);
		
		public WebKit.DOMDocumentFragment CreateContextualFragment(string html) {
			// The managed string is duplicated into native memory, because the native function
			// takes a C string.
			IntPtr native_html = GLib.Marshaller.StringToPtrGStrdup (html);
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_range_create_contextual_fragment(Handle, native_html, out error);
			WebKit.DOMDocumentFragment ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMDocumentFragment;
			// The copy is freed right after the native call and before the error check, so it is
			// released whether or not an error came back.
			GLib.Marshaller.Free (native_html);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_delete_contents(IntPtr raw, out IntPtr error);
		
		/// <summary>
		/// Removes the range's contents from the document; unlike ExtractContents, nothing is
		/// returned.
		/// </summary>
		public void DeleteContents() {
			IntPtr error = IntPtr.Zero;
			webkit_dom_range_delete_contents(Handle, out error);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_detach(IntPtr raw, out IntPtr error);
		
		public void Detach() {
			IntPtr error = IntPtr.Zero;
			webkit_dom_range_detach(Handle, out error);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_expand(IntPtr raw, IntPtr unit, out IntPtr error);
		
		/// <summary>
		/// unit is sent as a native string copy and freed after the call, the same way as in
		/// CreateContextualFragment.
		/// </summary>
		public void Expand(string unit) {
			IntPtr native_unit = GLib.Marshaller.StringToPtrGStrdup (unit);
			IntPtr error = IntPtr.Zero;
			webkit_dom_range_expand(Handle, native_unit, out error);
			GLib.Marshaller.Free (native_unit);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_range_extract_contents(IntPtr raw, out IntPtr error);
		
		/// <summary>
		/// Removes the contents from the document and returns them as a fragment, wrapped before
		/// the error check like CloneContents.
		/// </summary>
		public WebKit.DOMDocumentFragment ExtractContents() {
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_range_extract_contents(Handle, out error);
			WebKit.DOMDocumentFragment ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMDocumentFragment;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern bool webkit_dom_range_get_collapsed(IntPtr raw, out IntPtr error);
		
		/// <summary>
		/// Same state as the Collapsed property, but read by a direct call that raises GException
		/// on error.
		/// </summary>
		public bool GetCollapsed() {
			IntPtr error = IntPtr.Zero;
			bool raw_ret = webkit_dom_range_get_collapsed(Handle, out error);
			bool ret = raw_ret;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_range_get_common_ancestor_container(IntPtr raw, out IntPtr error);
		
		public WebKit.DOMNode GetCommonAncestorContainer() {
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_range_get_common_ancestor_container(Handle, out error);
			WebKit.DOMNode ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMNode;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_range_get_end_container(IntPtr raw, out IntPtr error);
		
		public WebKit.DOMNode GetEndContainer() {
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_range_get_end_container(Handle, out error);
			WebKit.DOMNode ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMNode;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_range_get_end_offset(IntPtr raw, out IntPtr error);
		
		public long GetEndOffset() {
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_range_get_end_offset(Handle, out error);
			// The pointer-sized native result widens to long, so a 32-bit value keeps its sign.
			long ret = (long) raw_ret;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_range_get_start_container(IntPtr raw, out IntPtr error);
		
		public WebKit.DOMNode GetStartContainer() {
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_range_get_start_container(Handle, out error);
			WebKit.DOMNode ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMNode;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_range_get_start_offset(IntPtr raw, out IntPtr error);
		
		public long GetStartOffset() {
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_range_get_start_offset(Handle, out error);
			long ret = (long) raw_ret;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_insert_node(IntPtr raw, IntPtr newNode, out IntPtr error);
		
		/// <summary>
		/// A null newNode is sent as a zero handle and any complaint comes back as GException.
		/// </summary>
		public void InsertNode(WebKit.DOMNode newNode) {
			IntPtr error = IntPtr.Zero;
			webkit_dom_range_insert_node(Handle, newNode == null ? IntPtr.Zero : newNode.Handle, out error);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern bool webkit_dom_range_intersects_node(IntPtr raw, IntPtr refNode, out IntPtr error);
		
		public bool IntersectsNode(WebKit.DOMNode refNode) {
			IntPtr error = IntPtr.Zero;
			bool raw_ret = webkit_dom_range_intersects_node(Handle, refNode == null ? IntPtr.Zero : refNode.Handle, out error);
			bool ret = raw_ret;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern bool webkit_dom_range_is_point_in_range(IntPtr raw, IntPtr refNode, IntPtr offset, out IntPtr error);
		
		/// <summary>
		/// Offsets are converted like ComparePoint, with the same overflow rule in a 32-bit
		/// process.
		/// </summary>
		public bool IsPointInRange(WebKit.DOMNode refNode, long offset) {
			IntPtr error = IntPtr.Zero;
			bool raw_ret = webkit_dom_range_is_point_in_range(Handle, refNode == null ? IntPtr.Zero : refNode.Handle, new IntPtr (offset), out error);
			bool ret = raw_ret;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_select_node(IntPtr raw, IntPtr refNode, out IntPtr error);
		
		/// <summary>
		/// Points the range at refNode itself, whereas SelectNodeContents points it at the children
		/// inside refNode.
		/// </summary>
		public void SelectNode(WebKit.DOMNode refNode) {
			IntPtr error = IntPtr.Zero;
			webkit_dom_range_select_node(Handle, refNode == null ? IntPtr.Zero : refNode.Handle, out error);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_select_node_contents(IntPtr raw, IntPtr refNode, out IntPtr error);
		
		public void SelectNodeContents(WebKit.DOMNode refNode) {
			IntPtr error = IntPtr.Zero;
			webkit_dom_range_select_node_contents(Handle, refNode == null ? IntPtr.Zero : refNode.Handle, out error);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_set_end(IntPtr raw, IntPtr refNode, IntPtr offset, out IntPtr error);
		
		/// <summary>
		/// SetEnd and SetStart take an explicit node-and-offset point; the set-only properties
		/// below place a boundary relative to a whole node.
		/// </summary>
		public void SetEnd(WebKit.DOMNode refNode, long offset) {
			IntPtr error = IntPtr.Zero;
			webkit_dom_range_set_end(Handle, refNode == null ? IntPtr.Zero : refNode.Handle, new IntPtr (offset), out error);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_set_end_after(IntPtr raw, IntPtr refNode, out IntPtr error);
		
		/// <summary>
		/// Set-only: assigning a node moves the end boundary just after it; there is no getter, so
		/// the value cannot be read back.
		/// </summary>
		public WebKit.DOMNode EndAfter  { 
			set { 
				IntPtr error = IntPtr.Zero;
				webkit_dom_range_set_end_after(Handle, value == null ? IntPtr.Zero : value.Handle, out error);
				if (error != IntPtr.Zero) throw new GLib.GException (error);
			} 
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_set_end_before(IntPtr raw, IntPtr refNode, out IntPtr error);
		
		/// <summary>
		/// Set-only: moves the end boundary just before the assigned node.
		/// </summary>
		public WebKit.DOMNode EndBefore  { 
			set { 
				IntPtr error = IntPtr.Zero;
				webkit_dom_range_set_end_before(Handle, value == null ? IntPtr.Zero : value.Handle, out error);
				if (error != IntPtr.Zero) throw new GLib.GException (error);
			} 
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_set_start(IntPtr raw, IntPtr refNode, IntPtr offset, out IntPtr error);
		
		public void SetStart(WebKit.DOMNode refNode, long offset) {
			IntPtr error = IntPtr.Zero;
			webkit_dom_range_set_start(Handle, refNode == null ? IntPtr.Zero : refNode.Handle, new IntPtr (offset), out error);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_set_start_after(IntPtr raw, IntPtr refNode, out IntPtr error);
		
		/// <summary>
		/// Set-only: moves the start boundary just after the assigned node.
		/// </summary>
		public WebKit.DOMNode StartAfter  { 
			set { 
				IntPtr error = IntPtr.Zero;
				webkit_dom_range_set_start_after(Handle, value == null ? IntPtr.Zero : value.Handle, out error);
				if (error != IntPtr.Zero) throw new GLib.GException (error);
			} 
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_set_start_before(IntPtr raw, IntPtr refNode, out IntPtr error);
		
		/// <summary>
		/// Set-only: moves the start boundary just before the assigned node.
		/// </summary>
		public WebKit.DOMNode StartBefore  { 
			set { 
				IntPtr error = IntPtr.Zero;
				webkit_dom_range_set_start_before(Handle, value == null ? IntPtr.Zero : value.Handle, out error);
				if (error != IntPtr.Zero) throw new GLib.GException (error);
			} 
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_range_surround_contents(IntPtr raw, IntPtr newParent, out IntPtr error);
		
		/// <summary>
		/// Wraps the range's contents in newParent; a null parent crosses as a zero handle.
		/// </summary>
		public void SurroundContents(WebKit.DOMNode newParent) {
			IntPtr error = IntPtr.Zero;
			webkit_dom_range_surround_contents(Handle, newParent == null ? IntPtr.Zero : newParent.Handle, out error);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_range_to_string(IntPtr raw, out IntPtr error);
		
		/// <summary>
		/// Fetches the range's text through a call that reports errors; the native string is freed
		/// before any exception is thrown.
		/// </summary>
		public string ToString() {
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_range_to_string(Handle, out error);
			string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}
	}
}
