using Xunit;

namespace WebKit.Tests {
	// Job 11: styles.
	public class StyleTests {
		class Declaration : DOMCSSStyleDeclaration {}
		class StyleElement : DOMHTMLStyleElement {}

		[Fact]
		public void StylePropertiesAreSetReadAndRemoved ()
		{
			var style = new Declaration ();

			style.SetProperty ("color", "red", "");
			style.SetProperty ("margin", "2px", "important");

			Assert.Equal ("red", style.GetPropertyValue ("color"));
			Assert.Equal ("important", style.GetPropertyPriority ("margin"));
			Assert.Equal ("color: red; margin: 2px !important;", style.CssText);
			Assert.Equal ("red", style.RemoveProperty ("color"));
			Assert.Equal (1ul, style.Length);
			Assert.Equal ("margin", style.Item (0));

			var view = Gtk.NewView ();
			view.LoadString ("<html><head><style>p { color: red }</style></head><body></body></html>", "text/html", "UTF-8", "file:///");
			var head = view.DomDocument.ChildNodes.Item (0).ChildNodes.Item (0);
			var sheet = (DOMCSSStyleSheet) ((DOMHTMLStyleElement) head.ChildNodes.Item (0)).Sheet;
			Assert.Equal ("p { color: red }", sheet.CssRules.Item (0).CssText);
			sheet.InsertRule ("h1 { margin: 0 }", 0);
			sheet.DeleteRule (1);
			Assert.Equal (1ul, sheet.CssRules.Length);
			Assert.Equal ("h1 { margin: 0 }", sheet.CssRules.Item (0).CssText);
		}

		[Fact]
		public void DeclarationMembersAgree ()
		{
			var style = new Declaration ();

			style.CssText = "color: blue; width: 3px !important";
			Assert.Equal (2ul, style.Length);
			Assert.Equal ("width", style.Item (1));
			Assert.Equal ("important", style.GetPropertyPriority ("WIDTH"));
			Assert.Equal ("blue", style.GetPropertyCssValue ("color").CssText);

			style.SetProperty ("color", "green", "urgent");
			style.SetProperty ("width", "", "");
			Assert.Equal ("color: blue;", style.CssText);
			Assert.Equal ("", style.RemoveProperty ("width"));
			Assert.Equal ("", style.Item (5));
			Assert.Null (style.GetPropertyCssValue ("width"));
		}

		[Fact]
		public void RulesChangeTheListAndAnIndexPastTheEndFails ()
		{
			var sheet = (DOMCSSStyleSheet) new StyleElement ().Sheet;
			var rules = sheet.CssRules;

			Assert.Contains ("IndexSizeError", Assert.Throws<GLib.GException> (() => sheet.InsertRule ("p { }", 1)).Message);
			Assert.Contains ("SyntaxError", Assert.Throws<GLib.GException> (() => sheet.InsertRule ("p color: red", 0)).Message);
			Assert.Equal (-1, sheet.AddRule ("b", "color: red", 0));
			sheet.InsertRule ("@media print { b { } }", 1);
			Assert.Equal (2ul, rules.Length);
			Assert.Equal ("b { color: red }", rules.Item (0).CssText);
			Assert.Equal (4u, rules.Item (1).Type);
			Assert.Same (sheet, rules.Item (1).ParentStyleSheet);

			Assert.Contains ("IndexSizeError", Assert.Throws<GLib.GException> (() => sheet.DeleteRule (2)).Message);
			Assert.Contains ("IndexSizeError", Assert.Throws<GLib.GException> (() => sheet.AddRule ("i", "", 3)).Message);
			sheet.RemoveRule (0);
			Assert.Equal (1ul, rules.Length);
			Assert.Equal (1ul, sheet.Rules.Length);
		}
	}
}
