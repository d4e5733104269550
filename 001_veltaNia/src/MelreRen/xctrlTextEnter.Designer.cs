namespace MelreRen
{
    partial class xctrlTextEnter
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlTextEnter));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.fontEditText = new DevExpress.XtraEditors.FontEdit();
            this.colorPickEditText = new DevExpress.XtraEditors.ColorPickEdit();
            this.simpleButtonText = new DevExpress.XtraEditors.SimpleButton();
            this.sharedImageCollection1 = new DevExpress.Utils.SharedImageCollection(this.components);
            this.spinEditTextSize = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTextColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTextFont = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTextSize = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fontEditText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTextSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTextColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTextFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTextSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.fontEditText);
            this.layoutControl1.Controls.Add(this.colorPickEditText);
            this.layoutControl1.Controls.Add(this.simpleButtonText);
            this.layoutControl1.Controls.Add(this.spinEditTextSize);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1672, 279, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(133, 176);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // fontEditText
            // 
            this.fontEditText.EditValue = "Arial";
            this.fontEditText.Location = new System.Drawing.Point(12, 94);
            this.fontEditText.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.fontEditText.Name = "fontEditText";
            this.fontEditText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fontEditText.Size = new System.Drawing.Size(109, 20);
            this.fontEditText.StyleController = this.layoutControl1;
            this.fontEditText.TabIndex = 6;
            // 
            // colorPickEditText
            // 
            this.colorPickEditText.EditValue = System.Drawing.Color.Black;
            this.colorPickEditText.Location = new System.Drawing.Point(12, 54);
            this.colorPickEditText.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.colorPickEditText.Name = "colorPickEditText";
            this.colorPickEditText.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditText.Size = new System.Drawing.Size(109, 20);
            this.colorPickEditText.StyleController = this.layoutControl1;
            this.colorPickEditText.TabIndex = 5;
            // 
            // simpleButtonText
            // 
            this.simpleButtonText.ImageOptions.ImageList = this.sharedImageCollection1;
            this.simpleButtonText.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonText.Location = new System.Drawing.Point(12, 12);
            this.simpleButtonText.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButtonText.Name = "simpleButtonText";
            this.simpleButtonText.Size = new System.Drawing.Size(109, 22);
            this.simpleButtonText.StyleController = this.layoutControl1;
            this.simpleButtonText.TabIndex = 4;
            this.simpleButtonText.Text = "Textstile";
            this.simpleButtonText.Click += new System.EventHandler(this.simpleButtonText_Click);
            // 
            // sharedImageCollection1
            // 
            this.sharedImageCollection1.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("sharedImageCollection1.ImageSource.ImageStream")));
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(0, "format-text-color-9.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(1, "format-text-color-17.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(2, "format-text-highlight-color-11.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(3, "format-text-underline-6.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(4, "format-text-bold-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(5, "format-text-strikethrough-6.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(6, "reset-3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(7, "format-text-italic-3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(8, "link-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(9, "link-broken-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(10, "link-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(11, "link-5.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(12, "link-7.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(13, "link-8.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(14, "link-9.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(15, "link-10.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(16, "link-11.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(17, "link-12.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(18, "link-13.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(19, "link-15.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(20, "link-16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(21, "link-dashed-6.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(22, "link-dashed-7.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(23, "link-double-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(24, "link-double-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(25, "link-horizontal-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(26, "link-horizontal-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(27, "link-horizontal-3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(28, "link-horizontal-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(29, "link-horizontal-5.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(30, "link-horizontal-6.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(31, "link-horizontal-8.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(32, "link-horizontal-reverse-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(33, "img-6.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(34, "img-8.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(35, "img-11.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(36, "img-12.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(37, "img-14.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(38, "img-15.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(39, "img-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(40, "img-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(41, "img-3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(42, "img-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(43, "img-5.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(44, "img-7.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(45, "img-9.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(46, "img-10.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(47, "img-13.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(48, "video-love.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(49, "video-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(50, "video-3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(51, "video-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(52, "video-5.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(53, "video-6.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(54, "video-7.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(55, "video-8.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(56, "video-9.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(57, "video-block.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(58, "video-11.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(59, "video-12.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(60, "video-13.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(61, "video-14.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(62, "trash.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(63, "crosshairs-7.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(64, "theater-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(65, "format-text-marker-9.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(66, "format-text-marker-13.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(67, "format-text-marker-15.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(68, "format-text-marker-16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(69, "align-justify-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(70, "edit-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(71, "align-left-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(72, "chart-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(73, "grid-layout-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(74, "store-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(75, "grid-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(76, "layout-29.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(77, "format-text-uppercase-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(78, "filter-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(79, "format-text-lowercase-6.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(80, "tables.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(81, "format-text-letter-case-10.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(82, "align-right-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(83, "music-6.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(84, "musical-note-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(85, "image-icon-24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(86, "image-icon-25.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(87, "paragraph-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(88, "pencil-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(89, "cog-double.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(90, "film-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(91, "chart-12.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(92, "music-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(93, "4962c7d0-87cb-4754-8b30-a5b29a3c7d58.gif");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(94, "business-appointment.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(95, "business-receipt-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(96, "account-business-male.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(97, "content-copy.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(98, "volume-on.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(99, "volume-off.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(100, "webcam.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(101, "camera-flash-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(102, "box-5.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(103, "link-ok.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(104, "clock-17.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(105, "shokcwave-flash.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(106, "sign-up.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(107, "player-pause.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(108, "camera-lens-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(109, "presentation-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(110, "button-plus.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(111, "contact.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(112, "data-delete.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(113, "application-export-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(114, "prepare-checklist-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(115, "text-right.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(116, "text-center.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(117, "text-left.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(118, "text-bulleted.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(119, "text-justified.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(120, "text-italic.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(121, "text-uppercase.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(122, "text-lowercase.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(123, "text-strikethrough.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(124, "text-letter-case.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(125, "text-highlight-color.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(126, "text-bold.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(127, "text-marker.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(128, "text-color.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(129, "text-underline.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(130, "paragraph.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(131, "shading.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(132, "cells-merge.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(133, "transparentbackgroundtruefalse_704285.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(134, "define-want-plus.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(135, "define-want-support-request.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(136, "calendar-content-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(137, "musical-instruments-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(138, "coffee-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(139, "document-select-all-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(140, "color-fill-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(141, "minus-circle.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(142, "forms-8.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(143, "align-center-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(144, "button-minus.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(145, "i-cursor.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(146, "th-list.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(147, "percent-8.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(148, "coin-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(149, "like-5.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(150, "frame-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(151, "presentation-21.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(152, "crop.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(153, "minus-circle-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(154, "wallet.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(155, "accept-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(156, "receipt.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(157, "image-icon-24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(158, "bank.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(159, "car-service.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(160, "data-loss.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(161, "pencil-3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(162, "display-size.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(163, "layout-17.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(164, "link-10.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(165, "layout-33.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(166, "gallery.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(167, "content-paste-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(168, "paintbrush-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(169, "colour-palette.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(170, "dimensions.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(171, "layout-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(172, "match-comment-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(173, "framing.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(174, "edit-16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(175, "snippet-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(176, "target-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(177, "usdollar.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(178, "computer-contract-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(179, "content-delete-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(180, "light-bulb-push-pin-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(181, "paragraph-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(182, "strategy.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(183, "moneys-image.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(184, "document-match-list.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(185, "bookmark-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(186, "cursor-text.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(187, "expand-alt-6.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(188, "format-text-effect-ab-3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(189, "document-export-3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(190, "snippet-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(191, "buildings-single.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(192, "drafting-compass-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(193, "app-mode-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(194, "code-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(195, "show-visible-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(196, "color-fill-3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(197, "alt-map-marker-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(198, "target-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(199, "visible.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(200, "unvisible.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(201, "sign-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(202, "tree-structure-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(203, "structure-6.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(204, "search-6.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(205, "scale-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(206, "switch-3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(207, "forest.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(208, "field-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(209, "area.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(210, "add.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(211, "money.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(212, "money.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(213, "refresh-circular-arrow-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(214, "code-block-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(215, "skype-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(216, "layout-17.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(217, "camera-nature-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(218, "minus.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(219, "remove-column-8.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(220, "sort-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(221, "c34poland.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(222, "script-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(223, "cad-machine.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(224, "object.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(225, "object-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(226, "atom-structure-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(227, "tag-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(228, "chart-154.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(229, "atom-structure-3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(230, "star-3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(231, "dna-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(232, "molecules-science-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(233, "file-16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(234, "cyclopenta-cyclohexane.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(235, "chart-bar-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(236, "chart-bar-3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(237, "chart-8.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(238, "chart-16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(239, "chart-18.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(240, "chart-17.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(241, "chart-15.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(242, "production-management-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(243, "chart-34.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(244, "chart-21.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(245, "middle-finger.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(246, "search-4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(247, "group-up.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(248, "lock-unlocked-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(249, "association.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(250, "asterisk-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(251, "align-center-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(252, "align-left-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(253, "align-right-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(254, "stack-exchange-logo-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(255, "camera-black-and-white-7.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(256, "eyedropper.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(257, "chess-2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(258, "chart-34.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(259, "arc.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(260, "pin.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(261, "pg-maximize-element-1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(262, "display-size.png");
            this.sharedImageCollection1.ParentControl = this;
            // 
            // spinEditTextSize
            // 
            this.spinEditTextSize.EditValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.spinEditTextSize.Location = new System.Drawing.Point(12, 134);
            this.spinEditTextSize.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.spinEditTextSize.Name = "spinEditTextSize";
            this.spinEditTextSize.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEditTextSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEditTextSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTextSize.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditTextSize.Properties.MaskSettings.Set("mask", "f1");
            this.spinEditTextSize.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditTextSize.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.spinEditTextSize.Size = new System.Drawing.Size(109, 20);
            this.spinEditTextSize.StyleController = this.layoutControl1;
            this.spinEditTextSize.TabIndex = 7;
            this.spinEditTextSize.EditValueChanged += new System.EventHandler(this.spinEditTextSize_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItemTextColor,
            this.layoutControlItemTextFont,
            this.layoutControlItemTextSize,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(133, 176);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonText;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(1, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(113, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemTextColor
            // 
            this.layoutControlItemTextColor.Control = this.colorPickEditText;
            this.layoutControlItemTextColor.CustomizationFormText = "Textfarbe:";
            this.layoutControlItemTextColor.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemTextColor.Name = "layoutControlItemTextColor";
            this.layoutControlItemTextColor.Size = new System.Drawing.Size(113, 40);
            this.layoutControlItemTextColor.Text = "Textfarbe:";
            this.layoutControlItemTextColor.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemTextColor.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layoutControlItemTextFont
            // 
            this.layoutControlItemTextFont.Control = this.fontEditText;
            this.layoutControlItemTextFont.CustomizationFormText = "Schriftart:";
            this.layoutControlItemTextFont.Location = new System.Drawing.Point(0, 66);
            this.layoutControlItemTextFont.Name = "layoutControlItemTextFont";
            this.layoutControlItemTextFont.Size = new System.Drawing.Size(113, 40);
            this.layoutControlItemTextFont.Text = "Schriftart:";
            this.layoutControlItemTextFont.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemTextFont.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItemTextFont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemTextSize
            // 
            this.layoutControlItemTextSize.Control = this.spinEditTextSize;
            this.layoutControlItemTextSize.CustomizationFormText = "Schriftgröße:";
            this.layoutControlItemTextSize.Location = new System.Drawing.Point(0, 106);
            this.layoutControlItemTextSize.Name = "layoutControlItemTextSize";
            this.layoutControlItemTextSize.Size = new System.Drawing.Size(113, 40);
            this.layoutControlItemTextSize.Text = "Schriftgröße:";
            this.layoutControlItemTextSize.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemTextSize.TextSize = new System.Drawing.Size(50, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 146);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem1.Size = new System.Drawing.Size(113, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlTextEnter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "xctrlTextEnter";
            this.Size = new System.Drawing.Size(133, 176);
            this.Load += new System.EventHandler(this.xctrlTextEnter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fontEditText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTextSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTextColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTextFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTextSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTextColor;
        private DevExpress.XtraEditors.FontEdit fontEditText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTextFont;
        private DevExpress.Utils.SharedImageCollection sharedImageCollection1;
        private DevExpress.XtraEditors.SpinEdit spinEditTextSize;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTextSize;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
