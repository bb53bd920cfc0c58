/*
 * Loads a string into a view and checks that the main frame's data source gives back the same
 * markup, encoding and frame, and reports loading at commit but not once the load is over.
 */
using Xunit;

namespace WebKit.Tests {
	// Read a frame's data source.
	public class DataSourceTests {
		[Fact]
		public void ReadsTheLoadedPageBack ()
		{
			var view = Gtk.NewView ();
			string html = "<html><body>Hello</body></html>";
			bool loadingWhileCommitted = false;
			// IsLoading is sampled inside LoadCommitted because the load has already finished by
			// the time LoadString returns, which the final assertion relies on.
			view.LoadCommitted += (o, a) => loadingWhileCommitted = view.MainFrame.DataSource.IsLoading;

			view.LoadString (html, "text/html", "UTF-8", "file:///page.html");

			WebDataSource source = view.MainFrame.DataSource;
			Assert.Equal (html, source.Data);
			Assert.Equal ("UTF-8", source.Encoding);
			Assert.Same (view.MainFrame, source.WebFrame);
			Assert.True (loadingWhileCommitted);
			Assert.False (source.IsLoading);
		}
	}
}
