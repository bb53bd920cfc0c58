/*
 * Wraps a native WebKitGTK DOM window object so managed code can read the window's state and call
 * its operations. Each property getter passes the wrapped Handle to its own exported C function
 * and converts the raw result. Object pointers go through GLib.Object.GetObject, strings through a
 * copy-then-free marshaller, and pointer-sized integers through casts to long or ulong. Methods
 * that take strings copy them into native memory, make the call and free the copy. Calls that
 * report failure through an out error pointer throw GLib.GException only after that cleanup. A
 * static constructor fixes the offset of this type's class structure, and two helpers read and
 * write that structure for a given GType.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace WebKit {
	public partial class DOMDOMWindow : DOMObject, WebKit.IDOMEventTarget {
		/// <summary>
		/// Native class data for this type, laid out after the parent's class data; it declares no
		/// fields, and it is the type that GetClassStruct and OverrideClassStruct marshal at
		/// class_offset.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct WebKitDOMDOMWindowClass {
		}


		/// <summary>
		/// Wraps a native window pointer that already exists and creates no native object, so raw
		/// must point at a live instance of this GType or a subtype of it.
		/// </summary>
		public DOMDOMWindow(IntPtr raw) : base(raw) {}

		/// <summary>
		/// Used by subclasses: it starts from a zero handle and relies on the body to build a fresh
		/// native instance.
		/// </summary>
		protected DOMDOMWindow() : base (IntPtr.Zero)
		{
			// The empty name and value arrays mean the native object is built with no construction
			// properties set; Handle is only valid after this call, so nothing before it may touch
			// the native side.
			CreateNativeObject (new string[0], new GLib.Value[0]);
		}

		/// <summary>
		/// Object-valued getters share one path: the native getter returns a pointer, GetObject
		/// looks up or creates the managed wrapper, and the as-cast turns both a zero pointer and a
		/// wrapper of another type into null, so callers must check for null.
		/// </summary>
		[GLib.Property ("application-cache")]
		public WebKit.DOMDOMApplicationCache ApplicationCache {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_application_cache(Handle);
				WebKit.DOMDOMApplicationCache ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMDOMApplicationCache;
				return ret;
			}
		}

		[GLib.Property ("client-information")]
		public WebKit.DOMNavigator ClientInformation {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_client_information(Handle);
				WebKit.DOMNavigator ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMNavigator;
				return ret;
			}
		}

		/// <summary>
		/// The native boolean is returned unchanged; it is only as current as the moment of the
		/// call, and nothing here caches it.
		/// </summary>
		[GLib.Property ("closed")]
		public bool Closed {
			get {
				bool raw_ret = webkit_dom_dom_window_get_closed(Handle);
				bool ret = raw_ret;
				return ret;
			}
		}

		[GLib.Property ("console")]
		public WebKit.DOMConsole Console {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_console(Handle);
				WebKit.DOMConsole ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMConsole;
				return ret;
			}
		}

		/// <summary>
		/// The getter calls the native function directly, but the setter goes through the GObject
		/// property system by name, so the property name string must match the native property
		/// exactly.
		/// </summary>
		[GLib.Property ("css")]
		public WebKit.DOMDOMWindowCSS Css {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_css(Handle);
				WebKit.DOMDOMWindowCSS ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMDOMWindowCSS;
				return ret;
			}
			set {
				// Boxing into a GLib.Value is needed because SetProperty takes a generic value;
				// the Value is disposed only after SetProperty returns, so the boxed object stays
				// held for the whole call.
				GLib.Value val = new GLib.Value(value);
				this.SetProperty("css", val);
				val.Dispose ();
			}
		}

		/// <summary>
		/// String getters take ownership of the buffer the native getter returns: PtrToStringGFree
		/// copies it into a managed string and then frees it with g_free, so each read gives a new
		/// managed string and the raw pointer is dead after that line.
		/// </summary>
		[GLib.Property ("default-status")]
		public string DefaultStatus {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_default_status(Handle);
				string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
				return ret;
			}
			set {
				// The setter makes a g_strdup copy of value, passes it for the length of the
				// native call and frees it as soon as the call returns; the same pattern is used
				// by Name and Status.
				IntPtr native_value = GLib.Marshaller.StringToPtrGStrdup (value);
				webkit_dom_dom_window_set_default_status(Handle, native_value);
				GLib.Marshaller.Free (native_value);
			}
		}

		/// <summary>
		/// The double comes straight back from native code with no conversion or rounding.
		/// </summary>
		[GLib.Property ("device-pixel-ratio")]
		public double DevicePixelRatio {
			get {
				double raw_ret = webkit_dom_dom_window_get_device_pixel_ratio(Handle);
				double ret = raw_ret;
				return ret;
			}
		}

		[GLib.Property ("document")]
		public WebKit.DOMDocument Document {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_document(Handle);
				WebKit.DOMDocument ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMDocument;
				return ret;
			}
		}

		[GLib.Property ("frame-element")]
		public WebKit.DOMElement FrameElement {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_frame_element(Handle);
				WebKit.DOMElement ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMElement;
				return ret;
			}
		}

		/// <summary>
		/// Despite the plural name, the result is cast to DOMDOMWindow, so a pointer whose wrapper
		/// is not a window comes back as null.
		/// </summary>
		[GLib.Property ("frames")]
		public WebKit.DOMDOMWindow Frames {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_frames(Handle);
				WebKit.DOMDOMWindow ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMDOMWindow;
				return ret;
			}
		}

		[GLib.Property ("history")]
		public WebKit.DOMHistory History {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_history(Handle);
				WebKit.DOMHistory ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMHistory;
				return ret;
			}
		}

		/// <summary>
		/// Integer getters receive a pointer-sized native integer as IntPtr and widen it to long;
		/// in a 64-bit process this is lossless, and in a 32-bit process the value is
		/// sign-extended, so -5 stays -5.
		/// </summary>
		[GLib.Property ("inner-height")]
		public long InnerHeight {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_inner_height(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		[GLib.Property ("inner-width")]
		public long InnerWidth {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_inner_width(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		/// <summary>
		/// The unsigned native result arrives as UIntPtr and is widened to ulong, so it can never
		/// be negative; zero stays zero.
		/// </summary>
		[GLib.Property ("length")]
		public ulong Length {
			get {
				UIntPtr raw_ret = webkit_dom_dom_window_get_length(Handle);
				ulong ret = (ulong) raw_ret;
				return ret;
			}
		}

		/// <summary>
		/// Unlike most getters, this reads the GObject property named "local-storage": GetProperty
		/// returns a GLib.Value, the explicit conversion pulls the DOMStorage out of it, and the
		/// holder is disposed only after that extraction. Any native error is not surfaced here;
		/// GetLocalStorage below does surface it.
		/// </summary>
		[GLib.Property ("local-storage")]
		public WebKit.DOMStorage LocalStorage {
			get {
				GLib.Value val = GetProperty ("local-storage");
				WebKit.DOMStorage ret = (WebKit.DOMStorage) val;
				val.Dispose ();
				return ret;
			}
		}

		[GLib.Property ("locationbar")]
		public WebKit.DOMBarInfo Locationbar {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_locationbar(Handle);
				WebKit.DOMBarInfo ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMBarInfo;
				return ret;
			}
		}

		[GLib.Property ("menubar")]
		public WebKit.DOMBarInfo Menubar {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_menubar(Handle);
				WebKit.DOMBarInfo ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMBarInfo;
				return ret;
			}
		}

		/// <summary>
		/// Follows the same owning string convention as DefaultStatus: the getter frees the
		/// returned native buffer, and the setter frees its own copy after the call.
		/// </summary>
		[GLib.Property ("name")]
		public string Name {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_name(Handle);
				string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
				return ret;
			}
			set {
				IntPtr native_value = GLib.Marshaller.StringToPtrGStrdup (value);
				webkit_dom_dom_window_set_name(Handle, native_value);
				GLib.Marshaller.Free (native_value);
			}
		}

		[GLib.Property ("navigator")]
		public WebKit.DOMNavigator Navigator {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_navigator(Handle);
				WebKit.DOMNavigator ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMNavigator;
				return ret;
			}
		}

		[GLib.Property ("offscreen-buffering")]
		public bool OffscreenBuffering {
			get {
				bool raw_ret = webkit_dom_dom_window_get_offscreen_buffering(Handle);
				bool ret = raw_ret;
				return ret;
			}
		}

		/// <summary>
		/// The pointer goes through GetObject like the other window getters, so a zero pointer from
		/// native code becomes null rather than an empty wrapper.
		/// </summary>
		[GLib.Property ("opener")]
		public WebKit.DOMDOMWindow Opener {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_opener(Handle);
				WebKit.DOMDOMWindow ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMDOMWindow;
				return ret;
			}
		}

		[GLib.Property ("outer-height")]
		public long OuterHeight {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_outer_height(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		[GLib.Property ("outer-width")]
		public long OuterWidth {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_outer_width(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		/// <summary>
		/// Like the other coordinate getters, this returns a pointer-sized integer widened to long.
		/// </summary>
		[GLib.Property ("page-x-offset")]
		public long PageXOffset {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_page_x_offset(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		[GLib.Property ("page-y-offset")]
		public long PageYOffset {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_page_y_offset(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		/// <summary>
		/// Parent, Top, Self, Window and Opener each call their own native getter; GetObject reuses
		/// an existing wrapper for a pointer it has already seen, so equal pointers give the same
		/// managed object.
		/// </summary>
		[GLib.Property ("parent")]
		public WebKit.DOMDOMWindow Parent {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_parent(Handle);
				WebKit.DOMDOMWindow ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMDOMWindow;
				return ret;
			}
		}

		[GLib.Property ("performance")]
		public WebKit.DOMPerformance Performance {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_performance(Handle);
				WebKit.DOMPerformance ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMPerformance;
				return ret;
			}
		}

		[GLib.Property ("personalbar")]
		public WebKit.DOMBarInfo Personalbar {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_personalbar(Handle);
				WebKit.DOMBarInfo ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMBarInfo;
				return ret;
			}
		}

		[GLib.Property ("screen")]
		public WebKit.DOMScreen Screen {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_screen(Handle);
				WebKit.DOMScreen ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMScreen;
				return ret;
			}
		}

		[GLib.Property ("screen-left")]
		public long ScreenLeft {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_screen_left(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		[GLib.Property ("screen-top")]
		public long ScreenTop {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_screen_top(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		[GLib.Property ("screen-x")]
		public long ScreenX {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_screen_x(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		[GLib.Property ("screen-y")]
		public long ScreenY {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_screen_y(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		[GLib.Property ("scroll-x")]
		public long ScrollX {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_scroll_x(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		[GLib.Property ("scroll-y")]
		public long ScrollY {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_scroll_y(Handle);
				long ret = (long) raw_ret;
				return ret;
			}
		}

		[GLib.Property ("scrollbars")]
		public WebKit.DOMBarInfo Scrollbars {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_scrollbars(Handle);
				WebKit.DOMBarInfo ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMBarInfo;
				return ret;
			}
		}

		[GLib.Property ("self")]
		public WebKit.DOMDOMWindow Self {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_self(Handle);
				WebKit.DOMDOMWindow ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMDOMWindow;
				return ret;
			}
		}

		/// <summary>
		/// Reads storage the same way as LocalStorage: through the named GObject property and a
		/// GLib.Value that is disposed after the cast, with no error reporting; GetSessionStorage
		/// is the path that throws.
		/// </summary>
		[GLib.Property ("session-storage")]
		public WebKit.DOMStorage SessionStorage {
			get {
				GLib.Value val = GetProperty ("session-storage");
				WebKit.DOMStorage ret = (WebKit.DOMStorage) val;
				val.Dispose ();
				return ret;
			}
		}

		/// <summary>
		/// Same string ownership pattern as DefaultStatus and Name, using the status getter and
		/// setter.
		/// </summary>
		[GLib.Property ("status")]
		public string Status {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_status(Handle);
				string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
				return ret;
			}
			set {
				IntPtr native_value = GLib.Marshaller.StringToPtrGStrdup (value);
				webkit_dom_dom_window_set_status(Handle, native_value);
				GLib.Marshaller.Free (native_value);
			}
		}

		[GLib.Property ("statusbar")]
		public WebKit.DOMBarInfo Statusbar {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_statusbar(Handle);
				WebKit.DOMBarInfo ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMBarInfo;
				return ret;
			}
		}

		[GLib.Property ("style-media")]
		public WebKit.DOMStyleMedia StyleMedia {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_style_media(Handle);
				WebKit.DOMStyleMedia ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMStyleMedia;
				return ret;
			}
		}

		[GLib.Property ("toolbar")]
		public WebKit.DOMBarInfo Toolbar {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_toolbar(Handle);
				WebKit.DOMBarInfo ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMBarInfo;
				return ret;
			}
		}

		[GLib.Property ("top")]
		public WebKit.DOMDOMWindow Top {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_top(Handle);
				WebKit.DOMDOMWindow ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMDOMWindow;
				return ret;
			}
		}

		[GLib.Property ("webkit-storage-info")]
		public WebKit.DOMStorageInfo WebkitStorageInfo {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_webkit_storage_info(Handle);
				WebKit.DOMStorageInfo ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMStorageInfo;
				return ret;
			}
		}

		[GLib.Property ("window")]
		public WebKit.DOMDOMWindow Window {
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_window(Handle);
				WebKit.DOMDOMWindow ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMDOMWindow;
				return ret;
			}
		}

		/// <summary>
		/// The new modifier hides the inherited static GType, so DOMDOMWindow.GType names this
		/// native type; each read calls the native type function again and wraps the returned id.
		/// </summary>
		public static new GLib.GType GType { 
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_type();
				GLib.GType ret = new GLib.GType(raw_ret);
				return ret;
			}
		}

		/// <summary>
		/// Read-only and reached through the native selection getter that is declared further down;
		/// a zero pointer or a wrapper that is not a selection gives null.
		/// </summary>
		public WebKit.DOMDOMSelection Selection { 
			get {
				IntPtr raw_ret = webkit_dom_dom_window_get_selection(Handle);
				WebKit.DOMDOMSelection ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMDOMSelection;
				return ret;
			}
		}

		/// <summary>
		/// Byte size of the parent DOMObject class structure; this type's own class fields start
		/// that many bytes past the start of a class record.
		/// </summary>
		static uint class_offset;

		/// <summary>
		/// Runs once, before the first use of the type, so class_offset is set before either
		/// class-struct helper adds it to an address.
		/// </summary>
		static DOMDOMWindow ()
		{
			// For example, if the parent class size were 152 bytes and a class record began at
			// 0x4000, this type's fields would be read at 0x4098.
			class_offset = ((GLib.GType) typeof (DOMObject)).GetClassSize();
			// The object manager is initialized here so that it is ready before any wrapper of
			// this type is built.
			GtkSharp.WebkitgtkSharp.ObjectManager.Initialize ();
		}

		/// <summary>
		/// Memo of class structures per GType; it is created on first use inside GetClassStruct,
		/// not by the static constructor.
		/// </summary>
		static Dictionary<GLib.GType, WebKitDOMDOMWindowClass> class_structs;

		/// <summary>
		/// Returns this type's class structure for gtype, read from native memory at the class
		/// pointer plus class_offset, and stores it in the memo when use_cache is true.
		/// </summary>
		static WebKitDOMDOMWindowClass GetClassStruct (GLib.GType gtype, bool use_cache)
		{
			// Lazily creates the memo, so the first call of either kind allocates it.
			if (class_structs == null)
				class_structs = new Dictionary<GLib.GType, WebKitDOMDOMWindowClass>();

			// A memo hit is only possible when use_cache is true; with false the structure is
			// re-read from native memory every time and nothing is stored.
			if (use_cache && class_structs.ContainsKey (gtype))
				return class_structs [gtype];

			// Both parts are added as 64-bit integers so the sum works for either pointer width;
			// in a 32-bit process the IntPtr constructor throws OverflowException if the sum falls
			// outside the int range.
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr ().ToInt64 () + class_offset);
			WebKitDOMDOMWindowClass class_struct = (WebKitDOMDOMWindowClass) Marshal.PtrToStructure (class_ptr, typeof (WebKitDOMDOMWindowClass));
			// Add would throw on a duplicate key, but when use_cache is true the ContainsKey check
			// above has already returned for any GType that is stored, so only new keys reach this
			// line.
			if (use_cache)
				class_structs.Add (gtype, class_struct);

			return class_struct;
		}

		/// <summary>
		/// Writes class_struct back at the same address GetClassStruct reads from; the memo is not
		/// updated, so a previously stored copy keeps its old value.
		/// </summary>
		static void OverrideClassStruct (GLib.GType gtype, WebKitDOMDOMWindowClass class_struct)
		{
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr ().ToInt64() + class_offset);
			// Passing false tells StructureToPtr not to free whatever the destination held before
			// it copies over it.
			Marshal.StructureToPtr (class_struct, class_ptr, false);
		}

/// <summary>
/// Every import below binds by name to the webkitgtk-3.0 library with the C calling convention, and
/// each instance call takes the native window pointer as its first argument.
/// </summary>
[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_application_cache(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_client_information(IntPtr raw);

		/// <summary>
		/// A bool return uses the default marshaling as a four-byte integer, which matches a C
		/// gboolean; any nonzero value becomes true.
		/// </summary>
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern bool webkit_dom_dom_window_get_closed(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_console(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_css(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_default_status(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_set_default_status(IntPtr raw, IntPtr value);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern double webkit_dom_dom_window_get_device_pixel_ratio(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_document(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_frame_element(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_frames(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_history(IntPtr raw);

		/// <summary>
		/// Declared as IntPtr so the return width follows the pointer size of the process, which
		/// the managed getter then widens to long.
		/// </summary>
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_inner_height(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_inner_width(IntPtr raw);

		/// <summary>
		/// UIntPtr keeps the unsigned pointer-sized result unsigned until the managed getter widens
		/// it.
		/// </summary>
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern UIntPtr webkit_dom_dom_window_get_length(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_locationbar(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_menubar(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_name(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_set_name(IntPtr raw, IntPtr value);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_navigator(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern bool webkit_dom_dom_window_get_offscreen_buffering(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_opener(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_outer_height(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_outer_width(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_page_x_offset(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_page_y_offset(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_parent(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_performance(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_personalbar(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_screen(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_screen_left(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_screen_top(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_screen_x(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_screen_y(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_scroll_x(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_scroll_y(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_scrollbars(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_self(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_status(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_set_status(IntPtr raw, IntPtr value);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_statusbar(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_style_media(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_toolbar(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_top(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_webkit_storage_info(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_window(IntPtr raw);

		/// <summary>
		/// Takes no object pointer; it returns the type id that the static GType property wraps.
		/// </summary>
		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_type();

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_alert(IntPtr raw, IntPtr message);

		/// <summary>
		/// Copies message into native memory, blocks until the native call returns, and then frees
		/// the copy.
		/// </summary>
		public void Alert(string message) {
			IntPtr native_message = GLib.Marshaller.StringToPtrGStrdup (message);
			webkit_dom_dom_window_alert(Handle, native_message);
			GLib.Marshaller.Free (native_message);
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_atob(IntPtr raw, IntPtr str1ng, out IntPtr error);

		/// <summary>
		/// Order matters: the input is copied, the error slot starts at zero, the result buffer is
		/// converted and freed, the input copy is freed, and only then is an error thrown, so
		/// neither native buffer is held when an exception leaves.
		/// </summary>
		public string Atob(string str1ng) {
			IntPtr native_str1ng = GLib.Marshaller.StringToPtrGStrdup (str1ng);
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_dom_window_atob(Handle, native_str1ng, out error);
			string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
			GLib.Marshaller.Free (native_str1ng);
			// A nonzero error pointer means the native call filled in a GError; GException wraps
			// it, and the converted return value is dropped.
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_blur(IntPtr raw);

		public void Blur() {
			webkit_dom_dom_window_blur(Handle);
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_btoa(IntPtr raw, IntPtr str1ng, out IntPtr error);

		/// <summary>
		/// Follows the same copy, call, convert, free and then throw sequence as Atob, using the
		/// btoa native function.
		/// </summary>
		public string Btoa(string str1ng) {
			IntPtr native_str1ng = GLib.Marshaller.StringToPtrGStrdup (str1ng);
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_dom_window_btoa(Handle, native_str1ng, out error);
			string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
			GLib.Marshaller.Free (native_str1ng);
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_cancel_animation_frame(IntPtr raw, IntPtr id);

		/// <summary>
		/// The long id is turned into a pointer-sized argument; in a 32-bit process an id outside
		/// the int range throws OverflowException before any native call is made.
		/// </summary>
		public void CancelAnimationFrame(long id) {
			webkit_dom_dom_window_cancel_animation_frame(Handle, new IntPtr (id));
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_capture_events(IntPtr raw);

		public void CaptureEvents() {
			webkit_dom_dom_window_capture_events(Handle);
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_clear_interval(IntPtr raw, IntPtr handle);

		/// <summary>
		/// The handle is converted the same way as an animation frame id, with the same
		/// OverflowException in a 32-bit process for values outside the int range.
		/// </summary>
		public void ClearInterval(long handle) {
			webkit_dom_dom_window_clear_interval(Handle, new IntPtr (handle));
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_clear_timeout(IntPtr raw, IntPtr handle);

		/// <summary>
		/// Same conversion and overflow rule as ClearInterval, but it calls the native timeout
		/// function.
		/// </summary>
		public void ClearTimeout(long handle) {
			webkit_dom_dom_window_clear_timeout(Handle, new IntPtr (handle));
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_close(IntPtr raw);

		public void Close() {
			webkit_dom_dom_window_close(Handle);
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern bool webkit_dom_dom_window_confirm(IntPtr raw, IntPtr message);

		/// <summary>
		/// The native answer is copied out before the message copy is freed, so the result does not
		/// depend on that buffer.
		/// </summary>
		public bool Confirm(string message) {
			IntPtr native_message = GLib.Marshaller.StringToPtrGStrdup (message);
			bool raw_ret = webkit_dom_dom_window_confirm(Handle, native_message);
			bool ret = raw_ret;
			GLib.Marshaller.Free (native_message);
			return ret;
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern bool webkit_dom_dom_window_dispatch_event(IntPtr raw, IntPtr evt, out IntPtr error);

		/// <summary>
		/// A null evt is passed as a zero pointer rather than rejected here; the boolean result is
		/// returned only when no GError was set, and otherwise GException is thrown.
		/// </summary>
		public bool DispatchEvent(WebKit.DOMEvent evt) {
			IntPtr error = IntPtr.Zero;
			bool raw_ret = webkit_dom_dom_window_dispatch_event(Handle, evt == null ? IntPtr.Zero : evt.Handle, out error);
			bool ret = raw_ret;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern bool webkit_dom_dom_window_find(IntPtr raw, IntPtr str1ng, bool caseSensitive, bool backwards, bool wrap, bool wholeWord, bool searchInFrames, bool showDialog);

		/// <summary>
		/// The six flags are passed in the same order as in the extern declaration; because all of
		/// them are bool, swapping two in a call still compiles, so their positions are what gives
		/// them meaning.
		/// </summary>
		public bool Find(string str1ng, bool caseSensitive, bool backwards, bool wrap, bool wholeWord, bool searchInFrames, bool showDialog) {
			IntPtr native_str1ng = GLib.Marshaller.StringToPtrGStrdup (str1ng);
			bool raw_ret = webkit_dom_dom_window_find(Handle, native_str1ng, caseSensitive, backwards, wrap, wholeWord, searchInFrames, showDialog);
			bool ret = raw_ret;
			GLib.Marshaller.Free (native_str1ng);
			return ret;
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_focus(IntPtr raw);

		public void Focus() {
			webkit_dom_dom_window_focus(Handle);
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_computed_style(IntPtr raw, IntPtr element, IntPtr pseudoElement);

		/// <summary>
		/// A null element becomes a zero pointer; the pseudoElement copy is freed only after the
		/// result has been wrapped.
		/// </summary>
		public WebKit.DOMCSSStyleDeclaration GetComputedStyle(WebKit.DOMElement element, string pseudoElement) {
			IntPtr native_pseudoElement = GLib.Marshaller.StringToPtrGStrdup (pseudoElement);
			IntPtr raw_ret = webkit_dom_dom_window_get_computed_style(Handle, element == null ? IntPtr.Zero : element.Handle, native_pseudoElement);
			WebKit.DOMCSSStyleDeclaration ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMCSSStyleDeclaration;
			GLib.Marshaller.Free (native_pseudoElement);
			return ret;
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_local_storage(IntPtr raw, out IntPtr error);

		/// <summary>
		/// Same storage as the LocalStorage property but through the direct getter with an error
		/// slot; the wrapper is built first and thrown away if an error was set.
		/// </summary>
		public WebKit.DOMStorage GetLocalStorage() {
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_dom_window_get_local_storage(Handle, out error);
			WebKit.DOMStorage ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMStorage;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

/// <summary>
/// Used only by the Selection property above.
/// </summary>
[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_selection(IntPtr raw);

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_get_session_storage(IntPtr raw, out IntPtr error);

		/// <summary>
		/// Mirrors GetLocalStorage for session storage: the result is wrapped, then an error is
		/// turned into GException.
		/// </summary>
		public WebKit.DOMStorage GetSessionStorage() {
			IntPtr error = IntPtr.Zero;
			IntPtr raw_ret = webkit_dom_dom_window_get_session_storage(Handle, out error);
			WebKit.DOMStorage ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMStorage;
			if (error != IntPtr.Zero) throw new GLib.GException (error);
			return ret;
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_match_media(IntPtr raw, IntPtr query);

		/// <summary>
		/// The query copy lives only for the native call; the returned list is wrapped before the
		/// copy is freed.
		/// </summary>
		public WebKit.DOMMediaQueryList MatchMedia(string query) {
			IntPtr native_query = GLib.Marshaller.StringToPtrGStrdup (query);
			IntPtr raw_ret = webkit_dom_dom_window_match_media(Handle, native_query);
			WebKit.DOMMediaQueryList ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMMediaQueryList;
			GLib.Marshaller.Free (native_query);
			return ret;
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_move_by(IntPtr raw, float x, float y);

		/// <summary>
		/// Both floats are passed through unchanged; MoveBy and MoveTo differ only in which native
		/// function they call.
		/// </summary>
		public void MoveBy(float x, float y) {
			webkit_dom_dom_window_move_by(Handle, x, y);
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_move_to(IntPtr raw, float x, float y);

		public void MoveTo(float x, float y) {
			webkit_dom_dom_window_move_to(Handle, x, y);
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_print(IntPtr raw);

		public void Print() {
			webkit_dom_dom_window_print(Handle);
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_prompt(IntPtr raw, IntPtr message, IntPtr defaultValue);

		/// <summary>
		/// Both inputs are copied, the native result is converted and freed, and then both input
		/// copies are freed, so three native buffers are released per call.
		/// </summary>
		public string Prompt(string message, string defaultValue) {
			IntPtr native_message = GLib.Marshaller.StringToPtrGStrdup (message);
			IntPtr native_defaultValue = GLib.Marshaller.StringToPtrGStrdup (defaultValue);
			IntPtr raw_ret = webkit_dom_dom_window_prompt(Handle, native_message, native_defaultValue);
			string ret = GLib.Marshaller.PtrToStringGFree(raw_ret);
			GLib.Marshaller.Free (native_message);
			GLib.Marshaller.Free (native_defaultValue);
			return ret;
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_release_events(IntPtr raw);

		public void ReleaseEvents() {
			webkit_dom_dom_window_release_events(Handle);
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_resize_by(IntPtr raw, float x, float y);

		/// <summary>
		/// Like MoveBy, the floats go straight through; ResizeTo passes a target width and height
		/// instead.
		/// </summary>
		public void ResizeBy(float x, float y) {
			webkit_dom_dom_window_resize_by(Handle, x, y);
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_resize_to(IntPtr raw, float width, float height);

		public void ResizeTo(float width, float height) {
			webkit_dom_dom_window_resize_to(Handle, width, height);
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_scroll(IntPtr raw, IntPtr x, IntPtr y);

		/// <summary>
		/// x is converted before y, so in a 32-bit process an out-of-range x throws before y is
		/// checked; ScrollBy and ScrollTo use the same conversion.
		/// </summary>
		public void Scroll(long x, long y) {
			webkit_dom_dom_window_scroll(Handle, new IntPtr (x), new IntPtr (y));
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_scroll_by(IntPtr raw, IntPtr x, IntPtr y);

		public void ScrollBy(long x, long y) {
			webkit_dom_dom_window_scroll_by(Handle, new IntPtr (x), new IntPtr (y));
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_scroll_to(IntPtr raw, IntPtr x, IntPtr y);

		public void ScrollTo(long x, long y) {
			webkit_dom_dom_window_scroll_to(Handle, new IntPtr (x), new IntPtr (y));
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_stop(IntPtr raw);

		public void Stop() {
			webkit_dom_dom_window_stop(Handle);
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_webkit_cancel_animation_frame(IntPtr raw, IntPtr id);

		/// <summary>
		/// Each of the two prefixed cancel methods calls its own native function, and both pass the
		/// id the same way as CancelAnimationFrame.
		/// </summary>
		public void WebkitCancelAnimationFrame(long id) {
			webkit_dom_dom_window_webkit_cancel_animation_frame(Handle, new IntPtr (id));
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_dom_window_webkit_cancel_request_animation_frame(IntPtr raw, IntPtr id);

		public void WebkitCancelRequestAnimationFrame(long id) {
			webkit_dom_dom_window_webkit_cancel_request_animation_frame(Handle, new IntPtr (id));
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_webkit_convert_point_from_node_to_page(IntPtr raw, IntPtr node, IntPtr p);

		/// <summary>
		/// Either argument may be null and is then passed as a zero pointer; the returned point is
		/// wrapped with GetObject, so a zero result becomes null.
		/// </summary>
		public WebKit.DOMWebKitPoint WebkitConvertPointFromNodeToPage(WebKit.DOMNode node, WebKit.DOMWebKitPoint p) {
			IntPtr raw_ret = webkit_dom_dom_window_webkit_convert_point_from_node_to_page(Handle, node == null ? IntPtr.Zero : node.Handle, p == null ? IntPtr.Zero : p.Handle);
			WebKit.DOMWebKitPoint ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMWebKitPoint;
			return ret;
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_dom_dom_window_webkit_convert_point_from_page_to_node(IntPtr raw, IntPtr node, IntPtr p);

		/// <summary>
		/// Same null handling as the node-to-page conversion, but it calls the native function for
		/// the opposite direction.
		/// </summary>
		public WebKit.DOMWebKitPoint WebkitConvertPointFromPageToNode(WebKit.DOMNode node, WebKit.DOMWebKitPoint p) {
			IntPtr raw_ret = webkit_dom_dom_window_webkit_convert_point_from_page_to_node(Handle, node == null ? IntPtr.Zero : node.Handle, p == null ? IntPtr.Zero : p.Handle);
			WebKit.DOMWebKitPoint ret = GLib.Object.GetObject(raw_ret) as WebKit.DOMWebKitPoint;
			return ret;
		}

[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_dom_event_target_dispatch_event(IntPtr raw, IntPtr evnt, out IntPtr error);

		/// <summary>
		/// Explicit interface implementation: it is reached only through an IDOMEventTarget
		/// reference, goes through the generic event-target dispatch, and returns nothing. A call
		/// on a DOMDOMWindow variable picks the public DispatchEvent that returns a bool instead.
		/// </summary>
		void WebKit.IDOMEventTarget.DispatchEvent(WebKit.DOMEvent evnt) {
			IntPtr error = IntPtr.Zero;
			webkit_dom_event_target_dispatch_event(Handle, evnt == null ? IntPtr.Zero : evnt.Handle, out error);
			// Throws only after the native call has returned with a filled error slot; on success
			// the method returns without a result.
			if (error != IntPtr.Zero) throw new GLib.GException (error);
		}
	}
}
