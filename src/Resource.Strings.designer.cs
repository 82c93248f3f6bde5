#pragma warning disable 1591

namespace DroidApp {
    public partial class Resource {
        public class String {
            // aapt resource value: 0x7f0e015a
            public const int abc_action_bar_home_description = 2131624282;
            
            // aapt resource value: 0x7f0e015b
            public const int abc_action_bar_up_description = 2131624283;
            
            // aapt resource value: 0x7f0e015c
            public const int abc_action_menu_overflow_description = 2131624284;
            
            // aapt resource value: 0x7f0e015d
            public const int abc_action_mode_done = 2131624285;
            
            // aapt resource value: 0x7f0e015f
            public const int abc_activitychooserview_choose_application = 2131624287;
            
            // aapt resource value: 0x7f0e015e
            public const int abc_activity_chooser_view_see_all = 2131624286;
            
            // aapt resource value: 0x7f0e0160
            public const int abc_capital_off = 2131624288;
            
            // aapt resource value: 0x7f0e0161
            public const int abc_capital_on = 2131624289;
            
            // aapt resource value: 0x7f0e0162
            public const int abc_menu_alt_shortcut_label = 2131624290;
            
            // aapt resource value: 0x7f0e0163
            public const int abc_menu_ctrl_shortcut_label = 2131624291;
            
            // aapt resource value: 0x7f0e0164
            public const int abc_menu_delete_shortcut_label = 2131624292;
            
            // aapt resource value: 0x7f0e0165
            public const int abc_menu_enter_shortcut_label = 2131624293;
            
            // aapt resource value: 0x7f0e0166
            public const int abc_menu_function_shortcut_label = 2131624294;
            
            // aapt resource value: 0x7f0e0167
            public const int abc_menu_meta_shortcut_label = 2131624295;
            
            // aapt resource value: 0x7f0e0168
            public const int abc_menu_shift_shortcut_label = 2131624296;
            
            // aapt resource value: 0x7f0e0169
            public const int abc_menu_space_shortcut_label = 2131624297;
            
            // aapt resource value: 0x7f0e016a
            public const int abc_menu_sym_shortcut_label = 2131624298;
            
            // aapt resource value: 0x7f0e016b
            public const int abc_prepend_shortcut_label = 2131624299;
            
            // aapt resource value: 0x7f0e016d
            public const int abc_searchview_description_clear = 2131624301;
            
            // aapt resource value: 0x7f0e016e
            public const int abc_searchview_description_query = 2131624302;
            
            // aapt resource value: 0x7f0e016f
            public const int abc_searchview_description_search = 2131624303;
            
            // aapt resource value: 0x7f0e0170
            public const int abc_searchview_description_submit = 2131624304;
            
            // aapt resource value: 0x7f0e0171
            public const int abc_searchview_description_voice = 2131624305;
            
            // aapt resource value: 0x7f0e016c
            public const int abc_search_hint = 2131624300;
            
            // aapt resource value: 0x7f0e0172
            public const int abc_shareactionprovider_share_with = 2131624306;
            
            // aapt resource value: 0x7f0e0173
            public const int abc_shareactionprovider_share_with_application = 2131624307;
            
            // aapt resource value: 0x7f0e0174
            public const int abc_toolbar_collapse_description = 2131624308;
            
            // aapt resource value: 0x7f0e0000
            public const int AboutTitle = 2131623936;
            
            // aapt resource value: 0x7f0e0001
            public const int ActivityPrivacyPolicySection1 = 2131623937;
            
            // aapt resource value: 0x7f0e0002
            public const int ActivityPrivacyPolicySection2Text = 2131623938;
            
            // aapt resource value: 0x7f0e0003
            public const int ActivityPrivacyPolicySection2Text2 = 2131623939;
            
            // aapt resource value: 0x7f0e0004
            public const int ActivityPrivacyPolicySection2Title = 2131623940;
            
            // aapt resource value: 0x7f0e0005
            public const int ActivityPrivacyPolicySection3Text = 2131623941;
            
            // aapt resource value: 0x7f0e0006
            public const int ActivityPrivacyPolicySection3Title = 2131623942;
            
            // aapt resource value: 0x7f0e0007
            public const int ActivityPrivacyPolicySection4SubText = 2131623943;
            
            // aapt resource value: 0x7f0e0008
            public const int ActivityPrivacyPolicySection4SubTitle = 2131623944;
            
            // aapt resource value: 0x7f0e0009
            public const int ActivityPrivacyPolicySection4Text = 2131623945;
            
            // aapt resource value: 0x7f0e000a
            public const int ActivityPrivacyPolicySection4Title = 2131623946;
            
            // aapt resource value: 0x7f0e000b
            public const int ActivityPrivacyPolicySection5Text = 2131623947;
            
            // aapt resource value: 0x7f0e000c
            public const int ActivityPrivacyPolicySection6Headline = 2131623948;
            
            // aapt resource value: 0x7f0e000d
            public const int ActivityPrivacyPolicySection6SubHead = 2131623949;
            
            // aapt resource value: 0x7f0e000e
            public const int ActivityPrivacyPolicySection6Text1 = 2131623950;
            
            // aapt resource value: 0x7f0e000f
            public const int ActivityPrivacyPolicySection6Text2 = 2131623951;
            
            // aapt resource value: 0x7f0e0010
            public const int ActivityPrivacyPolicySectionLastModified = 2131623952;
            
            // aapt resource value: 0x7f0e0011
            public const int ActivityPrivacyPolicySectionMoreInfo = 2131623953;
            
            // aapt resource value: 0x7f0e0012
            public const int ActivityPrivacyPolicyTitle = 2131623954;
            
            // aapt resource value: 0x7f0e0013
            public const int AddDeviceIdActivityHint = 2131623955;
            
            // aapt resource value: 0x7f0e0014
            public const int AddDeviceIdActivityLableText = 2131623956;
            
            // aapt resource value: 0x7f0e0015
            public const int AddDeviceIdActivityTitle = 2131623957;
            
            // aapt resource value: 0x7f0e0016
            public const int AddDeviceIdActivityToastText = 2131623958;
            
            // aapt resource value: 0x7f0e0017
            public const int AddEmailActivityHint = 2131623959;
            
            // aapt resource value: 0x7f0e0018
            public const int AddEmailActivityLabelText = 2131623960;
            
            // aapt resource value: 0x7f0e0019
            public const int AddEmailActivityTitle = 2131623961;
            
            // aapt resource value: 0x7f0e001a
            public const int AddEmailActivityToastText = 2131623962;
            
            // aapt resource value: 0x7f0e001b
            public const int AddNewItemActivityAlertText1 = 2131623963;
            
            // aapt resource value: 0x7f0e001c
            public const int AddNewItemActivityBarcodeError = 2131623964;
            
            // aapt resource value: 0x7f0e001d
            public const int AddNewItemActivityBarcodeInputEmpty = 2131623965;
            
            // aapt resource value: 0x7f0e001e
            public const int AddNewItemActivityCodeError = 2131623966;
            
            // aapt resource value: 0x7f0e001f
            public const int AddNewItemActivityDatabaseContainsNoProducts = 2131623967;
            
            // aapt resource value: 0x7f0e0020
            public const int AddNewItemActivityHintQuantity = 2131623968;
            
            // aapt resource value: 0x7f0e0021
            public const int AddNewItemActivityItemSubmit = 2131623969;
            
            // aapt resource value: 0x7f0e0022
            public const int AddNewItemActivityMUnitError = 2131623970;
            
            // aapt resource value: 0x7f0e0023
            public const int AddNewItemActivityNameError = 2131623971;
            
            // aapt resource value: 0x7f0e0024
            public const int AddNewItemActivityOffline = 2131623972;
            
            // aapt resource value: 0x7f0e0025
            public const int AddNewItemActivityPBarcod = 2131623973;
            
            // aapt resource value: 0x7f0e0026
            public const int AddNewItemActivityPBarcodHint = 2131623974;
            
            // aapt resource value: 0x7f0e0027
            public const int AddNewItemActivityPCode = 2131623975;
            
            // aapt resource value: 0x7f0e0028
            public const int AddNewItemActivityPCodeHint = 2131623976;
            
            // aapt resource value: 0x7f0e0029
            public const int AddNewItemActivityPName = 2131623977;
            
            // aapt resource value: 0x7f0e002a
            public const int AddNewItemActivityPNameHint = 2131623978;
            
            // aapt resource value: 0x7f0e002b
            public const int AddNewItemActivityPOldQuantity = 2131623979;
            
            // aapt resource value: 0x7f0e002c
            public const int AddNewItemActivityPPrice = 2131623980;
            
            // aapt resource value: 0x7f0e002d
            public const int AddNewItemActivityPPriceHint = 2131623981;
            
            // aapt resource value: 0x7f0e002e
            public const int AddNewItemActivityPQuantity = 2131623982;
            
            // aapt resource value: 0x7f0e002f
            public const int AddNewItemActivityPriceError = 2131623983;
            
            // aapt resource value: 0x7f0e0030
            public const int AddNewItemActivityPriceFormatError = 2131623984;
            
            // aapt resource value: 0x7f0e0031
            public const int AddNewItemActivityScannerBottomText = 2131623985;
            
