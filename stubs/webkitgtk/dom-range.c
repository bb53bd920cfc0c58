/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): ranges, the selection and XPath results.
 * Boundary points are (node, offset) pairs compared in tree order over the stand-in's DOM tree (dom.c);
 * no layout, so what moves by lines or words has no effect. See README.md. */
#include "webkitgtk.h"

GType webkit_dom_document_fragment_get_type (void);
GType webkit_dom_node_get_type (void);
GType webkit_dom_range_get_type (void);
GType webkit_dom_object_get_type (void);

/* Tree order */

static gpointer
parent_of (gpointer node)
{
	return node ? wk_ptr (node, "parent-node") : NULL;
}

static glong
index_of (gpointer node)
{
	guint index = 0;

	g_ptr_array_find (wk_children (parent_of (node)), node, &index);
	return index;
}

static glong
node_length (gpointer node)
{
	glong type = wk_int (node, "node-type");

	if (type == 3 || type == 4 || type == 7 || type == 8)
		return g_utf8_strlen (wk_str (node, "data") ? wk_str (node, "data") : "", -1);
	return wk_children (node)->len;
}

static gboolean
contains (gpointer ancestor, gpointer node)
{
	for (; node; node = parent_of (node))
		if (node == ancestor)
			return TRUE;
	return FALSE;
}

/* -1, 0 or 1 as (a, oa) is before, at or after (b, ob); 2 if they are in different trees. */
static int
compare (gpointer a, glong oa, gpointer b, glong ob)
{
	if (!a || !b || a == b)
		return a != b ? 2 : oa < ob ? -1 : oa > ob;
	for (gpointer c = b; parent_of (c); c = parent_of (c))
		if (parent_of (c) == a)
			return oa <= index_of (c) ? -1 : 1;
	for (gpointer c = a; parent_of (c); c = parent_of (c))
		if (parent_of (c) == b)
			return index_of (c) < ob ? -1 : 1;
	for (gpointer c = a; parent_of (c); c = parent_of (c))
		if (contains (parent_of (c), b)) {
			gpointer d = b;

			while (parent_of (d) != parent_of (c))
				d = parent_of (d);
			return index_of (c) < index_of (d) ? -1 : 1;
		}
	return 2;
}

static gboolean
check_point (gpointer node, glong offset, GError **error)
{
	if (!node)
		return wk_dom_error (error, "NotFoundError", "no node given");
	if (offset < 0 || offset > node_length (node))
		return wk_dom_error (error, "IndexSizeError", "the offset is past the end of the node");
	return TRUE;
}

/* Ranges: the boundaries, and what follows from them, in the store that the range's properties read. */

#define START(r) wk_ptr (r, "start"), wk_int (r, "start-offset")
#define END(r) wk_ptr (r, "end"), wk_int (r, "end-offset")

static void
set_point (gpointer range, const char *which, gpointer node, glong offset)
{
	char *container = g_strconcat (which, "-container", NULL), *off = g_strconcat (which, "-offset", NULL);
	gpointer ancestor;

	wk_set_ptr (range, which, node);
	wk_set_obj (range, container, node);
	wk_set_int (range, off, offset);
	g_free (container);
	g_free (off);
	for (ancestor = wk_ptr (range, "start"); ancestor && !contains (ancestor, wk_ptr (range, "end")); ancestor = parent_of (ancestor))
		;
	wk_set_obj (range, "common-ancestor-container", ancestor);
	wk_set_bool (range, "collapsed", compare (START (range), END (range)) == 0);
}

static gboolean
alive (gpointer range, GError **error)
{
	return wk_bool (range, "detached") ? wk_dom_error (error, "InvalidStateError", "the range is detached") : TRUE;
}

void
webkit_dom_range_set_start (gpointer self, gpointer node, glong offset, GError **error)
{
	if (!alive (self, error) || !check_point (node, offset, error))
		return;
	set_point (self, "start", node, offset);
	if (!wk_ptr (self, "end") || compare (START (self), END (self)) > 0)
		set_point (self, "end", node, offset);
}

