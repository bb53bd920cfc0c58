/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): WebKitWebView, its frame and the objects it hands out.
 * It renders nothing and runs no script; loading reads the page and emits WebKit's load signals. See README.md. */
#include "webkitgtk.h"

enum { LOAD_PROVISIONAL, LOAD_COMMITTED, LOAD_FINISHED, LOAD_FIRST_VISUALLY_NON_EMPTY_LAYOUT, LOAD_FAILED };

WK_ENUM (webkit_load_status, WebKitLoadStatus,
	 "WEBKIT_LOAD_PROVISIONAL WEBKIT_LOAD_COMMITTED WEBKIT_LOAD_FINISHED WEBKIT_LOAD_FIRST_VISUALLY_NON_EMPTY_LAYOUT WEBKIT_LOAD_FAILED")
WK_ENUM (webkit_web_view_view_mode, WebKitWebViewViewMode,
	 "WEBKIT_WEB_VIEW_VIEW_MODE_WINDOWED WEBKIT_WEB_VIEW_VIEW_MODE_FLOATING WEBKIT_WEB_VIEW_VIEW_MODE_FULLSCREEN WEBKIT_WEB_VIEW_VIEW_MODE_MAXIMIZED WEBKIT_WEB_VIEW_VIEW_MODE_MINIMIZED")
WK_ENUM (webkit_cache_model, WebKitCacheModel,
	 "WEBKIT_CACHE_MODEL_DEFAULT WEBKIT_CACHE_MODEL_DOCUMENT_VIEWER WEBKIT_CACHE_MODEL_WEB_BROWSER WEBKIT_CACHE_MODEL_DOCUMENT_BROWSER")
WK_ENUM (webkit_editing_behavior, WebKitEditingBehavior,
	 "WEBKIT_EDITING_BEHAVIOR_MAC WEBKIT_EDITING_BEHAVIOR_WINDOWS WEBKIT_EDITING_BEHAVIOR_UNIX")
WK_ENUM (webkit_context_menu_action, WebKitContextMenuAction,
	 "WEBKIT_CONTEXT_MENU_ACTION_NO_ACTION WEBKIT_CONTEXT_MENU_ACTION_OPEN_LINK WEBKIT_CONTEXT_MENU_ACTION_OPEN_LINK_IN_NEW_WINDOW "
	 "WEBKIT_CONTEXT_MENU_ACTION_DOWNLOAD_LINK_TO_DISK WEBKIT_CONTEXT_MENU_ACTION_COPY_LINK_TO_CLIPBOARD "
	 "WEBKIT_CONTEXT_MENU_ACTION_OPEN_IMAGE_IN_NEW_WINDOW WEBKIT_CONTEXT_MENU_ACTION_DOWNLOAD_IMAGE_TO_DISK "
	 "WEBKIT_CONTEXT_MENU_ACTION_COPY_IMAGE_TO_CLIPBOARD WEBKIT_CONTEXT_MENU_ACTION_COPY_IMAGE_URL_TO_CLIPBOARD "
	 "WEBKIT_CONTEXT_MENU_ACTION_OPEN_FRAME_IN_NEW_WINDOW WEBKIT_CONTEXT_MENU_ACTION_GO_BACK WEBKIT_CONTEXT_MENU_ACTION_GO_FORWARD "
	 "WEBKIT_CONTEXT_MENU_ACTION_STOP WEBKIT_CONTEXT_MENU_ACTION_RELOAD WEBKIT_CONTEXT_MENU_ACTION_COPY WEBKIT_CONTEXT_MENU_ACTION_CUT "
	 "WEBKIT_CONTEXT_MENU_ACTION_PASTE WEBKIT_CONTEXT_MENU_ACTION_DELETE WEBKIT_CONTEXT_MENU_ACTION_SELECT_ALL")
