/*
 * Wraps a native WebKit download object. An instance is built from a NetworkRequest or an existing
 * handle, driven by Start and Cancel, and read through properties that call native getters for
 * sizes, progress, status, URIs and the request and response objects. The native "error" signal
 * reaches managed code in two ways: handlers added to the Error event receive ErrorArgs, and a
 * subclass can override OnError. For the override, OverrideError installs Error_cb in the type's
 * virtual slot, Error_cb dispatches to OnError, and the default OnError chains to the parent
 * class's handler. The class struct holds four reserved pointer slots, found at the GObject class
 * size past the class pointer.
 */
namespace WebKit {

	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using GLib;

	public class Download : GLib.Object {
		/// <summary>
		/// Size of the GObject class struct, set in the static constructor and used as the start of
		/// WebKitDownloadClass within a class pointer.
		/// </summary>
		private static uint class_offset;
		/// <summary>
		/// Lazily created cache of class structs per GType, filled only on calls with use_cache
		/// true.
		/// </summary>
		private static Dictionary<GLib.GType, WebKitDownloadClass> class_structs;
		public Download(IntPtr raw) : base(raw) {}

		public Download(WebKit.NetworkRequest request) : base (IntPtr.Zero)
		{
			// webkit_download_new builds an instance of the native download type itself, so a
			// subclass would get a native object of the wrong type; derived classes are rejected
			// before the call.
			if (GetType () != typeof (Download)) {
				throw new InvalidOperationException ("Can't override this constructor.");
			}
			// A null request is passed to the native constructor as a zero pointer.
			Raw = webkit_download_new(request == null ? IntPtr.Zero : request.Handle);
		}

		[GLib.Property ("current-size")]
		public ulong CurrentSize {
			get {
				ulong raw_ret = webkit_download_get_current_size(Handle);
				ulong ret = raw_ret;
				return ret;
			}
		}
		[GLib.Property ("destination-uri")]
		public string DestinationUri {
			get {
				IntPtr raw_ret = webkit_download_get_destination_uri(Handle);
				// Utf8PtrToString copies the string without freeing the native buffer, unlike the
				// PtrToStringGFree calls elsewhere.
				string ret = GLib.Marshaller.Utf8PtrToString (raw_ret);
				return ret;
			}
			set {
				// The new URI is copied into GLib memory for the call and freed right after it.
				IntPtr native_destination_uri = GLib.Marshaller.StringToPtrGStrdup (value);
				webkit_download_set_destination_uri(Handle, native_destination_uri);
				GLib.Marshaller.Free (native_destination_uri);
			}
		}
		[GLib.Property ("network-request")]
		public WebKit.NetworkRequest NetworkRequest {
			get {
				IntPtr raw_ret = webkit_download_get_network_request(Handle);
				WebKit.NetworkRequest ret = GLib.Object.GetObject(raw_ret) as WebKit.NetworkRequest;
				return ret;
			}
		}
		[GLib.Property ("network-response")]
		public WebKit.NetworkResponse NetworkResponse {
			get {
				IntPtr raw_ret = webkit_download_get_network_response(Handle);
				WebKit.NetworkResponse ret = GLib.Object.GetObject(raw_ret) as WebKit.NetworkResponse;
				return ret;
			}
		}
		[GLib.Property ("progress")]
		public double Progress {
			get {
				double raw_ret = webkit_download_get_progress(Handle);
				double ret = raw_ret;
				return ret;
			}
		}
		[GLib.Property ("status")]
		public WebKit.DownloadStatus Status {
			get {
				int raw_ret = webkit_download_get_status(Handle);
				// The native int is cast straight to the enum: -1 to 3 map to named members, and
				// any other value becomes an unnamed DownloadStatus.
				WebKit.DownloadStatus ret = (WebKit.DownloadStatus) raw_ret;
				return ret;
			}
		}
		[GLib.Property ("suggested-filename")]
		public string SuggestedFilename {
			get {
				IntPtr raw_ret = webkit_download_get_suggested_filename(Handle);
				string ret = GLib.Marshaller.Utf8PtrToString (raw_ret);
				return ret;
			}
		}
		[GLib.Property ("total-size")]
		public ulong TotalSize {
			get {
				ulong raw_ret = webkit_download_get_total_size(Handle);
				ulong ret = raw_ret;
				return ret;
			}
		}
#region Dispose methods

#endregion

#region Properties
		public static new GLib.GType GType { 
			get {
				IntPtr raw_ret = webkit_download_get_type();
				GLib.GType ret = new GLib.GType(raw_ret);
				return ret;
			}
		}

