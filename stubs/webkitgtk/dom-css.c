/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): style declarations, style sheets and their rules.
 * A declaration keeps its properties in order; a sheet keeps its rules' text, read from its <style> element's text.
 * It applies no style and renders nothing; see README.md. */
#include "webkitgtk.h"

GType webkit_dom_css_rule_get_type (void);
GType webkit_dom_css_rule_list_get_type (void);
GType webkit_dom_css_style_declaration_get_type (void);
GType webkit_dom_css_style_sheet_get_type (void);
GType webkit_dom_css_value_get_type (void);
GType webkit_dom_media_list_get_type (void);
GType webkit_dom_node_get_type (void);
GType webkit_dom_style_sheet_get_type (void);

/* Style declarations: an array of { name, value, priority } string vectors, in the order they were set.
 * An element's declaration (its inline style, or its computed style) reads the element's style attribute again
 * whenever it has changed; the inline one writes its changes back to it, the computed one refuses them. */

static void parse (gpointer self, const char *text);

static GPtrArray *
decls (gpointer self)
{
	GPtrArray *list = g_object_get_data (self, "webkit-standin-declarations");
	gpointer el = wk_ptr (self, "owner-element");

	if (!list) {
		list = g_ptr_array_new_with_free_func ((GDestroyNotify) g_strfreev);
		g_object_set_data_full (self, "webkit-standin-declarations", list, (GDestroyNotify) g_ptr_array_unref);
	}
	if (el && g_strcmp0 (wk_str (el, "style"), g_object_get_data (self, "webkit-standin-style"))) {
		g_object_set_data_full (self, "webkit-standin-style", g_strdup (wk_str (el, "style")), g_free);
		parse (self, wk_str (el, "style"));
	}
	return list;
}

static char **
decl_find (gpointer self, const char *name, guint *index)
{
	GPtrArray *list = decls (self);

	for (guint i = 0; i < list->len; i++) {
		char **d = g_ptr_array_index (list, i);

		if (name && !g_ascii_strcasecmp (d[0], name)) {
			if (index)
				*index = i;
			return d;
		}
	}
	return NULL;
}

static char *
take (gpointer self, const char *name)
{
	guint i;
	char **d = decl_find (self, name, &i);
	char *old = g_strdup (d ? d[1] : "");

	if (d)
		g_ptr_array_remove_index (decls (self), i);
	return old;
}

static void
put (gpointer self, const char *name, const char *value, const char *priority)
{
	char **d, *trimmed = g_strstrip (g_strdup (value ? value : ""));

	if (!name || !*name || (priority && *priority && g_ascii_strcasecmp (priority, "important")))
		g_free (trimmed);
	else if (!*trimmed) {
		g_free (trimmed);
		g_free (take (self, name));
	} else {
		if (!(d = decl_find (self, name, NULL))) {
			d = g_new0 (char *, 4);
			d[0] = g_ascii_strdown (name, -1);
			g_ptr_array_add (decls (self), d);
		}
		g_free (d[1]);
		g_free (d[2]);
		d[1] = trimmed;
		d[2] = g_strdup (priority && *priority ? "important" : "");
	}
}

/* "name: value [!important]; ..." replaces every property. */
static void
parse (gpointer self, const char *text)
{
	char **parts = g_strsplit (text ? text : "", ";", -1);

	g_ptr_array_set_size (decls (self), 0);
	for (char **p = parts; *p; p++) {
		char *colon = strchr (*p, ':'), *bang;

		if (!colon)
			continue;
		*colon = '\0';
		bang = strstr (colon + 1, "!important");
		if (bang)
			*bang = '\0';
		put (self, g_strstrip (*p), colon + 1, bang ? "important" : "");
	}
	g_strfreev (parts);
}

/* FALSE, with NoModificationAllowedError, for a computed style. */
static gboolean
may_change (gpointer self, GError **error)
{
	return !wk_bool (self, "read-only") || wk_dom_error (error, "NoModificationAllowedError", "a computed style can't be changed");
}

