#pragma warning disable 1591

namespace DroidApp {
	
	
	/// <summary>
	///  Resource
	///  [Generated from XML files in ./Resources/values folder.]
	/// </summary>
	public partial class Resource {
		
		/// <summary>
		///  Colors
		/// </summary>
		public class Color {
			
			// aapt resource value: 0x7f060000
			public const int abc_background_cache_hint_selector_material_dark = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int abc_background_cache_hint_selector_material_light = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int abc_btn_colored_borderless_text_material = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int abc_btn_colored_text_material = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int abc_color_highlight_material = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int abc_hint_foreground_material_dark = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int abc_hint_foreground_material_light = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int abc_input_method_navigation_guard = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int abc_primary_text_disable_only_material_dark = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int abc_primary_text_disable_only_material_light = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int abc_primary_text_material_dark = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int abc_primary_text_material_light = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int abc_search_url_text = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int abc_search_url_text_normal = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int abc_search_url_text_pressed = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int abc_search_url_text_selected = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int abc_secondary_text_material_dark = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int abc_secondary_text_material_light = 2131099665;
			
			// aapt resource value: 0x7f060012
			public const int abc_tint_btn_checkable = 2131099666;
			
			// aapt resource value: 0x7f060013
			public const int abc_tint_default = 2131099667;
			
			// aapt resource value: 0x7f060014
			public const int abc_tint_edittext = 2131099668;
			
			// aapt resource value: 0x7f060015
			public const int abc_tint_seek_thumb = 2131099669;
			
			// aapt resource value: 0x7f060016
			public const int abc_tint_spinner = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int abc_tint_switch_track = 2131099671;
			
			// aapt resource value: 0x7f060018
			public const int accent = 2131099672;
			
			// aapt resource value: 0x7f060019
			public const int accent_material_dark = 2131099673;
			
			// aapt resource value: 0x7f06001a
			public const int accent_material_light = 2131099674;
			
			// aapt resource value: 0x7f06001b
			public const int androidx_core_ripple_material_light = 2131099675;
			
			// aapt resource value: 0x7f06001c
			public const int androidx_core_secondary_text_default_material_light = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public const int background_floating_material_dark = 2131099677;
			
			// aapt resource value: 0x7f06001e
			public const int background_floating_material_light = 2131099678;
			
			// aapt resource value: 0x7f06001f
			public const int background_material_dark = 2131099679;
			
			// aapt resource value: 0x7f060020
			public const int background_material_light = 2131099680;
			
			// aapt resource value: 0x7f060021
			public const int black = 2131099681;
			
			// aapt resource value: 0x7f060022
			public const int bright_foreground_disabled_material_dark = 2131099682;
			
			// aapt resource value: 0x7f060023
			public const int bright_foreground_disabled_material_light = 2131099683;
			
			// aapt resource value: 0x7f060024
			public const int bright_foreground_inverse_material_dark = 2131099684;
			
			// aapt resource value: 0x7f060025
			public const int bright_foreground_inverse_material_light = 2131099685;
			
			// aapt resource value: 0x7f060026
			public const int bright_foreground_material_dark = 2131099686;
			
			// aapt resource value: 0x7f060027
			public const int bright_foreground_material_light = 2131099687;
			
			// aapt resource value: 0x7f060028
			public const int browser_actions_bg_grey = 2131099688;
			
			// aapt resource value: 0x7f060029
			public const int browser_actions_divider_color = 2131099689;
			
			// aapt resource value: 0x7f06002a
			public const int browser_actions_text_color = 2131099690;
			
			// aapt resource value: 0x7f06002b
			public const int browser_actions_title_color = 2131099691;
			
			// aapt resource value: 0x7f06002c
			public const int button_material_dark = 2131099692;
			
			// aapt resource value: 0x7f06002d
			public const int button_material_light = 2131099693;
			
			// aapt resource value: 0x7f06002e
			public const int cardview_dark_background = 2131099694;
			
			// aapt resource value: 0x7f06002f
			public const int cardview_light_background = 2131099695;
			
			// aapt resource value: 0x7f060030
			public const int cardview_shadow_end_color = 2131099696;
			
			// aapt resource value: 0x7f060031
			public const int cardview_shadow_start_color = 2131099697;
			
			// aapt resource value: 0x7f060032
			public const int design_bottom_navigation_shadow_color = 2131099698;
			
			// aapt resource value: 0x7f060033
			public const int design_default_color_primary = 2131099699;
			
			// aapt resource value: 0x7f060034
			public const int design_default_color_primary_dark = 2131099700;
			
			// aapt resource value: 0x7f060035
			public const int design_error = 2131099701;
			
			// aapt resource value: 0x7f060036
			public const int design_fab_shadow_end_color = 2131099702;
			
			// aapt resource value: 0x7f060037
			public const int design_fab_shadow_mid_color = 2131099703;
			
			// aapt resource value: 0x7f060038
			public const int design_fab_shadow_start_color = 2131099704;
			
			// aapt resource value: 0x7f060039
			public const int design_fab_stroke_end_inner_color = 2131099705;
			
			// aapt resource value: 0x7f06003a
			public const int design_fab_stroke_end_outer_color = 2131099706;
			
			// aapt resource value: 0x7f06003b
			public const int design_fab_stroke_top_inner_color = 2131099707;
			
			// aapt resource value: 0x7f06003c
			public const int design_fab_stroke_top_outer_color = 2131099708;
			
			// aapt resource value: 0x7f06003d
			public const int design_snackbar_background_color = 2131099709;
			
			// aapt resource value: 0x7f06003e
			public const int design_tint_password_toggle = 2131099710;
			
			// aapt resource value: 0x7f06003f
			public const int dim_foreground_disabled_material_dark = 2131099711;
			
			// aapt resource value: 0x7f060040
			public const int dim_foreground_disabled_material_light = 2131099712;
			
			// aapt resource value: 0x7f060041
			public const int dim_foreground_material_dark = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int dim_foreground_material_light = 2131099714;
			
			// aapt resource value: 0x7f060043
			public const int disabled = 2131099715;
			
			// aapt resource value: 0x7f060044
			public const int divider = 2131099716;
			
			// aapt resource value: 0x7f060045
			public const int dot_dark_screen1 = 2131099717;
			
			// aapt resource value: 0x7f060046
			public const int dot_dark_screen2 = 2131099718;
			
			// aapt resource value: 0x7f060047
			public const int dot_dark_screen3 = 2131099719;
			
			// aapt resource value: 0x7f060048
			public const int dot_dark_screen4 = 2131099720;
			
			// aapt resource value: 0x7f060049
			public const int dot_light_screen1 = 2131099721;
			
			// aapt resource value: 0x7f06004a
			public const int dot_light_screen2 = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int dot_light_screen3 = 2131099723;
			
			// aapt resource value: 0x7f06004c
			public const int dot_light_screen4 = 2131099724;
			
			// aapt resource value: 0x7f06004d
			public const int error_color_material_dark = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public const int error_color_material_light = 2131099726;
			
			// aapt resource value: 0x7f06004f
			public const int foreground_material_dark = 2131099727;
			
			// aapt resource value: 0x7f060050
			public const int foreground_material_light = 2131099728;
			
			// aapt resource value: 0x7f060051
			public const int foton = 2131099729;
			
			// aapt resource value: 0x7f060052
			public const int groupHeaderTextColor = 2131099730;
			
			// aapt resource value: 0x7f060053
			public const int highlighted_text_material_dark = 2131099731;
			
			// aapt resource value: 0x7f060054
			public const int highlighted_text_material_light = 2131099732;
			
			// aapt resource value: 0x7f060055
			public const int icons = 2131099733;
			
			// aapt resource value: 0x7f060056
			public const int light_blue = 2131099734;
			
			// aapt resource value: 0x7f060057
			public const int listAccentColor = 2131099735;
			
			// aapt resource value: 0x7f060058
			public const int listItemTextColor = 2131099736;
			
			// aapt resource value: 0x7f060059
			public const int material_blue_grey_800 = 2131099737;
			
			// aapt resource value: 0x7f06005a
			public const int material_blue_grey_900 = 2131099738;
			
			// aapt resource value: 0x7f06005b
			public const int material_blue_grey_950 = 2131099739;
			
			// aapt resource value: 0x7f06005c
			public const int material_deep_teal_200 = 2131099740;
			
			// aapt resource value: 0x7f06005d
			public const int material_deep_teal_500 = 2131099741;
			
			// aapt resource value: 0x7f06005e
			public const int material_grey_100 = 2131099742;
			
			// aapt resource value: 0x7f06005f
			public const int material_grey_300 = 2131099743;
			
			// aapt resource value: 0x7f060060
			public const int material_grey_50 = 2131099744;
			
