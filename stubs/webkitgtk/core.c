/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): the value store, type and signal helpers.
 * It renders nothing and runs no script; see README.md. */
#include "webkitgtk.h"
#include <stdarg.h>
#include <stdlib.h>

static GQuark store_quark;

static void
free_value (gpointer data)
{
	g_value_unset (data);
	g_free (data);
}

static GHashTable *
store_of (gpointer obj, gboolean create)
{
	GHashTable *store;

	if (!store_quark)
		store_quark = g_quark_from_static_string ("webkit-standin-store");
	store = g_object_get_qdata (obj, store_quark);
	if (!store && create) {
		store = g_hash_table_new_full (g_str_hash, g_str_equal, g_free, free_value);
		g_object_set_qdata_full (obj, store_quark, store, (GDestroyNotify) g_hash_table_unref);
	}
	return store;
}

static char *
canonical (const char *key)
{
	return g_strdelimit (g_strdup (key), "_", '-');
}

const GValue *
wk_get (gpointer obj, const char *key)
{
	GHashTable *store = store_of (obj, FALSE);
	char *name;
	const GValue *value;

	if (!store)
		return NULL;
	name = canonical (key);
	value = g_hash_table_lookup (store, name);
	g_free (name);
	return value;
}

static void
put (gpointer obj, const char *key, const GValue *value, gboolean notify)
{
	GValue *copy = g_new0 (GValue, 1);
	char *name = canonical (key);

	g_value_init (copy, G_VALUE_TYPE (value));
	g_value_copy (value, copy);
	g_hash_table_insert (store_of (obj, TRUE), g_strdup (name), copy);
	if (notify)
		wk_notify (obj, name);
	g_free (name);
}

GList *
wk_keys (gpointer obj)
{
	GHashTable *store = store_of (obj, FALSE);

	return store ? g_hash_table_get_keys (store) : NULL;
}

void
wk_put (gpointer obj, const char *key, const GValue *value)
{
	put (obj, key, value, TRUE);
}

void
wk_notify (gpointer obj, const char *key)
{
	if (g_object_class_find_property (G_OBJECT_GET_CLASS (obj), key))
		g_object_notify (obj, key);
}

const char *
wk_str (gpointer obj, const char *key)
{
	const GValue *value = wk_get (obj, key);

	return value && G_VALUE_HOLDS_STRING (value) ? g_value_get_string (value) : NULL;
}

char *
wk_dup (gpointer obj, const char *key)
{
	return g_strdup (wk_str (obj, key));
}

void
wk_set_str (gpointer obj, const char *key, const char *s)
{
	GValue value = G_VALUE_INIT;

	g_value_init (&value, G_TYPE_STRING);
	g_value_set_string (&value, s);
	wk_put (obj, key, &value);
	g_value_unset (&value);
}

static gboolean
to_type (const GValue *value, GType type, GValue *out)
{
	g_value_init (out, type);
	if (value && g_value_type_transformable (G_VALUE_TYPE (value), type))
		return g_value_transform (value, out);
	return FALSE;
}

gint64
wk_int (gpointer obj, const char *key)
{
	GValue out = G_VALUE_INIT;
	const GValue *value = wk_get (obj, key);

	if (value && G_VALUE_HOLDS_ENUM (value))
		return g_value_get_enum (value);
	if (value && G_VALUE_HOLDS_FLAGS (value))
		return g_value_get_flags (value);
	if (value && G_VALUE_HOLDS_UINT64 (value))
		return (gint64) g_value_get_uint64 (value);
	if (value && G_VALUE_HOLDS_ULONG (value))
		return (gint64) g_value_get_ulong (value);
	to_type (value, G_TYPE_INT64, &out);
	return g_value_get_int64 (&out);
}

void
wk_set_int (gpointer obj, const char *key, gint64 i)
{
	GValue value = G_VALUE_INIT;

	g_value_init (&value, G_TYPE_INT64);
	g_value_set_int64 (&value, i);
	wk_put (obj, key, &value);
}

gboolean
wk_bool (gpointer obj, const char *key)
{
	return wk_int (obj, key) != 0;
}

void
wk_set_bool (gpointer obj, const char *key, gboolean b)
{
	GValue value = G_VALUE_INIT;

	g_value_init (&value, G_TYPE_BOOLEAN);
	g_value_set_boolean (&value, b != FALSE);
	wk_put (obj, key, &value);
}

