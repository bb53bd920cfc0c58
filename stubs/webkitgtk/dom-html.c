/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): the HTML document and its HTML elements.
 * Element values are the page's attributes in the element's store; markup, text, children and table parts are
 * read from the tree. No layout, no script. See README.md. */
#include "dom-html.h"

GType webkit_dom_document_get_type (void);
GType webkit_dom_document_fragment_get_type (void);
GType webkit_dom_dom_settable_token_list_get_type (void);
GType webkit_dom_dom_window_get_type (void);
GType webkit_dom_html_collection_get_type (void);
GType webkit_dom_node_list_get_type (void);


/* Attributes */

gboolean
wk_attr_bool (gpointer el, const char *key)
{
	const GValue *value = wk_get (el, key);

	return value && G_VALUE_HOLDS_STRING (value) ? g_value_get_string (value) != NULL : wk_bool (el, key);
}

void
wk_attr_set_bool (gpointer el, const char *key, gboolean value)
{
	if (value)
		wk_set_str (el, key, "");
	else
		wk_set_bool (el, key, FALSE);
}

gint64
wk_attr_num (gpointer el, const char *key)
{
	const GValue *value = wk_get (el, key);

	if (value && G_VALUE_HOLDS_STRING (value))
		return g_value_get_string (value) ? g_ascii_strtoll (g_value_get_string (value), NULL, 10) : 0;
	return wk_int (el, key);
}

void
wk_attr_set_num (gpointer el, const char *key, gint64 value)
{
	char *text = g_strdup_printf ("%" G_GINT64_FORMAT, value);

	wk_set_str (el, key, text);
	g_free (text);
}

static gint
compare_names (gconstpointer a, gconstpointer b)
{
	return strcmp (*(const char **) a, *(const char **) b);
}

GPtrArray *
wk_attr_names (gpointer el)
{
	GPtrArray *names = g_ptr_array_new ();
	GList *keys = wk_int (el, "node-type") == WK_ELEMENT_NODE ? wk_keys (el) : NULL;

	for (GList *key = keys; key; key = key->next)
		if (wk_attr_has (el, key->data))
			g_ptr_array_add (names, key->data);
	g_list_free (keys);
	g_ptr_array_sort (names, compare_names);
	return names;
}

gboolean
wk_is_tag (gpointer node, const char *tag)
{
	return node && !g_strcmp0 (wk_str (node, "tag-name"), tag);
}

gpointer
wk_ancestor (gpointer node, const char *tag)
{
	while ((node = wk_ptr (node, "parent-node")) && !wk_is_tag (node, tag))
		;
	return node;
}

/* Markup */

static void
append_escaped (GString *out, const char *text, gboolean in_attribute)
{
	for (const char *p = text ? text : ""; *p; p++) {
		if (*p == '&')
			g_string_append (out, "&amp;");
		else if (*p == '<' && !in_attribute)
			g_string_append (out, "&lt;");
		else if (*p == '>' && !in_attribute)
			g_string_append (out, "&gt;");
		else if (*p == '"' && in_attribute)
			g_string_append (out, "&quot;");
		else
			g_string_append_c (out, *p);
	}
}

static void
append_markup (GString *out, gpointer node, gboolean outer)
{
	GPtrArray *children = wk_children (node);
	gpointer parent = wk_ptr (node, "parent-node");
	char *tag = wk_str (node, "tag-name") ? g_ascii_strdown (wk_str (node, "tag-name"), -1) : NULL;
	char *spaced = g_strdup_printf (" %s ", tag ? tag : "");

	if (outer && wk_int (node, "node-type") == WK_TEXT_NODE) {
		if (wk_is_tag (parent, "SCRIPT") || wk_is_tag (parent, "STYLE"))
			g_string_append (out, wk_str (node, "data"));
		else
			append_escaped (out, wk_str (node, "data"), FALSE);
	} else if (outer && tag) {
		GPtrArray *names = wk_attr_names (node);

		g_string_append_printf (out, "<%s", tag);
		for (guint i = 0; i < names->len; i++) {
			g_string_append_printf (out, " %s=\"", (char *) g_ptr_array_index (names, i));
			append_escaped (out, wk_str (node, g_ptr_array_index (names, i)), TRUE);
			g_string_append_c (out, '"');
		}
		g_ptr_array_unref (names);
		g_string_append_c (out, '>');
	}
	for (guint i = 0; i < children->len; i++)
		append_markup (out, g_ptr_array_index (children, i), TRUE);
	if (outer && tag && !strstr (" area base basefont br col embed frame hr img input keygen link meta param source track wbr ", spaced))
		g_string_append_printf (out, "</%s>", tag);
	g_free (spaced);
	g_free (tag);
}

