/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): nodes, text and attributes.
 * Character data edits work on a text node's "data"; attribute nodes and maps read and write the element's
 * attributes; node lists, iterators and selectors walk the tree. See README.md. */
#include "dom-html.h"

GType webkit_dom_attr_get_type (void);
GType webkit_dom_named_node_map_get_type (void);
GType webkit_dom_node_list_get_type (void);
GType webkit_dom_text_get_type (void);
GType webkit_dom_node_filter_get_type (void);
GType webkit_dom_dom_selection_get_type (void);
gpointer webkit_dom_node_list_item (gpointer list, gulong index);

/* Children and attributes of any node */

gpointer
webkit_dom_node_get_child_nodes (gpointer node)
{
	return wk_list (node, "child-nodes", webkit_dom_node_list_get_type (), FALSE, NULL, NULL);
}

gpointer
webkit_dom_element_get_attributes (gpointer el)
{
	return wk_list (el, "attributes-map", webkit_dom_named_node_map_get_type (), FALSE, NULL, NULL);
}

/* Character data; offsets count characters. */

static gulong
length_of (gpointer node)
{
	return g_utf8_strlen (wk_str (node, "data") ? wk_str (node, "data") : "", -1);
}

/* Replaces count characters from offset with insert; an offset past the end is the DOM's IndexSizeError. */
static gboolean
splice (gpointer node, gulong offset, gulong count, const char *insert, GError **error)
{
	const char *data = wk_str (node, "data") ? wk_str (node, "data") : "";
	gulong length = g_utf8_strlen (data, -1);
	char *head, *tail, *result;

	if (offset > length)
		return wk_dom_error (error, "IndexSizeError", "the offset is past the end of the data");
	count = MIN (count, length - offset);
	head = g_utf8_substring (data, 0, offset);
	tail = g_utf8_substring (data, offset + count, length);
	result = g_strconcat (head, insert ? insert : "", tail, NULL);
	wk_set_str (node, "data", result);
	g_free (head);
	g_free (tail);
	g_free (result);
	return TRUE;
}

gchar *webkit_dom_character_data_get_data (gpointer node) { return wk_dup (node, "data"); }
void webkit_dom_character_data_set_data (gpointer node, const gchar *value, GError **error) { wk_set_str (node, "data", value); }
gulong webkit_dom_character_data_get_length (gpointer node) { return length_of (node); }
void webkit_dom_character_data_append_data (gpointer node, const gchar *data, GError **error) { splice (node, length_of (node), 0, data, error); }
void webkit_dom_character_data_insert_data (gpointer node, gulong offset, const gchar *data, GError **error) { splice (node, offset, 0, data, error); }
void webkit_dom_character_data_delete_data (gpointer node, gulong offset, gulong count, GError **error) { splice (node, offset, count, NULL, error); }
void webkit_dom_character_data_replace_data (gpointer node, gulong offset, gulong count, const gchar *data, GError **error) { splice (node, offset, count, data, error); }

gchar *
webkit_dom_character_data_substring_data (gpointer node, gulong offset, gulong count, GError **error)
{
	const char *data = wk_str (node, "data") ? wk_str (node, "data") : "";
	gulong length = length_of (node);

	if (offset > length) {
		wk_dom_error (error, "IndexSizeError", "the offset is past the end of the data");
		return NULL;
	}
	return g_utf8_substring (data, offset, offset + MIN (count, length - offset));
}

static void
remove_node (gpointer node)
{
	if (wk_ptr (node, "parent-node"))
		wk_remove (wk_ptr (node, "parent-node"), node);
}

void webkit_dom_character_data_remove (gpointer node, GError **error) { remove_node (node); }
void webkit_dom_document_type_remove (gpointer node, GError **error) { remove_node (node); }

/* Text */

static gboolean
is_text (gpointer node)
{
	return node && wk_int (node, "node-type") == WK_TEXT_NODE;
}