void
webkit_dom_range_set_end (gpointer self, gpointer node, glong offset, GError **error)
{
	if (!alive (self, error) || !check_point (node, offset, error))
		return;
	set_point (self, "end", node, offset);
	if (!wk_ptr (self, "start") || compare (START (self), END (self)) > 0)
		set_point (self, "start", node, offset);
}

static gpointer
parent_checked (gpointer node, GError **error)
{
	if (!node)
		wk_dom_error (error, "NotFoundError", "no node given");
	else if (!parent_of (node))
		wk_dom_error (error, "InvalidNodeTypeError", "the node has no parent");
	return node ? parent_of (node) : NULL;
}

void
webkit_dom_range_set_start_before (gpointer self, gpointer node, GError **error)
{
	if (parent_checked (node, error))
		webkit_dom_range_set_start (self, parent_of (node), index_of (node), error);
}

void
webkit_dom_range_set_start_after (gpointer self, gpointer node, GError **error)
{
	if (parent_checked (node, error))
		webkit_dom_range_set_start (self, parent_of (node), index_of (node) + 1, error);
}

void
webkit_dom_range_set_end_before (gpointer self, gpointer node, GError **error)
{
	if (parent_checked (node, error))
		webkit_dom_range_set_end (self, parent_of (node), index_of (node), error);
}

void
webkit_dom_range_set_end_after (gpointer self, gpointer node, GError **error)
{
	if (parent_checked (node, error))
		webkit_dom_range_set_end (self, parent_of (node), index_of (node) + 1, error);
}

void
webkit_dom_range_select_node (gpointer self, gpointer node, GError **error)
{
	if (parent_checked (node, error) && alive (self, error)) {
		set_point (self, "start", parent_of (node), index_of (node));
		set_point (self, "end", parent_of (node), index_of (node) + 1);
	}
}

void
webkit_dom_range_select_node_contents (gpointer self, gpointer node, GError **error)
{
	if (check_point (node, 0, error) && alive (self, error)) {
		set_point (self, "start", node, 0);
		set_point (self, "end", node, node_length (node));
	}
}

void
webkit_dom_range_collapse (gpointer self, gboolean to_start, GError **error)
{
	if (!alive (self, error))
		return;
	if (to_start)
		set_point (self, "end", START (self));
	else
		set_point (self, "start", END (self));
}

void
webkit_dom_range_detach (gpointer self, GError **error)
{
	if (alive (self, error))
		wk_set_bool (self, "detached", TRUE);
}

gboolean
webkit_dom_range_get_collapsed (gpointer self, GError **error)
{
	return alive (self, error) && wk_bool (self, "collapsed");
}

#define RANGE_GET(prop, ctype, read) \
	ctype webkit_dom_range_get_##prop (gpointer self, GError **error) { return alive (self, error) ? (ctype) read : 0; }
RANGE_GET (start_container, gpointer, wk_obj (self, "start-container", webkit_dom_node_get_type ()))
RANGE_GET (end_container, gpointer, wk_obj (self, "end-container", webkit_dom_node_get_type ()))
RANGE_GET (start_offset, glong, wk_int (self, "start-offset"))
RANGE_GET (end_offset, glong, wk_int (self, "end-offset"))
RANGE_GET (common_ancestor_container, gpointer, wk_obj (self, "common-ancestor-container", webkit_dom_node_get_type ()))

/* A new object handed out unowned stays alive in the store of the object that made it. */
static gpointer
keep (gpointer owner, const char *key, gpointer object)
{
	wk_set_obj (owner, key, object);
	g_object_unref (object);
	return object;
}

gpointer
webkit_dom_range_clone_range (gpointer self, GError **error)
{
	gpointer clone;

	if (!alive (self, error))
		return NULL;
	clone = g_object_new (webkit_dom_range_get_type (), NULL);
	set_point (clone, "start", START (self));
	set_point (clone, "end", END (self));
	return keep (self, "clone", clone);
}

