/*
 * Signal arguments exposing the first argument as a DOMHTMLElement.
 */
namespace WebKit {
	public class EnteringFullscreenArgs : GLib.SignalArgs {

		public DOMHTMLElement Element{
			get {
				return (DOMHTMLElement) Args [0];
			}
		}

	}
}
