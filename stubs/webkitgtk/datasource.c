/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): WebKitWebDataSource, which answers from its frame's loaded page.
 * It renders nothing and runs no script; see README.md. */
#include "webkitgtk.h"

GType webkit_network_request_get_type (void);
GType webkit_web_resource_get_type (void);
WK_TYPE (webkit_web_data_source, WebKitWebDataSource, G_TYPE_OBJECT, "", NULL)

gpointer
webkit_web_data_source_new (void)
{
	return g_object_new (webkit_web_data_source_get_type (), NULL);
}

gpointer
webkit_web_data_source_new_with_request (gpointer request)
{
	gpointer source = webkit_web_data_source_new ();

	wk_set_obj (source, "initial-request", request);
	wk_set_obj (source, "request", request);
	return source;
}

/* A frame's data source; the frame keeps it, and it points back to the frame. */
gpointer
webkit_web_frame_get_data_source (gpointer frame)
{
	return wk_owned_obj (frame, "data-source", webkit_web_data_source_get_type (), "web-frame");
}

WK_CSTR_GET (webkit_web_data_source_get_unreachable_uri, "unreachable-uri")

gpointer
webkit_web_data_source_get_web_frame (gpointer source)
{
	return wk_ptr (source, "web-frame");
}

static const char *
from_frame (gpointer source, const char *key)
{
	gpointer frame = wk_ptr (source, "web-frame");

	return frame ? wk_str (frame, key) : NULL;
}

static void
free_data (gpointer data)
{
	g_string_free (data, TRUE);
}

/* The page's content, in a GString that the source keeps. */
GString *
webkit_web_data_source_get_data (gpointer source)
{
	const char *content = from_frame (source, "content");
	GString *data;

	if (!content)
		return NULL;
	data = g_string_new (content);
	g_object_set_data_full (source, "webkit-standin-data", data, free_data);
	return data;
}

const gchar *
webkit_web_data_source_get_encoding (gpointer source)
{
	return from_frame (source, "encoding");
}

/* Loading lasts from load-started until load-finished or load-error. */
gboolean
webkit_web_data_source_is_loading (gpointer source)
{
	gpointer frame = wk_ptr (source, "web-frame");

	return frame && wk_get (frame, "load-status") && wk_int (frame, "load-status") <= 1;
}

static gpointer
request_for (gpointer source, const char *key)
{
	gpointer request = wk_obj (source, key, webkit_network_request_get_type ());

	if (wk_ptr (source, "web-frame"))
		wk_set_str (request, "uri", from_frame (source, "uri"));
	return request;
}

gpointer
webkit_web_data_source_get_initial_request (gpointer source)
{
	return request_for (source, "initial-request");
}

gpointer
webkit_web_data_source_get_request (gpointer source)
{
	return request_for (source, "request");
}

gpointer
webkit_web_data_source_get_main_resource (gpointer source)
{
	gpointer resource = wk_obj (source, "main-resource", webkit_web_resource_get_type ());

	wk_set_str (resource, "uri", from_frame (source, "uri"));
	wk_set_str (resource, "mime-type", from_frame (source, "mime-type"));
	wk_set_str (resource, "encoding", from_frame (source, "encoding"));
	return resource;
}

/* The stand-in loads no subresources. */
GList *
webkit_web_data_source_get_subresources (gpointer source)
{
	return NULL;
}
