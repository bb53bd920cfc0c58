/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): WebKitDownload, which copies its request's URI to its destination with GIO.
 * It renders nothing and runs no script; see README.md. */
#include "webkitgtk.h"

enum { STATUS_ERROR = -1, STATUS_CREATED, STATUS_STARTED, STATUS_CANCELLED, STATUS_FINISHED };
enum { ERROR_CANCELLED_BY_USER, ERROR_DESTINATION, ERROR_NETWORK };

GType webkit_network_request_get_type (void);
GType webkit_network_response_get_type (void);

static void
download_class_init (gpointer klass)
{
	wk_signal (klass, "error", 0, G_TYPE_BOOLEAN, 3, G_TYPE_INT, G_TYPE_INT, G_TYPE_STRING);
}

WK_TYPE (webkit_download, WebKitDownload, G_TYPE_OBJECT,
	 "network-request:o:WebKitNetworkRequest network-response:o:WebKitNetworkResponse destination-uri:s "
	 "suggested-filename:s progress:d status:e:WebKitDownloadStatus current-size:U total-size:U", download_class_init)

gpointer
webkit_download_new (gpointer request)
{
	gpointer download = g_object_new (webkit_download_get_type (), "network-request", request, NULL);
	const char *uri = wk_str (request, "uri"), *slash = uri ? strrchr (uri, '/') : NULL;
	char *name = g_uri_unescape_string (slash ? slash + 1 : uri, NULL);

	wk_set_int (download, "status", STATUS_CREATED);
	wk_set_str (download, "suggested-filename", name);
	g_free (name);
	return download;
}

WK_OBJ_GET (webkit_download_get_network_request, "network-request", webkit_network_request_get_type ())
WK_OBJ_GET (webkit_download_get_network_response, "network-response", webkit_network_response_get_type ())
WK_CSTR_GET (webkit_download_get_destination_uri, "destination-uri")
WK_STR_SET (webkit_download_set_destination_uri, "destination-uri")
WK_CSTR_GET (webkit_download_get_suggested_filename, "suggested-filename")
WK_REAL_GET (webkit_download_get_progress, double, "progress")
WK_NUM_GET (webkit_download_get_status, int, "status")
WK_NUM_GET (webkit_download_get_current_size, guint64, "current-size")
WK_NUM_GET (webkit_download_get_total_size, guint64, "total-size")

const gchar *
webkit_download_get_uri (gpointer download)
{
	return wk_str (webkit_download_get_network_request (download), "uri");
}

double
webkit_download_get_elapsed_time (gpointer download)
{
	gint64 end = wk_get (download, "end-time") ? wk_int (download, "end-time") : g_get_monotonic_time ();

	return wk_get (download, "start-time") ? (end - wk_int (download, "start-time")) / 1e6 : 0.0;
}

static void
progressed (goffset current, goffset total, gpointer download)
{
	wk_set_int (download, "current-size", current);
	wk_set_double (download, "progress", total > 0 ? (double) current / total : 1.0);
}

static void
fail (gpointer download, int detail, GError *error)
{
	gboolean handled = FALSE;

	wk_set_int (download, "end-time", g_get_monotonic_time ());
	wk_set_int (download, "status", STATUS_ERROR);
	g_signal_emit_by_name (download, "error", error->code, detail, error->message, &handled);
}

void
webkit_download_start (gpointer download)
{
	const char *uri = webkit_download_get_uri (download), *destination = wk_str (download, "destination-uri");
	GFile *source, *target;
	GFileInfo *info;
	GCancellable *cancellable;
	GError *error = NULL;

	g_return_if_fail (uri && destination && wk_int (download, "status") == STATUS_CREATED);
	source = g_file_new_for_uri (uri);
	target = g_file_new_for_uri (destination);
	cancellable = g_cancellable_new ();
	g_object_set_data_full (download, "webkit-standin-cancellable", cancellable, g_object_unref);
	wk_set_int (download, "start-time", g_get_monotonic_time ());
	wk_set_obj (download, "network-response", g_object_new (webkit_network_response_get_type (), "uri", uri, NULL));
	wk_set_int (download, "status", STATUS_STARTED);
	info = g_file_query_info (source, G_FILE_ATTRIBUTE_STANDARD_SIZE, 0, cancellable, &error);
	if (info) {
		wk_set_int (download, "total-size", g_file_info_get_size (info));
		g_object_unref (info);
		if (g_file_copy (source, target, G_FILE_COPY_OVERWRITE, cancellable, progressed, download, &error)) {
			progressed (wk_int (download, "total-size"), wk_int (download, "total-size"), download);
			wk_set_int (download, "end-time", g_get_monotonic_time ());
			wk_set_int (download, "status", STATUS_FINISHED);
		} else if (!g_cancellable_is_cancelled (cancellable))
			fail (download, ERROR_DESTINATION, error);
	} else if (!g_cancellable_is_cancelled (cancellable))
		fail (download, ERROR_NETWORK, error);
	g_clear_error (&error);
	g_object_unref (source);
	g_object_unref (target);
}

void
webkit_download_cancel (gpointer download)
{
	GCancellable *cancellable = g_object_get_data (download, "webkit-standin-cancellable");
	gboolean handled = FALSE;

	if (cancellable)
		g_cancellable_cancel (cancellable);
	wk_set_int (download, "end-time", g_get_monotonic_time ());
	wk_set_int (download, "status", STATUS_CANCELLED);
	g_signal_emit_by_name (download, "error", 0, ERROR_CANCELLED_BY_USER, "User cancelled the download", &handled);
}
