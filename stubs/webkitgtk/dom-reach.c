/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): the few document and element functions by
 * which a program reaches the window, the events and the token lists of a loaded page (a document's default view
 * and new events, an iframe's content window, an element's itemprop tokens). See README.md. */
#include "webkitgtk.h"

GType webkit_dom_dom_settable_token_list_get_type (void);
GType webkit_dom_event_get_type (void);
GType webkit_dom_html_document_get_type (void);
gpointer wk_document_window (gpointer document);

gpointer
webkit_dom_document_get_default_view (gpointer self)
{
	return wk_document_window (self);
}

/* A new event of an interface the stand-in has, kept by the document; it is dispatched once it is initialised. */
gpointer
webkit_dom_document_create_event (gpointer self, const char *interface, GError **error)
{
	char *name = g_ascii_strdown (interface ? interface : "", -1), *key;
	gpointer event = NULL;

	if (strcmp (name, "event") && strcmp (name, "events") && strcmp (name, "htmlevents"))
		wk_dom_error (error, "NotSupportedError", "the stand-in has no event of that interface");
	else {
		event = g_object_new (webkit_dom_event_get_type (), NULL);
		key = g_strdup_printf ("created-%p", event);
		wk_set_obj (self, key, event);
		g_object_unref (event);
		g_free (key);
	}
	g_free (name);
	return event;
}

/* An iframe's window: the window of its content document, whose parent is the window of the iframe's page. */
gpointer
webkit_dom_html_iframe_element_get_content_window (gpointer self)
{
	gboolean created = !wk_get (self, "content-document");
	gpointer document = wk_obj (self, "content-document", webkit_dom_html_document_get_type ());
	gpointer window = wk_document_window (document);

	if (created) {
		wk_set_int (document, "node-type", 9);
		wk_set_str (document, "node-name", "#document");
		wk_set_ptr (window, "frame-element", self);
		if (wk_ptr (self, "owner-document"))
			wk_set_ptr (window, "parent", wk_document_window (wk_ptr (self, "owner-document")));
	}
	return window;
}

/* The itemprop tokens of an element, read from and written to its attribute. */
gpointer
webkit_dom_html_element_get_item_prop (gpointer self)
{
	gpointer list = wk_obj (self, "item-prop", webkit_dom_dom_settable_token_list_get_type ());

	wk_set_ptr (list, "owner", self);
	wk_set_str (list, "attribute", "itemprop");
	return list;
}