/* The text nodes next to node, with it, in order. */
static GPtrArray *
adjacent_text (gpointer node)
{
	GPtrArray *run = g_ptr_array_new ();
	GPtrArray *siblings = wk_children (wk_ptr (node, "parent-node"));
	guint index, first, last;

	if (!wk_ptr (node, "parent-node") || !g_ptr_array_find (siblings, node, &index)) {
		g_ptr_array_add (run, node);
		return run;
	}
	for (first = index; first > 0 && is_text (g_ptr_array_index (siblings, first - 1)); first--)
		;
	for (last = index; last + 1 < siblings->len && is_text (g_ptr_array_index (siblings, last + 1)); last++)
		;
	for (guint i = first; i <= last; i++)
		g_ptr_array_add (run, g_ptr_array_index (siblings, i));
	return run;
}

gchar *
webkit_dom_text_get_whole_text (gpointer node)
{
	GPtrArray *run = adjacent_text (node);
	GString *text = g_string_new (NULL);

	for (guint i = 0; i < run->len; i++)
		g_string_append (text, wk_str (g_ptr_array_index (run, i), "data") ? wk_str (g_ptr_array_index (run, i), "data") : "");
	g_ptr_array_unref (run);
	return g_string_free (text, FALSE);
}

gpointer
webkit_dom_text_replace_whole_text (gpointer node, const gchar *content, GError **error)
{
	GPtrArray *run = adjacent_text (node);

	for (guint i = 0; i < run->len; i++)
		if (g_ptr_array_index (run, i) != node)
			remove_node (g_ptr_array_index (run, i));
	g_ptr_array_unref (run);
	wk_set_str (node, "data", content);
	if (!content || !*content) {
		remove_node (node);
		return NULL;
	}
	return node;
}

gpointer
webkit_dom_text_split_text (gpointer node, gulong offset, GError **error)
{
	const char *data = wk_str (node, "data") ? wk_str (node, "data") : "";
	gulong length = length_of (node);
	gpointer parent = wk_ptr (node, "parent-node"), rest;
	char *tail;

	if (offset > length) {
		wk_dom_error (error, "IndexSizeError", "the offset is past the end of the data");
		return NULL;
	}
	tail = g_utf8_substring (data, offset, length);
	rest = wk_text_new (wk_ptr (node, "owner-document"), tail);
	splice (node, offset, length - offset, NULL, NULL);
	if (parent) {
		GPtrArray *siblings = wk_children (parent);
		guint index;

		g_ptr_array_find (siblings, node, &index);
		wk_insert (parent, rest, index + 1 < siblings->len ? g_ptr_array_index (siblings, index + 1) : NULL);
		g_object_unref (rest);
	}
	g_free (tail);
	return rest;
}

/* Attribute nodes: each stands for one attribute of its element, which holds the value. */

/* Makes attr the node of its attribute in el (or, el NULL, detaches it from its element). */
static void
attach (gpointer el, gpointer attr)
{
	gpointer owner = el ? el : wk_ptr (attr, "owner-element");
	char *key = g_strdup_printf ("attr-node-%s", wk_str (attr, "node-name"));

	wk_set_ptr (attr, "owner-element", el);
	wk_set_obj (owner, key, el ? attr : NULL);
	g_free (key);
}

static gpointer
attr_node (gpointer el, const char *name)
{
	char *key = g_strdup_printf ("attr-node-%s", name);
	const GValue *stored = wk_get (el, key);
	gpointer attr;

	if (stored && g_value_get_object (stored)) {
		g_free (key);
		return g_value_get_object (stored);
	}
	attr = g_object_new (webkit_dom_attr_get_type (), NULL);
	wk_set_int (attr, "node-type", 2);
	wk_set_str (attr, "node-name", name);
	wk_set_ptr (attr, "owner-document", wk_ptr (el, "owner-document"));
	attach (el, attr);
	g_object_unref (attr);
	g_free (key);
	return attr;
}

