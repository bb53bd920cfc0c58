/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): DOM events and the WebKitDOMEventTarget interface.
 * An event keeps its type and flags; dispatching it on a target sets its target and answers whether its default
 * action may run. No script runs, so no listener is called. See README.md. */
#include "webkitgtk.h"

GType webkit_dom_event_target_get_type (void);

enum { NONE = 0, AT_TARGET = 2 };

void
webkit_dom_event_init_event (gpointer self, const char *type, gboolean bubbles, gboolean cancelable)
{
	if (wk_int (self, "event-phase") != NONE)
		return;
	wk_set_str (self, "type", type);
	wk_set_bool (self, "bubbles", bubbles);
	wk_set_bool (self, "cancelable", cancelable);
	wk_set_bool (self, "default-prevented", FALSE);
	wk_set_bool (self, "cancel-bubble", FALSE);
	wk_set_int (self, "time-stamp", (guint) (g_get_real_time () / 1000));
}

WK_BOOL_GET (webkit_dom_event_get_bubbles, "bubbles")
WK_BOOL_GET (webkit_dom_event_get_cancelable, "cancelable")
WK_BOOL_GET (webkit_dom_event_get_default_prevented, "default-prevented")
WK_BOOL (webkit_dom_event, cancel_bubble, "cancel-bubble")
WK_NUM_GET (webkit_dom_event_get_event_phase, gushort, "event-phase")
WK_NUM_GET (webkit_dom_event_get_time_stamp, guint, "time-stamp")

gpointer
webkit_dom_event_get_target (gpointer self)
{
	return wk_obj (self, "target", webkit_dom_event_target_get_type ());
}

gpointer
webkit_dom_event_get_src_element (gpointer self)
{
	return webkit_dom_event_get_target (self);
}

gpointer
webkit_dom_event_get_current_target (gpointer self)
{
	return wk_obj (self, "current-target", webkit_dom_event_target_get_type ());
}

void
webkit_dom_event_prevent_default (gpointer self)
{
	if (wk_bool (self, "cancelable"))
		wk_set_bool (self, "default-prevented", TRUE);
}

gboolean
webkit_dom_event_get_return_value (gpointer self)
{
	return !wk_bool (self, "default-prevented");
}

void
webkit_dom_event_set_return_value (gpointer self, gboolean value)
{
	if (!value)
		webkit_dom_event_prevent_default (self);
	else
		wk_set_bool (self, "default-prevented", FALSE);
}

void
webkit_dom_event_stop_propagation (gpointer self)
{
	wk_set_bool (self, "cancel-bubble", TRUE);
}

void
webkit_dom_event_stop_immediate_propagation (gpointer self)
{
	wk_set_bool (self, "cancel-bubble", TRUE);
	wk_set_bool (self, "immediate-propagation-stopped", TRUE);
}

/* The interface's own dispatch: the event is at its target, where no listener is registered. */
static gboolean
target_dispatch_event (gpointer target, gpointer event, GError **error)
{
	wk_set_obj (event, "current-target", target);
	wk_set_int (event, "event-phase", AT_TARGET);
	wk_set_int (event, "event-phase", NONE);
	wk_set_obj (event, "current-target", NULL);
	return !wk_bool (event, "default-prevented");
}

void
wk_event_target_init (gpointer iface, gpointer data)
{
	((WebKitDOMEventTargetIface *) iface)->dispatch_event = target_dispatch_event;
}

/* DOM: an event that was never initialised, or is being dispatched, raises InvalidStateError.
 * Gives back whether the default action was left to happen, for the targets whose dispatch answers it. */
gboolean
webkit_dom_event_target_dispatch_event (gpointer target, gpointer event, GError **error)
{
	WebKitDOMEventTargetIface *iface = g_type_interface_peek (G_OBJECT_GET_CLASS (target), webkit_dom_event_target_get_type ());

	if (!event || !wk_str (event, "type") || !*wk_str (event, "type") || wk_int (event, "event-phase") != NONE) {
		wk_dom_error (error, "InvalidStateError", "the event is not initialised or is being dispatched");
		return FALSE;
	}
	wk_set_obj (event, "target", target);
	return iface && iface->dispatch_event ? iface->dispatch_event (target, event, error) : !wk_bool (event, "default-prevented");
}