            // aapt resource value: 0x7f0e0032
            public const int AddNewItemActivityScannerTopText = 2131623986;
            
            // aapt resource value: 0x7f0e0036
            public const int AddNewItemActivitySnackbarAdded = 2131623990;
            
            // aapt resource value: 0x7f0e0033
            public const int AddNewItemActivitySnackBarErrors = 2131623987;
            
            // aapt resource value: 0x7f0e0034
            public const int AddNewItemActivitySnackBarItemAdded = 2131623988;
            
            // aapt resource value: 0x7f0e0037
            public const int AddNewItemActivitySnackbarNotFund = 2131623991;
            
            // aapt resource value: 0x7f0e0035
            public const int AddNewItemActivitySnackBarUpdated = 2131623989;
            
            // aapt resource value: 0x7f0e0038
            public const int AddNewItemActivityStockError = 2131623992;
            
            // aapt resource value: 0x7f0e0039
            public const int AddNewItemActivityStockFormatError = 2131623993;
            
            // aapt resource value: 0x7f0e003a
            public const int AddNewItemActivityTitle = 2131623994;
            
            // aapt resource value: 0x7f0e003b
            public const int AddNewItemActivityToastEnterBarcode = 2131623995;
            
            // aapt resource value: 0x7f0e003c
            public const int AddNewListActivityButton = 2131623996;
            
            // aapt resource value: 0x7f0e003d
            public const int AddNewListActivityHint = 2131623997;
            
            // aapt resource value: 0x7f0e003e
            public const int AddNewListActivityLabelText = 2131623998;
            
            // aapt resource value: 0x7f0e003f
            public const int AddNewListActivityListName = 2131623999;
            
            // aapt resource value: 0x7f0e0040
            public const int AddNewListActivityListSnackText = 2131624000;
            
            // aapt resource value: 0x7f0e0041
            public const int AddNewListActivityListSnackTextInvalidListName = 2131624001;
            
            // aapt resource value: 0x7f0e0042
            public const int AddNewListActivityTitle = 2131624002;
            
            // aapt resource value: 0x7f0e0043
            public const int AddNewListActivityUser = 2131624003;
            
            // aapt resource value: 0x7f0e0044
            public const int AdvancedSearchHeaderBarcode = 2131624004;
            
            // aapt resource value: 0x7f0e0045
            public const int AdvancedSearchHeaderPrice = 2131624005;
            
            // aapt resource value: 0x7f0e0046
            public const int AdvancedSearchHeaderProduct = 2131624006;
            
            // aapt resource value: 0x7f0e0047
            public const int AdvancedSearchHeaderQuantity = 2131624007;
            
            // aapt resource value: 0x7f0e0048
            public const int AdvancedSearchLoadData = 2131624008;
            
            // aapt resource value: 0x7f0e0049
            public const int AdvancedSearchLoadDataAction = 2131624009;
            
            // aapt resource value: 0x7f0e004a
            public const int AdvancedSearchLoadingListText = 2131624010;
            
            // aapt resource value: 0x7f0e004b
            public const int AdvancedSearchSwipeListViewMessage = 2131624011;
            
            // aapt resource value: 0x7f0e004c
            public const int AdvancedSearchToolbarTitle = 2131624012;
            
            // aapt resource value: 0x7f0e004d
            public const int AdvancedSearchToolbatText = 2131624013;
            
            // aapt resource value: 0x7f0e0175
            public const int appbar_scrolling_view_behavior = 2131624309;
            
            // aapt resource value: 0x7f0e004e
            public const int AppInfoText1 = 2131624014;
            
            // aapt resource value: 0x7f0e004f
            public const int AppInfoText1_1 = 2131624015;
            
            // aapt resource value: 0x7f0e0050
            public const int AppInfoText1_2 = 2131624016;
            
            // aapt resource value: 0x7f0e0051
            public const int AppInfoText1_3 = 2131624017;
            
            // aapt resource value: 0x7f0e0052
            public const int AppInfoText2 = 2131624018;
            
            // aapt resource value: 0x7f0e0053
            public const int AppInfoText3 = 2131624019;
            
            // aapt resource value: 0x7f0e0054
            public const int AppInfoText3_1 = 2131624020;
            
            // aapt resource value: 0x7f0e0055
            public const int AppInfoText3_1_1 = 2131624021;
            
            // aapt resource value: 0x7f0e0056
            public const int AppInfoText3_1_2 = 2131624022;
            
            // aapt resource value: 0x7f0e0057
            public const int AppInfoText3_1_3 = 2131624023;
            
            // aapt resource value: 0x7f0e0058
            public const int AppInfoText3_1_4 = 2131624024;
            
            // aapt resource value: 0x7f0e0059
            public const int AppInfoText3_1_5 = 2131624025;
            
            // aapt resource value: 0x7f0e005a
            public const int AppInfoText3_2 = 2131624026;
            
            // aapt resource value: 0x7f0e005b
            public const int AppInfoText3_2_1 = 2131624027;
            
            // aapt resource value: 0x7f0e005c
            public const int AppInfoText3_2_2 = 2131624028;
            
            // aapt resource value: 0x7f0e005d
            public const int AppInfoText3_2_3 = 2131624029;
            
            // aapt resource value: 0x7f0e005e
            public const int AppInfoText3_2_4 = 2131624030;
            
            // aapt resource value: 0x7f0e005f
            public const int AppInfoText3_2_5 = 2131624031;
            
            // aapt resource value: 0x7f0e0060
            public const int ApplicationName = 2131624032;
            
            // aapt resource value: 0x7f0e0176
            public const int bottom_sheet_behavior = 2131624310;
            
            // aapt resource value: 0x7f0e0177
            public const int character_counter_content_description = 2131624311;
            
            // aapt resource value: 0x7f0e0178
            public const int character_counter_pattern = 2131624312;
            
            // aapt resource value: 0x7f0e0179
            public const int close = 2131624313;
            
            // aapt resource value: 0x7f0e0061
            public const int ConfigureConnectionStringAlertDialogButton = 2131624033;
            
            // aapt resource value: 0x7f0e0062
            public const int ConfigureConnectionStringAlertDialogTitle = 2131624034;
            
            // aapt resource value: 0x7f0e0063
            public const int ConfigureConnectionStringAlertTitle = 2131624035;
            
            // aapt resource value: 0x7f0e0064
            public const int ConfigureConnectionStringButtonTest = 2131624036;
            
            // aapt resource value: 0x7f0e0065
            public const int ConfigureConnectionStringButtonText = 2131624037;
            
            // aapt resource value: 0x7f0e0066
            public const int ConfigureConnectionStringChooseServerType = 2131624038;
            
            // aapt resource value: 0x7f0e0067
            public const int ConfigureConnectionStringDBExample = 2131624039;
            
            // aapt resource value: 0x7f0e0068
            public const int ConfigureConnectionStringDBHint = 2131624040;
            
            // aapt resource value: 0x7f0e0069
            public const int ConfigureConnectionStringDBText = 2131624041;
            
            // aapt resource value: 0x7f0e006a
            public const int ConfigureConnectionStringIpExample = 2131624042;
            
            // aapt resource value: 0x7f0e006b
            public const int ConfigureConnectionStringIpHint = 2131624043;
            
            // aapt resource value: 0x7f0e006c
            public const int ConfigureConnectionStringIpText = 2131624044;
            
            // aapt resource value: 0x7f0e006d
            public const int ConfigureConnectionStringPassExample = 2131624045;
            
            // aapt resource value: 0x7f0e006e
            public const int ConfigureConnectionStringPassHint = 2131624046;
            
            // aapt resource value: 0x7f0e006f
            public const int ConfigureConnectionStringPassText = 2131624047;
            
            // aapt resource value: 0x7f0e0070
            public const int ConfigureConnectionStringSnackbarButton = 2131624048;
            
            // aapt resource value: 0x7f0e0071
            public const int ConfigureConnectionStringSnackbarError = 2131624049;
            
            // aapt resource value: 0x7f0e0072
            public const int ConfigureConnectionStringSnackbarText = 2131624050;
            
            // aapt resource value: 0x7f0e0073
            public const int ConfigureConnectionStringTitle = 2131624051;
            
            // aapt resource value: 0x7f0e0074
            public const int ConfigureConnectionStringToast = 2131624052;
            
            // aapt resource value: 0x7f0e0075
            public const int ConfigureConnectionStringUserExample = 2131624053;
            
            // aapt resource value: 0x7f0e0076
            public const int ConfigureConnectionStringUserHint = 2131624054;
            
            // aapt resource value: 0x7f0e0077
            public const int ConfigureConnectionStringUserText = 2131624055;
            
            // aapt resource value: 0x7f0e0078
            public const int ConfigureLocalToRemoteAlertText = 2131624056;
            
            // aapt resource value: 0x7f0e0079
            public const int ConfigureLocalToRemoteAlertTitle = 2131624057;
            
            // aapt resource value: 0x7f0e007a
            public const int ConfigureLocalToRemoteColumnDate = 2131624058;
            
            // aapt resource value: 0x7f0e007b
            public const int ConfigureLocalToRemoteColumnDeviceID = 2131624059;
            
