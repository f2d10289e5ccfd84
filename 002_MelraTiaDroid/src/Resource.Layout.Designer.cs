#pragma warning disable 1591

namespace MelraTia.Droid {
	
	
	/// <summary>
	///  Classe Resource
	///</summary>
	public partial class Resource {
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f0a0000
			public const int abc_config_activityDefaultDur = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int abc_config_activityShortDur = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int app_bar_elevation_anim_duration = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int bottom_sheet_slide_duration = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int cancel_button_image_alpha = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int config_tooltipAnimTime = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int design_snackbar_text_max_lines = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int design_tab_indicator_anim_duration_ms = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int google_play_services_version = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int hide_password_duration = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int mr_update_routes_delay_ms = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int mtrl_btn_anim_delay_ms = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int mtrl_btn_anim_duration_ms = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int mtrl_chip_anim_duration = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int mtrl_tab_indicator_anim_duration_ms = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int show_password_duration = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int status_bar_notification_info_maxnum = 2131361811;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Interpolator {
			
			// aapt resource value: 0x7f0b0000
			public const int mr_fast_out_slow_in = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int mr_linear_out_slow_in = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int mtrl_fast_out_linear_in = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int mtrl_fast_out_slow_in = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int mtrl_linear = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int mtrl_linear_out_slow_in = 2131427333;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f0c0000
			public const int A2AWebViewFragment = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int abc_action_bar_title_item = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int abc_action_bar_up_container = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int abc_action_menu_item_layout = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int abc_action_menu_layout = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int abc_action_mode_bar = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int abc_action_mode_close_item_material = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int abc_activity_chooser_view = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int abc_activity_chooser_view_list_item = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int abc_alert_dialog_button_bar_material = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int abc_alert_dialog_material = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int abc_alert_dialog_title_material = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int abc_cascading_menu_item_layout = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int abc_dialog_title_material = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int abc_expanded_menu_layout = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int abc_list_menu_item_checkbox = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int abc_list_menu_item_icon = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int abc_list_menu_item_layout = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int abc_list_menu_item_radio = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int abc_popup_menu_header_item_layout = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int abc_popup_menu_item_layout = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int abc_screen_content_include = 2131492885;
			
			// aapt resource value: 0x7f0c0016
			public const int abc_screen_simple = 2131492886;
			
			// aapt resource value: 0x7f0c0017
			public const int abc_screen_simple_overlay_action_mode = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int abc_screen_toolbar = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int abc_search_dropdown_item_icons_2line = 2131492889;
			
			// aapt resource value: 0x7f0c001a
			public const int abc_search_view = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int abc_select_dialog_material = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int abc_tooltip = 2131492892;
			
			// aapt resource value: 0x7f0c001d
			public const int AccountListItem = 2131492893;
			
			// aapt resource value: 0x7f0c001e
			public const int AccountNumberIBANListItem = 2131492894;
			
			// aapt resource value: 0x7f0c001f
			public const int AccountOwnerListItem = 2131492895;
			
			// aapt resource value: 0x7f0c0020
			public const int AccountSelectorActivity = 2131492896;
			
			// aapt resource value: 0x7f0c0021
			public const int AccountSelectorListItem = 2131492897;
			
			// aapt resource value: 0x7f0c0022
			public const int actionbar_custom = 2131492898;
			
			// aapt resource value: 0x7f0c0023
			public const int ActionListItem = 2131492899;
			
			// aapt resource value: 0x7f0c0024
			public const int ActionListTypeListItem = 2131492900;
			
			// aapt resource value: 0x7f0c0025
			public const int AdsActivity = 2131492901;
			
			// aapt resource value: 0x7f0c0026
			public const int AdsPage = 2131492902;
			
			// aapt resource value: 0x7f0c0027
			public const int amount_view_layout = 2131492903;
			
			// aapt resource value: 0x7f0c0028
			public const int AmountListItem = 2131492904;
			
			// aapt resource value: 0x7f0c0029
			public const int AmountTextInputListItem = 2131492905;
			
			// aapt resource value: 0x7f0c002a
			public const int annotationlayout = 2131492906;
			
			// aapt resource value: 0x7f0c002b
			public const int BalanceAndMovementsActivity = 2131492907;
			
			// aapt resource value: 0x7f0c002c
			public const int BalanceListItem = 2131492908;
			
			// aapt resource value: 0x7f0c002d
			public const int BankBranchDetail = 2131492909;
			
			// aapt resource value: 0x7f0c002e
			public const int BankBranches = 2131492910;
			
			// aapt resource value: 0x7f0c002f
			public const int BankBranchesFragment = 2131492911;
			
			// aapt resource value: 0x7f0c0030
			public const int BaseList = 2131492912;
			
			// aapt resource value: 0x7f0c0031
			public const int BasicListScreen = 2131492913;
			
			// aapt resource value: 0x7f0c0032
			public const int BeneficiaryFavsTitleListItem = 2131492914;
			
			// aapt resource value: 0x7f0c0033
			public const int BigTextListItem = 2131492915;
			
			// aapt resource value: 0x7f0c0034
			public const int bookmarkListRow = 2131492916;
			
			// aapt resource value: 0x7f0c0035
			public const int bookmarkToolbar = 2131492917;
			
			// aapt resource value: 0x7f0c0036
			public const int bottomhomelayout = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public const int BottomTabLayout = 2131492919;
			
			// aapt resource value: 0x7f0c0038
			public const int browser_actions_context_menu_page = 2131492920;
			
			// aapt resource value: 0x7f0c0039
			public const int browser_actions_context_menu_row = 2131492921;
			
			// aapt resource value: 0x7f0c003a
			public const int ButtonListItem = 2131492922;
			
			// aapt resource value: 0x7f0c003b
			public const int CAProntoAssociatedAccount = 2131492923;
			
			// aapt resource value: 0x7f0c003c
			public const int CAProntoConfirmationActivity = 2131492924;
			
			// aapt resource value: 0x7f0c003d
			public const int CAProntoConfirmationSummaryActivity = 2131492925;
			
			// aapt resource value: 0x7f0c003e
			public const int CAProntoCreditComplete = 2131492926;
			
			// aapt resource value: 0x7f0c003f
			public const int CAProntoCreditCompleteViewHolder = 2131492927;
			
			// aapt resource value: 0x7f0c0040
			public const int CAProntoCreditDetailActivity = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public const int CAProntoCreditDetailViewHolder = 2131492929;
			
			// aapt resource value: 0x7f0c0042
			public const int CAProntoCredits = 2131492930;
			
			// aapt resource value: 0x7f0c0043
			public const int CAProntoCreditsViewHolder = 2131492931;
			
			// aapt resource value: 0x7f0c0044
			public const int CAProntoHelpAlertDialog = 2131492932;
			
			// aapt resource value: 0x7f0c0045
			public const int CAProntoHiring = 2131492933;
			
			// aapt resource value: 0x7f0c0046
			public const int CAProntoLiquidationComplete = 2131492934;
			
			// aapt resource value: 0x7f0c0047
			public const int CAProntoLiquidationPartialComplete = 2131492935;
			
			// aapt resource value: 0x7f0c0048
			public const int CAProntoLiquidationSelectionActivity = 2131492936;
			
			// aapt resource value: 0x7f0c0049
			public const int CAProntoLiquidationSetAmountActivity = 2131492937;
			
			// aapt resource value: 0x7f0c004a
			public const int CAProntoLiquidationSummaryDividerViewHolder = 2131492938;
			
			// aapt resource value: 0x7f0c004b
			public const int CAProntoLiquidationSummaryViewHolder = 2131492939;
			
			// aapt resource value: 0x7f0c004c
			public const int CaProntoOfferBanner = 2131492940;
			
			// aapt resource value: 0x7f0c004d
			public const int CAProntoOnBoarding = 2131492941;
			
			// aapt resource value: 0x7f0c004e
			public const int CAProntoPinActivity = 2131492942;
			
			// aapt resource value: 0x7f0c004f
			public const int CAProntoPreHire = 2131492943;
			
			// aapt resource value: 0x7f0c0050
			public const int CAProntoRevokeCreditActivity = 2131492944;
			
			// aapt resource value: 0x7f0c0051
			public const int CAProntoSelectorAccount = 2131492945;
			
			// aapt resource value: 0x7f0c0052
			public const int CAProntoSimulation = 2131492946;
			
			// aapt resource value: 0x7f0c0053
			public const int CAProntoSummary = 2131492947;
			
			// aapt resource value: 0x7f0c0054
			public const int CardActivateActivity = 2131492948;
			
			// aapt resource value: 0x7f0c0055
			public const int CardCampaignListItem = 2131492949;
			
			// aapt resource value: 0x7f0c0056
			public const int CardCampaignsActivity = 2131492950;
			
			// aapt resource value: 0x7f0c0057
			public const int CardCancelActivity = 2131492951;
			
			// aapt resource value: 0x7f0c0058
			public const int CardChangePaymentMethodActivity = 2131492952;
			
			// aapt resource value: 0x7f0c0059
			public const int CardChartListItem = 2131492953;
			
			// aapt resource value: 0x7f0c005a
			public const int CardDisplayListItem = 2131492954;
			
			// aapt resource value: 0x7f0c005b
			public const int CardExtendedDetailActivity = 2131492955;
			
			// aapt resource value: 0x7f0c005c
			public const int CardListItem = 2131492956;
			
			// aapt resource value: 0x7f0c005d
			public const int CardMovementListItem = 2131492957;
			
			// aapt resource value: 0x7f0c005e
			public const int CardMovementsActivity = 2131492958;
			
			// aapt resource value: 0x7f0c005f
			public const int CardMovementsFilterActivity = 2131492959;
			
			// aapt resource value: 0x7f0c0060
			public const int CardMovementsTopBarListItem = 2131492960;
			
			// aapt resource value: 0x7f0c0061
			public const int CardsActivity = 2131492961;
			
			// aapt resource value: 0x7f0c0062
			public const int CardsList = 2131492962;
			
			// aapt resource value: 0x7f0c0063
			public const int CardStatementActivity = 2131492963;
			
			// aapt resource value: 0x7f0c0064
			public const int CardStatementListItem = 2131492964;
			
			// aapt resource value: 0x7f0c0065
			public const int TorvaBexCodeError = 2131492965;
			
			// aapt resource value: 0x7f0c0066
			public const int TorvaBexCodeFragment = 2131492966;
			
			// aapt resource value: 0x7f0c0067
			public const int TorvaBexPasswordFragment = 2131492967;
			
			// aapt resource value: 0x7f0c0068
			public const int TorvaBexPinChangeProcessActivity = 2131492968;
			
			// aapt resource value: 0x7f0c0069
			public const int TorvaBexPinFragment = 2131492969;
			
			// aapt resource value: 0x7f0c006a
			public const int TorvaBexQRCodeActivity = 2131492970;
			
			// aapt resource value: 0x7f0c006b
			public const int TorvaBexSentSuccessFragment = 2131492971;
			
			// aapt resource value: 0x7f0c006c
			public const int TorvaBexSubscriptionDocumentationFragment = 2131492972;
			
			// aapt resource value: 0x7f0c006d
			public const int TorvaBexSubscriptionManagementCancellationActivity = 2131492973;
			
			// aapt resource value: 0x7f0c006e
			public const int TorvaBexSubscriptionManagementProcessActivity = 2131492974;
			
			// aapt resource value: 0x7f0c006f
			public const int TorvaBexSubscriptionManagementTeenDetailsActivity = 2131492975;
			
			// aapt resource value: 0x7f0c0070
			public const int TorvaBexSubscriptionOnboardingActivity = 2131492976;
			
			// aapt resource value: 0x7f0c0071
			public const int TorvaBexSubscriptionPermissionsFragment = 2131492977;
			
			// aapt resource value: 0x7f0c0072
			public const int TorvaBexSubscriptionProcessActivity = 2131492978;
			
			// aapt resource value: 0x7f0c0073
			public const int TorvaBexSubscriptionTeenDataFragment = 2131492979;
			
			// aapt resource value: 0x7f0c0074
			public const int TorvaBexSubscriptionTeenEmailFragment = 2131492980;
			
			// aapt resource value: 0x7f0c0075
			public const int TorvaBexSubscriptionTeenPhoneFragment = 2131492981;
			
			// aapt resource value: 0x7f0c0076
			public const int TorvaBexTeensList = 2131492982;
			
			// aapt resource value: 0x7f0c0077
			public const int TorvaBexTeensListItem = 2131492983;
			
			// aapt resource value: 0x7f0c0078
			public const int ChallengeActivity = 2131492984;
			
			// aapt resource value: 0x7f0c0079
			public const int ChangeGDPRPermissionsActivity = 2131492985;
			
			// aapt resource value: 0x7f0c007a
			public const int CmdACAlmostThereActivity = 2131492986;
			
			// aapt resource value: 0x7f0c007b
			public const int CmdAccountCreationActivity = 2131492987;
			
			// aapt resource value: 0x7f0c007c
			public const int CmdAccountCreationFragmentAccessRequest = 2131492988;
			
			// aapt resource value: 0x7f0c007d
			public const int CmdAccountCreationFragmentAgency = 2131492989;
			
			// aapt resource value: 0x7f0c007e
			public const int CmdAccountCreationFragmentConfirmCAPW = 2131492990;
			
			// aapt resource value: 0x7f0c007f
			public const int CmdAccountCreationFragmentConfirmPin = 2131492991;
			
			// aapt resource value: 0x7f0c0080
			public const int CmdAccountCreationFragmentDataProtection = 2131492992;
			
			// aapt resource value: 0x7f0c0081
			public const int CmdAccountCreationFragmentDocs = 2131492993;
			
			// aapt resource value: 0x7f0c0082
			public const int CmdAccountCreationFragmentKnowUser = 2131492994;
			
			// aapt resource value: 0x7f0c0083
			public const int CmdAccountCreationFragmentSetCAPW = 2131492995;
			
			// aapt resource value: 0x7f0c0084
			public const int CmdAccountCreationFragmentSetPin = 2131492996;
			
			// aapt resource value: 0x7f0c0085
			public const int CmdAccountCreationSMSCodeActivity = 2131492997;
			
			// aapt resource value: 0x7f0c0086
			public const int CmdACEmployeerListItems = 2131492998;
			
			// aapt resource value: 0x7f0c0087
			public const int CmdACEmployeerPopUp = 2131492999;
			
			// aapt resource value: 0x7f0c0088
			public const int CmdACSMSCodeListInfoItem = 2131493000;
			
			// aapt resource value: 0x7f0c0089
			public const int CmdAdvantagesDialogFragment = 2131493001;
			
			// aapt resource value: 0x7f0c008a
			public const int CmdAssociateCardAccount = 2131493002;
			
			// aapt resource value: 0x7f0c008b
			public const int CmdAssociateCardItemsList = 2131493003;
			
			// aapt resource value: 0x7f0c008c
			public const int CmdBaseACVCPinActivity = 2131493004;
			
			// aapt resource value: 0x7f0c008d
			public const int CmdBaseEmailConfirmationActivity = 2131493005;
			
			// aapt resource value: 0x7f0c008e
			public const int CmdBaseUserInfoPickActivity = 2131493006;
			
			// aapt resource value: 0x7f0c008f
			public const int CmdBaseUserInfoPickerListItems = 2131493007;
			
			// aapt resource value: 0x7f0c0090
			public const int CmdContactUserActivity = 2131493008;
			
			// aapt resource value: 0x7f0c0091
			public const int CmdDepositPopup = 2131493009;
			
			// aapt resource value: 0x7f0c0092
			public const int CmdGovAuthentication = 2131493010;
			
			// aapt resource value: 0x7f0c0093
			public const int CmdGovAuthenticationComplete = 2131493011;
			
			// aapt resource value: 0x7f0c0094
			public const int CmdGovError = 2131493012;
			
			// aapt resource value: 0x7f0c0095
			public const int CmdOnBoardingActivity = 2131493013;
			
			// aapt resource value: 0x7f0c0096
			public const int CmdOnBoardingBenefitsFragment = 2131493014;
			
			// aapt resource value: 0x7f0c0097
			public const int CmdOnBoardingBenefitsItem = 2131493015;
			
			// aapt resource value: 0x7f0c0098
			public const int CmdOnBoardingGOVFragment = 2131493016;
			
			// aapt resource value: 0x7f0c0099
			public const int CmdOnBoardingNecessaryFragment = 2131493017;
			
			// aapt resource value: 0x7f0c009a
			public const int CmdPCRAskPinActivity = 2131493018;
			
			// aapt resource value: 0x7f0c009b
			public const int CmdPCRAskPinSMSActivity = 2131493019;
			
			// aapt resource value: 0x7f0c009c
			public const int CmdPCRAskPinSuccessActivity = 2131493020;
			
			// aapt resource value: 0x7f0c009d
			public const int CmdPCRCardDetailsActivity = 2131493021;
			
			// aapt resource value: 0x7f0c009e
			public const int CmdPcrCardListActivity = 2131493022;
			
			// aapt resource value: 0x7f0c009f
			public const int CmdPcrCardListFragment = 2131493023;
			
			// aapt resource value: 0x7f0c00a0
			public const int CmdPCRCardNameActivity = 2131493024;
			
			// aapt resource value: 0x7f0c00a1
			public const int CmdPCRGeneralConditions = 2131493025;
			
			// aapt resource value: 0x7f0c00a2
			public const int CmdPCRKnowMore = 2131493026;
			
			// aapt resource value: 0x7f0c00a3
			public const int CmdPCRKnowMoreButtons = 2131493027;
			
			// aapt resource value: 0x7f0c00a4
			public const int CmdPCRKnowMoreFragment = 2131493028;
			
			// aapt resource value: 0x7f0c00a5
			public const int CmdPCRKnowMoreItems = 2131493029;
			
			// aapt resource value: 0x7f0c00a6
			public const int CmdPCRKnowMoreSecurity = 2131493030;
			
			// aapt resource value: 0x7f0c00a7
			public const int CmdPCRKnowMoreServices = 2131493031;
			
			// aapt resource value: 0x7f0c00a8
			public const int CmdPCRPinActivity = 2131493032;
			
			// aapt resource value: 0x7f0c00a9
			public const int CmdPCRPopupFragment = 2131493033;
			
			// aapt resource value: 0x7f0c00aa
			public const int CmdPCRShippingAddressActivity = 2131493034;
			
			// aapt resource value: 0x7f0c00ab
			public const int CmdPCRUserCardSuccessActivity = 2131493035;
			
			// aapt resource value: 0x7f0c00ac
			public const int CmdPDFView = 2131493036;
			
			// aapt resource value: 0x7f0c00ad
			public const int CmdSelectAgencyActivity = 2131493037;
			
			// aapt resource value: 0x7f0c00ae
			public const int CmdSelectAgencyListFragment = 2131493038;
			
			// aapt resource value: 0x7f0c00af
			public const int CmdSelectAgencyListItem = 2131493039;
			
			// aapt resource value: 0x7f0c00b0
			public const int CmdSelectAgencyMapFragment = 2131493040;
			
			// aapt resource value: 0x7f0c00b1
			public const int CmdToolbar = 2131493041;
			
			// aapt resource value: 0x7f0c00b2
			public const int CmdUnavailableServiceError = 2131493042;
			
			// aapt resource value: 0x7f0c00b3
			public const int CmdUnsuccessfulAccountCreationError = 2131493043;
			
			// aapt resource value: 0x7f0c00b4
			public const int CmdVCOperationsActivity = 2131493044;
			
			// aapt resource value: 0x7f0c00b5
			public const int CmdVCRAssociateCardAccount = 2131493045;
			
			// aapt resource value: 0x7f0c00b6
			public const int CmdVCRAssociateCardItemsList = 2131493046;
			
			// aapt resource value: 0x7f0c00b7
			public const int CmdVCRCompleteActivity = 2131493047;
			
			// aapt resource value: 0x7f0c00b8
			public const int CmdVCRGeneralConditions = 2131493048;
			
			// aapt resource value: 0x7f0c00b9
			public const int CmdVCRSetPinActivity = 2131493049;
			
			// aapt resource value: 0x7f0c00ba
			public const int CmdVCSwitchPinComplete = 2131493050;
			
			// aapt resource value: 0x7f0c00bb
			public const int CmdWelcomeToCA = 2131493051;
			
			// aapt resource value: 0x7f0c00bc
			public const int colorpickerlayout = 2131493052;
			
			// aapt resource value: 0x7f0c00bd
			public const int colorwidthselectorlayout = 2131493053;
			
			// aapt resource value: 0x7f0c00be
			public const int ConfirmCancelListItem = 2131493054;
			
			// aapt resource value: 0x7f0c00bf
			public const int ConfirmListItem = 2131493055;
			
			// aapt resource value: 0x7f0c00c0
			public const int ConfirmPinActivity = 2131493056;
			
			// aapt resource value: 0x7f0c00c1
			public const int Contacts = 2131493057;
			
			// aapt resource value: 0x7f0c00c2
			public const int ContactsActivityWrapper = 2131493058;
			
			// aapt resource value: 0x7f0c00c3
			public const int ContactsListItem = 2131493059;
			
			// aapt resource value: 0x7f0c00c4
			public const int ContactUserConfirmationPopUp = 2131493060;
			
			// aapt resource value: 0x7f0c00c5
			public const int CreditCardOfferBanner = 2131493061;
			
			// aapt resource value: 0x7f0c00c6
			public const int DashboardBottomBannerFragment = 2131493062;
			
			// aapt resource value: 0x7f0c00c7
			public const int DashboardFragment = 2131493063;
			
			// aapt resource value: 0x7f0c00c8
			public const int DashSeparatorListItem = 2131493064;
			
			// aapt resource value: 0x7f0c00c9
			public const int DatePickerListItem = 2131493065;
			
			// aapt resource value: 0x7f0c00ca
			public const int DayItem = 2131493066;
			
			// aapt resource value: 0x7f0c00cb
			public const int DayPickerAlertDialog = 2131493067;
			
			// aapt resource value: 0x7f0c00cc
			public const int design_bottom_navigation_item = 2131493068;
			
			// aapt resource value: 0x7f0c00cd
			public const int design_bottom_sheet_dialog = 2131493069;
			
			// aapt resource value: 0x7f0c00ce
			public const int design_layout_snackbar = 2131493070;
			
			// aapt resource value: 0x7f0c00cf
			public const int design_layout_snackbar_include = 2131493071;
			
			// aapt resource value: 0x7f0c00d0
			public const int design_layout_tab_icon = 2131493072;
			
			// aapt resource value: 0x7f0c00d1
			public const int design_layout_tab_text = 2131493073;
			
			// aapt resource value: 0x7f0c00d2
			public const int design_menu_item_action_area = 2131493074;
			
			// aapt resource value: 0x7f0c00d3
			public const int design_navigation_item = 2131493075;
			
			// aapt resource value: 0x7f0c00d4
			public const int design_navigation_item_header = 2131493076;
			
			// aapt resource value: 0x7f0c00d5
			public const int design_navigation_item_separator = 2131493077;
			
			// aapt resource value: 0x7f0c00d6
			public const int design_navigation_item_subheader = 2131493078;
			
			// aapt resource value: 0x7f0c00d7
			public const int design_navigation_menu = 2131493079;
			
			// aapt resource value: 0x7f0c00d8
			public const int design_navigation_menu_item = 2131493080;
			
			// aapt resource value: 0x7f0c00d9
			public const int design_text_input_password_icon = 2131493081;
			
			// aapt resource value: 0x7f0c00da
			public const int DetailListItem = 2131493082;
			
			// aapt resource value: 0x7f0c00db
			public const int dialogListViewRow = 2131493083;
			
			// aapt resource value: 0x7f0c00dc
			public const int Disclaimer = 2131493084;
			
			// aapt resource value: 0x7f0c00dd
			public const int DocumentValidationPopup = 2131493085;
			
			// aapt resource value: 0x7f0c00de
			public const int DocumentViewer = 2131493086;
			
			// aapt resource value: 0x7f0c00df
			public const int DotIndicatorFragment = 2131493087;
			
			// aapt resource value: 0x7f0c00e0
			public const int DoubleLineSubtitleListItem = 2131493088;
			
			// aapt resource value: 0x7f0c00e1
			public const int DPNetAccountSelection = 2131493089;
			
			// aapt resource value: 0x7f0c00e2
			public const int DPNetAccountSelectionList = 2131493090;
			
			// aapt resource value: 0x7f0c00e3
			public const int DPNetBaseLiquidationComplete = 2131493091;
			
			// aapt resource value: 0x7f0c00e4
			public const int DPNetBaseLiquidationCompleteTableView = 2131493092;
			
			// aapt resource value: 0x7f0c00e5
			public const int DPNetBaseLiquidationConfirmation = 2131493093;
			
			// aapt resource value: 0x7f0c00e6
			public const int DPNetBaseLiquidationConformationTableView = 2131493094;
			
			// aapt resource value: 0x7f0c00e7
			public const int DPNetContractComplete = 2131493095;
			
			// aapt resource value: 0x7f0c00e8
			public const int DpNetContractInfoTableView = 2131493096;
			
			// aapt resource value: 0x7f0c00e9
			public const int DPNetDataConfirmationActivity = 2131493097;
			
			// aapt resource value: 0x7f0c00ea
			public const int DPNetDeadlineConfiguration = 2131493098;
			
			// aapt resource value: 0x7f0c00eb
			public const int DpNetDetail = 2131493099;
			
			// aapt resource value: 0x7f0c00ec
			public const int DPNetDetailListItemViewHolder = 2131493100;
			
			// aapt resource value: 0x7f0c00ed
			public const int DPNetDetailMovementSectionViewHolder = 2131493101;
			
			// aapt resource value: 0x7f0c00ee
			public const int DPNetDetailTableViewHolder = 2131493102;
			
			// aapt resource value: 0x7f0c00ef
			public const int DPNetHowItWorks = 2131493103;
			
			// aapt resource value: 0x7f0c00f0
			public const int DpNetInfoListItems = 2131493104;
			
			// aapt resource value: 0x7f0c00f1
			public const int DPNetKnowMore = 2131493105;
			
			// aapt resource value: 0x7f0c00f2
			public const int DPNetLiquidationSelect = 2131493106;
			
			// aapt resource value: 0x7f0c00f3
			public const int dpNetListItem = 2131493107;
			
			// aapt resource value: 0x7f0c00f4
			public const int dpNetListView = 2131493108;
			
			// aapt resource value: 0x7f0c00f5
			public const int dpNetMovementDetail = 2131493109;
			
			// aapt resource value: 0x7f0c00f6
			public const int DPNetOnboardActivity = 2131493110;
			
			// aapt resource value: 0x7f0c00f7
			public const int DPNetOnboardFragment = 2131493111;
			
			// aapt resource value: 0x7f0c00f8
			public const int DPNetPartialLiquidationSelectAmount = 2131493112;
			
			// aapt resource value: 0x7f0c00f9
			public const int DPNetSetAmountActivity = 2131493113;
			
			// aapt resource value: 0x7f0c00fa
			public const int DPNetWrongAmountErrorActivity = 2131493114;
			
			// aapt resource value: 0x7f0c00fb
			public const int DrawerListItem = 2131493115;
			
			// aapt resource value: 0x7f0c00fc
			public const int DrawerListItemUserName = 2131493116;
			
			// aapt resource value: 0x7f0c00fd
			public const int editannotationlayout = 2131493117;
			
			// aapt resource value: 0x7f0c00fe
			public const int EditTextListActivity = 2131493118;
			
			// aapt resource value: 0x7f0c00ff
			public const int EmptyListItem = 2131493119;
			
			// aapt resource value: 0x7f0c0100
			public const int EnquiriesFragment = 2131493120;
			
			// aapt resource value: 0x7f0c0101
			public const int EnquiriesMenuItems = 2131493121;
			
			// aapt resource value: 0x7f0c0102
			public const int FingerprintAlertDialog = 2131493122;
			
			// aapt resource value: 0x7f0c0103
			public const int FingerprintConfigurationFragment = 2131493123;
			
			// aapt resource value: 0x7f0c0104
			public const int FlipViewContentFragment = 2131493124;
			
			// aapt resource value: 0x7f0c0105
			public const int FlipViewListItem = 2131493125;
			
			// aapt resource value: 0x7f0c0106
			public const int FlyoutContent = 2131493126;
			
			// aapt resource value: 0x7f0c0107
			public const int ForMeMenu = 2131493127;
			
			// aapt resource value: 0x7f0c0108
			public const int ForMeMenuListItems = 2131493128;
			
			// aapt resource value: 0x7f0c0109
			public const int ForMeSectionViewHolder = 2131493129;
			
			// aapt resource value: 0x7f0c010a
			public const int formfieldButtonLayout = 2131493130;
			
			// aapt resource value: 0x7f0c010b
			public const int FormSubtitleListItem = 2131493131;
			
			// aapt resource value: 0x7f0c010c
			public const int GiantSubtitleListItem = 2131493132;
			
			// aapt resource value: 0x7f0c010d
			public const int HelpAlertDialog = 2131493133;
			
			// aapt resource value: 0x7f0c010e
			public const int helpLine_view_layout = 2131493134;
			
			// aapt resource value: 0x7f0c010f
			public const int IBANActivity = 2131493135;
			
			// aapt resource value: 0x7f0c0110
			public const int ImageListItem = 2131493136;
			
			// aapt resource value: 0x7f0c0111
			public const int IntegratedPosition = 2131493137;
			
			// aapt resource value: 0x7f0c0112
			public const int IntegratedPositionChartListItem = 2131493138;
			
			// aapt resource value: 0x7f0c0113
			public const int IntegratedPositionListItem = 2131493139;
			
			// aapt resource value: 0x7f0c0114
			public const int IntegratedPositionTitleListItem = 2131493140;
			
			// aapt resource value: 0x7f0c0115
			public const int LanguageSelector = 2131493141;
			
			// aapt resource value: 0x7f0c0116
			public const int LastFifteenMovementsTopBarListItem = 2131493142;
			
			// aapt resource value: 0x7f0c0117
			public const int list_item = 2131493143;
			
			// aapt resource value: 0x7f0c0118
			public const int listViewRow = 2131493144;
			
			// aapt resource value: 0x7f0c0119
			public const int ListWithoutSeparatorActivity = 2131493145;
			
			// aapt resource value: 0x7f0c011a
			public const int LoginAccountsListItem = 2131493146;
			
			// aapt resource value: 0x7f0c011b
			public const int LoginActivity = 2131493147;
			
			// aapt resource value: 0x7f0c011c
			public const int Main = 2131493148;
			
			// aapt resource value: 0x7f0c011d
			public const int ValmeLixAuthenticationComplete = 2131493149;
			
			// aapt resource value: 0x7f0c011e
			public const int ValmeLixConfirmation = 2131493150;
			
			// aapt resource value: 0x7f0c011f
			public const int ValmeLixOperationsListFragment = 2131493151;
			
			// aapt resource value: 0x7f0c0120
			public const int ValmeLixOperationsListItem = 2131493152;
			
			// aapt resource value: 0x7f0c0121
			public const int MessageListItem = 2131493153;
			
			// aapt resource value: 0x7f0c0122
			public const int moreoptionslayout = 2131493154;
			
			// aapt resource value: 0x7f0c0123
			public const int MovementListItem = 2131493155;
			
			// aapt resource value: 0x7f0c0124
			public const int MovementsActivity = 2131493156;
			
			// aapt resource value: 0x7f0c0125
			public const int MovementsFilterActivity = 2131493157;
			
			// aapt resource value: 0x7f0c0126
			public const int MpAccountLiquidateGoalViewHolder = 2131493158;
			
			// aapt resource value: 0x7f0c0127
			public const int MpAccountLiquidateHeaderViewHolder = 2131493159;
			
			// aapt resource value: 0x7f0c0128
			public const int MpAccountLiquidatePartialParametersActivity = 2131493160;
			
			// aapt resource value: 0x7f0c0129
			public const int MpAccountListItem = 2131493161;
			
			// aapt resource value: 0x7f0c012a
			public const int MpAccountSelectorActivity = 2131493162;
			
			// aapt resource value: 0x7f0c012b
			public const int MpCategoryListItem = 2131493163;
			
			// aapt resource value: 0x7f0c012c
			public const int MpChallengeActivity = 2131493164;
			
			// aapt resource value: 0x7f0c012d
			public const int MpCreateObjectiveViewHolder = 2131493165;
			
			// aapt resource value: 0x7f0c012e
			public const int MpDetailedObjective = 2131493166;
			
			// aapt resource value: 0x7f0c012f
			public const int MpDetailedObjectiveListItem = 2131493167;
			
			// aapt resource value: 0x7f0c0130
			public const int MpDetailedObjectiveListItemHistoric = 2131493168;
			
			// aapt resource value: 0x7f0c0131
			public const int MpDocumentationActivity = 2131493169;
			
			// aapt resource value: 0x7f0c0132
			public const int MpIntegratedPosition = 2131493170;
			
			// aapt resource value: 0x7f0c0133
			public const int MpLiquidatedActivity = 2131493171;
			
			// aapt resource value: 0x7f0c0134
			public const int MpLiquidatePartialSummaryActivity = 2131493172;
			
			// aapt resource value: 0x7f0c0135
			public const int MpLiquidateTotalAmountActivity = 2131493173;
			
			// aapt resource value: 0x7f0c0136
			public const int MpLiquidateTotalSummaryActivity = 2131493174;
			
			// aapt resource value: 0x7f0c0137
			public const int MpLiquidateTotalSummaryAlertDialog = 2131493175;
			
			// aapt resource value: 0x7f0c0138
			public const int MpLiquidationActivity = 2131493176;
			
			// aapt resource value: 0x7f0c0139
			public const int MpManagementCompleteActivity = 2131493177;
			
			// aapt resource value: 0x7f0c013a
			public const int MpManagementSetAccount = 2131493178;
			
			// aapt resource value: 0x7f0c013b
			public const int MpManagementSetAmountActivity = 2131493179;
			
			// aapt resource value: 0x7f0c013c
			public const int MpManagementSetParameters = 2131493180;
			
			// aapt resource value: 0x7f0c013d
			public const int MpManagementSetPhotoActivity = 2131493181;
			
			// aapt resource value: 0x7f0c013e
			public const int MPObjectiveHistoryViewHolderSingleLabel = 2131493182;
			
			// aapt resource value: 0x7f0c013f
			public const int MPObjectiveHistoryViewHolderYear = 2131493183;
			
			// aapt resource value: 0x7f0c0140
			public const int MpObjectiveLiquidationSelectionActivity = 2131493184;
			
			// aapt resource value: 0x7f0c0141
			public const int MpObjectives = 2131493185;
			
			// aapt resource value: 0x7f0c0142
			public const int MpObjectiveViewHolder = 2131493186;
			
			// aapt resource value: 0x7f0c0143
			public const int MpOnboardConclusionActivity = 2131493187;
			
			// aapt resource value: 0x7f0c0144
			public const int MpOnboardDefineObjectiveActivity = 2131493188;
			
			// aapt resource value: 0x7f0c0145
			public const int MpOnBoardingActivity = 2131493189;
			
			// aapt resource value: 0x7f0c0146
			public const int MpOnBoardingFragment1 = 2131493190;
			
			// aapt resource value: 0x7f0c0147
			public const int MpOnBoardingFragment2 = 2131493191;
			
			// aapt resource value: 0x7f0c0148
			public const int MpOnBoardingFragment3 = 2131493192;
			
			// aapt resource value: 0x7f0c0149
			public const int MpOnboardManageCategoryActivity = 2131493193;
			
			// aapt resource value: 0x7f0c014a
			public const int MpOnboardSetNameActivity = 2131493194;
			
			// aapt resource value: 0x7f0c014b
			public const int MpOnboardSummaryActivity = 2131493195;
			
			// aapt resource value: 0x7f0c014c
			public const int MpPdfView = 2131493196;
			
			// aapt resource value: 0x7f0c014d
			public const int MpReinforceActivity = 2131493197;
			
			// aapt resource value: 0x7f0c014e
			public const int MpReinforceConfirmationActivity = 2131493198;
			
			// aapt resource value: 0x7f0c014f
			public const int MpReinforcedActivity = 2131493199;
			
			// aapt resource value: 0x7f0c0150
			public const int MpSyncAccountLiquidateHeaderViewHolder = 2131493200;
			
			// aapt resource value: 0x7f0c0151
			public const int MpSyncAccountLiquidatePartialParametersActivity = 2131493201;
			
			// aapt resource value: 0x7f0c0152
			public const int MpTransferConfirmationActivity = 2131493202;
			
			// aapt resource value: 0x7f0c0153
			public const int MpTransferObjectiveSelectionActivity = 2131493203;
			
			// aapt resource value: 0x7f0c0154
			public const int MpTransferObjectiveViewHolder = 2131493204;
			
			// aapt resource value: 0x7f0c0155
			public const int mr_cast_dialog = 2131493205;
			
			// aapt resource value: 0x7f0c0156
			public const int mr_cast_group_item = 2131493206;
			
			// aapt resource value: 0x7f0c0157
			public const int mr_cast_group_volume_item = 2131493207;
			
			// aapt resource value: 0x7f0c0158
			public const int mr_cast_media_metadata = 2131493208;
			
			// aapt resource value: 0x7f0c0159
			public const int mr_cast_route_item = 2131493209;
			
			// aapt resource value: 0x7f0c015a
			public const int mr_chooser_dialog = 2131493210;
			
			// aapt resource value: 0x7f0c015b
			public const int mr_chooser_list_item = 2131493211;
			
			// aapt resource value: 0x7f0c015c
			public const int mr_controller_material_dialog_b = 2131493212;
			
			// aapt resource value: 0x7f0c015d
			public const int mr_controller_volume_item = 2131493213;
			
			// aapt resource value: 0x7f0c015e
			public const int mr_dialog_header_item = 2131493214;
			
			// aapt resource value: 0x7f0c015f
			public const int mr_picker_dialog = 2131493215;
			
			// aapt resource value: 0x7f0c0160
			public const int mr_picker_route_item = 2131493216;
			
			// aapt resource value: 0x7f0c0161
			public const int mr_playback_control = 2131493217;
			
			// aapt resource value: 0x7f0c0162
			public const int mr_volume_control = 2131493218;
			
			// aapt resource value: 0x7f0c0163
			public const int mtrl_layout_snackbar = 2131493219;
			
			// aapt resource value: 0x7f0c0164
			public const int mtrl_layout_snackbar_include = 2131493220;
			
			// aapt resource value: 0x7f0c0165
			public const int NavigationDrawer = 2131493221;
			
			// aapt resource value: 0x7f0c0166
			public const int NewDashboardFragment = 2131493222;
			
			// aapt resource value: 0x7f0c0167
			public const int notification_action = 2131493223;
			
			// aapt resource value: 0x7f0c0168
			public const int notification_action_tombstone = 2131493224;
			
			// aapt resource value: 0x7f0c0169
			public const int notification_media_action = 2131493225;
			
			// aapt resource value: 0x7f0c016a
			public const int notification_media_cancel_action = 2131493226;
			
			// aapt resource value: 0x7f0c016b
			public const int notification_template_big_media = 2131493227;
			
			// aapt resource value: 0x7f0c016c
			public const int notification_template_big_media_custom = 2131493228;
			
			// aapt resource value: 0x7f0c016d
			public const int notification_template_big_media_narrow = 2131493229;
			
			// aapt resource value: 0x7f0c016e
			public const int notification_template_big_media_narrow_custom = 2131493230;
			
			// aapt resource value: 0x7f0c016f
			public const int notification_template_custom_big = 2131493231;
			
			// aapt resource value: 0x7f0c0170
			public const int notification_template_icon_group = 2131493232;
			
			// aapt resource value: 0x7f0c0171
			public const int notification_template_lines_media = 2131493233;
			
			// aapt resource value: 0x7f0c0172
			public const int notification_template_media = 2131493234;
			
			// aapt resource value: 0x7f0c0173
			public const int notification_template_media_custom = 2131493235;
			
			// aapt resource value: 0x7f0c0174
			public const int notification_template_part_chronometer = 2131493236;
			
			// aapt resource value: 0x7f0c0175
			public const int notification_template_part_time = 2131493237;
			
			// aapt resource value: 0x7f0c0176
			public const int opacitylayout = 2131493238;
			
			// aapt resource value: 0x7f0c0177
			public const int PaymentsActivity = 2131493239;
			
			// aapt resource value: 0x7f0c0178
			public const int PaymentsFragment = 2131493240;
			
			// aapt resource value: 0x7f0c0179
			public const int popupauthentication = 2131493241;
			
			// aapt resource value: 0x7f0c017a
			public const int RangeDatePickerListItem = 2131493242;
			
			// aapt resource value: 0x7f0c017b
			public const int rootAlertLayout = 2131493243;
			
			// aapt resource value: 0x7f0c017c
			public const int RootLayout = 2131493244;
			
			// aapt resource value: 0x7f0c017d
			public const int searchtoolbar = 2131493245;
			
			// aapt resource value: 0x7f0c0181
			public const int SelectorListItem = 2131493249;
			
			// aapt resource value: 0x7f0c017e
			public const int select_dialog_item_material = 2131493246;
			
			// aapt resource value: 0x7f0c017f
			public const int select_dialog_multichoice_material = 2131493247;
			
			// aapt resource value: 0x7f0c0180
			public const int select_dialog_singlechoice_material = 2131493248;
			
			// aapt resource value: 0x7f0c0182
			public const int SendEmailListItem = 2131493250;
			
			// aapt resource value: 0x7f0c0183
			public const int shapeannotationlayout = 2131493251;
			
			// aapt resource value: 0x7f0c0184
			public const int ShellContent = 2131493252;
			
			// aapt resource value: 0x7f0c0185
			public const int signaturepadlayout = 2131493253;
			
			// aapt resource value: 0x7f0c0186
			public const int SmallHeightTextDetailListItem = 2131493254;
			
			// aapt resource value: 0x7f0c0187
			public const int SMSConfirmationActivity = 2131493255;
			
			// aapt resource value: 0x7f0c0188
			public const int SplashScreenActivity = 2131493256;
			
			// aapt resource value: 0x7f0c0189
			public const int SubscriptionIdActivity = 2131493257;
			
			// aapt resource value: 0x7f0c018a
			public const int SubtitleInlineBigListItem = 2131493258;
			
			// aapt resource value: 0x7f0c018b
			public const int SubtitleInlineImageListItem = 2131493259;
			
			// aapt resource value: 0x7f0c018c
			public const int SubtitleInlineMediumListItem = 2131493260;
			
			// aapt resource value: 0x7f0c018d
			public const int SubtitleInlineSmallListItem = 2131493261;
			
			// aapt resource value: 0x7f0c018e
			public const int SubtitleInlineSmallRightListItem = 2131493262;
			
			// aapt resource value: 0x7f0c018f
			public const int SubtitleListItem = 2131493263;
			
			// aapt resource value: 0x7f0c0190
			public const int support_simple_spinner_dropdown_item = 2131493264;
			
			// aapt resource value: 0x7f0c0191
			public const int SwitchListItem = 2131493265;
			
			// aapt resource value: 0x7f0c0192
			public const int SwitchListMediumItem = 2131493266;
			
			// aapt resource value: 0x7f0c0193
			public const int TextInputListItem = 2131493267;
			
			// aapt resource value: 0x7f0c0194
			public const int TextInputWrapListItem = 2131493268;
			
			// aapt resource value: 0x7f0c0195
			public const int textmarkuplayout = 2131493269;
			
			// aapt resource value: 0x7f0c0196
			public const int thicklines = 2131493270;
			
			// aapt resource value: 0x7f0c0197
			public const int TitleListItem = 2131493271;
			
			// aapt resource value: 0x7f0c0198
			public const int TitleSmallDetailListItem = 2131493272;
			
			// aapt resource value: 0x7f0c0199
			public const int toptoolbar = 2131493273;
			
			// aapt resource value: 0x7f0c019a
			public const int TransactionMenuFragment = 2131493274;
			
			// aapt resource value: 0x7f0c019b
			public const int TransactionMenuItem = 2131493275;
			
			// aapt resource value: 0x7f0c019c
			public const int TransactionResumeActivity = 2131493276;
			
			// aapt resource value: 0x7f0c019d
			public const int TransfersActivity = 2131493277;
			
			// aapt resource value: 0x7f0c019e
			public const int TwoButtonListItem = 2131493278;
			
			// aapt resource value: 0x7f0c019f
			public const int undoredosave = 2131493279;
			
			// aapt resource value: 0x7f0c01a0
			public const int viewmodeoptionslayout = 2131493280;
			
			// aapt resource value: 0x7f0c01a1
			public const int zxingscanneractivitylayout = 2131493281;
			
			// aapt resource value: 0x7f0c01a2
			public const int zxingscannerfragmentlayout = 2131493282;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f0d0000
			public const int CmdMenuSearch = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int menu_help_button = 2131558401;
			
			// aapt resource value: 0x7f0d0002
			public const int menu_home_button = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int menu_integratedposition_more = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int menu_logout_button = 2131558404;
			
			// aapt resource value: 0x7f0d0005
			public const int menu_mp_goal_more = 2131558405;
			
			// aapt resource value: 0x7f0d0006
			public const int menu_settings_button = 2131558406;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
	}
}
#pragma warning restore 1591
