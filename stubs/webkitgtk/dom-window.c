/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): the DOM window and the browser objects it
 * hands out (screen, bars, navigator, storages, performance, security policy). A window keeps its document, parent
 * and geometry in the store; the screen is read from GDK; alert, confirm and prompt ask the web view through its
 * script-* signals. It renders nothing and runs no script; see README.md. */
#include "webkitgtk.h"
#include <math.h>
#include <sys/utsname.h>


GType webkit_dom_bar_info_get_type (void);
GType webkit_dom_console_get_type (void);
GType webkit_dom_css_style_declaration_get_type (void);
GType webkit_dom_dom_application_cache_get_type (void);
GType webkit_dom_dom_mime_type_array_get_type (void);
GType webkit_dom_dom_plugin_array_get_type (void);
GType webkit_dom_dom_selection_get_type (void);
GType webkit_dom_dom_string_list_get_type (void);
GType webkit_dom_dom_window_get_type (void);
GType webkit_dom_dom_window_css_get_type (void);
GType webkit_dom_gamepad_list_get_type (void);
GType webkit_dom_geolocation_get_type (void);
GType webkit_dom_history_get_type (void);
GType webkit_dom_media_query_list_get_type (void);
GType webkit_dom_memory_info_get_type (void);
GType webkit_dom_navigator_get_type (void);
GType webkit_dom_performance_get_type (void);
GType webkit_dom_performance_navigation_get_type (void);
GType webkit_dom_performance_timing_get_type (void);
GType webkit_dom_screen_get_type (void);
GType webkit_dom_storage_get_type (void);
GType webkit_dom_storage_info_get_type (void);
GType webkit_dom_style_media_get_type (void);
void webkit_web_view_stop_loading (gpointer view);
gboolean webkit_dom_event_target_dispatch_event (gpointer target, gpointer event, GError **error);

/* The window of a document: kept by the document, pointing back to it. */
gpointer
wk_document_window (gpointer document)
{
	gboolean created = !wk_get (document, "default-view");
	gpointer window = wk_obj (document, "default-view", webkit_dom_dom_window_get_type ());

	if (created)
		wk_set_ptr (window, "document", document);
	return window;
}

static gpointer
view_of (gpointer window)
{
	gpointer document = wk_ptr (window, "document");
	gpointer frame = document ? wk_ptr (document, "web-frame") : NULL;

	return frame ? wk_ptr (frame, "web-view") : NULL;
}

WK_OBJ_GET (webkit_dom_dom_window_get_application_cache, "application-cache", webkit_dom_dom_application_cache_get_type ())
WK_OBJ_GET (webkit_dom_dom_window_get_client_information, "navigator", webkit_dom_navigator_get_type ())
WK_OBJ_GET (webkit_dom_dom_window_get_navigator, "navigator", webkit_dom_navigator_get_type ())
WK_OBJ_GET (webkit_dom_dom_window_get_console, "console", webkit_dom_console_get_type ())
WK_OBJ_GET (webkit_dom_dom_window_get_css, "css", webkit_dom_dom_window_css_get_type ())
WK_OBJ_GET (webkit_dom_dom_window_get_history, "history", webkit_dom_history_get_type ())
WK_OBJ_GET (webkit_dom_dom_window_get_performance, "performance", webkit_dom_performance_get_type ())
WK_OBJ_GET (webkit_dom_dom_window_get_screen, "screen", webkit_dom_screen_get_type ())
WK_OBJ_GET (webkit_dom_dom_window_get_style_media, "style-media", webkit_dom_style_media_get_type ())
WK_OBJ_GET (webkit_dom_dom_window_get_webkit_storage_info, "webkit-storage-info", webkit_dom_storage_info_get_type ())
WK_OBJ_GET (webkit_dom_dom_window_get_selection, "selection", webkit_dom_dom_selection_get_type ())
WK_BOOL_GET (webkit_dom_dom_window_get_closed, "closed")
WK_BOOL_GET (webkit_dom_dom_window_get_offscreen_buffering, "offscreen-buffering")
WK_STR (webkit_dom_dom_window, default_status, "default-status")
WK_STR (webkit_dom_dom_window, name, "name")
WK_STR (webkit_dom_dom_window, status, "status")
WK_NUM_GET (webkit_dom_dom_window_get_outer_width, glong, "outer-width")
WK_NUM_GET (webkit_dom_dom_window_get_outer_height, glong, "outer-height")
WK_NUM_GET (webkit_dom_dom_window_get_screen_x, glong, "screen-x")
WK_NUM_GET (webkit_dom_dom_window_get_screen_y, glong, "screen-y")
WK_NUM_GET (webkit_dom_dom_window_get_screen_left, glong, "screen-x")
WK_NUM_GET (webkit_dom_dom_window_get_screen_top, glong, "screen-y")
WK_NUM_GET (webkit_dom_dom_window_get_scroll_x, glong, "scroll-x")
WK_NUM_GET (webkit_dom_dom_window_get_scroll_y, glong, "scroll-y")
WK_NUM_GET (webkit_dom_dom_window_get_page_x_offset, glong, "scroll-x")
WK_NUM_GET (webkit_dom_dom_window_get_page_y_offset, glong, "scroll-y")