		public double ElapsedTime {
			get {
				double raw_ret = webkit_download_get_elapsed_time(Handle);
				double ret = raw_ret;
				return ret;
			}
		}

		public string Uri {
			get {
				IntPtr raw_ret = webkit_download_get_uri(Handle);
				string ret = GLib.Marshaller.Utf8PtrToString (raw_ret);
				return ret;
			}
		}
#endregion
#region Signals

		[GLib.Signal("error")]
		public event WebKit.ErrorHandler Error {
			add {
				// Each handler is connected to the native "error" signal, and its signal values
				// are presented as ErrorArgs.
				AddSignalHandler ("error", value, typeof (WebKit.ErrorArgs));
			}
			remove {
				RemoveSignalHandler ("error", value);
			}
		}

		/// <summary>
		/// Matches the native "error" slot: instance pointer, error code, error detail and a UTF-8
		/// reason pointer, returning bool.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		delegate bool ErrorNativeDelegate (IntPtr inst, int error_code, int error_detail, IntPtr reason);
		/// <summary>
		/// Kept in a static field so the delegate stays reachable for as long as native code may
		/// call it through the installed function pointer; it is created once, on first use.
		/// </summary>
		static ErrorNativeDelegate Error_cb_delegate;
		static ErrorNativeDelegate ErrorVMCallback {
			get {
				if (Error_cb_delegate == null)
					Error_cb_delegate = new ErrorNativeDelegate (Error_cb);
				return Error_cb_delegate;
			}
		}
		/// <summary>
		/// Named as the ConnectionMethod on OnError; it installs Error_cb for a GType whose class
		/// overrides OnError.
		/// </summary>
		static void OverrideError (GLib.GType gtype)
		{
			OverrideError (gtype, ErrorVMCallback);
		}
		static void OverrideError (GLib.GType gtype, ErrorNativeDelegate callback)
		{
			OverrideVirtualMethod (gtype, "error", callback);
		}
		
		/// <summary>
		/// Subclasses override this to handle the error signal; the base version forwards to the
		/// parent class's handler.
		/// </summary>
		[GLib.DefaultSignalHandler(Type=typeof(WebKit.Download), ConnectionMethod="OverrideError")]
		protected virtual bool OnError (int error_code, int error_detail, string reason)
		{
			return InternalError (error_code, error_detail, reason);
		}

		private bool InternalError (int error_code, int error_detail, string reason)
		{
			// ret receives the boolean result; the four values are the instance and the three
			// signal parameters, appended in signal order.
			GLib.Value ret = new GLib.Value(GLib.GType.Boolean);
			GLib.ValueArray inst_and_params = new GLib.ValueArray (4);
			GLib.Value[] vals = new GLib.Value [4];
			vals [0] = new GLib.Value (this);
			inst_and_params.Append (vals [0]);
			vals [1] = new GLib.Value (error_code);
			inst_and_params.Append (vals [1]);
			vals [2] = new GLib.Value (error_detail);
			inst_and_params.Append (vals [2]);
			vals [3] = new GLib.Value (reason);
			inst_and_params.Append (vals [3]);
			// Calls the parent class's handler for the signal being emitted, with the packed
			// arguments.
			g_signal_chain_from_overridden (inst_and_params.ArrayPtr, ref ret);
			// The argument values are released once the chained call returns.
			foreach (GLib.Value v in vals)
				v.Dispose ();
			// The bool is read before the finally block disposes ret.
			try {
				return (bool) ret;
			} finally {
				ret.Dispose ();
			}
		}

