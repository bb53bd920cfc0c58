/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): the DOM tree of a loaded page.
 * A plain reading of the page's tags, attributes and text into nodes of their WebKit types; no layout, no script.
 * See README.md. */
#include "webkitgtk.h"

GType webkit_dom_html_document_get_type (void);
GType webkit_dom_html_element_get_type (void);
GType webkit_dom_text_get_type (void);
gpointer webkit_web_view_get_main_frame (gpointer view);

enum { ELEMENT_NODE = 1, TEXT_NODE = 3, DOCUMENT_NODE = 9 };

/* Tags and the WebKit types of their elements; other tags are WebKitDOMHTMLElement. */
static const char *tag_types[] = {
	"a", "WebKitDOMHTMLAnchorElement", "applet", "WebKitDOMHTMLAppletElement", "area", "WebKitDOMHTMLAreaElement",
	"audio", "WebKitDOMHTMLAudioElement", "br", "WebKitDOMHTMLBRElement", "base", "WebKitDOMHTMLBaseElement",
	"basefont", "WebKitDOMHTMLBaseFontElement", "blockquote", "WebKitDOMHTMLQuoteElement", "body", "WebKitDOMHTMLBodyElement",
	"dir", "WebKitDOMHTMLDirectoryElement", "div", "WebKitDOMHTMLDivElement", "form", "WebKitDOMHTMLFormElement",
	"frame", "WebKitDOMHTMLFrameElement", "frameset", "WebKitDOMHTMLFrameSetElement", "hr", "WebKitDOMHTMLHRElement",
	"head", "WebKitDOMHTMLHeadElement", "h1", "WebKitDOMHTMLHeadingElement", "h2", "WebKitDOMHTMLHeadingElement",
	"h3", "WebKitDOMHTMLHeadingElement", "h4", "WebKitDOMHTMLHeadingElement", "h5", "WebKitDOMHTMLHeadingElement",
	"h6", "WebKitDOMHTMLHeadingElement", "html", "WebKitDOMHTMLHtmlElement", "iframe", "WebKitDOMHTMLIFrameElement",
	"img", "WebKitDOMHTMLImageElement", "input", "WebKitDOMHTMLInputElement", "keygen", "WebKitDOMHTMLKeygenElement",
	"label", "WebKitDOMHTMLLabelElement", "legend", "WebKitDOMHTMLLegendElement", "li", "WebKitDOMHTMLLIElement",
	"menu", "WebKitDOMHTMLMenuElement", "object", "WebKitDOMHTMLObjectElement", "optgroup", "WebKitDOMHTMLOptGroupElement",
	"q", "WebKitDOMHTMLQuoteElement", "script", "WebKitDOMHTMLScriptElement", "select", "WebKitDOMHTMLSelectElement",
	"style", "WebKitDOMHTMLStyleElement", "table", "WebKitDOMHTMLTableElement", "caption", "WebKitDOMHTMLTableCaptionElement",
	"tbody", "WebKitDOMHTMLTableSectionElement", "thead", "WebKitDOMHTMLTableSectionElement",
	"tfoot", "WebKitDOMHTMLTableSectionElement", "textarea", "WebKitDOMHTMLTextAreaElement", "title", "WebKitDOMHTMLTitleElement",
	"video", "WebKitDOMHTMLMediaElement", NULL
};

static const char *void_tags = " area base basefont br col embed frame hr img input keygen link meta param source track wbr ";

GPtrArray *
wk_children (gpointer node)
{
	GPtrArray *children = g_object_get_data (node, "webkit-standin-children");

	if (!children) {
		children = g_ptr_array_new_with_free_func (g_object_unref);
		g_object_set_data_full (node, "webkit-standin-children", children, (GDestroyNotify) g_ptr_array_unref);
	}
	return children;
}

void
wk_remove (gpointer parent, gpointer child)
{
	if (wk_ptr (child, "parent-node") != parent)
		return;
	wk_set_ptr (child, "parent-node", NULL);
	g_ptr_array_remove (wk_children (parent), child);
}

