#pragma warning disable 1591

namespace DroidApp {
	
	
	/// <summary>
	///  Fields for managing application resources.
	/// </summary>
	public partial class Resource {
		
		public class Layout {
			
			// aapt resource value: 0x7f0c0008
			public const int abc_action_bar_title_item = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int abc_action_bar_up_container = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int abc_action_menu_item_layout = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int abc_action_menu_layout = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int abc_action_mode_bar = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int abc_action_mode_close_item_material = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int abc_activity_chooser_view = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int abc_activity_chooser_view_list_item = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int abc_alert_dialog_button_bar_material = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int abc_alert_dialog_material = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int abc_alert_dialog_title_material = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int abc_cascading_menu_item_layout = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int abc_dialog_title_material = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int abc_expanded_menu_layout = 2131492885;
			
			// aapt resource value: 0x7f0c0016
			public const int abc_list_menu_item_checkbox = 2131492886;
			
			// aapt resource value: 0x7f0c0017
			public const int abc_list_menu_item_icon = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int abc_list_menu_item_layout = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int abc_list_menu_item_radio = 2131492889;
			
			// aapt resource value: 0x7f0c001a
			public const int abc_popup_menu_header_item_layout = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int abc_popup_menu_item_layout = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int abc_screen_content_include = 2131492892;
			
			// aapt resource value: 0x7f0c001d
			public const int abc_screen_simple = 2131492893;
			
			// aapt resource value: 0x7f0c001e
			public const int abc_screen_simple_overlay_action_mode = 2131492894;
			
			// aapt resource value: 0x7f0c001f
			public const int abc_screen_toolbar = 2131492895;
			
			// aapt resource value: 0x7f0c0020
			public const int abc_search_dropdown_item_icons_2line = 2131492896;
			
			// aapt resource value: 0x7f0c0021
			public const int abc_search_view = 2131492897;
			
			// aapt resource value: 0x7f0c0022
			public const int abc_select_dialog_material = 2131492898;
			
			// aapt resource value: 0x7f0c0023
			public const int abc_tooltip = 2131492899;
			
			// aapt resource value: 0x7f0c0024
			public const int activity_about = 2131492900;
			
			// aapt resource value: 0x7f0c0025
			public const int activity_add_device_id = 2131492901;
			
			// aapt resource value: 0x7f0c0026
			public const int activity_add_email = 2131492902;
			
			// aapt resource value: 0x7f0c0027
			public const int activity_add_product_to_list = 2131492903;
			
			// aapt resource value: 0x7f0c0028
			public const int activity_app_info = 2131492904;
			
			// aapt resource value: 0x7f0c0029
			public const int activity_configure_connection_string = 2131492905;
			
			// aapt resource value: 0x7f0c002a
			public const int activity_configure_local_to_remote = 2131492906;
			
			// aapt resource value: 0x7f0c002b
			public const int activity_configure_remote_to_local = 2131492907;
			
			// aapt resource value: 0x7f0c002c
			public const int activity_data_import_instructions = 2131492908;
			
			// aapt resource value: 0x7f0c002d
			public const int activity_enter_new_item = 2131492909;
			
			// aapt resource value: 0x7f0c002e
			public const int activity_export_xml = 2131492910;
			
			// aapt resource value: 0x7f0c002f
			public const int activity_file_manager = 2131492911;
			
			// aapt resource value: 0x7f0c0030
			public const int activity_fqa = 2131492912;
			
			// aapt resource value: 0x7f0c0031
			public const int activity_instructions = 2131492913;
			
			// aapt resource value: 0x7f0c0032
			public const int activity_item_search = 2131492914;
			
			// aapt resource value: 0x7f0c0033
			public const int activity_local_to_remote_sync = 2131492915;
			
			// aapt resource value: 0x7f0c0034
			public const int activity_privacy_policy = 2131492916;
			
			// aapt resource value: 0x7f0c0035
			public const int activity_splash_screen = 2131492917;
			
			// aapt resource value: 0x7f0c0036
			public const int activity_tips = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public const int activity_view_connection_string_settings = 2131492919;
			
			// aapt resource value: 0x7f0c0038
			public const int activity_view_local_to_remote_settings = 2131492920;
			