/* START_TO_START 0, START_TO_END 1, END_TO_END 2, END_TO_START 3 */
gshort
webkit_dom_range_compare_boundary_points (gpointer self, gushort how, gpointer source, GError **error)
{
	int result;

	if (!alive (self, error))
		return 0;
	if (!source)
		return wk_dom_error (error, "NotFoundError", "no range given");
	if (how > 3)
		return wk_dom_error (error, "NotSupportedError", "unknown comparison");
	if (how == 0)
		result = compare (START (self), START (source));
	else if (how == 1)
		result = compare (END (self), START (source));
	else if (how == 2)
		result = compare (END (self), END (source));
	else
		result = compare (START (self), END (source));
	if (result == 2)
		return wk_dom_error (error, "WrongDocumentError", "the ranges are in different documents");
	return result;
}

gshort
webkit_dom_range_compare_point (gpointer self, gpointer node, glong offset, GError **error)
{
	if (!alive (self, error) || !check_point (node, offset, error))
		return 0;
	if (compare (node, offset, START (self)) == 2)
		return wk_dom_error (error, "WrongDocumentError", "the node is in another document");
	if (compare (node, offset, START (self)) < 0)
		return -1;
	return compare (node, offset, END (self)) > 0;
}

gboolean
webkit_dom_range_is_point_in_range (gpointer self, gpointer node, glong offset, GError **error)
{
	return webkit_dom_range_compare_point (self, node, offset, error) == 0 && !(error && *error);
}

gboolean
webkit_dom_range_intersects_node (gpointer self, gpointer node, GError **error)
{
	gpointer parent;

	if (!alive (self, error) || !node)
		return node ? FALSE : wk_dom_error (error, "NotFoundError", "no node given");
	if (!(parent = parent_of (node)))
		return TRUE;
	return compare (parent, index_of (node), END (self)) < 0 && compare (parent, index_of (node) + 1, START (self)) > 0;
}

/* NODE_BEFORE 0, NODE_AFTER 1, NODE_BEFORE_AND_AFTER 2, NODE_INSIDE 3 */
gshort
webkit_dom_range_compare_node (gpointer self, gpointer node, GError **error)
{
	gboolean before, after;

	if (!alive (self, error) || !parent_checked (node, error))
		return 0;
	before = compare (parent_of (node), index_of (node), START (self)) < 0;
	after = compare (parent_of (node), index_of (node) + 1, END (self)) > 0;
	return before && after ? 2 : before ? 0 : after ? 1 : 3;
}

/* The text of the text nodes within the boundaries. */
static void
range_text (gpointer self, gpointer node, GString *text)
{
	GPtrArray *children = wk_children (node);

	if (wk_int (node, "node-type") == 3 || wk_int (node, "node-type") == 4) {
		const char *data = wk_str (node, "data") ? wk_str (node, "data") : "";
		glong from = node == wk_ptr (self, "start") ? wk_int (self, "start-offset") : 0;
		glong to = node == wk_ptr (self, "end") ? wk_int (self, "end-offset") : node_length (node);

		if (compare (node, 0, END (self)) < 0 && compare (node, node_length (node), START (self)) > 0 && from < to)
			g_string_append_len (text, g_utf8_offset_to_pointer (data, from), g_utf8_offset_to_pointer (data, to) - g_utf8_offset_to_pointer (data, from));
	}
	for (guint i = 0; i < children->len; i++)
		range_text (self, g_ptr_array_index (children, i), text);
}

char *
webkit_dom_range_to_string (gpointer self, GError **error)
{
	GString *text = g_string_new (NULL);
	gpointer top = wk_ptr (self, "start");

	if (!alive (self, error))
		return g_string_free (text, TRUE);
	while (top && parent_of (top))
		top = parent_of (top);
	if (top)
		range_text (self, top, text);
	return g_string_free (text, FALSE);
}

char *
webkit_dom_range_get_text (gpointer self)
{
	return webkit_dom_range_to_string (self, NULL);
}

/* Contents: the characters of a text container; or the children of the common container that lie wholly
 * between the boundaries, with the cut parts of text nodes at either end. */