			// aapt resource value: 0x7f060061
			public const int material_grey_600 = 2131099745;
			
			// aapt resource value: 0x7f060062
			public const int material_grey_800 = 2131099746;
			
			// aapt resource value: 0x7f060063
			public const int material_grey_850 = 2131099747;
			
			// aapt resource value: 0x7f060064
			public const int material_grey_900 = 2131099748;
			
			// aapt resource value: 0x7f060065
			public const int mtrl_bottom_nav_colored_item_tint = 2131099749;
			
			// aapt resource value: 0x7f060066
			public const int mtrl_bottom_nav_item_tint = 2131099750;
			
			// aapt resource value: 0x7f060067
			public const int mtrl_btn_bg_color_disabled = 2131099751;
			
			// aapt resource value: 0x7f060068
			public const int mtrl_btn_bg_color_selector = 2131099752;
			
			// aapt resource value: 0x7f060069
			public const int mtrl_btn_ripple_color = 2131099753;
			
			// aapt resource value: 0x7f06006a
			public const int mtrl_btn_stroke_color_selector = 2131099754;
			
			// aapt resource value: 0x7f06006b
			public const int mtrl_btn_text_btn_ripple_color = 2131099755;
			
			// aapt resource value: 0x7f06006c
			public const int mtrl_btn_text_color_disabled = 2131099756;
			
			// aapt resource value: 0x7f06006d
			public const int mtrl_btn_text_color_selector = 2131099757;
			
			// aapt resource value: 0x7f06006e
			public const int mtrl_btn_transparent_bg_color = 2131099758;
			
			// aapt resource value: 0x7f06006f
			public const int mtrl_chip_background_color = 2131099759;
			
			// aapt resource value: 0x7f060070
			public const int mtrl_chip_close_icon_tint = 2131099760;
			
			// aapt resource value: 0x7f060071
			public const int mtrl_chip_ripple_color = 2131099761;
			
			// aapt resource value: 0x7f060072
			public const int mtrl_chip_text_color = 2131099762;
			
			// aapt resource value: 0x7f060073
			public const int mtrl_fab_ripple_color = 2131099763;
			
			// aapt resource value: 0x7f060074
			public const int mtrl_scrim_color = 2131099764;
			
			// aapt resource value: 0x7f060075
			public const int mtrl_tabs_colored_ripple_color = 2131099765;
			
			// aapt resource value: 0x7f060076
			public const int mtrl_tabs_icon_color_selector = 2131099766;
			
			// aapt resource value: 0x7f060077
			public const int mtrl_tabs_icon_color_selector_colored = 2131099767;
			
			// aapt resource value: 0x7f060078
			public const int mtrl_tabs_legacy_text_color_selector = 2131099768;
			
			// aapt resource value: 0x7f060079
			public const int mtrl_tabs_ripple_color = 2131099769;
			
			// aapt resource value: 0x7f06007a
			public const int mtrl_text_btn_text_color_selector = 2131099770;
			
			// aapt resource value: 0x7f06007b
			public const int mtrl_textinput_default_box_stroke_color = 2131099771;
			
			// aapt resource value: 0x7f06007c
			public const int mtrl_textinput_disabled_color = 2131099772;
			
			// aapt resource value: 0x7f06007d
			public const int mtrl_textinput_filled_box_default_background_color = 2131099773;
			
			// aapt resource value: 0x7f06007e
			public const int mtrl_textinput_hovered_box_stroke_color = 2131099774;
			
			// aapt resource value: 0x7f06007f
			public const int notification_action_color_filter = 2131099775;
			
			// aapt resource value: 0x7f060080
			public const int notification_icon_bg_color = 2131099776;
			
			// aapt resource value: 0x7f060081
			public const int notification_material_background_media_default_color = 2131099777;
			
			// aapt resource value: 0x7f060082
			public const int pressedColor = 2131099778;
			
			// aapt resource value: 0x7f060083
			public const int primary = 2131099779;
			
			// aapt resource value: 0x7f060084
			public const int primary_dark = 2131099780;
			
			// aapt resource value: 0x7f060085
			public const int primary_dark_material_dark = 2131099781;
			
			// aapt resource value: 0x7f060086
			public const int primary_dark_material_light = 2131099782;
			
			// aapt resource value: 0x7f060087
			public const int primary_light = 2131099783;
			
			// aapt resource value: 0x7f060088
			public const int primary_material_dark = 2131099784;
			
			// aapt resource value: 0x7f060089
			public const int primary_material_light = 2131099785;
			
			// aapt resource value: 0x7f06008a
			public const int primary_text = 2131099786;
			
			// aapt resource value: 0x7f06008b
			public const int primary_text_default_material_dark = 2131099787;
			
			// aapt resource value: 0x7f06008c
			public const int primary_text_default_material_light = 2131099788;
			
			// aapt resource value: 0x7f06008d
			public const int primary_text_disabled_material_dark = 2131099789;
			
			// aapt resource value: 0x7f06008e
			public const int primary_text_disabled_material_light = 2131099790;
			
			// aapt resource value: 0x7f06008f
			public const int ripple_material_dark = 2131099791;
			
			// aapt resource value: 0x7f060090
			public const int ripple_material_light = 2131099792;
			
			// aapt resource value: 0x7f060091
			public const int secondary_text = 2131099793;
			
			// aapt resource value: 0x7f060092
			public const int secondary_text_default_material_dark = 2131099794;
			
			// aapt resource value: 0x7f060093
			public const int secondary_text_default_material_light = 2131099795;
			
			// aapt resource value: 0x7f060094
			public const int secondary_text_disabled_material_dark = 2131099796;
			
			// aapt resource value: 0x7f060095
			public const int secondary_text_disabled_material_light = 2131099797;
			
			// aapt resource value: 0x7f060096
			public const int selectionColor = 2131099798;
			
			// aapt resource value: 0x7f060097
			public const int settingsTitle = 2131099799;
			
			// aapt resource value: 0x7f060098
			public const int shadeColor = 2131099800;
			
			// aapt resource value: 0x7f060099
			public const int shadeColorCenter = 2131099801;
			
			// aapt resource value: 0x7f06009a
			public const int switch_thumb_disabled_material_dark = 2131099802;
			
			// aapt resource value: 0x7f06009b
			public const int switch_thumb_disabled_material_light = 2131099803;
			
			// aapt resource value: 0x7f06009c
			public const int switch_thumb_material_dark = 2131099804;
			
			// aapt resource value: 0x7f06009d
			public const int switch_thumb_material_light = 2131099805;
			
			// aapt resource value: 0x7f06009e
			public const int switch_thumb_normal_material_dark = 2131099806;
			
			// aapt resource value: 0x7f06009f
			public const int switch_thumb_normal_material_light = 2131099807;
			
			// aapt resource value: 0x7f0600a0
			public const int text_blue = 2131099808;
			
			// aapt resource value: 0x7f0600a1
			public const int text_primary_dark = 2131099809;
			
			// aapt resource value: 0x7f0600a2
			public const int text_primary_light = 2131099810;
			
			// aapt resource value: 0x7f0600a3
			public const int text_primary_orange = 2131099811;
			
			// aapt resource value: 0x7f0600a4
			public const int text_red = 2131099812;
			
			// aapt resource value: 0x7f0600a5
			public const int tooltip_background_dark = 2131099813;
			
			// aapt resource value: 0x7f0600a6
			public const int tooltip_background_light = 2131099814;
			
			// aapt resource value: 0x7f0600a7
			public const int transparent = 2131099815;
			
			// aapt resource value: 0x7f0600a8
			public const int white = 2131099816;
			
			// aapt resource value: 0x7f0600a9
			public const int window_background = 2131099817;
			
			// aapt resource value: 0x7f0600aa
			public const int GreenColor = 2131099818;
			
			// aapt resource value: 0x7f0600ab
			public const int GreyColor = 2131099819;
			
			// aapt resource value: 0x7f0600ac
			public const int RedColor = 2131099820;
			
			// aapt resource value: 0x7f0600ad
			public const int WhiteColor = 2131099821;
			
			// aapt resource value: 0x7f0600ae
			public const int appbargreen = 2131099822;
			
			// aapt resource value: 0x7f0600af
			public const int colorFireBrick = 2131099823;
			
			// aapt resource value: 0x7f0600b0
			public const int colorGreyLight = 2131099824;
			
			// aapt resource value: 0x7f0600b1
			public const int colorLightSlateBlue = 2131099825;
			
			// aapt resource value: 0x7f0600b2
			public const int colorRed = 2131099826;
			
			// aapt resource value: 0x7f0600b3
			public const int colorWhite = 2131099827;
			
			// aapt resource value: 0x7f0600b4
			public const int deep_orange_lighter = 2131099828;
			
