// Stand-in: GLib.AbiStructExtension, which the generated files name in `using static`
// and from which they call nothing. GtkSharp 3.1.2 lacks it; an empty class is all they need.
namespace GLib {
	public static class AbiStructExtension {
	}
}