static gpointer
node_clone (gpointer node)
{
	gpointer copy = g_object_new (G_OBJECT_TYPE (node), NULL);
	GPtrArray *children = wk_children (node);
	const char *keys[] = { "node-type", "node-name", "tag-name", "data", "owner-document", "id", "class", NULL };

	for (int i = 0; keys[i]; i++)
		if (wk_get (node, keys[i]))
			wk_put (copy, keys[i], wk_get (node, keys[i]));
	wk_set_ptr (copy, "parent-node", NULL);
	for (guint i = 0; i < children->len; i++) {
		gpointer child = node_clone (g_ptr_array_index (children, i));

		wk_insert (copy, child, NULL);
		g_object_unref (child);
	}
	return copy;
}

static gpointer
fragment_new (gpointer self)
{
	gpointer fragment = g_object_new (webkit_dom_document_fragment_get_type (), NULL);

	wk_set_int (fragment, "node-type", 11);
	wk_set_str (fragment, "node-name", "#document-fragment");
	return keep (self, "fragment", fragment);
}

static gboolean
is_text (gpointer node)
{
	return wk_int (node, "node-type") == 3 || wk_int (node, "node-type") == 4;
}

/* The characters from..to of a text node: copied into the fragment, removed from the node, or both. */
static void
cut_text (gpointer node, glong from, glong to, gpointer fragment, gboolean remove)
{
	const char *data = wk_str (node, "data") ? wk_str (node, "data") : "";
	const char *a = g_utf8_offset_to_pointer (data, from), *b = g_utf8_offset_to_pointer (data, to);
	char *cut = g_strndup (a, b - a), *rest = g_strdup_printf ("%.*s%s", (int) (a - data), data, b);

	if (fragment) {
		gpointer text = wk_text_new (wk_ptr (node, "owner-document"), cut);

		wk_insert (fragment, text, NULL);
		g_object_unref (text);
	}
	if (remove)
		wk_set_str (node, "data", rest);
	g_free (cut);
	g_free (rest);
}

static gpointer
contents (gpointer self, gboolean take, gboolean remove, GError **error)
{
	gpointer fragment = take ? fragment_new (self) : NULL, container = wk_obj (self, "common-ancestor-container", webkit_dom_node_get_type ());
	gpointer start = wk_ptr (self, "start"), end = wk_ptr (self, "end");
	glong from, to;

	if (!alive (self, error) || !start)
		return fragment;
	if (is_text (container)) {
		cut_text (container, wk_int (self, "start-offset"), wk_int (self, "end-offset"), fragment, remove);
		if (remove)
			webkit_dom_range_collapse (self, TRUE, NULL);
		return fragment;
	}
	from = start == container ? wk_int (self, "start-offset") : 0;
	to = end == container ? wk_int (self, "end-offset") : 0;
	for (gpointer c = start; c != container; c = parent_of (c))
		from = index_of (c) + 1;
	for (gpointer c = end; c != container; c = parent_of (c))
		to = index_of (c);
	if (start != container && is_text (start))
		cut_text (start, wk_int (self, "start-offset"), node_length (start), fragment, remove);
	for (glong i = from; i < to; i++) {
		gpointer child = g_ptr_array_index (wk_children (container), remove ? from : i);

		if (fragment && remove)
			wk_insert (fragment, child, NULL);
		else if (fragment) {
			gpointer copy = node_clone (child);

			wk_insert (fragment, copy, NULL);
			g_object_unref (copy);
		} else
			wk_remove (container, child);
	}
	if (end != container && is_text (end))
		cut_text (end, 0, wk_int (self, "end-offset"), fragment, remove);
	if (remove) {
		set_point (self, "start", container, from);
		set_point (self, "end", container, from);
	}
	return fragment;
}

gpointer
webkit_dom_range_clone_contents (gpointer self, GError **error)
{
	return contents (self, TRUE, FALSE, error);
}

gpointer
webkit_dom_range_extract_contents (gpointer self, GError **error)
{
	return contents (self, TRUE, TRUE, error);
}