			// aapt resource value: 0x7f0600b5
			public const int lime_light = 2131099829;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		/// <summary>
		///  Dimension
		/// </summary>
		public class Dimension {
			
			// aapt resource value: 0x7f07000c
			public const int abc_action_bar_content_inset_material = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int abc_action_bar_content_inset_with_nav = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int abc_action_bar_default_height_material = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int abc_action_bar_default_padding_end_material = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int abc_action_bar_default_padding_start_material = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int abc_action_bar_elevation_material = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int abc_action_bar_icon_vertical_padding_material = 2131165202;
			
			// aapt resource value: 0x7f070013
			public const int abc_action_bar_overflow_padding_end_material = 2131165203;
			
			// aapt resource value: 0x7f070014
			public const int abc_action_bar_overflow_padding_start_material = 2131165204;
			
			// aapt resource value: 0x7f070015
			public const int abc_action_bar_stacked_max_height = 2131165205;
			
			// aapt resource value: 0x7f070016
			public const int abc_action_bar_stacked_tab_max_width = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131165207;
			
			// aapt resource value: 0x7f070018
			public const int abc_action_bar_subtitle_top_margin_material = 2131165208;
			
			// aapt resource value: 0x7f070019
			public const int abc_action_button_min_height_material = 2131165209;
			
			// aapt resource value: 0x7f07001a
			public const int abc_action_button_min_width_material = 2131165210;
			
			// aapt resource value: 0x7f07001b
			public const int abc_action_button_min_width_overflow_material = 2131165211;
			
			// aapt resource value: 0x7f07001c
			public const int abc_alert_dialog_button_bar_height = 2131165212;
			
			// aapt resource value: 0x7f07001d
			public const int abc_alert_dialog_button_dimen = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int abc_button_inset_horizontal_material = 2131165214;
			
			// aapt resource value: 0x7f07001f
			public const int abc_button_inset_vertical_material = 2131165215;
			
			// aapt resource value: 0x7f070020
			public const int abc_button_padding_horizontal_material = 2131165216;
			
			// aapt resource value: 0x7f070021
			public const int abc_button_padding_vertical_material = 2131165217;
			
			// aapt resource value: 0x7f070022
			public const int abc_cascading_menus_min_smallest_width = 2131165218;
			
			// aapt resource value: 0x7f070023
			public const int abc_config_prefDialogWidth = 2131165219;
			
			// aapt resource value: 0x7f070024
			public const int abc_control_corner_material = 2131165220;
			
			// aapt resource value: 0x7f070025
			public const int abc_control_inset_material = 2131165221;
			
			// aapt resource value: 0x7f070026
			public const int abc_control_padding_material = 2131165222;
			
			// aapt resource value: 0x7f070027
			public const int abc_dialog_corner_radius_material = 2131165223;
			
			// aapt resource value: 0x7f070028
			public const int abc_dialog_fixed_height_major = 2131165224;
			
			// aapt resource value: 0x7f070029
			public const int abc_dialog_fixed_height_minor = 2131165225;
			
			// aapt resource value: 0x7f07002a
			public const int abc_dialog_fixed_width_major = 2131165226;
			
			// aapt resource value: 0x7f07002b
			public const int abc_dialog_fixed_width_minor = 2131165227;
			
			// aapt resource value: 0x7f07002c
			public const int abc_dialog_list_padding_bottom_no_buttons = 2131165228;
			
			// aapt resource value: 0x7f07002d
			public const int abc_dialog_list_padding_top_no_title = 2131165229;
			
			// aapt resource value: 0x7f07002e
			public const int abc_dialog_min_width_major = 2131165230;
			
			// aapt resource value: 0x7f07002f
			public const int abc_dialog_min_width_minor = 2131165231;
			
			// aapt resource value: 0x7f070030
			public const int abc_dialog_padding_material = 2131165232;
			
			// aapt resource value: 0x7f070031
			public const int abc_dialog_padding_top_material = 2131165233;
			
			// aapt resource value: 0x7f070032
			public const int abc_dialog_title_divider_material = 2131165234;
			
			// aapt resource value: 0x7f070033
			public const int abc_disabled_alpha_material_dark = 2131165235;
			
			// aapt resource value: 0x7f070034
			public const int abc_disabled_alpha_material_light = 2131165236;
			
			// aapt resource value: 0x7f070035
			public const int abc_dropdownitem_icon_width = 2131165237;
			
			// aapt resource value: 0x7f070036
			public const int abc_dropdownitem_text_padding_left = 2131165238;
			
			// aapt resource value: 0x7f070037
			public const int abc_dropdownitem_text_padding_right = 2131165239;
			
			// aapt resource value: 0x7f070038
			public const int abc_edit_text_inset_bottom_material = 2131165240;
			
			// aapt resource value: 0x7f070039
			public const int abc_edit_text_inset_horizontal_material = 2131165241;
			
			// aapt resource value: 0x7f07003a
			public const int abc_edit_text_inset_top_material = 2131165242;
			
			// aapt resource value: 0x7f07003b
			public const int abc_floating_window_z = 2131165243;
			
			// aapt resource value: 0x7f07003c
			public const int abc_list_item_height_large_material = 2131165244;
			
			// aapt resource value: 0x7f07003d
			public const int abc_list_item_height_material = 2131165245;
			
			// aapt resource value: 0x7f07003e
			public const int abc_list_item_height_small_material = 2131165246;
			
			// aapt resource value: 0x7f07003f
			public const int abc_list_item_padding_horizontal_material = 2131165247;
			
			// aapt resource value: 0x7f070040
			public const int abc_panel_menu_list_width = 2131165248;
			
			// aapt resource value: 0x7f070041
			public const int abc_progress_bar_height_material = 2131165249;
			
			// aapt resource value: 0x7f070042
			public const int abc_search_view_preferred_height = 2131165250;
			
			// aapt resource value: 0x7f070043
			public const int abc_search_view_preferred_width = 2131165251;
			
			// aapt resource value: 0x7f070044
			public const int abc_seekbar_track_background_height_material = 2131165252;
			
			// aapt resource value: 0x7f070045
			public const int abc_seekbar_track_progress_height_material = 2131165253;
			
			// aapt resource value: 0x7f070046
			public const int abc_select_dialog_padding_start_material = 2131165254;
			
			// aapt resource value: 0x7f070047
			public const int abc_switch_padding = 2131165255;
			
			// aapt resource value: 0x7f070048
			public const int abc_text_size_body_1_material = 2131165256;
			
			// aapt resource value: 0x7f070049
			public const int abc_text_size_body_2_material = 2131165257;
			
			// aapt resource value: 0x7f07004a
			public const int abc_text_size_button_material = 2131165258;
			
			// aapt resource value: 0x7f07004b
			public const int abc_text_size_caption_material = 2131165259;
			
			// aapt resource value: 0x7f07004c
			public const int abc_text_size_display_1_material = 2131165260;
			
			// aapt resource value: 0x7f07004d
			public const int abc_text_size_display_2_material = 2131165261;
			
			// aapt resource value: 0x7f07004e
			public const int abc_text_size_display_3_material = 2131165262;
			
			// aapt resource value: 0x7f07004f
			public const int abc_text_size_display_4_material = 2131165263;
			
			// aapt resource value: 0x7f070050
			public const int abc_text_size_headline_material = 2131165264;
			
			// aapt resource value: 0x7f070051
			public const int abc_text_size_large_material = 2131165265;
			
			// aapt resource value: 0x7f070052
			public const int abc_text_size_medium_material = 2131165266;
			
			// aapt resource value: 0x7f070053
			public const int abc_text_size_menu_header_material = 2131165267;
			
			// aapt resource value: 0x7f070054
			public const int abc_text_size_menu_material = 2131165268;
			
			// aapt resource value: 0x7f070055
			public const int abc_text_size_small_material = 2131165269;
			
			// aapt resource value: 0x7f070056
			public const int abc_text_size_subhead_material = 2131165270;
			
			// aapt resource value: 0x7f070057
			public const int abc_text_size_subtitle_material_toolbar = 2131165271;
			
			// aapt resource value: 0x7f070058
			public const int abc_text_size_title_material = 2131165272;
			
			// aapt resource value: 0x7f070059
			public const int abc_text_size_title_material_toolbar = 2131165273;
			
			// aapt resource value: 0x7f070000
			public const int AppBarSize = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int Body1 = 2131165185;
			
			// aapt resource value: 0x7f07005a
			public const int browser_actions_context_menu_max_width = 2131165274;
			
			// aapt resource value: 0x7f07005b
			public const int browser_actions_context_menu_min_padding = 2131165275;
			
			// aapt resource value: 0x7f070002
			public const int Button = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int Caption = 2131165187;
			
			// aapt resource value: 0x7f07005d
			public const int cardview_compat_inset_shadow = 2131165277;
			