		/// <summary>
		/// Native entry point for the error slot. It finds the existing managed wrapper without
		/// taking a new reference (false) and calls the virtual OnError, so a subclass override
		/// runs.
		/// </summary>
		static bool Error_cb (IntPtr inst, int error_code, int error_detail, IntPtr reason)
		{
			try {
				Download download = GLib.Object.GetObject (inst, false) as Download;
				return download.OnError (error_code, error_detail, GLib.Marshaller.Utf8PtrToString (reason));
			} catch (Exception e) {
				GLib.ExceptionManager.RaiseUnhandledException (e, true);
				// NOTREACHED: above call doesn't return
				throw e;
			}
		}

#endregion
#region Constructors

		/// <summary>
		/// Mirrors the native class tail past GObjectClass: four reserved pointer slots, read and
		/// written as a block by the struct helpers.
		/// </summary>
		private struct WebKitDownloadClass
		{
			IntPtr _webkitWebkitReserved0;
			IntPtr _webkitWebkitReserved1;
			IntPtr _webkitWebkitReserved2;
			IntPtr _webkitWebkitReserved3;
		}

		static Download ()
		{
			// The parent here is GLib.Object, so the offset is the GObject class size.
			class_offset = ((GLib.GType) typeof (GLib.Object)).GetClassSize ();
			GtkSharp.WebkitgtkSharp.ObjectManager.Initialize ();
		}
		private static WebKitDownloadClass GetClassStruct (GLib.GType gtype, bool use_cache)
		{
			if (class_structs == null)
				class_structs = new Dictionary<GLib.GType, WebKitDownloadClass> ();

			if (use_cache && class_structs.ContainsKey (gtype))

				return class_structs[gtype];

			// For example, a class pointer at 3000 with a GObject class size of 136 gives 3136,
			// where the four reserved slots begin.
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			WebKitDownloadClass class_struct = (WebKitDownloadClass)Marshal.PtrToStructure (class_ptr, typeof (WebKitDownloadClass));
			if (use_cache)
				class_structs.Add(gtype, class_struct);

			return class_struct;
		}
		
		private static void OverrideClassStruct (GLib.GType gtype,
			WebKitDownloadClass class_struct)
		{
			IntPtr class_ptr = new IntPtr (gtype.GetClassPtr().ToInt64() + class_offset);
			// false overwrites the four slots without freeing their previous contents.
			Marshal.StructureToPtr (class_struct, class_ptr, false);
		}


		#endregion
#region Public methods

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_download_cancel(IntPtr raw);

		public void Cancel() 
		{
			webkit_download_cancel(Handle);
		}

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_download_new(IntPtr request);


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern ulong webkit_download_get_current_size(IntPtr raw);


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_download_get_destination_uri(IntPtr raw);


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_download_set_destination_uri(IntPtr raw, IntPtr destination_uri);


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_download_get_network_request(IntPtr raw);


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_download_get_network_response(IntPtr raw);


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern double webkit_download_get_progress(IntPtr raw);


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern int webkit_download_get_status(IntPtr raw);


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_download_get_suggested_filename(IntPtr raw);


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern ulong webkit_download_get_total_size(IntPtr raw);


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_download_get_type();


		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern double webkit_download_get_elapsed_time(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr webkit_download_get_uri(IntPtr raw);

		[DllImport("webkitgtk-3.0", CallingConvention = CallingConvention.Cdecl)]
		static extern void webkit_download_start(IntPtr raw);

		public void Start() 
		{
			webkit_download_start(Handle);
		}

#endregion
	}
}
