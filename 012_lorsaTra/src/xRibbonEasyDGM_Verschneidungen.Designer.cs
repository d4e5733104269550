using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra
{
    public sealed class xRibbonEasyDGM_Verschneidungen : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xRibbonEasyDGM_Verschneidungen));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.sharedImageCollection1 = new DevExpress.Utils.SharedImageCollection(this.components);
            this.iVerschneidungAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iVerschneidungBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            this.iVerschneidungLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.iVerschneidungBerechnen = new DevExpress.XtraBars.BarButtonItem();
            this.iMengendefinitionAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iMengendefinitionLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.iAusgabeMengenliste = new DevExpress.XtraBars.BarButtonItem();
            this.iAusgabePrismenliste = new DevExpress.XtraBars.BarButtonItem();
            this.iAusgabePunktliste = new DevExpress.XtraBars.BarButtonItem();
            this.but_REPAIR_REB = new DevExpress.XtraBars.BarButtonItem();
            this.but_EXPORT_REB_42 = new DevExpress.XtraBars.BarButtonItem();
            this.but_REPAIR_REB_TOOL = new DevExpress.XtraBars.BarButtonItem();
            this.but_REPAIR_TRIANGLE_HULLS = new DevExpress.XtraBars.BarButtonItem();
            this.but_SET_HULLS_TOGETHER = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TEST_VOLUMEN = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TEST_VOLUMEN_2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAbrechenungsflaechenReport = new DevExpress.XtraBars.BarButtonItem();
            this.DGMRibbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupEasyDGMVolumen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupFlaechenberechnung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_FUNKTIONEN = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_TEST = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.DGMRibbonPageDruck = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupEasyDGMAusgabe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.dropDownPunktkonstruktionen = new DevExpress.XtraBars.PopupMenu(this.components);
            this.dropDownImportEasyDGM = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownPunktkonstruktionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownImportEasyDGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "cloud_upload_24.png");
            this.ribbonImageCollection.Images.SetKeyName(1, "code_click_24.png");
            this.ribbonImageCollection.Images.SetKeyName(2, "font_size_24.png");
            this.ribbonImageCollection.Images.SetKeyName(3, "time_machine_24.png");
            this.ribbonImageCollection.Images.SetKeyName(4, "webcam_24.png");
            this.ribbonImageCollection.Images.SetKeyName(5, "colorizing_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(6, "three_arrows_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(7, "show_elements_16x161.png");
            this.ribbonImageCollection.Images.SetKeyName(8, "speedometer_24.png");
            this.ribbonImageCollection.Images.SetKeyName(9, "opacity_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(10, "dice_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(11, "coding_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(12, "ink_fill_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(13, "hypercube_16x161.png");
            this.ribbonImageCollection.Images.SetKeyName(14, "lambda_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(15, "binary_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(16, "alien_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(17, "vector_data_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(18, "drill_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(19, "animation_office365_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(20, "bug_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(21, "batch_file_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(22, "ink_fill_16x16_gray.png");
            this.ribbonImageCollection.Images.SetKeyName(23, "filter_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(24, "command_prompt_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(25, "draw_square_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(26, "plumbus_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(27, "frontfacing_camera_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(28, "unique_data_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(29, "black_and_white_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(30, "console_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(31, "software_18x16.png");
            this.ribbonImageCollection.Images.SetKeyName(32, "hashtag_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(33, "eraser_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(34, "news_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(35, "profit_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(36, "standing_up_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(37, "more_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(38, "document_list_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(39, "killer_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(40, "show_header_and_footer_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(41, "sum_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(42, "keyboard_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(43, "virtual_keyboard_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(44, "md_file_export_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(45, "tab_document_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(46, "locator_map_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(47, "delete_list_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(48, "post_comment_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(49, "word_rtf_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(50, "random_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(51, "batch_file_dispatch_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(52, "targeting_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(53, "metallic_light_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(54, "celtic_cross_raw_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(55, "console_error_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(56, "bill_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(57, "jenkins_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(58, "3_d_solid_view_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(59, "export_app_settings_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(60, "dot_net_settings_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(61, "technical_support_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(62, "loudspeaker_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(63, "point_tool_station_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(64, "forbidden_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(65, "midi_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(66, "erase_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(67, "img_file_export_16x161.png");
            this.ribbonImageCollection.Images.SetKeyName(68, "bear_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(69, "2_in_1_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(70, "ink_area_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(71, "records_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(72, "greedy_fingers_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(73, "most_watched_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(74, "calculate_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(75, "clone_tool_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(76, "sql_balance_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(77, "sql_lock_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(78, "treat_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(79, "simulation_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(80, "export_chart_to_image_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(81, "pie_chart_add_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(82, "scatter_chart_add_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(83, "avatar_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(84, "food_16x161.png");
            this.ribbonImageCollection.Images.SetKeyName(85, "cat_auto_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(86, "thumbnails_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(87, "form_blue_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(88, "musical_key_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(89, "authors_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(90, "vault_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(91, "sac_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(92, "grades_16x161.png");
            this.ribbonImageCollection.Images.SetKeyName(93, "words_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(94, "editor_kit_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(95, "person_scale_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(96, "entities_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(97, "activity_tracker_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(98, "colour_chart_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(99, "sensor_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(100, "contract_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(101, "USB_16x161.png");
            this.ribbonImageCollection.Images.SetKeyName(102, "document_16x161.png");
            this.ribbonImageCollection.Images.SetKeyName(103, "services_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(104, "new_message_sending_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(105, "rgb_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(106, "drawers_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(107, "delete_message_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(108, "data_view_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(109, "white_board_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(110, "unpin_document_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(111, "cargo_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(112, "cassette_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(113, "synchronize_from_to_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(114, "view_16x161.png");
            this.ribbonImageCollection.Images.SetKeyName(115, "soundcloud_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(116, "data_flows_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(117, "ssh_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(118, "talk_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(119, "data_edit_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(120, "expense_report_16x161.png");
            this.ribbonImageCollection.Images.SetKeyName(121, "timetable_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(122, "pencil_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(123, "logistics_16x161.png");
            this.ribbonImageCollection.Images.SetKeyName(124, "bank_card_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(125, "boot_16x16.png");
            // 
            // ribbonImageCollectionLarge
            // 
            this.ribbonImageCollectionLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.ribbonImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollectionLarge.ImageStream")));
            this.ribbonImageCollectionLarge.Images.SetKeyName(0, "picture_down_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(1, "2_points_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(2, "connection_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(3, "g_codefile_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(4, "3_arrows_32x323.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(5, "clear_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(6, "betweenness_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(7, "counter_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(8, "header_footer_32x322.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(9, "darts_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(10, "history_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(11, "from_cloud_to_db_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(12, "xml_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(13, "music_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(14, "shortcut_key_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(15, "sd_card_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(16, "checkmark_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(17, "camera_shutter_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(18, "paint_area_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(19, "video_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(20, "table_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(21, "rio_de_janeiro_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(22, "hierarchy_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(23, "water_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(24, "file_edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(25, "pin_32x321.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(26, "grid_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(27, "marker_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(28, "remove_comment_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(29, "lock_active_paper_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(30, "rgb_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(31, "ink_tube_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(32, "synchronize_to_folder_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(33, "office_2013_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(34, "absolute_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(35, "new_post_box_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(36, "flask_data_access_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(37, "merge_stock_32x323.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(38, "content_editor_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(39, "electon_dot_js_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(40, "bullet_list_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(41, "loan_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(42, "resumption_of_work_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(43, "pinboard_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(44, "flask_checkbox_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(45, "shopping_balance_simulator_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(46, "plug_in_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(47, "data_supply_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(48, "edm_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(49, "search_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(50, "prediction_hat_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(51, "risk_cassette_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(52, "prices_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(53, "handwriting_mode_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(54, "read_and_edit_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(55, "dashboard_32x321.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(56, "flask_document_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(57, "powder_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(58, "brush_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(59, "magenta_document_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(60, "visible_form_area_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(61, "files_cloud_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(62, "water_form_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(63, "music_data_output_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(64, "exchange_request_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(65, "wheel_of_prices_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(66, "new_stock_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(67, "table_file_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(68, "find_remote_location_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(69, "document_registration_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(70, "bulleted_list_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(71, "ball_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(72, "scattered_scatter_chart_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(73, "marker_pin_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(74, "exchange_rate_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(75, "bullish_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(76, "dashboard_upload_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(77, "procent_increase_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(78, "ink_erace_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(79, "saxophone_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(80, "bottle_caps_fall_into_defense_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(81, "cat_auto_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(82, "spark_box_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(83, "technical_support_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(84, "email_settings_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(85, "wall_calendar_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(86, "gantt_chart_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(87, "property_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(88, "purchase_report_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(89, "opacity_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(90, "from_db_to_cloud_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(91, "cloud_computing_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(92, "connections_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(93, "diagram_real_time_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(94, "steal_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(95, "birthday_ballon_emoji_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(96, "cloud_refresh_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(97, "linked_location_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(98, "refresh_tool_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(99, "save_as_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(100, "imap_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(101, "live_stock_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(102, "angle_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(103, "hierarchical_data_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(104, "file_excel_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(105, "chat_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(106, "zoom_out_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(107, "law_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(108, "resident_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(109, "microphone_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(110, "checklist_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(111, "implementation_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(112, "book_shelf_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(113, "cheque_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(114, "add_database_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(115, "filter_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(116, "lake_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(117, "maintenance_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(118, "favorite_folder_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(119, "full_screen_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(120, "questionnaire_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(121, "proceed_with_filter_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(122, "processor_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(123, "exchange_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(124, "franks_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(125, "checked_checkbox_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(126, "stretch_both_sides_32x32.png");
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.Controller = this.barAndDockingController1;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Images = this.sharedImageCollection1;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.iVerschneidungAnlegen,
            this.iVerschneidungBearbeiten,
            this.iVerschneidungLoeschen,
            this.iVerschneidungBerechnen,
            this.iMengendefinitionAnlegen,
            this.iMengendefinitionLoeschen,
            this.iAusgabeMengenliste,
            this.iAusgabePrismenliste,
            this.iAusgabePunktliste,
            this.but_REPAIR_REB,
            this.but_EXPORT_REB_42,
            this.but_REPAIR_REB_TOOL,
            this.but_REPAIR_TRIANGLE_HULLS,
            this.but_SET_HULLS_TOGETHER,
            this.barButtonItem_TEST_VOLUMEN,
            this.barButtonItem_TEST_VOLUMEN_2,
            this.barButtonItemAbrechenungsflaechenReport});
            this.ribbonControl.LargeImages = this.sharedImageCollection1;
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 131;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.DGMRibbonPageStart,
            this.DGMRibbonPageDruck});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbonControl.Size = new System.Drawing.Size(845, 158);
            this.ribbonControl.Visible = false;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.AppearancesRibbon.PageHeader.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.barAndDockingController1.AppearancesRibbon.PageHeader.ForeColor = System.Drawing.Color.SteelBlue;
            this.barAndDockingController1.AppearancesRibbon.PageHeader.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.PageHeader.Options.UseForeColor = true;
            this.barAndDockingController1.AppearancesRibbon.PageHeaderHovered.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.barAndDockingController1.AppearancesRibbon.PageHeaderHovered.ForeColor = System.Drawing.Color.SteelBlue;
            this.barAndDockingController1.AppearancesRibbon.PageHeaderHovered.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.PageHeaderHovered.Options.UseForeColor = true;
            this.barAndDockingController1.AppearancesRibbon.PageHeaderSelected.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.barAndDockingController1.AppearancesRibbon.PageHeaderSelected.ForeColor = System.Drawing.Color.SteelBlue;
            this.barAndDockingController1.AppearancesRibbon.PageHeaderSelected.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.PageHeaderSelected.Options.UseForeColor = true;
            // 
            // sharedImageCollection1
            // 
            this.sharedImageCollection1.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("sharedImageCollection1.ImageSource.ImageStream")));
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(0, "dashboard_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(1, "diagram_real_time_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(2, "dashboard_upload_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(3, "time_machine_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(4, "cat_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(5, "file_edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(6, "colorizing_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(7, "linked_location_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(8, "coffee_time_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(9, "navigator_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(10, "read_and_edit_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(11, "edm_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(12, "day_off_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(13, "online_reputation_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(14, "coding_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(15, "cloud_upload_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(16, "defect_track_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(17, "2_points_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(18, "project_24204_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(19, "lambda_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(20, "alarm_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(21, "ink_fill_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(22, "binary_file_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(23, "audio_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(24, "pencil_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(25, "refresh_tool_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(26, "more_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(27, "3_arrows_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(28, "clone_tool_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(29, "angle_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(30, "fog_night_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(31, "sql_lock_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(32, "toolbox_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(33, "hypercube_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(34, "calculate_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(35, "opacity_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(36, "lock_active_paper_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(37, "picture_down_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(38, "low_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(39, "eraser_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(40, "connection_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(41, "vector_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(42, "black_and_white_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(43, "header_footer_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(44, "hierarchy_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(45, "git_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(46, "swap_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(47, "grid_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(48, "randomdotorg_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(49, "iso_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(50, "cmd_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(51, "remote_desktop_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(52, "rgb_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(53, "lollipop_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(54, "find_remote_location_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(55, "rio_de_janeiro_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(56, "pinboard_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(57, "frontfacing_camera_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(58, "ball_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(59, "afk_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(60, "find_envelope_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(61, "standing_up_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(62, "garbage_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(63, "clock_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(64, "sql_balance_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(65, "frontend_manager_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(66, "merge_rows_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(67, "technical_support_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(68, "sharepoint_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(69, "views_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(70, "key_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(71, "lock_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(72, "auto_balance_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(73, "resumption_of_work_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(74, "ink_tube_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(75, "view_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(76, "qr_code_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(77, "sensor_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(78, "flask_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(79, "teacher_assign_task_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(80, "transaction_list_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(81, "services_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(82, "venus_mars_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(83, "sac_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(84, "cross_reference_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(85, "ssh_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(86, "plumbus_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(87, "corporate_homepage_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(88, "telegram_app_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(89, "contact_group_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(90, "module_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(91, "colour_chart_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(92, "handwriting_mode_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(93, "csv_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(94, "delete_admin_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(95, "flask_markdown_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(96, "3d_documents_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(97, "flask_data_access_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(98, "shortcut_key_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(99, "ban_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(100, "alarm_clock_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(101, "flask_checkbox_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(102, "download_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(103, "allow_change_access_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(104, "show_element_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(105, "speech_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(106, "ink_area_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(107, "resident_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(108, "x_ray_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(109, "duplicate_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(110, "cog_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(111, "synchronize_from_to_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(112, "night_shift_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(113, "document_task_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(114, "available_updates_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(115, "astromind_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(116, "e_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(117, "loudspeaker_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(118, "marker_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(119, "document_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(120, "ink_fill_32x32_black.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(121, "speach_tablet_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(122, "ink_cloud_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(123, "frommain_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(124, "copyright_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(125, "share_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(126, "crosshairs_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(127, "bulleted_list_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(128, "point_tool_station_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(129, "table_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(130, "technology_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(131, "software_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(132, "arrow_down_and_left_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(133, "word_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(134, "tornado_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(135, "math___integral_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(136, "course_builder_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(137, "sd_card_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(138, "goal_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(139, "delete_list_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(140, "drill_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(141, "keypad_tablet_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(142, "code_window_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(143, "resources_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(144, "bill_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(145, "coal_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(146, "tfile_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(147, "find_phone_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(148, "butterfly_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(149, "paint_area_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(150, "date_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(151, "dashboard_office_style_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(152, "inspection_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(153, "data_base_sync_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(154, "html_file_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(155, "flask_search_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(156, "leader_flag_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(157, "suitcase_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(158, "file_html_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(159, "blur_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(160, "port_of_shipment_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(161, "sticker_battery_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(162, "background_color_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(163, "button_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(164, "business_report_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(165, "glider_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(166, "contacts_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(167, "purchase_report_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(168, "differential_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(169, "frontend_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(170, "chances_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(171, "widgets_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(172, "grades_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(173, "safe_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(174, "flying_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(175, "visible_form_area_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(176, "tree_with_bonfire_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(177, "scattered_scatter_chart_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(178, "bubble_chart_tale_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(179, "cheque_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(180, "address_category_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(181, "matroska_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(182, "atmosphere_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(183, "violin_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(184, "joystick_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(185, "add_database_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(186, "stream_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(187, "food_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(188, "virtual_keyboard_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(189, "boards_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(190, "reseller_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(191, "erase_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(192, "software_32x32_n.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(193, "log_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(194, "sun_lounger_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(195, "document_library_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(196, "stickers_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(197, "building_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(198, "database_maintenance_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(199, "land_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(200, "external_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(201, "over_time_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(202, "markdown_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(203, "merge_stock_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(204, "img_file_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(205, "budget_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(206, "display_setting_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(207, "private_key_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(208, "excel_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(209, "image_file_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(210, "unfavorite_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(211, "full_screen_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(212, "sim_card_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(213, "contract_authority_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(214, "questionnaire_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(215, "lock_landscape_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(216, "database_settings_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(217, "melodical_mode_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(218, "trademark_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(219, "pin_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(220, "img_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(221, "water_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(222, "envelope_only_re_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(223, "controller_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(224, "math_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(225, "prediction_hat_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(226, "material_cabinet_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(227, "momanager_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(228, "flask_yellow_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(229, "files_cloud_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(230, "money_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(231, "exchange_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(232, "document_registration_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(233, "table_file_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(234, "point_tool_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(235, "misunderstanding_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(236, "order_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(237, "instance_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(238, "cassette_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(239, "cheese_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(240, "restart_32x322.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(241, "microphone_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(242, "crossed_envelope_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(243, "actual_trip_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(244, "notepad_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(245, "advance_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(246, "martini_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(247, "flask_data_visible_area_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(248, "technical_support_32x32_gray.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(249, "favorite_folder_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(250, "flask_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(251, "market_opening_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(252, "flask_marker_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(253, "checked_checkbox_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(254, "clear_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(255, "import_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(256, "first_and_last_page_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(257, "count_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(258, "absolute_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(259, "export_app_settings_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(260, "macos_camera_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(261, "stretch_both_sides_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(262, "data_32x32.png");
            this.sharedImageCollection1.ParentControl = this;
            // 
            // iVerschneidungAnlegen
            // 
            this.iVerschneidungAnlegen.Caption = "Neu";
            this.iVerschneidungAnlegen.Id = 96;
            this.iVerschneidungAnlegen.Name = "iVerschneidungAnlegen";
            this.iVerschneidungAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem1.Text = "Neu";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Aufruf zum Anlegen einer neuen Verschneidung.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.iVerschneidungAnlegen.SuperTip = superToolTip1;
            this.iVerschneidungAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iVerschneidungAnlegen_ItemClick);
            // 
            // iVerschneidungBearbeiten
            // 
            this.iVerschneidungBearbeiten.Caption = "Bearbeiten";
            this.iVerschneidungBearbeiten.Id = 97;
            this.iVerschneidungBearbeiten.Name = "iVerschneidungBearbeiten";
            this.iVerschneidungBearbeiten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem2.Text = "Bearbeiten";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Aufruf zum Bearbeiten der in der Liste ausgewählten Verschneidung.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.iVerschneidungBearbeiten.SuperTip = superToolTip2;
            this.iVerschneidungBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iVerschneidungBearbeiten_ItemClick);
            // 
            // iVerschneidungLoeschen
            // 
            this.iVerschneidungLoeschen.Caption = "Löschen";
            this.iVerschneidungLoeschen.Id = 99;
            this.iVerschneidungLoeschen.Name = "iVerschneidungLoeschen";
            this.iVerschneidungLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem3.Text = "Löschen";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Die ausgewählte Verschneidung löschen";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.iVerschneidungLoeschen.SuperTip = superToolTip3;
            this.iVerschneidungLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iVerschneidungLoeschen_ItemClick);
            // 
            // iVerschneidungBerechnen
            // 
            this.iVerschneidungBerechnen.Caption = "Berechnen";
            this.iVerschneidungBerechnen.Id = 100;
            this.iVerschneidungBerechnen.Name = "iVerschneidungBerechnen";
            this.iVerschneidungBerechnen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem4.Text = "Berechnen";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Aufruf zur Neu-Berechnung aller in der Liste aufgeführten Verschneidungen.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.iVerschneidungBerechnen.SuperTip = superToolTip4;
            this.iVerschneidungBerechnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iVerschneidungBerechnen_ItemClick);
            // 
            // iMengendefinitionAnlegen
            // 
            this.iMengendefinitionAnlegen.Caption = "Neu";
            this.iMengendefinitionAnlegen.Id = 101;
            this.iMengendefinitionAnlegen.Name = "iMengendefinitionAnlegen";
            // 
            // iMengendefinitionLoeschen
            // 
            this.iMengendefinitionLoeschen.Caption = "Löschen";
            this.iMengendefinitionLoeschen.Id = 111;
            this.iMengendefinitionLoeschen.Name = "iMengendefinitionLoeschen";
            // 
            // iAusgabeMengenliste
            // 
            this.iAusgabeMengenliste.Caption = "Mengenliste";
            this.iAusgabeMengenliste.Id = 112;
            this.iAusgabeMengenliste.Name = "iAusgabeMengenliste";
            // 
            // iAusgabePrismenliste
            // 
            this.iAusgabePrismenliste.Caption = "Prismenliste";
            this.iAusgabePrismenliste.Id = 113;
            this.iAusgabePrismenliste.Name = "iAusgabePrismenliste";
            // 
            // iAusgabePunktliste
            // 
            this.iAusgabePunktliste.Caption = "Punktliste";
            this.iAusgabePunktliste.Id = 114;
            this.iAusgabePunktliste.Name = "iAusgabePunktliste";
            // 
            // but_REPAIR_REB
            // 
            this.but_REPAIR_REB.Caption = "Dreiecksnetz reparieren";
            this.but_REPAIR_REB.Id = 121;
            this.but_REPAIR_REB.Name = "but_REPAIR_REB";
            this.but_REPAIR_REB.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // but_EXPORT_REB_42
            // 
            this.but_EXPORT_REB_42.Caption = "REB \r\nProjekt \r\nexport (42)";
            this.but_EXPORT_REB_42.Id = 122;
            this.but_EXPORT_REB_42.Name = "but_EXPORT_REB_42";
            this.but_EXPORT_REB_42.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // but_REPAIR_REB_TOOL
            // 
            this.but_REPAIR_REB_TOOL.Caption = "Basis-\r\nvergleich";
            this.but_REPAIR_REB_TOOL.Id = 123;
            this.but_REPAIR_REB_TOOL.Name = "but_REPAIR_REB_TOOL";
            this.but_REPAIR_REB_TOOL.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.but_REPAIR_REB_TOOL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_REPAIR_REB_TOOL_ItemClick);
            // 
            // but_REPAIR_TRIANGLE_HULLS
            // 
            this.but_REPAIR_TRIANGLE_HULLS.Caption = "Dreieckshüllen \r\nglätten";
            this.but_REPAIR_TRIANGLE_HULLS.Id = 124;
            this.but_REPAIR_TRIANGLE_HULLS.Name = "but_REPAIR_TRIANGLE_HULLS";
            this.but_REPAIR_TRIANGLE_HULLS.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.but_REPAIR_TRIANGLE_HULLS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_REPAIR_TRIANGLE_HULLS_ItemClick);
            // 
            // but_SET_HULLS_TOGETHER
            // 
            this.but_SET_HULLS_TOGETHER.Caption = "Umringpunkte \r\nzusammenhängend \r\nausrichten";
            this.but_SET_HULLS_TOGETHER.Id = 125;
            this.but_SET_HULLS_TOGETHER.Name = "but_SET_HULLS_TOGETHER";
            // 
            // barButtonItem_TEST_VOLUMEN
            // 
            this.barButtonItem_TEST_VOLUMEN.Caption = "Dreiecksarea\r\nreparieren";
            this.barButtonItem_TEST_VOLUMEN.Id = 126;
            this.barButtonItem_TEST_VOLUMEN.Name = "barButtonItem_TEST_VOLUMEN";
            this.barButtonItem_TEST_VOLUMEN.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem_TEST_VOLUMEN_2
            // 
            this.barButtonItem_TEST_VOLUMEN_2.Caption = "Test Volumen 42";
            this.barButtonItem_TEST_VOLUMEN_2.Id = 127;
            this.barButtonItem_TEST_VOLUMEN_2.Name = "barButtonItem_TEST_VOLUMEN_2";
            this.barButtonItem_TEST_VOLUMEN_2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItemAbrechenungsflaechenReport
            // 
            this.barButtonItemAbrechenungsflaechenReport.Caption = "Report";
            this.barButtonItemAbrechenungsflaechenReport.Id = 130;
            this.barButtonItemAbrechenungsflaechenReport.Name = "barButtonItemAbrechenungsflaechenReport";
            this.barButtonItemAbrechenungsflaechenReport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemAbrechenungsflaechenReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbrechenungsflaechenReport_ItemClick);
            // 
            // DGMRibbonPageStart
            // 
            this.DGMRibbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupEasyDGMVolumen,
            this.ribbonPageGroupFlaechenberechnung,
            this.ribbonPageGroup_FUNKTIONEN,
            this.ribbonPageGroup_TEST});
            this.DGMRibbonPageStart.Name = "DGMRibbonPageStart";
            this.DGMRibbonPageStart.Text = "Setup";
            // 
            // ribbonPageGroupEasyDGMVolumen
            // 
            this.ribbonPageGroupEasyDGMVolumen.AllowTextClipping = false;
            this.ribbonPageGroupEasyDGMVolumen.ItemLinks.Add(this.iVerschneidungAnlegen);
            this.ribbonPageGroupEasyDGMVolumen.ItemLinks.Add(this.iVerschneidungBearbeiten);
            this.ribbonPageGroupEasyDGMVolumen.ItemLinks.Add(this.iVerschneidungLoeschen);
            this.ribbonPageGroupEasyDGMVolumen.ItemLinks.Add(this.iVerschneidungBerechnen);
            this.ribbonPageGroupEasyDGMVolumen.Name = "ribbonPageGroupEasyDGMVolumen";
            this.ribbonPageGroupEasyDGMVolumen.Text = "Verschneidungen";
            // 
            // ribbonPageGroupFlaechenberechnung
            // 
            this.ribbonPageGroupFlaechenberechnung.AllowTextClipping = false;
            this.ribbonPageGroupFlaechenberechnung.ItemLinks.Add(this.barButtonItemAbrechenungsflaechenReport);
            this.ribbonPageGroupFlaechenberechnung.Name = "ribbonPageGroupFlaechenberechnung";
            this.ribbonPageGroupFlaechenberechnung.Text = "Flächenberechnung";
            // 
            // ribbonPageGroup_FUNKTIONEN
            // 
            this.ribbonPageGroup_FUNKTIONEN.ItemLinks.Add(this.but_REPAIR_REB);
            this.ribbonPageGroup_FUNKTIONEN.ItemLinks.Add(this.but_REPAIR_REB_TOOL);
            this.ribbonPageGroup_FUNKTIONEN.ItemLinks.Add(this.but_EXPORT_REB_42);
            this.ribbonPageGroup_FUNKTIONEN.ItemLinks.Add(this.but_REPAIR_TRIANGLE_HULLS);
            this.ribbonPageGroup_FUNKTIONEN.ItemLinks.Add(this.but_SET_HULLS_TOGETHER);
            this.ribbonPageGroup_FUNKTIONEN.Name = "ribbonPageGroup_FUNKTIONEN";
            this.ribbonPageGroup_FUNKTIONEN.Text = "NUR TEST";
            this.ribbonPageGroup_FUNKTIONEN.Visible = false;
            // 
            // ribbonPageGroup_TEST
            // 
            this.ribbonPageGroup_TEST.ItemLinks.Add(this.barButtonItem_TEST_VOLUMEN);
            this.ribbonPageGroup_TEST.ItemLinks.Add(this.barButtonItem_TEST_VOLUMEN_2);
            this.ribbonPageGroup_TEST.Name = "ribbonPageGroup_TEST";
            this.ribbonPageGroup_TEST.Text = "TEST";
            this.ribbonPageGroup_TEST.Visible = false;
            // 
            // DGMRibbonPageDruck
            // 
            this.DGMRibbonPageDruck.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupEasyDGMAusgabe});
            this.DGMRibbonPageDruck.Name = "DGMRibbonPageDruck";
            this.DGMRibbonPageDruck.Text = "Drucken";
            this.DGMRibbonPageDruck.Visible = false;
            // 
            // ribbonPageGroupEasyDGMAusgabe
            // 
            this.ribbonPageGroupEasyDGMAusgabe.ItemLinks.Add(this.iAusgabeMengenliste);
            this.ribbonPageGroupEasyDGMAusgabe.ItemLinks.Add(this.iAusgabePrismenliste);
            this.ribbonPageGroupEasyDGMAusgabe.ItemLinks.Add(this.iAusgabePunktliste);
            this.ribbonPageGroupEasyDGMAusgabe.Name = "ribbonPageGroupEasyDGMAusgabe";
            this.ribbonPageGroupEasyDGMAusgabe.Text = "Drucken";
            this.ribbonPageGroupEasyDGMAusgabe.Visible = false;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // dropDownPunktkonstruktionen
            // 
            this.dropDownPunktkonstruktionen.Name = "dropDownPunktkonstruktionen";
            this.dropDownPunktkonstruktionen.Ribbon = this.ribbonControl;
            // 
            // dropDownImportEasyDGM
            // 
            this.dropDownImportEasyDGM.Name = "dropDownImportEasyDGM";
            this.dropDownImportEasyDGM.Ribbon = this.ribbonControl;
            // 
            // popupMenu
            // 
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.Ribbon = this.ribbonControl;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem1.Caption = "Import";
            this.barButtonItem1.DropDownControl = this.dropDownImportEasyDGM;
            this.barButtonItem1.Id = 83;
            this.barButtonItem1.LargeWidth = 50;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // xRibbonEasyDGM_Verschneidungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 156);
            this.Controls.Add(this.ribbonControl);
            this.Name = "xRibbonEasyDGM_Verschneidungen";
            this.Text = "Bearbeiten";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownPunktkonstruktionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownImportEasyDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public static bool IsIconsetLoaded = false;
        private static xRibbonEasyDGM_Verschneidungen instance;

        private xRibbonEasyDGM_Verschneidungen()
        {            
            InitializeComponent();
        }

        public static xRibbonEasyDGM_Verschneidungen _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xRibbonEasyDGM_Verschneidungen();
                }
                return instance;
            }
        }

        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        private DevExpress.XtraBars.Ribbon.RibbonPage DGMRibbonPageStart;
        private DevExpress.XtraBars.Ribbon.RibbonPage DGMRibbonPageDruck;
        public DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.PopupMenu dropDownPunktkonstruktionen;
        private DevExpress.XtraBars.PopupMenu dropDownImportEasyDGM;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupEasyDGMVolumen;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.Utils.SharedImageCollection sharedImageCollection1;
        private DevExpress.XtraBars.BarButtonItem iVerschneidungAnlegen;
        private DevExpress.XtraBars.BarButtonItem iVerschneidungBearbeiten;
        private DevExpress.XtraBars.BarButtonItem iVerschneidungLoeschen;
        private DevExpress.XtraBars.BarButtonItem iVerschneidungBerechnen;
        private DevExpress.XtraBars.BarButtonItem iMengendefinitionAnlegen;
        private DevExpress.XtraBars.BarButtonItem iMengendefinitionLoeschen;
        private DevExpress.XtraBars.BarButtonItem iAusgabeMengenliste;
        private DevExpress.XtraBars.BarButtonItem iAusgabePrismenliste;
        private DevExpress.XtraBars.BarButtonItem iAusgabePunktliste;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupEasyDGMAusgabe;
        private DevExpress.XtraBars.BarButtonItem but_REPAIR_REB;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_FUNKTIONEN;
        private DevExpress.XtraBars.BarButtonItem but_EXPORT_REB_42;
        private DevExpress.XtraBars.BarButtonItem but_REPAIR_REB_TOOL;
        private DevExpress.XtraBars.BarButtonItem but_REPAIR_TRIANGLE_HULLS;
        private DevExpress.XtraBars.BarButtonItem but_SET_HULLS_TOGETHER;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_TEST_VOLUMEN;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_TEST;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_TEST_VOLUMEN_2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAbrechenungsflaechenReport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFlaechenberechnung;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;

        public event RibbonCloneableEventHandler BarItemsEnabledChanged;
        public event RibbonCloneableEventHandler BarItemsVisibilityChanged;        

        public void setIcons()
        {
            try
            {
                iVerschneidungAnlegen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("", true, 48, 48);
                iVerschneidungBearbeiten.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("", true, 48, 48);
                iVerschneidungLoeschen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("", true, 48, 48);
                iVerschneidungBerechnen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("", true, 48, 48);
                barButtonItemAbrechenungsflaechenReport.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("", true, 48, 48);
            }
            finally
            {
                IsIconsetLoaded = true;
            }
        }

        #region Eventhandler

        private void iVerschneidungAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {                           
            if (bridaVik.dgmModuleInterface._Instance.GetHorizonList().Count > 1)
            {                
                bridaVik.dgmModuleUI._Instance.CallDefineHorizonCut(null);                
            }
            else
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show("Es müssen wenigstens zwei Oberflächen vorhanden sein.");
            }            
        }

        private void iVerschneidungBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {                                
            xctrlEasyDGMVerschneidungen._Instance.PerformEditCurrentCut();                        
        }

        private void iVerschneidungLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyDGMVerschneidungen._Instance.PerformRemoveCurrentCut();            
        }

        private void iVerschneidungBerechnen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyDGMVerschneidungen._Instance.PerformCalculation();            
        }
        private void but_REPAIR_REB_TOOL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool retVal = false;
            var list = bridaVik.dgmModuleUI._Instance.CallSelectHorizon(2, out retVal);            
            if (retVal == true)
                return;

            if (list.Count < 2)
            {
                fenreNo.MessageInterface.Instance.ShowMessageBox("Eine Vergleich erfordert etwa 2 Horizonte.. .", "Vergleich", fenreNo.IconTypes.Error);
                return;
            }
                        
            var dgmONE = list[0].GetHorizon();
            var dgmTWO = list[1].GetHorizon();

            Tools.xctrlTriangulationCompare control = new Tools.xctrlTriangulationCompare();
            control.SetCalculationData(dgmONE, dgmTWO);

            frmDialog dialog = new frmDialog("Oberflächenvergleich", true, true, control);
            dialog.Show();
        }
        private void but_REPAIR_TRIANGLE_HULLS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var model = bridaVik.dgmModuleUI._Instance.CurrentHorizon;

            if (model == null)
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show("Sie müssen eine zu bearbeitende Triangulation wählen." );
                return;
            }

            GeometrieManager.GeoPoint gO = new GeometrieManager.GeoPoint();
            List<valtenia.VectorGeometry.Triangle> removeList = new List<valtenia.VectorGeometry.Triangle>();

            foreach (var tri in model.InternalTriangulation.GetCompleteTriangleList())
            {
                if (tri.Area < 0.000001)
                    removeList.Add(tri);
            }

            foreach (var tri in removeList)
            {
                model.InternalTriangulation.Groups.RemoveTriangle(tri);
            }

            model.InternalTriangulation.SetCalculationData();
            model.PerformCalculateHullData();

            GeometrieManager.GeoToolInside csbI = new GeometrieManager.GeoToolInside();
            csbI.SetLine(model.GetOuterHull().CreatePolyline2D());

            removeList = new List<valtenia.VectorGeometry.Triangle>();

            foreach (var tri in model.InternalTriangulation.GetCompleteTriangleList())
            {
                gO.setCoord(tri.Center.X, tri.Center.Y);

                if (csbI.CheckPointInside(gO) == false)
                {
                    removeList.Add(tri);
                }
            }

            foreach (var tri in removeList)
                model.InternalTriangulation.Groups.RemoveTriangle(tri);

            model.PerformCalculateHullData();

            model.GetDrawDataBuffer().Redraw();

            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }
        #endregion

        public static void CheckHullConnections(bridaVik.DataStructures.dgmHorizon dgmONE, bridaVik.DataStructures.dgmHorizon dgmTWO, lorlaZa.graphicDataSourceModule DC)
        {
            foreach (var hullOne in dgmONE.InternalTriangulation.InternalCalculationData.NeighbourTool.OwnHullData.ListOfHulls)
            {
                var same = zalroRia.TriangulationNeighbourTool.ToolHullFunctions.SearchCorrespondingHull(dgmTWO.InternalTriangulation.InternalCalculationData.NeighbourTool, hullOne);

                if (same != null)
                {
                    CheckHullConnection(hullOne, same, dgmONE.InternalPropertyData.Name, dgmTWO.InternalPropertyData.Name, DC);
                    CheckOwnHullDistance(hullOne, dgmONE.InternalPropertyData.Name, DC);
                    CheckOwnHullDistance(same, dgmTWO.InternalPropertyData.Name, DC);
                }
            }

            foreach (var hull in dgmONE.InternalTriangulation.InternalCalculationData.NeighbourTool.OwnHullData.ListOfHulls)
            {
                var same = zalroRia.TriangulationNeighbourTool.ToolHullFunctions.SearchCorrespondingHull(dgmTWO.InternalTriangulation.InternalCalculationData.NeighbourTool, hull);

                if (same == null)
                {
                    lorlaZa.localDisplayList layer = new lorlaZa.localDisplayListImplementation();
                    layer.AddAdaptiveModesOn();
                    layer.AddColorDef(System.Drawing.Color.Red, System.Drawing.Color.Yellow);
                    layer.AddBorderFillModes(true, true);
                    layer.AddPolyline2D(hull.CreatePolyline2D(), 3);
                    solvino.GARVOTOR_errorList._Instance.addErrorGL("Es gibt eine Dreieckshülle aus dem ersten Horizont, die nicht im zweiten Horizont vorkommt.", layer, solvino.ISL_ErrorTyp.Info);
                }
            }

            foreach (var hull in dgmTWO.InternalTriangulation.InternalCalculationData.NeighbourTool.OwnHullData.ListOfHulls)
            {
                var same = zalroRia.TriangulationNeighbourTool.ToolHullFunctions.SearchCorrespondingHull(dgmONE.InternalTriangulation.InternalCalculationData.NeighbourTool, hull);

                if (same == null)
                {
                    lorlaZa.localDisplayList layer = new lorlaZa.localDisplayListImplementation();
                    layer.AddAdaptiveModesOn();
                    layer.AddColorDef(System.Drawing.Color.Red, System.Drawing.Color.Yellow);
                    layer.AddBorderFillModes(true, true);
                    layer.AddPolyline2D(hull.CreatePolyline2D(), 3);
                    solvino.GARVOTOR_errorList._Instance.addErrorGL("Es gibt eine Dreieckshülle aus dem zweiten Horizont, die nicht im ersten Horizont vorkommt.", layer, solvino.ISL_ErrorTyp.Info);                    
                }
            }
        }
        public static void CheckHullConnection(zalroRia.TriangulationNeighbourTool.HullData hullONE, zalroRia.TriangulationNeighbourTool.HullData hullTWO, string nameOne, string nameTwo, lorlaZa.graphicDataSourceModule DC)
        {
            double dist = 0;
            int sngPos = 0;
            int index = 0;
            double diffMAXimum = 0.0001;

            GeometrieManager.GeoObjectPolyline line2 = hullTWO.CreatePolylineWithDirectionCalculation();
            GeometrieManager.GeoObjectPolyline line1 = hullONE.CreatePolylineWithDirectionCalculation();


            DC.TGL.AddAdaptiveModesOn();
            DC.TGL.AddBorderFillModes(true, false);
            DC.TGL.AddColorDef(Color.DarkCyan);
            DC.TGL.AddPolyline2D(line1, 3);
            DC.TGL.AddColorDef(Color.GreenYellow);
            DC.TGL.AddPolyline2D(line2, 1);


            foreach (var p in hullONE.HullPoints)
            {
                index++;
                bool erfolg = true;

                GeometrieManager.GeoPoint p0 = null;
                if (line2.GetClosestVertex(p, out p0, out dist, out sngPos) == true)
                {
                    if (dist > diffMAXimum)
                    {
                        solvino.GARVOTOR_errorList._Instance.addError2D(nameOne + "->" + nameTwo + ":Die Dreieckshülle weicht von der eines Nachbarhorizonts ab um: " + dist.ToString(), new GeometrieManager.GeoPoint(p.X, p.Y), solvino.ISL_ErrorTyp.Warnung);
                        erfolg = false;
                    }
                }
                else
                {
                    solvino.GARVOTOR_errorList._Instance.addError2D(nameOne + "->" + nameTwo + ": Dreieckshülle nicht gefunden", new GeometrieManager.GeoPoint(p.X, p.Y), solvino.ISL_ErrorTyp.Warnung);
                    erfolg = false;
                }

                if (erfolg == false)
                {
                    DC.TGL.AddColorDef(Color.Orange);
                    DC.TGL.AddPoint2D(p.X, p.Y, 7);

                    DC.TGL.AddColorDef(Color.Yellow);
                    DC.TGL.AddPoint2D(p0.X, p0.Y, 5);
                }
            }

            for (var pos = 1; pos < hullONE.HullPoints.Count; pos++)
            {
                var pOne = hullONE.HullPoints[pos - 1];
                var pTwo = hullONE.HullPoints[pos - 0];

                GeometrieManager.GeoPoint gpMid = new GeometrieManager.GeoPoint();
                GeometrieManager.GeoPoint gpO = new GeometrieManager.GeoPoint();

                GeometrieManager.GeoTool.Get().CalculateMidPoint(pOne, pTwo, ref gpMid);

                if (line2.GetClosestSegment(gpMid, ref gpO, out dist) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
                {
                    dist = GeometrieManager.GeoTool.Get().PointDistance(gpMid, gpO);

                    if (dist > diffMAXimum)
                    {
                        solvino.GARVOTOR_errorList._Instance.addError2D(nameOne + "->" + nameTwo + ": Abweichung in der Dreieckshülle:" + dist.ToString() + "(Segment-Punkt-Abstand)", new GeometrieManager.GeoPoint(gpMid.X, gpMid.Y), solvino.ISL_ErrorTyp.Warnung);                        
                    }
                }
            }
        }

        public static void CheckOwnHullDistance(zalroRia.TriangulationNeighbourTool.HullData hullONE, string nameOne, lorlaZa.graphicDataSourceModule DC)
        {
            double diffMAXimum = 0.0001;

            DC.TGL.AddAdaptiveModesOn();
            GeometrieManager.GeoPoint gp = null;
            zalroRia.TriangulationPoint p1 = null;

            foreach (var p in hullONE.HullPoints)
            {
                bool erfolg = true;

                if (p1 != null)
                {
                    if (GeometrieManager.GeoTool.Get().PointDistance(new GeometrieManager.GeoPoint(p.X, p.Y), new GeometrieManager.GeoPoint(p1)) < diffMAXimum)
                    {
                        gp = new GeometrieManager.GeoPoint(p1);
                        solvino.GARVOTOR_errorList._Instance.addError2D("Die Dreieckshülle auf Horizont " + nameOne + "hat gleiche Punkte", new GeometrieManager.GeoPoint(p.X, p.Y), solvino.ISL_ErrorTyp.Warnung);
                        erfolg = false;
                    }
                }


                if (erfolg == false)
                {
                    DC.TGL.AddColorDef(Color.Orange);
                    DC.TGL.AddPoint2D(p.X, p.Y, 7);

                    if (gp != null)
                    {
                        DC.TGL.AddColorDef(Color.Yellow);
                        DC.TGL.AddPoint2D(gp.X, gp.Y, 5);
                    }
                }

                p1 = p;
            }
        }

        private void barButtonItemAbrechenungsflaechenReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        { 
            bridaVik.dgmModuleUI._Instance.PerformHorizonReportAbrechnungsflaeche();
        }
    }
}