WK_ENUM (webkit_download_status, WebKitDownloadStatus,
	 "WEBKIT_DOWNLOAD_STATUS_ERROR=-1 WEBKIT_DOWNLOAD_STATUS_CREATED WEBKIT_DOWNLOAD_STATUS_STARTED "
	 "WEBKIT_DOWNLOAD_STATUS_CANCELLED WEBKIT_DOWNLOAD_STATUS_FINISHED")
WK_ENUM (webkit_download_error, WebKitDownloadError,
	 "WEBKIT_DOWNLOAD_ERROR_CANCELLED_BY_USER WEBKIT_DOWNLOAD_ERROR_DESTINATION WEBKIT_DOWNLOAD_ERROR_NETWORK")

WK_TYPE (webkit_web_frame, WebKitWebFrame, G_TYPE_OBJECT,
	 "name:s title:s uri:s load-status:e:WebKitLoadStatus horizontal-scrollbar-policy:e:GtkPolicyType vertical-scrollbar-policy:e:GtkPolicyType", NULL)
WK_TYPE (webkit_web_settings, WebKitWebSettings, G_TYPE_OBJECT, "", NULL)
WK_TYPE (webkit_web_inspector, WebKitWebInspector, G_TYPE_OBJECT, "", NULL)
WK_TYPE (webkit_web_window_features, WebKitWebWindowFeatures, G_TYPE_OBJECT, "", NULL)
WK_TYPE (webkit_viewport_attributes, WebKitViewportAttributes, G_TYPE_OBJECT, "", NULL)
WK_TYPE (webkit_hit_test_result, WebKitHitTestResult, G_TYPE_OBJECT, "", NULL)
WK_TYPE (webkit_network_request, WebKitNetworkRequest, G_TYPE_OBJECT, "uri:s message:o:GObject", NULL)
WK_TYPE (webkit_network_response, WebKitNetworkResponse, G_TYPE_OBJECT, "uri:s message:o:GObject", NULL)
WK_TYPE (webkit_web_resource, WebKitWebResource, G_TYPE_OBJECT, "uri:s mime-type:s encoding:s frame-name:s", NULL)
WK_TYPE (webkit_security_origin, WebKitSecurityOrigin, G_TYPE_OBJECT, "protocol:s host:s port:u web-database-usage:U web-database-quota:U", NULL)
WK_TYPE (webkit_web_policy_decision, WebKitWebPolicyDecision, G_TYPE_OBJECT, "", NULL)
WK_TYPE (webkit_web_navigation_action, WebKitWebNavigationAction, G_TYPE_OBJECT, "", NULL)
WK_TYPE (webkit_geolocation_policy_decision, WebKitGeolocationPolicyDecision, G_TYPE_OBJECT, "", NULL)
WK_TYPE (webkit_file_chooser_request, WebKitFileChooserRequest, G_TYPE_OBJECT, "", NULL)
WK_TYPE (webkit_web_history_item, WebKitWebHistoryItem, G_TYPE_OBJECT, "title:s alternate-title:s uri:s original-uri:s last-visited-time:d", NULL)
WK_TYPE (webkit_web_back_forward_list, WebKitWebBackForwardList, G_TYPE_OBJECT, "", NULL)

GType webkit_dom_range_get_type (void);
GType webkit_dom_node_get_type (void);
GType webkit_dom_html_element_get_type (void);
GType webkit_dom_css_style_declaration_get_type (void);
GType webkit_web_view_get_type (void);

gpointer
webkit_network_request_new (const gchar *uri)
{
	return g_object_new (webkit_network_request_get_type (), "uri", uri, NULL);
}

void wk_editing_connect (gpointer view);

static void
web_view_constructed (GObject *view)
{
	gtk_widget_set_has_window (GTK_WIDGET (view), FALSE);
	wk_editing_connect (view);
	wk_set_double (view, "zoom-level", 1.0);
	wk_set_bool (view, "maintains-back-forward-list", TRUE);
}

