/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): WebKitWebDatabase, which keeps its values and its file.
 * It renders nothing and runs no script; see README.md. */
#include "webkitgtk.h"
#include <glib/gstdio.h>

GType webkit_security_origin_get_type (void);
WK_TYPE (webkit_web_database, WebKitWebDatabase, G_TYPE_OBJECT,
	 "security-origin:o:WebKitSecurityOrigin name:s display-name:s expected-size:U size:U filename:s", NULL)

WK_CSTR_GET (webkit_web_database_get_name, "name")
WK_CSTR_GET (webkit_web_database_get_display_name, "display-name")
WK_CSTR_GET (webkit_web_database_get_filename, "filename")
WK_NUM_GET (webkit_web_database_get_expected_size, guint64, "expected-size")
WK_OBJ_GET (webkit_web_database_get_security_origin, "security-origin", webkit_security_origin_get_type ())

/* The size of its file where it has one (none once removed), else the size it was given. */
guint64
webkit_web_database_get_size (gpointer database)
{
	const char *filename = wk_str (database, "filename");
	GStatBuf buf;

	if (filename)
		return g_stat (filename, &buf) == 0 ? (guint64) buf.st_size : 0;
	return wk_int (database, "size");
}

void
webkit_web_database_remove (gpointer database)
{
	const char *filename = wk_str (database, "filename");

	if (filename)
		g_remove (filename);
}
