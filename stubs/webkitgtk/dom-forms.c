/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): forms and their controls.
 * A control's default value is the page's (its attribute or text); a value set on it is kept beside it until
 * the form is reset. Validity and submission follow from the values. See README.md. */
#include "dom-html.h"
#include <math.h>

GType webkit_dom_file_list_get_type (void);
GType webkit_dom_html_collection_get_type (void);
GType webkit_dom_html_options_collection_get_type (void);
GType webkit_dom_node_list_get_type (void);
GType webkit_dom_validity_state_get_type (void);
gchar *webkit_dom_html_select_element_get_value (gpointer el);
void webkit_web_view_load_uri (gpointer view, const gchar *uri);

#define CONTROLS " INPUT SELECT TEXTAREA BUTTON KEYGEN OBJECT FIELDSET OUTPUT "
#define LABELABLE " INPUT SELECT TEXTAREA BUTTON KEYGEN METER OUTPUT PROGRESS "

static gboolean
has_type (gpointer el, const char *types)
{
	char *spaced = g_strdup_printf (" %s ", wk_str (el, "type") ? wk_str (el, "type") : "text");
	gboolean found = strstr (types, spaced) != NULL;

	g_free (spaced);
	return found;
}

/* Values: the one set (current-value) or the default */

static gchar *
text_area_default (gpointer el)
{
	return wk_text_content (el);
}

static gchar *
control_value (gpointer el)
{
	if (wk_is_tag (el, "SELECT"))
		return webkit_dom_html_select_element_get_value (el);
	if (wk_str (el, "current-value"))
		return wk_dup (el, "current-value");
	if (wk_is_tag (el, "TEXTAREA"))
		return text_area_default (el);
	return g_strdup (wk_str (el, "value") ? wk_str (el, "value") : "");
}

static gboolean
checked (gpointer el)
{
	return wk_int (el, "current-checked") ? wk_int (el, "current-checked") == 2 : wk_attr_bool (el, "checked");
}

static void
set_value (gpointer el, const char *value)
{
	wk_set_str (el, "current-value", value);
}

static gboolean
edited (gpointer el)
{
	char *def = wk_is_tag (el, "TEXTAREA") ? text_area_default (el) : g_strdup (wk_str (el, "value"));
	gboolean changed = wk_str (el, "current-value") && g_strcmp0 (wk_str (el, "current-value"), def ? def : "");

	g_free (def);
	return changed;
}

gchar *webkit_dom_html_input_element_get_value (gpointer el) { return control_value (el); }
void webkit_dom_html_input_element_set_value (gpointer el, const gchar *value) { set_value (el, value); }
void webkit_dom_html_input_element_set_value_for_user (gpointer el, const gchar *value) { set_value (el, value); }
gboolean webkit_dom_html_input_element_is_edited (gpointer el) { return edited (el); }
gboolean webkit_dom_html_input_element_get_checked (gpointer el) { return checked (el); }
void webkit_dom_html_input_element_set_checked (gpointer el, gboolean value) { wk_set_int (el, "current-checked", value ? 2 : 1); }
gchar *webkit_dom_html_text_area_element_get_value (gpointer el) { return control_value (el); }
void webkit_dom_html_text_area_element_set_value (gpointer el, const gchar *value) { set_value (el, value); }
gboolean webkit_dom_html_text_area_element_is_edited (gpointer el) { return edited (el); }
gchar *webkit_dom_html_text_area_element_get_default_value (gpointer el) { return text_area_default (el); }

void
webkit_dom_html_text_area_element_set_default_value (gpointer el, const gchar *value)
{
	gpointer node = wk_text_new (wk_ptr (el, "owner-document"), value);

	while (wk_children (el)->len)
		wk_remove (el, g_ptr_array_index (wk_children (el), 0));
	wk_insert (el, node, NULL);
	g_object_unref (node);
}

gulong
webkit_dom_html_text_area_element_get_text_length (gpointer el)
{
	char *value = control_value (el);
	gulong length = g_utf8_strlen (value, -1);

	g_free (value);
	return length;
}