gpointer webkit_dom_dom_window_get_document (gpointer self) { return wk_ptr (self, "document"); }
gpointer webkit_dom_dom_window_get_frame_element (gpointer self) { return wk_ptr (self, "frame-element"); }
gpointer webkit_dom_dom_window_get_opener (gpointer self) { return wk_ptr (self, "opener"); }
gpointer webkit_dom_dom_window_get_self (gpointer self) { return self; }
gpointer webkit_dom_dom_window_get_window (gpointer self) { return self; }
gpointer webkit_dom_dom_window_get_frames (gpointer self) { return self; }

/* A window without a parent is its own parent and top. */
gpointer
webkit_dom_dom_window_get_parent (gpointer self)
{
	return wk_ptr (self, "parent") ? wk_ptr (self, "parent") : self;
}

gpointer
webkit_dom_dom_window_get_top (gpointer self)
{
	while (webkit_dom_dom_window_get_parent (self) != self)
		self = webkit_dom_dom_window_get_parent (self);
	return self;
}

/* The number of frames: the frame and iframe elements of its document. */
static gulong
count_frames (gpointer node)
{
	GPtrArray *children = wk_children (node);
	gulong n = 0;

	for (guint i = 0; i < children->len; i++) {
		const char *tag = wk_str (g_ptr_array_index (children, i), "tag-name");

		n += !g_strcmp0 (tag, "IFRAME") || !g_strcmp0 (tag, "FRAME");
		n += count_frames (g_ptr_array_index (children, i));
	}
	return n;
}

gulong
webkit_dom_dom_window_get_length (gpointer self)
{
	return wk_ptr (self, "document") ? count_frames (wk_ptr (self, "document")) : 0;
}

/* The bars: visible until set otherwise. */
static gpointer
bar (gpointer self, const char *key)
{
	gboolean created = !wk_get (self, key);
	gpointer info = wk_obj (self, key, webkit_dom_bar_info_get_type ());

	if (created)
		wk_set_bool (info, "visible", TRUE);
	return info;
}

gpointer webkit_dom_dom_window_get_locationbar (gpointer self) { return bar (self, "locationbar"); }
gpointer webkit_dom_dom_window_get_menubar (gpointer self) { return bar (self, "menubar"); }
gpointer webkit_dom_dom_window_get_personalbar (gpointer self) { return bar (self, "personalbar"); }
gpointer webkit_dom_dom_window_get_scrollbars (gpointer self) { return bar (self, "scrollbars"); }
gpointer webkit_dom_dom_window_get_statusbar (gpointer self) { return bar (self, "statusbar"); }
gpointer webkit_dom_dom_window_get_toolbar (gpointer self) { return bar (self, "toolbar"); }
WK_BOOL_GET (webkit_dom_bar_info_get_visible, "visible")

/* The viewport is the web view's allocation. */
glong
webkit_dom_dom_window_get_inner_width (gpointer self)
{
	return view_of (self) ? gtk_widget_get_allocated_width (view_of (self)) : 0;
}

glong
webkit_dom_dom_window_get_inner_height (gpointer self)
{
	return view_of (self) ? gtk_widget_get_allocated_height (view_of (self)) : 0;
}

double
webkit_dom_dom_window_get_device_pixel_ratio (gpointer self)
{
	return view_of (self) ? gtk_widget_get_scale_factor (view_of (self)) : 1;
}

gpointer
webkit_dom_dom_window_get_local_storage (gpointer self, GError **error)
{
	return wk_obj (self, "local-storage", webkit_dom_storage_get_type ());
}

gpointer
webkit_dom_dom_window_get_session_storage (gpointer self, GError **error)
{
	return wk_obj (self, "session-storage", webkit_dom_storage_get_type ());
}