            // aapt resource value: 0x7f0e007c
            public const int ConfigureLocalToRemoteColumnListName = 2131624060;
            
            // aapt resource value: 0x7f0e007d
            public const int ConfigureLocalToRemoteColumnPBarcode = 2131624061;
            
            // aapt resource value: 0x7f0e007e
            public const int ConfigureLocalToRemoteColumnPName = 2131624062;
            
            // aapt resource value: 0x7f0e007f
            public const int ConfigureLocalToRemoteColumnsTitle = 2131624063;
            
            // aapt resource value: 0x7f0e0080
            public const int ConfigureLocalToRemoteErrorText1 = 2131624064;
            
            // aapt resource value: 0x7f0e0082
            public const int ConfigureLocalToRemoteSelectTableText = 2131624066;
            
            // aapt resource value: 0x7f0e0081
            public const int ConfigureLocalToRemoteSQLTitle = 2131624065;
            
            // aapt resource value: 0x7f0e0083
            public const int ConfigureLocalToRemoteTableName = 2131624067;
            
            // aapt resource value: 0x7f0e0084
            public const int ConfigureLocalToRemoteTitle = 2131624068;
            
            // aapt resource value: 0x7f0e0085
            public const int ConfigureRemoteBarcodeField = 2131624069;
            
            // aapt resource value: 0x7f0e0086
            public const int ConfigureRemoteToLocalAlertButton = 2131624070;
            
            // aapt resource value: 0x7f0e0087
            public const int ConfigureRemoteToLocalAlertMessage = 2131624071;
            
            // aapt resource value: 0x7f0e0088
            public const int ConfigureRemoteToLocalAlertTitle = 2131624072;
            
            // aapt resource value: 0x7f0e0089
            public const int ConfigureRemoteToLocalCheckingConnection = 2131624073;
            
            // aapt resource value: 0x7f0e008a
            public const int ConfigureRemoteToLocalColumnMUnit = 2131624074;
            
            // aapt resource value: 0x7f0e008b
            public const int ConfigureRemoteToLocalColumnPBarcode = 2131624075;
            
            // aapt resource value: 0x7f0e008c
            public const int ConfigureRemoteToLocalColumnPName = 2131624076;
            
            // aapt resource value: 0x7f0e008d
            public const int ConfigureRemoteToLocalColumnPrice = 2131624077;
            
            // aapt resource value: 0x7f0e008e
            public const int ConfigureRemoteToLocalColumnQuantity = 2131624078;
            
            // aapt resource value: 0x7f0e008f
            public const int ConfigureRemoteToLocalColumnsTitle = 2131624079;
            
            // aapt resource value: 0x7f0e0090
            public const int ConfigureRemoteToLocalErrorText1 = 2131624080;
            
            // aapt resource value: 0x7f0e0091
            public const int ConfigureRemoteToLocalExceptionError1 = 2131624081;
            
            // aapt resource value: 0x7f0e0092
            public const int ConfigureRemoteToLocalExceptionError2 = 2131624082;
            
            // aapt resource value: 0x7f0e0093
            public const int ConfigureRemoteToLocalExceptionError3 = 2131624083;
            
            // aapt resource value: 0x7f0e0094
            public const int ConfigureRemoteToLocalExceptionError4 = 2131624084;
            
            // aapt resource value: 0x7f0e0097
            public const int ConfigureRemoteToLocalSelectTableText = 2131624087;
            
            // aapt resource value: 0x7f0e0095
            public const int ConfigureRemoteToLocalSQLIteTitle = 2131624085;
            
            // aapt resource value: 0x7f0e0096
            public const int ConfigureRemoteToLocalSQLTitle = 2131624086;
            
            // aapt resource value: 0x7f0e0098
            public const int ConfigureRemoteToLocalTableName = 2131624088;
            
            // aapt resource value: 0x7f0e0099
            public const int ConfigureRemoteToLocalTableName2 = 2131624089;
            
            // aapt resource value: 0x7f0e009a
            public const int ConfigureRemoteToLocalTitle = 2131624090;
            
            // aapt resource value: 0x7f0e017a
            public const int drawer_close = 2131624314;
            
            // aapt resource value: 0x7f0e017b
            public const int drawer_open = 2131624315;
            
            // aapt resource value: 0x7f0e009b
            public const int EditListNameActivityButton = 2131624091;
            
            // aapt resource value: 0x7f0e009c
            public const int EditListNameActivityListName = 2131624092;
            
            // aapt resource value: 0x7f0e009d
            public const int EditListNameActivityListSnackText = 2131624093;
            
            // aapt resource value: 0x7f0e009e
            public const int EditListNameActivityTitle = 2131624094;
            
            // aapt resource value: 0x7f0e009f
            public const int EditListNameActivityUser = 2131624095;
            
            // aapt resource value: 0x7f0e00a0
            public const int EditListNametActivityLabelText = 2131624096;
            
            // aapt resource value: 0x7f0e00a1
            public const int ExceptionEditListDataValidation1 = 2131624097;
            
            // aapt resource value: 0x7f0e00a2
            public const int ExceptionEditListDataValidation2 = 2131624098;
            
            // aapt resource value: 0x7f0e00a3
            public const int ExceptionEditListDataValidation3 = 2131624099;
            
            // aapt resource value: 0x7f0e00a4
            public const int ExceptionParametersAndColumns = 2131624100;
            
            // aapt resource value: 0x7f0e00a5
            public const int ExceptionWrongDataFormat = 2131624101;
            
            // aapt resource value: 0x7f0e00a6
            public const int ExportXMLActivityButtonExport = 2131624102;
            
            // aapt resource value: 0x7f0e00a7
            public const int ExportXMLActivityButtonImport = 2131624103;
            
            // aapt resource value: 0x7f0e00a8
            public const int ExportXMLActivityCantOpenFileText = 2131624104;
            
            // aapt resource value: 0x7f0e00a9
            public const int ExportXMLActivityDataEntered = 2131624105;
            
            // aapt resource value: 0x7f0e00aa
            public const int ExportXMLActivityErrorTitle = 2131624106;
            
            // aapt resource value: 0x7f0e00ab
            public const int ExportXMLActivityFileName = 2131624107;
            
            // aapt resource value: 0x7f0e00ac
            public const int ExportXMLActivityFileNameError = 2131624108;
            
            // aapt resource value: 0x7f0e00ad
            public const int ExportXMLActivityFileNameHint = 2131624109;
            
            // aapt resource value: 0x7f0e00ae
            public const int ExportXMLActivityFileNotFund = 2131624110;
            
            // aapt resource value: 0x7f0e00af
            public const int ExportXMLActivitySaveSuccess = 2131624111;
            
            // aapt resource value: 0x7f0e00b0
            public const int ExportXMLActivitySelectFile = 2131624112;
            
            // aapt resource value: 0x7f0e00b1
            public const int ExportXMLActivitySelectFileError = 2131624113;
            
            // aapt resource value: 0x7f0e00b2
            public const int ExportXMLActivitySubtitle1 = 2131624114;
            
            // aapt resource value: 0x7f0e00b3
            public const int ExportXMLActivitySubtitle2 = 2131624115;
            
            // aapt resource value: 0x7f0e00b4
            public const int ExportXMLActivityTitle = 2131624116;
            
            // aapt resource value: 0x7f0e017c
            public const int fab_transformation_scrim_behavior = 2131624316;
            
            // aapt resource value: 0x7f0e017d
            public const int fab_transformation_sheet_behavior = 2131624317;
            
            // aapt resource value: 0x7f0e00bf
            public const int FileManagerDirectoryCreated = 2131624127;
            
            // aapt resource value: 0x7f0e00c0
            public const int FileManagerNewDirectoryDialogHint = 2131624128;
            
            // aapt resource value: 0x7f0e00c1
            public const int FileManagerNewDirectoryDialogTitle = 2131624129;
            
            // aapt resource value: 0x7f0e00c2
            public const int FileManagerSelectDirectory = 2131624130;
            
            // aapt resource value: 0x7f0e00c3
            public const int FileManagerSelectedFileWrong = 2131624131;
            
            // aapt resource value: 0x7f0e00c4
            public const int FileManagerTitleSelectDirectory = 2131624132;
            
            // aapt resource value: 0x7f0e00c5
            public const int FileManagerTitleSelectFile = 2131624133;
            
            // aapt resource value: 0x7f0e00c6
            public const int Flash = 2131624134;
            
            // aapt resource value: 0x7f0e00b5
            public const int FQAAnswer1 = 2131624117;
            
            // aapt resource value: 0x7f0e00b6
            public const int FQAAnswer2 = 2131624118;
            
            // aapt resource value: 0x7f0e00b7
            public const int FQAAnswer3 = 2131624119;
            
            // aapt resource value: 0x7f0e00b8
            public const int FQAAnswer4 = 2131624120;
            
            // aapt resource value: 0x7f0e00b9
            public const int FQAAnswer5 = 2131624121;
            
            // aapt resource value: 0x7f0e00ba
            public const int FQAQuestion1 = 2131624122;
            
            // aapt resource value: 0x7f0e00bb
            public const int FQAQuestion2 = 2131624123;
            
