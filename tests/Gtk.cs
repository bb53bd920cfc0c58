using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace WebKit.Tests {
	// GTK is set up once per test process; each test makes its pages in a folder of its own.
	public static class Gtk {
		/// <summary>
		/// Makes sure Application.Init runs once per process. Tests do not run in parallel, as the
		/// assembly attribute sets.
		/// </summary>
		static bool initialized;

		public static WebKit.WebView NewView ()
		{
			if (!initialized) {
				global::Gtk.Application.Init ();
				initialized = true;
			}
			var view = new WebKit.WebView ();
			// Each view is put in a window of its own, which is never shown.
			var window = new global::Gtk.Window ("test");
			window.Add (view);
			return view;
		}

		[DllImport ("libgobject-2.0.so.0")]
		static extern uint g_signal_lookup (string name, IntPtr itype);

		[DllImport ("libgobject-2.0.so.0")]
		static extern void g_signal_emitv (IntPtr instance_and_params, uint signal_id, uint detail, ref GLib.Value return_value);

		// Raises a signal the way the renderer does, with a return value of the signal's type, and gives back its value.
		public static object Emit (GLib.Object instance, string name, GLib.GType return_type, params object[] args)
		{
			// Slot 0 holds the instance, so the array holds one more value than args.
			var values = new GLib.ValueArray ((uint) args.Length + 1);
			values.Append (new GLib.Value (instance));
			foreach (object arg in args)
				values.Append (new GLib.Value (arg));
			var ret = new GLib.Value (return_type);
			// The inner read gets the instance's class pointer and the outer one the GType stored
			// at the start of that class, which g_signal_lookup needs. A detail of 0 means none.
			g_signal_emitv (values.ArrayPtr, g_signal_lookup (name, Marshal.ReadIntPtr (Marshal.ReadIntPtr (instance.Handle))), 0, ref ret);
			object result = ret.Val;
			// The value is read out before its GValue is released.
			ret.Dispose ();
			return result;
		}

		public static string Page (string name, string html)
		{
			// One folder per process id, so runs do not write over each other's pages. The same
			// name within one process overwrites the earlier page.
			string dir = Path.Combine (Path.GetTempPath (), "webkitgtk-sharp-tests-" + System.Diagnostics.Process.GetCurrentProcess ().Id);
			Directory.CreateDirectory (dir);
			string path = Path.Combine (dir, name);
			File.WriteAllText (path, html);
			// Returns a file URI; a space in the name becomes %20.
			return new Uri (path).AbsoluteUri;
		}
	}
}