void
wk_insert (gpointer parent, gpointer child, gpointer before)
{
	GPtrArray *children = wk_children (parent);
	guint index = children->len;

	g_object_ref (child);
	if (wk_ptr (child, "parent-node"))
		wk_remove (wk_ptr (child, "parent-node"), child);
	if (before)
		g_ptr_array_find (children, before, &index);
	g_ptr_array_insert (children, index, child);
	wk_set_ptr (child, "parent-node", parent);
}

static gpointer
node_new (GType type, gpointer document, int node_type, const char *name)
{
	gpointer node = g_object_new (type, NULL);

	wk_set_ptr (node, "owner-document", document);
	wk_set_int (node, "node-type", node_type);
	wk_set_str (node, "node-name", name);
	return node;
}

gpointer
wk_element_new (gpointer document, const char *tag)
{
	GType type = webkit_dom_html_element_get_type ();
	char *lower = g_ascii_strdown (tag, -1), *upper = g_ascii_strup (tag, -1);
	gpointer element;

	for (int i = 0; tag_types[i]; i += 2)
		if (!strcmp (tag_types[i], lower) && g_type_from_name (tag_types[i + 1]))
			type = g_type_from_name (tag_types[i + 1]);
	element = node_new (type, document, ELEMENT_NODE, upper);
	wk_set_str (element, "tag-name", upper);
	g_free (lower);
	g_free (upper);
	return element;
}

gpointer
wk_text_new (gpointer document, const char *data)
{
	gpointer text = node_new (webkit_dom_text_get_type (), document, TEXT_NODE, "#text");

	wk_set_str (text, "data", data);
	return text;
}

gpointer
wk_find (gpointer node, const char *key, const char *value)
{
	GPtrArray *children = wk_children (node);

	for (guint i = 0; i < children->len; i++) {
		gpointer child = g_ptr_array_index (children, i), found;

		if (g_strcmp0 (wk_str (child, key), value) == 0)
			return child;
		if ((found = wk_find (child, key, value)))
			return found;
	}
	return NULL;
}

static void
append_text (gpointer node, GString *text)
{
	GPtrArray *children = wk_children (node);

	if (wk_int (node, "node-type") == TEXT_NODE)
		g_string_append (text, wk_str (node, "data") ? wk_str (node, "data") : "");
	for (guint i = 0; i < children->len; i++)
		append_text (g_ptr_array_index (children, i), text);
}

char *
wk_text_content (gpointer node)
{
	GString *text = g_string_new (NULL);

	append_text (node, text);
	return g_string_free (text, FALSE);
}

void
wk_attr_set (gpointer el, const char *name, const char *value)
{
	GHashTable *names = g_object_get_data (el, "webkit-standin-attributes");

	if (!names) {
		names = g_hash_table_new_full (g_str_hash, g_str_equal, g_free, NULL);
		g_object_set_data_full (el, "webkit-standin-attributes", names, (GDestroyNotify) g_hash_table_unref);
	}
	g_hash_table_add (names, g_strdelimit (g_strdup (name), "_", '-'));
	wk_set_str (el, name, value);
}

gboolean
wk_attr_has (gpointer el, const char *name)
{
	GHashTable *names = g_object_get_data (el, "webkit-standin-attributes");

	return wk_str (el, name) && (!strchr (name, '-') || (names && g_hash_table_contains (names, name)));
}

/* Reads the attributes of a start tag, from after its name to its closing '>'. */
static const char *
parse_attributes (gpointer element, const char *p)
{
	while (*p && *p != '>') {
		const char *name = p, *value;
		char *key, *val;

		if (g_ascii_isspace (*p) || *p == '/') {
			p++;
			continue;
		}
		while (*p && !g_ascii_isspace (*p) && *p != '=' && *p != '>' && *p != '/')
			p++;
		key = g_ascii_strdown (name, p - name);
		if (*p == '=') {
			char quote = *++p;

			if (quote == '"' || quote == '\'') {
				value = ++p;
				while (*p && *p != quote)
					p++;
				val = g_strndup (value, p - value);
				if (*p)
					p++;
			} else {
				value = p;
				while (*p && !g_ascii_isspace (*p) && *p != '>')
					p++;
				val = g_strndup (value, p - value);
			}
		} else
			val = g_strdup ("");
		wk_attr_set (element, key, val);
		g_free (key);
		g_free (val);
	}
	return *p ? p + 1 : p;
}