double
webkit_dom_html_input_element_get_value_as_number (gpointer el)
{
	char *value = control_value (el), *end;
	double number = g_ascii_strtod (value, &end);

	if (!*value || *end)
		number = NAN;
	g_free (value);
	return number;
}

void
webkit_dom_html_input_element_set_value_as_number (gpointer el, double value, GError **error)
{
	char text[G_ASCII_DTOSTR_BUF_SIZE];

	if (!has_type (el, " number range "))
		wk_dom_error (error, "InvalidStateError", "the input does not hold a number");
	else
		set_value (el, g_ascii_dtostr (text, sizeof text, value));
}

static void
step (gpointer el, glong n, GError **error)
{
	double by = wk_str (el, "step") ? g_ascii_strtod (wk_str (el, "step"), NULL) : 1;
	double value = webkit_dom_html_input_element_get_value_as_number (el);

	webkit_dom_html_input_element_set_value_as_number (el, (isnan (value) ? 0 : value) + n * by, error);
}

void webkit_dom_html_input_element_step_up (gpointer el, glong n, GError **error) { step (el, n, error); }
void webkit_dom_html_input_element_step_down (gpointer el, glong n, GError **error) { step (el, -n, error); }

/* Limits */

static glong
max_length (gpointer el)
{
	return wk_str (el, "maxlength") ? wk_attr_num (el, "maxlength") : -1;
}

static void
set_max_length (gpointer el, glong value, GError **error)
{
	if (value < 0)
		wk_dom_error (error, "IndexSizeError", "maxLength is negative");
	else
		wk_attr_set_num (el, "maxlength", value);
}

glong webkit_dom_html_input_element_get_max_length (gpointer el) { return max_length (el); }
void webkit_dom_html_input_element_set_max_length (gpointer el, glong v, GError **error) { set_max_length (el, v, error); }
glong webkit_dom_html_text_area_element_get_max_length (gpointer el) { return max_length (el); }
void webkit_dom_html_text_area_element_set_max_length (gpointer el, glong v, GError **error) { set_max_length (el, v, error); }

gulong
webkit_dom_html_input_element_get_size (gpointer el)
{
	return wk_str (el, "size") ? wk_attr_num (el, "size") : 20;
}

void
webkit_dom_html_input_element_set_size (gpointer el, gulong value, GError **error)
{
	if (!value)
		wk_dom_error (error, "IndexSizeError", "size is 0");
	else
		wk_attr_set_num (el, "size", value);
}

WK_OBJ (webkit_dom_html_input_element, files, "files", webkit_dom_file_list_get_type ())

/* Selection in a text field */

static glong
text_length (gpointer el)
{
	return webkit_dom_html_text_area_element_get_text_length (el);
}

static void
set_selection (gpointer el, glong start, glong end)
{
	end = CLAMP (end, 0, text_length (el));
	wk_set_int (el, "selection-end", end);
	wk_set_int (el, "selection-start", CLAMP (start, 0, end));
}

static void
select_all (gpointer el)
{
	set_selection (el, 0, text_length (el));
}

static void
set_range_text (gpointer el, const char *replacement, gulong start, gulong end, const char *mode, GError **error)
{
	char *value = control_value (el), *head, *tail, *result;
	gulong length = g_utf8_strlen (value, -1);

	if (start > end) {
		wk_dom_error (error, "IndexSizeError", "the start is after the end");
		g_free (value);
		return;
	}
	start = MIN (start, length);
	end = MIN (end, length);
	head = g_utf8_substring (value, 0, start);
	tail = g_utf8_substring (value, end, length);
	result = g_strconcat (head, replacement ? replacement : "", tail, NULL);
	set_value (el, result);
	if (!g_strcmp0 (mode, "select"))
		set_selection (el, start, start + g_utf8_strlen (replacement ? replacement : "", -1));
	g_free (value);
	g_free (head);
	g_free (tail);
	g_free (result);
}