			// aapt resource value: 0x7f07005e
			public const int cardview_default_elevation = 2131165278;
			
			// aapt resource value: 0x7f07005f
			public const int cardview_default_radius = 2131165279;
			
			// aapt resource value: 0x7f07005c
			public const int card_deck_translation = 2131165276;
			
			// aapt resource value: 0x7f070060
			public const int compat_button_inset_horizontal_material = 2131165280;
			
			// aapt resource value: 0x7f070061
			public const int compat_button_inset_vertical_material = 2131165281;
			
			// aapt resource value: 0x7f070062
			public const int compat_button_padding_horizontal_material = 2131165282;
			
			// aapt resource value: 0x7f070063
			public const int compat_button_padding_vertical_material = 2131165283;
			
			// aapt resource value: 0x7f070064
			public const int compat_control_corner_material = 2131165284;
			
			// aapt resource value: 0x7f070065
			public const int compat_notification_large_icon_max_height = 2131165285;
			
			// aapt resource value: 0x7f070066
			public const int compat_notification_large_icon_max_width = 2131165286;
			
			// aapt resource value: 0x7f070067
			public const int design_appbar_elevation = 2131165287;
			
			// aapt resource value: 0x7f070068
			public const int design_bottom_navigation_active_item_max_width = 2131165288;
			
			// aapt resource value: 0x7f070069
			public const int design_bottom_navigation_active_item_min_width = 2131165289;
			
			// aapt resource value: 0x7f07006a
			public const int design_bottom_navigation_active_text_size = 2131165290;
			
			// aapt resource value: 0x7f07006b
			public const int design_bottom_navigation_elevation = 2131165291;
			
			// aapt resource value: 0x7f07006c
			public const int design_bottom_navigation_height = 2131165292;
			
			// aapt resource value: 0x7f07006d
			public const int design_bottom_navigation_icon_size = 2131165293;
			
			// aapt resource value: 0x7f07006e
			public const int design_bottom_navigation_item_max_width = 2131165294;
			
			// aapt resource value: 0x7f07006f
			public const int design_bottom_navigation_item_min_width = 2131165295;
			
			// aapt resource value: 0x7f070070
			public const int design_bottom_navigation_margin = 2131165296;
			
			// aapt resource value: 0x7f070071
			public const int design_bottom_navigation_shadow_height = 2131165297;
			
			// aapt resource value: 0x7f070072
			public const int design_bottom_navigation_text_size = 2131165298;
			
			// aapt resource value: 0x7f070073
			public const int design_bottom_sheet_modal_elevation = 2131165299;
			
			// aapt resource value: 0x7f070074
			public const int design_bottom_sheet_peek_height_min = 2131165300;
			
			// aapt resource value: 0x7f070075
			public const int design_fab_border_width = 2131165301;
			
			// aapt resource value: 0x7f070076
			public const int design_fab_elevation = 2131165302;
			
			// aapt resource value: 0x7f070077
			public const int design_fab_image_size = 2131165303;
			
			// aapt resource value: 0x7f070078
			public const int design_fab_size_mini = 2131165304;
			
			// aapt resource value: 0x7f070079
			public const int design_fab_size_normal = 2131165305;
			
			// aapt resource value: 0x7f07007a
			public const int design_fab_translation_z_hovered_focused = 2131165306;
			
			// aapt resource value: 0x7f07007b
			public const int design_fab_translation_z_pressed = 2131165307;
			
			// aapt resource value: 0x7f07007c
			public const int design_navigation_elevation = 2131165308;
			
			// aapt resource value: 0x7f07007d
			public const int design_navigation_icon_padding = 2131165309;
			
			// aapt resource value: 0x7f07007e
			public const int design_navigation_icon_size = 2131165310;
			
			// aapt resource value: 0x7f07007f
			public const int design_navigation_item_horizontal_padding = 2131165311;
			
			// aapt resource value: 0x7f070080
			public const int design_navigation_item_icon_padding = 2131165312;
			
			// aapt resource value: 0x7f070081
			public const int design_navigation_max_width = 2131165313;
			
			// aapt resource value: 0x7f070082
			public const int design_navigation_padding_bottom = 2131165314;
			
			// aapt resource value: 0x7f070083
			public const int design_navigation_separator_vertical_padding = 2131165315;
			
			// aapt resource value: 0x7f070084
			public const int design_snackbar_action_inline_max_width = 2131165316;
			
			// aapt resource value: 0x7f070085
			public const int design_snackbar_background_corner_radius = 2131165317;
			
			// aapt resource value: 0x7f070086
			public const int design_snackbar_elevation = 2131165318;
			
			// aapt resource value: 0x7f070087
			public const int design_snackbar_extra_spacing_horizontal = 2131165319;
			
			// aapt resource value: 0x7f070088
			public const int design_snackbar_max_width = 2131165320;
			
			// aapt resource value: 0x7f070089
			public const int design_snackbar_min_width = 2131165321;
			
			// aapt resource value: 0x7f07008a
			public const int design_snackbar_padding_horizontal = 2131165322;
			
			// aapt resource value: 0x7f07008b
			public const int design_snackbar_padding_vertical = 2131165323;
			
			// aapt resource value: 0x7f07008c
			public const int design_snackbar_padding_vertical_2lines = 2131165324;
			
			// aapt resource value: 0x7f07008d
			public const int design_snackbar_text_size = 2131165325;
			
			// aapt resource value: 0x7f07008e
			public const int design_tab_max_width = 2131165326;
			
			// aapt resource value: 0x7f07008f
			public const int design_tab_scrollable_min_width = 2131165327;
			
			// aapt resource value: 0x7f070090
			public const int design_tab_text_size = 2131165328;
			
			// aapt resource value: 0x7f070091
			public const int design_tab_text_size_2line = 2131165329;
			
			// aapt resource value: 0x7f070092
			public const int design_textinput_caption_translate_y = 2131165330;
			
			// aapt resource value: 0x7f070093
			public const int disabled_alpha_material_dark = 2131165331;
			
			// aapt resource value: 0x7f070094
			public const int disabled_alpha_material_light = 2131165332;
			
			// aapt resource value: 0x7f070004
			public const int Display1 = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int Display2 = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int Display3 = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int Display4 = 2131165191;
			
			// aapt resource value: 0x7f070095
			public const int fastscroll_default_thickness = 2131165333;
			
			// aapt resource value: 0x7f070096
			public const int fastscroll_margin = 2131165334;
			
			// aapt resource value: 0x7f070097
			public const int fastscroll_minimum_range = 2131165335;
			
			// aapt resource value: 0x7f070008
			public const int Headline = 2131165192;
			
			// aapt resource value: 0x7f070098
			public const int highlight_alpha_material_colored = 2131165336;
			
			// aapt resource value: 0x7f070099
			public const int highlight_alpha_material_dark = 2131165337;
			
			// aapt resource value: 0x7f07009a
			public const int highlight_alpha_material_light = 2131165338;
			
			// aapt resource value: 0x7f07009b
			public const int hint_alpha_material_dark = 2131165339;
			
			// aapt resource value: 0x7f07009c
			public const int hint_alpha_material_light = 2131165340;
			
			// aapt resource value: 0x7f07009d
			public const int hint_pressed_alpha_material_dark = 2131165341;
			
			// aapt resource value: 0x7f07009e
			public const int hint_pressed_alpha_material_light = 2131165342;
			
			// aapt resource value: 0x7f07009f
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131165343;
			
			// aapt resource value: 0x7f0700a0
			public const int item_touch_helper_swipe_escape_max_velocity = 2131165344;
			
			// aapt resource value: 0x7f0700a1
			public const int item_touch_helper_swipe_escape_velocity = 2131165345;
			
			// aapt resource value: 0x7f0700a2
			public const int mtrl_bottomappbar_fabOffsetEndMode = 2131165346;
			
			// aapt resource value: 0x7f0700a3
			public const int mtrl_bottomappbar_fab_cradle_margin = 2131165347;
			
			// aapt resource value: 0x7f0700a4
			public const int mtrl_bottomappbar_fab_cradle_rounded_corner_radius = 2131165348;
			
			// aapt resource value: 0x7f0700a5
			public const int mtrl_bottomappbar_fab_cradle_vertical_offset = 2131165349;
			
			// aapt resource value: 0x7f0700a6
			public const int mtrl_bottomappbar_height = 2131165350;
			
			// aapt resource value: 0x7f0700a7
			public const int mtrl_btn_corner_radius = 2131165351;
			
			// aapt resource value: 0x7f0700a8
			public const int mtrl_btn_dialog_btn_min_width = 2131165352;
			
			// aapt resource value: 0x7f0700a9
			public const int mtrl_btn_disabled_elevation = 2131165353;
			