            // aapt resource value: 0x7f0e00bc
            public const int FQAQuestion3 = 2131624124;
            
            // aapt resource value: 0x7f0e00bd
            public const int FQAQuestion4 = 2131624125;
            
            // aapt resource value: 0x7f0e00be
            public const int FQAQuestion5 = 2131624126;
            
            // aapt resource value: 0x7f0e017e
            public const int fragment2Barcode = 2131624318;
            
            // aapt resource value: 0x7f0e0197
            public const int fragment2bDescription = 2131624343;
            
            // aapt resource value: 0x7f0e0198
            public const int fragment2bInstructionsButton = 2131624344;
            
            // aapt resource value: 0x7f0e0199
            public const int fragment2bLoadFileButton = 2131624345;
            
            // aapt resource value: 0x7f0e019a
            public const int fragment2bSelectFileButton = 2131624346;
            
            // aapt resource value: 0x7f0e019b
            public const int fragment2bTitle = 2131624347;
            
            // aapt resource value: 0x7f0e017f
            public const int fragment2ButtonSwitchCSV = 2131624319;
            
            // aapt resource value: 0x7f0e0180
            public const int fragment2ButtonSwitchForm = 2131624320;
            
            // aapt resource value: 0x7f0e0181
            public const int fragment2ButttonMoreText = 2131624321;
            
            // aapt resource value: 0x7f0e0182
            public const int fragment2ButttonText = 2131624322;
            
            // aapt resource value: 0x7f0e0183
            public const int fragment2CSVBadCSV = 2131624323;
            
            // aapt resource value: 0x7f0e0184
            public const int fragment2CSVButton = 2131624324;
            
            // aapt resource value: 0x7f0e0185
            public const int fragment2CSVLine1 = 2131624325;
            
            // aapt resource value: 0x7f0e0186
            public const int fragment2CSVLine2 = 2131624326;
            
            // aapt resource value: 0x7f0e0187
            public const int fragment2CSVLine3 = 2131624327;
            
            // aapt resource value: 0x7f0e0188
            public const int fragment2CSVLine4 = 2131624328;
            
            // aapt resource value: 0x7f0e0189
            public const int fragment2CSVProducts1 = 2131624329;
            
            // aapt resource value: 0x7f0e018a
            public const int fragment2CSVProducts2 = 2131624330;
            
            // aapt resource value: 0x7f0e018b
            public const int fragment2CSVSubtitle = 2131624331;
            
            // aapt resource value: 0x7f0e018c
            public const int fragment2CSVSubtitleText = 2131624332;
            
            // aapt resource value: 0x7f0e018d
            public const int fragment2CSVText = 2131624333;
            
            // aapt resource value: 0x7f0e018e
            public const int fragment2MainTitle = 2131624334;
            
            // aapt resource value: 0x7f0e018f
            public const int fragment2ProductCode = 2131624335;
            
            // aapt resource value: 0x7f0e0190
            public const int fragment2ProductMUnit = 2131624336;
            
            // aapt resource value: 0x7f0e0191
            public const int fragment2ProductName = 2131624337;
            
            // aapt resource value: 0x7f0e0192
            public const int fragment2ProductPrice = 2131624338;
            
            // aapt resource value: 0x7f0e0193
            public const int fragment2ProductQuantity = 2131624339;
            
            // aapt resource value: 0x7f0e0194
            public const int fragment2Title = 2131624340;
            
            // aapt resource value: 0x7f0e0195
            public const int fragment2Toast1 = 2131624341;
            
            // aapt resource value: 0x7f0e0196
            public const int fragment2Toast2 = 2131624342;
            
            // aapt resource value: 0x7f0e019c
            public const int fragment3ErrorMessage2 = 2131624348;
            
            // aapt resource value: 0x7f0e019d
            public const int fragment3ErrorTitle = 2131624349;
            
            // aapt resource value: 0x7f0e019e
            public const int fragment3HintBoxText = 2131624350;
            
            // aapt resource value: 0x7f0e019f
            public const int fragment3HintBoxTitle = 2131624351;
            
            // aapt resource value: 0x7f0e01a0
            public const int fragment3LastSyncDate = 2131624352;
            
            // aapt resource value: 0x7f0e01a1
            public const int fragment3OkText = 2131624353;
            
            // aapt resource value: 0x7f0e01a2
            public const int fragment3SyncDateText = 2131624354;
            
            // aapt resource value: 0x7f0e01a3
            public const int fragment3SyncMessage = 2131624355;
            
            // aapt resource value: 0x7f0e01a4
            public const int fragment3SyncText = 2131624356;
            
            // aapt resource value: 0x7f0e01a5
            public const int fragment3Title = 2131624357;
            
            // aapt resource value: 0x7f0e00ca
            public const int FragmentAboutAppInfoSubTitle = 2131624138;
            
            // aapt resource value: 0x7f0e00cb
            public const int FragmentAboutCallSubTitle = 2131624139;
            
            // aapt resource value: 0x7f0e00cc
            public const int FragmentAboutCountry = 2131624140;
            
            // aapt resource value: 0x7f0e00ce
            public const int FragmentAboutFeedbackTitle = 2131624142;
            
            // aapt resource value: 0x7f0e00cd
            public const int FragmentAboutFQASubTitle = 2131624141;
            
            // aapt resource value: 0x7f0e00cf
            public const int FragmentAboutMailSubTitle = 2131624143;
            
            // aapt resource value: 0x7f0e00d0
            public const int FragmentAboutMoreInfoTitle = 2131624144;
            
            // aapt resource value: 0x7f0e00d1
            public const int FragmentAboutPolicy = 2131624145;
            
            // aapt resource value: 0x7f0e00d2
            public const int FragmentAboutReviewSubTitle = 2131624146;
            
            // aapt resource value: 0x7f0e00d3
            public const int FragmentAboutSupportLayoutTitle = 2131624147;
            
            // aapt resource value: 0x7f0e00d4
            public const int FragmentAboutTipsSubTitle = 2131624148;
            
            // aapt resource value: 0x7f0e00d5
            public const int FragmentAboutWebSubTitle = 2131624149;
            
            // aapt resource value: 0x7f0e01a6
            public const int fragmentErrorMessage1 = 2131624358;
            
            // aapt resource value: 0x7f0e01a7
            public const int fragmentSettingsAutoOpenKeyboard = 2131624359;
            
            // aapt resource value: 0x7f0e01a8
            public const int fragmentSettingsBarcodeInputType = 2131624360;
            
            // aapt resource value: 0x7f0e01a9
            public const int fragmentSettingsBarcodeTrimLength = 2131624361;
            
            // aapt resource value: 0x7f0e01aa
            public const int fragmentSettingsDataSourceText = 2131624362;
            
            // aapt resource value: 0x7f0e01ab
            public const int fragmentSettingsDataSourceTitle = 2131624363;
            
            // aapt resource value: 0x7f0e01ac
            public const int fragmentSettingsDeleteList = 2131624364;
            
            // aapt resource value: 0x7f0e01ad
            public const int fragmentSettingsDeleteListSwitchText = 2131624365;
            
            // aapt resource value: 0x7f0e01ae
            public const int fragmentSettingsDeleteListText = 2131624366;
            
            // aapt resource value: 0x7f0e01af
            public const int fragmentSettingsDeviceID = 2131624367;
            
            // aapt resource value: 0x7f0e01b0
            public const int fragmentSettingsDeviceIDSubtitle = 2131624368;
            
            // aapt resource value: 0x7f0e01b1
            public const int fragmentSettingsEmailSubtitle = 2131624369;
            
            // aapt resource value: 0x7f0e01b2
            public const int fragmentSettingsEnableGS1Text = 2131624370;
            
            // aapt resource value: 0x7f0e01b3
            public const int fragmentSettingsEnableGS1Title = 2131624371;
            
            // aapt resource value: 0x7f0e01b4
            public const int fragmentSettingsGS1Country = 2131624372;
            
            // aapt resource value: 0x7f0e01b5
            public const int fragmentSettingsKeepScreenOnSwitchText = 2131624373;
            
            // aapt resource value: 0x7f0e01b6
            public const int fragmentSettingsKeepScreenOnText = 2131624374;
            
            // aapt resource value: 0x7f0e01b7
            public const int fragmentSettingsLoadingPList = 2131624375;
            
            // aapt resource value: 0x7f0e01b8
            public const int fragmentSettingsLoadingPListSwitchText = 2131624376;
            
            // aapt resource value: 0x7f0e01b9
            public const int fragmentSettingsLoadingPListText = 2131624377;
            
            // aapt resource value: 0x7f0e01ba
            public const int fragmentSettingsMailHint = 2131624378;
            
            // aapt resource value: 0x7f0e01bb
            public const int fragmentSettingsProductEntryOption1 = 2131624379;
            
            // aapt resource value: 0x7f0e01bc
            public const int fragmentSettingsProductEntryOption2 = 2131624380;
            
            // aapt resource value: 0x7f0e01bd
            public const int fragmentSettingsProductEntryOption3 = 2131624381;
            
            // aapt resource value: 0x7f0e01be
            public const int fragmentSettingsProductSearchOption1 = 2131624382;
            