void webkit_dom_html_input_element_select (gpointer el) { select_all (el); }
void webkit_dom_html_text_area_element_select (gpointer el) { select_all (el); }
void webkit_dom_html_input_element_set_range_text (gpointer el, const gchar *r, gulong s, gulong e, const gchar *m, GError **error) { set_range_text (el, r, s, e, m, error); }
void webkit_dom_html_text_area_element_set_range_text (gpointer el, const gchar *r, gulong s, gulong e, const gchar *m, GError **error) { set_range_text (el, r, s, e, m, error); }
glong webkit_dom_html_text_area_element_get_selection_start (gpointer el) { return wk_int (el, "selection-start"); }
glong webkit_dom_html_text_area_element_get_selection_end (gpointer el) { return wk_int (el, "selection-end"); }
void webkit_dom_html_text_area_element_set_selection_start (gpointer el, glong v) { set_selection (el, v, MAX (v, wk_int (el, "selection-end"))); }
void webkit_dom_html_text_area_element_set_selection_end (gpointer el, glong v) { set_selection (el, wk_int (el, "selection-start"), v); }
WK_STR (webkit_dom_html_text_area_element, selection_direction, "selection-direction")

void
webkit_dom_html_text_area_element_set_selection_range (gpointer el, glong start, glong end, const gchar *direction)
{
	set_selection (el, start, end);
	wk_set_str (el, "selection-direction", direction);
}

/* Form, labels */

static gpointer
form_of (gpointer el)
{
	return wk_ancestor (el, "FORM");
}

gpointer webkit_dom_html_input_element_get_form (gpointer el) { return form_of (el); }
gpointer webkit_dom_html_text_area_element_get_form (gpointer el) { return form_of (el); }
gpointer webkit_dom_html_select_element_get_form (gpointer el) { return form_of (el); }
gpointer webkit_dom_html_keygen_element_get_form (gpointer el) { return form_of (el); }
gpointer webkit_dom_html_object_element_get_form (gpointer el) { return form_of (el); }
gpointer webkit_dom_html_legend_element_get_form (gpointer el) { return form_of (el); }

gpointer
webkit_dom_html_input_element_get_list (gpointer el)
{
	return wk_str (el, "list") ? wk_find (wk_ptr (el, "owner-document"), "id", wk_str (el, "list")) : NULL;
}

gpointer
webkit_dom_html_label_element_get_control (gpointer el)
{
	gpointer control, list;
	GPtrArray *all;

	if (wk_str (el, "for")) {
		control = wk_find (wk_ptr (el, "owner-document"), "id", wk_str (el, "for"));
		return control && wk_match_tags (control, LABELABLE) ? control : NULL;
	}
	list = wk_list (el, "labelable-list", webkit_dom_node_list_get_type (), TRUE, wk_match_tags, LABELABLE);
	all = wk_list_items (list);
	control = all->len ? g_ptr_array_index (all, 0) : NULL;
	g_ptr_array_unref (all);
	return control;
}

gpointer
webkit_dom_html_label_element_get_form (gpointer el)
{
	gpointer control = webkit_dom_html_label_element_get_control (el);

	return control ? form_of (control) : NULL;
}

static gboolean
labels_control (gpointer node, const char *control)
{
	char *address;
	gboolean match;

	if (!wk_is_tag (node, "LABEL"))
		return FALSE;
	address = g_strdup_printf ("%p", webkit_dom_html_label_element_get_control (node));
	match = !strcmp (address, control);
	g_free (address);
	return match;
}

static gpointer
labels (gpointer el)
{
	char *address = g_strdup_printf ("%p", el), *key = g_strdup_printf ("labels-%p", el);
	gpointer list = wk_list (wk_ptr (el, "owner-document"), key, webkit_dom_node_list_get_type (), TRUE, labels_control, address);

	g_free (address);
	g_free (key);
	return list;
}

gpointer webkit_dom_html_input_element_get_labels (gpointer el) { return labels (el); }
gpointer webkit_dom_html_text_area_element_get_labels (gpointer el) { return labels (el); }
gpointer webkit_dom_html_select_element_get_labels (gpointer el) { return labels (el); }
gpointer webkit_dom_html_keygen_element_get_labels (gpointer el) { return labels (el); }

/* Select and its options */