char *webkit_dom_css_style_declaration_get_css_text (gpointer self);

static void
write_back (gpointer self)
{
	char *text;

	if (!wk_ptr (self, "owner-element"))
		return;
	text = webkit_dom_css_style_declaration_get_css_text (self);
	g_object_set_data_full (self, "webkit-standin-style", g_strdup (text), g_free);
	wk_attr_set (wk_ptr (self, "owner-element"), "style", text);
	g_free (text);
}

char *
webkit_dom_css_style_declaration_remove_property (gpointer self, const char *name, GError **error)
{
	char *old;

	if (!may_change (self, error))
		return NULL;
	old = take (self, name);
	write_back (self);
	return old;
}

void
webkit_dom_css_style_declaration_set_property (gpointer self, const char *name, const char *value, const char *priority, GError **error)
{
	if (may_change (self, error)) {
		put (self, name, value, priority);
		write_back (self);
	}
}

void
webkit_dom_css_style_declaration_set_css_text (gpointer self, const char *text, GError **error)
{
	if (may_change (self, error)) {
		parse (self, text);
		write_back (self);
	}
}

char *
webkit_dom_css_style_declaration_get_property_value (gpointer self, const char *name)
{
	char **d = decl_find (self, name, NULL);

	return g_strdup (d ? d[1] : "");
}

char *
webkit_dom_css_style_declaration_get_property_priority (gpointer self, const char *name)
{
	char **d = decl_find (self, name, NULL);

	return g_strdup (d ? d[2] : "");
}

char *
webkit_dom_css_style_declaration_get_property_shorthand (gpointer self, const char *name)
{
	return NULL;
}

gboolean
webkit_dom_css_style_declaration_is_property_implicit (gpointer self, const char *name)
{
	return FALSE;
}

gulong
webkit_dom_css_style_declaration_get_length (gpointer self)
{
	return decls (self)->len;
}

char *
webkit_dom_css_style_declaration_item (gpointer self, gulong index)
{
	GPtrArray *list = decls (self);

	return g_strdup (index < list->len ? ((char **) g_ptr_array_index (list, index))[0] : "");
}

char *
webkit_dom_css_style_declaration_get_css_text (gpointer self)
{
	GPtrArray *list = decls (self);
	GString *text = g_string_new (NULL);

	for (guint i = 0; i < list->len; i++) {
		char **d = g_ptr_array_index (list, i);

		g_string_append_printf (text, "%s%s: %s%s;", i ? " " : "", d[0], d[1], *d[2] ? " !important" : "");
	}
	return g_string_free (text, FALSE);
}

/* An element's inline style. */
gpointer
webkit_dom_element_get_style (gpointer el)
{
	return wk_owned_obj (el, "inline-style", webkit_dom_css_style_declaration_get_type (), "owner-element");
}

gpointer
webkit_dom_css_style_declaration_get_property_css_value (gpointer self, const char *name)
{
	char **d = decl_find (self, name, NULL);
	char *key = g_strconcat ("css-value:", name, NULL);
	gpointer value = d ? wk_obj (self, key, webkit_dom_css_value_get_type ()) : NULL;

	if (value)
		wk_set_str (value, "css-text", d[1]);
	g_free (key);
	return value;
}

WK_OBJ_GET (webkit_dom_css_style_declaration_get_parent_rule, "parent-rule", webkit_dom_css_rule_get_type ())

/* Values: the text of one property's value. */
WK_STR_GET (webkit_dom_css_value_get_css_text, "css-text")

void
webkit_dom_css_value_set_css_text (gpointer self, const char *text, GError **error)
{
	wk_set_str (self, "css-text", text);
}