            // aapt resource value: 0x7f0e01bf
            public const int fragmentSettingsProductSearchOption2 = 2131624383;
            
            // aapt resource value: 0x7f0e01c0
            public const int fragmentSettingsProductSearchOption3 = 2131624384;
            
            // aapt resource value: 0x7f0e01c1
            public const int fragmentSettingsProductsEntrySubtitle = 2131624385;
            
            // aapt resource value: 0x7f0e01c4
            public const int fragmentSettingsSearchProductsSubtitle = 2131624388;
            
            // aapt resource value: 0x7f0e01c2
            public const int fragmentSettingsSQLSubtitle = 2131624386;
            
            // aapt resource value: 0x7f0e01c3
            public const int fragmentSettingsSQLText = 2131624387;
            
            // aapt resource value: 0x7f0e01c5
            public const int fragmentSettingsSumQuantityExport = 2131624389;
            
            // aapt resource value: 0x7f0e01c6
            public const int fragmentSettingsSyncSubtitle = 2131624390;
            
            // aapt resource value: 0x7f0e01c7
            public const int fragmentSettingsSyncText1 = 2131624391;
            
            // aapt resource value: 0x7f0e01c8
            public const int fragmentSettingsSyncText2 = 2131624392;
            
            // aapt resource value: 0x7f0e01c9
            public const int fragmentSettingsSyncText3 = 2131624393;
            
            // aapt resource value: 0x7f0e00c7
            public const int FragTabs1 = 2131624135;
            
            // aapt resource value: 0x7f0e00c8
            public const int FragTabs2 = 2131624136;
            
            // aapt resource value: 0x7f0e00c9
            public const int FragTabs3 = 2131624137;
            
            // aapt resource value: 0x7f0e01ca
            public const int google_app_id = 2131624394;
            
            // aapt resource value: 0x7f0e01cb
            public const int hide_bottom_view_on_scroll_behavior = 2131624395;
            
            // aapt resource value: 0x7f0e00d6
            public const int InstructionsActivityCSVLine1 = 2131624150;
            
            // aapt resource value: 0x7f0e00d7
            public const int InstructionsActivityCSVLine2 = 2131624151;
            
            // aapt resource value: 0x7f0e00d8
            public const int InstructionsActivityCSVLine3 = 2131624152;
            
            // aapt resource value: 0x7f0e00d9
            public const int InstructionsActivityCSVLine3Details = 2131624153;
            
            // aapt resource value: 0x7f0e00da
            public const int InstructionsActivityCSVNote1 = 2131624154;
            
            // aapt resource value: 0x7f0e00db
            public const int InstructionsActivityCSVNotes = 2131624155;
            
            // aapt resource value: 0x7f0e00dc
            public const int InstructionsActivityCSVText = 2131624156;
            
            // aapt resource value: 0x7f0e00dd
            public const int InstructionsActivityCSVTitle = 2131624157;
            
            // aapt resource value: 0x7f0e00de
            public const int InstructionsActivityExcelLine1 = 2131624158;
            
            // aapt resource value: 0x7f0e00df
            public const int InstructionsActivityExcelLine2 = 2131624159;
            
            // aapt resource value: 0x7f0e00e0
            public const int InstructionsActivityExcelLine2Details = 2131624160;
            
            // aapt resource value: 0x7f0e00e1
            public const int InstructionsActivityExcelNote1 = 2131624161;
            
            // aapt resource value: 0x7f0e00e2
            public const int InstructionsActivityExcelNotes = 2131624162;
            
            // aapt resource value: 0x7f0e00e3
            public const int InstructionsActivityExcelText = 2131624163;
            
            // aapt resource value: 0x7f0e00e4
            public const int InstructionsActivityExcelTitle = 2131624164;
            
            // aapt resource value: 0x7f0e00e5
            public const int InstructionsScreenIcon = 2131624165;
            
            // aapt resource value: 0x7f0e00e6
            public const int ItemListBarcode = 2131624166;
            
            // aapt resource value: 0x7f0e00e7
            public const int ItemListCode = 2131624167;
            
            // aapt resource value: 0x7f0e00e8
            public const int ItemListPrice = 2131624168;
            
            // aapt resource value: 0x7f0e00e9
            public const int ItemListQuantity = 2131624169;
            
            // aapt resource value: 0x7f0e00ea
            public const int KameraViewText = 2131624170;
            
            // aapt resource value: 0x7f0e00eb
            public const int ListDetailsActivityDeleteList = 2131624171;
            
            // aapt resource value: 0x7f0e00ec
            public const int ListDetailsActivityDeleteListAction = 2131624172;
            
            // aapt resource value: 0x7f0e00ed
            public const int ListDetailsActivityDeleteListAction2 = 2131624173;
            
            // aapt resource value: 0x7f0e00ee
            public const int ListDetailsActivityDeleteListTitle = 2131624174;
            
            // aapt resource value: 0x7f0e00ef
            public const int ListDetailsActivityModalText = 2131624175;
            
            // aapt resource value: 0x7f0e00f0
            public const int ListDetailsActivityToastError1 = 2131624176;
            
            // aapt resource value: 0x7f0e00f1
            public const int ListDetailsActivityToastError2 = 2131624177;
            
            // aapt resource value: 0x7f0e01cc
            public const int listItemProductCount = 2131624396;
            
            // aapt resource value: 0x7f0e01cd
            public const int list_view_default_empty_content = 2131624397;
            
            // aapt resource value: 0x7f0e00f2
            public const int LoadingText = 2131624178;
            
            // aapt resource value: 0x7f0e00f3
            public const int LocalToRemoteSyncAttachmentError = 2131624179;
            
            // aapt resource value: 0x7f0e00f4
            public const int LocalToRemoteSyncButtonCSV = 2131624180;
            
            // aapt resource value: 0x7f0e00f5
            public const int LocalToRemoteSyncButtonSync = 2131624181;
            
            // aapt resource value: 0x7f0e00fd
            public const int LocalToRemoteSyncCheckBox1 = 2131624189;
            
            // aapt resource value: 0x7f0e00fe
            public const int LocalToRemoteSyncCheckBox2 = 2131624190;
            
            // aapt resource value: 0x7f0e00ff
            public const int LocalToRemoteSyncCheckBox3 = 2131624191;
            
            // aapt resource value: 0x7f0e0100
            public const int LocalToRemoteSyncConnectionDataError = 2131624192;
            
            // aapt resource value: 0x7f0e00f6
            public const int LocalToRemoteSyncCSVHeader1 = 2131624182;
            
            // aapt resource value: 0x7f0e00f7
            public const int LocalToRemoteSyncCSVHeader2 = 2131624183;
            
            // aapt resource value: 0x7f0e00f8
            public const int LocalToRemoteSyncCSVHeader3 = 2131624184;
            
            // aapt resource value: 0x7f0e00f9
            public const int LocalToRemoteSyncCSVHeader4 = 2131624185;
            
            // aapt resource value: 0x7f0e00fa
            public const int LocalToRemoteSyncCSVHeader5 = 2131624186;
            
            // aapt resource value: 0x7f0e00fb
            public const int LocalToRemoteSyncCSVHeader6 = 2131624187;
            
            // aapt resource value: 0x7f0e00fc
            public const int LocalToRemoteSyncCSVHeader7 = 2131624188;
            
            // aapt resource value: 0x7f0e0101
            public const int LocalToRemoteSyncDataTransferError = 2131624193;
            
            // aapt resource value: 0x7f0e0102
            public const int LocalToRemoteSyncDataTransferText = 2131624194;
            
            // aapt resource value: 0x7f0e0103
            public const int LocalToRemoteSyncEmptyList = 2131624195;
            
            // aapt resource value: 0x7f0e0104
            public const int LocalToRemoteSyncMailPart1 = 2131624196;
            
            // aapt resource value: 0x7f0e0105
            public const int LocalToRemoteSyncMailPart2 = 2131624197;
            
            // aapt resource value: 0x7f0e0106
            public const int LocalToRemoteSyncSelectFileType = 2131624198;
            
            // aapt resource value: 0x7f0e0107
            public const int LocalToRemoteSyncTextBox1Text = 2131624199;
            
            // aapt resource value: 0x7f0e0108
            public const int LocalToRemoteSyncTextBox1Title = 2131624200;
            
            // aapt resource value: 0x7f0e0109
            public const int LocalToRemoteSyncTextBox2Text = 2131624201;
            
            // aapt resource value: 0x7f0e010a
            public const int LocalToRemoteSyncTextBox2Title = 2131624202;
            
            // aapt resource value: 0x7f0e010b
            public const int LocalToRemoteSyncTitle = 2131624203;
            
            // aapt resource value: 0x7f0e010c
            public const int LocalToRemoteSyncToastTextPart1 = 2131624204;
            
            // aapt resource value: 0x7f0e010d
            public const int LocalToRemoteSyncToastTextPart2 = 2131624205;
            
            // aapt resource value: 0x7f0e010e
            public const int LocalToRemoteSyncTransferdFilesText1 = 2131624206;
            
            // aapt resource value: 0x7f0e010f
            public const int LocalToRemoteSyncTransferdFilesText2 = 2131624207;
            
