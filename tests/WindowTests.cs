/*
 * Tests for the window object of a page loaded into a view. Each test loads a page through
 * PageWindow and works on the window or its storage. The tests check the related objects the
 * window returns, local and session storage, scrolling arithmetic, alerts, text search and base64
 * conversion.
 */
using Xunit;

namespace WebKit.Tests {
	// The window of a loaded page and the browser objects it hands out.
	public class WindowTests {
		/// <summary>
		/// Loads the body as a page and returns the document's default view, which is the page's
		/// window.
		/// </summary>
		static DOMDOMWindow PageWindow (WebView view, string body = "<p>Hello world</p>")
		{
			view.LoadUri (Gtk.Page ("window.html", "<html><body>" + body + "</body></html>"));
			return view.DomDocument.DefaultView;
		}

		[Fact]
		public void AProgramGetsThePagesWindowKeepsStorageItemsAndReadsItsScreenAndNavigator ()
		{
			var view = Gtk.NewView ();
			var window = PageWindow (view);

			// Local and session storage are separate areas, so the item is readable from local
			// storage only.
			window.LocalStorage.SetItem ("colour", "blue");

			Assert.Same (view.DomDocument, window.Document);
			// A top-level window is its own Top.
			Assert.Same (window, window.Top);
			Assert.Equal ("blue", window.GetLocalStorage ().GetItem ("colour"));
			Assert.Null (window.SessionStorage.GetItem ("colour"));
			Assert.True (window.Screen.Width > 0 && window.Screen.ColorDepth > 0);
			Assert.StartsWith ("Mozilla/", window.Navigator.UserAgent);
			Assert.IsType<DOMHistory> (window.History);
			Assert.IsType<DOMPerformance> (window.Performance);
			Assert.True (window.Toolbar.Visible);
		}

		[Fact]
		public void StorageItemsKeysAndLengthAgree ()
		{
			var storage = PageWindow (Gtk.NewView ()).SessionStorage;

			storage.SetItem ("a", "1");
			storage.SetItem ("b", "2");
			// Setting an existing key replaces its value without adding a key or moving it. The
			// length stays 2, and a stays at index 0.
			storage.SetItem ("a", "3");
			Assert.Equal (2ul, storage.Length);
			Assert.Equal ("a", storage.Key (0));
			Assert.Equal ("3", storage.GetItem ("a"));
			// A key index past the end gives null.
			Assert.Null (storage.Key (2));

			// Removing a shifts b down to index 0.
			storage.RemoveItem ("a");
			Assert.Equal ("b", storage.Key (0));
			Assert.Null (storage.GetItem ("a"));
			Assert.Equal (1ul, storage.GetLength ());

			storage.Clear ();
			Assert.Equal (0ul, storage.Length);
			Assert.Null (storage.GetItem ("b"));
		}

		[Fact]
		public void WindowValuesFollowFromWhatIsSet ()
		{
			var view = Gtk.NewView ();
			var window = PageWindow (view, "<iframe></iframe><p>Hello world</p>");
			var iframe = (DOMHTMLIFrameElement) ((DOMHTMLElement) ((DOMHTMLDocument) view.DomDocument).ActiveElement).Children.Item (0);
			string alerted = null;
			// Records the message and sets RetVal to true to mark the alert as handled.
			view.ScriptAlert += (o, a) => { alerted = a.Message; a.RetVal = true; };

			// x goes 10 - 30 = -20, clamped to 0. y goes 20 + 5 = 25.
			window.ScrollTo (10, 20);
			window.ScrollBy (-30, 5);
			window.Alert ("Hi");

			Assert.Same (window, iframe.ContentWindow.Parent);
			// Length counts child frames, here the one iframe.
			Assert.Equal (1ul, window.Length);
			Assert.Equal (0, window.ScrollX);
			Assert.Equal (25, window.PageYOffset);
			Assert.Equal ("Hi", alerted);
			// With the second flag false, "WORLD" matches "world". With it true, the search fails,
			// so that flag makes matching case-sensitive.
			Assert.True (window.Find ("WORLD", false, false, true, false, false, false));
			Assert.False (window.Find ("WORLD", true, false, true, false, false, false));
			Assert.Equal ("aGVsbG8=", window.Btoa ("hello"));
			Assert.Equal ("hello", window.Atob ("aGVsbG8="));
			// Atob rejects "!" as outside the base64 alphabet. Btoa rejects characters above
			// U+00FF.
			Assert.Throws<GLib.GException> (() => window.Atob ("a!"));
			Assert.Throws<GLib.GException> (() => window.Btoa ("\u0100"));
		}
	}
}
