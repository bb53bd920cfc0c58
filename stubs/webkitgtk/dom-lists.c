/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): token lists, string lists and the lists
 * of the window's objects (plugins, named flows, files, gamepads, performance entries). A list of objects keeps its
 * items as its children (wk_children); a token list works on its space-separated value. See README.md. */
#include "webkitgtk.h"


static gpointer
item (gpointer list, gulong index)
{
	GPtrArray *items = wk_children (list);

	return index < items->len ? g_ptr_array_index (items, index) : NULL;
}

static gpointer
named_item (gpointer list, const char *name)
{
	GPtrArray *items = wk_children (list);

	for (guint i = 0; i < items->len; i++)
		if (!g_strcmp0 (wk_str (g_ptr_array_index (items, i), "name"), name))
			return g_ptr_array_index (items, i);
	return NULL;
}

#define LIST(prefix) \
	gulong prefix##_get_length (gpointer self) { return wk_children (self)->len; } \
	gpointer prefix##_item (gpointer self, gulong index) { return item (self, index); }
#define NAMED_LIST(prefix) LIST (prefix) \
	gpointer prefix##_named_item (gpointer self, const char *name) { return named_item (self, name); }

LIST (webkit_dom_file_list)
LIST (webkit_dom_gamepad_list)
LIST (webkit_dom_performance_entry_list)
NAMED_LIST (webkit_dom_dom_named_flow_collection)
NAMED_LIST (webkit_dom_dom_plugin_array)
NAMED_LIST (webkit_dom_dom_plugin)	/* a plugin lists its mime types */
WK_STR_GET (webkit_dom_dom_plugin_get_name, "name")
WK_STR_GET (webkit_dom_dom_plugin_get_filename, "filename")
WK_STR_GET (webkit_dom_dom_plugin_get_description, "description")

/* The stand-in loads no plugins: there is nothing to find again. */
void
webkit_dom_dom_plugin_array_refresh (gpointer self, gboolean reload)
{
}

/* A string list keeps its strings as a NULL-terminated vector. */
static char **
strings (gpointer self)
{
	return g_object_get_data (self, "webkit-standin-strings");
}

gulong
webkit_dom_dom_string_list_get_length (gpointer self)
{
	return strings (self) ? g_strv_length (strings (self)) : 0;
}

char *
webkit_dom_dom_string_list_item (gpointer self, gulong index)
{
	return index < webkit_dom_dom_string_list_get_length (self) ? g_strdup (strings (self)[index]) : NULL;
}

gboolean
webkit_dom_dom_string_list_contains (gpointer self, const char *s)
{
	return strings (self) && g_strv_contains ((const char * const *) strings (self), s);
}

/* A token list reads and writes its value: an attribute of its element, or its own "value". */
static const char *
value_key (gpointer self, gpointer *holder)
{
	*holder = wk_ptr (self, "owner") ? wk_ptr (self, "owner") : self;
	return *holder == self ? "value" : wk_str (self, "attribute");
}

char *
webkit_dom_dom_settable_token_list_get_value (gpointer self)
{
	gpointer holder;
	const char *key = value_key (self, &holder);

	return g_strdup (wk_str (holder, key) ? wk_str (holder, key) : "");
}

void
webkit_dom_dom_settable_token_list_set_value (gpointer self, const char *value)
{
	gpointer holder;
	const char *key = value_key (self, &holder);

	wk_set_str (holder, key, value);
}

/* The distinct tokens of the value, in order. */
static GPtrArray *
tokens (gpointer self)
{
	char *value = webkit_dom_dom_settable_token_list_get_value (self);
	char **parts = g_strsplit_set (value, " \t\n\r\f", -1);
	GPtrArray *list = g_ptr_array_new_with_free_func (g_free);

	for (char **p = parts; *p; p++)
		if (**p && !g_ptr_array_find_with_equal_func (list, *p, g_str_equal, NULL))
			g_ptr_array_add (list, g_strdup (*p));
	g_strfreev (parts);
	g_free (value);
	return list;
}

static void
set_tokens (gpointer self, GPtrArray *list)
{
	char *value;

	g_ptr_array_add (list, NULL);
	value = g_strjoinv (" ", (char **) list->pdata);
	webkit_dom_dom_settable_token_list_set_value (self, value);
	g_free (value);
	g_ptr_array_unref (list);
}

static gboolean
valid (const char *token, GError **error)
{
	if (!token || !*token)
		wk_dom_error (error, "SyntaxError", "the token is empty");
	else if (strpbrk (token, " \t\n\r\f"))
		wk_dom_error (error, "InvalidCharacterError", "the token contains a space");
	else
		return TRUE;
	return FALSE;
}

gulong
webkit_dom_dom_token_list_get_length (gpointer self)
{
	GPtrArray *list = tokens (self);
	gulong length = list->len;

	g_ptr_array_unref (list);
	return length;
}

char *
webkit_dom_dom_token_list_item (gpointer self, gulong index)
{
	GPtrArray *list = tokens (self);
	char *token = index < list->len ? g_strdup (g_ptr_array_index (list, index)) : NULL;

	g_ptr_array_unref (list);
	return token;
}

gboolean
webkit_dom_dom_token_list_contains (gpointer self, const char *token, GError **error)
{
	GPtrArray *list;
	gboolean found;

	if (!valid (token, error))
		return FALSE;
	list = tokens (self);
	found = g_ptr_array_find_with_equal_func (list, token, g_str_equal, NULL);
	g_ptr_array_unref (list);
	return found;
}

void
webkit_dom_dom_token_list_add (gpointer self, const char *token, GError **error)
{
	GPtrArray *list;

	if (!valid (token, error))
		return;
	list = tokens (self);
	if (!g_ptr_array_find_with_equal_func (list, token, g_str_equal, NULL))
		g_ptr_array_add (list, g_strdup (token));
	set_tokens (self, list);
}

void
webkit_dom_dom_token_list_remove (gpointer self, const char *token, GError **error)
{
	GPtrArray *list;
	guint index;

	if (!valid (token, error))
		return;
	list = tokens (self);
	if (g_ptr_array_find_with_equal_func (list, token, g_str_equal, &index))
		g_ptr_array_remove_index (list, index);
	set_tokens (self, list);
}

/* As in WebKitGTK 1.x, force is always given: true adds the token, false removes it; the result is force. */
gboolean
webkit_dom_dom_token_list_toggle (gpointer self, const char *token, gboolean force, GError **error)
{
	if (force)
		webkit_dom_dom_token_list_add (self, token, error);
	else
		webkit_dom_dom_token_list_remove (self, token, error);
	return force;
}
