#pragma warning disable 1591

namespace MelraTia.Droid {
	
	
	/// <summary>
	///  Wrapper nested class for resource constants
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Drawable {
			
			public const int abc_ab_share_pack_mtrl_alpha=2131230727;
			
			public const int abc_action_bar_item_background_material=2131230728;
			
			public const int abc_btn_borderless_material=2131230729;
			
			public const int abc_btn_check_material=2131230730;
			
			public const int abc_btn_check_to_on_mtrl_000=2131230731;
			
			public const int abc_btn_check_to_on_mtrl_015=2131230732;
			
			public const int abc_btn_colored_material=2131230733;
			
			public const int abc_btn_default_mtrl_shape=2131230734;
			
			public const int abc_btn_radio_material=2131230735;
			
			public const int abc_btn_radio_to_on_mtrl_000=2131230736;
			
			public const int abc_btn_radio_to_on_mtrl_015=2131230737;
			
			public const int abc_btn_switch_to_on_mtrl_00001=2131230738;
			
			public const int abc_btn_switch_to_on_mtrl_00012=2131230739;
			
			public const int abc_cab_background_internal_bg=2131230740;
			
			public const int abc_cab_background_top_material=2131230741;
			
			public const int abc_cab_background_top_mtrl_alpha=2131230742;
			
			public const int abc_control_background_material=2131230743;
			
			public const int abc_dialog_material_background=2131230744;
			
			public const int abc_edit_text_material=2131230745;
			
			public const int abc_ic_ab_back_material=2131230746;
			
			public const int abc_ic_arrow_drop_right_black_24dp=2131230747;
			
			public const int abc_ic_clear_material=2131230748;
			
			public const int abc_ic_commit_search_api_mtrl_alpha=2131230749;
			
			public const int abc_ic_go_search_api_material=2131230750;
			
			public const int abc_ic_menu_copy_mtrl_am_alpha=2131230751;
			
			public const int abc_ic_menu_cut_mtrl_alpha=2131230752;
			
			public const int abc_ic_menu_overflow_material=2131230753;
			
			public const int abc_ic_menu_paste_mtrl_am_alpha=2131230754;
			
			public const int abc_ic_menu_selectall_mtrl_alpha=2131230755;
			
			public const int abc_ic_menu_share_mtrl_alpha=2131230756;
			
			public const int abc_ic_search_api_material=2131230757;
			
			public const int abc_ic_star_black_16dp=2131230758;
			
			public const int abc_ic_star_black_36dp=2131230759;
			
			public const int abc_ic_star_black_48dp=2131230760;
			
			public const int abc_ic_star_half_black_16dp=2131230761;
			
			public const int abc_ic_star_half_black_36dp=2131230762;
			
			public const int abc_ic_star_half_black_48dp=2131230763;
			
			public const int abc_ic_voice_search_api_material=2131230764;
			
			public const int abc_item_background_holo_dark=2131230765;
			
			public const int abc_item_background_holo_light=2131230766;
			
			public const int abc_list_divider_material=2131230767;
			
			public const int abc_list_divider_mtrl_alpha=2131230768;
			
			public const int abc_list_focused_holo=2131230769;
			
			public const int abc_list_longpressed_holo=2131230770;
			
			public const int abc_list_pressed_holo_dark=2131230771;
			
			public const int abc_list_pressed_holo_light=2131230772;
			
			public const int abc_list_selector_background_transition_holo_dark=2131230773;
			
			public const int abc_list_selector_background_transition_holo_light=2131230774;
			
			public const int abc_list_selector_disabled_holo_dark=2131230775;
			
			public const int abc_list_selector_disabled_holo_light=2131230776;
			
			public const int abc_list_selector_holo_dark=2131230777;
			
			public const int abc_list_selector_holo_light=2131230778;
			
			public const int abc_menu_hardkey_panel_mtrl_mult=2131230779;
			
			public const int abc_popup_background_mtrl_mult=2131230780;
			
			public const int abc_ratingbar_indicator_material=2131230781;
			
			public const int abc_ratingbar_material=2131230782;
			
			public const int abc_ratingbar_small_material=2131230783;
			
			public const int abc_scrubber_control_off_mtrl_alpha=2131230784;
			
			public const int abc_scrubber_control_to_pressed_mtrl_000=2131230785;
			
			public const int abc_scrubber_control_to_pressed_mtrl_005=2131230786;
			
			public const int abc_scrubber_primary_mtrl_alpha=2131230787;
			
			public const int abc_scrubber_track_mtrl_alpha=2131230788;
			
			public const int abc_seekbar_thumb_material=2131230789;
			
			public const int abc_seekbar_tick_mark_material=2131230790;
			
			public const int abc_seekbar_track_material=2131230791;
			
			public const int abc_spinner_mtrl_am_alpha=2131230792;
			
			public const int abc_spinner_textfield_background_material=2131230793;
			
			public const int abc_switch_thumb_material=2131230794;
			
			public const int abc_switch_track_mtrl_alpha=2131230795;
			
			public const int abc_tab_indicator_material=2131230796;
			
			public const int abc_tab_indicator_mtrl_alpha=2131230797;
			
			public const int abc_text_cursor_material=2131230798;
			
			public const int abc_text_select_handle_left_mtrl_dark=2131230799;
			
			public const int abc_text_select_handle_left_mtrl_light=2131230800;
			
			public const int abc_text_select_handle_middle_mtrl_dark=2131230801;
			
			public const int abc_text_select_handle_middle_mtrl_light=2131230802;
			
			public const int abc_text_select_handle_right_mtrl_dark=2131230803;
			
			public const int abc_text_select_handle_right_mtrl_light=2131230804;
			
			public const int abc_textfield_activated_mtrl_alpha=2131230805;
			
			public const int abc_textfield_default_mtrl_alpha=2131230806;
			
			public const int abc_textfield_search_activated_mtrl_alpha=2131230807;
			
			public const int abc_textfield_search_default_mtrl_alpha=2131230808;
			
			public const int abc_textfield_search_material=2131230809;
			
			public const int abc_vector_test=2131230810;
			
			public const int active_screen_ic=2131230811;
			
			public const int add_photo_ic=2131230812;
			
			public const int AlertViewDialogBottomLine=2131230813;
			
			public const int alterar_photo_ic=2131230814;
			
			public const int apdubanner=2131230815;
			
			public const int arrow=2131230816;
			
			public const int arrow2=2131230817;
			
			public const int arrow3=2131230818;
			
			public const int arrow_forward_small=2131230819;
			
			public const int arrow_ic=2131230820;
			
			public const int arrow_up=2131230821;
			
			public const int ate_breve_ic=2131230822;
			
			public const int automovel_cat_ic=2131230823;
			
			public const int Avatar1=2131230824;
			
			public const int Avatar10=2131230825;
			
			public const int Avatar11=2131230826;
			
			public const int Avatar12=2131230827;
			
			public const int Avatar13=2131230828;
			
			public const int Avatar14=2131230829;
			
			public const int Avatar15=2131230830;
			
			public const int Avatar16=2131230831;
			
			public const int Avatar17=2131230832;
			
			public const int Avatar18=2131230833;
			
			public const int Avatar19=2131230834;
			
			public const int Avatar2=2131230835;
			
			public const int Avatar20=2131230836;
			
			public const int Avatar21=2131230837;
			
			public const int Avatar22=2131230838;
			
			public const int Avatar23=2131230839;
			
			public const int Avatar24=2131230840;
			
			public const int Avatar25=2131230841;
			
			public const int Avatar26=2131230842;
			
			public const int Avatar27=2131230843;
			
			public const int Avatar28=2131230844;
			
			public const int Avatar29=2131230845;
			
			public const int Avatar3=2131230846;
			
			public const int Avatar30=2131230847;
			
			public const int Avatar4=2131230848;
			
			public const int Avatar5=2131230849;
			
			public const int Avatar6=2131230850;
			
			public const int Avatar7=2131230851;
			
			public const int Avatar8=2131230852;
			
			public const int Avatar9=2131230853;
			
			public const int avd_hide_password=2131230854;
			
			public const int avd_show_password=2131230855;
			
			public const int back_white_ic=2131230857;
			
			public const int back=2131230856;
			
			public const int background_verde=2131230858;
			
			public const int bargraph_ic=2131230859;
			
			public const int bckg_active_cell=2131230860;
			
			public const int bg_round_corners=2131230861;
			
			public const int bg_round_corners_left_only=2131230862;
			
			public const int bg_round_corners_right_only=2131230863;
			
			public const int BookmarkBorder=2131230864;
			
			public const int border_shadow=2131230865;
			
			public const int btn_default_mtrl_shape=2131230866;
			
			public const int btnRoundedCorners=2131230867;
			
			public const int builtinSearchEntry=2131230868;
			
			public const int button_auth_bg=2131230869;
			
			public const int button_button_save_selector=2131230870;
			
			public const int button_ca_light_green_selector=2131230871;
			
			public const int button_gray_selector=2131230872;
			
			public const int button_light_gray_selector=2131230873;
			
			public const int button_orange_selector=2131230874;
			
			public const int button_red_selector=2131230875;
			
			public const int button_save=2131230876;
			
			public const int button_save_disable=2131230877;
			
			public const int button_save_disabled=2131230878;
			
			public const int button_save_selected=2131230879;
			
			public const int button_unfilled_bg=2131230880;
			
			public const int button_unfilled_red_bg=2131230881;
			
			public const int button_unfilled_selector=2131230882;
			
			public const int ca_default=2131230883;
			
			public const int ca_mobile_particulares=2131230884;
			
			public const int ca_pronto=2131230885;
			
			public const int ca_teen_icon=2131230886;
			
			public const int ca_teen_icon_para_mim=2131230887;
			
			public const int calendar_ic=2131230888;
			
			public const int calendar_icon=2131230889;
			
			public const int cap_banner_image=2131230890;
			
			public const int cap_border=2131230891;
			
			public const int cap_border_selected=2131230892;
			
			public const int cap_button_border=2131230893;
			
			public const int cap_button_green=2131230894;
			
			public const int cap_button_green_disabled=2131230895;
			
			public const int cap_button_selector=2131230896;
			
			public const int cap_button_white=2131230897;
			
			public const int cap_ca_detail_header=2131230898;
			
			public const int cap_check_black=2131230899;
			
			public const int cap_check_large=2131230900;
			
			public const int cap_checkbox_border=2131230901;
			
			public const int cap_checkbox_selected=2131230902;
			
			public const int cap_credit_complete_check=2131230903;
			
			public const int cap_credit_icon=2131230904;
			
			public const int cap_crs_auth_image=2131230905;
			
			public const int cap_icon=2131230906;
			
			public const int cap_liquidate_ic=2131230907;
			
			public const int cap_outline_arrow_forward=2131230908;
			
			public const int cap_revoke=2131230909;
			
			public const int cap_revoke_alert=2131230910;
			
			public const int cap_revoke_checkbox=2131230911;
			
			public const int cap_revoke_warning=2131230912;
			
			public const int cap_save=2131230913;
			
			public const int cap_sim_new_credit_ic=2131230914;
			
			public const int card=2131230915;
			
			public const int cardView_button_border=2131230916;
			
			public const int cat_active_ic=2131230917;
			
			public const int cat_arrow_link=2131230918;
			
			public const int cat_button_gray=2131230919;
			
			public const int cat_check_empty=2131230920;
			
			public const int cat_check_large=2131230921;
			
			public const int cat_clothing_black=2131230922;
			
			public const int cat_clothing_dark=2131230923;
			
			public const int cat_education_black=2131230924;
			
			public const int cat_education_dark=2131230925;
			
			public const int cat_entertainment_black=2131230926;
			
			public const int cat_entertainment_dark=2131230927;
			
			public const int cat_error2_icon=2131230928;
			
			public const int cat_fitness_black=2131230929;
			
			public const int cat_fitness_dark=2131230930;
			
			public const int cat_gifts_black=2131230931;
			
			public const int cat_gifts_dark=2131230932;
			
			public const int cat_health_black=2131230933;
			
			public const int cat_health_dark=2131230934;
			
			public const int cat_logo=2131230935;
			
			public const int cat_message_sent_close=2131230936;
			
			public const int cat_new_black=2131230937;
			
			public const int cat_new_dark=2131230938;
			
			public const int cat_sports_black=2131230939;
			
			public const int cat_sports_dark=2131230940;
			
			public const int cat_subscription_active=2131230941;
			
			public const int cat_subscription_pending=2131230942;
			
			public const int cat_technology_black=2131230943;
			
			public const int cat_technology_dark=2131230944;
			
			public const int cat_toolbar_back=2131230945;
			
			public const int cat_toolbar_back_black=2131230946;
			
			public const int cat_toolbar_close=2131230947;
			
			public const int cat_travel_black=2131230948;
			
			public const int cat_travel_dark=2131230949;
			
			public const int cat_vacations_black=2131230950;
			
			public const int cat_vacations_dark=2131230951;
			
			public const int cat_vehicle_black=2131230952;
			
			public const int cat_vehicle_dark=2131230953;
			
			public const int cat_wrong_code_close=2131230954;
			
			public const int check_green=2131230955;
			
			public const int check_green_ic=2131230956;
			
			public const int check_leitura_pdf=2131230957;
			
			public const int CheckableMaterialColor=2131230958;
			
			public const int circle=2131230959;
			
			public const int circle_shape=2131230960;
			
			public const int circuitsCard=2131230961;
			
			public const int close_button=2131230962;
			
			public const int close_button_pressed=2131230963;
			
			public const int close_ic=2131230964;
			
			public const int cmd_Agency_Schedule_icon=2131230965;
			
			public const int cmd_background_icon_image=2131230966;
			
			public const int cmd_button_dark_green=2131230967;
			
			public const int cmd_button_disabled=2131230968;
			
			public const int cmd_button_green=2131230969;
			
			public const int cmd_button_green_outline=2131230970;
			
			public const int cmd_button_white_outline=2131230971;
			
			public const int cmd_CA_logo=2131230972;
			
			public const int cmd_card_deposit=2131230973;
			
			public const int cmd_Card_Image=2131230974;
			
			public const int cmd_check_green_ic=2131230975;
			
			public const int cmd_check_large=2131230976;
			
			public const int cmd_check_large_outline=2131230977;
			
			public const int cmd_dummy_background=2131230978;
			
			public const int cmd_govAuthentication_image=2131230979;
			
			public const int cmd_govauthentication_white1=2131230980;
			
			public const int cmd_govauthentication_white2=2131230981;
			
			public const int cmd_governo_ilustracao=2131230982;
			
			public const int cmd_headset_icon=2131230983;
			
			public const int cmd_ic_telefone=2131230984;
			
			public const int cmd_icon=2131230985;
			
			public const int cmd_info_icon=2131230986;
			
			public const int cmd_letter_image=2131230987;
			
			public const int cmd_line=2131230988;
			
			public const int cmd_line_drawable=2131230989;
			
			public const int cmd_ok_ic=2131230990;
			
			public const int cmd_onboard_image=2131230991;
			
			public const int cmd_orange_outline_button=2131230992;
			
			public const int cmd_PointerLocation_icon=2131230993;
			
			public const int cmd_ripple_selector=2131230994;
			
			public const int cmd_search_white_icon=2131230995;
			
			public const int cmd_switch_button=2131230996;
			
			public const int cmd_switch_track=2131230997;
			
			public const int cmd_tab_indicator=2131230998;
			
			public const int cmd_thumb=2131230999;
			
			public const int cmd_thumb_drawable=2131231000;
			
			public const int cmd_vcr_card=2131231001;
			
			public const int cmd_vcr_check=2131231002;
			
			public const int cmd_virtual_card_image=2131231003;
			
			public const int cmd_white_button=2131231004;
			
			public const int cmd_white_cross_icon=2131231005;
			
			public const int colorButton=2131231006;
			
			public const int common_full_open_on_phone=2131231007;
			
			public const int common_google_signin_btn_icon_dark=2131231008;
			
			public const int common_google_signin_btn_icon_dark_focused=2131231009;
			
			public const int common_google_signin_btn_icon_dark_normal=2131231010;
			
			public const int common_google_signin_btn_icon_dark_normal_background=2131231011;
			
			public const int common_google_signin_btn_icon_disabled=2131231012;
			
			public const int common_google_signin_btn_icon_light=2131231013;
			
			public const int common_google_signin_btn_icon_light_focused=2131231014;
			
			public const int common_google_signin_btn_icon_light_normal=2131231015;
			
			public const int common_google_signin_btn_icon_light_normal_background=2131231016;
			
			public const int common_google_signin_btn_text_dark=2131231017;
			
			public const int common_google_signin_btn_text_dark_focused=2131231018;
			
			public const int common_google_signin_btn_text_dark_normal=2131231019;
			
			public const int common_google_signin_btn_text_dark_normal_background=2131231020;
			
			public const int common_google_signin_btn_text_disabled=2131231021;
			
			public const int common_google_signin_btn_text_light=2131231022;
			
			public const int common_google_signin_btn_text_light_focused=2131231023;
			
			public const int common_google_signin_btn_text_light_normal=2131231024;
			
			public const int common_google_signin_btn_text_light_normal_background=2131231025;
			
			public const int contact_phone=2131231026;
			
			public const int contacts_button=2131231027;
			
			public const int contacts_button_pressed=2131231028;
			
			public const int copy_iban_icon=2131231029;
			
			public const int criar_objectivo=2131231030;
			
			public const int curserstyle=2131231031;
			
			public const int custom_btn=2131231032;
			
			public const int custom_editText_rounded_corners=2131231033;
			
			public const int custom_thumb=2131231034;
			
			public const int default_dashboard_banner=2131231035;
			
			public const int default_goal_image=2131231036;
			
			public const int design_bottom_navigation_item_background=2131231037;
			
			public const int design_fab_background=2131231038;
			
			public const int design_ic_visibility=2131231039;
			
			public const int design_ic_visibility_off=2131231040;
			
			public const int design_password_eye=2131231041;
			
			public const int design_snackbar_background=2131231042;
			
			public const int desportos_cat_ic=2131231043;
			
			public const int dotted=2131231044;
			
			public const int down_arrow=2131231045;
			
			public const int dp_net_icon=2131231046;
			
			public const int dp_net_super_icon=2131231047;
			
			public const int dpnet_contratacao_tablet=2131231048;
			
			public const int dpnet_super_contratacao_tablet=2131231049;
			
			public const int edittext_password_bg=2131231050;
			
			public const int edittext_password_selector=2131231051;
			
			public const int edittextPageCount=2131231052;
			
			public const int educacao_cat_ic=2131231053;
			
			public const int email=2131231054;
			
			public const int entretenimento_cat_ic=2131231055;
			
			public const int excelente=2131231056;
			
			public const int eye_closed=2131231057;
			
			public const int eye_open=2131231058;
			
			public const int fab_contacts_button_bg=2131231059;
			
			public const int fab_contacts_button_selector=2131231060;
			
			public const int fab_home_button_bg=2131231061;
			
			public const int fab_home_button_selector=2131231062;
			
			public const int fab_logout_button_bg=2131231063;
			
			public const int fab_logout_button_selector=2131231064;
			
			public const int fab_maps_button_bg=2131231065;
			
			public const int fab_maps_button_selector=2131231066;
			
			public const int favorite=2131231067;
			
			public const int favorite_selected=2131231068;
			
			public const int ferias_cat_ic=2131231069;
			
			public const int fitness_cat_ic=2131231070;
			
			public const int flag_en_gb=2131231071;
			
			public const int flag_pt_pt=2131231072;
			
			public const int FormFieldCheckbox=2131231073;
			
			public const int FormFieldCheckbox_Checked=2131231074;
			
			public const int FormFieldCheckbox_UnChecked=2131231075;
			
			public const int formfieldradiobuttonstyle=2131231076;
			
			public const int formfieldtextboxcursorcolor=2131231077;
			
			public const int frequents=2131231078;
			
			public const int generic_banner=2131231079;
			
			public const int gestao_saldo=2131231080;
			
			public const int googleg_disabled_color_18=2131231081;
			
			public const int googleg_standard_color_18=2131231082;
			
			public const int gray_arrow=2131231083;
			
			public const int gray_button=2131231084;
			
			public const int green_button=2131231085;
			
			public const int green_vert_progress=2131231086;
			
			public const int home_button=2131231087;
			
			public const int home_button_pressed=2131231088;
			
			public const int home_ic=2131231089;
			
			public const int home_icon=2131231090;
			
			public const int horizontal_chart=2131231091;
			
			public const int how_it_works=2131231092;

            public const int ic_audiotrack_dark=2131231093;
			
			public const int ic_audiotrack_light=2131231094;
			
			public const int ic_back_arrow_black=2131231095;
			
			public const int ic_dialog_close_dark=2131231096;
			
			public const int ic_dialog_close_light=2131231097;
			
			public const int ic_group_collapse_00=2131231098;
			
			public const int ic_group_collapse_01=2131231099;
			
			public const int ic_group_collapse_02=2131231100;
			
			public const int ic_group_collapse_03=2131231101;
			
			public const int ic_group_collapse_04=2131231102;
			
			public const int ic_group_collapse_05=2131231103;
			
			public const int ic_group_collapse_06=2131231104;
			
			public const int ic_group_collapse_07=2131231105;
			
			public const int ic_group_collapse_08=2131231106;
			
			public const int ic_group_collapse_09=2131231107;
			
			public const int ic_group_collapse_10=2131231108;
			
			public const int ic_group_collapse_11=2131231109;
			
			public const int ic_group_collapse_12=2131231110;
			
			public const int ic_group_collapse_13=2131231111;
			
			public const int ic_group_collapse_14=2131231112;
			
			public const int ic_group_collapse_15=2131231113;
			
			public const int ic_group_expand_00=2131231114;
			
			public const int ic_group_expand_01=2131231115;
			
			public const int ic_group_expand_02=2131231116;
			
			public const int ic_group_expand_03=2131231117;
			
			public const int ic_group_expand_04=2131231118;
			
			public const int ic_group_expand_05=2131231119;
			
			public const int ic_group_expand_06=2131231120;
			
			public const int ic_group_expand_07=2131231121;
			
			public const int ic_group_expand_08=2131231122;
			
			public const int ic_group_expand_09=2131231123;
			
			public const int ic_group_expand_10=2131231124;
			
			public const int ic_group_expand_11=2131231125;
			
			public const int ic_group_expand_12=2131231126;
			
			public const int ic_group_expand_13=2131231127;
			
			public const int ic_group_expand_14=2131231128;
			
			public const int ic_group_expand_15=2131231129;
			
			public const int ic_launcher=2131231130;
			
			public const int ic_launcher_background=2131231131;
			
			public const int ic_launcher_foreground=2131231132;
			
			public const int ic_media_pause_dark=2131231133;
			
			public const int ic_media_pause_light=2131231134;
			
			public const int ic_media_play_dark=2131231135;
			
			public const int ic_media_play_light=2131231136;
			
			public const int ic_media_stop_dark=2131231137;
			
			public const int ic_media_stop_light=2131231138;
			
			public const int ic_mr_button_connected_00_dark=2131231139;
			
			public const int ic_mr_button_connected_00_light=2131231140;
			
			public const int ic_mr_button_connected_01_dark=2131231141;
			
			public const int ic_mr_button_connected_01_light=2131231142;
			
			public const int ic_mr_button_connected_02_dark=2131231143;
			
			public const int ic_mr_button_connected_02_light=2131231144;
			
			public const int ic_mr_button_connected_03_dark=2131231145;
			
			public const int ic_mr_button_connected_03_light=2131231146;
			
			public const int ic_mr_button_connected_04_dark=2131231147;
			
			public const int ic_mr_button_connected_04_light=2131231148;
			
			public const int ic_mr_button_connected_05_dark=2131231149;
			
			public const int ic_mr_button_connected_05_light=2131231150;
			
			public const int ic_mr_button_connected_06_dark=2131231151;
			
			public const int ic_mr_button_connected_06_light=2131231152;
			
			public const int ic_mr_button_connected_07_dark=2131231153;
			
			public const int ic_mr_button_connected_07_light=2131231154;
			
			public const int ic_mr_button_connected_08_dark=2131231155;
			
			public const int ic_mr_button_connected_08_light=2131231156;
			
			public const int ic_mr_button_connected_09_dark=2131231157;
			
			public const int ic_mr_button_connected_09_light=2131231158;
			
			public const int ic_mr_button_connected_10_dark=2131231159;
			
			public const int ic_mr_button_connected_10_light=2131231160;
			
			public const int ic_mr_button_connected_11_dark=2131231161;
			
			public const int ic_mr_button_connected_11_light=2131231162;
			
			public const int ic_mr_button_connected_12_dark=2131231163;
			
			public const int ic_mr_button_connected_12_light=2131231164;
			
			public const int ic_mr_button_connected_13_dark=2131231165;
			
			public const int ic_mr_button_connected_13_light=2131231166;
			
			public const int ic_mr_button_connected_14_dark=2131231167;
			
			public const int ic_mr_button_connected_14_light=2131231168;
			
			public const int ic_mr_button_connected_15_dark=2131231169;
			
			public const int ic_mr_button_connected_15_light=2131231170;
			
			public const int ic_mr_button_connected_16_dark=2131231171;
			
			public const int ic_mr_button_connected_16_light=2131231172;
			
			public const int ic_mr_button_connected_17_dark=2131231173;
			
			public const int ic_mr_button_connected_17_light=2131231174;
			
			public const int ic_mr_button_connected_18_dark=2131231175;
			
			public const int ic_mr_button_connected_18_light=2131231176;
			
			public const int ic_mr_button_connected_19_dark=2131231177;
			
			public const int ic_mr_button_connected_19_light=2131231178;
			
			public const int ic_mr_button_connected_20_dark=2131231179;
			
			public const int ic_mr_button_connected_20_light=2131231180;
			
			public const int ic_mr_button_connected_21_dark=2131231181;
			
			public const int ic_mr_button_connected_21_light=2131231182;
			
			public const int ic_mr_button_connected_22_dark=2131231183;
			
			public const int ic_mr_button_connected_22_light=2131231184;
			
			public const int ic_mr_button_connected_23_dark=2131231185;
			
			public const int ic_mr_button_connected_23_light=2131231186;
			
			public const int ic_mr_button_connected_24_dark=2131231187;
			
			public const int ic_mr_button_connected_24_light=2131231188;
			
			public const int ic_mr_button_connected_25_dark=2131231189;
			
			public const int ic_mr_button_connected_25_light=2131231190;
			
			public const int ic_mr_button_connected_26_dark=2131231191;
			
			public const int ic_mr_button_connected_26_light=2131231192;
			
			public const int ic_mr_button_connected_27_dark=2131231193;
			
			public const int ic_mr_button_connected_27_light=2131231194;
			
			public const int ic_mr_button_connected_28_dark=2131231195;
			
			public const int ic_mr_button_connected_28_light=2131231196;
			
			public const int ic_mr_button_connected_29_dark=2131231197;
			
			public const int ic_mr_button_connected_29_light=2131231198;
			
			public const int ic_mr_button_connected_30_dark=2131231199;
			
			public const int ic_mr_button_connected_30_light=2131231200;
			
			public const int ic_mr_button_connecting_00_dark=2131231201;
			
			public const int ic_mr_button_connecting_00_light=2131231202;
			
			public const int ic_mr_button_connecting_01_dark=2131231203;
			
			public const int ic_mr_button_connecting_01_light=2131231204;
			
			public const int ic_mr_button_connecting_02_dark=2131231205;
			
			public const int ic_mr_button_connecting_02_light=2131231206;
			
			public const int ic_mr_button_connecting_03_dark=2131231207;
			
			public const int ic_mr_button_connecting_03_light=2131231208;
			
			public const int ic_mr_button_connecting_04_dark=2131231209;
			
			public const int ic_mr_button_connecting_04_light=2131231210;
			
			public const int ic_mr_button_connecting_05_dark=2131231211;
			
			public const int ic_mr_button_connecting_05_light=2131231212;
			
			public const int ic_mr_button_connecting_06_dark=2131231213;
			
			public const int ic_mr_button_connecting_06_light=2131231214;
			
			public const int ic_mr_button_connecting_07_dark=2131231215;
			
			public const int ic_mr_button_connecting_07_light=2131231216;
			
			public const int ic_mr_button_connecting_08_dark=2131231217;
			
			public const int ic_mr_button_connecting_08_light=2131231218;
			
			public const int ic_mr_button_connecting_09_dark=2131231219;
			
			public const int ic_mr_button_connecting_09_light=2131231220;
			
			public const int ic_mr_button_connecting_10_dark=2131231221;
			
			public const int ic_mr_button_connecting_10_light=2131231222;
			
			public const int ic_mr_button_connecting_11_dark=2131231223;
			
			public const int ic_mr_button_connecting_11_light=2131231224;
			
			public const int ic_mr_button_connecting_12_dark=2131231225;
			
			public const int ic_mr_button_connecting_12_light=2131231226;
			
			public const int ic_mr_button_connecting_13_dark=2131231227;
			
			public const int ic_mr_button_connecting_13_light=2131231228;
			
			public const int ic_mr_button_connecting_14_dark=2131231229;
			
			public const int ic_mr_button_connecting_14_light=2131231230;
			
			public const int ic_mr_button_connecting_15_dark=2131231231;
			
			public const int ic_mr_button_connecting_15_light=2131231232;
			
			public const int ic_mr_button_connecting_16_dark=2131231233;
			
			public const int ic_mr_button_connecting_16_light=2131231234;
			
			public const int ic_mr_button_connecting_17_dark=2131231235;
			
			public const int ic_mr_button_connecting_17_light=2131231236;
			
			public const int ic_mr_button_connecting_18_dark=2131231237;
			
			public const int ic_mr_button_connecting_18_light=2131231238;
			
			public const int ic_mr_button_connecting_19_dark=2131231239;
			
			public const int ic_mr_button_connecting_19_light=2131231240;
			
			public const int ic_mr_button_connecting_20_dark=2131231241;
			
			public const int ic_mr_button_connecting_20_light=2131231242;
			
			public const int ic_mr_button_connecting_21_dark=2131231243;
			
			public const int ic_mr_button_connecting_21_light=2131231244;
			
			public const int ic_mr_button_connecting_22_dark=2131231245;
			
			public const int ic_mr_button_connecting_22_light=2131231246;
			
			public const int ic_mr_button_connecting_23_dark=2131231247;
			
			public const int ic_mr_button_connecting_23_light=2131231248;
			
			public const int ic_mr_button_connecting_24_dark=2131231249;
			
			public const int ic_mr_button_connecting_24_light=2131231250;
			
			public const int ic_mr_button_connecting_25_dark=2131231251;
			
			public const int ic_mr_button_connecting_25_light=2131231252;
			
			public const int ic_mr_button_connecting_26_dark=2131231253;
			
			public const int ic_mr_button_connecting_26_light=2131231254;
			
			public const int ic_mr_button_connecting_27_dark=2131231255;
			
			public const int ic_mr_button_connecting_27_light=2131231256;
			
			public const int ic_mr_button_connecting_28_dark=2131231257;
			
			public const int ic_mr_button_connecting_28_light=2131231258;
			
			public const int ic_mr_button_connecting_29_dark=2131231259;
			
			public const int ic_mr_button_connecting_29_light=2131231260;
			
			public const int ic_mr_button_connecting_30_dark=2131231261;
			
			public const int ic_mr_button_connecting_30_light=2131231262;
			
			public const int ic_mr_button_disabled_dark=2131231263;
			
			public const int ic_mr_button_disabled_light=2131231264;
			
			public const int ic_mr_button_disconnected_dark=2131231265;
			
			public const int ic_mr_button_disconnected_light=2131231266;
			
			public const int ic_mr_button_grey=2131231267;
			
			public const int ic_mtrl_chip_checked_black=2131231268;
			
			public const int ic_mtrl_chip_checked_circle=2131231269;
			
			public const int ic_mtrl_chip_close_circle=2131231270;
			
			public const int ic_notificationoff=2131231271;
			
			public const int ic_security_black_24dp=2131231272;
			
			public const int ic_vol_type_speaker_dark=2131231273;
			
			public const int ic_vol_type_speaker_group_dark=2131231274;
			
			public const int ic_vol_type_speaker_group_light=2131231275;
			
			public const int ic_vol_type_speaker_light=2131231276;
			
			public const int ic_vol_type_tv_dark=2131231277;
			
			public const int ic_vol_type_tv_light=2131231278;
			
			public const int icon_cards=2131231279;
			
			public const int icon_carteira=2131231280;
			
			public const int icon_check=2131231281;
			
			public const int icon_close=2131231282;
			
			public const int icon_consultas=2131231283;
			
			public const int icon_consultas_iban=2131231284;
			
			public const int icon_consultas_movimentos=2131231285;
			
			public const int icon_consultas_posicao_integrada=2131231286;
			
			public const int icon_consultas_saldos=2131231287;
			
			public const int icon_dashboard_cartoes=2131231288;
			
			public const int icon_dashboard_logo=2131231289;
			
			public const int icon_dashboard_pagamentocomunicacoes=2131231290;
			
			public const int icon_dashboard_pagamentoservicos=2131231291;
			
			public const int icon_dashboard_posicaointegrada=2131231292;
			
			public const int icon_dashboard_saldosemovimentos=2131231293;
			
			public const int icon_dashboard_transferencias=2131231294;
			
			public const int icon_enquiries_balance=2131231295;
			
			public const int icon_enquiries_iban=2131231296;
			
			public const int icon_enquiries_integratedposition=2131231297;
			
			public const int icon_fingerprint_green=2131231298;
			
			public const int icon_home=2131231299;
			
			public const int icon_home_disabled=2131231300;
			
			public const int icon_home_white=2131231301;
			
			public const int icon_information=2131231302;
			
			public const int icon_linguagem=2131231303;
			
			public const int icon_logout=2131231304;
			
			public const int icon_logout_pressed=2131231305;
			
			public const int icon_map=2131231306;
			
			public const int icon_menu=2131231307;
			
			public const int icon_new_dashboard_pagamento_servicos=2131231308;
			
			public const int icon_new_dashboard_saldosemovimentos=2131231309;
			
			public const int icon_new_dashboard_transferencias_nacionais=2131231310;
			
			public const int icon_new_home_white=2131231311;
			
			public const int icon_novo_registo=2131231312;
			
			public const int icon_pagamento_comunicacoes=2131231313;
			
			public const int icon_pagamento_estado=2131231314;
			
			public const int icon_pagamento_seguranca_social=2131231315;
			
			public const int icon_pagamento_servicos=2131231316;
			
			public const int icon_pagamentos=2131231317;
			
			public const int icon_pagamentos_disabled=2131231318;
			
			public const int icon_payment_ca=2131231319;
			
			public const int icon_payment_comunication=2131231320;
			
			public const int icon_payment_external=2131231321;
			
			public const int icon_payment_instant=2131231322;
			
			public const int icon_payment_service=2131231323;
			
			public const int icon_payment_social=2131231324;
			
			public const int icon_payment_state=2131231325;
			
			public const int icon_privacy_disabled=2131231326;
			
			public const int icon_sair_home=2131231327;
			
			public const int icon_seguros=2131231328;
			
			public const int icon_transferencias=2131231329;
			
			public const int icon_transferencias_disabled=2131231330;
			
			public const int icon_transferencias_entre_contas=2131231331;
			
			public const int icon_transferencias_imediatas=2131231332;
			
			public const int icon_transferencias_interbancarias=2131231333;
			
			public const int imageview_drawer_tint_selector=2131231334;
			
			public const int ImmediateTransferIconColor=2131231335;
			
			public const int indicator_circle_gray_normal=2131231336;
			
			public const int indicator_circle_gray_unselected=2131231337;
			
			public const int indicator_circle_normal=2131231338;
			
			public const int indicator_circle_orange_normal=2131231339;
			
			public const int indicator_circle_orange_selected=2131231340;
			
			public const int indicator_circle_selected=2131231341;
			
			public const int info_ic=2131231342;
			
			public const int information_help=2131231343;
			
			public const int information_help_pressed=2131231344;
			
			public const int information_icon=2131231345;
			
			public const int input_layout_drop_down_icon=2131231346;
			
			public const int inputlayout_togglecollapseicon=2131231347;
			
			public const int inputlayout_togglevisibleicon=2131231348;
			
			public const int liquidacao_ic=2131231349;
			
			public const int liquidate_delete_ic=2131231350;
			
			public const int liquidate_partial_colored_curved_progress_bar=2131231351;
			
			public const int liquidate_partial_colored_curved_seekbar=2131231352;
			
			public const int liquidate_partial_curved_progress_bar=2131231353;
			
			public const int liquidate_partial_seekbar_background=2131231354;
			
			public const int liquidate_seekbar_background=2131231355;
			
			public const int list_divider=2131231356;
			
			public const int list_item_selector=2131231357;
			
			public const int list_item_white_selector=2131231358;
			
			public const int logo_ca=2131231359;
			
			public const int maps_button=2131231360;
			
			public const int maps_button_pressed=2131231361;
			
			public const int menu_agencies=2131231362;
			
			public const int menu_biometrics=2131231363;
			
			public const int menu_cards=2131231364;
			
			public const int menu_consultas=2131231365;

            public const int menu_contacts = 2131231366;
			
			public const int menu_drawer_item_selector=2131231367;
			
			public const int menu_gradient_color=2131231368;
			
			public const int menu_ic=2131231369;
			
			public const int menu_movimentar=2131231370;
			
			public const int menu_paramim=2131231371;
			
			public const int menu_privacy=2131231372;
			
			public const int more=2131231373;
			
			public const int more_ic=2131231374;
			
			public const int mp_button=2131231375;
			
			public const int mp_button_border=2131231376;
			
			public const int mp_button_green=2131231377;
			
			public const int mp_button_green_disabled=2131231378;
			
			public const int mp_button_red=2131231379;
			
			public const int mp_button_white=2131231380;
			
			public const int mp_category_default=2131231381;
			
			public const int mp_circle=2131231382;
			
			public const int mp_criarobjectivo_ic=2131231383;
			
			public const int mp_goal_menu_background=2131231384;
			
			public const int mp_goal_progressbar_colored=2131231385;
			
			public const int mp_gray_button=2131231386;
			
			public const int mp_green_circle=2131231387;
			
			public const int mp_liquidacao_parcial_ic=2131231388;
			
			public const int mp_liquidacao_total_ic=2131231389;
			
			public const int mp_liquidate_border=2131231390;
			
			public const int mp_liquidate_border_selected=2131231391;
			
			public const int mp_liquidate_refresh=2131231392;
			
			public const int mp_more_ic=2131231393;
			
			public const int mp_objective_liquidate_selector=2131231394;
			
			public const int mp_objective_transfer_selector=2131231395;
			
			public const int mr_button_connected_dark=2131231396;
			
			public const int mr_button_connected_light=2131231397;
			
			public const int mr_button_connecting_dark=2131231398;
			
			public const int mr_button_connecting_light=2131231399;
			
			public const int mr_button_dark=2131231400;
			
			public const int mr_button_light=2131231401;
			
			public const int mr_dialog_close_dark=2131231402;
			
			public const int mr_dialog_close_light=2131231403;
			
			public const int mr_dialog_material_background_dark=2131231404;
			
			public const int mr_dialog_material_background_light=2131231405;
			
			public const int mr_group_collapse=2131231406;
			
			public const int mr_group_expand=2131231407;
			
			public const int mr_media_pause_dark=2131231408;
			
			public const int mr_media_pause_light=2131231409;
			
			public const int mr_media_play_dark=2131231410;
			
			public const int mr_media_play_light=2131231411;
			
			public const int mr_media_stop_dark=2131231412;
			
			public const int mr_media_stop_light=2131231413;
			
			public const int mr_vol_type_audiotrack_dark=2131231414;
			
			public const int mr_vol_type_audiotrack_light=2131231415;
			
			public const int mtrl_snackbar_background=2131231416;
			
			public const int mtrl_tabs_default_indicator=2131231417;
			
			public const int my_project=2131231418;
			
			public const int navigation_empty_icon=2131231419;
			
			public const int new_icon_sair_home=2131231420;
			
			public const int new_map_icon=2131231421;
			
			public const int newDashboard_round_square=2131231422;
			
			public const int newDashboard_round_square_outline=2131231423;
			
			public const int non_active_screen_ic=2131231424;
			
			public const int notification_action_background=2131231425;
			
			public const int notification_bg=2131231426;
			
			public const int notification_bg_low=2131231427;
			
			public const int notification_bg_low_normal=2131231428;
			
			public const int notification_bg_low_pressed=2131231429;
			
			public const int notification_bg_normal=2131231430;
			
			public const int notification_bg_normal_pressed=2131231431;
			
			public const int notification_icon_background=2131231432;
			
			public const int notification_template_icon_bg=2131231433;
			
			public const int notification_template_icon_low_bg=2131231434;
			
			public const int notification_tile_bg=2131231435;
			
			public const int notifications=2131231436;
			
			public const int notify_panel_notification_icon_bg=2131231437;
			
			public const int ok_ic=2131231438;
			
			public const int opacityButton=2131231439;
			
			public const int open_magazine=2131231440;
			
			public const int orange_vert_progress=2131231441;
			
			public const int outros_cat_ic=2131231442;
			
			public const int ovalbtn=2131231443;
			
			public const int piggy_bank=2131231444;
			
			public const int pin_circle_disable_big=2131231445;
			
			public const int pin_circle_disable_small=2131231446;
			
			public const int pin_circle_highlight_big=2131231447;
			
			public const int pin_circle_highlight_small=2131231448;
			
			public const int pin_circle_validated_big=2131231449;
			
			public const int pin_circle_validated_small=2131231450;
			
			public const int pre_auth=2131231451;
			
			public const int prendas_cat_ic=2131231452;
			
			public const int Rect=2131231453;
			
			public const int Rectanglehigh=2131231454;
			
			public const int rectangleouter=2131231455;
			
			public const int red_warning_sign_capronto=2131231456;
			
			public const int reforco_pontual=2131231457;
			
			public const int round_cancel_button=2131231458;
			
			public const int roundedbutton=2131231459;
			
			public const int roupa_cat_ic=2131231460;
			
			public const int saude_cat_ic=2131231461;
			
			public const int seekbar_progress=2131231462;
			
			public const int seekbar_progress_flat=2131231463;
			
			public const int seekbar_style=2131231464;
			
			public const int seekbar_style_flat=2131231465;
			
			public const int sfprogressbar_determinate_linear=2131231466;
			
			public const int sfprogressbar_indeterminate_circular=2131231467;
			
			public const int sfprogressbar_indeterminate_linear=2131231468;
			
			public const int shadow=2131231469;
			
			public const int SignaturePadBottomCorner=2131231470;
			
			public const int SignaturepadRoundedCorners=2131231471;
			
			public const int SignaturePadTopCorner=2131231472;
			
			public const int splash=2131231473;
			
			public const int splash_old=2131231474;
			
			public const int tech_cat_ic=2131231475;
			
			public const int textview_navigationdrawer_selector=2131231476;
			
			public const int thicknessouter=2131231477;
			
			public const int tooltip_frame_dark=2131231478;
			
			public const int tooltip_frame_light=2131231479;
			
			public const int transferir_saldo=2131231480;
			
			public const int transferir_saldo_ic=2131231481;
			
			public const int transfers_button_selector=2131231482;
			
			public const int transfers_button_text=2131231483;
			
			public const int triangle=2131231484;
			
			public const int up_arrow=2131231485;
			
			public const int viagem_cat_ic=2131231486;
			
			public const int VirtualCompleteCard=2131231487;
			
			public const int what_is=2131231488;
			
			public const int whiteicon=2131231489;
        }
    }
}
#pragma warning restore 1591