            // aapt resource value: 0x7f0e01ce
            public const int mainActivityExitText = 2131624398;
            
            // aapt resource value: 0x7f0e01cf
            public const int mainActivityNegativeButtonText = 2131624399;
            
            // aapt resource value: 0x7f0e01d0
            public const int mainActivityPositiveButtonText = 2131624400;
            
            // aapt resource value: 0x7f0e0110
            public const int Menu1 = 2131624208;
            
            // aapt resource value: 0x7f0e0111
            public const int Menu2 = 2131624209;
            
            // aapt resource value: 0x7f0e0112
            public const int Menu3 = 2131624210;
            
            // aapt resource value: 0x7f0e0113
            public const int Menu4 = 2131624211;
            
            // aapt resource value: 0x7f0e0114
            public const int Menu5 = 2131624212;
            
            // aapt resource value: 0x7f0e0115
            public const int Menu6 = 2131624213;
            
            // aapt resource value: 0x7f0e0116
            public const int Menu7 = 2131624214;
            
            // aapt resource value: 0x7f0e0117
            public const int Menu8 = 2131624215;
            
            // aapt resource value: 0x7f0e0118
            public const int MenuSub1 = 2131624216;
            
            // aapt resource value: 0x7f0e0119
            public const int MenuSubTitle = 2131624217;
            
            // aapt resource value: 0x7f0e011a
            public const int Menu_items = 2131624218;
            
            // aapt resource value: 0x7f0e01d1
            public const int mjera_prompt = 2131624401;
            
            // aapt resource value: 0x7f0e01d2
            public const int modalCheckDataText = 2131624402;
            
            // aapt resource value: 0x7f0e01d3
            public const int modalFileManagerNoStoragePermissionText = 2131624403;
            
            // aapt resource value: 0x7f0e01d4
            public const int modalFileManagerText = 2131624404;
            
            // aapt resource value: 0x7f0e011b
            public const int ModalLoadingData = 2131624219;
            
            // aapt resource value: 0x7f0e011c
            public const int ModalLoadingDataTitle = 2131624220;
            
            // aapt resource value: 0x7f0e01d5
            public const int mtrl_chip_close_icon_content_description = 2131624405;
            
            // aapt resource value: 0x7f0e011d
            public const int NewAppBannerButton = 2131624221;
            
            // aapt resource value: 0x7f0e011e
            public const int NewAppBannerText = 2131624222;
            
            // aapt resource value: 0x7f0e011f
            public const int NewAppBannerTitle = 2131624223;
            
            // aapt resource value: 0x7f0e01d6
            public const int next = 2131624406;
            
            // aapt resource value: 0x7f0e0120
            public const int NoCameraPermissionToastText = 2131624224;
            
            // aapt resource value: 0x7f0e01d7
            public const int on_demand_manual_button_busy = 2131624407;
            
            // aapt resource value: 0x7f0e01d8
            public const int on_demand_manual_button_idle = 2131624408;
            
            // aapt resource value: 0x7f0e01d9
            public const int password_toggle_content_description = 2131624409;
            
            // aapt resource value: 0x7f0e01da
            public const int path_password_eye = 2131624410;
            
            // aapt resource value: 0x7f0e01db
            public const int path_password_eye_mask_strike_through = 2131624411;
            
            // aapt resource value: 0x7f0e01dc
            public const int path_password_eye_mask_visible = 2131624412;
            
            // aapt resource value: 0x7f0e01dd
            public const int path_password_strike_through = 2131624413;
            
            // aapt resource value: 0x7f0e01de
            public const int popup3Menu1 = 2131624414;
            
            // aapt resource value: 0x7f0e01df
            public const int popup3Menu2 = 2131624415;
            
            // aapt resource value: 0x7f0e01e0
            public const int popupMenu1 = 2131624416;
            
            // aapt resource value: 0x7f0e01e1
            public const int popupMenu2 = 2131624417;
            
            // aapt resource value: 0x7f0e01e2
            public const int popupMenu3 = 2131624418;
            
            // aapt resource value: 0x7f0e0121
            public const int RemoteToLocalEnterQuery = 2131624225;
            
            // aapt resource value: 0x7f0e0122
            public const int RemoteToLocalQueryStructureButton = 2131624226;
            
            // aapt resource value: 0x7f0e0123
            public const int RemoteToLocalSqlButton = 2131624227;
            
            // aapt resource value: 0x7f0e0124
            public const int RemoteToLocalStructureLoaded = 2131624228;
            
            // aapt resource value: 0x7f0e0125
            public const int RemoteToLocalTableButton = 2131624229;
            
            // aapt resource value: 0x7f0e01e3
            public const int searchPopupMenu1 = 2131624419;
            
            // aapt resource value: 0x7f0e01e4
            public const int searchPopupMenu2 = 2131624420;
            
            // aapt resource value: 0x7f0e01e5
            public const int searchPopupMenu3 = 2131624421;
            
            // aapt resource value: 0x7f0e01e6
            public const int search_menu_title = 2131624422;
            
            // aapt resource value: 0x7f0e0126
            public const int SkenerViewText = 2131624230;
            
            // aapt resource value: 0x7f0e01e7
            public const int skip = 2131624423;
            
            // aapt resource value: 0x7f0e01e8
            public const int slide_1_desc = 2131624424;
            
            // aapt resource value: 0x7f0e01e9
            public const int slide_1_title = 2131624425;
            
            // aapt resource value: 0x7f0e01ea
            public const int slide_2_desc = 2131624426;
            
            // aapt resource value: 0x7f0e01eb
            public const int slide_2_title = 2131624427;
            
            // aapt resource value: 0x7f0e01ec
            public const int slide_3_desc = 2131624428;
            
            // aapt resource value: 0x7f0e01ed
            public const int slide_3_title = 2131624429;
            
            // aapt resource value: 0x7f0e01ee
            public const int slide_4_desc = 2131624430;
            
            // aapt resource value: 0x7f0e01ef
            public const int slide_4_title = 2131624431;
            
            // aapt resource value: 0x7f0e0127
            public const int SplashActivityText = 2131624231;
            
            // aapt resource value: 0x7f0e0128
            public const int SqlExportAbilityExpires = 2131624232;
            
            // aapt resource value: 0x7f0e0129
            public const int SqlImportAbilityExpires = 2131624233;
            
            // aapt resource value: 0x7f0e01f0
            public const int start = 2131624432;
            
            // aapt resource value: 0x7f0e01f1
            public const int status_bar_notification_info_overflow = 2131624433;
            
            // aapt resource value: 0x7f0e01f2
            public const int step = 2131624434;
            
            // aapt resource value: 0x7f0e012a
            public const int TipkovnicaViewText = 2131624234;
            
            // aapt resource value: 0x7f0e012b
            public const int TipsText1 = 2131624235;
            
            // aapt resource value: 0x7f0e012c
            public const int TipsText2 = 2131624236;
            
            // aapt resource value: 0x7f0e012d
            public const int ToastRemoteDatabaseError = 2131624237;
            
            // aapt resource value: 0x7f0e01f3
            public const int trial_message = 2131624435;
            
            // aapt resource value: 0x7f0e01f4
            public const int trial_message_caption = 2131624436;
            
            // aapt resource value: 0x7f0e012e
            public const int ViewConnectionStringAlertButton = 2131624238;
            
            // aapt resource value: 0x7f0e012f
            public const int ViewConnectionStringAlertText1 = 2131624239;
            
            // aapt resource value: 0x7f0e0130
            public const int ViewConnectionStringAlertTitle = 2131624240;
            
            // aapt resource value: 0x7f0e0131
            public const int ViewConnectionStringDBNameHint = 2131624241;
            
            // aapt resource value: 0x7f0e0132
            public const int ViewConnectionStringDBNameSubtitle = 2131624242;
            
            // aapt resource value: 0x7f0e0133
            public const int ViewConnectionStringIpHint = 2131624243;
            
            // aapt resource value: 0x7f0e0134
            public const int ViewConnectionStringIpSubtitle = 2131624244;
            
            // aapt resource value: 0x7f0e0135
            public const int ViewConnectionStringPassHint = 2131624245;
            
            // aapt resource value: 0x7f0e0136
            public const int ViewConnectionStringPassSubtitle = 2131624246;
            
            // aapt resource value: 0x7f0e0137
            public const int ViewConnectionStringSnackbar = 2131624247;
            
            // aapt resource value: 0x7f0e0138
            public const int ViewConnectionStringSnackbarButton = 2131624248;
            
            // aapt resource value: 0x7f0e0139
            public const int ViewConnectionStringTitle = 2131624249;
            
            // aapt resource value: 0x7f0e013a
            public const int ViewConnectionStringUserHint = 2131624250;
            
            // aapt resource value: 0x7f0e013b
            public const int ViewConnectionStringUserSubtitle = 2131624251;
            
            // aapt resource value: 0x7f0e0140
            public const int ViewLocalToRemoteSettingsAlertDialogButton = 2131624256;
            
            // aapt resource value: 0x7f0e0141
            public const int ViewLocalToRemoteSettingsAlertDialogTitle = 2131624257;
            
            // aapt resource value: 0x7f0e0142
            public const int ViewLocalToRemoteSettingsAlertTitle = 2131624258;
            
