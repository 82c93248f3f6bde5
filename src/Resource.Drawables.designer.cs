#pragma warning disable 1591

namespace DroidApp {
	
	
	public partial class Resource {
		
		public class Drawable {
			
			public const int abc_ab_share_pack_mtrl_alpha = 2131230726;
			
			public const int abc_action_bar_item_background_material = 2131230727;
			
			public const int abc_btn_borderless_material = 2131230728;
			
			public const int abc_btn_check_material = 2131230729;
			
			public const int abc_btn_check_material_anim = 2131230730;
			
			public const int abc_btn_check_to_on_mtrl_000 = 2131230731;
			
			public const int abc_btn_check_to_on_mtrl_015 = 2131230732;
			
			public const int abc_btn_colored_material = 2131230733;
			
			public const int abc_btn_default_mtrl_shape = 2131230734;
			
			public const int abc_btn_radio_material = 2131230735;
			
			public const int abc_btn_radio_material_anim = 2131230736;
			
			public const int abc_btn_radio_to_on_mtrl_000 = 2131230737;
			
			public const int abc_btn_radio_to_on_mtrl_015 = 2131230738;
			
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131230739;
			
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131230740;
			
			public const int abc_cab_background_internal_bg = 2131230741;
			
			public const int abc_cab_background_top_material = 2131230742;
			
			public const int abc_cab_background_top_mtrl_alpha = 2131230743;
			
			public const int abc_control_background_material = 2131230744;
			
			public const int abc_dialog_material_background = 2131230745;
			
			public const int abc_edit_text_material = 2131230746;
			
			public const int abc_ic_ab_back_material = 2131230747;
			
			public const int abc_ic_arrow_drop_right_black_24dp = 2131230748;
			
			public const int abc_ic_clear_material = 2131230749;
			
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131230750;
			
			public const int abc_ic_go_search_api_material = 2131230751;
			
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131230752;
			
			public const int abc_ic_menu_cut_mtrl_alpha = 2131230753;
			
			public const int abc_ic_menu_overflow_material = 2131230754;
			
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131230755;
			
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131230756;
			
			public const int abc_ic_menu_share_mtrl_alpha = 2131230757;
			
			public const int abc_ic_search_api_material = 2131230758;
			
			public const int abc_ic_star_black_16dp = 2131230759;
			
			public const int abc_ic_star_black_36dp = 2131230760;
			
			public const int abc_ic_star_black_48dp = 2131230761;
			
			public const int abc_ic_star_half_black_16dp = 2131230762;
			
			public const int abc_ic_star_half_black_36dp = 2131230763;
			
			public const int abc_ic_star_half_black_48dp = 2131230764;
			
			public const int abc_ic_voice_search_api_material = 2131230765;
			
			public const int abc_item_background_holo_dark = 2131230766;
			
			public const int abc_item_background_holo_light = 2131230767;
			
			public const int abc_list_divider_material = 2131230768;
			
			public const int abc_list_divider_mtrl_alpha = 2131230769;
			
			public const int abc_list_focused_holo = 2131230770;
			
			public const int abc_list_longpressed_holo = 2131230771;
			
			public const int abc_list_pressed_holo_dark = 2131230772;
			
			public const int abc_list_pressed_holo_light = 2131230773;
			
			public const int abc_list_selector_background_transition_holo_dark = 2131230774;
			
			public const int abc_list_selector_background_transition_holo_light = 2131230775;
			
			public const int abc_list_selector_disabled_holo_dark = 2131230776;
			
			public const int abc_list_selector_disabled_holo_light = 2131230777;
			
			public const int abc_list_selector_holo_dark = 2131230778;
			
			public const int abc_list_selector_holo_light = 2131230779;
			
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131230780;
			
			public const int abc_popup_background_mtrl_mult = 2131230781;
			
			public const int abc_ratingbar_indicator_material = 2131230782;
			
			public const int abc_ratingbar_material = 2131230783;
			
			public const int abc_ratingbar_small_material = 2131230784;
			