			// aapt resource value: 0x7f0700aa
			public const int mtrl_btn_disabled_z = 2131165354;
			
			// aapt resource value: 0x7f0700ab
			public const int mtrl_btn_elevation = 2131165355;
			
			// aapt resource value: 0x7f0700ac
			public const int mtrl_btn_focused_z = 2131165356;
			
			// aapt resource value: 0x7f0700ad
			public const int mtrl_btn_hovered_z = 2131165357;
			
			// aapt resource value: 0x7f0700ae
			public const int mtrl_btn_icon_btn_padding_left = 2131165358;
			
			// aapt resource value: 0x7f0700af
			public const int mtrl_btn_icon_padding = 2131165359;
			
			// aapt resource value: 0x7f0700b0
			public const int mtrl_btn_inset = 2131165360;
			
			// aapt resource value: 0x7f0700b1
			public const int mtrl_btn_letter_spacing = 2131165361;
			
			// aapt resource value: 0x7f0700b2
			public const int mtrl_btn_padding_bottom = 2131165362;
			
			// aapt resource value: 0x7f0700b3
			public const int mtrl_btn_padding_left = 2131165363;
			
			// aapt resource value: 0x7f0700b4
			public const int mtrl_btn_padding_right = 2131165364;
			
			// aapt resource value: 0x7f0700b5
			public const int mtrl_btn_padding_top = 2131165365;
			
			// aapt resource value: 0x7f0700b6
			public const int mtrl_btn_pressed_z = 2131165366;
			
			// aapt resource value: 0x7f0700b7
			public const int mtrl_btn_stroke_size = 2131165367;
			
			// aapt resource value: 0x7f0700b8
			public const int mtrl_btn_text_btn_icon_padding = 2131165368;
			
			// aapt resource value: 0x7f0700b9
			public const int mtrl_btn_text_btn_padding_left = 2131165369;
			
			// aapt resource value: 0x7f0700ba
			public const int mtrl_btn_text_btn_padding_right = 2131165370;
			
			// aapt resource value: 0x7f0700bb
			public const int mtrl_btn_text_size = 2131165371;
			
			// aapt resource value: 0x7f0700bc
			public const int mtrl_btn_z = 2131165372;
			
			// aapt resource value: 0x7f0700bd
			public const int mtrl_card_elevation = 2131165373;
			
			// aapt resource value: 0x7f0700be
			public const int mtrl_card_spacing = 2131165374;
			
			// aapt resource value: 0x7f0700bf
			public const int mtrl_chip_pressed_translation_z = 2131165375;
			
			// aapt resource value: 0x7f0700c0
			public const int mtrl_chip_text_size = 2131165376;
			
			// aapt resource value: 0x7f0700c1
			public const int mtrl_fab_elevation = 2131165377;
			
			// aapt resource value: 0x7f0700c2
			public const int mtrl_fab_translation_z_hovered_focused = 2131165378;
			
			// aapt resource value: 0x7f0700c3
			public const int mtrl_fab_translation_z_pressed = 2131165379;
			
			// aapt resource value: 0x7f0700c4
			public const int mtrl_navigation_elevation = 2131165380;
			
			// aapt resource value: 0x7f0700c5
			public const int mtrl_navigation_item_horizontal_padding = 2131165381;
			
			// aapt resource value: 0x7f0700c6
			public const int mtrl_navigation_item_icon_padding = 2131165382;
			
			// aapt resource value: 0x7f0700c7
			public const int mtrl_snackbar_background_corner_radius = 2131165383;
			
			// aapt resource value: 0x7f0700c8
			public const int mtrl_snackbar_margin = 2131165384;
			
			// aapt resource value: 0x7f0700c9
			public const int mtrl_textinput_box_bottom_offset = 2131165385;
			
			// aapt resource value: 0x7f0700ca
			public const int mtrl_textinput_box_corner_radius_medium = 2131165386;
			
			// aapt resource value: 0x7f0700cb
			public const int mtrl_textinput_box_corner_radius_small = 2131165387;
			
			// aapt resource value: 0x7f0700cc
			public const int mtrl_textinput_box_label_cutout_padding = 2131165388;
			
			// aapt resource value: 0x7f0700cd
			public const int mtrl_textinput_box_padding_end = 2131165389;
			
			// aapt resource value: 0x7f0700ce
			public const int mtrl_textinput_box_stroke_width_default = 2131165390;
			
			// aapt resource value: 0x7f0700cf
			public const int mtrl_textinput_box_stroke_width_focused = 2131165391;
			
			// aapt resource value: 0x7f0700d0
			public const int mtrl_textinput_outline_box_expanded_padding = 2131165392;
			
			// aapt resource value: 0x7f0700d1
			public const int mtrl_toolbar_default_height = 2131165393;
			
			// aapt resource value: 0x7f0700d2
			public const int notification_action_icon_size = 2131165394;
			
			// aapt resource value: 0x7f0700d3
			public const int notification_action_text_size = 2131165395;
			
			// aapt resource value: 0x7f0700d4
			public const int notification_big_circle_margin = 2131165396;
			
			// aapt resource value: 0x7f0700d5
			public const int notification_content_margin_start = 2131165397;
			
			// aapt resource value: 0x7f0700d6
			public const int notification_large_icon_height = 2131165398;
			
			// aapt resource value: 0x7f0700d7
			public const int notification_large_icon_width = 2131165399;
			
			// aapt resource value: 0x7f0700d8
			public const int notification_main_column_padding_top = 2131165400;
			
			// aapt resource value: 0x7f0700d9
			public const int notification_media_narrow_margin = 2131165401;
			
			// aapt resource value: 0x7f0700da
			public const int notification_right_icon_size = 2131165402;
			
			// aapt resource value: 0x7f0700db
			public const int notification_right_side_padding_top = 2131165403;
			
			// aapt resource value: 0x7f0700dc
			public const int notification_small_icon_background_padding = 2131165404;
			
			// aapt resource value: 0x7f0700dd
			public const int notification_small_icon_size_as_large = 2131165405;
			
			// aapt resource value: 0x7f0700de
			public const int notification_subtext_size = 2131165406;
			
			// aapt resource value: 0x7f0700df
			public const int notification_top_pad = 2131165407;
			
			// aapt resource value: 0x7f0700e0
			public const int notification_top_pad_large_text = 2131165408;
			
			// aapt resource value: 0x7f070009
			public const int SettingsButtonsLayoutSize = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int Subheading = 2131165194;
			
			// aapt resource value: 0x7f0700e1
			public const int subtitle_corner_radius = 2131165409;
			
			// aapt resource value: 0x7f0700e2
			public const int subtitle_outline_width = 2131165410;
			
			// aapt resource value: 0x7f0700e3
			public const int subtitle_shadow_offset = 2131165411;
			
			// aapt resource value: 0x7f0700e4
			public const int subtitle_shadow_radius = 2131165412;
			
			// aapt resource value: 0x7f07000b
			public const int Title = 2131165195;
			
			// aapt resource value: 0x7f0700e5
			public const int tooltip_corner_radius = 2131165413;
			
			// aapt resource value: 0x7f0700e6
			public const int tooltip_horizontal_padding = 2131165414;
			
			// aapt resource value: 0x7f0700e7
			public const int tooltip_margin = 2131165415;
			
			// aapt resource value: 0x7f0700e8
			public const int tooltip_precise_anchor_extra_offset = 2131165416;
			
			// aapt resource value: 0x7f0700e9
			public const int tooltip_precise_anchor_threshold = 2131165417;
			
			// aapt resource value: 0x7f0700ea
			public const int tooltip_vertical_padding = 2131165418;
			
			// aapt resource value: 0x7f0700eb
			public const int tooltip_y_offset_non_touch = 2131165419;
			
			// aapt resource value: 0x7f0700ec
			public const int tooltip_y_offset_touch = 2131165420;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		/// <summary>
		///  Array
		/// </summary>
		public class Array {
			
			// aapt resource value: 0x7f030000
			public const int SqlServerTypes = 2130903040;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		/// <summary>
		///  Id
		/// </summary>
		public class Id {
			
			// aapt resource value: 0x7f0a0000
			public const int AdvancedSearchLinearLayout = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int AppInfoLayout = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int CBExcel = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int CBcsv = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int CallUsLayout = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int ConnectionStringLayout = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int EmailLayout = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int ExportXmlLayout = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int FQALayout = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int FileManagerView = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int Fragment1BtnCancel = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int Fragment1BtnDelete = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int Fragment1BtnEdit = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int Fragment1BtnSend = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int Fragment_Holder_ID = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int GooglePlayLayout = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int ListDetailsBtnCancel = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int ListDetailsBtnDelete = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int ListDetailsBtnEdit = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int ListDetailsDeleteIcon = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int ListDetailsUploadIcon = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int LoadingContainer = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int MainMenuTitle = 2131361814;
			
