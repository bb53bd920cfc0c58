/* Stand-in for the WebKitGTK 1.x renderer library (libwebkitgtk-3.0): the DOM types under their WebKit names and parents.
 * Each type's properties read the value store (see webkitgtk.h). It renders nothing and runs no script; see README.md. */
#include "webkitgtk.h"

GType webkit_dom_css_rule_get_type (void);
GType webkit_dom_css_rule_list_get_type (void);
GType webkit_dom_css_style_declaration_get_type (void);
GType webkit_dom_css_style_sheet_get_type (void);
GType webkit_dom_css_value_get_type (void);
GType webkit_dom_console_get_type (void);
GType webkit_dom_dom_application_cache_get_type (void);
GType webkit_dom_dom_mime_type_get_type (void);
GType webkit_dom_dom_mime_type_array_get_type (void);
GType webkit_dom_dom_settable_token_list_get_type (void);
GType webkit_dom_dom_token_list_get_type (void);
GType webkit_dom_dom_window_css_get_type (void);
GType webkit_dom_document_get_type (void);
GType webkit_dom_document_fragment_get_type (void);
GType webkit_dom_element_get_type (void);
GType webkit_dom_event_get_type (void);
GType webkit_dom_geolocation_get_type (void);
GType webkit_dom_html_collection_get_type (void);
GType webkit_dom_html_element_get_type (void);
GType webkit_dom_html_options_collection_get_type (void);
GType webkit_dom_html_table_section_element_get_type (void);
GType webkit_dom_history_get_type (void);
GType webkit_dom_media_error_get_type (void);
GType webkit_dom_media_list_get_type (void);
GType webkit_dom_media_query_list_get_type (void);
GType webkit_dom_memory_info_get_type (void);
GType webkit_dom_node_get_type (void);
GType webkit_dom_node_filter_get_type (void);
GType webkit_dom_node_list_get_type (void);
GType webkit_dom_object_get_type (void);
GType webkit_dom_performance_timing_get_type (void);
GType webkit_dom_range_get_type (void);
GType webkit_dom_style_sheet_get_type (void);
GType webkit_dom_text_track_cue_list_get_type (void);
GType webkit_dom_time_ranges_get_type (void);
GType webkit_dom_validity_state_get_type (void);
GType webkit_dom_webkit_named_flow_get_type (void);
GType webkit_dom_webkit_point_get_type (void);
GType webkit_dom_attr_get_type (void);
GType webkit_dom_cdata_section_get_type (void);
GType webkit_dom_character_data_get_type (void);
GType webkit_dom_document_type_get_type (void);
GType webkit_dom_entity_reference_get_type (void);
GType webkit_dom_html_applet_element_get_type (void);
GType webkit_dom_html_area_element_get_type (void);
GType webkit_dom_htmlbr_element_get_type (void);
GType webkit_dom_html_base_element_get_type (void);
GType webkit_dom_html_base_font_element_get_type (void);
GType webkit_dom_html_body_element_get_type (void);
GType webkit_dom_html_directory_element_get_type (void);
GType webkit_dom_html_div_element_get_type (void);
GType webkit_dom_html_document_get_type (void);
GType webkit_dom_html_form_element_get_type (void);
GType webkit_dom_html_frame_element_get_type (void);
GType webkit_dom_html_frame_set_element_get_type (void);
GType webkit_dom_htmlhr_element_get_type (void);
GType webkit_dom_html_head_element_get_type (void);
GType webkit_dom_html_heading_element_get_type (void);
GType webkit_dom_html_html_element_get_type (void);
GType webkit_dom_html_iframe_element_get_type (void);
GType webkit_dom_html_image_element_get_type (void);
GType webkit_dom_html_input_element_get_type (void);
GType webkit_dom_html_keygen_element_get_type (void);
GType webkit_dom_htmlli_element_get_type (void);
GType webkit_dom_html_label_element_get_type (void);
GType webkit_dom_html_legend_element_get_type (void);
GType webkit_dom_html_menu_element_get_type (void);
GType webkit_dom_html_object_element_get_type (void);
GType webkit_dom_html_opt_group_element_get_type (void);
GType webkit_dom_html_quote_element_get_type (void);
GType webkit_dom_html_script_element_get_type (void);
GType webkit_dom_html_select_element_get_type (void);
GType webkit_dom_html_table_caption_element_get_type (void);
GType webkit_dom_html_table_element_get_type (void);
GType webkit_dom_html_text_area_element_get_type (void);
GType webkit_dom_html_title_element_get_type (void);
GType webkit_dom_named_node_map_get_type (void);
GType webkit_dom_node_iterator_get_type (void);
GType webkit_dom_shadow_root_get_type (void);
GType webkit_dom_text_get_type (void);
GType webkit_dom_dom_selection_get_type (void);
GType webkit_dom_html_style_element_get_type (void);
GType webkit_dom_style_media_get_type (void);
GType webkit_dom_style_sheet_list_get_type (void);
GType webkit_dom_xpath_ns_resolver_get_type (void);
GType webkit_dom_xpath_result_get_type (void);
GType webkit_dom_bar_info_get_type (void);
GType webkit_dom_blob_get_type (void);
GType webkit_dom_dom_named_flow_collection_get_type (void);
GType webkit_dom_dom_plugin_get_type (void);
GType webkit_dom_dom_plugin_array_get_type (void);
GType webkit_dom_dom_security_policy_get_type (void);
GType webkit_dom_dom_string_list_get_type (void);
GType webkit_dom_dom_string_map_get_type (void);
GType webkit_dom_dom_window_get_type (void);
GType webkit_dom_file_get_type (void);
GType webkit_dom_file_list_get_type (void);
GType webkit_dom_gamepad_get_type (void);
GType webkit_dom_gamepad_list_get_type (void);
GType webkit_dom_html_audio_element_get_type (void);
GType webkit_dom_html_media_element_get_type (void);
GType webkit_dom_navigator_get_type (void);
GType webkit_dom_performance_get_type (void);
GType webkit_dom_performance_entry_get_type (void);
GType webkit_dom_performance_entry_list_get_type (void);
GType webkit_dom_performance_navigation_get_type (void);
GType webkit_dom_screen_get_type (void);
GType webkit_dom_storage_get_type (void);
GType webkit_dom_storage_info_get_type (void);
GType webkit_dom_text_track_get_type (void);
GType webkit_dom_text_track_cue_get_type (void);