			public const int abc_scrubber_control_off_mtrl_alpha = 2131230785;
			
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131230786;
			
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131230787;
			
			public const int abc_scrubber_primary_mtrl_alpha = 2131230788;
			
			public const int abc_scrubber_track_mtrl_alpha = 2131230789;
			
			public const int abc_seekbar_thumb_material = 2131230790;
			
			public const int abc_seekbar_tick_mark_material = 2131230791;
			
			public const int abc_seekbar_track_material = 2131230792;
			
			public const int abc_spinner_mtrl_am_alpha = 2131230793;
			
			public const int abc_spinner_textfield_background_material = 2131230794;
			
			public const int abc_switch_thumb_material = 2131230795;
			
			public const int abc_switch_track_mtrl_alpha = 2131230796;
			
			public const int abc_tab_indicator_material = 2131230797;
			
			public const int abc_tab_indicator_mtrl_alpha = 2131230798;
			
			public const int abc_textfield_activated_mtrl_alpha = 2131230806;
			
			public const int abc_textfield_default_mtrl_alpha = 2131230807;
			
			public const int abc_textfield_search_activated_mtrl_alpha = 2131230808;
			
			public const int abc_textfield_search_default_mtrl_alpha = 2131230809;
			
			public const int abc_textfield_search_material = 2131230810;
			
			public const int abc_text_cursor_material = 2131230799;
			
			public const int abc_text_select_handle_left_mtrl_dark = 2131230800;
			
			public const int abc_text_select_handle_left_mtrl_light = 2131230801;
			
			public const int abc_text_select_handle_middle_mtrl_dark = 2131230802;
			
			public const int abc_text_select_handle_middle_mtrl_light = 2131230803;
			
			public const int abc_text_select_handle_right_mtrl_dark = 2131230804;
			
			public const int abc_text_select_handle_right_mtrl_light = 2131230805;
			
			public const int abc_vector_test = 2131230811;
			
			public const int app_icon = 2131230812;
			
			public const int arrow_down_icon = 2131230813;
			
			public const int avd_hide_password = 2131230814;
			
			public const int avd_show_password = 2131230815;
			
			public const int background_splash = 2131230816;
			
			public const int barcode = 2131230817;
			
			public const int barcode_icon = 2131230818;
			
			public const int barcode_icon2 = 2131230819;
			
			public const int barcode_scanner = 2131230820;
			
			public const int Barcode_Scanner_Icon = 2131230821;
			
			public const int BoxIcon = 2131230822;
			
			public const int btn_checkbox_checked_mtrl = 2131230823;
			
			public const int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131230824;
			
			public const int btn_checkbox_unchecked_mtrl = 2131230825;
			
			public const int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131230826;
			
			public const int btn_radio_off_mtrl = 2131230827;
			
			public const int btn_radio_off_to_on_mtrl_animation = 2131230828;
			
			public const int btn_radio_on_mtrl = 2131230829;
			
			public const int btn_radio_on_to_off_mtrl_animation = 2131230830;
			
			public const int button_selector = 2131230831;
			
			public const int button_test = 2131230832;
			
			public const int circle_shape = 2131230833;
			
			public const int csv_de = 2131230834;
			
			public const int csv_eng = 2131230835;
			
			public const int csv_file = 2131230836;
			
			public const int csv_hr = 2131230837;
			
			public const int csv_import_file = 2131230838;
			
			public const int customswitchselector = 2131230840;
			
			public const int custom_track = 2131230839;
			
			public const int database_download = 2131230841;
			
			public const int database_upload = 2131230842;
			
			public const int design_bottom_navigation_item_background = 2131230843;
			
			public const int design_fab_background = 2131230844;
			
			public const int design_ic_visibility = 2131230845;
			
			public const int design_ic_visibility_off = 2131230846;
			
			public const int design_password_eye = 2131230847;
			
			public const int design_snackbar_background = 2131230848;
			
			public const int device_icon = 2131230849;
			
			public const int download_import = 2131230850;
			
			public const int email_csv = 2131230851;
			
			public const int email_icon = 2131230852;
			
