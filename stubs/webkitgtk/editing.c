/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): the view's editing state, text search and zoom.
 * It renders nothing and runs no script: search and marking work on the loaded page's text. See README.md. */
#include "webkitgtk.h"

#define ZOOM_STEP 0.1f

gpointer webkit_web_view_get_dom_document (gpointer view);
GType webkit_hit_test_result_get_type (void);

/* The page's text: that of its body, or of the whole document where it has none. */
static char *
page_text (gpointer view, gboolean case_sensitive)
{
	gpointer document = webkit_web_view_get_dom_document (view);
	gpointer body = wk_find (document, "tag-name", "BODY");
	char *text = wk_text_content (body ? body : document), *folded;

	if (case_sensitive)
		return text;
	folded = g_utf8_casefold (text, -1);
	g_free (text);
	return folded;
}

static char *
needle (const char *string, gboolean case_sensitive)
{
	return case_sensitive ? g_strdup (string) : g_utf8_casefold (string, -1);
}

guint
webkit_web_view_mark_text_matches (gpointer view, const gchar *string, gboolean case_sensitive, guint limit)
{
	char *text = page_text (view, case_sensitive), *s = needle (string, case_sensitive);
	guint count = 0;

	for (const char *p = *s ? strstr (text, s) : NULL; p && (!limit || count < limit); p = strstr (p + strlen (s), s))
		count++;
	wk_set_int (view, "marked-matches", count);
	g_free (text);
	g_free (s);
	return count;
}

void
webkit_web_view_unmark_text_matches (gpointer view)
{
	wk_set_int (view, "marked-matches", 0);
}

WK_BOOL_SET (webkit_web_view_set_highlight_text_matches, "highlight-text-matches")

/* Finds the next match after the current one (or the one before it), wrapping round where asked;
 * a match found becomes the selection. */
gboolean
webkit_web_view_search_text (gpointer view, const gchar *string, gboolean case_sensitive, gboolean forward, gboolean wrap)
{
	char *text = page_text (view, case_sensitive), *s = needle (string, case_sensitive);
	gint64 current = wk_get (view, "search-offset") ? wk_int (view, "search-offset") : -1;
	const char *found = NULL;

	for (const char *p = *s ? strstr (text, s) : NULL; p; p = strstr (p + 1, s)) {
		if (forward && p - text > current) {
			found = p;
			break;
		}
		if (!forward && (current < 0 || p - text < current))
			found = p;
	}
	if (!found && wrap && *s && strstr (text, s)) {
		found = strstr (text, s);
		if (!forward)
			for (const char *p = found; p; p = strstr (p + 1, s))
				found = p;
	}
	if (found) {
		wk_set_int (view, "search-offset", found - text);
		wk_set_bool (view, "has-selection", TRUE);
		g_signal_emit_by_name (view, "selection-changed");
	}
	g_free (text);
	g_free (s);
	return found != NULL;
}

void
webkit_web_view_zoom_in (gpointer view)
{
	wk_set_double (view, "zoom-level", wk_double (view, "zoom-level") + ZOOM_STEP);
}

void
webkit_web_view_zoom_out (gpointer view)
{
	double level = wk_double (view, "zoom-level") - ZOOM_STEP;

	wk_set_double (view, "zoom-level", level < ZOOM_STEP ? ZOOM_STEP : level);
}

/* Editing: the checks follow the view's editable flag, its selection and its undo and redo counts. */

WK_BOOL_GET (webkit_web_view_has_selection, "has-selection")

gboolean webkit_web_view_can_copy_clipboard (gpointer view) { return wk_bool (view, "has-selection"); }
gboolean webkit_web_view_can_cut_clipboard (gpointer view) { return wk_bool (view, "editable") && wk_bool (view, "has-selection"); }
gboolean webkit_web_view_can_paste_clipboard (gpointer view) { return wk_bool (view, "editable"); }
gboolean webkit_web_view_can_undo (gpointer view) { return wk_bool (view, "editable") && wk_int (view, "undo-count") > 0; }
gboolean webkit_web_view_can_redo (gpointer view) { return wk_bool (view, "editable") && wk_int (view, "redo-count") > 0; }

static void
edited (gpointer view, gboolean clears_selection)
{
	wk_set_int (view, "undo-count", wk_int (view, "undo-count") + 1);
	wk_set_int (view, "redo-count", 0);
	if (clears_selection) {
		wk_set_bool (view, "has-selection", FALSE);
		g_signal_emit_by_name (view, "selection-changed");
	}
	g_signal_emit_by_name (view, "user-changed-contents");
}

void
webkit_web_view_delete_selection (gpointer view)
{
	if (webkit_web_view_can_cut_clipboard (view))
		edited (view, TRUE);
}

static void
select_all (gpointer view)
{
	wk_set_bool (view, "has-selection", TRUE);
	g_signal_emit_by_name (view, "selection-changed");
}

static void
cut (gpointer view)
{
	webkit_web_view_delete_selection (view);
}

static void
paste (gpointer view)
{
	if (webkit_web_view_can_paste_clipboard (view))
		edited (view, TRUE);
}

static void
step (gpointer view, const char *from, const char *to)
{
	if (!wk_bool (view, "editable") || wk_int (view, from) <= 0)
		return;
	wk_set_int (view, from, wk_int (view, from) - 1);
	wk_set_int (view, to, wk_int (view, to) + 1);
	g_signal_emit_by_name (view, "user-changed-contents");
}

static void undo (gpointer view) { step (view, "undo-count", "redo-count"); }
static void redo (gpointer view) { step (view, "redo-count", "undo-count"); }

/* The editing commands act when their action signals are emitted, as in WebKit. */
void
wk_editing_connect (gpointer view)
{
	g_signal_connect (view, "select-all", G_CALLBACK (select_all), NULL);
	g_signal_connect (view, "cut-clipboard", G_CALLBACK (cut), NULL);
	g_signal_connect (view, "paste-clipboard", G_CALLBACK (paste), NULL);
	g_signal_connect (view, "undo", G_CALLBACK (undo), NULL);
	g_signal_connect (view, "redo", G_CALLBACK (redo), NULL);
}

gboolean
webkit_web_view_can_show_mime_type (gpointer view, const gchar *mime_type)
{
	return mime_type && (g_str_has_prefix (mime_type, "text/") || g_str_has_prefix (mime_type, "image/")
			     || g_str_has_suffix (mime_type, "+xml") || !strcmp (mime_type, "application/xml"));
}

gpointer
webkit_web_view_get_hit_test_result (gpointer view, GdkEventButton *event)
{
	return wk_obj (view, "hit-test-result", webkit_hit_test_result_get_type ());
}

void
webkit_web_view_execute_script (gpointer view, const gchar *script)
{
}