/* Geometry: moves, resizes and scrolls keep what they set; a scroll offset is never negative. */
static void
add (gpointer self, const char *key, gint64 value, gboolean relative, gboolean positive)
{
	value += relative ? wk_int (self, key) : 0;
	wk_set_int (self, key, positive && value < 0 ? 0 : value);
}

void webkit_dom_dom_window_move_to (gpointer self, float x, float y) { add (self, "screen-x", x, 0, 0); add (self, "screen-y", y, 0, 0); }
void webkit_dom_dom_window_move_by (gpointer self, float x, float y) { add (self, "screen-x", x, 1, 0); add (self, "screen-y", y, 1, 0); }
void webkit_dom_dom_window_resize_to (gpointer self, float w, float h) { add (self, "outer-width", w, 0, 1); add (self, "outer-height", h, 0, 1); }
void webkit_dom_dom_window_resize_by (gpointer self, float w, float h) { add (self, "outer-width", w, 1, 1); add (self, "outer-height", h, 1, 1); }
void webkit_dom_dom_window_scroll_to (gpointer self, glong x, glong y) { add (self, "scroll-x", x, 0, 1); add (self, "scroll-y", y, 0, 1); }
void webkit_dom_dom_window_scroll (gpointer self, glong x, glong y) { webkit_dom_dom_window_scroll_to (self, x, y); }
void webkit_dom_dom_window_scroll_by (gpointer self, glong x, glong y) { add (self, "scroll-x", x, 1, 1); add (self, "scroll-y", y, 1, 1); }

void
webkit_dom_dom_window_close (gpointer self)
{
	wk_set_bool (self, "closed", TRUE);
}

void
webkit_dom_dom_window_stop (gpointer self)
{
	if (view_of (self))
		webkit_web_view_stop_loading (view_of (self));
}

/* What needs focus, printing, timers or script has no effect in the stand-in. */
void webkit_dom_dom_window_blur (gpointer self) {}
void webkit_dom_dom_window_focus (gpointer self) {}
void webkit_dom_dom_window_print (gpointer self) {}
void webkit_dom_dom_window_capture_events (gpointer self) {}
void webkit_dom_dom_window_release_events (gpointer self) {}
void webkit_dom_dom_window_clear_interval (gpointer self, glong handle) {}
void webkit_dom_dom_window_clear_timeout (gpointer self, glong handle) {}
void webkit_dom_dom_window_cancel_animation_frame (gpointer self, glong id) {}
void webkit_dom_dom_window_webkit_cancel_animation_frame (gpointer self, glong id) {}
void webkit_dom_dom_window_webkit_cancel_request_animation_frame (gpointer self, glong id) {}

/* Without layout a node's point is the page's point. */
gpointer webkit_dom_dom_window_webkit_convert_point_from_node_to_page (gpointer self, gpointer node, gpointer p) { return p; }
gpointer webkit_dom_dom_window_webkit_convert_point_from_page_to_node (gpointer self, gpointer node, gpointer p) { return p; }

/* Without style sheets applied, an element's computed style is its inline style, read only. */
gpointer
webkit_dom_dom_window_get_computed_style (gpointer self, gpointer element, const char *pseudo)
{
	gpointer style = element ? wk_owned_obj (element, "computed-style", webkit_dom_css_style_declaration_get_type (), "owner-element") : NULL;

	if (style)
		wk_set_bool (style, "read-only", TRUE);
	return style;
}

gpointer
webkit_dom_dom_window_match_media (gpointer self, const char *query)
{
	char *key = g_strconcat ("media-query ", query, NULL);
	gpointer list = wk_obj (self, key, webkit_dom_media_query_list_get_type ());

	wk_set_str (list, "media", query);
	g_free (key);
	return list;
}

gboolean
webkit_dom_dom_window_dispatch_event (gpointer self, gpointer event, GError **error)
{
	return webkit_dom_event_target_dispatch_event (self, event, error);
}

/* Finds the string in the text of its document. */
gboolean
webkit_dom_dom_window_find (gpointer self, const char *s, gboolean case_sensitive, gboolean backwards, gboolean wrap,
			    gboolean whole_word, gboolean in_frames, gboolean show_dialog)
{
	char *text = wk_ptr (self, "document") ? wk_text_content (wk_ptr (self, "document")) : g_strdup ("");
	char *haystack = case_sensitive ? g_strdup (text) : g_utf8_casefold (text, -1);
	char *needle = case_sensitive ? g_strdup (s) : g_utf8_casefold (s, -1);
	gboolean found = *needle && strstr (haystack, needle);

	g_free (text);
	g_free (haystack);
	g_free (needle);
	return found;
}

