/*
 * Checks media element controls, DOMTokenList editing, and text tracks with their cues. Body loads
 * markup inside a body element and returns the body's children. The track test makes its objects
 * from empty subclasses instead of from a page.
 */
using Xunit;

namespace WebKit.Tests {
	// Media elements, text tracks and token lists.
	public class MediaTests {
		class Track : DOMTextTrack {}
		class Cue : DOMTextTrackCue {}

		static DOMHTMLCollection Body (string html)
		{
			var view = Gtk.NewView ();
			view.LoadUri (Gtk.Page ("media.html", "<html><body>" + html + "</body></html>"));
			return ((DOMHTMLElement) ((DOMHTMLDocument) view.DomDocument).ActiveElement).Children;
		}

		[Fact]
		public void AProgramPlaysAndPausesAVideoSetsItsVolumeAndEditsTokens ()
		{
			var children = Body ("<video src=\"clip.ogv\"></video><div itemprop=\"x y\"></div>");
			var video = (DOMHTMLMediaElement) children.Item (0);
			// ItemProp exposes the itemprop attribute as a token list holding x and y.
			var tokens = ((DOMHTMLElement) children.Item (1)).ItemProp;

			Assert.True (video.Paused);
			video.Play ();
			Assert.False (video.Paused);
			// CurrentSrc is expected to be the src attribute as written.
			Assert.Equal ("clip.ogv", video.CurrentSrc);
			video.Pause ();
			video.Volume = 0.25f;
			Assert.True (video.Paused);
			Assert.Equal (0.25f, video.Volume);

			tokens.Add ("z");
			Assert.True (tokens.Contains ("z"));
			// Toggle with force false removes x and returns the token's new state, false.
			Assert.False (tokens.Toggle ("x", false));
			tokens.Remove ("y");
			// After adding z and removing x and y, only z is left.
			Assert.Equal ("z", tokens.Value);
		}

		[Fact]
		public void MediaValuesKeepWhatIsSetAndVolumeStaysWithinZeroToOne ()
		{
			var children = Body ("<audio muted></audio>");
			var audio = (DOMHTMLMediaElement) children.Item (0);

			Assert.IsType<DOMHTMLAudioElement> (audio);
			Assert.True (audio.Muted);
			// Volume and playback rate both start at 1.
			Assert.Equal (1f, audio.Volume);
			Assert.Equal (1f, audio.PlaybackRate);
			audio.CurrentTime = 3.5f;
			audio.PlaybackRate = 2f;
			// Volume must stay within 0 to 1; 1.5 and -0.1 each throw, IndexSizeError for the
			// first, and leave it at 1.
			var error = Assert.Throws<GLib.GException> (() => audio.Volume = 1.5f);
			Assert.Contains ("IndexSizeError", error.Message);
			Assert.Throws<GLib.GException> (() => audio.Volume = -0.1f);
			Assert.Equal (3.5f, audio.CurrentTime);
			Assert.Equal (2f, audio.PlaybackRate);
			Assert.Equal (1f, audio.Volume);
			// Load puts the current time set earlier back to 0.
			audio.Load ();
			Assert.Equal (0f, audio.CurrentTime);
		}

		[Fact]
		public void TokenListsWorkOnTheirSpaceSeparatedValue ()
		{
			// The value has leading, trailing and doubled spaces, a tab and a repeated a; the list
			// keeps the distinct tokens a and b, so Length is 2.
			var tokens = ((DOMHTMLElement) Body ("<div itemprop=\" a  a\tb \"></div>").Item (0)).ItemProp;

			Assert.Equal (2ul, tokens.Length);
			Assert.Equal ("b", tokens.Item (1));
			// An index past the end gives null rather than throwing.
			Assert.Null (tokens.Item (2));
			// Adding the existing a changes nothing; toggling c with force true adds it and
			// returns true, and the value is rewritten as a b c.
			tokens.Add ("a");
			Assert.True (tokens.Toggle ("c", true));
			Assert.Equal ("a b c", tokens.Value);
			// Empty tokens and tokens containing whitespace are rejected with an exception.
			Assert.Throws<GLib.GException> (() => tokens.Add (""));
			Assert.Throws<GLib.GException> (() => tokens.Contains ("a b"));
			// Assigning Value replaces the whole list, so a is gone.
			tokens.Value = "d";
			Assert.False (tokens.Contains ("a"));
		}

		[Fact]
		public void ATextTracksCuesChangeWithAddAndRemove ()
		{
			var track = new Track ();
			var cue = new Cue ();

			// AddCue sets the cue's Track and RemoveCue clears it; removing a cue that is no
			// longer in the track throws.
			track.AddCue (cue);
			Assert.Same (track, cue.Track);
			track.RemoveCue (cue);
			Assert.Null (cue.Track);
			Assert.Throws<GLib.GException> (() => track.RemoveCue (cue));
			// An out-of-range position and an unknown align keyword both throw.
			Assert.Throws<GLib.GException> (() => cue.Position = 101);
			Assert.Throws<GLib.GException> (() => cue.Align = "top");
		}
	}
}
