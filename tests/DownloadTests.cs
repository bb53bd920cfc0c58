/*
 * Drives Download objects against files written by Gtk.Page: a copy to a chosen destination, a
 * missing source, and a cancel from inside a status notification. Start is expected to run the
 * whole transfer before it returns, so every result is asserted right after it.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace WebKit.Tests {
	// Download a file.
	public class DownloadTests {
		[Fact]
		public void CopiesAFileToItsDestination ()
		{
			string source = Gtk.Page ("report 1.txt", "twelve bytes");
			// Page escapes the space as %20 in the uri, so the replacement must match the escaped
			// name to put the copy in the same folder.
			string target = source.Replace ("report%201.txt", "copy.txt");
			var download = new Download (new NetworkRequest (source));
			var statuses = new List<DownloadStatus> ();
			// Each status change is recorded, so the exact sequence Started then Finished can be
			// checked.
			download.AddNotification ("status", (o, a) => statuses.Add (download.Status));
			download.DestinationUri = target;

			download.Start ();

			// The suggested name comes back unescaped, with its space.
			Assert.Equal ("report 1.txt", download.SuggestedFilename);
			Assert.Equal ("twelve bytes", File.ReadAllText (new System.Uri (target).LocalPath));
			Assert.Equal (new[] { DownloadStatus.Started, DownloadStatus.Finished }, statuses.ToArray ());
			// The content is 12 ASCII characters, so total and current sizes are both 12 and
			// progress reaches 1.0.
			Assert.Equal (12UL, download.TotalSize);
			Assert.Equal (12UL, download.CurrentSize);
			Assert.Equal (1.0, download.Progress);
		}

		[Fact]
		public void AMissingSourceEndsInErrorAndCancelStopsTheCopy ()
		{
			string target = Gtk.Page ("missing-copy.txt", "old");
			var missing = new Download (new NetworkRequest ("file:///nonexistent/file.txt"));
			string reason = null;
			int detail = -1;
			missing.Error += (o, a) => { reason = a.Reason; detail = a.ErrorDetail; a.RetVal = true; };
			missing.DestinationUri = target;
			missing.Start ();
			Assert.Equal (DownloadStatus.Error, missing.Status);
			Assert.Equal (2, detail);  // WEBKIT_DOWNLOAD_ERROR_NETWORK
			Assert.Contains ("file.txt", reason);
			// The destination already holds old, and a failed download must leave it untouched.
			Assert.Equal ("old", File.ReadAllText (new System.Uri (target).LocalPath));

			var cancelled = new Download (new NetworkRequest (Gtk.Page ("big.txt", "data")));
			cancelled.DestinationUri = target;
			// detail is reused to capture the code of the cancelled download.
			cancelled.Error += (o, a) => { detail = a.ErrorDetail; a.RetVal = true; };
			// Cancel runs from the first notification that reports Started, so nothing is copied
			// and the destination keeps its old content.
			cancelled.AddNotification ("status", (o, a) => { if (cancelled.Status == DownloadStatus.Started) cancelled.Cancel (); });
			cancelled.Start ();
			Assert.Equal (DownloadStatus.Cancelled, cancelled.Status);
			Assert.Equal (0, detail);  // WEBKIT_DOWNLOAD_ERROR_CANCELLED_BY_USER
			Assert.Equal ("old", File.ReadAllText (new System.Uri (target).LocalPath));
		}
	}
}