/* Base64 over Latin-1 strings, with the DOM's InvalidCharacterError. */
char *
webkit_dom_dom_window_btoa (gpointer self, const char *s, GError **error)
{
	gsize length;
	char *latin1 = g_convert (s, -1, "ISO-8859-1", "UTF-8", NULL, &length, NULL), *encoded;

	if (!latin1) {
		wk_dom_error (error, "InvalidCharacterError", "the string has characters outside Latin-1");
		return NULL;
	}
	encoded = g_base64_encode ((guchar *) latin1, length);
	g_free (latin1);
	return encoded;
}

char *
webkit_dom_dom_window_atob (gpointer self, const char *s, GError **error)
{
	char *copy = g_strdup (s ? s : ""), *decoded, *result;
	gsize n = 0, length;

	for (const char *p = s ? s : ""; *p; p++)
		if (!g_ascii_isspace (*p))
			copy[n++] = *p;
	copy[n] = '\0';
	if (n % 4 == 1 || strspn (copy, "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/=") != n ||
	    (strchr (copy, '=') && strspn (strchr (copy, '='), "=") != strlen (strchr (copy, '=')))) {
		g_free (copy);
		wk_dom_error (error, "InvalidCharacterError", "the string is not base64");
		return NULL;
	}
	decoded = (char *) g_base64_decode (copy, &length);
	result = g_convert (decoded, length, "UTF-8", "ISO-8859-1", NULL, NULL, NULL);
	g_free (decoded);
	g_free (copy);
	return result;
}

/* Dialogs: the web view's script signals, as the renderer raises them. */
void
webkit_dom_dom_window_alert (gpointer self, const char *message)
{
	gboolean handled = FALSE;

	if (view_of (self))
		g_signal_emit_by_name (view_of (self), "script-alert", wk_ptr (wk_ptr (self, "document"), "web-frame"), message, &handled);
}

gboolean
webkit_dom_dom_window_confirm (gpointer self, const char *message)
{
	gboolean handled = FALSE, confirmed = FALSE;

	if (view_of (self))
		g_signal_emit_by_name (view_of (self), "script-confirm", wk_ptr (wk_ptr (self, "document"), "web-frame"), message, &confirmed, &handled);
	return confirmed;
}

char *
webkit_dom_dom_window_prompt (gpointer self, const char *message, const char *default_value)
{
	gboolean handled = FALSE;
	char *value = NULL;

	if (view_of (self))
		g_signal_emit_by_name (view_of (self), "script-prompt", wk_ptr (wk_ptr (self, "document"), "web-frame"), message, default_value, &value, &handled);
	return value;
}

/* The screen: the default GDK screen's first monitor. */
static GdkRectangle
monitor_area (gboolean work)
{
	GdkRectangle area = { 0 };
	GdkDisplay *display = gdk_display_get_default ();
	GdkMonitor *monitor = display ? gdk_display_get_monitor (display, 0) : NULL;

	if (monitor && work)
		gdk_monitor_get_workarea (monitor, &area);
	else if (monitor)
		gdk_monitor_get_geometry (monitor, &area);
	return area;
}

static gulong
depth (void)
{
	GdkScreen *screen = gdk_screen_get_default ();

	return screen ? gdk_visual_get_depth (gdk_screen_get_system_visual (screen)) : 0;
}

gulong webkit_dom_screen_get_width (gpointer self) { return monitor_area (FALSE).width; }
gulong webkit_dom_screen_get_height (gpointer self) { return monitor_area (FALSE).height; }
gulong webkit_dom_screen_get_avail_width (gpointer self) { return monitor_area (TRUE).width; }
gulong webkit_dom_screen_get_avail_height (gpointer self) { return monitor_area (TRUE).height; }
glong webkit_dom_screen_get_avail_left (gpointer self) { return monitor_area (TRUE).x; }
glong webkit_dom_screen_get_avail_top (gpointer self) { return monitor_area (TRUE).y; }
gulong webkit_dom_screen_get_color_depth (gpointer self) { return depth (); }
gulong webkit_dom_screen_get_pixel_depth (gpointer self) { return depth (); }