			// aapt resource value: 0x7f0a0017
			public const int NormaOsnovnogPakovanja = 2131361815;
			
			// aapt resource value: 0x7f0a0018
			public const int PrivacyPolicyLayout = 2131361816;
			
			// aapt resource value: 0x7f0a0019
			public const int RemoveHeadersFromCSVandExcel = 2131361817;
			
			// aapt resource value: 0x7f0a001a
			public const int SQLSpiner1 = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public const int SQLSpiner2 = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public const int SQLSpiner3 = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public const int SQLSpiner4 = 2131361821;
			
			// aapt resource value: 0x7f0a001e
			public const int SQLSpiner5 = 2131361822;
			
			// aapt resource value: 0x7f0a001f
			public const int SQLSpiner6 = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int SQLSpinerTable = 2131361824;
			
			// aapt resource value: 0x7f0a0021
			public const int ScreenLayout = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public const int TipsLayout = 2131361826;
			
			// aapt resource value: 0x7f0a0023
			public const int ViewHolder = 2131361827;
			
			// aapt resource value: 0x7f0a0024
			public const int WebLayout = 2131361828;
			
			// aapt resource value: 0x7f0a0025
			public const int appVersion = 2131361829;
			
			// aapt resource value: 0x7f0a0026
			public const int barcodeInput = 2131361830;
			
			// aapt resource value: 0x7f0a0027
			public const int btnAddToList = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int btnAdvancedSearch = 2131361832;
			
			// aapt resource value: 0x7f0a0029
			public const int btnAdvancedSearchBack_Ok = 2131361833;
			
			// aapt resource value: 0x7f0a002a
			public const int btnBack = 2131361834;
			
			// aapt resource value: 0x7f0a002b
			public const int btnBackDeviceId = 2131361835;
			
			// aapt resource value: 0x7f0a002c
			public const int btnBackEmail = 2131361836;
			
			// aapt resource value: 0x7f0a002d
			public const int btnBarcode = 2131361837;
			
			// aapt resource value: 0x7f0a002e
			public const int btnCancel = 2131361838;
			
			// aapt resource value: 0x7f0a002f
			public const int btnClearData = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int btnClearSearchText = 2131361840;
			
			// aapt resource value: 0x7f0a0031
			public const int btnClearText = 2131361841;
			
			// aapt resource value: 0x7f0a0032
			public const int btnDelete = 2131361842;
			
			// aapt resource value: 0x7f0a0033
			public const int btnDeselectImportData = 2131361843;
			
			// aapt resource value: 0x7f0a0034
			public const int btnDrawerMenu = 2131361844;
			
			// aapt resource value: 0x7f0a0035
			public const int btnEdit = 2131361845;
			
			// aapt resource value: 0x7f0a0036
			public const int btnFileManager1 = 2131361846;
			
			// aapt resource value: 0x7f0a0037
			public const int btnFileManager2 = 2131361847;
			
			// aapt resource value: 0x7f0a0038
			public const int btnFormNewProductSave = 2131361848;
			
			// aapt resource value: 0x7f0a0039
			public const int btnImportDataStart = 2131361849;
			
			// aapt resource value: 0x7f0a003a
			public const int btnImportSettings = 2131361850;
			
			// aapt resource value: 0x7f0a003b
			public const int btnInsertNewItem = 2131361851;
			
			// aapt resource value: 0x7f0a003c
			public const int btnLoadData = 2131361852;
			
			// aapt resource value: 0x7f0a003d
			public const int btnMakeXML = 2131361853;
			
			// aapt resource value: 0x7f0a003e
			public const int btnManualBack = 2131361854;
			
			// aapt resource value: 0x7f0a003f
			public const int btnParseQuery = 2131361855;
			
			// aapt resource value: 0x7f0a0040
			public const int btnRunConfigureActivity = 2131361856;
			
			// aapt resource value: 0x7f0a0041
			public const int btnSQL = 2131361857;
			
			// aapt resource value: 0x7f0a0042
			public const int btnSave = 2131361858;
			
			// aapt resource value: 0x7f0a0043
			public const int btnSaveFolder = 2131361859;
			
			// aapt resource value: 0x7f0a0044
			public const int btnSaveManual = 2131361860;
			
			// aapt resource value: 0x7f0a0045
			public const int btnSelectFile = 2131361861;
			
			// aapt resource value: 0x7f0a0046
			public const int btnShowInstruction = 2131361862;
			
			// aapt resource value: 0x7f0a0047
			public const int btnTable = 2131361863;
			
			// aapt resource value: 0x7f0a0048
			public const int btn_back = 2131361864;
			
			// aapt resource value: 0x7f0a0049
			public const int btn_configLTR_back = 2131361865;
			
			// aapt resource value: 0x7f0a004a
			public const int btn_configLTR_save = 2131361866;
			
			// aapt resource value: 0x7f0a004b
			public const int btn_dataImportInstructionsBack = 2131361867;
			
			// aapt resource value: 0x7f0a004c
			public const int btn_next = 2131361868;
			
			// aapt resource value: 0x7f0a004d
			public const int btn_save_fragment2 = 2131361869;
			
			// aapt resource value: 0x7f0a004e
			public const int btn_skip = 2131361870;
			
			// aapt resource value: 0x7f0a004f
			public const int buttonSyncBack = 2131361871;
			
			// aapt resource value: 0x7f0a0050
			public const int button_fragment2_back = 2131361872;
			
			// aapt resource value: 0x7f0a0051
			public const int checkLocalToRemoteConnection_layout = 2131361873;
			
			// aapt resource value: 0x7f0a0052
			public const int checkLocalToRemoteConnection_layout_error = 2131361874;
			
			// aapt resource value: 0x7f0a0053
			public const int checkLocalToRemoteConnection_layout_loading = 2131361875;
			
			// aapt resource value: 0x7f0a0054
			public const int checkproduct_with_toolbar = 2131361876;
			
			// aapt resource value: 0x7f0a0055
			public const int configureLocalToRemote_main = 2131361877;
			
			// aapt resource value: 0x7f0a0056
			public const int contentLoadedFile = 2131361878;
			
			// aapt resource value: 0x7f0a0057
			public const int content_frame = 2131361879;
			
			// aapt resource value: 0x7f0a0058
			public const int coordinatorLayout = 2131361880;
			
			// aapt resource value: 0x7f0a0059
			public const int csvFile = 2131361881;
			
			// aapt resource value: 0x7f0a005a
			public const int danabarkod = 2131361882;
			
			// aapt resource value: 0x7f0a005b
			public const int danacena = 2131361883;
			
			// aapt resource value: 0x7f0a005c
			public const int date = 2131361884;
			
			// aapt resource value: 0x7f0a005d
			public const int deleteList = 2131361885;
			
			// aapt resource value: 0x7f0a005e
			public const int deviceCordinatorLayout = 2131361886;
			
			// aapt resource value: 0x7f0a005f
			public const int deviceIdBtnSave = 2131361887;
			
			// aapt resource value: 0x7f0a0060
			public const int deviceIdTxtBox1 = 2131361888;
			
			// aapt resource value: 0x7f0a0061
			public const int device_coordinator_layout = 2131361889;
			
			// aapt resource value: 0x7f0a0062
			public const int drawer_layout = 2131361890;
			
			// aapt resource value: 0x7f0a0063
			public const int emailBtnSave = 2131361891;
			
			// aapt resource value: 0x7f0a0064
			public const int emailTxtBox = 2131361892;
			
			// aapt resource value: 0x7f0a0065
			public const int fab = 2131361893;
			
			// aapt resource value: 0x7f0a0066
			public const int fabAddNewItem = 2131361894;
			
			// aapt resource value: 0x7f0a0067
			public const int fileListView = 2131361895;
			
			// aapt resource value: 0x7f0a0068
			public const int frag1HeaderTitle = 2131361896;
			
			// aapt resource value: 0x7f0a0069
			public const int icon = 2131361897;
			
			// aapt resource value: 0x7f0a006a
			public const int imageViewRotate = 2131361898;
			
			// aapt resource value: 0x7f0a006b
			public const int imageWarning = 2131361899;
			
			// aapt resource value: 0x7f0a006c
			public const int input_layout_barcode = 2131361900;
			
			// aapt resource value: 0x7f0a006d
			public const int input_layout_item = 2131361901;
			
			// aapt resource value: 0x7f0a006e
			public const int input_layout_munit = 2131361902;
			
			// aapt resource value: 0x7f0a006f
			public const int input_layout_pcode = 2131361903;
			
			// aapt resource value: 0x7f0a0070
			public const int input_layout_price = 2131361904;
			