			// aapt resource value: 0x7f0c0039
			public const int activity_view_remote_to_local_settings = 2131492921;
			
			// aapt resource value: 0x7f0c003a
			public const int AddNewItemActivityLayout = 2131492922;
			
			// aapt resource value: 0x7f0c003b
			public const int AddNewListActivityLayout = 2131492923;
			
			// aapt resource value: 0x7f0c003c
			public const int AdvancedSearchLayot = 2131492924;
			
			// aapt resource value: 0x7f0c003d
			public const int all_items_list_view = 2131492925;
			
			// aapt resource value: 0x7f0c003e
			public const int AutoCompleteProductList = 2131492926;
			
			// aapt resource value: 0x7f0c003f
			public const int browser_actions_context_menu_page = 2131492927;
			
			// aapt resource value: 0x7f0c0040
			public const int browser_actions_context_menu_row = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public const int custom_dialog = 2131492929;
			
			// aapt resource value: 0x7f0c0042
			public const int design_bottom_navigation_item = 2131492930;
			
			// aapt resource value: 0x7f0c0043
			public const int design_bottom_sheet_dialog = 2131492931;
			
			// aapt resource value: 0x7f0c0044
			public const int design_layout_snackbar = 2131492932;
			
			// aapt resource value: 0x7f0c0045
			public const int design_layout_snackbar_include = 2131492933;
			
			// aapt resource value: 0x7f0c0046
			public const int design_layout_tab_icon = 2131492934;
			
			// aapt resource value: 0x7f0c0047
			public const int design_layout_tab_text = 2131492935;
			
			// aapt resource value: 0x7f0c0048
			public const int design_menu_item_action_area = 2131492936;
			
			// aapt resource value: 0x7f0c0049
			public const int design_navigation_item = 2131492937;
			
			// aapt resource value: 0x7f0c004a
			public const int design_navigation_item_header = 2131492938;
			
			// aapt resource value: 0x7f0c004b
			public const int design_navigation_item_separator = 2131492939;
			
			// aapt resource value: 0x7f0c004c
			public const int design_navigation_item_subheader = 2131492940;
			
			// aapt resource value: 0x7f0c004d
			public const int design_navigation_menu = 2131492941;
			
			// aapt resource value: 0x7f0c004e
			public const int design_navigation_menu_item = 2131492942;
			
			// aapt resource value: 0x7f0c004f
			public const int design_text_input_password_icon = 2131492943;
			
			// aapt resource value: 0x7f0c0050
			public const int EditListNameActivityLayout = 2131492944;
			
			// aapt resource value: 0x7f0c0051
			public const int file_manager_list_view = 2131492945;
			
			// aapt resource value: 0x7f0c0052
			public const int Fragment1HeaderKontrole = 2131492946;
			
			// aapt resource value: 0x7f0c0053
			public const int Fragment1HeaderProvjeriProizvod = 2131492947;
			
			// aapt resource value: 0x7f0c0054
			public const int Fragment1Layout = 2131492948;
			
			// aapt resource value: 0x7f0c0055
			public const int Fragment2Layout = 2131492949;
			
			// aapt resource value: 0x7f0c0056
			public const int Fragment3Layout = 2131492950;
			
			// aapt resource value: 0x7f0c0057
			public const int Fragment4Layout = 2131492951;
			
			// aapt resource value: 0x7f0c0058
			public const int Fragment5Layout = 2131492952;
			
			// aapt resource value: 0x7f0c0059
			public const int fragment_about = 2131492953;
			
			// aapt resource value: 0x7f0c005a
			public const int fragment_items = 2131492954;
			
			// aapt resource value: 0x7f0c005b
			public const int fragment_settings = 2131492955;
			
			// aapt resource value: 0x7f0c005c
			public const int IncludeProductData = 2131492956;
			
			// aapt resource value: 0x7f0c005d
			public const int InventuraPodaciLayout = 2131492957;
			
			// aapt resource value: 0x7f0c005e
			public const int item_list_items = 2131492958;
			
			// aapt resource value: 0x7f0c005f
			public const int KameraView = 2131492959;
			
			// aapt resource value: 0x7f0c0060
			public const int List_item = 2131492960;
			