static void
web_view_class_init (gpointer klass)
{
	GType frame = webkit_web_frame_get_type (), range = webkit_dom_range_get_type ();
	GType request = webkit_network_request_get_type (), resource = webkit_web_resource_get_type ();
	GType response = webkit_network_response_get_type (), element = webkit_dom_html_element_get_type ();
	GType decision = webkit_web_policy_decision_get_type (), action = webkit_web_navigation_action_get_type ();

	G_OBJECT_CLASS (klass)->constructed = web_view_constructed;
	g_type_ensure (gtk_im_multicontext_get_type ());
	g_type_ensure (gtk_target_list_get_type ());
	wk_signal (klass, "close-web-view", 0, G_TYPE_BOOLEAN, 0);
	wk_signal (klass, "console-message", 0, G_TYPE_BOOLEAN, 3, G_TYPE_STRING, G_TYPE_INT, G_TYPE_STRING);
	wk_signal (klass, "context-menu", 0, G_TYPE_BOOLEAN, 3, GTK_TYPE_WIDGET, webkit_hit_test_result_get_type (), G_TYPE_BOOLEAN);
	wk_signal (klass, "copy-clipboard", G_SIGNAL_ACTION, G_TYPE_NONE, 0);
	wk_signal (klass, "create-web-view", 0, webkit_web_view_get_type (), 1, frame);
	wk_signal (klass, "cut-clipboard", G_SIGNAL_ACTION, G_TYPE_NONE, 0);
	wk_signal (klass, "database-quota-exceeded", 0, G_TYPE_NONE, 2, G_TYPE_OBJECT, G_TYPE_OBJECT);
	wk_signal (klass, "document-load-finished", 0, G_TYPE_NONE, 1, frame);
	wk_signal (klass, "download-requested", 0, G_TYPE_BOOLEAN, 1, G_TYPE_OBJECT);
	wk_signal (klass, "editing-began", 0, G_TYPE_NONE, 0);
	wk_signal (klass, "editing-ended", 0, G_TYPE_NONE, 0);
	wk_signal (klass, "entering-fullscreen", 0, G_TYPE_BOOLEAN, 1, element);
	wk_signal (klass, "frame-created", 0, G_TYPE_NONE, 1, frame);
	wk_signal (klass, "geolocation-policy-decision-cancelled", 0, G_TYPE_NONE, 1, frame);
	wk_signal (klass, "geolocation-policy-decision-requested", 0, G_TYPE_BOOLEAN, 2, frame, webkit_geolocation_policy_decision_get_type ());
	wk_signal (klass, "hovering-over-link", 0, G_TYPE_NONE, 2, G_TYPE_STRING, G_TYPE_STRING);
	wk_signal (klass, "icon-loaded", 0, G_TYPE_NONE, 1, G_TYPE_STRING);
	wk_signal (klass, "leaving-fullscreen", 0, G_TYPE_BOOLEAN, 1, element);
	wk_signal (klass, "load-committed", 0, G_TYPE_NONE, 1, frame);
	wk_signal (klass, "load-error", 0, G_TYPE_BOOLEAN, 3, frame, G_TYPE_STRING, G_TYPE_ERROR);
	wk_signal (klass, "load-finished", 0, G_TYPE_NONE, 1, frame);
	wk_signal (klass, "load-progress-changed", 0, G_TYPE_NONE, 1, G_TYPE_INT);
	wk_signal (klass, "load-started", 0, G_TYPE_NONE, 1, frame);
	wk_signal (klass, "mime-type-policy-decision-requested", 0, G_TYPE_BOOLEAN, 4, frame, request, G_TYPE_STRING, decision);
	wk_signal (klass, "move-cursor", G_SIGNAL_ACTION, G_TYPE_BOOLEAN, 2, GTK_TYPE_MOVEMENT_STEP, G_TYPE_INT);
	wk_signal (klass, "navigation-policy-decision-requested", 0, G_TYPE_BOOLEAN, 4, frame, request, action, decision);
	wk_signal (klass, "navigation-requested", 0, G_TYPE_INT, 2, frame, request);
	wk_signal (klass, "new-window-policy-decision-requested", 0, G_TYPE_BOOLEAN, 4, frame, request, action, decision);
	wk_signal (klass, "onload-event", 0, G_TYPE_NONE, 1, frame);
	wk_signal (klass, "paste-clipboard", G_SIGNAL_ACTION, G_TYPE_NONE, 0);
	wk_signal (klass, "populate-popup", 0, G_TYPE_NONE, 1, GTK_TYPE_MENU);
	wk_signal (klass, "print-requested", 0, G_TYPE_BOOLEAN, 1, frame);
	wk_signal (klass, "redo", G_SIGNAL_ACTION, G_TYPE_NONE, 0);
	wk_signal (klass, "resource-content-length-received", 0, G_TYPE_NONE, 3, frame, resource, G_TYPE_INT);
	wk_signal (klass, "resource-load-failed", 0, G_TYPE_NONE, 3, frame, resource, G_TYPE_ERROR);
	wk_signal (klass, "resource-load-finished", 0, G_TYPE_NONE, 2, frame, resource);
	wk_signal (klass, "resource-request-starting", 0, G_TYPE_NONE, 4, frame, resource, request, response);
	wk_signal (klass, "resource-response-received", 0, G_TYPE_NONE, 3, frame, resource, response);
	wk_signal (klass, "run-file-chooser", 0, G_TYPE_BOOLEAN, 1, webkit_file_chooser_request_get_type ());
	wk_signal (klass, "script-alert", 0, G_TYPE_BOOLEAN, 2, frame, G_TYPE_STRING);
	wk_signal (klass, "script-confirm", 0, G_TYPE_BOOLEAN, 3, frame, G_TYPE_STRING, G_TYPE_POINTER);
	wk_signal (klass, "script-prompt", 0, G_TYPE_BOOLEAN, 4, frame, G_TYPE_STRING, G_TYPE_STRING, G_TYPE_POINTER);
	wk_signal (klass, "select-all", G_SIGNAL_ACTION, G_TYPE_NONE, 0);
	wk_signal (klass, "selection-changed", 0, G_TYPE_NONE, 0);
	wk_signal (klass, "should-apply-style", 0, G_TYPE_BOOLEAN, 2, webkit_dom_css_style_declaration_get_type (), range);
	wk_signal (klass, "should-begin-editing", 0, G_TYPE_BOOLEAN, 1, range);
	wk_signal (klass, "should-change-selected-range", 0, G_TYPE_BOOLEAN, 4, range, range, G_TYPE_INT, G_TYPE_BOOLEAN);
	wk_signal (klass, "should-delete-range", 0, G_TYPE_BOOLEAN, 1, range);
	wk_signal (klass, "should-end-editing", 0, G_TYPE_BOOLEAN, 1, range);
	wk_signal (klass, "should-insert-node", 0, G_TYPE_BOOLEAN, 3, webkit_dom_node_get_type (), range, G_TYPE_INT);
	wk_signal (klass, "should-insert-text", 0, G_TYPE_BOOLEAN, 3, G_TYPE_STRING, range, G_TYPE_INT);
	wk_signal (klass, "should-show-delete-interface-for-element", 0, G_TYPE_BOOLEAN, 1, element);
	wk_signal (klass, "status-bar-text-changed", 0, G_TYPE_NONE, 1, G_TYPE_STRING);
	wk_signal (klass, "title-changed", 0, G_TYPE_NONE, 2, frame, G_TYPE_STRING);
	wk_signal (klass, "undo", G_SIGNAL_ACTION, G_TYPE_NONE, 0);
	wk_signal (klass, "user-changed-contents", 0, G_TYPE_NONE, 0);
	wk_signal (klass, "viewport-attributes-changed", 0, G_TYPE_NONE, 1, webkit_viewport_attributes_get_type ());
	wk_signal (klass, "viewport-attributes-recompute-requested", 0, G_TYPE_NONE, 1, webkit_viewport_attributes_get_type ());
	wk_signal (klass, "web-view-ready", 0, G_TYPE_BOOLEAN, 0);
	wk_signal (klass, "window-object-cleared", 0, G_TYPE_NONE, 3, frame, G_TYPE_POINTER, G_TYPE_POINTER);
	/* Virtual methods of WebKitWebViewClass that the binding overrides by name. */
	wk_signal (klass, "choose-file", 0, G_TYPE_STRING, 2, frame, G_TYPE_STRING);
	wk_signal (klass, "set-scroll-adjustments", 0, G_TYPE_NONE, 2, GTK_TYPE_ADJUSTMENT, GTK_TYPE_ADJUSTMENT);
	wk_signal (klass, "should-allow-editing-action", 0, G_TYPE_BOOLEAN, 0);
}