			// aapt resource value: 0x7f0a0071
			public const int input_layout_quantity = 2131361905;
			
			// aapt resource value: 0x7f0a0072
			public const int inventuraToolbarBtn2 = 2131361906;
			
			// aapt resource value: 0x7f0a0073
			public const int inventureCorLayout = 2131361907;
			
			// aapt resource value: 0x7f0a0074
			public const int itemCount = 2131361908;
			
			// aapt resource value: 0x7f0a0075
			public const int itemsTitle = 2131361909;
			
			// aapt resource value: 0x7f0a0076
			public const int labelLeft = 2131361910;
			
			// aapt resource value: 0x7f0a0077
			public const int labelRight = 2131361911;
			
			// aapt resource value: 0x7f0a0078
			public const int layoutConnectionCheck = 2131361912;
			
			// aapt resource value: 0x7f0a0079
			public const int layoutConnectionError = 2131361913;
			
			// aapt resource value: 0x7f0a007a
			public const int layoutDataCheck = 2131361914;
			
			// aapt resource value: 0x7f0a007b
			public const int layoutDots = 2131361915;
			
			// aapt resource value: 0x7f0a007c
			public const int layoutFirst = 2131361916;
			
			// aapt resource value: 0x7f0a007d
			public const int layoutImages = 2131361917;
			
			// aapt resource value: 0x7f0a007e
			public const int layoutLoading = 2131361918;
			
			// aapt resource value: 0x7f0a007f
			public const int layoutMain = 2131361919;
			
			// aapt resource value: 0x7f0a0080
			public const int layoutScreenContainer = 2131361920;
			
			// aapt resource value: 0x7f0a0081
			public const int lblBarcode = 2131361921;
			
			// aapt resource value: 0x7f0a0082
			public const int lblDeviceIdTextCount = 2131361922;
			
			// aapt resource value: 0x7f0a0083
			public const int lblFileName = 2131361923;
			
			// aapt resource value: 0x7f0a0084
			public const int lblName = 2131361924;
			
			// aapt resource value: 0x7f0a0085
			public const int lblPrice = 2131361925;
			
			// aapt resource value: 0x7f0a0086
			public const int lblProductBarcodeText = 2131361926;
			
			// aapt resource value: 0x7f0a0087
			public const int lblProductCodeText = 2131361927;
			
			// aapt resource value: 0x7f0a0088
			public const int lblProductPriceText = 2131361928;
			
			// aapt resource value: 0x7f0a0089
			public const int lblProductQuantityText = 2131361929;
			
			// aapt resource value: 0x7f0a008a
			public const int lblProductText = 2131361930;
			
			// aapt resource value: 0x7f0a008b
			public const int lblQuantity = 2131361931;
			
			// aapt resource value: 0x7f0a008c
			public const int lbl_LColumnBarcode = 2131361932;
			
			// aapt resource value: 0x7f0a008d
			public const int lbl_LColumnCode = 2131361933;
			
			// aapt resource value: 0x7f0a008e
			public const int lbl_LColumnDate = 2131361934;
			
			// aapt resource value: 0x7f0a008f
			public const int lbl_LColumnDeviceID = 2131361935;
			
			// aapt resource value: 0x7f0a0090
			public const int lbl_LColumnListName = 2131361936;
			
			// aapt resource value: 0x7f0a0091
			public const int lbl_LColumnQuantity = 2131361937;
			
			// aapt resource value: 0x7f0a0092
			public const int lbl_NewInventureTextCount = 2131361938;
			
			// aapt resource value: 0x7f0a0093
			public const int lbl_R2TableName = 2131361939;
			
			// aapt resource value: 0x7f0a0094
			public const int lbl_RColumnBarcode = 2131361940;
			
			// aapt resource value: 0x7f0a0095
			public const int lbl_RColumnCode = 2131361941;
			
			// aapt resource value: 0x7f0a0096
			public const int lbl_RColumnMUnit = 2131361942;
			
			// aapt resource value: 0x7f0a0097
			public const int lbl_RColumnPrice = 2131361943;
			
			// aapt resource value: 0x7f0a0098
			public const int lbl_RColumnProductName = 2131361944;
			
			// aapt resource value: 0x7f0a0099
			public const int lbl_RColumnQuantity = 2131361945;
			
			// aapt resource value: 0x7f0a009a
			public const int lbl_RTableName = 2131361946;
			
			// aapt resource value: 0x7f0a009b
			public const int listDetailsView = 2131361947;
			
			// aapt resource value: 0x7f0a009c
			public const int listLayout = 2131361948;
			
			// aapt resource value: 0x7f0a009d
			public const int listTitle = 2131361949;
			
			// aapt resource value: 0x7f0a009e
			public const int listView1 = 2131361950;
			
			// aapt resource value: 0x7f0a009f
			public const int ln_barcode = 2131361951;
			
			// aapt resource value: 0x7f0a00a0
			public const int ln_ime = 2131361952;
			
			// aapt resource value: 0x7f0a00a1
			public const int ln_jmjera = 2131361953;
			
			// aapt resource value: 0x7f0a00a2
			public const int ln_kolicina = 2131361954;
			
			// aapt resource value: 0x7f0a00a3
			public const int loadingData = 2131361955;
			
			// aapt resource value: 0x7f0a00a4
			public const int loadingPanel = 2131361956;
			
			// aapt resource value: 0x7f0a00a5
			public const int mailCoordinatorLayout = 2131361957;
			
			// aapt resource value: 0x7f0a00a6
			public const int mainLayout = 2131361958;
			
			// aapt resource value: 0x7f0a00a7
			public const int menu_about = 2131361959;
			
			// aapt resource value: 0x7f0a00a8
			public const int menu_items_saved = 2131361960;
			
			// aapt resource value: 0x7f0a00a9
			public const int menu_list_scanned = 2131361961;
			
			// aapt resource value: 0x7f0a00aa
			public const int menu_product_search = 2131361962;
			
			// aapt resource value: 0x7f0a00ab
			public const int menu_settings = 2131361963;
			
			// aapt resource value: 0x7f0a00ac
			public const int menu_tasks = 2131361964;
			
			// aapt resource value: 0x7f0a00ad
			public const int name = 2131361965;
			
			// aapt resource value: 0x7f0a00ae
			public const int nav_view = 2131361966;
			
			// aapt resource value: 0x7f0a00af
			public const int newInventureScrollView = 2131361967;
			
			// aapt resource value: 0x7f0a00b0
			public const int newinventurecoordinatorLayout = 2131361968;
			
			// aapt resource value: 0x7f0a00b1
			public const int offlineInfo = 2131361969;
			
			// aapt resource value: 0x7f0a00b2
			public const int offlineLayout = 2131361970;
			
			// aapt resource value: 0x7f0a00b3
			public const int offline_coordinator = 2131361971;
			
			// aapt resource value: 0x7f0a00b4
			public const int pathScrollView = 2131361972;
			
			// aapt resource value: 0x7f0a00b5
			public const int productBarcode = 2131361973;
			
			// aapt resource value: 0x7f0a00b6
			public const int productBarcode_new = 2131361974;
			
			// aapt resource value: 0x7f0a00b7
			public const int productCode = 2131361975;
			
			// aapt resource value: 0x7f0a00b8
			public const int productCode_new = 2131361976;
			
			// aapt resource value: 0x7f0a00b9
			public const int productMeasurementUnit_new = 2131361977;
			
			// aapt resource value: 0x7f0a00ba
			public const int productMeasuremntUnit = 2131361978;
			
			// aapt resource value: 0x7f0a00bb
			public const int productName = 2131361979;
			
			// aapt resource value: 0x7f0a00bc
			public const int productName_new = 2131361980;
			
			// aapt resource value: 0x7f0a00bd
			public const int productPrice = 2131361981;
			
			// aapt resource value: 0x7f0a00be
			public const int productPrice_new = 2131361982;
			
			// aapt resource value: 0x7f0a00bf
			public const int productQnt = 2131361983;
			
			// aapt resource value: 0x7f0a00c0
			public const int productQuantity_new = 2131361984;
			
			// aapt resource value: 0x7f0a00c1
			public const int proizvodToolbarBtn1 = 2131361985;
			
			// aapt resource value: 0x7f0a00c2
			public const int quantityTextView = 2131361986;
			
			// aapt resource value: 0x7f0a00c3
			public const int radLV = 2131361987;
			
			// aapt resource value: 0x7f0a00c4
			public const int reklamnaTraka = 2131361988;
			
			// aapt resource value: 0x7f0a00c5
			public const int relLayMasterSQLNetBanner = 2131361989;
			
			// aapt resource value: 0x7f0a00c6
			public const int rootView = 2131361990;
			
			// aapt resource value: 0x7f0a00c7
			public const int saveToRemoteServer = 2131361991;
			