			// aapt resource value: 0x7f0c0064
			public const int m_view1 = 2131492964;
			
			// aapt resource value: 0x7f0c0065
			public const int m_view2 = 2131492965;
			
			// aapt resource value: 0x7f0c0066
			public const int m_view3 = 2131492966;
			
			// aapt resource value: 0x7f0c0067
			public const int m_view4 = 2131492967;
			
			// aapt resource value: 0x7f0c0061
			public const int ListDetailesHeaderMain = 2131492961;
			
			// aapt resource value: 0x7f0c0062
			public const int ListDetails_item = 2131492962;
			
			// aapt resource value: 0x7f0c0063
			public const int ListDetailsHeaderKontrole = 2131492963;
			
			// aapt resource value: 0x7f0c0068
			public const int Main = 2131492968;
			
			// aapt resource value: 0x7f0c0069
			public const int modal_app_instructions = 2131492969;
			
			// aapt resource value: 0x7f0c006a
			public const int modal_check_data = 2131492970;
			
			// aapt resource value: 0x7f0c006c
			public const int modal_enter_folder_name = 2131492972;
			
			// aapt resource value: 0x7f0c006b
			public const int modal_delete_list = 2131492971;
			
			// aapt resource value: 0x7f0c006d
			public const int modal_install_file_manager = 2131492973;
			
			// aapt resource value: 0x7f0c006e
			public const int modal_loading_data = 2131492974;
			
			// aapt resource value: 0x7f0c006f
			public const int modal_new_quantity_promt = 2131492975;
			
			// aapt resource value: 0x7f0c0070
			public const int mtrl_layout_snackbar = 2131492976;
			
			// aapt resource value: 0x7f0c0071
			public const int mtrl_layout_snackbar_include = 2131492977;
			
			// aapt resource value: 0x7f0c0072
			public const int nav_header = 2131492978;
			
			// aapt resource value: 0x7f0c0073
			public const int notification_action = 2131492979;
			
			// aapt resource value: 0x7f0c0074
			public const int notification_action_tombstone = 2131492980;
			
			// aapt resource value: 0x7f0c0075
			public const int notification_media_action = 2131492981;
			
			// aapt resource value: 0x7f0c0076
			public const int notification_media_cancel_action = 2131492982;
			
			// aapt resource value: 0x7f0c0077
			public const int notification_template_big_media = 2131492983;
			
			// aapt resource value: 0x7f0c0078
			public const int notification_template_big_media_custom = 2131492984;
			
			// aapt resource value: 0x7f0c0079
			public const int notification_template_big_media_narrow = 2131492985;
			
			// aapt resource value: 0x7f0c007a
			public const int notification_template_big_media_narrow_custom = 2131492986;
			
			// aapt resource value: 0x7f0c007b
			public const int notification_template_custom_big = 2131492987;
			
			// aapt resource value: 0x7f0c007c
			public const int notification_template_icon_group = 2131492988;
			
			// aapt resource value: 0x7f0c007d
			public const int notification_template_lines_media = 2131492989;
			
			// aapt resource value: 0x7f0c007e
			public const int notification_template_media = 2131492990;
			
			// aapt resource value: 0x7f0c007f
			public const int notification_template_media_custom = 2131492991;
			
			// aapt resource value: 0x7f0c0080
			public const int notification_template_part_chronometer = 2131492992;
			
			// aapt resource value: 0x7f0c0081
			public const int notification_template_part_time = 2131492993;
			
			// aapt resource value: 0x7f0c0082
			public const int on_demand_automatic = 2131492994;
			
			// aapt resource value: 0x7f0c0083
			public const int on_demand_manual = 2131492995;
			
			// aapt resource value: 0x7f0c0084
			public const int Products_List_Items = 2131492996;
			
			// aapt resource value: 0x7f0c0085
			public const int ProvjeriProizvodLayout = 2131492997;
			
			// aapt resource value: 0x7f0c0086
			public const int scanner_overlay = 2131492998;
			
			// aapt resource value: 0x7f0c0087
			public const int ScannerView = 2131492999;
			
			// aapt resource value: 0x7f0c0088
			public const int select_dialog_item_material = 2131493000;
			
			// aapt resource value: 0x7f0c0089
			public const int select_dialog_multichoice_material = 2131493001;
			