char *
wk_markup (gpointer node, gboolean outer)
{
	GString *out = g_string_new (NULL);

	append_markup (out, node, outer);
	return g_string_free (out, FALSE);
}

/* Live lists */

static void
forget_root (gpointer list, GObject *root)
{
	g_object_set_data (list, "webkit-standin-root", NULL);
}

gpointer
wk_list (gpointer root, const char *key, GType type, gboolean deep, WkMatch match, const char *arg)
{
	const GValue *stored = wk_get (root, key);
	gpointer list;

	if (stored)
		return g_value_get_object (stored);
	list = g_object_new (type, NULL);
	g_object_set_data (list, "webkit-standin-root", root);
	g_object_weak_ref (root, forget_root, list);
	g_object_set_data (list, "webkit-standin-match", match);
	g_object_set_data_full (list, "webkit-standin-arg", g_strdup (arg), g_free);
	wk_set_bool (list, "deep", deep);
	wk_set_obj (root, key, list);
	g_object_unref (list);
	return list;
}

static void
collect (GPtrArray *items, gpointer node, gboolean deep, WkMatch match, const char *arg)
{
	GPtrArray *children = wk_children (node);

	for (guint i = 0; i < children->len; i++) {
		gpointer child = g_ptr_array_index (children, i);

		if (!match || match (child, arg))
			g_ptr_array_add (items, child);
		if (deep)
			collect (items, child, deep, match, arg);
	}
}

GPtrArray *
wk_list_items (gpointer list)
{
	GPtrArray *items = g_ptr_array_new ();
	gpointer root = g_object_get_data (list, "webkit-standin-root");

	if (root)
		collect (items, root, wk_bool (list, "deep"), g_object_get_data (list, "webkit-standin-match"),
			 g_object_get_data (list, "webkit-standin-arg"));
	return items;
}

gboolean
wk_match_element (gpointer node, const char *arg)
{
	return wk_int (node, "node-type") == WK_ELEMENT_NODE;
}

gboolean
wk_match_tags (gpointer node, const char *tags)
{
	char *spaced = g_strdup_printf (" %s ", wk_str (node, "tag-name") ? wk_str (node, "tag-name") : "-");
	gboolean found = strstr (tags, spaced) != NULL;

	g_free (spaced);
	return found;
}

gulong
webkit_dom_html_collection_get_length (gpointer list)
{
	GPtrArray *items = wk_list_items (list);
	gulong length = items->len;

	g_ptr_array_unref (items);
	return length;
}

gpointer
webkit_dom_html_collection_item (gpointer list, gulong index)
{
	GPtrArray *items = wk_list_items (list);
	gpointer item = index < items->len ? g_ptr_array_index (items, index) : NULL;

	g_ptr_array_unref (items);
	return item;
}

gulong webkit_dom_node_list_get_length (gpointer list) { return webkit_dom_html_collection_get_length (list); }
gpointer webkit_dom_node_list_item (gpointer list, gulong index) { return webkit_dom_html_collection_item (list, index); }

static gpointer
tag_list (gpointer root, const char *tags, gboolean deep)
{
	char *key = g_strdup_printf ("list-%s-%d", tags, deep);
	gpointer list = wk_list (root, key, webkit_dom_html_collection_get_type (), deep, wk_match_tags, tags);

	g_free (key);
	return list;
}

/* The document */

static gpointer
body_of (gpointer document)
{
	return wk_find (document, "tag-name", "BODY");
}

#define BODY_ATTR(prop, key) \
	gchar *webkit_dom_html_document_get_##prop (gpointer doc) { return body_of (doc) ? wk_dup (body_of (doc), key) : NULL; } \
	void webkit_dom_html_document_set_##prop (gpointer doc, const gchar *value) { if (body_of (doc)) wk_set_str (body_of (doc), key, value); }
BODY_ATTR (alink_color, "alink")
BODY_ATTR (bg_color, "bgcolor")
BODY_ATTR (fg_color, "text")
BODY_ATTR (link_color, "link")
BODY_ATTR (vlink_color, "vlink")

gchar *
webkit_dom_html_document_get_dir (gpointer doc)
{
	gpointer html = wk_find (doc, "tag-name", "HTML");

	return html ? wk_dup (html, "dir") : NULL;
}

void
webkit_dom_html_document_set_dir (gpointer doc, const gchar *value)
{
	gpointer html = wk_find (doc, "tag-name", "HTML");

	if (html)
		wk_set_str (html, "dir", value);
}

