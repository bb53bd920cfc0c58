/*
 * Casts Args[0] to DOMCSSStyleDeclaration as Set and Args[1] to DOMRange as Range.
 */
namespace WebKit {
	using System;

	public class ShouldApplyStyleArgs : GLib.SignalArgs {
		public DOMCSSStyleDeclaration Set{
			get {
				return (DOMCSSStyleDeclaration) Args [0];
			}
		}

		public DOMRange Range{
			get {
				return (DOMRange) Args [1];
			}
		}

	}
}