/* The navigator: WebKit's fixed names, the system's platform and language. */
#define USER_AGENT "Mozilla/5.0 (X11; Linux) AppleWebKit/538.15 (KHTML, like Gecko) Safari/538.15"
#define CONST_GET(fn, value) char *fn (gpointer self) { return g_strdup (value); }
CONST_GET (webkit_dom_navigator_get_app_code_name, "Mozilla")
CONST_GET (webkit_dom_navigator_get_app_name, "Netscape")
CONST_GET (webkit_dom_navigator_get_app_version, USER_AGENT + strlen ("Mozilla/"))
CONST_GET (webkit_dom_navigator_get_user_agent, USER_AGENT)
CONST_GET (webkit_dom_navigator_get_product, "Gecko")
CONST_GET (webkit_dom_navigator_get_product_sub, "20030107")
CONST_GET (webkit_dom_navigator_get_vendor, "Apple Computer, Inc.")
CONST_GET (webkit_dom_navigator_get_vendor_sub, "")
WK_OBJ_GET (webkit_dom_navigator_get_geolocation, "geolocation", webkit_dom_geolocation_get_type ())
WK_OBJ_GET (webkit_dom_navigator_get_mime_types, "mime-types", webkit_dom_dom_mime_type_array_get_type ())
WK_OBJ_GET (webkit_dom_navigator_get_plugins, "plugins", webkit_dom_dom_plugin_array_get_type ())
WK_OBJ_GET (webkit_dom_navigator_webkit_get_gamepads, "gamepads", webkit_dom_gamepad_list_get_type ())

char *
webkit_dom_navigator_get_platform (gpointer self)
{
	struct utsname name;

	return uname (&name) ? g_strdup ("") : g_strdup_printf ("%s %s", name.sysname, name.machine);
}

char *
webkit_dom_navigator_get_language (gpointer self)
{
	const char *locale = g_get_language_names ()[0];

	if (!strcmp (locale, "C") || !strcmp (locale, "POSIX"))
		return g_strdup ("en-US");
	return g_strdelimit (g_strndup (locale, strcspn (locale, ".@")), "_", '-');
}

gboolean webkit_dom_navigator_get_cookie_enabled (gpointer self) { return TRUE; }
gboolean webkit_dom_navigator_java_enabled (gpointer self) { return FALSE; }
void webkit_dom_navigator_get_storage_updates (gpointer self) {}

gboolean
webkit_dom_navigator_get_on_line (gpointer self)
{
	return g_network_monitor_get_network_available (g_network_monitor_get_default ());
}

/* Protocol handlers: kept by scheme; the url must hold "%s". */
static char *
handler_key (const char *scheme)
{
	return g_strconcat ("protocol-handler ", scheme, NULL);
}

static gboolean
handler_ok (const char *scheme, const char *url, GError **error)
{
	if (scheme && *scheme && url && strstr (url, "%s"))
		return TRUE;
	wk_dom_error (error, "SyntaxError", "the url does not contain \"%s\"");
	return FALSE;
}

void
webkit_dom_navigator_register_protocol_handler (gpointer self, const char *scheme, const char *url, const char *title, GError **error)
{
	char *key = handler_key (scheme);

	if (handler_ok (scheme, url, error))
		wk_set_str (self, key, url);
	g_free (key);
}

void
webkit_dom_navigator_unregister_protocol_handler (gpointer self, const char *scheme, const char *url, GError **error)
{
	char *key = handler_key (scheme);

	if (handler_ok (scheme, url, error) && !g_strcmp0 (wk_str (self, key), url))
		wk_set_str (self, key, NULL);
	g_free (key);
}

char *
webkit_dom_navigator_is_protocol_handler_registered (gpointer self, const char *scheme, const char *url, GError **error)
{
	char *key = handler_key (scheme);
	gboolean registered = handler_ok (scheme, url, error) && !g_strcmp0 (wk_str (self, key), url);

	g_free (key);
	return g_strdup (registered ? "registered" : "new");
}

/* Storage: items in the order they were first set; "length" is kept for the property. */
static GPtrArray *
items (gpointer self)
{
	GPtrArray *list = g_object_get_data (self, "webkit-standin-items");

	if (!list) {
		list = g_ptr_array_new_with_free_func ((GDestroyNotify) g_strfreev);
		g_object_set_data_full (self, "webkit-standin-items", list, (GDestroyNotify) g_ptr_array_unref);
	}
	return list;
}

static char **
find_item (gpointer self, const char *key, guint *index)
{
	GPtrArray *list = items (self);

	for (guint i = 0; i < list->len; i++)
		if (!g_strcmp0 (((char **) g_ptr_array_index (list, i))[0], key)) {
			if (index)
				*index = i;
			return g_ptr_array_index (list, i);
		}
	return NULL;
}