gpointer webkit_dom_html_document_get_embeds (gpointer doc) { return tag_list (doc, " EMBED ", TRUE); }
gpointer webkit_dom_html_document_get_plugins (gpointer doc) { return tag_list (doc, " EMBED ", TRUE); }
gpointer webkit_dom_html_document_get_scripts (gpointer doc) { return tag_list (doc, " SCRIPT ", TRUE); }
WK_BOOL_GET (webkit_dom_html_document_has_focus, "has-focus")

static void
remove_children (gpointer node)
{
	GPtrArray *children = wk_children (node);

	while (children->len)
		wk_remove (node, g_ptr_array_index (children, 0));
}

/* open() starts a new, empty document; the others need a script or the renderer. */
void webkit_dom_html_document_open (gpointer doc) { remove_children (doc); }
void webkit_dom_html_document_close (gpointer doc) { }
void webkit_dom_html_document_clear (gpointer doc) { }
void webkit_dom_html_document_capture_events (gpointer doc) { }
void webkit_dom_html_document_release_events (gpointer doc) { }

/* HTML elements */

gpointer
webkit_dom_html_element_get_children (gpointer el)
{
	return wk_list (el, "children-list", webkit_dom_html_collection_get_type (), FALSE, wk_match_element, NULL);
}

gchar *
webkit_dom_html_element_get_content_editable (gpointer el)
{
	const char *value = wk_str (el, "contenteditable");

	if (value && (!*value || !g_ascii_strcasecmp (value, "true")))
		return g_strdup ("true");
	return g_strdup (value && !g_ascii_strcasecmp (value, "false") ? "false" : "inherit");
}

void
webkit_dom_html_element_set_content_editable (gpointer el, const gchar *value, GError **error)
{
	if (!g_ascii_strcasecmp (value, "inherit"))
		wk_set_bool (el, "contenteditable", FALSE);
	else if (!g_ascii_strcasecmp (value, "true") || !g_ascii_strcasecmp (value, "false"))
		wk_set_str (el, "contenteditable", value);
	else
		wk_dom_error (error, "SyntaxError", "contentEditable must be true, false or inherit");
}

gboolean
webkit_dom_html_element_get_is_content_editable (gpointer el)
{
	for (gpointer node = el; node; node = wk_ptr (node, "parent-node")) {
		char *value = wk_int (node, "node-type") == WK_ELEMENT_NODE ? webkit_dom_html_element_get_content_editable (node) : NULL;
		gboolean inherit = !value || !strcmp (value, "inherit"), on = !g_strcmp0 (value, "true");

		g_free (value);
		if (!inherit)
			return on;
	}
	return !g_strcmp0 (wk_str (wk_ptr (el, "owner-document"), "designmode"), "on");
}

gchar *webkit_dom_html_element_get_inner_html (gpointer el) { return wk_markup (el, FALSE); }
gchar *webkit_dom_html_element_get_outer_html (gpointer el) { return wk_markup (el, TRUE); }
gchar *webkit_dom_html_element_get_inner_text (gpointer el) { return wk_text_content (el); }
gchar *webkit_dom_html_element_get_outer_text (gpointer el) { return wk_text_content (el); }

/* The nodes of html, in a fragment of el's document. */
static gpointer
fragment_of (gpointer el, const char *html)
{
	gpointer fragment = g_object_new (webkit_dom_document_fragment_get_type (), NULL);

	wk_set_int (fragment, "node-type", 11);
	wk_set_str (fragment, "node-name", "#document-fragment");
	wk_set_ptr (fragment, "owner-document", wk_ptr (el, "owner-document"));
	wk_parse (wk_ptr (el, "owner-document"), fragment, html ? html : "");
	return fragment;
}

static void
insert_all (gpointer parent, gpointer fragment, gpointer before)
{
	GPtrArray *children = wk_children (fragment);

	while (children->len)
		wk_insert (parent, g_ptr_array_index (children, 0), before);
}

static gpointer
next_sibling (gpointer node)
{
	GPtrArray *siblings = wk_children (wk_ptr (node, "parent-node"));
	guint index;

	return g_ptr_array_find (siblings, node, &index) && index + 1 < siblings->len ? g_ptr_array_index (siblings, index + 1) : NULL;
}

/* Puts what fragment holds in place of el. */
static void
replace_with (gpointer el, gpointer fragment, GError **error)
{
	gpointer parent = wk_ptr (el, "parent-node");

	if (!parent || wk_int (parent, "node-type") == WK_DOCUMENT_NODE) {
		wk_dom_error (error, "NoModificationAllowedError", "the element has no parent element");
		return;
	}
	insert_all (parent, fragment, el);
	wk_remove (parent, el);
}