			// aapt resource value: 0x7f0a00c8
			public const int scrollView1 = 2131361992;
			
			// aapt resource value: 0x7f0a00c9
			public const int scrollViewCheckProduct = 2131361993;
			
			// aapt resource value: 0x7f0a00ca
			public const int scrollViewNewInventure = 2131361994;
			
			// aapt resource value: 0x7f0a00cb
			public const int searchView = 2131361995;
			
			// aapt resource value: 0x7f0a00cc
			public const int selectQuery = 2131361996;
			
			// aapt resource value: 0x7f0a00cd
			public const int selectTable = 2131361997;
			
			// aapt resource value: 0x7f0a00ce
			public const int sendMailBtn = 2131361998;
			
			// aapt resource value: 0x7f0a00cf
			public const int serverTypeSpinner = 2131361999;
			
			// aapt resource value: 0x7f0a00d0
			public const int sif_item = 2131362000;
			
			// aapt resource value: 0x7f0a00d1
			public const int simpleListView = 2131362001;
			
			// aapt resource value: 0x7f0a00d2
			public const int snackbarCoordinatorLayout = 2131362002;
			
			// aapt resource value: 0x7f0a00d3
			public const int spinnerColumn1 = 2131362003;
			
			// aapt resource value: 0x7f0a00d4
			public const int spinnerColumn2 = 2131362004;
			
			// aapt resource value: 0x7f0a00d5
			public const int spinnerColumn3 = 2131362005;
			
			// aapt resource value: 0x7f0a00d6
			public const int spinnerColumn4 = 2131362006;
			
			// aapt resource value: 0x7f0a00d7
			public const int spinnerColumn5 = 2131362007;
			
			// aapt resource value: 0x7f0a00d8
			public const int spinnerColumn6 = 2131362008;
			
			// aapt resource value: 0x7f0a00d9
			public const int spinnerTable = 2131362009;
			
			// aapt resource value: 0x7f0a00da
			public const int stanje = 2131362010;
			
			// aapt resource value: 0x7f0a00db
			public const int syncDataContainer1 = 2131362011;
			
			// aapt resource value: 0x7f0a00dc
			public const int title = 2131362012;
			
			// aapt resource value: 0x7f0a00dd
			public const int toggleButton1 = 2131362013;
			
			// aapt resource value: 0x7f0a00de
			public const int toggle_flashlight = 2131362014;
			
			// aapt resource value: 0x7f0a00df
			public const int toolbar = 2131362015;
			
			// aapt resource value: 0x7f0a00e0
			public const int toolbarBtnSave = 2131362016;
			
			// aapt resource value: 0x7f0a00e1
			public const int toolbarBtnTestConnection = 2131362017;
			
			// aapt resource value: 0x7f0a00e2
			public const int toolbarItems = 2131362018;
			
			// aapt resource value: 0x7f0a00e3
			public const int toolbar_Btn2 = 2131362019;
			
			// aapt resource value: 0x7f0a00e4
			public const int toolbar_Btn3 = 2131362020;
			
			// aapt resource value: 0x7f0a00e5
			public const int torch_toggleButton = 2131362021;
			
			// aapt resource value: 0x7f0a00e6
			public const int trajectoryToolbarBtn1 = 2131362022;
			
			// aapt resource value: 0x7f0a00e7
			public const int txtBarcode = 2131362023;
			
			// aapt resource value: 0x7f0a00e8
			public const int txtBarcodeInput = 2131362024;
			
			// aapt resource value: 0x7f0a00e9
			public const int txtBazaIme = 2131362025;
			
			// aapt resource value: 0x7f0a00ea
			public const int txtCijena = 2131362026;
			
			// aapt resource value: 0x7f0a00eb
			public const int txtDate = 2131362027;
			
			// aapt resource value: 0x7f0a00ec
			public const int txtError = 2131362028;
			
			// aapt resource value: 0x7f0a00ed
			public const int txtFileName = 2131362029;
			
			// aapt resource value: 0x7f0a00ee
			public const int txtIPadresa = 2131362030;
			
			// aapt resource value: 0x7f0a00ef
			public const int txtInventuraName = 2131362031;
			
			// aapt resource value: 0x7f0a00f0
			public const int txtItemListViewBarcode = 2131362032;
			
			// aapt resource value: 0x7f0a00f1
			public const int txtItemListViewItem = 2131362033;
			
			// aapt resource value: 0x7f0a00f2
			public const int txtItemListViewItemCode = 2131362034;
			
			// aapt resource value: 0x7f0a00f3
			public const int txtItemListViewPrice = 2131362035;
			
			// aapt resource value: 0x7f0a00f4
			public const int txtItemListViewStock = 2131362036;
			
			// aapt resource value: 0x7f0a00f5
			public const int txtJedinicaMjere = 2131362037;
			
			// aapt resource value: 0x7f0a00f6
			public const int txtKolicina = 2131362038;
			
			// aapt resource value: 0x7f0a00f7
			public const int txtKorisnikIme = 2131362039;
			
			// aapt resource value: 0x7f0a00f8
			public const int txtLozinka = 2131362040;
			
			// aapt resource value: 0x7f0a00f9
			public const int txtMenuTitle = 2131362041;
			
			// aapt resource value: 0x7f0a00fa
			public const int txtPathText = 2131362042;
			
			// aapt resource value: 0x7f0a00fb
			public const int txtProductsCount = 2131362043;
			
			// aapt resource value: 0x7f0a00fc
			public const int txtProizvod = 2131362044;
			
			// aapt resource value: 0x7f0a00fd
			public const int txtProizvodCode = 2131362045;
			
			// aapt resource value: 0x7f0a00fe
			public const int txtQueryText = 2131362046;
			
			// aapt resource value: 0x7f0a00ff
			public const int txtSerial = 2131362047;
			
			// aapt resource value: 0x7f0a0100
			public const int txtUser = 2131362048;
			
			// aapt resource value: 0x7f0a0101
			public const int txtXMLTitle = 2131362049;
			
			// aapt resource value: 0x7f0a0102
			public const int txtZalterexContact = 2131362050;
			
			// aapt resource value: 0x7f0a0103
			public const int txt_ListUser = 2131362051;
			
			// aapt resource value: 0x7f0a0104
			public const int txt_NewList = 2131362052;
			
			// aapt resource value: 0x7f0a0105
			public const int txt_newList_counter = 2131362053;
			
			// aapt resource value: 0x7f0a0106
			public const int txt_note = 2131362054;
			
			// aapt resource value: 0x7f0a0107
			public const int txt_novaLista = 2131362055;
			
			// aapt resource value: 0x7f0a0108
			public const int txt_user = 2131362056;
			
			// aapt resource value: 0x7f0a0109
			public const int view_pager = 2131362057;
			
			// aapt resource value: 0x7f0a010a
			public const int xlsWorkBook = 2131362058;
			
			// aapt resource value: 0x7f0a010b
			public const int editTextBarcodeTrimLength = 2131362059;
			
			// aapt resource value: 0x7f0a010c
			public const int rowConnectionString = 2131362060;
			
			// aapt resource value: 0x7f0a010d
			public const int rowDeviceId = 2131362061;
			
			// aapt resource value: 0x7f0a010e
			public const int rowEmail = 2131362062;
			
			// aapt resource value: 0x7f0a010f
			public const int rowExportXml = 2131362063;
			
			// aapt resource value: 0x7f0a0110
			public const int rowLocalToRemote = 2131362064;
			
			// aapt resource value: 0x7f0a0111
			public const int rowRemoteToLocal = 2131362065;
			
			// aapt resource value: 0x7f0a0112
			public const int spinnerGS1Country = 2131362066;
			
			// aapt resource value: 0x7f0a0113
			public const int switchBarcodeAlphanumericAllowed = 2131362067;
			
			// aapt resource value: 0x7f0a0114
			public const int switchDeleteProductList = 2131362068;
			
			// aapt resource value: 0x7f0a0115
			public const int switchDisableAutoOpenkeyboard = 2131362069;
			
			// aapt resource value: 0x7f0a0116
			public const int switchDoNotSumQuantityExport = 2131362070;
			
			// aapt resource value: 0x7f0a0117
			public const int switchEnableGS1 = 2131362071;
			
			// aapt resource value: 0x7f0a0118
			public const int switchKeepScreenOn = 2131362072;
			
			// aapt resource value: 0x7f0a0119
			public const int switchLoadProductList = 2131362073;
			
			// aapt resource value: 0x7f0a011a
			public const int switchRemoteDatabase = 2131362074;
			
			// aapt resource value: 0x7f0a011b
			public const int tabLayout = 2131362075;
			
			// aapt resource value: 0x7f0a011c
			public const int viewPager = 2131362076;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
	}
}
#pragma warning restore 1591