WK_TYPE_IFACE (webkit_web_view, WebKitWebView, GTK_TYPE_CONTAINER, GTK_TYPE_SCROLLABLE, NULL,
	       "title:s uri:s load-status:e:WebKitLoadStatus progress:d editable:b transparent:b zoom-level:f full-content-zoom:b "
	       "encoding:s custom-encoding:s icon-uri:s view-mode:e:WebKitWebViewViewMode view-source-mode:b self-scrolling:b "
	       "maintains-back-forward-list:b settings:o:WebKitWebSettings web-inspector:o:WebKitWebInspector "
	       "window-features:o:WebKitWebWindowFeatures viewport-attributes:o:WebKitViewportAttributes im-context:o:GtkIMMulticontext "
	       "copy-target-list:x:GtkTargetList paste-target-list:x:GtkTargetList =hadjustment =vadjustment =hscroll-policy =vscroll-policy",
	       web_view_class_init)

gpointer
webkit_web_view_new (void)
{
	return g_object_new (webkit_web_view_get_type (), NULL);
}

gpointer
webkit_web_view_get_main_frame (gpointer view)
{
	return wk_owned_obj (view, "main-frame", webkit_web_frame_get_type (), "web-view");
}

gpointer
webkit_web_view_get_focused_frame (gpointer view)
{
	return webkit_web_view_get_main_frame (view);
}

