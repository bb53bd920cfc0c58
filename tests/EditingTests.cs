/*
 * Loads one fixed page into fresh views and checks match marking and text search, zoom steps, view
 * properties that must read back as set, and the clipboard and undo checks driven by emitting the
 * view's keybinding signals by name.
 */
using Xunit;

namespace WebKit.Tests {
	// Edit, search and zoom.
	public class EditingTests {
		const string Page = "<html><head><title>Words</title></head><body><p>The cat saw a Cat.</p><p>cat again</p></body></html>";

		[Fact]
		public void CountsMatchesZoomsAndKeepsSettings ()
		{
			var view = Gtk.NewView ();
			view.LoadHtmlString (Page, "about:words");

			// The body holds cat, Cat and cat: three matches ignoring case and two when
			// case-sensitive. A limit of 0 marks all of them and a limit of 1 stops after the
			// first. Words appears only in the title and yields no marks.
			Assert.Equal (3u, view.MarkTextMatches ("cat", false, 0));
			Assert.Equal (2u, view.MarkTextMatches ("cat", true, 0));
			Assert.Equal (1u, view.MarkTextMatches ("cat", false, 1));
			Assert.Equal (0u, view.MarkTextMatches ("Words", false, 0));

			view.ZoomIn ();
			view.ZoomIn ();
			view.ZoomOut ();
			// Two steps in and one out leave one step above 1.0; the expected 1.1, to three
			// places, implies a step of 0.1.
			Assert.Equal (1.1f, view.ZoomLevel, 3);

			var settings = view.Settings;
			view.ViewMode = WebViewViewMode.Floating;
			view.FullContentZoom = true;
			view.CustomEncoding = "ISO-8859-1";
			// The same Settings object is kept across the other property changes.
			Assert.Same (settings, view.Settings);
			Assert.Equal (WebViewViewMode.Floating, view.ViewMode);
			Assert.True (view.FullContentZoom);
			Assert.Equal ("ISO-8859-1", view.CustomEncoding);

			var adjustment = new global::Gtk.Adjustment (5, 0, 100, 1, 10, 10);
			view.Hadjustment = adjustment;
			view.VscrollPolicy = global::Gtk.ScrollablePolicy.Natural;
			// Assigning WindowFeatures its own value must not drop it, as the later NotNull
			// checks.
			view.WindowFeatures = view.WindowFeatures;
			Assert.Same (adjustment, view.Hadjustment);
			Assert.Equal (global::Gtk.ScrollablePolicy.Natural, view.VscrollPolicy);
			// Inspector and WebInspector are expected to return the same wrapper.
			Assert.Same (view.Inspector, view.WebInspector);
			Assert.NotNull (view.WindowFeatures);

			// The target lists stay the view's when a program disposes of what it was handed.
			for (int i = 0; i < 2; i++) {
				// The loop runs twice, so a list freed by the first dispose would show up as a
				// failed Find on the second read.
				using (var copy = view.CopyTargetList)
					Assert.True (copy.Find ("UTF8_STRING", out _));
				using (var paste = view.PasteTargetList)
					Assert.True (paste.Find ("UTF8_STRING", out _));
			}
		}

		[Fact]
		public void SearchHonoursCaseDirectionAndWrap ()
		{
			var view = Gtk.NewView ();
			view.LoadHtmlString (Page, "about:words");

			Assert.False (view.HasSelection);
			// The three flags are read here as case-sensitive, forward and wrap. The only
			// case-sensitive Cat is found once; searching forward again without wrap fails, and
			// with wrap it is found again.
			Assert.True (view.SearchText ("Cat", true, true, false));
			Assert.True (view.HasSelection);
			Assert.False (view.SearchText ("Cat", true, true, false));
			Assert.True (view.SearchText ("Cat", true, true, true));
			// Ignoring case, cat is found both forward and backward from the current selection.
			Assert.True (view.SearchText ("cat", false, true, false));
			Assert.True (view.SearchText ("cat", false, false, false));
			// dog occurs nowhere, so even a wrapping search fails.
			Assert.False (view.SearchText ("dog", false, true, true));
		}

		[Fact]
		public void EditingChecksFollowEditableAndTheSelection ()
		{
			var view = Gtk.NewView ();
			view.LoadHtmlString (Page, "about:words");
			int changes = 0;
			view.UserChangedContents += (o, a) => changes++;

			// After select-all on a page that is not editable, the selection can be copied but not
			// cut, and nothing can be pasted.
			GLib.Signal.Emit (view, "select-all");
			Assert.True (view.CanCopyClipboard ());
			Assert.False (view.CanCutClipboard ());
			Assert.False (view.CanPasteClipboard ());

			// Making the view editable is what allows cutting the same selection.
			view.Editable = true;
			Assert.True (view.CanCutClipboard ());
			GLib.Signal.Emit (view, "cut-clipboard");
			Assert.False (view.HasSelection);
			Assert.True (view.CanUndo ());
			GLib.Signal.Emit (view, "undo");
			Assert.False (view.CanUndo ());
			Assert.True (view.CanRedo ());
			GLib.Signal.Emit (view, "redo");
			Assert.True (view.CanUndo ());
			// The cut, the undo and the redo each change the contents once, so the handler counts
			// three.
			Assert.Equal (3, changes);
		}
	}
}