			// aapt resource value: 0x7f0c008a
			public const int select_dialog_singlechoice_material = 2131493002;
			
			// aapt resource value: 0x7f0c008b
			public const int simple_empty_content = 2131493003;
			
			// aapt resource value: 0x7f0c008c
			public const int simple_group_header_item = 2131493004;
			
			// aapt resource value: 0x7f0c008d
			public const int simple_list_item = 2131493005;
			
			// aapt resource value: 0x7f0c008e
			public const int support_simple_spinner_dropdown_item = 2131493006;
			
			// aapt resource value: 0x7f0c008f
			public const int swiped_list_view = 2131493007;
			
			// aapt resource value: 0x7f0c0090
			public const int test_layout = 2131493008;
			
			// aapt resource value: 0x7f0c0091
			public const int testLayout = 2131493009;
			
			// aapt resource value: 0x7f0c0092
			public const int TipkovnicaView = 2131493010;
			
			// aapt resource value: 0x7f0c0093
			public const int toolbar = 2131493011;
			
			// aapt resource value: 0x7f0c0094
			public const int toolbarFragment1 = 2131493012;
			
			// aapt resource value: 0x7f0c0095
			public const int trial_message = 2131493013;
			
			// aapt resource value: 0x7f0c0096
			public const int zxingscanneractivitylayout = 2131493014;
			
			// aapt resource value: 0x7f0c0097
			public const int zxingscannerfragmentlayout = 2131493015;
			
			// aapt resource value: 0x7f0c0000
			public const int _layout_test_frag1 = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int _layout_test_frag2 = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int _layout_test_frag2b = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int _layout_test_frag3 = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int _tab1 = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int _tab2 = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int _tab3 = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int _view_holder_fragment = 2131492871;
			
			// aapt resource value: 0x7f0c0098
			public const int ActivityListDetails = 2131493016;
			
			// aapt resource value: 0x7f0c0099
			public const int ActivityListDetails_content = 2131493017;
			
			// aapt resource value: 0x7f0c009a
			public const int AddDeviceIdLayout = 2131493018;
			
			// aapt resource value: 0x7f0c009b
			public const int AddEmailLayout = 2131493019;
			
			// aapt resource value: 0x7f0c009c
			public const int AddProductToList = 2131493020;
			
			// aapt resource value: 0x7f0c009d
			public const int CameraOverlayLayout = 2131493021;
			
			// aapt resource value: 0x7f0c009e
			public const int ConfigureConnectionString = 2131493022;
			
			// aapt resource value: 0x7f0c009f
			public const int ConfigureLocalToRemote = 2131493023;
			
			// aapt resource value: 0x7f0c00a0
			public const int CustomerMappingManuallyRtL = 2131493024;
			
			// aapt resource value: 0x7f0c00a1
			public const int DataImportInstructions = 2131493025;
			
			// aapt resource value: 0x7f0c00a2
			public const int EditList = 2131493026;
			
			// aapt resource value: 0x7f0c00a3
			public const int Fragment1 = 2131493027;
			
			// aapt resource value: 0x7f0c00a4
			public const int Fragment_Holder = 2131493028;
			
			// aapt resource value: 0x7f0c00a5
			public const int ItemSearchActivity = 2131493029;
			
			// aapt resource value: 0x7f0c00a6
			public const int LaserScanLayout = 2131493030;
			
			// aapt resource value: 0x7f0c00a7
			public const int ListHeaderControles = 2131493031;
			
			// aapt resource value: 0x7f0c00a8
			public const int about = 2131493032;
			
			// aapt resource value: 0x7f0c00a9
			public const int activity_add_new_list = 2131493033;
			
			// aapt resource value: 0x7f0c00aa
			public const int activity_data_import_instructions_page_01 = 2131493034;
			
			// aapt resource value: 0x7f0c00ab
			public const int activity_data_import_instructions_page_02 = 2131493035;
			
			// aapt resource value: 0x7f0c00ac
			public const int activity_data_import_instructions_page_03 = 2131493036;
			
			// aapt resource value: 0x7f0c00ad
			public const int activity_data_import_instructions_page_04 = 2131493037;
			