/* Loading */

static char *
title_of (const char *content)
{
	const char *start = content ? strstr (content, "<title>") : NULL;
	const char *end = start ? strstr (start, "</title>") : NULL;
	char *title, *stripped;

	if (!end)
		return NULL;
	title = g_strndup (start + 7, end - start - 7);
	stripped = g_strdup (g_strstrip (title));
	g_free (title);
	return stripped;
}

static void
set_status (gpointer view, gpointer frame, int status)
{
	wk_set_int (frame, "load-status", status);
	wk_set_int (view, "load-status", status);
}

void webkit_web_back_forward_list_add_item (gpointer list, gpointer item);
gpointer webkit_web_view_get_back_forward_list (gpointer view);

static void
append_history (gpointer view, const char *uri, const char *title, const char *content)
{
	gpointer item;

	if (!wk_bool (view, "maintains-back-forward-list") || wk_bool (view, "going-in-history"))
		return;
	item = g_object_new (webkit_web_history_item_get_type (), "uri", uri, "original-uri", uri, "title", title, NULL);
	wk_set_str (item, "content", content);
	webkit_web_back_forward_list_add_item (webkit_web_view_get_back_forward_list (view), item);
	g_object_unref (item);
}

/* Loads content under uri; content NULL means the uri could not be read, and error tells why. The request of a
 * URI's load raises resource-request-starting for the main resource. */