void wk_event_target_init (gpointer iface, gpointer data);

GType webkit_dom_event_target_get_type (void)
{
	static GType type;

	if (!type)
		type = wk_define_interface ("WebKitDOMEventTarget", sizeof (WebKitDOMEventTargetIface));
	return type;
}

/* Shared by the WebView and every DOM class */
WK_TYPE (webkit_dom_css_rule, WebKitDOMCSSRule, webkit_dom_object_get_type (), "type:u", NULL)
WK_TYPE (webkit_dom_css_rule_list, WebKitDOMCSSRuleList, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_css_style_declaration, WebKitDOMCSSStyleDeclaration, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_css_style_sheet, WebKitDOMCSSStyleSheet, webkit_dom_style_sheet_get_type (), "", NULL)
WK_TYPE (webkit_dom_css_value, WebKitDOMCSSValue, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_console, WebKitDOMConsole, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_dom_application_cache, WebKitDOMDOMApplicationCache, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_dom_mime_type, WebKitDOMDOMMimeType, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_dom_mime_type_array, WebKitDOMDOMMimeTypeArray, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_dom_settable_token_list, WebKitDOMDOMSettableTokenList, webkit_dom_dom_token_list_get_type (), "", NULL)
WK_TYPE (webkit_dom_dom_token_list, WebKitDOMDOMTokenList, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_dom_window_css, WebKitDOMDOMWindowCSS, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_document, WebKitDOMDocument, webkit_dom_node_get_type (), "", NULL)
WK_TYPE (webkit_dom_document_fragment, WebKitDOMDocumentFragment, webkit_dom_node_get_type (), "", NULL)
WK_TYPE (webkit_dom_element, WebKitDOMElement, webkit_dom_node_get_type (), "", NULL)
WK_TYPE (webkit_dom_event, WebKitDOMEvent, webkit_dom_object_get_type (), "type:s", NULL)
WK_TYPE (webkit_dom_geolocation, WebKitDOMGeolocation, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_collection, WebKitDOMHTMLCollection, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_element, WebKitDOMHTMLElement, webkit_dom_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_options_collection, WebKitDOMHTMLOptionsCollection, webkit_dom_html_collection_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_table_section_element, WebKitDOMHTMLTableSectionElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_history, WebKitDOMHistory, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_media_error, WebKitDOMMediaError, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_media_list, WebKitDOMMediaList, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_media_query_list, WebKitDOMMediaQueryList, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_memory_info, WebKitDOMMemoryInfo, webkit_dom_object_get_type (), "", NULL)
WK_TYPE_IFACE (webkit_dom_node, WebKitDOMNode, webkit_dom_object_get_type (), webkit_dom_event_target_get_type (), wk_event_target_init, "", NULL)
WK_TYPE (webkit_dom_node_filter, WebKitDOMNodeFilter, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_node_list, WebKitDOMNodeList, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_object, WebKitDOMObject, G_TYPE_OBJECT, "", NULL)
WK_TYPE (webkit_dom_performance_timing, WebKitDOMPerformanceTiming, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_range, WebKitDOMRange, webkit_dom_object_get_type (),
	 "collapsed:b common-ancestor-container:o:WebKitDOMNode start-container:o:WebKitDOMNode start-offset:L "
	 "end-container:o:WebKitDOMNode end-offset:L", NULL)