void
webkit_dom_range_delete_contents (gpointer self, GError **error)
{
	contents (self, FALSE, TRUE, error);
}

/* Inserts at the start boundary, splitting a text container there. */
void
webkit_dom_range_insert_node (gpointer self, gpointer node, GError **error)
{
	gpointer container = wk_ptr (self, "start"), before = NULL;
	glong offset = wk_int (self, "start-offset");
	gboolean collapsed = wk_bool (self, "collapsed");

	if (!alive (self, error))
		return;
	if (!node || !container) {
		wk_dom_error (error, "NotFoundError", "no node or no boundary");
		return;
	}
	if (contains (node, container)) {
		wk_dom_error (error, "HierarchyRequestError", "the node contains the range");
		return;
	}
	if (wk_int (container, "node-type") == 3 && parent_of (container)) {
		const char *data = wk_str (container, "data") ? wk_str (container, "data") : "";
		char *head = g_strndup (data, g_utf8_offset_to_pointer (data, offset) - data);
		GPtrArray *siblings = wk_children (parent_of (container));
		glong next = index_of (container) + 1;

		before = wk_text_new (wk_ptr (container, "owner-document"), g_utf8_offset_to_pointer (data, offset));
		wk_insert (parent_of (container), before, next < (glong) siblings->len ? g_ptr_array_index (siblings, next) : NULL);
		g_object_unref (before);
		wk_set_str (container, "data", head);
		g_free (head);
		container = parent_of (container);
	} else if (offset < (glong) wk_children (container)->len)
		before = g_ptr_array_index (wk_children (container), offset);
	wk_insert (container, node, before);
	if (collapsed)
		set_point (self, "end", container, index_of (node) + 1);
}

void
webkit_dom_range_surround_contents (gpointer self, gpointer parent, GError **error)
{
	gpointer fragment;

	if (!parent) {
		wk_dom_error (error, "NotFoundError", "no node given");
		return;
	}
	fragment = webkit_dom_range_extract_contents (self, error);
	if (!fragment)
		return;
	while (wk_children (fragment)->len)
		wk_insert (parent, g_ptr_array_index (wk_children (fragment), 0), NULL);
	webkit_dom_range_insert_node (self, parent, error);
	webkit_dom_range_select_node (self, parent, error);
}

/* The markup read the way a loaded page is read. */
gpointer
webkit_dom_range_create_contextual_fragment (gpointer self, const char *html, GError **error)
{
	gpointer fragment = fragment_new (self), holder = g_object_new (webkit_dom_object_get_type (), NULL), document;

	wk_set_str (holder, "content", html);
	document = wk_frame_document (holder);
	while (wk_children (document)->len)
		wk_insert (fragment, g_ptr_array_index (wk_children (document), 0), NULL);
	keep (fragment, "parsed-from", holder);
	return fragment;
}

/* Moving by words or sentences needs layout: no effect. */
void
webkit_dom_range_expand (gpointer self, const char *unit, GError **error)
{
	alive (self, error);
}

/* The selection: an anchor and a focus, and at most one range between them. */

static gpointer
selection_range (gpointer self)
{
	return wk_bool (self, "has-range") ? wk_obj (self, "range", webkit_dom_range_get_type ()) : NULL;
}

static void
set_selection (gpointer self, gpointer anchor, glong anchor_offset, gpointer focus, glong focus_offset)
{
	gpointer range = wk_obj (self, "range", webkit_dom_range_get_type ());
	gboolean backward = anchor && compare (anchor, anchor_offset, focus, focus_offset) == 1;

	wk_set_bool (self, "has-range", anchor != NULL);
	wk_set_ptr (self, "anchor", anchor);
	wk_set_int (self, "anchor-offset", anchor_offset);
	wk_set_ptr (self, "focus", focus);
	wk_set_int (self, "focus-offset", focus_offset);
	wk_set_str (self, "type", !anchor ? "None" : anchor == focus && anchor_offset == focus_offset ? "Caret" : "Range");
	if (anchor) {
		set_point (range, "start", backward ? focus : anchor, backward ? focus_offset : anchor_offset);
		set_point (range, "end", backward ? anchor : focus, backward ? anchor_offset : focus_offset);
	}
}