/* CSS_INHERIT 0, CSS_PRIMITIVE_VALUE 1, CSS_VALUE_LIST 2 */
gushort
webkit_dom_css_value_get_css_value_type (gpointer self)
{
	const char *text = wk_str (self, "css-text");

	if (!g_strcmp0 (text, "inherit"))
		return 0;
	return text && (strchr (text, ' ') || strchr (text, ',')) ? 2 : 1;
}

/* Rules and rule lists. A list's rules are kept in order under it. */

WK_STR_GET (webkit_dom_css_rule_get_css_text, "css-text")
WK_OBJ_GET (webkit_dom_css_rule_get_parent_rule, "parent-rule", webkit_dom_css_rule_get_type ())

void
webkit_dom_css_rule_set_css_text (gpointer self, const char *text, GError **error)
{
	wk_set_str (self, "css-text", text);
}

gpointer
webkit_dom_css_rule_get_parent_style_sheet (gpointer self)
{
	return wk_ptr (self, "parent-style-sheet");
}

static GPtrArray *
rule_array (gpointer list)
{
	GPtrArray *rules = g_object_get_data (list, "webkit-standin-rules");

	if (!rules) {
		rules = g_ptr_array_new_with_free_func (g_object_unref);
		g_object_set_data_full (list, "webkit-standin-rules", rules, (GDestroyNotify) g_ptr_array_unref);
	}
	return rules;
}

gulong
webkit_dom_css_rule_list_get_length (gpointer self)
{
	return rule_array (self)->len;
}

gpointer
webkit_dom_css_rule_list_item (gpointer self, gulong index)
{
	GPtrArray *rules = rule_array (self);

	return index < rules->len ? g_ptr_array_index (rules, index) : NULL;
}

/* Style sheets */

WK_BOOL (webkit_dom_style_sheet, disabled, "disabled")
WK_STR_GET (webkit_dom_style_sheet_get_href, "href")
WK_STR_GET (webkit_dom_style_sheet_get_title, "title")
WK_OBJ_GET (webkit_dom_style_sheet_get_media, "media", webkit_dom_media_list_get_type ())
WK_OBJ_GET (webkit_dom_style_sheet_get_parent_style_sheet, "parent-style-sheet", webkit_dom_style_sheet_get_type ())
WK_OBJ_GET (webkit_dom_css_style_sheet_get_owner_rule, "owner-rule", webkit_dom_css_rule_get_type ())

gpointer
webkit_dom_style_sheet_get_owner_node (gpointer self)
{
	return wk_ptr (self, "owner-node");
}

gpointer
webkit_dom_css_style_sheet_get_css_rules (gpointer self)
{
	return wk_obj (self, "css-rules", webkit_dom_css_rule_list_get_type ());
}

gpointer
webkit_dom_css_style_sheet_get_rules (gpointer self)
{
	return webkit_dom_css_style_sheet_get_css_rules (self);
}

/* A rule is "selector { ... }" or an at-rule; its type: STYLE_RULE 1, CHARSET 2, IMPORT 3, MEDIA 4, FONT_FACE 5, PAGE 6. */
gulong
webkit_dom_css_style_sheet_insert_rule (gpointer self, const char *text, gulong index, GError **error)
{
	GPtrArray *rules = rule_array (webkit_dom_css_style_sheet_get_css_rules (self));
	static const char *at_rules[] = { "@charset", "@import", "@media", "@font-face", "@page", NULL };
	char *rule = g_strstrip (g_strdup (text ? text : ""));
	gpointer object;
	int type = 1;

	if (index > rules->len) {
		wk_dom_error (error, "IndexSizeError", "the index is past the end of the rule list");
		g_free (rule);
		return 0;
	}
	for (int i = 0; at_rules[i]; i++)
		if (g_str_has_prefix (rule, at_rules[i]))
			type = i + 2;
	if (!*rule || (type == 1 && (*rule == '@' || !strchr (rule, '{') || rule[strlen (rule) - 1] != '}'))) {
		wk_dom_error (error, "SyntaxError", "the rule can't be parsed");
		g_free (rule);
		return 0;
	}
	object = g_object_new (webkit_dom_css_rule_get_type (), NULL);
	wk_set_str (object, "css-text", rule);
	wk_set_int (object, "type", type);
	wk_set_ptr (object, "parent-style-sheet", self);
	g_ptr_array_insert (rules, index, object);
	g_free (rule);
	return index;
}