double
wk_double (gpointer obj, const char *key)
{
	GValue out = G_VALUE_INIT;
	const GValue *value = wk_get (obj, key);

	if (value && !G_VALUE_HOLDS_FLOAT (value) && !G_VALUE_HOLDS_DOUBLE (value))
		return (double) wk_int (obj, key);
	to_type (value, G_TYPE_DOUBLE, &out);
	return g_value_get_double (&out);
}

void
wk_set_double (gpointer obj, const char *key, double d)
{
	GValue value = G_VALUE_INIT;

	g_value_init (&value, G_TYPE_DOUBLE);
	g_value_set_double (&value, d);
	wk_put (obj, key, &value);
}

gpointer
wk_ptr (gpointer obj, const char *key)
{
	const GValue *value = wk_get (obj, key);

	return value && G_VALUE_HOLDS_POINTER (value) ? g_value_get_pointer (value) : NULL;
}

void
wk_set_ptr (gpointer obj, const char *key, gpointer p)
{
	GValue value = G_VALUE_INIT;

	g_value_init (&value, G_TYPE_POINTER);
	g_value_set_pointer (&value, p);
	wk_put (obj, key, &value);
}

void
wk_set_obj (gpointer obj, const char *key, gpointer o)
{
	GValue value = G_VALUE_INIT;

	g_value_init (&value, o ? G_OBJECT_TYPE (o) : G_TYPE_OBJECT);
	g_value_set_object (&value, o);
	wk_put (obj, key, &value);
	g_value_unset (&value);
}

gpointer
wk_obj (gpointer obj, const char *key, GType type)
{
	const GValue *value = wk_get (obj, key);
	gpointer created;

	if (value)
		return G_VALUE_HOLDS_OBJECT (value) ? g_value_get_object (value) : NULL;
	if (!G_TYPE_IS_INSTANTIATABLE (type) || G_TYPE_IS_ABSTRACT (type))
		return NULL;
	created = g_object_ref_sink (g_object_new (type, NULL));
	{
		GValue v = G_VALUE_INIT;

		g_value_init (&v, type);
		g_value_take_object (&v, created);
		put (obj, key, &v, FALSE);
		g_value_unset (&v);
	}
	return created;
}

gpointer
wk_owned_obj (gpointer owner, const char *key, GType type, const char *back_key)
{
	gboolean created = wk_get (owner, key) == NULL;
	gpointer o = wk_obj (owner, key, type);

	if (created && o)
		wk_set_ptr (o, back_key, owner);
	return o;
}

gboolean
wk_dom_error (GError **error, const char *name, const char *message)
{
	g_set_error (error, g_quark_from_static_string ("webkit-dom-exception"), 0, "%s: %s", name, message);
	return FALSE;
}

/* Properties: each reads and writes the store under its own name. */

static void
get_property (GObject *obj, guint id, GValue *value, GParamSpec *pspec)
{
	const GValue *stored = wk_get (obj, pspec->name);
	GType type = G_PARAM_SPEC_VALUE_TYPE (pspec);

	if (G_TYPE_IS_OBJECT (type) || G_TYPE_IS_INTERFACE (type))
		g_value_set_object (value, wk_obj (obj, pspec->name, type));
	else if (!stored)
		g_param_value_set_default (pspec, value);
	else if (G_TYPE_IS_ENUM (type))
		g_value_set_enum (value, wk_int (obj, pspec->name));
	else if (G_TYPE_IS_FLAGS (type))
		g_value_set_flags (value, wk_int (obj, pspec->name));
	else if (G_VALUE_TYPE (stored) == type)
		g_value_copy (stored, value);
	else if (!g_value_transform (stored, value))
		g_param_value_set_default (pspec, value);
}

static void
set_property (GObject *obj, guint id, const GValue *value, GParamSpec *pspec)
{
	put (obj, pspec->name, value, FALSE);
}

typedef struct {
	char *props;
	void (*class_init) (gpointer klass);
} TypeData;

