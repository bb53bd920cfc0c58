/*
 * Loads one form with a required input, a textarea and a select. The tests check that the bindings
 * read and write the control values, apply constraint validation, reset to the markup's defaults,
 * edit the option list, and submit as a query to a page written beside the form.
 */
using GLib;
using Xunit;

namespace WebKit.Tests {
	// Work with forms.
	public class FormTests {
		const string Page = "<html><body><form action=\"result.html\">"
			+ "<label for=\"q\">Search</label><input id=\"q\" name=\"q\" value=\"default\" required>"
			+ "<textarea name=\"notes\">first</textarea>"
			+ "<select name=\"size\"><option>small</option><option value=\"L\" selected>large</option></select>"
			+ "</form></body></html>";

		/// <summary>
		/// Takes the view as a parameter so a test can read its Uri after submitting. It returns
		/// body's first child, which is the form.
		/// </summary>
		static DOMHTMLFormElement Load (WebView view)
		{
			view.LoadUri (Gtk.Page ("form.html", Page));
			var body = (view.DomDocument as DOMHTMLDocument).ActiveElement as DOMHTMLElement;
			return body.Children.Item (0) as DOMHTMLFormElement;
		}

		[Fact]
		public void FillsAFormAndReadsItBack ()
		{
			var form = Load (Gtk.NewView ());
			// Elements lists only form controls in document order; the label is not one, so the
			// input is 0, the textarea 1 and the select 2.
			var input = form.Elements.Item (0) as DOMHTMLInputElement;
			var notes = form.Elements.Item (1) as DOMHTMLTextAreaElement;
			var select = form.Elements.Item (2) as DOMHTMLSelectElement;

			Assert.Equal (3, form.Length);
			Assert.Same (form, input.Form);
			Assert.IsType<DOMHTMLLabelElement> (input.Labels.Item (0));
			Assert.Equal ("default", input.Value);
			Assert.Equal ("first", notes.Value);
			// The select's value is the selected option's value attribute, L, not its text.
			Assert.Equal ("L", select.Value);

			input.Value = "typed";
			notes.Value = "second";
			// Index 0 is the option without a value attribute, so Value falls back to its text,
			// small.
			select.SelectedIndex = 0;

			Assert.Equal ("typed", input.Value);
			// DefaultValue stays the markup's value attribute while Value holds the typed text.
			Assert.Equal ("default", input.DefaultValue);
			Assert.Equal ("second", notes.Value);
			Assert.Equal ("small", select.Value);
			Assert.True (form.CheckValidity ());
		}

		[Fact]
		public void ResetValidityAndSubmitFollowTheValues ()
		{
			var view = Gtk.NewView ();
			var form = Load (view);
			var input = form.Elements.Item (0) as DOMHTMLInputElement;
			var select = form.Elements.Item (2) as DOMHTMLSelectElement;

			input.Value = "";
			// The empty required input is invalid, and one invalid control makes the whole form
			// invalid.
			Assert.False (input.CheckValidity ());
			Assert.False (form.CheckValidity ());
			Assert.Equal ("Please fill out this field.", input.ValidationMessage);
			input.Value = "x";
			// A non-empty custom message makes the control invalid even though it has a value;
			// setting it back to empty makes the form valid again.
			input.CustomValidity = "Not allowed";
			Assert.Equal ("Not allowed", input.ValidationMessage);
			input.CustomValidity = "";
			Assert.True (form.CheckValidity ());

			select.SelectedIndex = 0;
			// Reset restores the input's value attribute and the option marked selected, which is
			// index 1.
			form.Reset ();
			Assert.Equal ("default", input.Value);
			Assert.Equal (1, select.SelectedIndex);

			var doc = view.DomDocument;
			// Add with a null before-element appends, giving three options; Remove(0) then drops
			// the first, leaving two.
			select.Add (doc.CreateElement ("option") as DOMHTMLElement, null);
			Assert.Equal (3ul, select.Options.Length);
			select.Remove (0);
			Assert.Equal (2ul, select.Length);
			// Only option or optgroup elements can be added, so a div throws.
			Assert.Throws<GException> (() => select.Add (doc.CreateElement ("div") as DOMHTMLElement, null));

			// The action page must exist before submitting, so it is written into the same folder;
			// its uri is not needed.
			Gtk.Page ("result.html", "<p>Thanks</p>");
			input.Value = "two words";
			form.Submit ();
			// The query carries each named control in document order, with the space in the input
			// encoded as %20.
			Assert.EndsWith ("/result.html?q=two%20words&notes=first&size=L", view.Uri);
		}
	}
}