void
webkit_dom_html_element_set_inner_html (gpointer el, const gchar *value, GError **error)
{
	gpointer fragment = fragment_of (el, value);

	remove_children (el);
	insert_all (el, fragment, NULL);
	g_object_unref (fragment);
}

void
webkit_dom_html_element_set_outer_html (gpointer el, const gchar *value, GError **error)
{
	gpointer fragment = fragment_of (el, value);

	replace_with (el, fragment, error);
	g_object_unref (fragment);
}

static gpointer
text_fragment (gpointer el, const char *text)
{
	gpointer fragment = fragment_of (el, NULL), node = wk_text_new (wk_ptr (el, "owner-document"), text);

	wk_insert (fragment, node, NULL);
	g_object_unref (node);
	return fragment;
}

void
webkit_dom_html_element_set_inner_text (gpointer el, const gchar *value, GError **error)
{
	gpointer fragment = text_fragment (el, value);

	remove_children (el);
	insert_all (el, fragment, NULL);
	g_object_unref (fragment);
}

void
webkit_dom_html_element_set_outer_text (gpointer el, const gchar *value, GError **error)
{
	gpointer fragment = text_fragment (el, value);

	replace_with (el, fragment, error);
	g_object_unref (fragment);
}

/* The parent and the next sibling of a node inserted at where: beforebegin, afterbegin, beforeend or afterend.
 * NULL where there is no such place (no parent element) or where is none of those. */
static gpointer
adjacent (gpointer el, const char *where, gpointer *before, GError **error)
{
	gpointer parent = wk_ptr (el, "parent-node");
	GPtrArray *children = wk_children (el);

	*before = NULL;
	if (!g_ascii_strcasecmp (where, "beforebegin") || !g_ascii_strcasecmp (where, "afterend")) {
		if (!parent || wk_int (parent, "node-type") == WK_DOCUMENT_NODE)
			return NULL;
		*before = g_ascii_strcasecmp (where, "afterend") ? el : next_sibling (el);
		return parent;
	}
	if (!g_ascii_strcasecmp (where, "afterbegin")) {
		*before = children->len ? g_ptr_array_index (children, 0) : NULL;
		return el;
	}
	if (!g_ascii_strcasecmp (where, "beforeend"))
		return el;
	wk_dom_error (error, "SyntaxError", "where must be beforebegin, afterbegin, beforeend or afterend");
	return NULL;
}

static void
insert_adjacent (gpointer el, const char *where, gpointer fragment, GError **error)
{
	gpointer before, parent = adjacent (el, where, &before, error);

	if (parent)
		insert_all (parent, fragment, before);
}

gpointer
webkit_dom_html_element_insert_adjacent_element (gpointer el, const gchar *where, gpointer element, GError **error)
{
	gpointer before, parent = adjacent (el, where, &before, error);

	if (!parent)
		return NULL;
	wk_insert (parent, element, before);
	return element;
}

void
webkit_dom_html_element_insert_adjacent_html (gpointer el, const gchar *where, const gchar *html, GError **error)
{
	gpointer fragment = fragment_of (el, html);

	insert_adjacent (el, where, fragment, error);
	g_object_unref (fragment);
}

void
webkit_dom_html_element_insert_adjacent_text (gpointer el, const gchar *where, const gchar *text, GError **error)
{
	gpointer fragment = text_fragment (el, text);

	insert_adjacent (el, where, fragment, error);
	g_object_unref (fragment);
}

/* A click's effects run in event handlers and the renderer. */
void webkit_dom_html_element_click (gpointer el) { }

WK_OBJ_GET (webkit_dom_html_element_get_item_ref, "item-ref", webkit_dom_dom_settable_token_list_get_type ())
WK_OBJ_GET (webkit_dom_html_element_get_item_type, "item-type", webkit_dom_dom_settable_token_list_get_type ())

/* Text of script and title elements */

static void
set_text (gpointer el, const char *value)
{
	gpointer node = wk_text_new (wk_ptr (el, "owner-document"), value);

	remove_children (el);
	wk_insert (el, node, NULL);
	g_object_unref (node);
}

gchar *webkit_dom_html_script_element_get_text (gpointer el) { return wk_text_content (el); }
void webkit_dom_html_script_element_set_text (gpointer el, const gchar *value) { set_text (el, value); }
gchar *webkit_dom_html_title_element_get_text (gpointer el) { return wk_text_content (el); }
void webkit_dom_html_title_element_set_text (gpointer el, const gchar *value) { set_text (el, value); }

/* The parts of an area's href */