            // aapt resource value: 0x7f0e0143
            public const int ViewLocalToRemoteSettingsErrorMessage1 = 2131624259;
            
            // aapt resource value: 0x7f0e0144
            public const int ViewLocalToRemoteSettingsIntentTitle = 2131624260;
            
            // aapt resource value: 0x7f0e014c
            public const int ViewLocalToRemoteSettingsSnackbar = 2131624268;
            
            // aapt resource value: 0x7f0e014d
            public const int ViewLocalToRemoteSettingsSnackbarButton = 2131624269;
            
            // aapt resource value: 0x7f0e0145
            public const int ViewLocalToRemoteSettingsSQLItemCode = 2131624261;
            
            // aapt resource value: 0x7f0e0148
            public const int ViewLocalToRemoteSettingsSQLiteTableBarcode = 2131624264;
            
            // aapt resource value: 0x7f0e0149
            public const int ViewLocalToRemoteSettingsSQLiteTableName = 2131624265;
            
            // aapt resource value: 0x7f0e014a
            public const int ViewLocalToRemoteSettingsSQLiteTableQuantitiy = 2131624266;
            
            // aapt resource value: 0x7f0e014b
            public const int ViewLocalToRemoteSettingsSQLiteText = 2131624267;
            
            // aapt resource value: 0x7f0e0146
            public const int ViewLocalToRemoteSettingsSQLTableTitle = 2131624262;
            
            // aapt resource value: 0x7f0e0147
            public const int ViewLocalToRemoteSettingsSQLText = 2131624263;
            
            // aapt resource value: 0x7f0e014e
            public const int ViewLocalToRemoteSettingsTitle = 2131624270;
            
            // aapt resource value: 0x7f0e013c
            public const int ViewLocalToRemoteSQLErrorText = 2131624252;
            
            // aapt resource value: 0x7f0e013d
            public const int ViewLocalToRemoteSQLFilesSavedToastText = 2131624253;
            
            // aapt resource value: 0x7f0e013e
            public const int ViewLocalToRemoteSQLNoStoragePermissionToastText = 2131624254;
            
            // aapt resource value: 0x7f0e013f
            public const int ViewLocalToRemoteSQLText = 2131624255;
            
            // aapt resource value: 0x7f0e014f
            public const int ViewLocalToRemoteTableText = 2131624271;
            
            // aapt resource value: 0x7f0e0150
            public const int ViewRemoteToLocalSettingsActivityColumnCode = 2131624272;
            
            // aapt resource value: 0x7f0e0151
            public const int ViewRemoteToLocalSettingsActivityColumnMUnit = 2131624273;
            
            // aapt resource value: 0x7f0e0152
            public const int ViewRemoteToLocalSettingsActivityColumnPBarcode = 2131624274;
            
            // aapt resource value: 0x7f0e0153
            public const int ViewRemoteToLocalSettingsActivityColumnPName = 2131624275;
            
            // aapt resource value: 0x7f0e0154
            public const int ViewRemoteToLocalSettingsActivityColumnPrice = 2131624276;
            
            // aapt resource value: 0x7f0e0155
            public const int ViewRemoteToLocalSettingsActivityColumnQuantity = 2131624277;
            
            // aapt resource value: 0x7f0e0157
            public const int ViewRemoteToLocalSettingsActivitySQLiteText = 2131624279;
            
            // aapt resource value: 0x7f0e0156
            public const int ViewRemoteToLocalSettingsActivitySQLText = 2131624278;
            
            // aapt resource value: 0x7f0e0158
            public const int ViewRemoteToLocalSettingsActivityTableName = 2131624280;
            
            // aapt resource value: 0x7f0e0159
            public const int ViewRemoteToLocalSettingsActivityTitle = 2131624281;
            
            // aapt resource value: 0x7f0e01f5
            public const int AlertText = 2131624437;
            
            // aapt resource value: 0x7f0e01f6
            public const int AlertTitle = 2131624438;
            
            // aapt resource value: 0x7f0e01f7
            public const int AppDeniedWriteExternalStoragePermission = 2131624439;
            
            // aapt resource value: 0x7f0e01f8
            public const int Barcode1Dimension = 2131624440;
            
            // aapt resource value: 0x7f0e01f9
            public const int Barcode2Dimension = 2131624441;
            
            // aapt resource value: 0x7f0e01fa
            public const int BarcodeType = 2131624442;
            
            // aapt resource value: 0x7f0e01fb
            public const int ConfigureRemoteToLocal_ERROR_1_Message_Database_Not_Found = 2131624443;
            
            // aapt resource value: 0x7f0e01fc
            public const int ConfigureRemoteToLocal_ERROR_1_Message_Not_Found = 2131624444;
            
            // aapt resource value: 0x7f0e01fd
            public const int ConfigureRemoteToLocal_ERROR_1_Message_Not_IP = 2131624445;
            
            // aapt resource value: 0x7f0e01fe
            public const int ConfigureRemoteToLocal_ERROR_1_Message_Not_Loged = 2131624446;
            
            // aapt resource value: 0x7f0e01ff
            public const int ConfigureRemoteToLocal_ERROR_1_Message_XML_Error = 2131624447;
            
            // aapt resource value: 0x7f0e0200
            public const int ConfigureRemoteToLocal_ERROR_2_Message = 2131624448;
            
            // aapt resource value: 0x7f0e0201
            public const int ConfigureRemoteToLocal_ERROR_2_Title = 2131624449;
            
            // aapt resource value: 0x7f0e0202
            public const int ConfigureRemoteToLocal_ERROR_Message_1 = 2131624450;
            
            // aapt resource value: 0x7f0e0203
            public const int ConfigureRemoteToLocal_ERROR_Message_2 = 2131624451;
            
            // aapt resource value: 0x7f0e0204
            public const int ConfigureRemoteToLocal_ERROR_Message_3 = 2131624452;
            
            // aapt resource value: 0x7f0e0205
            public const int Empty_name = 2131624453;
            
            // aapt resource value: 0x7f0e0206
            public const int FailText = 2131624454;
            
            // aapt resource value: 0x7f0e0207
            public const int Folder = 2131624455;
            
            // aapt resource value: 0x7f0e0208
            public const int GeneralErrorAlert = 2131624456;
            
            // aapt resource value: 0x7f0e0209
            public const int Generic_Ok = 2131624457;
            
            // aapt resource value: 0x7f0e020a
            public const int Invalid_email = 2131624458;
            
            // aapt resource value: 0x7f0e020b
            public const int LocalToRemoteSync_AdminNoticeLabelText = 2131624459;
            
            // aapt resource value: 0x7f0e020c
            public const int LocalToRemoteSync_KolTableHeader = 2131624460;
            
            // aapt resource value: 0x7f0e020d
            public const int MainMenuItemsTitle = 2131624461;
            
            // aapt resource value: 0x7f0e020e
            public const int Missing_info = 2131624462;
            
            // aapt resource value: 0x7f0e020f
            public const int NameText = 2131624463;
            
            // aapt resource value: 0x7f0e0210
            public const int New_inventory_def = 2131624464;
            
            // aapt resource value: 0x7f0e0211
            public const int NoFileManager = 2131624465;
            
            // aapt resource value: 0x7f0e0212
            public const int NoScannedItemsLabelText = 2131624466;
            
            // aapt resource value: 0x7f0e0213
            public const int NoStoragePermission = 2131624467;
            
            // aapt resource value: 0x7f0e0214
            public const int NoString = 2131624468;
            
            // aapt resource value: 0x7f0e0215
            public const int OkTextLabel = 2131624469;
            
            // aapt resource value: 0x7f0e0216
            public const int Page1Title = 2131624470;
            
            // aapt resource value: 0x7f0e0217
            public const int Page2Title = 2131624471;
            
            // aapt resource value: 0x7f0e0218
            public const int Page3Title = 2131624472;
            
            // aapt resource value: 0x7f0e0219
            public const int Page4Title = 2131624473;
            
            // aapt resource value: 0x7f0e021a
            public const int Page5Title = 2131624474;
            
            // aapt resource value: 0x7f0e021b
            public const int Page7Title = 2131624475;
            
            // aapt resource value: 0x7f0e021c
            public const int PleaseWaitLabelText = 2131624476;
            
            // aapt resource value: 0x7f0e021d
            public const int ProbleWiththeColumnNamesLabelText = 2131624477;
            
            // aapt resource value: 0x7f0e021e
            public const int QuantityText = 2131624478;
            
            // aapt resource value: 0x7f0e021f
            public const int SaveToFile_FM = 2131624479;
            
            // aapt resource value: 0x7f0e0220
            public const int SaveToFolder_FM = 2131624480;
            
            // aapt resource value: 0x7f0e0221
            public const int SelectFileText = 2131624481;
            
            // aapt resource value: 0x7f0e0222
            public const int SendMail_MessageBody_Part1 = 2131624482;
            
            // aapt resource value: 0x7f0e0223
            public const int SendMail_MessageBody_Part2 = 2131624483;
            
            // aapt resource value: 0x7f0e0224
            public const int Server_info = 2131624484;
            
            // aapt resource value: 0x7f0e0225
            public const int SyncingInfo_MessageBody_Part1 = 2131624485;
            
