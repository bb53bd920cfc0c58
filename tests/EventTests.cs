/*
 * Checks DOM events through the bindings: creating, initializing and dispatching events on page
 * elements, the DOM's errors for unknown event types and uninitialized events, and dispatch to a
 * managed object that implements the event-target interface. DOMEventTargetAdapter.GetObject turns
 * either a page element or such an object into something DispatchEvent can be called on.
 */
using Xunit;

namespace WebKit.Tests {
	// DOM events.
	public class EventTests {
		// A target of the program's own, called through the WebKitDOMEventTarget interface.
		class Target : DOMObject, IDOMEventTargetImplementor {
			/// <summary>
			/// Holds the last event passed in, so the test can check that the adapter forwarded the
			/// very same object.
			/// </summary>
			public DOMEvent Received;

			public bool DispatchEvent (DOMEvent evnt)
			{
				Received = evnt;
				// The event was initialized as cancelable, so this call is what makes
				// DefaultPrevented true afterwards.
				evnt.PreventDefault ();
				return false;
			}
		}

		[Fact]
		public void AnEventDispatchedOnAnElementOfThePage ()
		{
			var view = Gtk.NewView ();
			view.LoadString ("<html><body><p>Hi</p></body></html>", "text/html", "UTF-8", "file:///");
			var body = ((DOMHTMLDocument) view.DomDocument).ActiveElement;
			var evt = view.DomDocument.CreateEvent ("Event");

			evt.InitEvent ("click", true, true);
			// PreventDefault takes effect before dispatch because the event was initialized as
			// cancelable.
			evt.PreventDefault ();
			DOMEventTargetAdapter.GetObject (body).DispatchEvent (evt);

			Assert.Equal ("click", evt.Type);
			// Wrappers are compared by Handle, which identifies the native node behind each
			// wrapper.
			Assert.Equal (body.Handle, evt.Target.Handle);
			Assert.True (evt.DefaultPrevented);
		}

		[Fact]
		public void InitPreventAndDispatchFollowTheDomRules ()
		{
			var view = Gtk.NewView ();
			view.LoadString ("<html><body>Hi</body></html>", "text/html", "UTF-8", "file:///");
			var body = DOMEventTargetAdapter.GetObject (((DOMHTMLDocument) view.DomDocument).ActiveElement);
			var evt = view.DomDocument.CreateEvent ("HTMLEvents");

			Assert.Contains ("NotSupportedError", Assert.Throws<GLib.GException> (() => view.DomDocument.CreateEvent ("Nonsense")).Message);

			// Dispatching an event before InitEvent is an InvalidStateError and leaves Target
			// unset.
			Assert.Contains ("InvalidStateError", Assert.Throws<GLib.GException> (() => body.DispatchEvent (evt)).Message);
			Assert.Null (evt.Target);

			// An event initialized as not cancelable ignores PreventDefault.
			evt.InitEvent ("change", false, false);
			evt.PreventDefault ();
			Assert.False (evt.DefaultPrevented);
			Assert.False (evt.Bubbles);
			body.DispatchEvent (evt);
			Assert.Equal (body.Handle, evt.Target.Handle);
			// CurrentTarget is set only while the event is being dispatched, so it is null again
			// afterwards.
			Assert.Null (evt.CurrentTarget);

			var target = new Target ();
			// The same event object is initialized again after its first dispatch and sent to the
			// managed target.
			evt.InitEvent ("submit", true, true);
			DOMEventTargetAdapter.GetObject (target).DispatchEvent (evt);
			Assert.Same (evt, target.Received);
			Assert.True (evt.DefaultPrevented);
			Assert.Equal (target.Handle, evt.Target.Handle);
		}
	}
}
