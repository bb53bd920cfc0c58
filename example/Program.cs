// Shows a web view in a window, loads the HTML file named on the command line,
// prints the page's title, uri and load status when it has loaded, and exits.
using System;
using System.IO;

class Program {
	static int Main (string[] args)
	{
		if (args.Length != 1) {
			Console.Error.WriteLine ("usage: example.exe PAGE.html");
			return 2;
		}
		Gtk.Application.Init ();
		var window = new Gtk.Window ("webkitgtk-sharp example");
		var view = new WebKit.WebView ();
		window.Add (view);
		window.ShowAll ();

		view.LoadFinished += (o, e) => {
			Console.WriteLine ("title:  " + view.Title);
			Console.WriteLine ("uri:    " + view.Uri);
			Console.WriteLine ("status: " + view.LoadStatus);
			Gtk.Application.Quit ();
		};
		view.LoadError += (o, e) => {
			Console.WriteLine ("could not load " + e.Uri);
			Gtk.Application.Quit ();
		};
		GLib.Idle.Add (() => {
			view.Open (new Uri (Path.GetFullPath (args [0])).AbsoluteUri);
			return false;
		});
		Gtk.Application.Run ();
		return view.LoadStatus == WebKit.LoadStatus.Finished ? 0 : 1;
	}
}