static gchar *
href_part (gpointer el, char which)
{
	GUri *uri = wk_str (el, "href") ? g_uri_parse (wk_str (el, "href"), G_URI_FLAGS_NONE, NULL) : NULL;
	gchar *part = NULL;

	if (!uri)
		return g_strdup ("");
	switch (which) {
	case '#': part = g_uri_get_fragment (uri) ? g_strconcat ("#", g_uri_get_fragment (uri), NULL) : g_strdup (""); break;
	case '?': part = g_uri_get_query (uri) ? g_strconcat ("?", g_uri_get_query (uri), NULL) : g_strdup (""); break;
	case ':': part = g_strconcat (g_uri_get_scheme (uri), ":", NULL); break;
	case 'n': part = g_strdup (g_uri_get_host (uri) ? g_uri_get_host (uri) : ""); break;
	case '/': part = g_strdup (g_uri_get_path (uri)); break;
	case 'p': part = g_uri_get_port (uri) > 0 ? g_strdup_printf ("%d", g_uri_get_port (uri)) : g_strdup (""); break;
	case 'h': part = g_uri_get_port (uri) > 0 ? g_strdup_printf ("%s:%d", g_uri_get_host (uri), g_uri_get_port (uri))
					       : g_strdup (g_uri_get_host (uri) ? g_uri_get_host (uri) : ""); break;
	}
	g_uri_unref (uri);
	return part;
}

gchar *webkit_dom_html_area_element_get_hash (gpointer el) { return href_part (el, '#'); }
gchar *webkit_dom_html_area_element_get_host (gpointer el) { return href_part (el, 'h'); }
gchar *webkit_dom_html_area_element_get_hostname (gpointer el) { return href_part (el, 'n'); }
gchar *webkit_dom_html_area_element_get_pathname (gpointer el) { return href_part (el, '/'); }
gchar *webkit_dom_html_area_element_get_port (gpointer el) { return href_part (el, 'p'); }
gchar *webkit_dom_html_area_element_get_protocol (gpointer el) { return href_part (el, ':'); }
gchar *webkit_dom_html_area_element_get_search (gpointer el) { return href_part (el, '?'); }

/* Frames hold documents of their own, which the stand-in does not load. */
WK_OBJ_GET (webkit_dom_html_frame_element_get_content_document, "content-document", webkit_dom_document_get_type ())
WK_OBJ_GET (webkit_dom_html_iframe_element_get_content_document, "content-document", webkit_dom_document_get_type ())
WK_OBJ_GET (webkit_dom_html_object_element_get_content_document, "content-document", webkit_dom_document_get_type ())

/* Tables */

static gpointer
first_child (gpointer el, const char *tag)
{
	GPtrArray *children = wk_children (el);

	for (guint i = 0; i < children->len; i++)
		if (wk_is_tag (g_ptr_array_index (children, i), tag))
			return g_ptr_array_index (children, i);
	return NULL;
}

static void
delete_child (gpointer el, const char *tag)
{
	gpointer child = first_child (el, tag);

	if (child)
		wk_remove (el, child);
}

/* The part of that tag, made and inserted (first, or last) when there is none. */
static gpointer
create_part (gpointer el, const char *tag, gboolean first)
{
	gpointer part = first_child (el, tag);
	GPtrArray *children = wk_children (el);

	if (part)
		return part;
	part = wk_element_new (wk_ptr (el, "owner-document"), tag);
	wk_insert (el, part, first && children->len ? g_ptr_array_index (children, 0) : NULL);
	g_object_unref (part);
	return part;
}

static void
set_part (gpointer el, const char *tag, gpointer part, GError **error)
{
	if (part && !wk_is_tag (part, tag)) {
		wk_dom_error (error, "HierarchyRequestError", "the new part is not of its tag");
		return;
	}
	delete_child (el, tag);
	if (part)
		wk_insert (el, part, wk_children (el)->len ? g_ptr_array_index (wk_children (el), 0) : NULL);
}