static gboolean
match_option (gpointer node, const char *arg)
{
	return wk_is_tag (node, "OPTION");
}

gboolean
wk_option_selected (gpointer option)
{
	return wk_int (option, "selectedness") ? wk_int (option, "selectedness") == 2 : wk_attr_bool (option, "selected");
}

static gboolean
match_selected (gpointer node, const char *arg)
{
	return match_option (node, arg) && wk_option_selected (node);
}

gpointer
webkit_dom_html_select_element_get_options (gpointer el)
{
	return wk_list (el, "options-list", webkit_dom_html_options_collection_get_type (), TRUE, match_option, NULL);
}

gpointer
webkit_dom_html_select_element_get_selected_options (gpointer el)
{
	return wk_list (el, "selected-list", webkit_dom_html_collection_get_type (), TRUE, match_selected, NULL);
}

static GPtrArray *
options (gpointer el)
{
	return wk_list_items (webkit_dom_html_select_element_get_options (el));
}

gulong
webkit_dom_html_select_element_get_length (gpointer el)
{
	return webkit_dom_html_collection_get_length (webkit_dom_html_select_element_get_options (el));
}

gpointer
webkit_dom_html_select_element_item (gpointer el, gulong index)
{
	return webkit_dom_html_collection_item (webkit_dom_html_select_element_get_options (el), index);
}

gpointer
webkit_dom_html_select_element_named_item (gpointer el, const gchar *name)
{
	GPtrArray *all = options (el);
	gpointer option = NULL;

	for (guint i = 0; i < all->len && !option; i++)
		if (!g_strcmp0 (wk_str (g_ptr_array_index (all, i), "id"), name) || !g_strcmp0 (wk_str (g_ptr_array_index (all, i), "name"), name))
			option = g_ptr_array_index (all, i);
	g_ptr_array_unref (all);
	return option;
}

glong
webkit_dom_html_select_element_get_selected_index (gpointer el)
{
	GPtrArray *all = options (el);
	glong index = -1;

	for (guint i = 0; i < all->len && index < 0; i++)
		if (wk_option_selected (g_ptr_array_index (all, i)))
			index = i;
	g_ptr_array_unref (all);
	return index;
}

void
webkit_dom_html_select_element_set_selected_index (gpointer el, glong index)
{
	GPtrArray *all = options (el);

	for (guint i = 0; i < all->len; i++)
		wk_set_int (g_ptr_array_index (all, i), "selectedness", (glong) i == index ? 2 : 1);
	g_ptr_array_unref (all);
}

static gchar *
option_value (gpointer option)
{
	return wk_str (option, "value") ? wk_dup (option, "value") : wk_text_content (option);
}

gchar *
webkit_dom_html_select_element_get_value (gpointer el)
{
	glong index = webkit_dom_html_select_element_get_selected_index (el);

	return index < 0 ? g_strdup ("") : option_value (webkit_dom_html_select_element_item (el, index));
}

void
webkit_dom_html_select_element_set_value (gpointer el, const gchar *value)
{
	GPtrArray *all = options (el);
	glong index = -1;

	for (guint i = 0; i < all->len && index < 0; i++) {
		char *v = option_value (g_ptr_array_index (all, i));

		if (!g_strcmp0 (v, value))
			index = i;
		g_free (v);
	}
	g_ptr_array_unref (all);
	webkit_dom_html_select_element_set_selected_index (el, index);
}

void
webkit_dom_html_select_element_add (gpointer el, gpointer element, gpointer before, GError **error)
{
	if (!wk_is_tag (element, "OPTION") && !wk_is_tag (element, "OPTGROUP"))
		wk_dom_error (error, "TypeError", "only an option or an option group can be added");
	else if (!before)
		wk_insert (el, element, NULL);
	else if (before != el && (wk_ptr (before, "parent-node") == el || wk_ancestor (before, "SELECT") == el))
		wk_insert (wk_ptr (before, "parent-node"), element, before);
	else
		wk_dom_error (error, "NotFoundError", "before is not in the select");
}

