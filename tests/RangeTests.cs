/*
 * Checks DOM ranges and the window selection on a page loaded from a string. Body returns the body
 * element and, through an out parameter, the selection of the document's window, and offsets
 * throughout are child indexes of body. Ranges are cloned from the selection's range and then have
 * their boundaries moved.
 */
using Xunit;

namespace WebKit.Tests {
	// Ranges and the selection.
	public class RangeTests {
		static DOMElement Body (string html, out DOMDOMSelection selection)
		{
			var view = Gtk.NewView ();
			view.LoadString (html, "text/html", "UTF-8", "file:///");
			selection = view.DomDocument.DefaultView.Selection;
			return ((DOMHTMLDocument) view.DomDocument).ActiveElement;
		}

		[Fact]
		public void ARangeOnThePageIsSetCollapsedAndASelectionExtended ()
		{
			// Body's children are the text Hello, the b element and the text world, so offsets run
			// from 0 to 3.
			var body = Body ("<html><body>Hello <b>big</b> world</body></html>", out var selection);

			// Collapsing to 0 and extending to 2 covers the first text and the b element, whose
			// text is Hello big.
			selection.Collapse (body, 0);
			selection.Extend (body, 2);
			Assert.Equal (1, selection.RangeCount);
			Assert.False (selection.IsCollapsed);
			Assert.Equal (2, selection.FocusOffset);
			Assert.Equal ("Hello big", selection.GetRangeAt (0).Text);

			var range = selection.GetRangeAt (0).CloneRange ();
			// From 1 to 3 the range covers b and the trailing text, big world.
			range.SetStart (body, 1);
			range.SetEnd (body, 3);
			Assert.Equal (body.Handle, range.StartContainer.Handle);
			Assert.Equal (3, range.EndOffset);
			Assert.False (range.Collapsed);
			Assert.Equal ("big world", range.Text);

			// Collapse(true) moves the end onto the start, so EndOffset becomes 1.
			range.Collapse (true);
			Assert.True (range.Collapsed);
			Assert.Equal (1, range.EndOffset);
		}

		[Fact]
		public void BoundariesStayInOrderAndWithinTheirNodes ()
		{
			var body = Body ("<html><body><p>one</p><p>two</p></body></html>", out var selection);
			selection.Collapse (body, 0);
			var range = selection.GetRangeAt (0).CloneRange ();

			// Body has two p children, so 3 is past the end and throws, while 2 is allowed.
			Assert.Contains ("IndexSizeError", Assert.Throws<GLib.GException> (() => range.SetStart (body, 3)).Message);
			range.SetStart (body, 2);
			// A start after the end collapses the range there, and an end before the start
			// collapses it to the new end, leaving both at 0.
			Assert.True (range.Collapsed);
			range.SetEnd (body, 0);
			Assert.Equal (0, range.StartOffset);
			range.SetEnd (body, 2);
			// ToString joins the text of both paragraphs with no separator.
			Assert.Equal ("onetwo", range.ToString ());

			// SelectNode places the boundaries in body's parent around body, one child index
			// apart.
			range.SelectNode (body);
			Assert.NotEqual (body.Handle, range.StartContainer.Handle);
			Assert.Equal (range.StartContainer.Handle, range.CommonAncestorContainer.Handle);
			Assert.Equal (range.StartOffset + 1, range.EndOffset);

			var other = selection.GetRangeAt (0).CloneRange ();
			other.SetStart (body, 1);
			Assert.Equal (-1, range.CompareBoundaryPoints (0, other));
			// A detached range rejects later calls with InvalidStateError.
			range.Detach ();
			Assert.Contains ("InvalidStateError", Assert.Throws<GLib.GException> (() => range.Collapse (true)).Message);
		}

		[Fact]
		public void SelectionRangesAgreeWithTheirCount ()
		{
			var body = Body ("<html><body><p>one</p><p>two</p></body></html>", out var selection);

			// A freshly loaded page has no range, so Extend throws InvalidStateError and
			// GetRangeAt(0) throws IndexSizeError.
			Assert.Contains ("InvalidStateError", Assert.Throws<GLib.GException> (() => selection.Extend (body, 1)).Message);
			Assert.Contains ("IndexSizeError", Assert.Throws<GLib.GException> (() => selection.GetRangeAt (0)).Message);

			selection.SelectAllChildren (body);
			var range = selection.GetRangeAt (0).CloneRange ();
			// The clone survives RemoveAllRanges and is added back as the only range, which makes
			// the type Range.
			selection.RemoveAllRanges ();
			selection.AddRange (range);
			Assert.Equal (1, selection.RangeCount);
			Assert.Equal ("Range", selection.Type);

			// Extend moves only the focus while the anchor stays at 0, so the range now ends at 1.
			selection.Extend (body, 1);
			Assert.Equal (1, selection.GetRangeAt (0).EndOffset);
			selection.Collapse (body, 2);
			// Extending back past the anchor at 2 gives a range from 0 to 2, with start and end
			// kept in order.
			selection.Extend (body, 0);
			Assert.Equal (0, selection.GetRangeAt (0).StartOffset);
			Assert.Equal (2, selection.GetRangeAt (0).EndOffset);

			// With no range left, the selection counts as collapsed.
			selection.RemoveAllRanges ();
			Assert.Equal (0, selection.RangeCount);
			Assert.True (selection.IsCollapsed);
		}
	}
}
