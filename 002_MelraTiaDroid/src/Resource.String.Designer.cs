#pragma warning disable 1591

namespace MelraTia.Droid
{
	public partial class Resource
	{
		public partial class String
		{
			
			public const int abc_action_bar_home_description = 2131623941;
			
			public const int abc_action_bar_up_description = 2131623942;
			
			public const int abc_action_menu_overflow_description = 2131623943;
			
			public const int abc_action_mode_done = 2131623944;
			
			public const int abc_activitychooserview_choose_application = 2131623946;
			
			public const int abc_activity_chooser_view_see_all = 2131623945;
			
			public const int abc_capital_off = 2131623947;
			
			public const int abc_capital_on = 2131623948;
			
			public const int abc_font_family_body_1_material = 2131623949;
			
			public const int abc_font_family_body_2_material = 2131623950;
			
			public const int abc_font_family_button_material = 2131623951;
			
			public const int abc_font_family_caption_material = 2131623952;
			
			public const int abc_font_family_display_1_material = 2131623953;
			
			public const int abc_font_family_display_2_material = 2131623954;
			
			public const int abc_font_family_display_3_material = 2131623955;
			
			public const int abc_font_family_display_4_material = 2131623956;
			
			public const int abc_font_family_headline_material = 2131623957;
			
			public const int abc_font_family_menu_material = 2131623958;
			
			public const int abc_font_family_subhead_material = 2131623959;
			
			public const int abc_font_family_title_material = 2131623960;
			
			public const int abc_menu_alt_shortcut_label = 2131623961;
			
			public const int abc_menu_ctrl_shortcut_label = 2131623962;
			
			public const int abc_menu_delete_shortcut_label = 2131623963;
			
			public const int abc_menu_enter_shortcut_label = 2131623964;
			
			public const int abc_menu_function_shortcut_label = 2131623965;
			
			public const int abc_menu_meta_shortcut_label = 2131623966;
			
			public const int abc_menu_shift_shortcut_label = 2131623967;
			
			public const int abc_menu_space_shortcut_label = 2131623968;
			
			public const int abc_menu_sym_shortcut_label = 2131623969;
			
			public const int abc_prepend_shortcut_label = 2131623970;
			
			public const int abc_searchview_description_clear = 2131623972;
			
			public const int abc_searchview_description_query = 2131623973;
			
			public const int abc_searchview_description_search = 2131623974;
			
			public const int abc_searchview_description_submit = 2131623975;
			
			public const int abc_searchview_description_voice = 2131623976;
			
			public const int abc_search_hint = 2131623971;
			
			public const int abc_shareactionprovider_share_with = 2131623977;
			
			public const int abc_shareactionprovider_share_with_application = 2131623978;
			
			public const int abc_toolbar_collapse_description = 2131623979;
			
			public const int aiddescriptionnew = 2131623980;
			
			public const int aiddescriptionold = 2131623981;
			
			public const int appbar_scrolling_view_behavior = 2131623984;
			
			public const int ApplicationName = 2131623936;
			
			public const int app_label = 2131623982;
			
			public const int app_name = 2131623983;
			
			public const int back_close_rtl = 2131623985;
			
			public const int back_icon_rtl = 2131623986;
			
			public const int bottom_sheet_behavior = 2131623987;
			
			public const int character_counter_content_description = 2131623988;
			
			public const int character_counter_pattern = 2131623989;
			
			public const int common_google_play_services_enable_button = 2131623990;
			
			public const int common_google_play_services_enable_text = 2131623991;
			
			public const int common_google_play_services_enable_title = 2131623992;
			
			public const int common_google_play_services_install_button = 2131623993;
			
			public const int common_google_play_services_install_text = 2131623994;
			
			public const int common_google_play_services_install_title = 2131623995;
			
			public const int common_google_play_services_notification_channel_name = 2131623996;
			
			public const int common_google_play_services_notification_ticker = 2131623997;
			
			public const int common_google_play_services_unknown_issue = 2131623998;
			
			public const int common_google_play_services_unsupported_text = 2131623999;
			
			public const int common_google_play_services_update_button = 2131624000;
			
			public const int common_google_play_services_update_text = 2131624001;
			
			public const int common_google_play_services_update_title = 2131624002;
			
			public const int common_google_play_services_updating_text = 2131624003;
			
			public const int common_google_play_services_wear_update_text = 2131624004;
			
			public const int common_open_on_phone = 2131624005;
			
			public const int common_signin_button_text = 2131624006;
			
			public const int common_signin_button_text_long = 2131624007;
			
			public const int default_web_client_id = 2131624008;
			
			public const int DocmentcatTest = 2131623937;
			
			public const int doesnt_have_cards_with_payment_contactless = 2131624009;
			
			public const int doesnt_have_default_card_for_payments_contacless = 2131624010;
			
			public const int DrawerClose = 2131623938;
			
			public const int DrawerOpen = 2131623939;
			
			public const int fab_transformation_scrim_behavior = 2131624011;
			
			public const int fab_transformation_sheet_behavior = 2131624012;
			