gchar *webkit_dom_attr_get_name (gpointer attr) { return wk_dup (attr, "node-name"); }
gpointer webkit_dom_attr_get_owner_element (gpointer attr) { return wk_ptr (attr, "owner-element"); }
gboolean webkit_dom_attr_get_specified (gpointer attr) { return TRUE; }
gboolean webkit_dom_attr_get_is_id (gpointer attr) { return !g_strcmp0 (wk_str (attr, "node-name"), "id"); }

gchar *
webkit_dom_attr_get_value (gpointer attr)
{
	gpointer el = wk_ptr (attr, "owner-element");

	return el ? wk_dup (el, wk_str (attr, "node-name")) : wk_dup (attr, "value");
}

void
webkit_dom_attr_set_value (gpointer attr, const gchar *value, GError **error)
{
	gpointer el = wk_ptr (attr, "owner-element");

	if (el)
		wk_attr_set (el, wk_str (attr, "node-name"), value);
	else
		wk_set_str (attr, "value", value);
}

/* Named node maps: an element's attributes (a document type's entities and notations are empty in HTML). */

static gpointer
map_element (gpointer map)
{
	gpointer el = g_object_get_data (map, "webkit-standin-root");

	return el && wk_int (el, "node-type") == WK_ELEMENT_NODE ? el : NULL;
}

gpointer webkit_dom_document_type_get_entities (gpointer node) { return wk_list (node, "entities", webkit_dom_named_node_map_get_type (), FALSE, NULL, NULL); }
gpointer webkit_dom_document_type_get_notations (gpointer node) { return wk_list (node, "notations", webkit_dom_named_node_map_get_type (), FALSE, NULL, NULL); }

gulong
webkit_dom_named_node_map_get_length (gpointer map)
{
	GPtrArray *names = map_element (map) ? wk_attr_names (map_element (map)) : g_ptr_array_new ();
	gulong length = names->len;

	g_ptr_array_unref (names);
	return length;
}

gpointer
webkit_dom_named_node_map_item (gpointer map, gulong index)
{
	GPtrArray *names = map_element (map) ? wk_attr_names (map_element (map)) : g_ptr_array_new ();
	gpointer attr = index < names->len ? attr_node (map_element (map), g_ptr_array_index (names, index)) : NULL;

	g_ptr_array_unref (names);
	return attr;
}

gpointer
webkit_dom_named_node_map_get_named_item (gpointer map, const gchar *name)
{
	gpointer el = map_element (map);

	return el && name && wk_attr_has (el, name) ? attr_node (el, name) : NULL;
}

gpointer
webkit_dom_named_node_map_get_named_item_ns (gpointer map, const gchar *ns, const gchar *name)
{
	return webkit_dom_named_node_map_get_named_item (map, name);
}

gpointer
webkit_dom_named_node_map_set_named_item (gpointer map, gpointer attr, GError **error)
{
	gpointer el = map_element (map), old;
	char *value;

	if (!el || !G_TYPE_CHECK_INSTANCE_TYPE (attr, webkit_dom_attr_get_type ())) {
		wk_dom_error (error, "HierarchyRequestError", "only an attribute can be set in an element's map");
		return NULL;
	}
	if (wk_ptr (attr, "owner-element") && wk_ptr (attr, "owner-element") != el) {
		wk_dom_error (error, "InUseAttributeError", "the attribute belongs to another element");
		return NULL;
	}
	old = webkit_dom_named_node_map_get_named_item (map, wk_str (attr, "node-name"));
	if (old && old != attr) {
		wk_set_str (old, "value", wk_str (el, wk_str (attr, "node-name")));
		wk_set_ptr (old, "owner-element", NULL);
	}
	value = webkit_dom_attr_get_value (attr);
	wk_attr_set (el, wk_str (attr, "node-name"), value);
	g_free (value);
	attach (el, attr);
	return old == attr ? NULL : old;
}

gpointer
webkit_dom_named_node_map_set_named_item_ns (gpointer map, gpointer attr, GError **error)
{
	return webkit_dom_named_node_map_set_named_item (map, attr, error);
}