WK_TYPE (webkit_dom_style_sheet, WebKitDOMStyleSheet, webkit_dom_object_get_type (), "type:s", NULL)
WK_TYPE (webkit_dom_text_track_cue_list, WebKitDOMTextTrackCueList, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_time_ranges, WebKitDOMTimeRanges, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_validity_state, WebKitDOMValidityState, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_webkit_named_flow, WebKitDOMWebKitNamedFlow, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_webkit_point, WebKitDOMWebKitPoint, webkit_dom_object_get_type (), "", NULL)

/* Document, HTML elements, forms, nodes, text */
WK_TYPE (webkit_dom_attr, WebKitDOMAttr, webkit_dom_node_get_type (), "", NULL)
WK_TYPE (webkit_dom_cdata_section, WebKitDOMCDATASection, webkit_dom_text_get_type (), "", NULL)
WK_TYPE (webkit_dom_character_data, WebKitDOMCharacterData, webkit_dom_node_get_type (), "", NULL)
WK_TYPE (webkit_dom_document_type, WebKitDOMDocumentType, webkit_dom_node_get_type (), "", NULL)
WK_TYPE (webkit_dom_entity_reference, WebKitDOMEntityReference, webkit_dom_node_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_applet_element, WebKitDOMHTMLAppletElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_area_element, WebKitDOMHTMLAreaElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_htmlbr_element, WebKitDOMHTMLBRElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_base_element, WebKitDOMHTMLBaseElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_base_font_element, WebKitDOMHTMLBaseFontElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_body_element, WebKitDOMHTMLBodyElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_directory_element, WebKitDOMHTMLDirectoryElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_div_element, WebKitDOMHTMLDivElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_document, WebKitDOMHTMLDocument, webkit_dom_document_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_form_element, WebKitDOMHTMLFormElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_frame_element, WebKitDOMHTMLFrameElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_frame_set_element, WebKitDOMHTMLFrameSetElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_htmlhr_element, WebKitDOMHTMLHRElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_head_element, WebKitDOMHTMLHeadElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_heading_element, WebKitDOMHTMLHeadingElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_html_element, WebKitDOMHTMLHtmlElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_iframe_element, WebKitDOMHTMLIFrameElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_image_element, WebKitDOMHTMLImageElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_input_element, WebKitDOMHTMLInputElement, webkit_dom_html_element_get_type (), "type:s", NULL)
WK_TYPE (webkit_dom_html_keygen_element, WebKitDOMHTMLKeygenElement, webkit_dom_html_element_get_type (), "type:s", NULL)
WK_TYPE (webkit_dom_htmlli_element, WebKitDOMHTMLLIElement, webkit_dom_html_element_get_type (), "type:s", NULL)
WK_TYPE (webkit_dom_html_label_element, WebKitDOMHTMLLabelElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_legend_element, WebKitDOMHTMLLegendElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_menu_element, WebKitDOMHTMLMenuElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_object_element, WebKitDOMHTMLObjectElement, webkit_dom_html_element_get_type (), "type:s", NULL)
WK_TYPE (webkit_dom_html_opt_group_element, WebKitDOMHTMLOptGroupElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_quote_element, WebKitDOMHTMLQuoteElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_script_element, WebKitDOMHTMLScriptElement, webkit_dom_html_element_get_type (), "type:s", NULL)
WK_TYPE (webkit_dom_html_select_element, WebKitDOMHTMLSelectElement, webkit_dom_html_element_get_type (), "type:s", NULL)
WK_TYPE (webkit_dom_html_table_caption_element, WebKitDOMHTMLTableCaptionElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_table_element, WebKitDOMHTMLTableElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_text_area_element, WebKitDOMHTMLTextAreaElement, webkit_dom_html_element_get_type (), "type:s", NULL)
WK_TYPE (webkit_dom_html_title_element, WebKitDOMHTMLTitleElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_named_node_map, WebKitDOMNamedNodeMap, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_node_iterator, WebKitDOMNodeIterator, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_shadow_root, WebKitDOMShadowRoot, webkit_dom_document_fragment_get_type (), "", NULL)
WK_TYPE (webkit_dom_text, WebKitDOMText, webkit_dom_character_data_get_type (), "", NULL)

