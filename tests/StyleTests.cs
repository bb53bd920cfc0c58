/*
 * Tests for inline style declarations, computed styles and style sheet rule lists in pages loaded
 * into a fresh view. Each test loads a markup fragment through Children and works on the elements
 * it returns. The tests check the values these objects return and how they change together. Failed
 * DOM operations surface as GLib.GException, and the tests find the DOM error name in its message.
 */
using Xunit;

namespace WebKit.Tests {
	// Styles.
	public class StyleTests {
		/// <summary>
		/// Wraps the fragment in a body and loads it. With nothing focused, the active element is
		/// the body, so the result holds the fragment's top-level elements in source order.
		/// </summary>
		static DOMHTMLCollection Children (WebView view, string html)
		{
			view.LoadString ("<html><body>" + html + "</body></html>", "text/html", "UTF-8", "file:///");
			return ((DOMHTMLElement) ((DOMHTMLDocument) view.DomDocument).ActiveElement).Children;
		}

		[Fact]
		public void StylePropertiesAreSetReadAndRemoved ()
		{
			var view = Gtk.NewView ();
			var children = Children (view, "<p style=\"color: blue\">Hi</p><style>p { color: red }</style>");
			var p = (DOMHTMLElement) children.Item (0);
			var style = p.Style;

			Assert.Equal ("blue", style.GetPropertyValue ("color"));
			// The priority "important" is then written back into the style attribute as
			// !important, which the OuterHtml check below reads.
			style.SetProperty ("margin", "2px", "important");
			Assert.Equal ("important", style.GetPropertyPriority ("margin"));
			Assert.Equal ("<p style=\"color: blue; margin: 2px !important;\">Hi</p>", p.OuterHtml);
			// RemoveProperty returns the value it removed.
			Assert.Equal ("blue", style.RemoveProperty ("color"));
			((DOMAttr) p.Attributes.GetNamedItem ("style")).Value = "width: 3px";
			Assert.Equal (1ul, style.Length);
			Assert.Equal ("width", style.Item (0));

			// The computed style reflects the inline width but is read-only. SetProperty fails
			// with NoModificationAllowedError, and RemoveProperty also throws.
			var computed = view.DomDocument.DefaultView.GetComputedStyle (p, null);
			Assert.Equal ("3px", computed.GetPropertyValue ("width"));
			Assert.Contains ("NoModificationAllowedError", Assert.Throws<GLib.GException> (() => computed.SetProperty ("width", "1px", "")).Message);
			Assert.Throws<GLib.GException> (() => computed.RemoveProperty ("width"));
			// The failed writes left the inline declaration untouched.
			Assert.Equal ("width: 3px;", style.CssText);

			var sheet = (DOMCSSStyleSheet) ((DOMHTMLStyleElement) children.Item (1)).Sheet;
			Assert.Equal ("p { color: red }", sheet.CssRules.Item (0).CssText);
			// Inserting at index 0 shifts the original rule to index 1, so deleting index 1 leaves
			// only the new h1 rule.
			sheet.InsertRule ("h1 { margin: 0 }", 0);
			sheet.DeleteRule (1);
			Assert.Equal (1ul, sheet.CssRules.Length);
			Assert.Equal ("h1 { margin: 0 }", sheet.CssRules.Item (0).CssText);
		}

		[Fact]
		public void DeclarationMembersAgree ()
		{
			var style = ((DOMElement) Children (Gtk.NewView (), "<p></p>").Item (0)).Style;

			// Parsing keeps declaration order, so width is item 1. Priority lookup ignores the
			// case of the property name.
			style.CssText = "color: blue; width: 3px !important";
			Assert.Equal (2ul, style.Length);
			Assert.Equal ("width", style.Item (1));
			Assert.Equal ("important", style.GetPropertyPriority ("WIDTH"));
			Assert.Equal ("blue", style.GetPropertyCssValue ("color").CssText);

			// "urgent" is not a valid priority, so this call changes nothing. Setting width to an
			// empty value removes it, leaving only color.
			style.SetProperty ("color", "green", "urgent");
			style.SetProperty ("width", "", "");
			Assert.Equal ("color: blue;", style.CssText);
			// For a missing property or an index past the end, the results are an empty string or
			// null rather than an error.
			Assert.Equal ("", style.RemoveProperty ("width"));
			Assert.Equal ("", style.Item (5));
			Assert.Null (style.GetPropertyCssValue ("width"));
		}

		[Fact]
		public void RulesChangeTheListAndAnIndexPastTheEndFails ()
		{
			var sheet = (DOMCSSStyleSheet) ((DOMHTMLStyleElement) Children (Gtk.NewView (), "<style></style>").Item (0)).Sheet;
			var rules = sheet.CssRules;

			// The sheet is empty, so index 1 is past its length of 0. Malformed rule text fails
			// separately with SyntaxError.
			Assert.Contains ("IndexSizeError", Assert.Throws<GLib.GException> (() => sheet.InsertRule ("p { }", 1)).Message);
			Assert.Contains ("SyntaxError", Assert.Throws<GLib.GException> (() => sheet.InsertRule ("p color: red", 0)).Message);
			// AddRule returns -1 here even though it succeeds, putting the b rule at index 0.
			Assert.Equal (-1, sheet.AddRule ("b", "color: red", 0));
			// Index 1 equals the current length, so the media rule is appended.
			sheet.InsertRule ("@media print { b { } }", 1);
			Assert.Equal (2ul, rules.Length);
			Assert.Equal ("b { color: red }", rules.Item (0).CssText);
			// 4 is the media rule type.
			Assert.Equal (4u, rules.Item (1).Type);
			Assert.Same (sheet, rules.Item (1).ParentStyleSheet);

			// Index 2 equals the length and is rejected for deletion. AddRule at index 3 is past
			// the end.
			Assert.Contains ("IndexSizeError", Assert.Throws<GLib.GException> (() => sheet.DeleteRule (2)).Message);
			Assert.Contains ("IndexSizeError", Assert.Throws<GLib.GException> (() => sheet.AddRule ("i", "", 3)).Message);
			// The list captured at the start is live and shrinks with the sheet. Rules and
			// CssRules report the same length.
			sheet.RemoveRule (0);
			Assert.Equal (1ul, rules.Length);
			Assert.Equal (1ul, sheet.Rules.Length);
		}
	}
}
