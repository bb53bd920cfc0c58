/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): media elements, text tracks and their cues,
 * blobs and files. A media element plays nothing: play and pause set its state, and its volume, time and rate keep
 * what is set, with the DOM's errors. It renders nothing and runs no script; see README.md. */
#include "webkitgtk.h"
#include <math.h>


GType webkit_dom_blob_get_type (void);
GType webkit_dom_document_fragment_get_type (void);
GType webkit_dom_text_track_cue_list_get_type (void);
GType webkit_dom_time_ranges_get_type (void);

/* A value never set reads as the DOM's default. */
static double
real (gpointer self, const char *key, double otherwise)
{
	return wk_get (self, key) ? wk_double (self, key) : otherwise;
}

/* A boolean content attribute is true when the page gives it, or as set. */
static gboolean
attribute (gpointer self, const char *key)
{
	const GValue *value = wk_get (self, key);

	return value && G_VALUE_HOLDS_STRING (value) ? g_value_get_string (value) != NULL : wk_bool (self, key);
}

#define ATTRIBUTE(prop, key) \
	gboolean webkit_dom_html_media_element_get_##prop (gpointer self) { return attribute (self, key); } \
	WK_BOOL_SET (webkit_dom_html_media_element_set_##prop, key)

ATTRIBUTE (autoplay, "autoplay")
ATTRIBUTE (controls, "controls")
ATTRIBUTE (loop, "loop")
ATTRIBUTE (default_muted, "muted")
WK_STR (webkit_dom_html_media_element, src, "src")
WK_STR (webkit_dom_html_media_element, preload, "preload")
WK_STR (webkit_dom_html_media_element, media_group, "mediagroup")
WK_STR_GET (webkit_dom_html_media_element_get_current_src, "current-src")
WK_OBJ_GET (webkit_dom_html_media_element_get_buffered, "buffered", webkit_dom_time_ranges_get_type ())
WK_OBJ_GET (webkit_dom_html_media_element_get_played, "played", webkit_dom_time_ranges_get_type ())
WK_OBJ_GET (webkit_dom_html_media_element_get_seekable, "seekable", webkit_dom_time_ranges_get_type ())
WK_BOOL_GET (webkit_dom_html_media_element_get_ended, "ended")
WK_BOOL_GET (webkit_dom_html_media_element_get_seeking, "seeking")
WK_NUM_GET (webkit_dom_html_media_element_get_network_state, gushort, "network-state")
WK_NUM_GET (webkit_dom_html_media_element_get_ready_state, gushort, "ready-state")
WK_REAL_GET (webkit_dom_html_media_element_get_start_time, float, "start-time")
WK_REAL_GET (webkit_dom_html_media_element_get_initial_time, float, "initial-time")
WK_REAL_GET (webkit_dom_html_media_element_get_current_time, float, "current-time")
WK_BOOL (webkit_dom_html_media_element, webkit_closed_captions_visible, "webkit-closed-captions-visible")
WK_BOOL_GET (webkit_dom_html_media_element_get_webkit_has_closed_captions, "webkit-has-closed-captions")
WK_NUM_GET (webkit_dom_html_media_element_get_webkit_audio_decoded_byte_count, gulong, "webkit-audio-decoded-byte-count")
WK_NUM_GET (webkit_dom_html_media_element_get_webkit_video_decoded_byte_count, gulong, "webkit-video-decoded-byte-count")
WK_REAL_SET (webkit_dom_html_media_element_set_playback_rate, float, "playback-rate")
WK_REAL_SET (webkit_dom_html_media_element_set_default_playback_rate, float, "default-playback-rate")
WK_BOOL_SET (webkit_dom_html_media_element_set_muted, "muted-state")
WK_BOOL_SET (webkit_dom_html_media_element_set_webkit_preserves_pitch, "webkit-preserves-pitch")

float webkit_dom_html_media_element_get_volume (gpointer self) { return real (self, "volume", 1); }
float webkit_dom_html_media_element_get_playback_rate (gpointer self) { return real (self, "playback-rate", 1); }
float webkit_dom_html_media_element_get_default_playback_rate (gpointer self) { return real (self, "default-playback-rate", 1); }
float webkit_dom_html_media_element_get_duration (gpointer self) { return real (self, "duration", NAN); }
gboolean webkit_dom_html_media_element_get_paused (gpointer self) { return real (self, "paused", TRUE) != 0; }
gboolean webkit_dom_html_media_element_get_webkit_preserves_pitch (gpointer self) { return real (self, "webkit-preserves-pitch", TRUE) != 0; }
gpointer webkit_dom_html_media_element_get_error (gpointer self) { return NULL; }

gboolean
webkit_dom_html_media_element_get_muted (gpointer self)
{
	return wk_get (self, "muted-state") ? wk_bool (self, "muted-state") : attribute (self, "muted");
}

void
webkit_dom_html_media_element_set_volume (gpointer self, float value, GError **error)
{
	if (value < 0 || value > 1)
		wk_dom_error (error, "IndexSizeError", "the volume is outside 0 to 1");
	else
		wk_set_double (self, "volume", value);
}

void
webkit_dom_html_media_element_set_current_time (gpointer self, float value, GError **error)
{
	wk_set_double (self, "current-time", value);
}

/* Load selects the source again and starts from the beginning, paused. */
void
webkit_dom_html_media_element_load (gpointer self)
{
	const char *src = wk_str (self, "src");

	wk_set_str (self, "current-src", src ? src : "");
	wk_set_int (self, "network-state", src && *src ? 1 : 0);
	wk_set_double (self, "current-time", 0);
	wk_set_bool (self, "paused", TRUE);
	wk_set_bool (self, "ended", FALSE);
}

void
webkit_dom_html_media_element_play (gpointer self)
{
	if (!wk_get (self, "current-src"))
		webkit_dom_html_media_element_load (self);
	wk_set_bool (self, "paused", FALSE);
}

void
webkit_dom_html_media_element_pause (gpointer self)
{
	if (!wk_get (self, "current-src"))
		webkit_dom_html_media_element_load (self);
	wk_set_bool (self, "paused", TRUE);
}

char *
webkit_dom_html_media_element_can_play_type (gpointer self, const char *type)
{
	return g_strdup (g_str_has_prefix (type, "audio/") || g_str_has_prefix (type, "video/") ? "maybe" : "");
}

/* A text track keeps its cues in its cue list; a cue knows its track. */
WK_STR_GET (webkit_dom_text_track_get_kind, "kind")
WK_STR_GET (webkit_dom_text_track_get_label, "label")
WK_STR_GET (webkit_dom_text_track_get_language, "language")
WK_OBJ_GET (webkit_dom_text_track_get_cues, "cues", webkit_dom_text_track_cue_list_get_type ())
WK_OBJ_GET (webkit_dom_text_track_get_active_cues, "active-cues", webkit_dom_text_track_cue_list_get_type ())

char *
webkit_dom_text_track_get_mode (gpointer self)
{
	return g_strdup (wk_str (self, "mode") ? wk_str (self, "mode") : "disabled");
}

void
webkit_dom_text_track_set_mode (gpointer self, const char *mode)
{
	if (!g_strcmp0 (mode, "disabled") || !g_strcmp0 (mode, "hidden") || !g_strcmp0 (mode, "showing"))
		wk_set_str (self, "mode", mode);
}

void
webkit_dom_text_track_remove_cue (gpointer self, gpointer cue, GError **error)
{
	GPtrArray *cues = wk_children (webkit_dom_text_track_get_cues (self));

	if (!cue || wk_ptr (cue, "track") != self) {
		wk_dom_error (error, "NotFoundError", "the cue is not in this track");
		return;
	}
	wk_set_ptr (cue, "track", NULL);
	g_ptr_array_remove (cues, cue);
}

void
webkit_dom_text_track_add_cue (gpointer self, gpointer cue)
{
	if (!cue || wk_ptr (cue, "track") == self)
		return;
	if (wk_ptr (cue, "track"))
		webkit_dom_text_track_remove_cue (wk_ptr (cue, "track"), cue, NULL);
	g_ptr_array_add (wk_children (webkit_dom_text_track_get_cues (self)), g_object_ref (cue));
	wk_set_ptr (cue, "track", self);
}

gboolean webkit_dom_event_target_dispatch_event (gpointer target, gpointer event, GError **error);

gboolean
webkit_dom_text_track_dispatch_event (gpointer self, gpointer event, GError **error)
{
	return webkit_dom_event_target_dispatch_event (self, event, error);
}

gboolean
webkit_dom_text_track_cue_dispatch_event (gpointer self, gpointer event, GError **error)
{
	return webkit_dom_event_target_dispatch_event (self, event, error);
}

/* Cue settings, with the DOM's defaults and errors. */
WK_STR (webkit_dom_text_track_cue, id, "id")
WK_STR (webkit_dom_text_track_cue, text, "text")
WK_BOOL (webkit_dom_text_track_cue, pause_on_exit, "pause-on-exit")
WK_BOOL_SET (webkit_dom_text_track_cue_set_snap_to_lines, "snap-to-lines")
WK_REAL_GET (webkit_dom_text_track_cue_get_start_time, double, "start-time")
WK_REAL_GET (webkit_dom_text_track_cue_get_end_time, double, "end-time")
gpointer webkit_dom_text_track_cue_get_track (gpointer self) { return wk_ptr (self, "track"); }
gboolean webkit_dom_text_track_cue_get_snap_to_lines (gpointer self) { return real (self, "snap-to-lines", TRUE) != 0; }
glong webkit_dom_text_track_cue_get_line (gpointer self) { return real (self, "line", -1); }
glong webkit_dom_text_track_cue_get_position (gpointer self) { return real (self, "position", 50); }
glong webkit_dom_text_track_cue_get_size (gpointer self) { return real (self, "size", 100); }

static void
set_time (gpointer self, const char *key, double value, GError **error)
{
	if (isfinite (value))
		wk_set_double (self, key, value);
	else
		wk_dom_error (error, "TypeError", "the time is not a finite number");
}

void webkit_dom_text_track_cue_set_start_time (gpointer self, double value, GError **error) { set_time (self, "start-time", value, error); }
void webkit_dom_text_track_cue_set_end_time (gpointer self, double value, GError **error) { set_time (self, "end-time", value, error); }

static void
set_percent (gpointer self, const char *key, glong value, GError **error)
{
	if (value < 0 || value > 100)
		wk_dom_error (error, "IndexSizeError", "the value is outside 0 to 100");
	else
		wk_set_int (self, key, value);
}

void webkit_dom_text_track_cue_set_position (gpointer self, glong value, GError **error) { set_percent (self, "position", value, error); }
void webkit_dom_text_track_cue_set_size (gpointer self, glong value, GError **error) { set_percent (self, "size", value, error); }

void
webkit_dom_text_track_cue_set_line (gpointer self, glong value, GError **error)
{
	if (webkit_dom_text_track_cue_get_snap_to_lines (self))
		wk_set_int (self, "line", value);
	else
		set_percent (self, "line", value, error);
}

static void
set_keyword (gpointer self, const char *key, const char *value, const char *allowed, GError **error)
{
	char *spaced = g_strdup_printf (" %s ", value ? value : "");

	if (strstr (allowed, spaced))
		wk_set_str (self, key, value);
	else
		wk_dom_error (error, "SyntaxError", "the value is not a keyword of this setting");
	g_free (spaced);
}

void webkit_dom_text_track_cue_set_align (gpointer self, const char *value, GError **error) { set_keyword (self, "align", value, " start middle end left right ", error); }
void webkit_dom_text_track_cue_set_vertical (gpointer self, const char *value, GError **error) { set_keyword (self, "vertical", value, "  rl lr ", error); }

char *
webkit_dom_text_track_cue_get_align (gpointer self)
{
	return g_strdup (wk_str (self, "align") ? wk_str (self, "align") : "middle");
}

char *
webkit_dom_text_track_cue_get_vertical (gpointer self)
{
	return g_strdup (wk_str (self, "vertical") ? wk_str (self, "vertical") : "");
}

/* The cue's text as a fragment holding one text node. */
gpointer
webkit_dom_text_track_cue_get_cue_as_html (gpointer self)
{
	gpointer fragment = wk_obj (self, "cue-as-html", webkit_dom_document_fragment_get_type ());
	gpointer text = wk_text_new (NULL, wk_str (self, "text") ? wk_str (self, "text") : "");

	while (wk_children (fragment)->len)
		wk_remove (fragment, g_ptr_array_index (wk_children (fragment), 0));
	wk_insert (fragment, text, NULL);
	g_object_unref (text);
	return fragment;
}

/* Blobs and files. */
WK_NUM_GET (webkit_dom_blob_get_size, guint64, "size")
WK_STR_GET (webkit_dom_file_get_name, "name")

/* A slice of the bytes from start to end (negative counts from the end), of the given type. */
gpointer
webkit_dom_blob_slice (gpointer self, gint64 start, gint64 end, const char *content_type)
{
	gint64 size = wk_int (self, "size");
	gpointer slice = g_object_new (webkit_dom_blob_get_type (), NULL);

	start = start < 0 ? MAX (size + start, 0) : MIN (start, size);
	end = end < 0 ? MAX (size + end, 0) : MIN (end, size);
	wk_set_int (slice, "size", MAX (end - start, 0));
	wk_set_str (slice, "type", content_type ? content_type : "");
	return slice;
}