gulong
webkit_dom_storage_get_length (gpointer self, GError **error)
{
	return items (self)->len;
}

char *
webkit_dom_storage_get_item (gpointer self, const char *key, GError **error)
{
	return find_item (self, key, NULL) ? g_strdup (find_item (self, key, NULL)[1]) : NULL;
}

char *
webkit_dom_storage_key (gpointer self, gulong index, GError **error)
{
	return index < items (self)->len ? g_strdup (((char **) g_ptr_array_index (items (self), index))[0]) : NULL;
}

void
webkit_dom_storage_set_item (gpointer self, const char *key, const char *data, GError **error)
{
	char **item = find_item (self, key, NULL);

	if (item) {
		g_free (item[1]);
		item[1] = g_strdup (data);
	} else {
		item = g_new0 (char *, 3);
		item[0] = g_strdup (key);
		item[1] = g_strdup (data);
		g_ptr_array_add (items (self), item);
	}
	wk_set_int (self, "length", items (self)->len);
}

void
webkit_dom_storage_remove_item (gpointer self, const char *key, GError **error)
{
	guint index;

	if (find_item (self, key, &index))
		g_ptr_array_remove_index (items (self), index);
	wk_set_int (self, "length", items (self)->len);
}

void
webkit_dom_storage_clear (gpointer self, GError **error)
{
	g_ptr_array_set_size (items (self), 0);
	wk_set_int (self, "length", 0);
}

/* Performance: time in milliseconds since the object's first reading. */
WK_OBJ_GET (webkit_dom_performance_get_memory, "memory", webkit_dom_memory_info_get_type ())
WK_OBJ_GET (webkit_dom_performance_get_navigation, "navigation", webkit_dom_performance_navigation_get_type ())
WK_OBJ_GET (webkit_dom_performance_get_timing, "timing", webkit_dom_performance_timing_get_type ())
WK_NUM_GET (webkit_dom_performance_navigation_get_redirect_count, gushort, "redirect-count")
WK_STR_GET (webkit_dom_performance_entry_get_name, "name")
WK_STR_GET (webkit_dom_performance_entry_get_entry_type, "entry-type")
WK_REAL_GET (webkit_dom_performance_entry_get_duration, double, "duration")
WK_REAL_GET (webkit_dom_performance_entry_get_start_time, double, "start-time")

double
webkit_dom_performance_now (gpointer self)
{
	if (!wk_get (self, "time-origin"))
		wk_set_int (self, "time-origin", g_get_monotonic_time ());
	return (g_get_monotonic_time () - wk_int (self, "time-origin")) / 1000.0;
}

/* The security policy: the stand-in reads no Content-Security-Policy, so all is allowed. */
WK_BOOL_GET (webkit_dom_dom_security_policy_get_is_active, "is-active")
WK_OBJ_GET (webkit_dom_dom_security_policy_get_report_ur_is, "report-ur-is", webkit_dom_dom_string_list_get_type ())
#define ALLOWS(fn) gboolean fn (gpointer self) { return TRUE; }
#define ALLOWS_URL(fn) gboolean fn (gpointer self, const char *url) { return TRUE; }
ALLOWS (webkit_dom_dom_security_policy_get_allows_eval)
ALLOWS (webkit_dom_dom_security_policy_get_allows_inline_script)
ALLOWS (webkit_dom_dom_security_policy_get_allows_inline_style)
ALLOWS_URL (webkit_dom_dom_security_policy_allows_connection_to)
ALLOWS_URL (webkit_dom_dom_security_policy_allows_font_from)
ALLOWS_URL (webkit_dom_dom_security_policy_allows_form_action)
ALLOWS_URL (webkit_dom_dom_security_policy_allows_frame_from)
ALLOWS_URL (webkit_dom_dom_security_policy_allows_image_from)
ALLOWS_URL (webkit_dom_dom_security_policy_allows_media_from)
ALLOWS_URL (webkit_dom_dom_security_policy_allows_object_from)
ALLOWS_URL (webkit_dom_dom_security_policy_allows_plugin_type)
ALLOWS_URL (webkit_dom_dom_security_policy_allows_script_from)
ALLOWS_URL (webkit_dom_dom_security_policy_allows_style_from)

/* Gamepads: none are connected; a gamepad keeps what is stored on it. */
WK_STR_GET (webkit_dom_gamepad_get_id, "id")
WK_NUM_GET (webkit_dom_gamepad_get_index, gulong, "index")
WK_NUM_GET (webkit_dom_gamepad_get_timestamp, guint64, "timestamp")
