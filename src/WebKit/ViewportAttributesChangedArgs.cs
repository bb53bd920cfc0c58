/*
 * Returns the signal's Args[0], cast to ViewportAttributes, as the Attributes property.
 */
namespace WebKit {
	using System;

	public class ViewportAttributesChangedArgs : GLib.SignalArgs {
		public ViewportAttributes Attributes{
			get {
				return (ViewportAttributes) Args [0];
			}
		}

	}
}
