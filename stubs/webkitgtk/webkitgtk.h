/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): shared declarations.
 * It renders nothing and runs no script; see README.md. Its own code, written from the calls that src/ makes. */
#ifndef WEBKITGTK_STANDIN_H
#define WEBKITGTK_STANDIN_H

#include <gtk/gtk.h>
#include <string.h>

/* The instance and class layout of WebKitDOMObject, which the glue library reads. */
typedef struct {
	GObject parentInstance;
	gpointer coreObject;
} WebKitDOMObject;

/* The interface WebKitDOMEventTarget. */
typedef struct {
	GTypeInterface gIface;
	gboolean (*dispatch_event) (gpointer target, gpointer event, GError **error);
	gboolean (*add_event_listener) (gpointer target, const char *name, GClosure *handler, gboolean use_capture);
	gboolean (*remove_event_listener) (gpointer target, const char *name, GClosure *handler, gboolean use_capture);
} WebKitDOMEventTargetIface;

/* Registers a type under its WebKit name.
 * props: space-separated "name:code[:TypeName]" specs of the GObject properties that read the value store.
 *   codes: s string, b boolean, i int, u uint, l long, L int64, U uint64, d double, f float,
 *          e enum, F flags, o object, x boxed, p pointer; a name starting with '=' overrides an interface property.
 * class_init: declares the type's signals (may be NULL); it runs before the properties are installed. */
GType wk_define_type (const char *name, GType parent, const char *props, void (*class_init) (gpointer klass));
GType wk_define_enum (const char *name, const char *nicks);
GType wk_define_interface (const char *name, gsize iface_size);
void wk_implement (GType type, GType iface, GInterfaceInitFunc init);

