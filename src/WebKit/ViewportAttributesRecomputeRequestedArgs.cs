/*
 * Exposes the signal's first argument, Args[0], cast to ViewportAttributes, as Attributes.
 */
namespace WebKit {
	using System;

	public class ViewportAttributesRecomputeRequestedArgs : GLib.SignalArgs {
		public ViewportAttributes Attributes{
			get {
				return (ViewportAttributes) Args [0];
			}
		}

	}
}
