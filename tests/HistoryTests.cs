/*
 * Builds a back-forward list by loading three pages in turn into one view. The tests check moving
 * through the list by steps and by item, how a new load drops forward items, the list's limit and
 * Clear, and that a view told not to keep history records nothing. Each load finishes before the
 * next starts, so the list holds one, two and three, with three current.
 */
using System.Linq;
using Xunit;

namespace WebKit.Tests {
	// Go back and forward in history.
	public class HistoryTests {
		/// <summary>
		/// Each page has its own file and title, so the current entry can be identified by the
		/// view's Title.
		/// </summary>
		static WebKit.WebView ViewWithThreePages ()
		{
			var view = Gtk.NewView ();
			foreach (var name in new[] { "one", "two", "three" })
				view.LoadUri (Gtk.Page (name + ".html", "<title>Page " + name + "</title><body>" + name + "</body>"));
			return view;
		}

		[Fact]
		public void GoesBackForwardAndToAnItem ()
		{
			var view = ViewWithThreePages ();
			var list = view.BackForwardList;

			view.GoBack ();
			Assert.Equal ("Page two", view.Title);
			Assert.True (view.CanGoBack ());
			Assert.True (view.CanGoForward ());
			view.GoForward ();
			Assert.Equal ("Page three", view.Title);
			Assert.False (view.CanGoForward ());

			// GetNthItem counts from the current item, with negative indexes going back: with
			// three current, -2 is one.
			WebHistoryItem first = list.GetNthItem (-2);
			Assert.Equal ("Page one", first.Title);
			Assert.True (view.GoToBackForwardItem (first));
			Assert.Equal (first.Uri, view.Uri);
			// After the jump to one, the forward list holds two and three, in order.
			Assert.Equal (new[] { "Page two", "Page three" }, list.GetForwardListWithLimit (5).Select (i => i.Title));
			// From one there is nothing back, while two steps forward reach three.
			Assert.False (view.CanGoBackOrForward (-1));
			Assert.True (view.CanGoBackOrForward (2));
			view.GoBackOrForward (2);
			Assert.Equal ("Page three", view.Title);
		}

		[Fact]
		public void ALoadAfterGoingBackDropsTheForwardItems ()
		{
			var view = ViewWithThreePages ();
			var list = view.BackForwardList;

			// Going back two steps lands on one, so the new load replaces two and three as the
			// entries after it.
			view.GoBackOrForward (-2);
			view.LoadString ("<title>Elsewhere</title>", "text/html", "UTF-8", "about:elsewhere");

			// Repeated reads give the same back list, so reading it does not change the list.
			for (int n = 0; n < 3; n++)
				Assert.Equal (new[] { "Page one" }, list.GetBackListWithLimit (5).Select (i => i.Title));
			Assert.Null (list.ForwardItem);
			Assert.Equal ("Elsewhere", list.CurrentItem.Title);
			// A null item is neither contained in the list nor navigable.
			Assert.False (list.ContainsItem (null) || view.GoToBackForwardItem (null));
		}

		[Fact]
		public void TheListKeepsItsLimitAndClearsAllButTheCurrentItem ()
		{
			var view = ViewWithThreePages ();
			var list = view.BackForwardList;
			view.GoBack ();
			Assert.Equal (1, list.BackLength);
			Assert.Equal (1, list.ForwardLength);

			// With two current, re-adding one under a limit of 2 trims the list to two entries and
			// makes one the current item.
			list.Limit = 2;
			list.AddItem (list.GetNthItem (-1));
			Assert.Equal (2, list.BackLength + 1 + list.ForwardLength);
			Assert.Equal ("Page one", list.CurrentItem.Title);

			// Clear removes every back and forward entry but keeps the current one.
			list.Clear ();
			Assert.Equal (0, list.BackLength + list.ForwardLength);
			Assert.Equal ("Page one", list.CurrentItem.Title);
		}

		[Fact]
		public void NoItemsAreKeptWhenTheViewDoesNotMaintainTheList ()
		{
			var view = Gtk.NewView ();
			// With the list turned off, the loads leave no current item and nothing to go back to.
			view.MaintainsBackForwardList = false;
			view.LoadHtmlString ("<title>A</title>", "about:a");
			view.LoadHtmlString ("<title>B</title>", "about:b");

			Assert.Null (view.BackForwardList.CurrentItem);
			Assert.False (view.CanGoBack ());
		}
	}
}