/* Styles, ranges, selection, XPath, events */
WK_TYPE (webkit_dom_dom_selection, WebKitDOMDOMSelection, webkit_dom_object_get_type (), "type:s", NULL)
WK_TYPE (webkit_dom_html_style_element, WebKitDOMHTMLStyleElement, webkit_dom_html_element_get_type (), "type:s", NULL)
WK_TYPE (webkit_dom_style_media, WebKitDOMStyleMedia, webkit_dom_object_get_type (), "type:s", NULL)
WK_TYPE (webkit_dom_style_sheet_list, WebKitDOMStyleSheetList, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_xpath_ns_resolver, WebKitDOMXPathNSResolver, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_xpath_result, WebKitDOMXPathResult, webkit_dom_object_get_type (),
	 "boolean-value:b number-value:d single-node-value:o:WebKitDOMNode snapshot-length:U string-value:s", NULL)

/* Window, browser objects, media, files, token lists */
WK_TYPE (webkit_dom_bar_info, WebKitDOMBarInfo, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_blob, WebKitDOMBlob, webkit_dom_object_get_type (), "type:s", NULL)
WK_TYPE (webkit_dom_dom_named_flow_collection, WebKitDOMDOMNamedFlowCollection, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_dom_plugin, WebKitDOMDOMPlugin, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_dom_plugin_array, WebKitDOMDOMPluginArray, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_dom_security_policy, WebKitDOMDOMSecurityPolicy, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_dom_string_list, WebKitDOMDOMStringList, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_dom_string_map, WebKitDOMDOMStringMap, webkit_dom_object_get_type (), "", NULL)
WK_TYPE_IFACE (webkit_dom_dom_window, WebKitDOMDOMWindow, webkit_dom_object_get_type (), webkit_dom_event_target_get_type (), wk_event_target_init,
	       "css:o:WebKitDOMDOMWindowCSS local-storage:o:WebKitDOMStorage session-storage:o:WebKitDOMStorage", NULL)
WK_TYPE (webkit_dom_file, WebKitDOMFile, webkit_dom_blob_get_type (), "", NULL)
WK_TYPE (webkit_dom_file_list, WebKitDOMFileList, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_gamepad, WebKitDOMGamepad, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_gamepad_list, WebKitDOMGamepadList, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_audio_element, WebKitDOMHTMLAudioElement, webkit_dom_html_media_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_html_media_element, WebKitDOMHTMLMediaElement, webkit_dom_html_element_get_type (), "", NULL)
WK_TYPE (webkit_dom_navigator, WebKitDOMNavigator, webkit_dom_object_get_type (), "", NULL)
WK_TYPE_IFACE (webkit_dom_performance, WebKitDOMPerformance, webkit_dom_object_get_type (), webkit_dom_event_target_get_type (), wk_event_target_init, "", NULL)
WK_TYPE (webkit_dom_performance_entry, WebKitDOMPerformanceEntry, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_performance_entry_list, WebKitDOMPerformanceEntryList, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_performance_navigation, WebKitDOMPerformanceNavigation, webkit_dom_object_get_type (), "type:u", NULL)
WK_TYPE (webkit_dom_screen, WebKitDOMScreen, webkit_dom_object_get_type (), "", NULL)
WK_TYPE (webkit_dom_storage, WebKitDOMStorage, webkit_dom_object_get_type (), "length:U", NULL)
WK_TYPE (webkit_dom_storage_info, WebKitDOMStorageInfo, webkit_dom_object_get_type (), "", NULL)
WK_TYPE_IFACE (webkit_dom_text_track, WebKitDOMTextTrack, webkit_dom_object_get_type (), webkit_dom_event_target_get_type (), wk_event_target_init, "", NULL)
WK_TYPE_IFACE (webkit_dom_text_track_cue, WebKitDOMTextTrackCue, webkit_dom_object_get_type (), webkit_dom_event_target_get_type (), wk_event_target_init, "", NULL)