            // aapt resource value: 0x7f0e0226
            public const int SyncingInfo_MessageBody_Part2 = 2131624486;
            
            // aapt resource value: 0x7f0e0227
            public const int WrongFile = 2131624487;
            
            // aapt resource value: 0x7f0e0228
            public const int Wrong_character = 2131624488;
            
            // aapt resource value: 0x7f0e0229
            public const int YesString = 2131624489;
            
            // aapt resource value: 0x7f0e022a
            public const int alert_dialog_cancel_delete = 2131624490;
            
            // aapt resource value: 0x7f0e022b
            public const int alert_dialog_delete_button = 2131624491;
            
            // aapt resource value: 0x7f0e022c
            public const int alert_dialog_title = 2131624492;
            
            // aapt resource value: 0x7f0e022d
            public const int alert_ok = 2131624493;
            
            // aapt resource value: 0x7f0e022e
            public const int bar_code_not_found = 2131624494;
            
            // aapt resource value: 0x7f0e022f
            public const int cancel = 2131624495;
            
            // aapt resource value: 0x7f0e0230
            public const int checkIfEmptyString = 2131624496;
            
            // aapt resource value: 0x7f0e0231
            public const int configureConnection_error_loginFailUser = 2131624497;
            
            // aapt resource value: 0x7f0e0232
            public const int configureConnection_error_loginOpenDataBase = 2131624498;
            
            // aapt resource value: 0x7f0e0233
            public const int configureConnection_error_notConfigured = 2131624499;
            
            // aapt resource value: 0x7f0e0234
            public const int configureConnection_error_serverNetwork = 2131624500;
            
            // aapt resource value: 0x7f0e0235
            public const int configureConnection_error_serverNotFound = 2131624501;
            
            // aapt resource value: 0x7f0e0236
            public const int configureConnection_save_error_message = 2131624502;
            
            // aapt resource value: 0x7f0e0237
            public const int configureConnection_save_error_title = 2131624503;
            
            // aapt resource value: 0x7f0e0238
            public const int connectedSuccessfuly = 2131624504;
            
            // aapt resource value: 0x7f0e0239
            public const int connectionError = 2131624505;
            
            // aapt resource value: 0x7f0e023a
            public const int dataSaved = 2131624506;
            
            // aapt resource value: 0x7f0e023b
            public const int data_import_column_products = 2131624507;
            
            // aapt resource value: 0x7f0e023c
            public const int data_import_file_import_error = 2131624508;
            
            // aapt resource value: 0x7f0e023d
            public const int data_import_successfull = 2131624509;
            
            // aapt resource value: 0x7f0e023e
            public const int databaseEmpty = 2131624510;
            
            // aapt resource value: 0x7f0e023f
            public const int datetimelabel = 2131624511;
            
            // aapt resource value: 0x7f0e0240
            public const int dbError = 2131624512;
            
            // aapt resource value: 0x7f0e0241
            public const int deleteList = 2131624513;
            
            // aapt resource value: 0x7f0e0242
            public const int deleteListMessage = 2131624514;
            
            // aapt resource value: 0x7f0e0243
            public const int exit = 2131624515;
            
            // aapt resource value: 0x7f0e0244
            public const int exitMessage = 2131624516;
            
            // aapt resource value: 0x7f0e0245
            public const int fileNameExportXml = 2131624517;
            
            // aapt resource value: 0x7f0e0246
            public const int fileSavedAt_ExportXml = 2131624518;
            
            // aapt resource value: 0x7f0e0247
            public const int files_saved_label1 = 2131624519;
            
            // aapt resource value: 0x7f0e0248
            public const int generic_close_window = 2131624520;
            
            // aapt resource value: 0x7f0e0249
            public const int globalOK = 2131624521;
            
            // aapt resource value: 0x7f0e024a
            public const int global_data_input_message = 2131624522;
            
            // aapt resource value: 0x7f0e024b
            public const int input_invalid_barcode = 2131624523;
            
            // aapt resource value: 0x7f0e024c
            public const int input_invalid_item = 2131624524;
            
            // aapt resource value: 0x7f0e024d
            public const int input_number_format_decimal = 2131624525;
            
            // aapt resource value: 0x7f0e024e
            public const int instructionsDOT = 2131624526;
            
            // aapt resource value: 0x7f0e024f
            public const int instructionsFINISH = 2131624527;
            
            // aapt resource value: 0x7f0e0250
            public const int instructionsNEXT = 2131624528;
            
            // aapt resource value: 0x7f0e0251
            public const int instructionsNONE = 2131624529;
            
            // aapt resource value: 0x7f0e0252
            public const int instructionsSKIP = 2131624530;
            
            // aapt resource value: 0x7f0e0253
            public const int invalid_barcode = 2131624531;
            
            // aapt resource value: 0x7f0e0254
            public const int invalid_price = 2131624532;
            
            // aapt resource value: 0x7f0e0255
            public const int invalid_quantity = 2131624533;
            
            // aapt resource value: 0x7f0e0256
            public const int item_added = 2131624534;
            
            // aapt resource value: 0x7f0e0257
            public const int item_error_dialog = 2131624535;
            
            // aapt resource value: 0x7f0e0258
            public const int listEmpty = 2131624536;
            
            // aapt resource value: 0x7f0e0259
            public const int list_add_AddTitle = 2131624537;
            
            // aapt resource value: 0x7f0e025a
            public const int list_add_continiusIlegal = 2131624538;
            
            // aapt resource value: 0x7f0e025b
            public const int loading_title = 2131624539;
            
            // aapt resource value: 0x7f0e025c
            public const int mssql_database_virtual = 2131624540;
            
            // aapt resource value: 0x7f0e025d
            public const int mssql_login_error = 2131624541;
            
            // aapt resource value: 0x7f0e025e
            public const int mssql_login_failed = 2131624542;
            
            // aapt resource value: 0x7f0e025f
            public const int mssql_server_error = 2131624543;
            
            // aapt resource value: 0x7f0e0260
            public const int named_product_not_selected = 2131624544;
            
            // aapt resource value: 0x7f0e0261
            public const int new_product_form_fail_toast = 2131624545;
            
            // aapt resource value: 0x7f0e0262
            public const int new_product_form_success_toast = 2131624546;
            
            // aapt resource value: 0x7f0e0263
            public const int noOtpion = 2131624547;
            
            // aapt resource value: 0x7f0e0264
            public const int ok_Label = 2131624548;
            
            // aapt resource value: 0x7f0e0265
            public const int permissions_not_granted = 2131624549;
            
            // aapt resource value: 0x7f0e0266
            public const int permisson_denied = 2131624550;
            
            // aapt resource value: 0x7f0e0267
            public const int positiveBtn = 2131624551;
            
            // aapt resource value: 0x7f0e0268
            public const int prompt_deleteInventure = 2131624552;
            
            // aapt resource value: 0x7f0e0269
            public const int prompt_deleteInventureInfo = 2131624553;
            
            // aapt resource value: 0x7f0e026a
            public const int prompt_deleteList_button_No = 2131624554;
            
            // aapt resource value: 0x7f0e026b
            public const int prompt_deleteList_button_Yes = 2131624555;
            
            // aapt resource value: 0x7f0e026c
            public const int quErEs = 2131624556;
            
            // aapt resource value: 0x7f0e026d
            public const int scan_barcode_first = 2131624557;
            
            // aapt resource value: 0x7f0e026e
            public const int setImportXml = 2131624558;
            
            // aapt resource value: 0x7f0e026f
            public const int setSpace_ExportXml = 2131624559;
            
            // aapt resource value: 0x7f0e0270
            public const int snackbar_fill_inputs_text = 2131624560;
            
            // aapt resource value: 0x7f0e0271
            public const int snackbar_insert_success = 2131624561;
            
            // aapt resource value: 0x7f0e0272
            public const int snackbar_updated_success = 2131624562;
            
            // aapt resource value: 0x7f0e0273
            public const int sql17 = 2131624563;
            
            // aapt resource value: 0x7f0e0274
            public const int str_AndroidCameraPermissionDenied = 2131624564;
            
            // aapt resource value: 0x7f0e0275
            public const int str_EmptyBarcodeInput = 2131624565;
            
            // aapt resource value: 0x7f0e0276
            public const int str_IncorectDatabase = 2131624566;
            
            // aapt resource value: 0x7f0e0277
            public const int str_IncorectUser = 2131624567;
            
            // aapt resource value: 0x7f0e0278
            public const int str_OK = 2131624568;
            
            // aapt resource value: 0x7f0e0279
            public const int str_ProductNotFoundError = 2131624569;
            
            // aapt resource value: 0x7f0e027a
            public const int str_procesErrorNoResult = 2131624570;
            
            // aapt resource value: 0x7f0e027b
            public const int testConnection = 2131624571;
            
            // aapt resource value: 0x7f0e027c
            public const int userPassError = 2131624572;
            
            // aapt resource value: 0x7f0e027d
            public const int validation_number_format_quantity = 2131624573;
            
            // aapt resource value: 0x7f0e027e
            public const int yesOption = 2131624574;
            static String() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
    }
}
#pragma warning restore 1591