			public const int excel_de = 2131230853;
			
			public const int excel_en = 2131230854;
			
			public const int Excel_ENG = 2131230855;
			
			public const int excel_hr = 2131230856;
			
			public const int excel_import_file = 2131230857;
			
			public const int FileManager = 2131230861;
			
			public const int file_icon = 2131230858;
			
			public const int file_icon2 = 2131230859;
			
			public const int file_manager2 = 2131230860;
			
			public const int find_in_page_white = 2131230862;
			
			public const int ZalterexSplash = 2131230866;
			
			public const int zalterex_logo_ikona_tab = 2131230863;
			
			public const int Zalterex_logo_main_bar = 2131230864;
			
			public const int zalterex_logo_text = 2131230865;
			
			public const int gingerbread_background = 2131230867;
			
			public const int google_play = 2131230868;
			
			public const int header = 2131230869;
			
			public const int header2 = 2131230870;
			
			public const int Icon = 2131230954;
			
			public const int icon_app_box = 2131230955;
			
			public const int ic_add_black_24dp = 2131230871;
			
			public const int ic_add_box_black_36dp = 2131230872;
			
			public const int ic_add_white_24dp = 2131230873;
			
			public const int ic_archive_black_48dp = 2131230874;
			
			public const int ic_archive_white_24dp = 2131230875;
			
			public const int ic_arrow_back_white_24dp = 2131230876;
			
			public const int ic_arrow_back_white_36dp = 2131230877;
			
			public const int ic_arrow_forward_black_24dp = 2131230878;
			
			public const int ic_arrow_forward_white_24dp = 2131230879;
			
			public const int ic_assignment_black_48dp = 2131230880;
			
			public const int ic_build_white_24dp = 2131230881;
			
			public const int ic_cancel_black_36dp = 2131230882;
			
			public const int ic_check_circle_white_24dp = 2131230883;
			
			public const int ic_clear_black_24dp = 2131230884;
			
			public const int ic_clear_white_24dp = 2131230885;
			
			public const int ic_cloud_download_black_48dp = 2131230886;
			
			public const int ic_cloud_upload_black_48dp = 2131230887;
			
			public const int ic_collapse = 2131230888;
			
			public const int ic_content_paste_black_48dp = 2131230889;
			
			public const int ic_date_range_black_24dp = 2131230890;
			
			public const int ic_delete_forever_black_24dp = 2131230891;
			
			public const int ic_delete_forever_white_24dp = 2131230892;
			
			public const int ic_delete_forever_white_36dp = 2131230893;
			
			public const int ic_description_black_24dp = 2131230894;
			
			public const int ic_developer_board_black_36dp = 2131230895;
			
			public const int ic_dns_black_48dp = 2131230896;
			
			public const int ic_done_white_24dp = 2131230897;
			
			public const int ic_done_white_36dp = 2131230898;
			
			public const int ic_expand = 2131230899;
			
			public const int ic_expand_more_black_24dp = 2131230900;
			
			public const int ic_file_download_white_24dp = 2131230901;
			
			public const int ic_folder_open_white_24dp = 2131230902;
			
			public const int ic_info_black_24dp = 2131230903;
			
			public const int ic_info_outline_black_24dp = 2131230904;
			
			public const int ic_keyboard_arrow_left_black_24dp = 2131230905;
			
			public const int ic_keyboard_arrow_left_white_24dp = 2131230906;
			
			public const int ic_keyboard_arrow_right_black_24dp = 2131230907;
			
			public const int ic_keyboard_arrow_right_black_36dp = 2131230908;
			
			public const int ic_keyboard_black_24dp = 2131230909;
			
			public const int ic_keyboard_white_24dp = 2131230910;
			
			public const int ic_launcher = 2131230911;
			
			public const int ic_location_on_black_48dp = 2131230912;
			
			public const int ic_looks_3_white_36dp = 2131230913;
			
			public const int ic_looks_4_white_36dp = 2131230914;
			
			public const int ic_looks_one_white_36dp = 2131230915;
			
