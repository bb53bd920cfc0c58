/*
 * Adds no properties, so handlers get only what GLib.SignalArgs itself provides.
 */
namespace WebKit {
	using System;

	public class WebViewReadyArgs : GLib.SignalArgs {
	}
}
