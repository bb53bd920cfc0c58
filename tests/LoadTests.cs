/*
 * Loads pages through a view and records the signals it raises. For a readable file it checks
 * their order and the final title, uri, status and progress; for a missing file it checks the
 * error path. Both tests expect the load to be over once LoadUri or Open returns.
 */
using System.Collections.Generic;
using Xunit;

namespace WebKit.Tests {
	// Show a web view and load a page.
	public class LoadTests {
		[Fact]
		public void LoadsAPageFromAFileWithItsEventsInOrder ()
		{
			var view = Gtk.NewView ();
			var events = new List<string> ();
			view.LoadStarted += (o, a) => events.Add ("started");
			view.LoadCommitted += (o, a) => events.Add ("committed");
			view.TitleChanged += (o, a) => events.Add ("title " + a.Title);
			view.DocumentLoadFinished += (o, a) => events.Add ("document");
			view.OnloadEvent += (o, a) => events.Add ("onload");
			// Frame is compared with MainFrame to show that the finish belongs to the top frame.
			view.LoadFinished += (o, a) => events.Add ("finished " + (a.Frame == view.MainFrame));
			string uri = Gtk.Page ("page.html", "<html><head><title>A page</title></head><body>Hello</body></html>");

			view.LoadUri (uri);

			// Expected order: start, commit, title, document finished, onload, then the frame's
			// finish.
			Assert.Equal (new[] { "started", "committed", "title A page", "document", "onload", "finished True" }, events);
			Assert.Equal ("A page", view.Title);
			Assert.Equal (uri, view.Uri);
			Assert.Equal (LoadStatus.Finished, view.LoadStatus);
			Assert.Equal (1.0, view.Progress);
		}

		[Fact]
		public void AnUnreadableFileEndsInLoadError ()
		{
			var view = Gtk.NewView ();
			string failed = null;
			var error = System.IntPtr.Zero;
			bool finished = false;
			// The handler records the failing uri and the native error pointer and sets RetVal to
			// true as its answer.
			view.LoadError += (o, a) => { failed = a.Uri; error = a.WebError; a.RetVal = true; };
			view.LoadFinished += (o, a) => finished = true;

			view.Open ("file:///nonexistent/page.html");

			Assert.Equal ("file:///nonexistent/page.html", failed);
			Assert.NotEqual (System.IntPtr.Zero, error);
			// A failed load raises LoadError but no LoadFinished, and ends with status Failed.
			Assert.False (finished);
			Assert.Equal (LoadStatus.Failed, view.LoadStatus);
		}
	}
}
