/*
 * Checks the view's page-request signals from the managed side. Gtk.Emit raises each signal with
 * native arguments and returns the value the handlers put in RetVal, showing that the typed args
 * objects decode the arguments and that answers reach the emitter. Further tests check that
 * navigation-requested runs before a load starts and can stop it, and that a WebView subclass's On
 * method overrides are called.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace WebKit.Tests {
	// React to the page's requests.
	public class PageRequestTests {
		/// <summary>
		/// Logs each override call; OnScriptAlert answers true without calling base, while the
		/// other two hand on to the base implementation after logging.
		/// </summary>
		class RecordingView : WebKit.WebView {
			public List<string> Calls = new List<string> ();

			protected override bool OnScriptAlert (WebFrame frame, string message)
			{
				Calls.Add ("alert " + message);
				return true;
			}

			protected override void OnLoadFinished (WebFrame frame)
			{
				Calls.Add ("finished");
				base.OnLoadFinished (frame);
			}

			protected override bool OnConsoleMessage (string message, int line, string source_id)
			{
				Calls.Add ("console " + message + " " + line + " " + source_id);
				// Whatever base returns goes back to the emitter, and the test expects false for
				// it.
				return base.OnConsoleMessage (message, line, source_id);
			}
		}

		[Fact]
		public void HandlersGetTypedArgumentsAndTheirAnswersReachTheEmitter ()
		{
			var view = Gtk.NewView ();
			view.LoadHtmlString ("<title>Requests</title>", "about:requests");
			var frame = view.MainFrame;
			var seen = new List<string> ();
			// Each handler logs its typed arguments and sets RetVal, which Emit reads back as the
			// signal's return value.
			view.ScriptAlert += (o, a) => { seen.Add ("alert " + a.Message + " " + (a.Frame == frame)); a.RetVal = true; };
			view.ScriptPrompt += (o, a) => { seen.Add ("prompt " + a.Message + " " + a.DefaultValue); a.RetVal = true; };
			view.ConsoleMessage += (o, a) => { seen.Add ("console " + a.Message + " " + a.Line + " " + a.SourceId); a.RetVal = true; };
			view.HoveringOverLink += (o, a) => seen.Add ("hover " + a.Title + " " + a.Uri);
			// The nonzero Handle shows the request arrives as a live native object; the answer 2
			// is what Emit must return.
			view.NavigationRequested += (o, a) => { seen.Add ("navigate " + (a.Request.Handle != IntPtr.Zero) + " " + (a.Frame == frame)); a.RetVal = 2; };
			var other = new WebKit.WebView ();
			// other is handed back as the created view, and Emit must return that same wrapper.
			view.CreateWebView += (o, a) => { seen.Add ("create " + (a.Frame == frame)); a.RetVal = other; };
			view.MoveCursor += (o, a) => { seen.Add ("move " + a.Step + " " + a.Count); a.RetVal = true; };

			Assert.Equal (true, Gtk.Emit (view, "script-alert", GLib.GType.Boolean, frame, "hello"));
			Assert.Equal (true, Gtk.Emit (view, "script-prompt", GLib.GType.Boolean, frame, "name?", "bob", IntPtr.Zero));
			Assert.Equal (true, Gtk.Emit (view, "console-message", GLib.GType.Boolean, "oops", 7, "page.js"));
			// hovering-over-link has no return value, so it is raised with GLib.Signal.Emit
			// instead of Gtk.Emit.
			GLib.Signal.Emit (view, "hovering-over-link", "Home", "http://example.com/");
			Assert.Equal (2, Gtk.Emit (view, "navigation-requested", GLib.GType.Int, frame, new NetworkRequest ("about:next")));
			Assert.Same (other, Gtk.Emit (view, "create-web-view", WebKit.WebView.GType, frame));
			Assert.Equal (true, Gtk.Emit (view, "move-cursor", GLib.GType.Boolean, global::Gtk.MovementStep.Words, 3));

			// The handlers ran in emission order, one log line per signal.
			Assert.Equal (new[] { "alert hello True", "prompt name? bob", "console oops 7 page.js", "hover Home http://example.com/",
				"navigate True True", "create True", "move Words 3" }, seen);
		}

		[Fact]
		public void ALoadAsksBeforeItStartsAndAnIgnoredOneKeepsThePage ()
		{
			var view = Gtk.NewView ();
			var seen = new List<string> ();
			NetworkRequest asked = null;
			int answer = 0;
			// The handler keeps the request it was asked about and answers with whatever answer
			// holds at that moment: 0 for the first load, 1 for the second.
			view.NavigationRequested += (o, a) => { seen.Add ("navigate " + (a.Frame == view.MainFrame)); asked = a.Request; a.RetVal = answer; };
			view.LoadStarted += (o, a) => seen.Add ("started");
			// The resource request of the first load is the same object that NavigationRequested
			// saw.
			view.ResourceRequestStarting += (o, a) => seen.Add ("resource " + (a.Request == asked) + " " + (a.WebResource != null));
			string first = Gtk.Page ("first.html", "<title>First</title>");
			view.LoadUri (first);
			answer = 1;
			var request = new NetworkRequest (Gtk.Page ("second.html", "<title>Second</title>"));
			view.LoadRequest (request);

			// The second load is asked about but never starts: no started or resource entry
			// follows its navigate, and the title and uri stay on the first page.
			Assert.Equal (new[] { "navigate True", "started", "resource True True", "navigate True" }, seen);
			// The NetworkRequest passed to LoadRequest reaches the handler as the same wrapper.
			Assert.Same (request, asked);
			Assert.Equal ("First", view.Title);
			Assert.Equal (first, view.Uri);
		}

		[Fact]
		public void ASubclassOverridingOnMethodsIsCalled ()
		{
			// NewView is called only so that GTK is initialized before the subclass is
			// constructed.
			Gtk.NewView ();
			var view = new RecordingView ();
			view.LoadHtmlString ("<title>Sub</title>", "about:sub");

			Assert.Equal (true, Gtk.Emit (view, "script-alert", GLib.GType.Boolean, view.MainFrame, "hi"));
			Assert.Equal (false, Gtk.Emit (view, "console-message", GLib.GType.Boolean, "log", 3, "a.js"));
			// The expected log has no entry for the alert in this script.
			view.ExecuteScript ("alert('not run')");

			// finished comes first, from the LoadHtmlString load before the emits.
			Assert.Equal (new[] { "finished", "alert hi", "console log 3 a.js" }, view.Calls);
		}
	}
}