static GParamSpec *
make_pspec (const char *name, char code, const char *type_name)
{
	GParamFlags flags = G_PARAM_READWRITE;
	GType type = type_name ? g_type_from_name (type_name) : G_TYPE_INVALID;

	switch (code) {
	case 's': return g_param_spec_string (name, NULL, NULL, NULL, flags);
	case 'b': return g_param_spec_boolean (name, NULL, NULL, FALSE, flags);
	case 'i': return g_param_spec_int (name, NULL, NULL, G_MININT, G_MAXINT, 0, flags);
	case 'u': return g_param_spec_uint (name, NULL, NULL, 0, G_MAXUINT, 0, flags);
	case 'l': return g_param_spec_long (name, NULL, NULL, G_MINLONG, G_MAXLONG, 0, flags);
	case 'L': return g_param_spec_int64 (name, NULL, NULL, G_MININT64, G_MAXINT64, 0, flags);
	case 'U': return g_param_spec_uint64 (name, NULL, NULL, 0, G_MAXUINT64, 0, flags);
	case 'd': return g_param_spec_double (name, NULL, NULL, -G_MAXDOUBLE, G_MAXDOUBLE, 0, flags);
	case 'f': return g_param_spec_float (name, NULL, NULL, -G_MAXFLOAT, G_MAXFLOAT, 0, flags);
	case 'p': return g_param_spec_pointer (name, NULL, NULL, flags);
	case 'x': return g_param_spec_boxed (name, NULL, NULL, type, flags);
	case 'F': return g_param_spec_flags (name, NULL, NULL, type, 0, flags);
	case 'o': return g_param_spec_object (name, NULL, NULL, type ? type : G_TYPE_OBJECT, flags);
	case 'e': {
		GEnumClass *klass = g_type_class_ref (type);
		GParamSpec *pspec = g_param_spec_enum (name, NULL, NULL, type, klass->values[0].value, flags);

		g_type_class_unref (klass);
		return pspec;
	}
	}
	g_error ("webkit stand-in: property %s has an unknown type code %c", name, code);
	return NULL;
}

static void
class_init (gpointer klass, gpointer data)
{
	TypeData *td = data;
	GObjectClass *object_class = klass;
	char **specs = g_strsplit (td->props ? td->props : "", " ", -1);
	guint id = 1;

	object_class->get_property = get_property;
	object_class->set_property = set_property;
	if (td->class_init)
		td->class_init (klass);
	for (char **spec = specs; *spec; spec++) {
		char **parts;

		if (!**spec)
			continue;
		if (**spec == '=') {
			g_object_class_override_property (object_class, id++, *spec + 1);
			continue;
		}
		parts = g_strsplit (*spec, ":", 3);
		g_object_class_install_property (object_class, id++, make_pspec (parts[0], parts[1][0], parts[2]));
		g_strfreev (parts);
	}
	g_strfreev (specs);
}

GType
wk_define_type (const char *name, GType parent, const char *props, void (*init) (gpointer klass))
{
	GTypeQuery query;
	GTypeInfo info = { 0 };
	TypeData *td = g_new0 (TypeData, 1);

	td->props = g_strdup (props);
	td->class_init = init;
	g_type_query (parent, &query);
	info.class_size = query.class_size;
	info.instance_size = query.instance_size;
	info.class_init = class_init;
	info.class_data = td;
	return g_type_register_static (parent, name, &info, 0);
}

void
wk_implement (GType type, GType iface, GInterfaceInitFunc init)
{
	GInterfaceInfo info = { init, NULL, NULL };

	g_type_add_interface_static (type, iface, &info);
}

GType
wk_define_interface (const char *name, gsize iface_size)
{
	GTypeInfo info = { 0 };
	GType type;

	info.class_size = iface_size;
	type = g_type_register_static (G_TYPE_INTERFACE, name, &info, 0);
	g_type_interface_add_prerequisite (type, G_TYPE_OBJECT);
	return type;
}

GType
wk_define_enum (const char *name, const char *nicks)
{
	char **names = g_strsplit (nicks, " ", -1);
	guint n = g_strv_length (names);
	GEnumValue *values = g_new0 (GEnumValue, n + 1);

	for (guint i = 0; i < n; i++) {
		char *equals = strchr (names[i], '=');

		values[i].value = equals ? atoi (equals + 1) : i ? values[i - 1].value + 1 : 0;
		if (equals)
			*equals = '\0';
		values[i].value_name = names[i];
		values[i].value_nick = names[i];
	}
	return g_enum_register_static (name, values);
}

guint
wk_signal (gpointer klass, const char *name, GSignalFlags flags, GType return_type, guint n_params, ...)
{
	GSignalAccumulator accumulator = NULL;
	va_list args;
	guint id;

	if (return_type == G_TYPE_BOOLEAN)
		accumulator = g_signal_accumulator_true_handled;
	else if (return_type != G_TYPE_NONE)
		accumulator = g_signal_accumulator_first_wins;
	va_start (args, n_params);
	id = g_signal_new_valist (name, G_TYPE_FROM_CLASS (klass), G_SIGNAL_RUN_LAST | flags, NULL,
				  accumulator, NULL, NULL, return_type, n_params, args);
	va_end (args);
	return id;
}