			public const int ic_looks_two_white_36dp = 2131230916;
			
			public const int ic_LSend_white_24dp = 2131230917;
			
			public const int ic_menu = 2131230918;
			
			public const int ic_menu_white_24dp = 2131230919;
			
			public const int ic_mode_edit_white_24dp = 2131230920;
			
			public const int ic_more_vert_white_24dp = 2131230921;
			
			public const int ic_mtrl_chip_checked_black = 2131230922;
			
			public const int ic_mtrl_chip_checked_circle = 2131230923;
			
			public const int ic_mtrl_chip_close_circle = 2131230924;
			
			public const int ic_navigate_before_white_36dp = 2131230925;
			
			public const int ic_navigate_next_white_24dp = 2131230926;
			
			public const int ic_photo_camera_black_24dp = 2131230927;
			
			public const int ic_photo_camera_white_24dp = 2131230928;
			
			public const int ic_playlist_add_white_36dp = 2131230929;
			
			public const int ic_refresh_white_24dp = 2131230930;
			
			public const int ic_save_white_24dp = 2131230931;
			
			public const int ic_search_black_18dp = 2131230932;
			
			public const int ic_search_black_24dp = 2131230933;
			
			public const int ic_search_white_24dp = 2131230934;
			
			public const int ic_search_white_36dp = 2131230935;
			
			public const int ic_send_black_24dp = 2131230936;
			
			public const int ic_send_white_24dp = 2131230937;
			
			public const int ic_send_white_36dp = 2131230938;
			
			public const int ic_settings_black_36dp = 2131230939;
			
			public const int ic_settings_input_hdmi_black_24dp = 2131230940;
			
			public const int ic_settings_input_hdmi_white_18dp = 2131230941;
			
			public const int ic_settings_input_hdmi_white_24dp = 2131230942;
			
			public const int ic_settings_white_24dp = 2131230943;
			
			public const int ic_settings_white_36dp = 2131230944;
			
			public const int ic_speaker_phone_black_24dp = 2131230945;
			
			public const int ic_speaker_phone_white_24dp = 2131230946;
			
			public const int ic_speaker_phone_white_36dp = 2131230947;
			
			public const int ic_stay_current_portrait_black_48dp = 2131230948;
			
			public const int ic_sync_black_36dp = 2131230949;
			
			public const int ic_sync_white_48dp = 2131230950;
			
			public const int ic_tune_white_24dp = 2131230951;
			
			public const int ic_view_list_black_24dp = 2131230952;
			
			public const int ic_warning_black_36dp = 2131230953;
			
			public const int input_editText = 2131230956;
			
			public const int input_toolbar = 2131230957;
			
			public const int input_toolbar_no_line = 2131230958;
			
			public const int layout_selector = 2131230959;
			
			public const int list_backround_selector = 2131230960;
			
			public const int List_item2 = 2131230961;
			
			public const int List_item_icon = 2131230962;
			
			public const int mobile_device = 2131230963;
			
			public const int mobile_inventory_icon = 2131230964;
			
			public const int mtrl_snackbar_background = 2131230965;
			
			public const int mtrl_tabs_default_indicator = 2131230966;
			
			public const int navigation_empty_icon = 2131230967;
			
			public const int NewListImage = 2131230970;
			
			public const int New_list2 = 2131230968;
			
			public const int New_list_icon = 2131230969;
			
			public const int notification_action_background = 2131230971;
			
			public const int notification_bg = 2131230972;
			
			public const int notification_bg_low = 2131230973;
			
			public const int notification_bg_low_normal = 2131230974;
			
			public const int notification_bg_low_pressed = 2131230975;
			
			public const int notification_bg_normal = 2131230976;
			
			public const int notification_bg_normal_pressed = 2131230977;
			
			public const int notification_icon_background = 2131230978;
			
			public const int notification_template_icon_bg = 2131230979;
			
			public const int notification_template_icon_low_bg = 2131230980;
			
			public const int notification_tile_bg = 2131230981;
			
			public const int notify_panel_notification_icon_bg = 2131230982;
			