void
webkit_dom_html_select_element_remove (gpointer el, glong index)
{
	gpointer option = index >= 0 ? webkit_dom_html_select_element_item (el, index) : NULL;

	if (option)
		wk_remove (wk_ptr (option, "parent-node"), option);
}

void
webkit_dom_html_select_element_set_length (gpointer el, gulong length, GError **error)
{
	gulong have = webkit_dom_html_select_element_get_length (el);

	for (; have > length; have--)
		webkit_dom_html_select_element_remove (el, have - 1);
	for (; have < length; have++) {
		gpointer option = wk_element_new (wk_ptr (el, "owner-document"), "option");

		wk_insert (el, option, NULL);
		g_object_unref (option);
	}
}

/* Validity */

static gboolean
will_validate (gpointer el)
{
	if (wk_is_tag (el, "KEYGEN") || wk_is_tag (el, "OBJECT") || wk_attr_bool (el, "disabled"))
		return FALSE;
	if (wk_is_tag (el, "INPUT") && has_type (el, " hidden reset button "))
		return FALSE;
	return !wk_attr_bool (el, "readonly") || wk_is_tag (el, "SELECT");
}

/* The first rule el breaks ("" for none): its custom error, a missing value or a value too long. */
static const char *
invalid (gpointer el)
{
	char *value = control_value (el);
	gboolean missing = !*value;
	glong length = g_utf8_strlen (value, -1);

	g_free (value);
	if (!will_validate (el))
		return "";
	if (wk_str (el, "custom-validity") && *wk_str (el, "custom-validity"))
		return wk_str (el, "custom-validity");
	if (wk_is_tag (el, "INPUT") && has_type (el, " checkbox radio "))
		missing = !checked (el);
	if (wk_attr_bool (el, "required") && missing)
		return "Please fill out this field.";
	if (max_length (el) >= 0 && length > max_length (el))
		return "Please shorten this text.";
	return "";
}