			public const int fcm_fallback_notification_channel_label = 2131624013;
			
			public const int firebase_database_url = 2131624014;
			
			public const int gcm_defaultSenderId = 2131624015;
			
			public const int gcm_fallback_notification_channel_label = 2131624016;
			
			public const int gmaps_key = 2131624017;
			
			public const int google_api_key = 2131624018;
			
			public const int google_app_id = 2131624019;
			
			public const int google_crash_reporting_api_key = 2131624020;
			
			public const int google_storage_bucket = 2131624021;
			
			public const int Hello = 2131623940;
			
			public const int hide_bottom_view_on_scroll_behavior = 2131624022;
			
			public const int info_apdu_deactived_deselected = 2131624023;
			
			public const int info_apdu_deactived_link_loss = 2131624024;
			
			public const int info_common_error = 2131624025;
			
			public const int info_device_rooted = 2131624026;
			
			public const int info_disable_hce_mb = 2131624027;
			
			public const int info_enable_hce_mb = 2131624028;
			
			public const int info_finish_payment_message = 2131624029;
			
			public const int info_max_limit_exceed_insert_pin_message = 2131624030;
			
			public const int info_payments_disabled = 2131624031;
			
			public const int info_pos_doesnt_support_contactlessmbway = 2131624032;
			
			public const int info_screen_locked_payment_denied = 2131624033;
			
			public const int info_start_payment_message = 2131624034;
			
			public const int info_title_hce_mb = 2131624035;
			
			public const int libname = 2131624036;
			
			public const int library_name = 2131624037;
			
			public const int mr_button_content_description = 2131624038;
			
			public const int mr_cast_button_connected = 2131624039;
			
			public const int mr_cast_button_connecting = 2131624040;
			
			public const int mr_cast_button_disconnected = 2131624041;
			
			public const int mr_cast_dialog_title_view_placeholder = 2131624042;
			
			public const int mr_chooser_searching = 2131624043;
			
			public const int mr_chooser_title = 2131624044;
			
			public const int mr_controller_album_art = 2131624045;
			
			public const int mr_controller_casting_screen = 2131624046;
			
			public const int mr_controller_close_description = 2131624047;
			
			public const int mr_controller_collapse_group = 2131624048;
			
			public const int mr_controller_disconnect = 2131624049;
			
			public const int mr_controller_expand_group = 2131624050;
			
			public const int mr_controller_no_info_available = 2131624051;
			
			public const int mr_controller_no_media_selected = 2131624052;
			
			public const int mr_controller_pause = 2131624053;
			
			public const int mr_controller_play = 2131624054;
			
			public const int mr_controller_stop = 2131624055;
			
			public const int mr_controller_stop_casting = 2131624056;
			
			public const int mr_controller_volume_slider = 2131624057;
			
			public const int mr_dialog_device_header = 2131624058;
			
			public const int mr_dialog_route_header = 2131624059;
			
			public const int mr_system_route_name = 2131624060;
			
			public const int mr_user_route_category_name = 2131624061;
			
			public const int mtrl_chip_close_icon_content_description = 2131624062;
			
			public const int password_toggle_content_description = 2131624063;
			
			public const int path_password_eye = 2131624064;
			
			public const int path_password_eye_mask_strike_through = 2131624065;
			
			public const int path_password_eye_mask_visible = 2131624066;
			
			public const int path_password_strike_through = 2131624067;
			
			public const int ppsedescription = 2131624068;
			
			public const int project_id = 2131624069;
			
			public const int request_connectivity_and_pin_to_continue_transaction_message = 2131624070;
			
			public const int search_menu_title = 2131624071;
			
			public const int sfpdfviewer_annotationsbackbutton = 2131624073;
			
			public const int sfpdfviewer_annotationsbutton = 2131624074;
			
			public const int sfpdfviewer_arrowbackbutton = 2131624075;
			
			public const int sfpdfviewer_arrowbutton = 2131624076;
			
			public const int sfpdfviewer_bookmarkbackbutton = 2131624077;
			
			public const int sfpdfviewer_bookmarkbutton = 2131624078;
			
			public const int sfpdfviewer_bookmarkclosebutton = 2131624079;
			
			public const int sfpdfviewer_button_color_cyan = 2131624080;
			
			public const int sfpdfviewer_button_color_green = 2131624081;
			
			public const int sfpdfviewer_button_color_red = 2131624082;
			
			public const int sfpdfviewer_button_color_yellow = 2131624083;
			
			public const int sfpdfviewer_button_thicknessfive = 2131624084;
			
			public const int sfpdfviewer_button_thicknessnine = 2131624085;
			
			public const int sfpdfviewer_button_thicknessone = 2131624086;
			
			public const int sfpdfviewer_button_thicknessseven = 2131624087;
			
			public const int sfpdfviewer_button_thicknessthree = 2131624088;
			
			public const int sfpdfviewer_cancel = 2131624089;
			
			public const int sfpdfviewer_cancelsearchbutton = 2131624090;
			
			public const int sfpdfviewer_clearsearchbutton = 2131624091;
			