			public const int noun_247680_cc = 2131230983;
			
			public const int noun_247683_cc = 2131230984;
			
			public const int pressable_item_background = 2131230985;
			
			public const int progress_bar = 2131230986;
			
			public const int RightIcon = 2131230987;
			
			public const int rounded_border_edittext = 2131230988;
			
			public const int rounded_border_waring = 2131230989;
			
			public const int rounded_button_border = 2131230990;
			
			public const int rounded_card_view = 2131230991;
			
			public const int selectable_item_background = 2131230992;
			
			public const int selector = 2131230993;
			
			public const int Server_cloud_icon = 2131230994;
			
			public const int shade_bottom = 2131230995;
			
			public const int shade_corner = 2131230996;
			
			public const int shade_right = 2131230997;
			
			public const int splash_image = 2131230998;
			
			public const int Table1HR = 2131231000;
			
			public const int Table2HRR = 2131231001;
			
			public const int TableEN1 = 2131231002;
			
			public const int TableEN2 = 2131231003;
			
			public const int TableHR1 = 2131231004;
			
			public const int TableHR2 = 2131231005;
			
			public const int tab_text_color_selector = 2131230999;
			
			public const int toggle_button_selector = 2131231006;
			
			public const int tooltip_frame_dark = 2131231007;
			
			public const int tooltip_frame_light = 2131231008;
			
			public const int upload_file = 2131231009;
			
			public const int view1_de_image = 2131231010;
			
			public const int view1_en_image = 2131231011;
			
			public const int view1_hr_image = 2131231012;
			
			public const int view1_image = 2131231013;
			
			public const int view2_de_image = 2131231014;
			
			public const int view2_en_image = 2131231015;
			
			public const int view2_hr_image = 2131231016;
			
			public const int view3_de_image = 2131231017;
			
			public const int view3_en_image = 2131231018;
			
			public const int view3_hr_image = 2131231019;
			
			public const int view4_de_image = 2131231020;
			
			public const int view4_en_image = 2131231021;
			
			public const int view4_hr_image = 2131231022;
			
			public const int white_list_pencil = 2131231023;
			
			public const int wizzard = 2131231024;
			
			public const int xml_icon = 2131231025;
			
			public const int zebex = 2131231026;
			
			public const int AlertIcon = 2131231027;
			
			public const int DialogAll = 2131231028;
			
			public const int FolderIcon = 2131231029;
			
			public const int alert = 2131231030;
			
			public const int connectionError = 2131231031;
			
			public const int csv_instructions_de = 2131231032;
			
			public const int csv_instructions_en = 2131231033;
			
			public const int csv_instructions_hr = 2131231034;
			
			public const int delete_sweep = 2131231035;
			
			public const int edit_circle = 2131231036;
			
			public const int excel_icon = 2131231037;
			
			public const int excel_instructions_de = 2131231038;
			
			public const int excel_instructions_en = 2131231039;
			
			public const int excel_instructions_hr = 2131231040;
			
			public const int ic_dialog_alert_black = 2131231041;
			
			public const int info = 2131231042;
			
			public const int pen = 2131231043;
			
			public const int prinorix_alert = 2131231044;
			
			public const int send_to_server = 2131231045;
			
			public const int trash = 2131231046;
			
			public const int trashcan64 = 2131231047;
			
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Mipmap {
			
			public const int garbage = 2131427328;
			
			public const int instruction1 = 2131427329;
			
			public const int instruction1Croatian = 2131427330;
			
			public const int instruction1German = 2131427331;
			
			public const int instruction2 = 2131427332;
			
			public const int instruction2Croatian = 2131427333;
			
			public const int instruction2German = 2131427334;
			
			public const int instruction3 = 2131427335;
			
			public const int instruction3Croatian = 2131427336;
			
			public const int instruction3German = 2131427337;
			
			public const int instruction4 = 2131427338;
			
			public const int instruction4Croatian = 2131427339;
			
			public const int instruction4German = 2131427340;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
	}
}
#pragma warning restore 1591