#define WK_TYPE(prefix, Name, parent, props, class_init) \
	GType prefix##_get_type (void) \
	{ \
		static GType type; \
		if (!type) \
			type = wk_define_type (#Name, parent, props, class_init); \
		return type; \
	} \
	static void __attribute__((constructor)) prefix##_register (void) { prefix##_get_type (); }

/* The same, for a type that implements an interface. */
#define WK_TYPE_IFACE(prefix, Name, parent, iface, iface_init, props, class_init) \
	GType prefix##_get_type (void) \
	{ \
		static GType type; \
		if (!type) { \
			type = wk_define_type (#Name, parent, props, class_init); \
			wk_implement (type, iface, iface_init); \
		} \
		return type; \
	} \
	static void __attribute__((constructor)) prefix##_register (void) { prefix##_get_type (); }

#define WK_ENUM(prefix, Name, nicks) \
	GType prefix##_get_type (void) \
	{ \
		static GType type; \
		if (!type) \
			type = wk_define_enum (#Name, nicks); \
		return type; \
	} \
	static void __attribute__((constructor)) prefix##_register (void) { prefix##_get_type (); }

/* nicks: space-separated value names, numbered from 0; "NAME=VALUE" sets a value and those after it follow on. */

/* The one value store: each object keeps its values by property name. */
const GValue *wk_get (gpointer obj, const char *key);
void wk_put (gpointer obj, const char *key, const GValue *value);
GList *wk_keys (gpointer obj);	/* the keys of the values kept, in no order; free the list only */
void wk_notify (gpointer obj, const char *key);

const char *wk_str (gpointer obj, const char *key);	/* kept by the store */
char *wk_dup (gpointer obj, const char *key);		/* a copy for the caller */
void wk_set_str (gpointer obj, const char *key, const char *value);
gboolean wk_bool (gpointer obj, const char *key);
void wk_set_bool (gpointer obj, const char *key, gboolean value);
gint64 wk_int (gpointer obj, const char *key);
void wk_set_int (gpointer obj, const char *key, gint64 value);
double wk_double (gpointer obj, const char *key);
void wk_set_double (gpointer obj, const char *key, double value);
gpointer wk_ptr (gpointer obj, const char *key);
void wk_set_ptr (gpointer obj, const char *key, gpointer value);
/* An object value; one never set is created once, of the given type, and kept. */
gpointer wk_obj (gpointer obj, const char *key, GType type);
void wk_set_obj (gpointer obj, const char *key, gpointer value);
/* The same, where the object created points back to its owner under back_key. */
gpointer wk_owned_obj (gpointer owner, const char *key, GType type, const char *back_key);

/* Raises the DOM exception name (e.g. "IndexSizeError") through error; returns FALSE. */
gboolean wk_dom_error (GError **error, const char *name, const char *message);

/* Signals, declared with WebKitGTK 1.x's parameter and return types. */
guint wk_signal (gpointer klass, const char *name, GSignalFlags flags, GType return_type, guint n_params, ...);

/* Getter and setter pairs over the store, for functions that only keep a value. */
#define WK_STR_GET(fn, key) gchar *fn (gpointer self) { return wk_dup (self, key); }
#define WK_STR_SET(fn, key) void fn (gpointer self, const gchar *value) { wk_set_str (self, key, value); }
#define WK_STR(prefix, prop, key) WK_STR_GET (prefix##_get_##prop, key) WK_STR_SET (prefix##_set_##prop, key)
#define WK_CSTR_GET(fn, key) const gchar *fn (gpointer self) { return wk_str (self, key); }
#define WK_BOOL_GET(fn, key) gboolean fn (gpointer self) { return wk_bool (self, key); }
#define WK_BOOL_SET(fn, key) void fn (gpointer self, gboolean value) { wk_set_bool (self, key, value); }
#define WK_BOOL(prefix, prop, key) WK_BOOL_GET (prefix##_get_##prop, key) WK_BOOL_SET (prefix##_set_##prop, key)
#define WK_NUM_GET(fn, ctype, key) ctype fn (gpointer self) { return (ctype) wk_int (self, key); }
#define WK_NUM_SET(fn, ctype, key) void fn (gpointer self, ctype value) { wk_set_int (self, key, value); }
#define WK_NUM(prefix, prop, ctype, key) WK_NUM_GET (prefix##_get_##prop, ctype, key) WK_NUM_SET (prefix##_set_##prop, ctype, key)
#define WK_REAL_GET(fn, ctype, key) ctype fn (gpointer self) { return (ctype) wk_double (self, key); }
#define WK_REAL_SET(fn, ctype, key) void fn (gpointer self, ctype value) { wk_set_double (self, key, value); }
#define WK_REAL(prefix, prop, ctype, key) WK_REAL_GET (prefix##_get_##prop, ctype, key) WK_REAL_SET (prefix##_set_##prop, ctype, key)
#define WK_OBJ_GET(fn, key, type) gpointer fn (gpointer self) { return wk_obj (self, key, type); }
#define WK_OBJ_SET(fn, key) void fn (gpointer self, gpointer value) { wk_set_obj (self, key, value); }
#define WK_OBJ(prefix, prop, key, type) WK_OBJ_GET (prefix##_get_##prop, key, type) WK_OBJ_SET (prefix##_set_##prop, key)

/* The DOM tree (dom.c). A node keeps its children in order and its parent and document as pointers
 * ("parent-node", "owner-document"); an element keeps its tag in "tag-name" and each attribute in the store
 * under the attribute's name; a text node keeps its text in "data". */
/* The store's own keys hold a '-'; an attribute whose name holds one too (data-*, aria-*, http-equiv) is told
 * apart by the names an element keeps of the attributes set through wk_attr_set. */
void wk_attr_set (gpointer el, const char *name, const char *value);
gboolean wk_attr_has (gpointer el, const char *name);	/* a string value that is an attribute */
GPtrArray *wk_children (gpointer node);
void wk_insert (gpointer parent, gpointer child, gpointer before);	/* before NULL appends */
void wk_remove (gpointer parent, gpointer child);
gpointer wk_element_new (gpointer document, const char *tag);	/* of the WebKit type for its tag */
gpointer wk_text_new (gpointer document, const char *data);
gpointer wk_find (gpointer node, const char *key, const char *value);	/* first descendant whose key is value */
char *wk_text_content (gpointer node);
void wk_parse (gpointer document, gpointer parent, const char *html);	/* appends the nodes of html to parent */
/* The document of the page loaded in a frame, parsed from its content once per load. */
gpointer wk_frame_document (gpointer frame);

#endif