			public const int sfpdfviewer_colorbutton = 2131624092;
			
			public const int sfpdfviewer_continousModeIcon = 2131624093;
			
			public const int sfpdfviewer_copy = 2131624094;
			
			public const int sfpdfviewer_deletebutton = 2131624095;
			
			public const int sfpdfviewer_editbutton = 2131624096;
			
			public const int sfpdfviewer_ellipsebackbutton = 2131624097;
			
			public const int sfpdfviewer_ellipsebutton = 2131624098;
			
			public const int sfpdfviewer_error = 2131624099;
			
			public const int sfpdfviewer_fontsizebutton = 2131624100;
			
			public const int sfpdfviewer_freeeditplaceholdertext = 2131624102;
			
			public const int sfpdfviewer_freetextbackbutton = 2131624105;
			
			public const int sfpdfviewer_freeTextbutton = 2131624101;
			
			public const int sfpdfviewer_freetext_cancelbutton = 2131624103;
			
			public const int sfpdfviewer_freetext_donebutton = 2131624104;
			
			public const int sfpdfviewer_highlight = 2131624106;
			
			public const int sfpdfviewer_highlighttextbackbutton = 2131624107;
			
			public const int sfpdfviewer_highlighttextbutton = 2131624108;
			
			public const int sfpdfviewer_hyperlink_cancel = 2131624109;
			
			public const int sfpdfviewer_hyperlink_message = 2131624110;
			
			public const int sfpdfviewer_hyperlink_open = 2131624111;
			
			public const int sfpdfviewer_hyperlink_title = 2131624112;
			
			public const int sfpdfviewer_inkbackbutton = 2131624116;
			
			public const int sfpdfviewer_inkbutton = 2131624117;
			
			public const int sfpdfviewer_ink_redobutton = 2131624113;
			
			public const int sfpdfviewer_ink_savebutton = 2131624114;
			
			public const int sfpdfviewer_ink_undobutton = 2131624115;
			
			public const int sfpdfviewer_invalid_page_message = 2131624118;
			
			public const int sfpdfviewer_linebackbutton = 2131624119;
			
			public const int sfpdfviewer_linebutton = 2131624120;
			
			public const int sfpdfviewer_moreoptionsbutton = 2131624124;
			
			public const int sfpdfviewer_moreoptions_redobutton = 2131624121;
			
			public const int sfpdfviewer_moreoptions_savebutton = 2131624122;
			
			public const int sfpdfviewer_moreoptions_undobutton = 2131624123;
			
			public const int sfpdfviewer_nextlevelbookmarkbutton = 2131624125;
			
			public const int sfpdfviewer_of = 2131624126;
			
			public const int sfpdfviewer_ok = 2131624127;
			
			public const int sfpdfviewer_opacitybutton = 2131624128;
			
			public const int sfpdfviewer_pagenavigation_title = 2131624129;
			
			public const int sfpdfviewer_previouslevebookmarkbutton = 2131624130;
			
			public const int sfpdfviewer_rectanglebackbutton = 2131624131;
			
			public const int sfpdfviewer_rectanglebutton = 2131624132;
			
			public const int sfpdfviewer_searchbarplaceholdertext = 2131624133;
			
			public const int sfpdfviewer_searchbutton = 2131624134;
			
			public const int sfpdfviewer_searchnextbutton = 2131624135;
			
			public const int sfpdfviewer_searchpreviousbutton = 2131624136;
			
			public const int sfpdfviewer_shapesbackbutton = 2131624137;
			
			public const int sfpdfviewer_shapesbutton = 2131624138;
			
			public const int sfpdfviewer_signaturebutton = 2131624139;
			
			public const int sfpdfviewer_signaturepad_clear = 2131624140;
			
			public const int sfpdfviewer_signaturepad_done = 2131624141;
			
			public const int sfpdfviewer_signaturepad_title = 2131624142;
			
			public const int sfpdfviewer_singlePageModeIcon = 2131624143;
			
			public const int sfpdfviewer_strikethrough = 2131624144;
			
			public const int sfpdfviewer_strikethroughtextbackbutton = 2131624145;
			
			public const int sfpdfviewer_strikethroughtextbutton = 2131624146;
			
			public const int sfpdfviewer_submit = 2131624147;
			
			public const int sfpdfviewer_textbackbutton = 2131624148;
			
			public const int sfpdfviewer_textmarkupsbackbutton = 2131624149;
			
			public const int sfpdfviewer_Textmarkupsbutton = 2131624072;
			
			public const int sfpdfviewer_thicknessbutton = 2131624150;
			
			public const int sfpdfviewer_underline = 2131624151;
			
			public const int sfpdfviewer_underlinetextbackbutton = 2131624152;
			
			public const int sfpdfviewer_underlinetextbutton = 2131624153;
			
			public const int sfpdfviewer_viewmodebutton = 2131624154;
			
			public const int status_bar_notification_info_overflow = 2131624155;
			
			public const int tick_mark = 2131624156;
			
			public const int version_string = 2131624157;
			
			static String()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
