using System.Collections.Generic;
using System.Windows.Forms;

namespace caldeTec
{
	public class xRibbonPunkte : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Vom Komponenten-Designer generierter Code
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xRibbonPunkte));
			this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
			this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
			this._ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.sharedImageCollection1 = new DevExpress.Utils.SharedImageCollection(this.components);
			this.but_PunktAnlegen = new DevExpress.XtraBars.BarButtonItem();
			this.but_PunktBearbeiten = new DevExpress.XtraBars.BarButtonItem();
			this.but_VariableAnlegen = new DevExpress.XtraBars.BarButtonItem();
			this.but_VariableLoeschen = new DevExpress.XtraBars.BarButtonItem();
			this.but_PunktLoeschen = new DevExpress.XtraBars.BarButtonItem();
			this.RibbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroupPunkte = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.dropDownPunktkonstruktionen = new DevExpress.XtraBars.PopupMenu(this.components);
			this.dropDownImportEasyDGM = new DevExpress.XtraBars.PopupMenu(this.components);
			this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ribbonControl)).BeginInit();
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
			this.ribbonImageCollection.Images.SetKeyName(0, "add_16.png");
            this.ribbonImageCollection.Images.SetKeyName(1, "back_16.png");
            this.ribbonImageCollection.Images.SetKeyName(2, "bolt_16.png");
            this.ribbonImageCollection.Images.SetKeyName(3, "check_16.png");
            this.ribbonImageCollection.Images.SetKeyName(4, "checkedfalse_16.png");
            this.ribbonImageCollection.Images.SetKeyName(5, "checkedtrue_16.png");
            this.ribbonImageCollection.Images.SetKeyName(6, "close_16.png");
            this.ribbonImageCollection.Images.SetKeyName(7, "closeform_16.png");
            this.ribbonImageCollection.Images.SetKeyName(8, "delete_16.png");
            this.ribbonImageCollection.Images.SetKeyName(9, "deleteall_16.png");
            this.ribbonImageCollection.Images.SetKeyName(10, "deselectall_16.png");
            this.ribbonImageCollection.Images.SetKeyName(11, "edit_16.png");
            this.ribbonImageCollection.Images.SetKeyName(12, "export_16.png");
            this.ribbonImageCollection.Images.SetKeyName(13, "help_16.png");
            this.ribbonImageCollection.Images.SetKeyName(14, "helptg_16.png");
            this.ribbonImageCollection.Images.SetKeyName(15, "importprofilelist_16.png");
            this.ribbonImageCollection.Images.SetKeyName(16, "incomplete_16.png");
            this.ribbonImageCollection.Images.SetKeyName(17, "info_16.png");
            this.ribbonImageCollection.Images.SetKeyName(18, "new_16.png");
            this.ribbonImageCollection.Images.SetKeyName(19, "nextarrow_16.png");
            this.ribbonImageCollection.Images.SetKeyName(20, "notchecked_16.png");
            this.ribbonImageCollection.Images.SetKeyName(21, "pdf_16.png");
            this.ribbonImageCollection.Images.SetKeyName(22, "plus_16.png");
            this.ribbonImageCollection.Images.SetKeyName(23, "refresh_16.png");
            this.ribbonImageCollection.Images.SetKeyName(24, "restartweb_16.png");
            this.ribbonImageCollection.Images.SetKeyName(25, "save_16.png");
            this.ribbonImageCollection.Images.SetKeyName(26, "selectall_16.png");
            this.ribbonImageCollection.Images.SetKeyName(27, "statusaborted_16.png");
            this.ribbonImageCollection.Images.SetKeyName(28, "statuschanged_16.png");
            this.ribbonImageCollection.Images.SetKeyName(29, "statuscheckin_16.png");
            this.ribbonImageCollection.Images.SetKeyName(30, "statuscheckout_16.png");
            this.ribbonImageCollection.Images.SetKeyName(31, "statuscloed_16.png");
            this.ribbonImageCollection.Images.SetKeyName(32, "statusdeleted_16.png");
            this.ribbonImageCollection.Images.SetKeyName(33, "statusfailed_16.png");
            this.ribbonImageCollection.Images.SetKeyName(34, "statusignored_16.png");
            this.ribbonImageCollection.Images.SetKeyName(35, "statusincomplete_16.png");
            this.ribbonImageCollection.Images.SetKeyName(36, "statusinit_16.png");
            this.ribbonImageCollection.Images.SetKeyName(37, "statusopen_16.png");
            this.ribbonImageCollection.Images.SetKeyName(38, "statusprint_16.png");
            this.ribbonImageCollection.Images.SetKeyName(39, "statuspubliced_16.png");
            this.ribbonImageCollection.Images.SetKeyName(40, "statusready_16.png");
            this.ribbonImageCollection.Images.SetKeyName(41, "statusrunning_16.png");
            this.ribbonImageCollection.Images.SetKeyName(42, "statussearch_16.png");
            this.ribbonImageCollection.Images.SetKeyName(43, "statusselected_16.png");
            this.ribbonImageCollection.Images.SetKeyName(44, "statussending_16.png");
            this.ribbonImageCollection.Images.SetKeyName(45, "statussentfinished_16.png");
            this.ribbonImageCollection.Images.SetKeyName(46, "statussetup_16.png");
            this.ribbonImageCollection.Images.SetKeyName(47, "statussolved_16.png");
            this.ribbonImageCollection.Images.SetKeyName(48, "statussuccessful_16.png");
            this.ribbonImageCollection.Images.SetKeyName(49, "statusswfstarted_16.png");
            this.ribbonImageCollection.Images.SetKeyName(50, "statusunpublic_16.png");
            this.ribbonImageCollection.Images.SetKeyName(51, "statuswarning_16.png");
            this.ribbonImageCollection.Images.SetKeyName(52, "sum_16.png");
            this.ribbonImageCollection.Images.SetKeyName(53, "swen_reload_16.png");
            this.ribbonImageCollection.Images.SetKeyName(54, "swen_start_16.png");
            this.ribbonImageCollection.Images.SetKeyName(55, "up_16.png");
            this.ribbonImageCollection.Images.SetKeyName(56, "uploadided_16.png");
            this.ribbonImageCollection.Images.SetKeyName(57, "user_16.png");
            this.ribbonImageCollection.Images.SetKeyName(58, "wait_16.png");
            this.ribbonImageCollection.Images.SetKeyName(59, "lightning_16.png");
            this.ribbonImageCollection.Images.SetKeyName(60, "key_16.png");
            this.ribbonImageCollection.Images.SetKeyName(61, "table_16.png");
            this.ribbonImageCollection.Images.SetKeyName(62, "upload_16.png");
            this.ribbonImageCollection.Images.SetKeyName(63, "dscdescription_16.png");
            this.ribbonImageCollection.Images.SetKeyName(64, "dscdmtwording_16.png");
            this.ribbonImageCollection.Images.SetKeyName(65, "dscdocshortname_16.png");
            this.ribbonImageCollection.Images.SetKeyName(66, "dscfilename_16.png");
            this.ribbonImageCollection.Images.SetKeyName(67, "dscindexno_16.png");
            this.ribbonImageCollection.Images.SetKeyName(68, "dscrelationsid_16.png");
            this.ribbonImageCollection.Images.SetKeyName(69, "dschauptdokument_16.png");
            this.ribbonImageCollection.Images.SetKeyName(70, "dscnotizen_16.png");
            this.ribbonImageCollection.Images.SetKeyName(71, "dscobjectkey_16.png");
            this.ribbonImageCollection.Images.SetKeyName(72, "dscbaubeschreibung_16.png");
            this.ribbonImageCollection.Images.SetKeyName(73, "dscplanung_16.png");
            this.ribbonImageCollection.Images.SetKeyName(74, "dscrelationid_16.png");
            this.ribbonImageCollection.Images.SetKeyName(75, "dscsourceid_16.png");
            this.ribbonImageCollection.Images.SetKeyName(76, "dsctargetdescription_16.png");
            this.ribbonImageCollection.Images.SetKeyName(77, "dscnotesid_16.png");
            this.ribbonImageCollection.Images.SetKeyName(78, "dscversionfilename_16.png");
            this.ribbonImageCollection.Images.SetKeyName(79, "dscversionno_16.png");
            this.ribbonImageCollection.Images.SetKeyName(80, "dscgenofactsid_16.png");
            this.ribbonImageCollection.Images.SetKeyName(81, "dscdateplan_16.png");
            this.ribbonImageCollection.Images.SetKeyName(82, "wnward_16.png");
            this.ribbonImageCollection.Images.SetKeyName(83, "delete_16.png");
            this.ribbonImageCollection.Images.SetKeyName(84, "ifcdrawing_16.png");
            this.ribbonImageCollection.Images.SetKeyName(85, "ifcskylight_16.png");
            this.ribbonImageCollection.Images.SetKeyName(86, "ifcmaterial_16.png");
            this.ribbonImageCollection.Images.SetKeyName(87, "ifcassembly_16.png");
            this.ribbonImageCollection.Images.SetKeyName(88, "ifcmemberpart_16.png");
            this.ribbonImageCollection.Images.SetKeyName(89, "ifcbuildingelementproxytype_16.png");
            this.ribbonImageCollection.Images.SetKeyName(90, "ifcactor_16.png");
            this.ribbonImageCollection.Images.SetKeyName(91, "ifcconstructiontype_16.png");
            this.ribbonImageCollection.Images.SetKeyName(92, "ifcfurniturestandard_16.png");
            this.ribbonImageCollection.Images.SetKeyName(93, "ifcmechauthproduct_16.png");
            this.ribbonImageCollection.Images.SetKeyName(94, "ifcfacetedcon_16.png");
            this.ribbonImageCollection.Images.SetKeyName(95, "ifcfurnishings_16.png");
            this.ribbonImageCollection.Images.SetKeyName(96, "ifccivilelementtype_16.png");
            this.ribbonImageCollection.Images.SetKeyName(97, "ifcobjectoccurrence_16.png");
            this.ribbonImageCollection.Images.SetKeyName(98, "ifcobjectspacetype_16.png");
            this.ribbonImageCollection.Images.SetKeyName(99, "ifccavitycondition_16.png");
            this.ribbonImageCollection.Images.SetKeyName(100, "ifcpresench_16.png");
            this.ribbonImageCollection.Images.SetKeyName(101, "ifcequestheater_16.png");
            this.ribbonImageCollection.Images.SetKeyName(102, "ifcobjecttype_16.png");
            this.ribbonImageCollection.Images.SetKeyName(103, "ifcsanitaryterminaltype_16.png");
            this.ribbonImageCollection.Images.SetKeyName(104, "ifcevmak_16.png");
            this.ribbonImageCollection.Images.SetKeyName(105, "ifcsubcontract_16.png");
            this.ribbonImageCollection.Images.SetKeyName(106, "ifcproject_16.png");
            this.ribbonImageCollection.Images.SetKeyName(107, "ifcpanel_16.png");
            this.ribbonImageCollection.Images.SetKeyName(108, "ifcstairflight_16.png");
            this.ribbonImageCollection.Images.SetKeyName(109, "ifcponcond_16.png");
            this.ribbonImageCollection.Images.SetKeyName(110, "ifccoveringtype_16.png");
            this.ribbonImageCollection.Images.SetKeyName(111, "ifcderived_16.png");
            this.ribbonImageCollection.Images.SetKeyName(112, "ifcvehicle_16.png");
            this.ribbonImageCollection.Images.SetKeyName(113, "ifccolourspec_16.png");
            this.ribbonImageCollection.Images.SetKeyName(114, "ifccalendardate_16.png");
            this.ribbonImageCollection.Images.SetKeyName(115, "ifcgridaxis_16.png");
            this.ribbonImageCollection.Images.SetKeyName(116, "ifcstructsurfconn_16.png");
            this.ribbonImageCollection.Images.SetKeyName(117, "ifcspacecommon_16.png");
            this.ribbonImageCollection.Images.SetKeyName(118, "ifcwealkinglineserver_16.png");
            this.ribbonImageCollection.Images.SetKeyName(119, "ifcequmainsource_16.png");
            this.ribbonImageCollection.Images.SetKeyName(120, "ifcchimneytype_16.png");
            this.ribbonImageCollection.Images.SetKeyName(121, "ifcwweevent_16.png");
            this.ribbonImageCollection.Images.SetKeyName(122, "ifccivilelement_16.png");
            this.ribbonImageCollection.Images.SetKeyName(123, "ifcspace_16.png");
            this.ribbonImageCollection.Images.SetKeyName(124, "ifcstairflighttype_16.png");
            this.ribbonImageCollection.Images.SetKeyName(125, "ifccoveringstandard_16.png");
            // 
            // ribbonImageCollectionLarge
            // 
            this.ribbonImageCollectionLarge.ImageSize = new System.Drawing.Size(32, 32);
			this.ribbonImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollectionLarge.ImageStream")));
			this.ribbonImageCollectionLarge.Images.SetKeyName(0, "add_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(1, "attach_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(2, "back_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(3, "delete_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(4, "edit_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(5, "email_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(6, "export_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(7, "fax_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(8, "folder_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(9, "folder_x3_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(10, "getdocument_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(11, "importprofilelist_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(12, "listfolder_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(13, "newfolder_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(14, "reload_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(15, "run_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(16, "running_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(17, "save_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(18, "savesearch_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(19, "settings_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(20, "start_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(21, "treefolder_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(22, "upload_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(23, "user_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(24, "folder_metadata_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(25, "hushandwife_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(26, "bolt_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(27, "check_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(28, "checkedfalse_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(29, "checkedtrue_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(30, "close_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(31, "closeform_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(32, "deleteall_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(33, "deselectall_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(34, "help_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(35, "helptg_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(36, "incomplete_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(37, "info_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(38, "new_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(39, "restartweb_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(40, "selectall_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(41, "summit5_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(42, "summit15_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(43, "summit25_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(44, "unchecked_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(45, "up_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(46, "wait_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(47, "newitem_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(48, "newitemcopy_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(49, "items_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(50, "blackbell_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(51, "bellring_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(52, "cometchatuser_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(53, "discussion_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(54, "easydgm_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(55, "easylist_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(56, "gallery_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(57, "graphics_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(58, "helppost_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(59, "hummus_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(60, "iobjectaddress_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(61, "iobjectobject_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(62, "ionlineview_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(63, "link_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(64, "linkeasydgm_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(65, "macronrequest_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(66, "mail_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(67, "mailofflinesearch_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(68, "noteswriting_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(69, "onlineview_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(70, "pdfbyprofile_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(71, "post_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(72, "postunread_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(73, "preview_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(74, "print_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(75, "profileservice_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(76, "qualificationrequest_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(77, "query_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(78, "signs_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(79, "signsall_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(80, "signsrejectall_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(81, "starsearch_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(82, "targetarea_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(83, "targetarea2_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(84, "targetetext_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(85, "targetetext2_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(86, "taskmanagement_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(87, "text_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(88, "textpost_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(89, "thing_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(90, "transmittal_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(91, "ub_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(92, "ubeditnormal_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(93, "ubeditnormalandcheckin_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(94, "ubnew_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(95, "ubnewnormal_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(96, "ubview_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(97, "ubviewnormal_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(98, "view_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(99, "viewnormal_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(100, "viewspecial_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(101, "workinggroup_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(102, "workflow_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(103, "wordmail_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(104, "wordpost_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(105, "dmcopyclose_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(106, "dmcopyread_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(107, "dmcopyvc_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(108, "application_flash_embed_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(109, "calendar_edit_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(110, "camera_lightning_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(111, "camera_rotate_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(112, "coins_edit_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(113, "document_attributes_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(114, "document_chart_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(115, "document_chart_edit_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(116, "document_code_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(117, "document_comment_edit_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(118, "document_exe_edit_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(119, "downloads_folder_edit_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(120, "folder_cd_edit_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(121, "folder_heart_edit_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(122, "folder_pictures_edit_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(123, "folder_star_edit_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(124, "folder_sync_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(125, "gear_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(126, "houses_edit_32.png");
            // 
            // _ribbonControl
            // 
            this._ribbonControl.ApplicationButtonText = null;
            this._ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this._ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(22);
            this._ribbonControl.ExpandCollapseItem.Id = 0;
            this._ribbonControl.Images = this.sharedImageCollection1;
            this._ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._ribbonControl.ExpandCollapseItem,
            this.but_PunktAnlegen,
            this.but_PunktBearbeiten,
            this.but_VariableAnlegen,
            this.but_VariableLoeschen,
            this.but_PunktLoeschen});
            this._ribbonControl.LargeImages = this.sharedImageCollection1;
            this._ribbonControl.Location = new System.Drawing.Point(0, 0);
            this._ribbonControl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this._ribbonControl.MaxItemId = 160;
            this._ribbonControl.Name = "_ribbonControl";
            this._ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.RibbonPageStart});
            this._ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this._ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this._ribbonControl.Size = new System.Drawing.Size(802, 201);
            // 
            // sharedImageCollection1
            // 
            this.sharedImageCollection1.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("resource.ImageStream")));
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(0, "help_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(1, "check_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(2, "checkedfalse_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(3, "checkedtrue_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(4, "close_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(5, "closeform_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(6, "incomplete_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(7, "info_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(8, "new_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(9, "restartweb_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(10, "selectall_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(11, "statusaborted_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(12, "statuschanged_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(13, "statuscheckin_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(14, "statuscheckout_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(15, "statuscloed_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(16, "statusdeleted_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(17, "statusfailed_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(18, "statusignored_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(19, "statusincomplete_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(20, "statusinit_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(21, "statusopen_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(22, "statusprint_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(23, "statuspubliced_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(24, "statusready_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(25, "statusrunning_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(26, "statussearch_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(27, "statusselected_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(28, "statussending_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(29, "statussentfinished_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(30, "statussetup_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(31, "statussolved_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(32, "statussuccessful_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(33, "statusswfstarted_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(34, "statusunpublic_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(35, "statuswarning_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(36, "swen_reload_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(37, "swen_userlogin_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(38, "swen_2017_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(39, "add_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(40, "attach_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(41, "back_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(42, "delete_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(43, "edit_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(44, "email_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(45, "export_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(46, "fax_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(47, "folder_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(48, "folder_x3_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(49, "getdocument_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(50, "importprofilelist_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(51, "listfolder_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(52, "newfolder_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(53, "reload_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(54, "run_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(55, "running_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(56, "save_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(57, "savesearch_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(58, "settings_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(59, "start_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(60, "treefolder_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(61, "upload_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(62, "user_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(63, "bolt_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(64, "check_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(65, "checkedfalse_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(66, "checkedtrue_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(67, "close_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(68, "closeform_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(69, "delete_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(70, "deleteall_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(71, "deselectall_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(72, "edit_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(73, "export_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(74, "help_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(75, "helptg_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(76, "importprofilelist_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(77, "incomplete_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(78, "info_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(79, "add_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(80, "nextarrow_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(81, "notchecked_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(82, "pdf_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(83, "plus_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(84, "refresh_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(85, "lightning_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(86, "back_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(87, "restartweb_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(88, "save_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(89, "selectall_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(90, "statusaborted_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(91, "statuschanged_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(92, "statuscheckin_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(93, "statuscheckout_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(94, "statuscloed_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(95, "statusdeleted_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(96, "statusfailed_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(97, "statusignored_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(98, "statusincomplete_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(99, "statusinit_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(100, "statusopen_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(101, "statusprint_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(102, "statuspubliced_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(103, "statusready_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(104, "statusrunning_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(105, "statussearch_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(106, "statusselected_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(107, "statussending_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(108, "statussentfinished_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(109, "statussetup_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(110, "statussolved_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(111, "statussuccessful_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(112, "statusswfstarted_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(113, "statusunpublic_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(114, "statuswarning_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(115, "sum_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(116, "swen_reload_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(117, "swen_start_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(118, "up_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(119, "uploadided_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(120, "user_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(121, "wait_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(122, "key_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(123, "statusunknown_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(124, "user2_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(125, "table_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(126, "upload_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(127, "refuse_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(128, "approve_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(129, "filter_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(130, "margles_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(131, "printer_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(132, "zoomin_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(133, "zoomout_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(134, "folderex_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(135, "informationtostakeholder_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(136, "informationtosatehoder_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(137, "processgroup_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(138, "submit_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(139, "toolselect_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(140, "undo_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(141, "redo_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(142, "relate_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(143, "unrelate_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(144, "fullscreen_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(145, "bim360_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(146, "bim360group_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(147, "bim360members_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(148, "bim360project_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(149, "constructionemail_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(150, "adhoctask_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(151, "constructiontask_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(152, "email_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(153, "field_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(154, "fqtagcomments_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(155, "geotrune_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(156, "markqualitymanagementvalidations_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(157, "quality_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(158, "quadtreecolor_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(159, "layercolor_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(160, "removefromdoms_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(161, "link_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(162, "mail_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(163, "post_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(164, "query_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(165, "text_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(166, "thing_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(167, "postunread_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(168, "textpost_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(169, "discussion_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(170, "fqeditorseedpoints_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(171, "fqeditorseedpointspoly_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(172, "fqtag_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(173, "notes_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(174, "savequery_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(175, "stackholdertag_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(176, "stackholdertagview_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(177, "merge_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(178, "noview_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(179, "quality_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(180, "qualityallinformations_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(181, "qualitycontrolpostimages_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(182, "qualitytaqtagcomments_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(183, "redfolder_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(184, "unlink_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(185, "whitefolder_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(186, "printpreview_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(187, "array_equal_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(188, "array_sort_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(189, "layer_selected_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(190, "layout_get_menu_list_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(191, "sport_strategy_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(192, "bell_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(193, "blackbell_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(194, "bellring_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(195, "chat_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(196, "cometchatuser_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(197, "history_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(198, "html5_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(199, "noteswriting_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(200, "cogs_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(201, "cog_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(202, "aktenzeichen_vergabe_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(203, "aktenzeichen_vergabe_verstuemmeln_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(204, "arrow_in_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(205, "arrow_out_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(206, "bauindex_anlagenkennzeichnung_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(207, "bauindex_anlagenkennzeichnung_anlagen_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(208, "bauindex_anlagekennzeichnung_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(209, "bauindex_anlagekennzeichnung_erweiterung_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(210, "bauindex_anlagekennzeichnung_switchuebergabe_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(211, "bauindex_anlagekennzeichnung_zuruecksetzen_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(212, "bauindex_aufstellungsbereich_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(213, "bauindex_aufstellungsbereich_auswahl_aktion_aktuell_konv_max_zuschreiben_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(214, "bauindex_aufstellungsbereich_auswahl_aktion_aktuell_konv_zuschreiben_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(215, "bauindex_aufstellungsbereich_auswahl_aktion_aktuell_konv_zuschreiben_families_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(216, "bauindex_aufstellungsbereich_auswahl_aktion_aktuell_nummer_anzeigen_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(217, "bauindex_aufstellungsbereich_auswahl_aktion_alle_konvertieren_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(218, "bauindex_aufstellungsbereich_auswahl_aktion_alle_konvertieren_erweiterung_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(219, "bauindex_aufstellungsbereich_auswahl_aktion_alle_nummer_anzeigen_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(220, "bauindex_aufstellungsbereich_auswahl_aktion_alle_nummer_entfernen_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(221, "bauindex_aufstellungsbereich_auswahl_aktion_datenintegritaet_pruefen_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(222, "bauindex_aufstellungsbereich_auswahl_aktion_elemente_multiplizieren_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(223, "bauindex_aufstellungsbereich_auswahl_aktion_elemente_reduzieren_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(224, "bauindex_aufstellungsbereich_auswahl_aktion_entfernen_aktuell_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(225, "bauindex_aufstellungsbereich_auswahl_aktion_entfernen_aktuell_konv_basis_erstellen_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(226, "bauindex_aufstellungsbereich_auswahl_aktion_entfernen_aktuell_konv_dynamisch_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(227, "bauindex_aufstellungsbereich_auswahl_aktion_entfernen_aktuell_tabelle_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(228, "bauindex_aufstellungsbereich_auswahl_aktion_hygiene_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(229, "bauindex_aufstellungsbereich_auswahl_aktion_parameterzuweisungen_anzeigen_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(230, "bauindex_aufstellungsbereich_auswahl_aktion_situation_erstellen_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(231, "bauindex_aufstellungsbereich_auswahl_menge_aendern_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(232, "bc3.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(233, "block_note.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(234, "barcode_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(235, "calc_ausmass_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(236, "copy_clipboard_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(237, "copy_clipboard_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(238, "document_stack_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(239, "export_correction_csv_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(240, "anlagekennzeichnung_utm83_zone32n_slot0_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(241, "anlagekennzeichnung_utm83_zone32n_slot1_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(242, "anlagekennzeichnung_utm83_zone32n_slot2_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(243, "anlagekennzeichnung_pruefung_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(244, "anlagekennzeichnung_pruefung_gespiegelt_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(245, "anlagekennzeichnung_utm83_zone32n_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(246, "import_correction_csv_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(247, "leistungsverzeichnis_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(248, "leistungsverzeichnis_aufstellungsbereich_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(249, "leistungsverzeichnis_aufstellungsbereich_aktion_abschluss_setzen_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(250, "leistungsverzeichnis_aufstellungsbereich_aktion_beioffnung_setzen_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(251, "leistungsverzeichnis_aufstellungsbereich_aktion_beioffnung_setzen_erweiterung_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(252, "leistungsverzeichnis_aufstellungsbereich_aktion_bepreisung_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(253, "leistungsverzeichnis_aufstellungsbereich_aktion_dynamisch_sync_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(254, "leistungsverzeichnis_aufstellungsbereich_aktion_einheiten_ruecksetzen_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(255, "leistungsverzeichnis_aufstellungsbereich_aktion_informationen_anzeigen_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(256, "leistungsverzeichnis_aufstellungsbereich_aktion_leistungen_durchsuchen_16.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(257, "leistungsverzeichnis_aufstellungsbereich_aktion_leistungen_durchsuchen_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(258, "leistungsverzeichnis_aufstellungsbereich_aktion_leistungen_entfernen_konvertieren_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(259, "leistungsverzeichnis_aufstellungsbereich_aktion_leistungen_konvertieren_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(260, "leistungsverzeichnis_aufstellungsbereich_aktion_leistungen_zuweisen_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(261, "leistungsverzeichnis_aufstellungsbereich_aktion_markierung_leistungen_mit_einheiten_entfernen_32.png");
			this.sharedImageCollection1.ImageSource.Images.SetKeyName(262, "leistungsverzeichnis_aufstellungsbereich_aktion_mengen_anzeigen_32.png");
			this.sharedImageCollection1.ParentControl = this;
            // 
            // but_PunktAnlegen
            // 
            this.but_PunktAnlegen.Caption = "Anlegen";
            this.but_PunktAnlegen.Id = 152;
            this.but_PunktAnlegen.Name = "but_PunktAnlegen";
            this.but_PunktAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.but_PunktAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PunktAnlegen_ItemClick);
            // 
            // but_PunktBearbeiten
            // 
            this.but_PunktBearbeiten.Caption = "Bearbeiten";
            this.but_PunktBearbeiten.Id = 153;
            this.but_PunktBearbeiten.Name = "but_PunktBearbeiten";
            this.but_PunktBearbeiten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.but_PunktBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PunktBearbeiten_ItemClick);
            // 
            // but_VariableAnlegen
            // 
            this.but_VariableAnlegen.Caption = "Variable anlegen";
            this.but_VariableAnlegen.Id = 155;
            this.but_VariableAnlegen.Name = "but_VariableAnlegen";
            // 
            // but_VariableLoeschen
            // 
            this.but_VariableLoeschen.Caption = "Variable löschen";
            this.but_VariableLoeschen.Id = 156;
            this.but_VariableLoeschen.Name = "but_VariableLoeschen";
            // 
            // but_PunktLoeschen
            // 
            this.but_PunktLoeschen.Caption = "Löschen";
            this.but_PunktLoeschen.Id = 159;
            this.but_PunktLoeschen.Name = "but_PunktLoeschen";
            this.but_PunktLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.but_PunktLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PunktLoeschen_ItemClick);
            // 
            // RibbonPageStart
            // 
            this.RibbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupPunkte});
            this.RibbonPageStart.Name = "RibbonPageStart";
            this.RibbonPageStart.Text = "Start";
            // 
            // ribbonPageGroupPunkte
            // 
            this.ribbonPageGroupPunkte.ItemLinks.Add(this.but_PunktAnlegen, true);
            this.ribbonPageGroupPunkte.ItemLinks.Add(this.but_PunktBearbeiten, true);
            this.ribbonPageGroupPunkte.ItemLinks.Add(this.but_PunktLoeschen, true);
            this.ribbonPageGroupPunkte.Name = "ribbonPageGroupPunkte";
            this.ribbonPageGroupPunkte.Text = "Punkt";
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
            this.dropDownPunktkonstruktionen.Ribbon = this._ribbonControl;
            // 
            // dropDownImportEasyDGM
            // 
            this.dropDownImportEasyDGM.Name = "dropDownImportEasyDGM";
            this.dropDownImportEasyDGM.Ribbon = this._ribbonControl;
            // 
            // popupMenu
            // 
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.Ribbon = this._ribbonControl;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem1.Caption = "EasyDGM importieren";
            this.barButtonItem1.DropDownControl = this.dropDownImportEasyDGM;
            this.barButtonItem1.Id = 83;
            this.barButtonItem1.ImageOptions.ImageIndex = 15;
            this.barButtonItem1.ImageOptions.LargeImageIndex = 41;
            this.barButtonItem1.LargeWidth = 50;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // xRibbonPunkte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 231);
            this.Controls.Add(this._ribbonControl);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "xRibbonPunkte";
            this.Text = "model_object_punktverwaltung_ribbon";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ribbonControl)).EndInit();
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

        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPageStart;
        public DevExpress.XtraBars.Ribbon.RibbonControl _ribbonControl;
        private DevExpress.XtraBars.PopupMenu dropDownPunktkonstruktionen;
        private DevExpress.XtraBars.PopupMenu dropDownImportEasyDGM;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.PopupMenu popupMenu;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.Utils.SharedImageCollection sharedImageCollection1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPunkte;
		private DevExpress.XtraBars.BarButtonItem but_PunktAnlegen;
		private DevExpress.XtraBars.BarButtonItem but_PunktBearbeiten;
		private DevExpress.XtraBars.BarButtonItem but_VariableAnlegen;
		private DevExpress.XtraBars.BarButtonItem but_VariableLoeschen;
		private DevExpress.XtraBars.BarButtonItem but_PunktLoeschen;

		private static xRibbonPunkte instance;
		
		public xRibbonPunkte()
		{
			InitializeComponent();
			setIcons();
			
		}
		
		public static xRibbonPunkte _Instance
		{
			get
			{
				if(instance == null)
				{
					instance = new xRibbonPunkte();
				}
				return instance;
			}
		}
		
		private void setIcons()
		{
			but_PunktAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("add", true, 48, 48);
			but_PunktBearbeiten.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("edit", true, 48, 48);
			but_PunktLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delete", true, 48, 48);


		}
		
		


		#region Button PunktAnlegen
		private void but_PunktAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			zendeRa.Fachkonzept._Instance.PunktDefinieren();
			MainForm._Instance._ctrlPunkte.setDataSource();
		}
		#endregion
		
		#region Button PunktBearbeiten
		private void but_PunktBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (MainForm._Instance._ctrlPunkte._SelectedPunkt != null)
			{
				zendeRa.Fachkonzept._Instance.PunktBearbeiten(MainForm._Instance._ctrlPunkte._SelectedPunkt);
			}		
			else
			{
				DialogResult rslt = garvotorMessageBox.ShowMessage("Es ist kein Punkt ausgewählt. Wählen Sie einen Punkt in der Tabelle aus!", "Hinweis", System.Drawing.SystemIcons.Information);
			}
		}
		#endregion
		
		#region Button PunktLoeschen
		private void but_PunktLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (MainForm._Instance._ctrlPunkte._SelectedPunkt != null)
			{
				if (MainForm._Instance._ctrlPunkte._SelectedPunkt._IsFirst == true)
				{
					DialogResult rslt = garvotorMessageBox.ShowMessage("Der erste Punkt kann nicht gelöscht werden.", "Fehler", System.Drawing.SystemIcons.Error);
				}
				else
				{
					DialogResult[] buttons = {DialogResult.Yes, DialogResult.No};
					if (garvotorMessageBox.ShowMessage("Wollen Sie den Punkt " + MainForm._Instance._ctrlPunkte._SelectedPunkt._PointName + " wirklich aus der Profil Makro löschen?", "Nachfrage", buttons, System.Drawing.SystemIcons.Question) == DialogResult.No)
					{
						return;
					}
					if (zendeRa.Fachkonzept._Instance.PunktLoeschen(Data._Instance._ProfileMacro, MainForm._Instance._ctrlPunkte._SelectedPunkt._PointName) == false)
					{
						DialogResult rslt = garvotorMessageBox.ShowMessage("Der Punkt konnte nicht gelöscht werden.", "Fehler", System.Drawing.SystemIcons.Error);
					}
					else
					{
						MainForm._Instance._ctrlPunkte.setDataSource();
						Graphic._Instance.drawGraphic();
					}
				}
			}
			else
			{
				DialogResult rslt = garvotorMessageBox.ShowMessage("Es ist kein Punkt ausgewählt. Wählen Sie einen Punkt in der Tabelle aus!", "Hinweis", System.Drawing.SystemIcons.Information);
			}
		}
		#endregion	


	}
	
}
