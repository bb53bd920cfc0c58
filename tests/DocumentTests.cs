/*
 * Loads small HTML pages from temporary files and checks the DOM bindings on them: attributes read
 * as properties, writes that show up in the serialized markup, and edits to the tree through
 * markup, adjacent inserts and table rows. Each test gets a fresh view from Load, and invalid
 * arguments are expected to surface as GException.
 */
using GLib;
using Xunit;

namespace WebKit.Tests {
	// Read and change the document and its HTML elements.
	public class DocumentTests {
		/// <summary>
		/// Returns the document right after LoadUri, relying on the load having finished by then;
		/// the as cast gives null if the document is not an HTML one.
		/// </summary>
		static DOMHTMLDocument Load (string html)
		{
			var view = Gtk.NewView ();
			view.LoadUri (Gtk.Page ("document.html", html));
			return view.DomDocument as DOMHTMLDocument;
		}

		[Fact]
		public void ReadsAndChangesTheDocumentAndItsElements ()
		{
			var doc = Load ("<html><body bgcolor=\"white\"><div id=\"main\" align=\"left\">Hi <b>there</b></div>"
				+ "<table><caption>Prices</caption><tr><td>1</td></tr></table><img src=\"a.png\" width=\"40\"></body></html>");

			// Nothing has focus, so the document's active element is the body, which is how the
			// tests reach it.
			var body = doc.ActiveElement as DOMHTMLBodyElement;
			Assert.NotNull (body);
			Assert.Equal ("white", doc.BgColor);
			doc.BgColor = "black";
			// Writing the document's BgColor and reading it back from the body shows that both go
			// through the body's bgcolor attribute.
			Assert.Equal ("black", body.BgColor);

			var div = body.Children.Item (0) as DOMHTMLDivElement;
			Assert.Equal ("main", div.Id);
			Assert.Equal ("left", div.Align);
			Assert.Equal ("Hi there", div.InnerText);
			Assert.Equal ("Hi <b>there</b>", div.InnerHtml);
			div.Align = "center";
			div.Title = "greeting";
			// The expected markup lists attributes sorted by name rather than in source order: id
			// came first in the page, and title is added last but ends up after id.
			Assert.Equal ("<div align=\"center\" id=\"main\" title=\"greeting\">Hi <b>there</b></div>", div.OuterHtml);

			var table = body.Children.Item (1) as DOMHTMLTableElement;
			Assert.IsType<DOMHTMLTableCaptionElement> (table.Caption);
			// The one tr counts as a row even though the parser wraps it in an implicit tbody.
			Assert.Equal (1ul, table.Rows.Length);
			var image = body.Children.Item (2) as DOMHTMLImageElement;
			Assert.Equal (40, image.Width);
			image.Width = 80;
			// Width is an integer backed by the width attribute, so writing 80 rewrites the
			// attribute text.
			Assert.Equal ("<img src=\"a.png\" width=\"80\">", image.OuterHtml);
		}

		[Fact]
		public void MarkupAndTablesChangeTheTree ()
		{
			var doc = Load ("<body><div>old</div><table><tr><td>a</td></tr></table></body>");
			var body = doc.ActiveElement as DOMHTMLElement;
			var div = body.Children.Item (0) as DOMHTMLElement;

			// The fragment is parsed into child elements, p at index 0 and hr at index 1.
			div.InnerHtml = "<p>new</p><hr>";
			Assert.IsType<DOMHTMLHRElement> (div.Children.Item (1));
			div.InsertAdjacentHtml ("afterbegin", "<br>");
			Assert.Equal ("<br><p>new</p><hr>", div.InnerHtml);
			// Only the position keywords beforebegin, afterbegin, beforeend and afterend are
			// accepted; any other string throws.
			Assert.Throws<GException> (() => div.InsertAdjacentHtml ("inside", "<br>"));
			// Replacing the outer markup swaps in an h1 at body's index 0, while div still holds
			// the detached element.
			div.OuterHtml = "<h1>title</h1>";
			Assert.IsType<DOMHTMLHeadingElement> (body.Children.Item (0));
			// ContentEditable accepts only its keyword values, so an arbitrary string throws.
			Assert.Throws<GException> (() => div.ContentEditable = "maybe");

			var table = body.Children.Item (1) as DOMHTMLTableElement;
			// An index of -1 appends a row at the end; an index above the row count throws
			// instead.
			table.InsertRow (-1);
			Assert.Equal (2ul, table.Rows.Length);
			Assert.Throws<GException> (() => table.InsertRow (5));
			table.DeleteRow (0);
			Assert.Equal (1ul, table.Rows.Length);
			// With one row left, index 3 is out of range and throws.
			Assert.Throws<GException> (() => table.DeleteRow (3));
			// CreateTHead returns the thead it inserts, so THead afterwards is the same object.
			Assert.Same (table.CreateTHead (), table.THead);
			Assert.IsType<DOMHTMLTableSectionElement> (table.THead);
		}
	}
}