#define SEL_GET(prop, ctype, key) ctype webkit_dom_dom_selection_get_##prop (gpointer self) { return (ctype) key; }
SEL_GET (anchor_node, gpointer, wk_ptr (self, "anchor"))
SEL_GET (base_node, gpointer, wk_ptr (self, "anchor"))
SEL_GET (focus_node, gpointer, wk_ptr (self, "focus"))
SEL_GET (extent_node, gpointer, wk_ptr (self, "focus"))
SEL_GET (anchor_offset, glong, wk_int (self, "anchor-offset"))
SEL_GET (base_offset, glong, wk_int (self, "anchor-offset"))
SEL_GET (focus_offset, glong, wk_int (self, "focus-offset"))
SEL_GET (extent_offset, glong, wk_int (self, "focus-offset"))
SEL_GET (range_count, glong, (selection_range (self) ? 1 : 0))
SEL_GET (is_collapsed, gboolean, (!selection_range (self) || wk_bool (selection_range (self), "collapsed")))

void
webkit_dom_dom_selection_collapse (gpointer self, gpointer node, glong offset, GError **error)
{
	if (!node)
		set_selection (self, NULL, 0, NULL, 0);
	else if (check_point (node, offset, error))
		set_selection (self, node, offset, node, offset);
}

void
webkit_dom_dom_selection_set_position (gpointer self, gpointer node, glong offset, GError **error)
{
	webkit_dom_dom_selection_collapse (self, node, offset, error);
}

void
webkit_dom_dom_selection_extend (gpointer self, gpointer node, glong offset, GError **error)
{
	if (!selection_range (self))
		wk_dom_error (error, "InvalidStateError", "the selection has no range");
	else if (check_point (node, offset, error))
		set_selection (self, wk_ptr (self, "anchor"), wk_int (self, "anchor-offset"), node, offset);
}

void
webkit_dom_dom_selection_set_base_and_extent (gpointer self, gpointer base, glong base_offset, gpointer extent, glong extent_offset, GError **error)
{
	if (check_point (base, base_offset, error) && check_point (extent, extent_offset, error))
		set_selection (self, base, base_offset, extent, extent_offset);
}

void
webkit_dom_dom_selection_select_all_children (gpointer self, gpointer node, GError **error)
{
	if (check_point (node, 0, error))
		set_selection (self, node, 0, node, node_length (node));
}

void
webkit_dom_dom_selection_collapse_to_start (gpointer self, GError **error)
{
	gpointer range = selection_range (self);

	if (!range)
		wk_dom_error (error, "InvalidStateError", "the selection has no range");
	else
		set_selection (self, START (range), START (range));
}

void
webkit_dom_dom_selection_collapse_to_end (gpointer self, GError **error)
{
	gpointer range = selection_range (self);

	if (!range)
		wk_dom_error (error, "InvalidStateError", "the selection has no range");
	else
		set_selection (self, END (range), END (range));
}

/* A selection holds one range: adding one to an empty selection selects it, to a non-empty one does nothing. */
void
webkit_dom_dom_selection_add_range (gpointer self, gpointer range)
{
	if (range && !selection_range (self) && wk_ptr (range, "start"))
		set_selection (self, START (range), END (range));
}

void
webkit_dom_dom_selection_remove_all_ranges (gpointer self)
{
	set_selection (self, NULL, 0, NULL, 0);
}

void
webkit_dom_dom_selection_empty (gpointer self)
{
	webkit_dom_dom_selection_remove_all_ranges (self);
}

gpointer
webkit_dom_dom_selection_get_range_at (gpointer self, glong index, GError **error)
{
	if (index < 0 || index >= webkit_dom_dom_selection_get_range_count (self)) {
		wk_dom_error (error, "IndexSizeError", "no range at the index");
		return NULL;
	}
	return selection_range (self);
}

