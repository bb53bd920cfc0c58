/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): helpers of the document, HTML element,
 * form and node functions (dom-html.c, dom-forms.c, dom-nodes.c). See README.md. */
#ifndef WEBKITGTK_STANDIN_DOM_HTML_H
#define WEBKITGTK_STANDIN_DOM_HTML_H

#include "webkitgtk.h"

enum { WK_ELEMENT_NODE = 1, WK_TEXT_NODE = 3, WK_DOCUMENT_NODE = 9 };

/* An element's attributes are the string values of its store whose names hold no '-' (internal values do), and
 * those set through wk_attr_set (webkitgtk.h).
 * A boolean attribute is present (an empty string) or absent (FALSE); a number is kept as its decimal text. */
gboolean wk_attr_bool (gpointer el, const char *key);
void wk_attr_set_bool (gpointer el, const char *key, gboolean value);
gint64 wk_attr_num (gpointer el, const char *key);
void wk_attr_set_num (gpointer el, const char *key, gint64 value);
GPtrArray *wk_attr_names (gpointer el);	/* sorted; free with g_ptr_array_unref */

#define ATTR_BOOL_GET(fn, key) gboolean fn (gpointer self) { return wk_attr_bool (self, key); }
#define ATTR_BOOL(prefix, prop, key) ATTR_BOOL_GET (prefix##_get_##prop, key) \
	void prefix##_set_##prop (gpointer self, gboolean value) { wk_attr_set_bool (self, key, value); }
#define ATTR_NUM_GET(fn, ctype, key) ctype fn (gpointer self) { return (ctype) wk_attr_num (self, key); }
#define ATTR_NUM(prefix, prop, ctype, key) ATTR_NUM_GET (prefix##_get_##prop, ctype, key) \
	void prefix##_set_##prop (gpointer self, ctype value) { wk_attr_set_num (self, key, value); }

/* Sets a DOM exception ("IndexSizeError", ...) as a GError; returns FALSE so callers can return it. */

/* The markup of a node: its children's (outer FALSE) or its own with them (outer TRUE). */
char *wk_markup (gpointer node, gboolean outer);
gpointer wk_ancestor (gpointer node, const char *tag);	/* nearest ancestor of that tag */
gboolean wk_is_tag (gpointer node, const char *tag);

/* Live lists (DOMHTMLCollection, DOMNodeList, ...) over the nodes under a root: its children (deep FALSE)
 * or all its descendants, those that match (NULL: all). Each is kept in the root's store under key. */
typedef gboolean (*WkMatch) (gpointer node, const char *arg);
gpointer wk_list (gpointer root, const char *key, GType type, gboolean deep, WkMatch match, const char *arg);
GPtrArray *wk_list_items (gpointer list);	/* free with g_ptr_array_unref */
gulong webkit_dom_html_collection_get_length (gpointer list);
gpointer webkit_dom_html_collection_item (gpointer list, gulong index);
gboolean wk_match_element (gpointer node, const char *arg);
gboolean wk_match_tags (gpointer node, const char *tags);	/* " INPUT SELECT " */

/* Form controls (dom-forms.c). */
gboolean wk_option_selected (gpointer option);

#endif