void
webkit_dom_css_style_sheet_delete_rule (gpointer self, gulong index, GError **error)
{
	GPtrArray *rules = rule_array (webkit_dom_css_style_sheet_get_css_rules (self));

	if (index >= rules->len) {
		wk_dom_error (error, "IndexSizeError", "no rule at the index");
		return;
	}
	wk_set_ptr (g_ptr_array_index (rules, index), "parent-style-sheet", NULL);
	g_ptr_array_remove_index (rules, index);
}

/* The old Internet Explorer forms: addRule always answers -1. */
glong
webkit_dom_css_style_sheet_add_rule (gpointer self, const char *selector, const char *style, gulong index, GError **error)
{
	char *text = g_strdup_printf ("%s { %s }", selector ? selector : "", style ? style : "");

	webkit_dom_css_style_sheet_insert_rule (self, text, index, error);
	g_free (text);
	return -1;
}

void
webkit_dom_css_style_sheet_remove_rule (gpointer self, gulong index, GError **error)
{
	webkit_dom_css_style_sheet_delete_rule (self, index, error);
}

/* Style sheet lists */

gulong
webkit_dom_style_sheet_list_get_length (gpointer self)
{
	return rule_array (self)->len;
}

gpointer
webkit_dom_style_sheet_list_item (gpointer self, gulong index)
{
	return webkit_dom_css_rule_list_item (self, index);
}

/* <style> elements: the sheet is read from the element's text, once. */

gpointer
webkit_dom_html_style_element_get_sheet (gpointer self)
{
	const GValue *kept = wk_get (self, "sheet");
	gpointer sheet;
	char *text, *p, *start;
	int depth = 0;

	if (kept)
		return g_value_get_object (kept);
	sheet = g_object_new (webkit_dom_css_style_sheet_get_type (), NULL);
	wk_set_ptr (sheet, "owner-node", self);
	wk_set_str (sheet, "type", wk_str (self, "type") ? wk_str (self, "type") : "text/css");
	wk_set_obj (self, "sheet", sheet);
	g_object_unref (sheet);
	text = wk_text_content (self);
	for (p = start = text; *p; p++) {
		if (*p == '{')
			depth++;
		else if ((*p == '}' && depth && !--depth) || (*p == ';' && !depth)) {
			char *rule = g_strstrip (g_strndup (start, p + 1 - start));

			if (*rule && strcmp (rule, ";"))
				webkit_dom_css_style_sheet_insert_rule (sheet, rule, webkit_dom_css_rule_list_get_length (webkit_dom_css_style_sheet_get_css_rules (sheet)), NULL);
			g_free (rule);
			start = p + 1;
		}
	}
	g_free (text);
	return sheet;
}

gboolean
webkit_dom_html_style_element_get_disabled (gpointer self)
{
	return webkit_dom_style_sheet_get_disabled (webkit_dom_html_style_element_get_sheet (self));
}

void
webkit_dom_html_style_element_set_disabled (gpointer self, gboolean value)
{
	webkit_dom_style_sheet_set_disabled (webkit_dom_html_style_element_get_sheet (self), value);
}

WK_STR (webkit_dom_html_style_element, media, "media")
WK_BOOL (webkit_dom_html_style_element, scoped, "scoped")

/* The view renders to a screen. */
gboolean
webkit_dom_style_media_match_medium (gpointer self, const char *query)
{
	char *medium = g_ascii_strdown (g_strstrip (g_strdup (query ? query : "")), -1);
	gboolean match = !*medium || !strcmp (medium, "all") || !strcmp (medium, "screen");

	g_free (medium);
	return match;
}