gboolean
webkit_dom_dom_selection_contains_node (gpointer self, gpointer node, gboolean partial)
{
	gpointer range = selection_range (self);

	if (!range || !node || !parent_of (node))
		return FALSE;
	if (partial)
		return webkit_dom_range_intersects_node (range, node, NULL);
	return compare (parent_of (node), index_of (node), START (range)) >= 0 && compare (parent_of (node), index_of (node) + 1, END (range)) <= 0;
}

void
webkit_dom_dom_selection_delete_from_document (gpointer self)
{
	gpointer range = selection_range (self);

	if (range) {
		webkit_dom_range_delete_contents (range, NULL);
		set_selection (self, START (range), START (range));
	}
}

/* Moving by characters, words or lines needs layout: no effect. */
void
webkit_dom_dom_selection_modify (gpointer self, const char *alter, const char *direction, const char *granularity)
{
}

/* XPath results: the value of the type the result holds.
 * ANY 0, NUMBER 1, STRING 2, BOOLEAN 3, UNORDERED/ORDERED_NODE_ITERATOR 4/5, UNORDERED/ORDERED_NODE_SNAPSHOT 6/7,
 * ANY_UNORDERED/FIRST_ORDERED_NODE 8/9; the nodes are kept under the result. */

static gboolean
of_type (gpointer self, int a, int b, GError **error)
{
	int type = wk_int (self, "result-type");

	return type == a || type == b ? TRUE : wk_dom_error (error, "TypeError", "the result is not of that type");
}

WK_NUM_GET (webkit_dom_xpath_result_get_result_type, gushort, "result-type")
WK_BOOL_GET (webkit_dom_xpath_result_get_invalid_iterator_state, "invalid-iterator-state")

gboolean
webkit_dom_xpath_result_get_boolean_value (gpointer self, GError **error)
{
	return of_type (self, 3, 3, error) && wk_bool (self, "boolean-value");
}

double
webkit_dom_xpath_result_get_number_value (gpointer self, GError **error)
{
	return of_type (self, 1, 1, error) ? wk_double (self, "number-value") : 0;
}

char *
webkit_dom_xpath_result_get_string_value (gpointer self, GError **error)
{
	return of_type (self, 2, 2, error) ? wk_dup (self, "string-value") : NULL;
}

gpointer
webkit_dom_xpath_result_get_single_node_value (gpointer self, GError **error)
{
	return of_type (self, 8, 9, error) ? wk_obj (self, "single-node-value", webkit_dom_node_get_type ()) : NULL;
}

gulong
webkit_dom_xpath_result_get_snapshot_length (gpointer self, GError **error)
{
	return of_type (self, 6, 7, error) ? wk_children (self)->len : 0;
}

gpointer
webkit_dom_xpath_result_snapshot_item (gpointer self, gulong index, GError **error)
{
	if (!of_type (self, 6, 7, error))
		return NULL;
	return index < wk_children (self)->len ? g_ptr_array_index (wk_children (self), index) : NULL;
}

gpointer
webkit_dom_xpath_result_iterate_next (gpointer self, GError **error)
{
	glong next = wk_int (self, "iterator-position");

	if (!of_type (self, 4, 5, error))
		return NULL;
	if (wk_bool (self, "invalid-iterator-state")) {
		wk_dom_error (error, "InvalidStateError", "the document changed since the result was made");
		return NULL;
	}
	if (next >= (glong) wk_children (self)->len)
		return NULL;
	wk_set_int (self, "iterator-position", next + 1);
	return g_ptr_array_index (wk_children (self), next);
}

/* The xml prefix is bound by definition; others to what the resolver keeps under "xmlns:prefix". */
char *
webkit_dom_xpath_ns_resolver_lookup_namespace_uri (gpointer self, const char *prefix)
{
	char *key = g_strconcat ("xmlns:", prefix ? prefix : "", NULL), *uri = wk_dup (self, key);

	g_free (key);
	return !g_strcmp0 (prefix, "xml") ? (g_free (uri), g_strdup ("http://www.w3.org/XML/1998/namespace")) : uri;
}