gpointer webkit_dom_html_table_element_get_caption (gpointer el) { return first_child (el, "CAPTION"); }
gpointer webkit_dom_html_table_element_get_t_head (gpointer el) { return first_child (el, "THEAD"); }
gpointer webkit_dom_html_table_element_get_t_foot (gpointer el) { return first_child (el, "TFOOT"); }
gpointer webkit_dom_html_table_element_get_t_bodies (gpointer el) { return tag_list (el, " TBODY ", FALSE); }
gpointer webkit_dom_html_table_element_get_rows (gpointer el) { return tag_list (el, " TR ", TRUE); }
gpointer webkit_dom_html_table_element_create_caption (gpointer el) { return create_part (el, "caption", TRUE); }
gpointer webkit_dom_html_table_element_create_t_head (gpointer el) { return create_part (el, "thead", TRUE); }
gpointer webkit_dom_html_table_element_create_t_foot (gpointer el) { return create_part (el, "tfoot", FALSE); }
void webkit_dom_html_table_element_delete_caption (gpointer el) { delete_child (el, "CAPTION"); }
void webkit_dom_html_table_element_delete_t_head (gpointer el) { delete_child (el, "THEAD"); }
void webkit_dom_html_table_element_delete_t_foot (gpointer el) { delete_child (el, "TFOOT"); }
void webkit_dom_html_table_element_set_caption (gpointer el, gpointer v, GError **error) { set_part (el, "CAPTION", v, error); }
void webkit_dom_html_table_element_set_t_head (gpointer el, gpointer v, GError **error) { set_part (el, "THEAD", v, error); }
void webkit_dom_html_table_element_set_t_foot (gpointer el, gpointer v, GError **error) { set_part (el, "TFOOT", v, error); }

gpointer
webkit_dom_html_table_element_create_t_body (gpointer el)
{
	gpointer body = wk_element_new (wk_ptr (el, "owner-document"), "tbody");

	wk_insert (el, body, NULL);
	g_object_unref (body);
	return body;
}

gpointer
webkit_dom_html_table_element_insert_row (gpointer el, glong index, GError **error)
{
	GPtrArray *rows = wk_list_items (webkit_dom_html_table_element_get_rows (el));
	gpointer row = NULL, at;

	if (index < -1 || index > (glong) rows->len)
		wk_dom_error (error, "IndexSizeError", "the index is past the rows");
	else {
		row = wk_element_new (wk_ptr (el, "owner-document"), "tr");
		if (!rows->len)
			wk_insert (first_child (el, "TBODY") ? first_child (el, "TBODY") : webkit_dom_html_table_element_create_t_body (el), row, NULL);
		else if (index == -1 || index == (glong) rows->len) {
			at = g_ptr_array_index (rows, rows->len - 1);
			wk_insert (wk_ptr (at, "parent-node"), row, next_sibling (at));
		} else {
			at = g_ptr_array_index (rows, index);
			wk_insert (wk_ptr (at, "parent-node"), row, at);
		}
		g_object_unref (row);
	}
	g_ptr_array_unref (rows);
	return row;
}

void
webkit_dom_html_table_element_delete_row (gpointer el, glong index, GError **error)
{
	GPtrArray *rows = wk_list_items (webkit_dom_html_table_element_get_rows (el));

	if (index == -1)
		index = (glong) rows->len - 1;
	if (index < 0 || index >= (glong) rows->len) {
		if (rows->len || index != -1)
			wk_dom_error (error, "IndexSizeError", "the index is past the rows");
	} else {
		gpointer row = g_ptr_array_index (rows, index);

		wk_remove (wk_ptr (row, "parent-node"), row);
	}
	g_ptr_array_unref (rows);
}