#define VALIDITY(prefix) \
	gboolean prefix##_check_validity (gpointer el) { return !*invalid (el); } \
	gboolean prefix##_get_will_validate (gpointer el) { return will_validate (el); } \
	gchar *prefix##_get_validation_message (gpointer el) { return g_strdup (invalid (el)); } \
	void prefix##_set_custom_validity (gpointer el, const gchar *error) { wk_set_str (el, "custom-validity", error); } \
	WK_OBJ_GET (prefix##_get_validity, "validity", webkit_dom_validity_state_get_type ())
VALIDITY (webkit_dom_html_input_element)
VALIDITY (webkit_dom_html_text_area_element)
VALIDITY (webkit_dom_html_select_element)
VALIDITY (webkit_dom_html_keygen_element)
VALIDITY (webkit_dom_html_object_element)

/* The form */

gpointer
webkit_dom_html_form_element_get_elements (gpointer form)
{
	return wk_list (form, "elements-list", webkit_dom_html_collection_get_type (), TRUE, wk_match_tags, CONTROLS);
}

static GPtrArray *
controls (gpointer form)
{
	return wk_list_items (webkit_dom_html_form_element_get_elements (form));
}

glong
webkit_dom_html_form_element_get_length (gpointer form)
{
	GPtrArray *all = controls (form);
	glong length = all->len;

	g_ptr_array_unref (all);
	return length;
}

gboolean
webkit_dom_html_form_element_check_validity (gpointer form)
{
	GPtrArray *all = controls (form);
	gboolean valid = TRUE;

	for (guint i = 0; i < all->len; i++)
		valid &= !*invalid (g_ptr_array_index (all, i));
	g_ptr_array_unref (all);
	return valid;
}

void
webkit_dom_html_form_element_reset (gpointer form)
{
	GPtrArray *all = controls (form);

	for (guint i = 0; i < all->len; i++) {
		gpointer el = g_ptr_array_index (all, i);

		wk_set_str (el, "current-value", NULL);
		wk_set_int (el, "current-checked", 0);
		if (wk_is_tag (el, "SELECT")) {
			GPtrArray *opts = options (el);

			for (guint j = 0; j < opts->len; j++)
				wk_set_int (g_ptr_array_index (opts, j), "selectedness", 0);
			g_ptr_array_unref (opts);
		}
	}
	g_ptr_array_unref (all);
}

static void
add_pair (GString *query, const char *name, const char *value)
{
	char *n = g_uri_escape_string (name, NULL, FALSE), *v = g_uri_escape_string (value, NULL, FALSE);

	g_string_append_printf (query, "%s%s=%s", query->len ? "&" : "", n, v);
	g_free (n);
	g_free (v);
}

/* Submits the form's named, enabled controls' values: the page's frame loads the action, the values in its query. */
void
webkit_dom_html_form_element_submit (gpointer form)
{
	GPtrArray *all = controls (form);
	GString *query = g_string_new (NULL);
	gpointer frame = wk_ptr (wk_ptr (form, "owner-document"), "web-frame");
	const char *action = wk_str (form, "action");
	char *base, *uri;

	for (guint i = 0; i < all->len; i++) {
		gpointer el = g_ptr_array_index (all, i);
		const char *name = wk_str (el, "name");
		char *value;

		if (!name || !*name || wk_attr_bool (el, "disabled"))
			continue;
		if (wk_is_tag (el, "SELECT")) {
			GPtrArray *opts = options (el);

			for (guint j = 0; j < opts->len; j++)
				if (wk_option_selected (g_ptr_array_index (opts, j))) {
					value = option_value (g_ptr_array_index (opts, j));
					add_pair (query, name, value);
					g_free (value);
				}
			g_ptr_array_unref (opts);
		} else if (wk_is_tag (el, "TEXTAREA") || (wk_is_tag (el, "INPUT") && !has_type (el, " submit reset button image file ")
							  && (!has_type (el, " checkbox radio ") || checked (el)))) {
			value = control_value (el);
			add_pair (query, name, *value || !has_type (el, " checkbox radio ") ? value : "on");
			g_free (value);
		}
	}
	g_ptr_array_unref (all);
	if (frame && wk_ptr (frame, "web-view")) {
		base = action && *action ? g_uri_resolve_relative (wk_str (frame, "uri"), action, G_URI_FLAGS_NONE, NULL) : g_strdup (wk_str (frame, "uri"));
		if (base) {
			base[strcspn (base, "?#")] = '\0';
			uri = g_ascii_strcasecmp (wk_str (form, "method") ? wk_str (form, "method") : "get", "post")
				? g_strconcat (base, "?", query->str, NULL) : g_strdup (base);
			webkit_web_view_load_uri (wk_ptr (frame, "web-view"), uri);
			g_free (uri);
		}
		g_free (base);
	}
	g_string_free (query, TRUE);
}

/* Form change and input events are for the page's scripts. */
void webkit_dom_html_form_element_dispatch_form_change (gpointer form) { }
void webkit_dom_html_form_element_dispatch_form_input (gpointer form) { }

WK_STR_GET (webkit_dom_html_form_element_get_accept_charset, "accept-charset")
void webkit_dom_html_form_element_set_accept_charset (gpointer el, const gchar *value) { wk_attr_set (el, "accept-charset", value); }
WK_STR (webkit_dom_html_form_element, action, "action")
WK_STR (webkit_dom_html_form_element, autocomplete, "autocomplete")
WK_STR (webkit_dom_html_form_element, encoding, "enctype")
WK_STR (webkit_dom_html_form_element, enctype, "enctype")
WK_STR (webkit_dom_html_form_element, method, "method")
WK_STR (webkit_dom_html_form_element, name, "name")
ATTR_BOOL (webkit_dom_html_form_element, no_validate, "novalidate")
WK_STR (webkit_dom_html_form_element, target, "target")
WK_STR (webkit_dom_html_input_element, accept, "accept")
WK_STR (webkit_dom_html_input_element, align, "align")
WK_STR (webkit_dom_html_input_element, alt, "alt")
WK_STR (webkit_dom_html_input_element, autocomplete, "autocomplete")
ATTR_BOOL (webkit_dom_html_input_element, autofocus, "autofocus")
WK_STR (webkit_dom_html_input_element, capture, "capture")
ATTR_BOOL (webkit_dom_html_input_element, default_checked, "checked")
WK_STR (webkit_dom_html_input_element, default_value, "value")
WK_STR (webkit_dom_html_input_element, dir_name, "dirname")
ATTR_BOOL (webkit_dom_html_input_element, disabled, "disabled")
WK_STR (webkit_dom_html_input_element, form_action, "formaction")
WK_STR (webkit_dom_html_input_element, form_enctype, "formenctype")
WK_STR (webkit_dom_html_input_element, form_method, "formmethod")
ATTR_BOOL (webkit_dom_html_input_element, form_no_validate, "formnovalidate")
WK_STR (webkit_dom_html_input_element, form_target, "formtarget")
ATTR_NUM (webkit_dom_html_input_element, height, gulong, "height")
ATTR_BOOL (webkit_dom_html_input_element, incremental, "incremental")
ATTR_BOOL (webkit_dom_html_input_element, indeterminate, "indeterminate")
WK_STR (webkit_dom_html_input_element, max, "max")
WK_STR (webkit_dom_html_input_element, min, "min")
ATTR_BOOL (webkit_dom_html_input_element, multiple, "multiple")
WK_STR (webkit_dom_html_input_element, name, "name")
WK_STR (webkit_dom_html_input_element, pattern, "pattern")
WK_STR (webkit_dom_html_input_element, placeholder, "placeholder")
ATTR_BOOL (webkit_dom_html_input_element, read_only, "readonly")
ATTR_BOOL (webkit_dom_html_input_element, required, "required")
WK_STR (webkit_dom_html_input_element, src, "src")
WK_STR (webkit_dom_html_input_element, step, "step")
WK_STR (webkit_dom_html_input_element, use_map, "usemap")
ATTR_BOOL (webkit_dom_html_input_element, webkit_grammar, "webkitgrammar")
ATTR_BOOL (webkit_dom_html_input_element, webkit_speech, "webkitspeech")
ATTR_BOOL (webkit_dom_html_input_element, webkitdirectory, "webkitdirectory")
ATTR_NUM (webkit_dom_html_input_element, width, gulong, "width")
ATTR_BOOL (webkit_dom_html_keygen_element, autofocus, "autofocus")
WK_STR (webkit_dom_html_keygen_element, challenge, "challenge")
ATTR_BOOL (webkit_dom_html_keygen_element, disabled, "disabled")
WK_STR (webkit_dom_html_keygen_element, keytype, "keytype")
WK_STR (webkit_dom_html_keygen_element, name, "name")
WK_STR (webkit_dom_html_label_element, html_for, "for")
WK_STR (webkit_dom_html_legend_element, align, "align")
ATTR_BOOL (webkit_dom_html_opt_group_element, disabled, "disabled")
WK_STR (webkit_dom_html_opt_group_element, label, "label")
ATTR_BOOL (webkit_dom_html_select_element, autofocus, "autofocus")
ATTR_BOOL (webkit_dom_html_select_element, disabled, "disabled")
ATTR_BOOL (webkit_dom_html_select_element, multiple, "multiple")
WK_STR (webkit_dom_html_select_element, name, "name")
ATTR_BOOL (webkit_dom_html_select_element, required, "required")
ATTR_NUM (webkit_dom_html_select_element, size, glong, "size")
ATTR_BOOL (webkit_dom_html_text_area_element, autofocus, "autofocus")
ATTR_NUM (webkit_dom_html_text_area_element, cols, glong, "cols")
WK_STR (webkit_dom_html_text_area_element, dir_name, "dirname")
ATTR_BOOL (webkit_dom_html_text_area_element, disabled, "disabled")
WK_STR (webkit_dom_html_text_area_element, name, "name")
WK_STR (webkit_dom_html_text_area_element, placeholder, "placeholder")
ATTR_BOOL (webkit_dom_html_text_area_element, read_only, "readonly")
ATTR_BOOL (webkit_dom_html_text_area_element, required, "required")
ATTR_NUM (webkit_dom_html_text_area_element, rows, glong, "rows")
WK_STR (webkit_dom_html_text_area_element, wrap, "wrap")