static void
load (gpointer view, const char *uri, const char *content, const char *mime_type, const char *encoding, GError *error,
      gpointer request)
{
	gpointer frame = webkit_web_view_get_main_frame (view), resource;
	gboolean handled = FALSE;
	char *title;

	set_status (view, frame, LOAD_PROVISIONAL);
	wk_set_double (view, "progress", 0.1);
	g_signal_emit_by_name (view, "load-started", frame);
	if (request) {
		resource = g_object_new (webkit_web_resource_get_type (), "uri", uri, NULL);
		g_signal_emit_by_name (view, "resource-request-starting", frame, resource, request, NULL);
		g_object_unref (resource);
	}
	if (!content) {
		g_signal_emit_by_name (view, "load-error", frame, uri, error, &handled);
		set_status (view, frame, LOAD_FAILED);
		return;
	}
	title = title_of (content);
	wk_set_str (frame, "content", content);
	wk_set_str (frame, "mime-type", mime_type ? mime_type : "text/html");
	wk_set_str (frame, "encoding", encoding);
	wk_set_str (view, "encoding", encoding);
	wk_set_str (frame, "uri", uri);
	wk_set_str (view, "uri", uri);
	wk_set_obj (frame, "dom-document", NULL);
	set_status (view, frame, LOAD_COMMITTED);
	g_signal_emit_by_name (view, "load-committed", frame);
	append_history (view, uri, title, content);
	wk_set_str (frame, "title", title);
	wk_set_str (view, "title", title);
	if (title)
		g_signal_emit_by_name (view, "title-changed", frame, title);
	g_signal_emit_by_name (view, "document-load-finished", frame);
	wk_set_double (view, "progress", 1.0);
	g_signal_emit_by_name (view, "load-progress-changed", 100);
	set_status (view, frame, LOAD_FINISHED);
	g_signal_emit_by_name (view, "onload-event", frame);
	g_signal_emit_by_name (view, "load-finished", frame);
	g_free (title);
}

/* Loads a history item again, without adding to the list. */
void
wk_load_item (gpointer view, gpointer item)
{
	wk_set_bool (view, "going-in-history", TRUE);
	load (view, wk_str (item, "uri"), wk_str (item, "content"), "text/html", NULL, NULL, NULL);
	wk_set_bool (view, "going-in-history", FALSE);
}

void
webkit_web_view_load_string (gpointer view, const gchar *content, const gchar *mime_type, const gchar *encoding, const gchar *base_uri)
{
	load (view, base_uri ? base_uri : "about:blank", content ? content : "", mime_type, encoding, NULL, NULL);
}

void
webkit_web_view_load_html_string (gpointer view, const gchar *content, const gchar *base_uri)
{
	webkit_web_view_load_string (view, content, "text/html", NULL, base_uri);
}

/* Loads the request's URI, or content under it, once navigation-requested has allowed it: an answer of 1,
 * WEBKIT_NAVIGATION_RESPONSE_IGNORE, leaves the view as it was. A file: URI is read. */
static void
load_request (gpointer view, gpointer request, const char *content, const char *mime_type, const char *encoding)
{
	const char *uri = wk_str (request, "uri");
	char *location = g_strndup (uri, strcspn (uri, "?#"));	/* a file: URI's query and fragment are not in its path */
	GFile *file = g_file_new_for_uri (location);
	GError *error = NULL;
	char *read = NULL;
	int response = 0;

	g_signal_emit_by_name (view, "navigation-requested", webkit_web_view_get_main_frame (view), request, &response);
	if (response != 1) {
		if (!content && !g_str_has_prefix (uri, "file:"))
			g_set_error (&error, G_IO_ERROR, G_IO_ERROR_NOT_SUPPORTED, "The stand-in reads only file: URIs: %s", uri);
		else if (!content)
			g_file_load_contents (file, NULL, &read, NULL, NULL, &error);
		load (view, uri, content ? content : read, mime_type, encoding, error, request);
	}
	g_clear_error (&error);
	g_free (read);
	g_free (location);
	g_object_unref (file);
}

void
webkit_web_view_load_uri (gpointer view, const gchar *uri)
{
	gpointer request = webkit_network_request_new (uri);

	load_request (view, request, NULL, "text/html", NULL);
	g_object_unref (request);
}