WK_STR (webkit_dom_html_applet_element, align, "align")
WK_STR (webkit_dom_html_applet_element, alt, "alt")
WK_STR (webkit_dom_html_applet_element, archive, "archive")
WK_STR (webkit_dom_html_applet_element, code, "code")
WK_STR (webkit_dom_html_applet_element, code_base, "codebase")
WK_STR (webkit_dom_html_applet_element, height, "height")
ATTR_NUM (webkit_dom_html_applet_element, hspace, glong, "hspace")
WK_STR (webkit_dom_html_applet_element, name, "name")
WK_STR (webkit_dom_html_applet_element, object, "object")
ATTR_NUM (webkit_dom_html_applet_element, vspace, glong, "vspace")
WK_STR (webkit_dom_html_applet_element, width, "width")
WK_STR (webkit_dom_html_area_element, alt, "alt")
WK_STR (webkit_dom_html_area_element, coords, "coords")
WK_STR (webkit_dom_html_area_element, href, "href")
ATTR_BOOL (webkit_dom_html_area_element, no_href, "nohref")
WK_STR (webkit_dom_html_area_element, ping, "ping")
WK_STR (webkit_dom_html_area_element, shape, "shape")
WK_STR (webkit_dom_html_area_element, target, "target")
WK_STR (webkit_dom_html_base_element, href, "href")
WK_STR (webkit_dom_html_base_element, target, "target")
WK_STR (webkit_dom_html_base_font_element, color, "color")
WK_STR (webkit_dom_html_base_font_element, face, "face")
ATTR_NUM (webkit_dom_html_base_font_element, size, glong, "size")
WK_STR (webkit_dom_html_body_element, a_link, "alink")
WK_STR (webkit_dom_html_body_element, background, "background")
WK_STR (webkit_dom_html_body_element, bg_color, "bgcolor")
WK_STR (webkit_dom_html_body_element, link, "link")
WK_STR (webkit_dom_html_body_element, text, "text")
WK_STR (webkit_dom_html_body_element, v_link, "vlink")
ATTR_BOOL (webkit_dom_html_directory_element, compact, "compact")
WK_STR (webkit_dom_html_div_element, align, "align")
WK_STR_GET (webkit_dom_html_document_get_compat_mode, "compatmode")
WK_STR (webkit_dom_html_document, design_mode, "designmode")
ATTR_NUM_GET (webkit_dom_html_document_get_height, glong, "height")
ATTR_NUM_GET (webkit_dom_html_document_get_width, glong, "width")
WK_STR (webkit_dom_html_element, access_key, "accesskey")
WK_STR (webkit_dom_html_element, dir, "dir")
ATTR_BOOL (webkit_dom_html_element, draggable, "draggable")
ATTR_BOOL (webkit_dom_html_element, hidden, "hidden")
WK_STR (webkit_dom_html_element, id, "id")
WK_STR (webkit_dom_html_element, item_id, "itemid")
ATTR_BOOL (webkit_dom_html_element, item_scope, "itemscope")
WK_STR (webkit_dom_html_element, lang, "lang")
ATTR_BOOL (webkit_dom_html_element, spellcheck, "spellcheck")
ATTR_NUM (webkit_dom_html_element, tab_index, glong, "tabindex")
WK_STR (webkit_dom_html_element, title, "title")
ATTR_BOOL (webkit_dom_html_element, translate, "translate")
WK_STR (webkit_dom_html_element, webkitdropzone, "webkitdropzone")
WK_OBJ_GET (webkit_dom_html_frame_element_get_content_window, "contentwindow", webkit_dom_dom_window_get_type ())
WK_STR (webkit_dom_html_frame_element, frame_border, "frameborder")
ATTR_NUM_GET (webkit_dom_html_frame_element_get_height, glong, "height")
WK_STR (webkit_dom_html_frame_element, long_desc, "longdesc")
WK_STR (webkit_dom_html_frame_element, margin_height, "marginheight")
WK_STR (webkit_dom_html_frame_element, margin_width, "marginwidth")
WK_STR (webkit_dom_html_frame_element, name, "name")
ATTR_BOOL (webkit_dom_html_frame_element, no_resize, "noresize")
WK_STR (webkit_dom_html_frame_element, scrolling, "scrolling")
WK_STR (webkit_dom_html_frame_element, src, "src")
ATTR_NUM_GET (webkit_dom_html_frame_element_get_width, glong, "width")
WK_STR (webkit_dom_html_frame_set_element, cols, "cols")
WK_STR (webkit_dom_html_frame_set_element, rows, "rows")
WK_STR (webkit_dom_html_head_element, profile, "profile")
WK_STR (webkit_dom_html_heading_element, align, "align")
WK_STR (webkit_dom_html_html_element, manifest, "manifest")
WK_STR (webkit_dom_html_html_element, version, "version")
WK_STR (webkit_dom_html_iframe_element, align, "align")
WK_STR (webkit_dom_html_iframe_element, frame_border, "frameborder")
WK_STR (webkit_dom_html_iframe_element, height, "height")
WK_STR (webkit_dom_html_iframe_element, long_desc, "longdesc")
WK_STR (webkit_dom_html_iframe_element, margin_height, "marginheight")
WK_STR (webkit_dom_html_iframe_element, margin_width, "marginwidth")
WK_STR (webkit_dom_html_iframe_element, name, "name")
WK_STR (webkit_dom_html_iframe_element, sandbox, "sandbox")
WK_STR (webkit_dom_html_iframe_element, scrolling, "scrolling")
ATTR_BOOL (webkit_dom_html_iframe_element, seamless, "seamless")
WK_STR (webkit_dom_html_iframe_element, src, "src")
WK_STR (webkit_dom_html_iframe_element, srcdoc, "srcdoc")
WK_STR (webkit_dom_html_iframe_element, width, "width")
WK_STR (webkit_dom_html_image_element, align, "align")
WK_STR (webkit_dom_html_image_element, alt, "alt")
WK_STR (webkit_dom_html_image_element, border, "border")
ATTR_BOOL_GET (webkit_dom_html_image_element_get_complete, "complete")
WK_STR (webkit_dom_html_image_element, cross_origin, "crossorigin")
ATTR_NUM (webkit_dom_html_image_element, height, glong, "height")
ATTR_NUM (webkit_dom_html_image_element, hspace, glong, "hspace")
ATTR_BOOL (webkit_dom_html_image_element, is_map, "ismap")
WK_STR (webkit_dom_html_image_element, long_desc, "longdesc")
WK_STR (webkit_dom_html_image_element, lowsrc, "lowsrc")
WK_STR (webkit_dom_html_image_element, name, "name")
ATTR_NUM_GET (webkit_dom_html_image_element_get_natural_height, glong, "naturalheight")
ATTR_NUM_GET (webkit_dom_html_image_element_get_natural_width, glong, "naturalwidth")
WK_STR (webkit_dom_html_image_element, src, "src")
WK_STR (webkit_dom_html_image_element, use_map, "usemap")
ATTR_NUM (webkit_dom_html_image_element, vspace, glong, "vspace")
ATTR_NUM (webkit_dom_html_image_element, width, glong, "width")
ATTR_NUM_GET (webkit_dom_html_image_element_get_x, glong, "x")
ATTR_NUM_GET (webkit_dom_html_image_element_get_y, glong, "y")
ATTR_BOOL (webkit_dom_html_menu_element, compact, "compact")
WK_STR (webkit_dom_html_object_element, align, "align")
WK_STR (webkit_dom_html_object_element, archive, "archive")
WK_STR (webkit_dom_html_object_element, border, "border")
WK_STR (webkit_dom_html_object_element, code, "code")
WK_STR (webkit_dom_html_object_element, code_base, "codebase")
WK_STR (webkit_dom_html_object_element, code_type, "codetype")
WK_STR (webkit_dom_html_object_element, data, "data")
ATTR_BOOL (webkit_dom_html_object_element, declare, "declare")
WK_STR (webkit_dom_html_object_element, height, "height")
ATTR_NUM (webkit_dom_html_object_element, hspace, glong, "hspace")
WK_STR (webkit_dom_html_object_element, name, "name")
WK_STR (webkit_dom_html_object_element, standby, "standby")
WK_STR (webkit_dom_html_object_element, use_map, "usemap")
ATTR_NUM (webkit_dom_html_object_element, vspace, glong, "vspace")
WK_STR (webkit_dom_html_object_element, width, "width")
WK_STR (webkit_dom_html_quote_element, cite, "cite")
ATTR_BOOL (webkit_dom_html_script_element, async, "async")
WK_STR (webkit_dom_html_script_element, charset, "charset")
WK_STR (webkit_dom_html_script_element, cross_origin, "crossorigin")
ATTR_BOOL (webkit_dom_html_script_element, defer, "defer")
WK_STR (webkit_dom_html_script_element, event, "event")
WK_STR (webkit_dom_html_script_element, html_for, "for")
WK_STR (webkit_dom_html_script_element, nonce, "nonce")
WK_STR (webkit_dom_html_script_element, src, "src")
WK_STR (webkit_dom_html_table_caption_element, align, "align")
WK_STR (webkit_dom_html_table_element, align, "align")
WK_STR (webkit_dom_html_table_element, bg_color, "bgcolor")
WK_STR (webkit_dom_html_table_element, border, "border")
WK_STR (webkit_dom_html_table_element, cell_padding, "cellpadding")
WK_STR (webkit_dom_html_table_element, cell_spacing, "cellspacing")
WK_STR (webkit_dom_html_table_element, frame, "frame")
WK_STR (webkit_dom_html_table_element, rules, "rules")
WK_STR (webkit_dom_html_table_element, summary, "summary")
WK_STR (webkit_dom_html_table_element, width, "width")
WK_STR (webkit_dom_htmlbr_element, clear, "clear")
WK_STR (webkit_dom_htmlhr_element, align, "align")
ATTR_BOOL (webkit_dom_htmlhr_element, no_shade, "noshade")
WK_STR (webkit_dom_htmlhr_element, size, "size")
WK_STR (webkit_dom_htmlhr_element, width, "width")
ATTR_NUM (webkit_dom_htmlli_element, value, glong, "value")

/* New elements, of the WebKit type of their tag; kept by the document until they are inserted somewhere. */
gpointer
webkit_dom_document_create_element (gpointer doc, const gchar *tag, GError **error)
{
	gboolean valid = *tag != '\0';
	gpointer el;
	char *key;

	for (const char *p = tag; *p; p++)
		valid &= g_ascii_isalnum (*p) || (p > tag && (*p == '-' || *p == '_'));
	if (!valid) {
		wk_dom_error (error, "InvalidCharacterError", "the tag name is not a name");
		return NULL;
	}
	el = wk_element_new (doc, tag);
	key = g_strdup_printf ("created-%p", el);
	wk_set_obj (doc, key, el);
	g_object_unref (el);
	g_free (key);
	return el;
}