void
wk_parse (gpointer document, gpointer parent, const char *p)
{
	GPtrArray *open = g_ptr_array_new ();

	g_ptr_array_add (open, parent);
	while (*p) {
		gpointer current = g_ptr_array_index (open, open->len - 1);
		const char *start = p;

		if (g_str_has_prefix (p, "<!--")) {
			p = strstr (p, "-->") ? strstr (p, "-->") + 3 : p + strlen (p);
		} else if (p[0] == '<' && (p[1] == '!' || p[1] == '?')) {
			p = strchr (p, '>') ? strchr (p, '>') + 1 : p + strlen (p);
		} else if (p[0] == '<' && p[1] == '/') {
			char *tag;

			p += 2;
			while (*p && *p != '>' && !g_ascii_isspace (*p))
				p++;
			tag = g_ascii_strup (start + 2, p - start - 2);
			for (int i = open->len - 1; i > 0; i--)
				if (!g_strcmp0 (wk_str (g_ptr_array_index (open, i), "tag-name"), tag)) {
					g_ptr_array_set_size (open, i);
					break;
				}
			g_free (tag);
			p = strchr (p, '>') ? strchr (p, '>') + 1 : p + strlen (p);
		} else if (p[0] == '<' && g_ascii_isalpha (p[1])) {
			char *tag, *spaced;
			gpointer element;

			p++;
			while (*p && !g_ascii_isspace (*p) && *p != '>' && *p != '/')
				p++;
			tag = g_ascii_strdown (start + 1, p - start - 1);
			element = wk_element_new (document, tag);
			p = parse_attributes (element, p);
			wk_insert (current, element, NULL);
			g_object_unref (element);
			spaced = g_strdup_printf (" %s ", tag);
			if (!strstr (void_tags, spaced) && p[-2] != '/') {
				if (!strcmp (tag, "script") || !strcmp (tag, "style") || !strcmp (tag, "title") || !strcmp (tag, "textarea")) {
					char *end_tag = g_strdup_printf ("</%s", tag);
					const char *end = strstr (p, end_tag) ? strstr (p, end_tag) : p + strlen (p);
					char *text = g_strndup (p, end - p);
					gpointer node = wk_text_new (document, text);

					wk_insert (element, node, NULL);
					g_object_unref (node);
					g_free (text);
					g_free (end_tag);
					p = strchr (end, '>') ? strchr (end, '>') + 1 : end;
				} else
					g_ptr_array_add (open, element);
			}
			g_free (spaced);
			g_free (tag);
		} else {
			char *text;

			p = strchr (p + 1, '<') ? strchr (p + 1, '<') : p + strlen (p);
			text = g_strndup (start, p - start);
			if (*g_strstrip (g_strdup (text)) || TRUE) {
				char *trimmed = g_strstrip (g_strdup (text));

				if (*trimmed) {
					gpointer node = wk_text_new (document, text);

					wk_insert (current, node, NULL);
					g_object_unref (node);
				}
				g_free (trimmed);
			}
			g_free (text);
		}
	}
	g_ptr_array_unref (open);
}

gpointer
wk_frame_document (gpointer frame)
{
	const GValue *stored = wk_get (frame, "dom-document");
	gpointer document;

	if (stored && g_value_get_object (stored))
		return g_value_get_object (stored);
	document = node_new (webkit_dom_html_document_get_type (), NULL, DOCUMENT_NODE, "#document");
	wk_set_ptr (document, "owner-document", NULL);
	wk_set_ptr (document, "web-frame", frame);
	wk_parse (document, document, wk_str (frame, "content") ? wk_str (frame, "content") : "");
	wk_set_obj (frame, "dom-document", document);
	g_object_unref (document);
	return document;
}

gpointer
webkit_web_view_get_dom_document (gpointer view)
{
	return wk_frame_document (webkit_web_view_get_main_frame (view));
}

/* The focused element of a page that has no focus is its body. */
gpointer
webkit_dom_html_document_get_active_element (gpointer document)
{
	return wk_find (document, "tag-name", "BODY");
}
