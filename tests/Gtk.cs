using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace WebKit.Tests {
	// GTK is set up once per test process; each test makes its pages in a folder of its own.
	public static class Gtk {
		static bool initialized;

		public static WebKit.WebView NewView ()
		{
			if (!initialized) {
				global::Gtk.Application.Init ();
				initialized = true;
			}
			var view = new WebKit.WebView ();
			var window = new global::Gtk.Window ("test");
			window.Add (view);
			return view;
		}

		public static string Page (string name, string html)
		{
			string dir = Path.Combine (Path.GetTempPath (), "webkitgtk-sharp-tests-" + System.Diagnostics.Process.GetCurrentProcess ().Id);
			Directory.CreateDirectory (dir);
			string path = Path.Combine (dir, name);
			File.WriteAllText (path, html);
			return new Uri (path).AbsoluteUri;
		}
	}
}