gpointer
webkit_dom_named_node_map_remove_named_item (gpointer map, const gchar *name, GError **error)
{
	gpointer el = map_element (map), attr = webkit_dom_named_node_map_get_named_item (map, name);

	if (!attr) {
		wk_dom_error (error, "NotFoundError", "no attribute of that name");
		return NULL;
	}
	wk_set_str (attr, "value", wk_str (el, name));
	attach (NULL, attr);
	wk_set_bool (el, name, FALSE);
	return attr;
}

gpointer
webkit_dom_named_node_map_remove_named_item_ns (gpointer map, const gchar *ns, const gchar *name, GError **error)
{
	return webkit_dom_named_node_map_remove_named_item (map, name, error);
}

/* Selectors: a tag name, "*", "#id" or ".class". */

static gboolean
valid_selector (const char *selector)
{
	const char *p = selector + (*selector == '#' || *selector == '.');

	if (!strcmp (selector, "*"))
		return TRUE;
	if (!*p)
		return FALSE;
	for (; *p; p++)
		if (!g_ascii_isalnum (*p) && *p != '-' && *p != '_')
			return FALSE;
	return TRUE;
}

static gboolean
match_selector (gpointer node, const char *selector)
{
	gboolean match = FALSE;

	if (wk_int (node, "node-type") != WK_ELEMENT_NODE)
		return FALSE;
	if (*selector == '#')
		match = !g_strcmp0 (wk_str (node, "id"), selector + 1);
	else if (*selector == '.') {
		char **classes = g_strsplit_set (wk_str (node, "class") ? wk_str (node, "class") : "", " \t\n", -1);

		match = g_strv_contains ((const char * const *) classes, selector + 1);
		g_strfreev (classes);
	} else
		match = !strcmp (selector, "*") || !g_ascii_strcasecmp (wk_str (node, "tag-name"), selector);
	return match;
}

static gpointer
select_all (gpointer root, const char *selector, GError **error)
{
	char *key;
	gpointer list;

	if (!valid_selector (selector)) {
		wk_dom_error (error, "SyntaxError", "the selector is not a tag name, #id or .class");
		return NULL;
	}
	key = g_strdup_printf ("selector-%s", selector);
	list = wk_list (root, key, webkit_dom_node_list_get_type (), TRUE, match_selector, selector);
	g_free (key);
	return list;
}

gpointer
webkit_dom_document_fragment_query_selector_all (gpointer fragment, const gchar *selectors, GError **error)
{
	return select_all (fragment, selectors, error);
}

gpointer
webkit_dom_document_fragment_query_selector (gpointer fragment, const gchar *selectors, GError **error)
{
	gpointer list = select_all (fragment, selectors, error);

	return list ? webkit_dom_node_list_item (list, 0) : NULL;
}

/* Shadow roots */

gpointer webkit_dom_shadow_root_get_element_by_id (gpointer root, const gchar *id) { return wk_find (root, "id", id); }
gchar *webkit_dom_shadow_root_get_inner_html (gpointer root) { return wk_markup (root, FALSE); }

gpointer
webkit_dom_shadow_root_get_elements_by_tag_name (gpointer root, const gchar *name)
{
	return select_all (root, name, NULL);
}

gpointer
webkit_dom_shadow_root_get_elements_by_tag_name_ns (gpointer root, const gchar *ns, const gchar *name)
{
	return select_all (root, name, NULL);
}

gpointer
webkit_dom_shadow_root_get_elements_by_class_name (gpointer root, const gchar *name)
{
	char *selector = g_strconcat (".", name, NULL);
	gpointer list = select_all (root, selector, NULL);

	g_free (selector);
	return list;
}

void
webkit_dom_shadow_root_set_inner_html (gpointer root, const gchar *value, GError **error)
{
	while (wk_children (root)->len)
		wk_remove (root, g_ptr_array_index (wk_children (root), 0));
	wk_parse (wk_ptr (root, "owner-document"), root, value ? value : "");
}