			// aapt resource value: 0x7f0c00ae
			public const int activity_exportimportxml = 2131493038;
			
			// aapt resource value: 0x7f0c00af
			public const int activity_filemanager = 2131493039;
			
			// aapt resource value: 0x7f0c00b0
			public const int activity_main = 2131493040;
			
			// aapt resource value: 0x7f0c00b1
			public const int activity_new_input_items = 2131493041;
			
			// aapt resource value: 0x7f0c00b2
			public const int alert_file_manager = 2131493042;
			
			// aapt resource value: 0x7f0c00b3
			public const int app_privacy = 2131493043;
			
			// aapt resource value: 0x7f0c00b4
			public const int app_tips = 2131493044;
			
			// aapt resource value: 0x7f0c00b5
			public const int checkproduct_fragment = 2131493045;
			
			// aapt resource value: 0x7f0c00b6
			public const int custom_progress_dialog = 2131493046;
			
			// aapt resource value: 0x7f0c00b7
			public const int delete_dialog = 2131493047;
			
			// aapt resource value: 0x7f0c00b8
			public const int dialog_LoadingLayout = 2131493048;
			
			// aapt resource value: 0x7f0c00b9
			public const int dt_sec_product_list_adapter = 2131493049;
			
			// aapt resource value: 0x7f0c00ba
			public const int filerow = 2131493050;
			
			// aapt resource value: 0x7f0c00bb
			public const int fragment_test2 = 2131493051;
			
			// aapt resource value: 0x7f0c00bc
			public const int fragment_test3 = 2131493052;
			
			// aapt resource value: 0x7f0c00bd
			public const int instruction1 = 2131493053;
			
			// aapt resource value: 0x7f0c00be
			public const int instruction2 = 2131493054;
			
			// aapt resource value: 0x7f0c00bf
			public const int instruction3 = 2131493055;
			
			// aapt resource value: 0x7f0c00c0
			public const int instruction4 = 2131493056;
			
			// aapt resource value: 0x7f0c00c1
			public const int instructions = 2131493057;
			
			// aapt resource value: 0x7f0c00c2
			public const int inventure_mainprecheck_swipe_item = 2131493058;
			
			// aapt resource value: 0x7f0c00c3
			public const int item_list_card_search_items = 2131493059;
			
			// aapt resource value: 0x7f0c00c4
			public const int item_list_swipelayout_card_action = 2131493060;
			
			// aapt resource value: 0x7f0c00c5
			public const int list_details_listing_controles = 2131493061;
			
			// aapt resource value: 0x7f0c00c6
			public const int list_item = 2131493062;
			
			// aapt resource value: 0x7f0c00c7
			public const int loading_layout = 2131493063;
			
			// aapt resource value: 0x7f0c00c8
			public const int settings_local_to_remote = 2131493064;
			
			// aapt resource value: 0x7f0c00c9
			public const int settings_remote_to_local = 2131493065;
			
			// aapt resource value: 0x7f0c00ca
			public const int test = 2131493066;
			
			// aapt resource value: 0x7f0c00cb
			public const int zxing_camera_overlay_padding = 2131493067;
			
			// aapt resource value: 0x7f0c00cc
			public const int listdetails_item = 2131493068;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f0f0000
			public const int drawer_view = 2131558400;
			
			// aapt resource value: 0x7f0f0001
			public const int menu_main = 2131558401;
			
			// aapt resource value: 0x7f0f0002
			public const int popup_menu = 2131558402;
			
			// aapt resource value: 0x7f0f0003
			public const int popup_menu2 = 2131558403;
			
			// aapt resource value: 0x7f0f0004
			public const int popup_menu3 = 2131558404;
			
			// aapt resource value: 0x7f0f0005
			public const int search_popup_menu = 2131558405;
			
			// aapt resource value: 0x7f0d0006
			public const int first_menu = 2131558406;
			
			// aapt resource value: 0x7f0d0007
			public const int items_menu = 2131558407;
			
			// aapt resource value: 0x7f0d0008
			public const int nav_menu = 2131558408;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Animation {
			
			// aapt resource value: 0x7f010000
			public const int fadeOut = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int rotate = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int slide_out_left = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int slide_to_bottom = 2130771971;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
	}
}
#pragma warning restore 1591
