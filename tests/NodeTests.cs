/*
 * Checks Text node data editing and its offset rules, text splitting, and an element's attribute
 * map: lookup by index and by name, owner links, removal and re-adding. Paragraph loads markup
 * inside a body and returns the body's first element.
 */
using GLib;
using Xunit;

namespace WebKit.Tests {
	// Work with nodes, text and attributes.
	public class NodeTests {
		static DOMHTMLElement Paragraph (string html)
		{
			var view = Gtk.NewView ();
			view.LoadUri (Gtk.Page ("nodes.html", "<html><body>" + html + "</body></html>"));
			var body = (view.DomDocument as DOMHTMLDocument).ActiveElement as DOMHTMLElement;
			return body.Children.Item (0) as DOMHTMLElement;
		}

		[Fact]
		public void EditsATextNodesData ()
		{
			var p = Paragraph ("<p>Hello</p>");
			var text = p.ChildNodes.Item (0) as DOMText;

			// Traced: Hello becomes Hello world, inserting at 0 gives Oh, Hello world, and
			// replacing the 5 characters from offset 4 with hi gives Oh, hi world.
			text.AppendData (" world");
			text.InsertData (0, "Oh, ");
			text.ReplaceData (4, 5, "hi");
			Assert.Equal ("Oh, hi world", text.Data);
			// A count running past the end deletes to the end, leaving Oh, hi; SubstringData(4,
			// 10) is clamped the same way and gives hi.
			text.DeleteData (6, 100);
			Assert.Equal ("Oh, hi", p.InnerText);
			Assert.Equal ("hi", text.SubstringData (4, 10));
			Assert.Equal (6ul, text.Length);

			// SplitText(3) keeps Oh, in this node and moves the rest into a new sibling, so the
			// paragraph has two text children and WholeText joins them back.
			var rest = text.SplitText (3);
			Assert.Equal ("Oh,", text.Data);
			Assert.Equal (" hi", rest.Data);
			Assert.Equal (2ul, p.ChildNodes.Length);
			Assert.Equal ("Oh, hi", rest.WholeText);
		}

		[Fact]
		public void AnOffsetPastTheEndIsAnIndexSizeError ()
		{
			var text = Paragraph ("<p>abc</p>").ChildNodes.Item (0) as DOMText;

			// In abc an offset may equal the length 3 but not exceed it: each call past 3 throws,
			// while inserting at exactly 3 appends.
			Assert.Contains ("IndexSizeError", Assert.Throws<GException> (() => text.InsertData (4, "x")).Message);
			Assert.Throws<GException> (() => text.DeleteData (5, 1));
			Assert.Throws<GException> (() => text.ReplaceData (9, 1, "x"));
			Assert.Throws<GException> (() => text.SubstringData (4, 1));
			Assert.Throws<GException> (() => text.SplitText (4));
			text.InsertData (3, "d");
			Assert.Equal ("abcd", text.Data);
		}

		[Fact]
		public void AttributesAreNodesOfTheirElement ()
		{
			var p = Paragraph ("<p id=\"first\" class=\"note\" data-n=\"1\" aria-label=\"x\">x</p>");
			var attributes = p.Attributes;

			Assert.Equal (4ul, attributes.Length);
			// The attributes are expected in name order, so aria-label comes first although it was
			// written last.
			Assert.Equal ("aria-label", (attributes.Item (0) as DOMAttr).Name);
			Assert.Equal ("1", (attributes.GetNamedItem ("data-n") as DOMAttr).Value);
			Assert.Null (attributes.GetNamedItem ("tag-name"));
			var attr = attributes.GetNamedItem ("id") as DOMAttr;
			Assert.Same (p, attr.OwnerElement);
			// id is the element's ID attribute, so changing the attribute's Value changes p.Id.
			Assert.True (attr.IsId);
			attr.Value = "second";
			Assert.Equal ("second", p.Id);

			// RemoveNamedItem returns the same attribute, now with no owner; removing the missing
			// name again throws.
			Assert.Same (attr, attributes.RemoveNamedItem ("id"));
			Assert.Equal (3ul, attributes.Length);
			Assert.Null (attr.OwnerElement);
			Assert.Throws<GException> (() => attributes.RemoveNamedItem ("id"));
			// SetNamedItem re-attaches the same attribute, restoring its owner and the id; the
			// markup lists attributes sorted by name.
			attributes.SetNamedItem (attr);
			Assert.Equal ("second", p.Id);
			Assert.Same (p, attr.OwnerElement);
			Assert.Equal ("<p aria-label=\"x\" class=\"note\" data-n=\"1\" id=\"second\">x</p>", p.OuterHtml);
		}
	}
}