void
webkit_web_view_open (gpointer view, const gchar *uri)
{
	webkit_web_view_load_uri (view, uri);
}

void
webkit_web_view_load_request (gpointer view, gpointer request)
{
	load_request (view, request, NULL, "text/html", NULL);
}

void
webkit_web_view_reload (gpointer view)
{
	gpointer frame = webkit_web_view_get_main_frame (view);
	char *uri = wk_dup (view, "uri"), *content = wk_dup (frame, "content");
	gpointer request = uri ? webkit_network_request_new (uri) : NULL;

	wk_set_bool (view, "going-in-history", TRUE);
	if (uri && g_str_has_prefix (uri, "file:"))
		load_request (view, request, NULL, "text/html", NULL);
	else if (uri)
		load_request (view, request, content, wk_str (frame, "mime-type"), wk_str (frame, "encoding"));
	wk_set_bool (view, "going-in-history", FALSE);
	if (request)
		g_object_unref (request);
	g_free (uri);
	g_free (content);
}

void
webkit_web_view_reload_bypass_cache (gpointer view)
{
	webkit_web_view_reload (view);
}

void
webkit_web_view_stop_loading (gpointer view)
{
}

WK_CSTR_GET (webkit_web_view_get_title, "title")
WK_CSTR_GET (webkit_web_view_get_uri, "uri")
WK_CSTR_GET (webkit_web_view_get_encoding, "encoding")
WK_CSTR_GET (webkit_web_view_get_icon_uri, "icon-uri")
WK_CSTR_GET (webkit_web_view_get_custom_encoding, "custom-encoding")
WK_STR_SET (webkit_web_view_set_custom_encoding, "custom-encoding")
WK_NUM_GET (webkit_web_view_get_load_status, int, "load-status")
WK_REAL_GET (webkit_web_view_get_progress, double, "progress")
WK_BOOL (webkit_web_view, editable, "editable")
WK_BOOL (webkit_web_view, transparent, "transparent")
WK_BOOL (webkit_web_view, full_content_zoom, "full-content-zoom")
WK_BOOL (webkit_web_view, view_source_mode, "view-source-mode")
WK_NUM (webkit_web_view, view_mode, int, "view-mode")
WK_REAL (webkit_web_view, zoom_level, float, "zoom-level")
WK_BOOL_SET (webkit_web_view_set_maintains_back_forward_list, "maintains-back-forward-list")
WK_OBJ (webkit_web_view, settings, "settings", webkit_web_settings_get_type ())
WK_OBJ_GET (webkit_web_view_get_inspector, "web-inspector", webkit_web_inspector_get_type ())
WK_OBJ_GET (webkit_web_view_get_window_features, "window-features", webkit_web_window_features_get_type ())
WK_OBJ_GET (webkit_web_view_get_viewport_attributes, "viewport-attributes", webkit_viewport_attributes_get_type ())
WK_OBJ_GET (webkit_web_view_get_back_forward_list, "back-forward-list", webkit_web_back_forward_list_get_type ())

static GtkTargetList *
target_list (gpointer view, const char *key)
{
	const GValue *stored = wk_get (view, key);
	GtkTargetList *list;
	GValue value = G_VALUE_INIT;

	if (stored)
		return g_value_get_boxed (stored);
	list = gtk_target_list_new (NULL, 0);
	gtk_target_list_add_text_targets (list, 0);
	g_value_init (&value, GTK_TYPE_TARGET_LIST);
	g_value_take_boxed (&value, list);
	wk_put (view, key, &value);
	g_value_unset (&value);
	return list;
}

GtkTargetList *
webkit_web_view_get_copy_target_list (gpointer view)
{
	return target_list (view, "copy-target-list");
}

GtkTargetList *
webkit_web_view_get_paste_target_list (gpointer view)
{
	return target_list (view, "paste-target-list");
}
