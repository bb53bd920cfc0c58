/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): the back-forward list and its history items.
 * It renders nothing and runs no script; see README.md. */
#include "webkitgtk.h"

gpointer webkit_web_view_get_back_forward_list (gpointer view);
void wk_load_item (gpointer view, gpointer item);

/* The list's items, oldest first, and the index of the current one. */
typedef struct {
	GPtrArray *items;
	int current;
} History;

static History *
history (gpointer list)
{
	History *h = g_object_get_data (list, "webkit-standin-history");

	if (!h) {
		h = g_new0 (History, 1);
		h->items = g_ptr_array_new_with_free_func (g_object_unref);
		h->current = -1;
		g_object_set_data (list, "webkit-standin-history", h);
		if (!wk_get (list, "limit"))
			wk_set_int (list, "limit", 100);
	}
	return h;
}

static gpointer
nth (History *h, int index)
{
	int i = h->current + index;

	return i >= 0 && i < (int) h->items->len ? g_ptr_array_index (h->items, i) : NULL;
}

void
webkit_web_back_forward_list_add_item (gpointer list, gpointer item)
{
	History *h = history (list);

	g_ptr_array_set_size (h->items, h->current + 1);
	g_ptr_array_add (h->items, g_object_ref (item));
	while ((gint64) h->items->len > wk_int (list, "limit") && h->items->len > 1)
		g_ptr_array_remove_index (h->items, 0);
	h->current = h->items->len - 1;
}

void
webkit_web_back_forward_list_clear (gpointer list)
{
	History *h = history (list);
	gpointer current = nth (h, 0);

	if (current)
		g_object_ref (current);
	g_ptr_array_set_size (h->items, 0);
	h->current = -1;
	if (current) {
		g_ptr_array_add (h->items, current);
		h->current = 0;
	}
}

gboolean
webkit_web_back_forward_list_contains_item (gpointer list, gpointer item)
{
	return g_ptr_array_find (history (list)->items, item, NULL);
}

gpointer
webkit_web_back_forward_list_get_nth_item (gpointer list, int index)
{
	return nth (history (list), index);
}

gpointer webkit_web_back_forward_list_get_current_item (gpointer list) { return nth (history (list), 0); }
gpointer webkit_web_back_forward_list_get_back_item (gpointer list) { return nth (history (list), -1); }
gpointer webkit_web_back_forward_list_get_forward_item (gpointer list) { return nth (history (list), 1); }
int webkit_web_back_forward_list_get_back_length (gpointer list) { return MAX (history (list)->current, 0); }

int
webkit_web_back_forward_list_get_forward_length (gpointer list)
{
	History *h = history (list);

	return h->items->len - h->current - 1;
}

/* Items nearest the current one first; the list is the caller's, the items stay the history's. */
static GList *
list_with_limit (gpointer list, int step, int limit)
{
	History *h = history (list);
	GList *items = NULL;

	for (int i = 1; i <= limit && nth (h, i * step); i++)
		items = g_list_append (items, nth (h, i * step));
	return items;
}

GList *webkit_web_back_forward_list_get_back_list_with_limit (gpointer list, int limit) { return list_with_limit (list, -1, limit); }
GList *webkit_web_back_forward_list_get_forward_list_with_limit (gpointer list, int limit) { return list_with_limit (list, 1, limit); }
WK_NUM (webkit_web_back_forward_list, limit, int, "limit")

void
webkit_web_back_forward_list_go_to_item (gpointer list, gpointer item)
{
	History *h = history (list);
	guint index;

	if (g_ptr_array_find (h->items, item, &index))
		h->current = index;
}

void
webkit_web_back_forward_list_go_back (gpointer list)
{
	History *h = history (list);

	if (nth (h, -1))
		h->current--;
}

void
webkit_web_back_forward_list_go_forward (gpointer list)
{
	History *h = history (list);

	if (nth (h, 1))
		h->current++;
}

WK_CSTR_GET (webkit_web_history_item_get_uri, "uri")
WK_CSTR_GET (webkit_web_history_item_get_title, "title")

/* The view moves within its list and loads the item it arrives at. */

gboolean
webkit_web_view_can_go_back_or_forward (gpointer view, int steps)
{
	return nth (history (webkit_web_view_get_back_forward_list (view)), steps) != NULL;
}

gboolean webkit_web_view_can_go_back (gpointer view) { return webkit_web_view_can_go_back_or_forward (view, -1); }
gboolean webkit_web_view_can_go_forward (gpointer view) { return webkit_web_view_can_go_back_or_forward (view, 1); }

gboolean
webkit_web_view_go_to_back_forward_item (gpointer view, gpointer item)
{
	gpointer list = webkit_web_view_get_back_forward_list (view);

	if (!item || !webkit_web_back_forward_list_contains_item (list, item))
		return FALSE;
	webkit_web_back_forward_list_go_to_item (list, item);
	wk_load_item (view, item);
	return TRUE;
}

void
webkit_web_view_go_back_or_forward (gpointer view, int steps)
{
	webkit_web_view_go_to_back_forward_item (view, nth (history (webkit_web_view_get_back_forward_list (view)), steps));
}

void webkit_web_view_go_back (gpointer view) { webkit_web_view_go_back_or_forward (view, -1); }
void webkit_web_view_go_forward (gpointer view) { webkit_web_view_go_back_or_forward (view, 1); }