/* Nothing has the focus, and finding an element at a point needs layout. */
gpointer webkit_dom_shadow_root_get_active_element (gpointer root) { return NULL; }
gpointer webkit_dom_shadow_root_element_from_point (gpointer root, glong x, glong y) { return NULL; }

/* Node iterators walk their root's subtree in document order. */

gpointer webkit_dom_node_iterator_get_root (gpointer it) { return wk_ptr (it, "root"); }
gpointer webkit_dom_node_iterator_get_reference_node (gpointer it) { return wk_ptr (it, "referencenode") ? wk_ptr (it, "referencenode") : wk_ptr (it, "root"); }
void webkit_dom_node_iterator_detach (gpointer it) { }

static gboolean
shown (gpointer it, gpointer node)
{
	gulong what = wk_int (it, "whattoshow");

	return !what || (what & (1ul << (wk_int (node, "node-type") - 1)));
}

static gpointer
following (gpointer node, gpointer root)
{
	GPtrArray *children = wk_children (node);

	if (children->len)
		return g_ptr_array_index (children, 0);
	for (; node && node != root; node = wk_ptr (node, "parent-node")) {
		GPtrArray *siblings = wk_children (wk_ptr (node, "parent-node"));
		guint index;

		if (g_ptr_array_find (siblings, node, &index) && index + 1 < siblings->len)
			return g_ptr_array_index (siblings, index + 1);
	}
	return NULL;
}

static gpointer
preceding (gpointer node, gpointer root)
{
	GPtrArray *siblings;
	guint index;

	if (node == root || !wk_ptr (node, "parent-node"))
		return NULL;
	siblings = wk_children (wk_ptr (node, "parent-node"));
	if (!g_ptr_array_find (siblings, node, &index) || !index)
		return wk_ptr (node, "parent-node");
	for (node = g_ptr_array_index (siblings, index - 1); wk_children (node)->len;)
		node = g_ptr_array_index (wk_children (node), wk_children (node)->len - 1);
	return node;
}

static gpointer
walk (gpointer it, gboolean forward)
{
	gpointer root = wk_ptr (it, "root"), node = webkit_dom_node_iterator_get_reference_node (it);
	gboolean before = wk_ptr (it, "referencenode") ? wk_bool (it, "pointerbeforereferencenode") : TRUE;

	if (!root)
		return NULL;
	for (;;) {
		if (forward != before)
			node = forward ? following (node, root) : preceding (node, root);
		before = !forward;
		if (!node)
			return NULL;
		if (shown (it, node))
			break;
	}
	wk_set_ptr (it, "referencenode", node);
	wk_set_bool (it, "pointerbeforereferencenode", before);
	return node;
}

gpointer webkit_dom_node_iterator_next_node (gpointer it, GError **error) { return walk (it, TRUE); }
gpointer webkit_dom_node_iterator_previous_node (gpointer it, GError **error) { return walk (it, FALSE); }

WK_STR_GET (webkit_dom_document_type_get_internal_subset, "internalsubset")
WK_STR_GET (webkit_dom_document_type_get_name, "name")
WK_STR_GET (webkit_dom_document_type_get_public_id, "publicid")
WK_STR_GET (webkit_dom_document_type_get_system_id, "systemid")
ATTR_BOOL_GET (webkit_dom_node_iterator_get_expand_entity_references, "expandentityreferences")
WK_OBJ_GET (webkit_dom_node_iterator_get_filter, "filter", webkit_dom_node_filter_get_type ())
ATTR_BOOL_GET (webkit_dom_node_iterator_get_pointer_before_reference_node, "pointerbeforereferencenode")
ATTR_NUM_GET (webkit_dom_node_iterator_get_what_to_show, gulong, "whattoshow")
ATTR_BOOL (webkit_dom_shadow_root, apply_author_styles, "applyauthorstyles")
ATTR_BOOL (webkit_dom_shadow_root, reset_style_inheritance, "resetstyleinheritance")
WK_OBJ_GET (webkit_dom_shadow_root_get_selection, "selection", webkit_dom_dom_selection_get_type ())
