/* The project's glue library: offsets of struct fields that the generated C# reads directly. */
#include <stddef.h>
#include "../stubs/webkitgtk/webkitgtk.h"

guint
webkitsharp_webkit_domobject_get_parentInstance_offset (void)
{
	return (guint) offsetof (WebKitDOMObject, parentInstance);
}
