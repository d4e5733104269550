namespace lorsaTra.Basis{
    partial class xctrlKonstruktionLinienzugAnlegenModus : DevExpress.XtraEditors.XtraUserControl{

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent(){
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlKonstruktionLinienzugAnlegenModus));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem5 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem6 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem7 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem8 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            this.acFreieKonstruktion = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControl1 = new global::garvotorAccordionControl();
            this.accordionContentContainer1 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkButtonKonstruktionTeilkurve = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonLinie = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonKonstruktionSegment = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonArc3 = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonArc2 = new DevExpress.XtraEditors.CheckButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.accordionContentContainer2 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.checkButtonOrthogonalFortsetzen = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonRichtungFrei = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonRichtungTangential = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonOrthogonal = new DevExpress.XtraEditors.CheckButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acFrei = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acLineDirection = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.layoutConverter1 = new DevExpress.XtraLayout.Converter.LayoutConverter(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            this.accordionControl1.SuspendLayout();
            this.accordionContentContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.accordionContentContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // acFreieKonstruktion
            // 
            this.acFreieKonstruktion.Expanded = true;
            this.acFreieKonstruktion.Name = "acFreieKonstruktion";
            this.acFreieKonstruktion.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acFreieKonstruktion.Text = "Optionen";
            // 
            // accordionControl1
            // 
            this.accordionControl1.Controls.Add(this.accordionContentContainer1);
            this.accordionControl1.Controls.Add(this.accordionContentContainer2);
            this.accordionControl1.DistanceBetweenRootGroups = 0;
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1});
            this.accordionControl1.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Multiple;
            this.accordionControl1.Location = new System.Drawing.Point(0, 0);
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
            this.accordionControl1.ShowGroupExpandButtons = false;
            this.accordionControl1.Size = new System.Drawing.Size(257, 546);
            this.accordionControl1.TabIndex = 0;
            // 
            // accordionContentContainer1
            // 
            this.accordionContentContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer1.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer1.Controls.Add(this.layoutControl1);
            this.accordionContentContainer1.Controls.Add(this.pictureBox1);
            this.accordionContentContainer1.Name = "accordionContentContainer1";
            this.accordionContentContainer1.Size = new System.Drawing.Size(238, 115);
            this.accordionContentContainer1.TabIndex = 1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AutoSize = true;
            this.layoutControl1.Controls.Add(this.checkButtonKonstruktionTeilkurve);
            this.layoutControl1.Controls.Add(this.checkButtonLinie);
            this.layoutControl1.Controls.Add(this.checkButtonKonstruktionSegment);
            this.layoutControl1.Controls.Add(this.checkButtonArc3);
            this.layoutControl1.Controls.Add(this.checkButtonArc2);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1364, 496, 975, 600);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(221, 116);
            this.layoutControl1.TabIndex = 11;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkButtonKonstruktionTeilkurve
            // 
            this.checkButtonKonstruktionTeilkurve.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.checkButtonKonstruktionTeilkurve.Appearance.Options.UseFont = true;
            this.checkButtonKonstruktionTeilkurve.Appearance.Options.UseTextOptions = true;
            this.checkButtonKonstruktionTeilkurve.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonKonstruktionTeilkurve.GroupIndex = 3;
            this.checkButtonKonstruktionTeilkurve.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.checkButtonKonstruktionTeilkurve.Location = new System.Drawing.Point(52, 76);
            this.checkButtonKonstruktionTeilkurve.MaximumSize = new System.Drawing.Size(31, 29);
            this.checkButtonKonstruktionTeilkurve.MinimumSize = new System.Drawing.Size(31, 29);
            this.checkButtonKonstruktionTeilkurve.Name = "checkButtonKonstruktionTeilkurve";
            this.checkButtonKonstruktionTeilkurve.Size = new System.Drawing.Size(31, 29);
            this.checkButtonKonstruktionTeilkurve.StyleController = this.layoutControl1;
            superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem1.Text = "Konstruktion abschnittsweise";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Auswahl der Konstruktionslinien im voraus, wodurch am Ende der Teilkurven direkt d" +
    "ie nächste angeschlossen wird.\r\n";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.checkButtonKonstruktionTeilkurve.SuperTip = superToolTip1;
            this.checkButtonKonstruktionTeilkurve.TabIndex = 3;
            this.checkButtonKonstruktionTeilkurve.TabStop = false;
            this.checkButtonKonstruktionTeilkurve.ToolTip = "Kurvenabschnitte";
            this.checkButtonKonstruktionTeilkurve.Click += new System.EventHandler(this.checkButtons_Click);
            // 
            // checkButtonLinie
            // 
            this.checkButtonLinie.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.checkButtonLinie.Appearance.Options.UseFont = true;
            this.checkButtonLinie.Appearance.Options.UseTextOptions = true;
            this.checkButtonLinie.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonLinie.Checked = true;
            this.checkButtonLinie.GroupIndex = 3;
            this.checkButtonLinie.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.checkButtonLinie.Location = new System.Drawing.Point(12, 28);
            this.checkButtonLinie.MaximumSize = new System.Drawing.Size(31, 29);
            this.checkButtonLinie.MinimumSize = new System.Drawing.Size(31, 29);
            this.checkButtonLinie.Name = "checkButtonLinie";
            this.checkButtonLinie.Size = new System.Drawing.Size(31, 29);
            this.checkButtonLinie.StyleController = this.layoutControl1;
            superToolTip2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem2.Text = "Linie zeichnen";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Es kann jeder Punkt im Okm direkt eingegeben werden, wobei Wertsprünge, die größ" +
    "er sind, als die vorgegebene max. Länge, maskiert werden. Des Weiteren können Li" +
    "nienelemente beliebig präzise gezeichnet werden.";
            toolTipTitleItem3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            toolTipTitleItem3.Appearance.Options.UseImage = true;
            toolTipTitleItem3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            toolTipTitleItem3.LeftIndent = 6;
            toolTipTitleItem3.Text = "Die zulässige Maximallänge umfasst alle Okmleseformate.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem1);
            superToolTip2.Items.Add(toolTipTitleItem3);
            this.checkButtonLinie.SuperTip = superToolTip2;
            this.checkButtonLinie.TabIndex = 0;
            this.checkButtonLinie.ToolTip = "Linie\r\n";
            this.checkButtonLinie.Click += new System.EventHandler(this.checkButtons_Click);
            // 
            // checkButtonKonstruktionSegment
            // 
            this.checkButtonKonstruktionSegment.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.checkButtonKonstruktionSegment.Appearance.Options.UseFont = true;
            this.checkButtonKonstruktionSegment.Appearance.Options.UseTextOptions = true;
            this.checkButtonKonstruktionSegment.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonKonstruktionSegment.GroupIndex = 3;
            this.checkButtonKonstruktionSegment.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.checkButtonKonstruktionSegment.Location = new System.Drawing.Point(12, 76);
            this.checkButtonKonstruktionSegment.MaximumSize = new System.Drawing.Size(31, 29);
            this.checkButtonKonstruktionSegment.MinimumSize = new System.Drawing.Size(31, 29);
            this.checkButtonKonstruktionSegment.Name = "checkButtonKonstruktionSegment";
            this.checkButtonKonstruktionSegment.Size = new System.Drawing.Size(31, 29);
            this.checkButtonKonstruktionSegment.StyleController = this.layoutControl1;
            superToolTip3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem4.Text = "Konstruktion normal";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Jede Konstruktionslinie muss einzeln ausgewählt werden, nach einem Mausklick kann" +
    " neu gewählt werden.";
            toolTipTitleItem5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
            toolTipTitleItem5.Appearance.Options.UseImage = true;
            toolTipTitleItem5.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
            toolTipTitleItem5.LeftIndent = 6;
            toolTipTitleItem5.Text = "Die zulässige Maximallänge umfasst alle Okmleseformate.";
            superToolTip3.Items.Add(toolTipTitleItem4);
            superToolTip3.Items.Add(toolTipItem4);
            superToolTip3.Items.Add(toolTipSeparatorItem2);
            superToolTip3.Items.Add(toolTipTitleItem5);
            this.checkButtonKonstruktionSegment.SuperTip = superToolTip3;
            this.checkButtonKonstruktionSegment.TabIndex = 1;
            this.checkButtonKonstruktionSegment.TabStop = false;
            this.checkButtonKonstruktionSegment.ToolTip = "Konstruktionsantrieb";
            this.checkButtonKonstruktionSegment.Click += new System.EventHandler(this.checkButtons_Click);
            // 
            // checkButtonArc3
            // 
            this.checkButtonArc3.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.checkButtonArc3.Appearance.Options.UseFont = true;
            this.checkButtonArc3.Appearance.Options.UseTextOptions = true;
            this.checkButtonArc3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonArc3.GroupIndex = 3;
            this.checkButtonArc3.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.checkButtonArc3.Location = new System.Drawing.Point(92, 28);
            this.checkButtonArc3.MaximumSize = new System.Drawing.Size(31, 29);
            this.checkButtonArc3.MinimumSize = new System.Drawing.Size(31, 29);
            this.checkButtonArc3.Name = "checkButtonArc3";
            this.checkButtonArc3.Size = new System.Drawing.Size(31, 29);
            this.checkButtonArc3.StyleController = this.layoutControl1;
            superToolTip4.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem6.Appearance.Options.UseImage = true;
            toolTipTitleItem6.Text = "Kreisbogen (3 Punkte)";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Der Radius wird durch die Eingabe von 3 Punkten definiert.";
            toolTipTitleItem7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image4")));
            toolTipTitleItem7.Appearance.Options.UseImage = true;
            toolTipTitleItem7.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image5")));
            toolTipTitleItem7.LeftIndent = 6;
            toolTipTitleItem7.Text = "Die zulässige Maximallänge umfasst alle Okmleseformate.";
            superToolTip4.Items.Add(toolTipTitleItem6);
            superToolTip4.Items.Add(toolTipItem5);
            superToolTip4.Items.Add(toolTipSeparatorItem3);
            superToolTip4.Items.Add(toolTipTitleItem7);
            this.checkButtonArc3.SuperTip = superToolTip4;
            this.checkButtonArc3.TabIndex = 4;
            this.checkButtonArc3.TabStop = false;
            this.checkButtonArc3.ToolTip = "Bogen (3 Punkte)";
            this.checkButtonArc3.Click += new System.EventHandler(this.checkButtons_Click);
            // 
            // checkButtonArc2
            // 
            this.checkButtonArc2.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.checkButtonArc2.Appearance.Options.UseFont = true;
            this.checkButtonArc2.Appearance.Options.UseTextOptions = true;
            this.checkButtonArc2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonArc2.Enabled = false;
            this.checkButtonArc2.GroupIndex = 3;
            this.checkButtonArc2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.checkButtonArc2.Location = new System.Drawing.Point(52, 28);
            this.checkButtonArc2.MaximumSize = new System.Drawing.Size(31, 29);
            this.checkButtonArc2.MinimumSize = new System.Drawing.Size(31, 29);
            this.checkButtonArc2.Name = "checkButtonArc2";
            this.checkButtonArc2.Size = new System.Drawing.Size(31, 29);
            this.checkButtonArc2.StyleController = this.layoutControl1;
            superToolTip5.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem8.Text = "Kreisbogen (Sehne+Stich)";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Sotrong erstellt die Sehnenstichrichtung-abhängige Linie nach der vorgegebenen La" +
    "nge und stellt den Kreisbogen durchgehend dar.";
            toolTipTitleItem9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image6")));
            toolTipTitleItem9.Appearance.Options.UseImage = true;
            toolTipTitleItem9.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image7")));
            toolTipTitleItem9.LeftIndent = 6;
            toolTipTitleItem9.Text = "Die zulässige Maximallänge umfasst alle Okmleseformate.";
            superToolTip5.Items.Add(toolTipTitleItem8);
            superToolTip5.Items.Add(toolTipItem6);
            superToolTip5.Items.Add(toolTipSeparatorItem4);
            superToolTip5.Items.Add(toolTipTitleItem9);
            this.checkButtonArc2.SuperTip = superToolTip5;
            this.checkButtonArc2.TabIndex = 2;
            this.checkButtonArc2.TabStop = false;
            this.checkButtonArc2.ToolTip = "Bogen (Sehne-Richtung-Stich)";
            this.checkButtonArc2.Click += new System.EventHandler(this.checkButtons_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(221, 116);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkButtonLinie;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(40, 48);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(40, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(40, 48);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(32, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkButtonArc2;
            this.layoutControlItem3.Location = new System.Drawing.Point(40, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(40, 48);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(40, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(40, 48);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(32, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkButtonKonstruktionSegment;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(40, 48);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(40, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(40, 48);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(32, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkButtonKonstruktionTeilkurve;
            this.layoutControlItem5.Location = new System.Drawing.Point(40, 48);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(81, 48);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(81, 48);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(81, 48);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(32, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkButtonArc3;
            this.layoutControlItem2.Location = new System.Drawing.Point(80, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(40, 48);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(40, 48);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(41, 48);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(32, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(121, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 96);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(9, 96);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(80, 96);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            this.pictureBox1.Location = new System.Drawing.Point(3, 80);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 4);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // accordionContentContainer2
            // 
            this.accordionContentContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer2.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer2.Controls.Add(this.dataLayoutControl1);
            this.accordionContentContainer2.Name = "accordionContentContainer2";
            this.accordionContentContainer2.Size = new System.Drawing.Size(238, 164);
            this.accordionContentContainer2.TabIndex = 2;
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.checkButtonOrthogonalFortsetzen);
            this.dataLayoutControl1.Controls.Add(this.checkButtonRichtungFrei);
            this.dataLayoutControl1.Controls.Add(this.checkButtonRichtungTangential);
            this.dataLayoutControl1.Controls.Add(this.checkButtonOrthogonal);
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Margin = new System.Windows.Forms.Padding(2);
            this.dataLayoutControl1.MaximumSize = new System.Drawing.Size(243, 188);
            this.dataLayoutControl1.MinimumSize = new System.Drawing.Size(243, 188);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1387, 568, 975, 600);
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new System.Drawing.Size(243, 188);
            this.dataLayoutControl1.TabIndex = 17;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // checkButtonOrthogonalFortsetzen
            // 
            this.checkButtonOrthogonalFortsetzen.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.checkButtonOrthogonalFortsetzen.Appearance.Options.UseFont = true;
            this.checkButtonOrthogonalFortsetzen.Appearance.Options.UseTextOptions = true;
            this.checkButtonOrthogonalFortsetzen.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonOrthogonalFortsetzen.GroupIndex = 4;
            this.checkButtonOrthogonalFortsetzen.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.checkButtonOrthogonalFortsetzen.Location = new System.Drawing.Point(12, 87);
            this.checkButtonOrthogonalFortsetzen.MaximumSize = new System.Drawing.Size(31, 29);
            this.checkButtonOrthogonalFortsetzen.MinimumSize = new System.Drawing.Size(31, 29);
            this.checkButtonOrthogonalFortsetzen.Name = "checkButtonOrthogonalFortsetzen";
            this.checkButtonOrthogonalFortsetzen.Size = new System.Drawing.Size(31, 29);
            this.checkButtonOrthogonalFortsetzen.StyleController = this.dataLayoutControl1;
            superToolTip6.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem10.Text = "Orthogonal-Fortlaufend";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Die nächste Konstruktionslinie wird senkrecht zur Vorigen, bezogen auf den Endpun" +
    "kt der vorigen Linie, ermittelt und abgesteckt.";
            toolTipTitleItem11.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image8")));
            toolTipTitleItem11.Appearance.Options.UseImage = true;
            toolTipTitleItem11.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image9")));
            toolTipTitleItem11.LeftIndent = 6;
            toolTipTitleItem11.Text = "Die zulässige Maximallänge umfasst alle Okmleseformate.";
            superToolTip6.Items.Add(toolTipTitleItem10);
            superToolTip6.Items.Add(toolTipItem8);
            superToolTip6.Items.Add(toolTipSeparatorItem5);
            superToolTip6.Items.Add(toolTipTitleItem11);
            this.checkButtonOrthogonalFortsetzen.SuperTip = superToolTip6;
            this.checkButtonOrthogonalFortsetzen.TabIndex = 7;
            this.checkButtonOrthogonalFortsetzen.TabStop = false;
            this.checkButtonOrthogonalFortsetzen.Click += new System.EventHandler(this.checkButtonsRichtung_Click);
            // 
            // checkButtonRichtungFrei
            // 
            this.checkButtonRichtungFrei.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.checkButtonRichtungFrei.Appearance.Options.UseFont = true;
            this.checkButtonRichtungFrei.Appearance.Options.UseTextOptions = true;
            this.checkButtonRichtungFrei.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonRichtungFrei.Checked = true;
            this.checkButtonRichtungFrei.GroupIndex = 4;
            this.checkButtonRichtungFrei.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.checkButtonRichtungFrei.Location = new System.Drawing.Point(12, 12);
            this.checkButtonRichtungFrei.MaximumSize = new System.Drawing.Size(31, 29);
            this.checkButtonRichtungFrei.MinimumSize = new System.Drawing.Size(31, 29);
            this.checkButtonRichtungFrei.Name = "checkButtonRichtungFrei";
            this.checkButtonRichtungFrei.Size = new System.Drawing.Size(31, 29);
            this.checkButtonRichtungFrei.StyleController = this.dataLayoutControl1;
            superToolTip7.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem12.Text = "Richtung-Frei";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Die Richtung einer neuen Linie kann, bezogen auf das Richtungsdreieck, frei gewäh" +
    "lt werden.";
            toolTipTitleItem13.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image10")));
            toolTipTitleItem13.Appearance.Options.UseImage = true;
            toolTipTitleItem13.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image11")));
            toolTipTitleItem13.LeftIndent = 6;
            toolTipTitleItem13.Text = "Die zulässige Maximallänge umfasst alle Okmleseformate.";
            superToolTip7.Items.Add(toolTipTitleItem12);
            superToolTip7.Items.Add(toolTipItem10);
            superToolTip7.Items.Add(toolTipSeparatorItem6);
            superToolTip7.Items.Add(toolTipTitleItem13);
            this.checkButtonRichtungFrei.SuperTip = superToolTip7;
            this.checkButtonRichtungFrei.TabIndex = 4;
            this.checkButtonRichtungFrei.Click += new System.EventHandler(this.checkButtonsRichtung_Click);
            // 
            // checkButtonRichtungTangential
            // 
            this.checkButtonRichtungTangential.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.checkButtonRichtungTangential.Appearance.Options.UseFont = true;
            this.checkButtonRichtungTangential.Appearance.Options.UseTextOptions = true;
            this.checkButtonRichtungTangential.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonRichtungTangential.GroupIndex = 4;
            this.checkButtonRichtungTangential.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.checkButtonRichtungTangential.Location = new System.Drawing.Point(12, 124);
            this.checkButtonRichtungTangential.MaximumSize = new System.Drawing.Size(31, 29);
            this.checkButtonRichtungTangential.MinimumSize = new System.Drawing.Size(31, 29);
            this.checkButtonRichtungTangential.Name = "checkButtonRichtungTangential";
            this.checkButtonRichtungTangential.Size = new System.Drawing.Size(31, 29);
            this.checkButtonRichtungTangential.StyleController = this.dataLayoutControl1;
            superToolTip8.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem14.Text = "Richtung-Überhöhung";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = resources.GetString("toolTipItem11.Text");
            toolTipTitleItem15.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image12")));
            toolTipTitleItem15.Appearance.Options.UseImage = true;
            toolTipTitleItem15.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image13")));
            toolTipTitleItem15.LeftIndent = 6;
            toolTipTitleItem15.Text = "Die zulässige Maximallänge umfasst alle Okmleseformate.";
            superToolTip8.Items.Add(toolTipTitleItem14);
            superToolTip8.Items.Add(toolTipItem11);
            superToolTip8.Items.Add(toolTipSeparatorItem7);
            superToolTip8.Items.Add(toolTipTitleItem15);
            this.checkButtonRichtungTangential.SuperTip = superToolTip8;
            this.checkButtonRichtungTangential.TabIndex = 5;
            this.checkButtonRichtungTangential.TabStop = false;
            this.checkButtonRichtungTangential.Visible = false;
            this.checkButtonRichtungTangential.Click += new System.EventHandler(this.checkButtonsRichtung_Click);
            // 
            // checkButtonOrthogonal
            // 
            this.checkButtonOrthogonal.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.checkButtonOrthogonal.Appearance.Options.UseFont = true;
            this.checkButtonOrthogonal.Appearance.Options.UseTextOptions = true;
            this.checkButtonOrthogonal.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonOrthogonal.GroupIndex = 4;
            this.checkButtonOrthogonal.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.checkButtonOrthogonal.Location = new System.Drawing.Point(12, 49);
            this.checkButtonOrthogonal.MaximumSize = new System.Drawing.Size(31, 29);
            this.checkButtonOrthogonal.MinimumSize = new System.Drawing.Size(31, 29);
            this.checkButtonOrthogonal.Name = "checkButtonOrthogonal";
            this.checkButtonOrthogonal.Size = new System.Drawing.Size(31, 29);
            this.checkButtonOrthogonal.StyleController = this.dataLayoutControl1;
            superToolTip9.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem16.Text = "Orthogonal-Frei";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Es muss ein Referenzpunkt im Okm vorhanden sein, bezogen zum Referenzpunkt entst" +
    "eht nun die neue Richtung.";
            toolTipTitleItem17.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image14")));
            toolTipTitleItem17.Appearance.Options.UseImage = true;
            toolTipTitleItem17.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image15")));
            toolTipTitleItem17.LeftIndent = 6;
            toolTipTitleItem17.Text = "Die zulässige Maximallänge umfasst alle Okmleseformate.";
            superToolTip9.Items.Add(toolTipTitleItem16);
            superToolTip9.Items.Add(toolTipItem12);
            superToolTip9.Items.Add(toolTipSeparatorItem8);
            superToolTip9.Items.Add(toolTipTitleItem17);
            this.checkButtonOrthogonal.SuperTip = superToolTip9;
            this.checkButtonOrthogonal.TabIndex = 6;
            this.checkButtonOrthogonal.TabStop = false;
            this.checkButtonOrthogonal.Click += new System.EventHandler(this.checkButtonsRichtung_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.emptySpaceItem4});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(243, 188);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkButtonRichtungFrei;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 37);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(99, 37);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(110, 37);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Frei";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(54, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkButtonOrthogonal;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 37);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(99, 38);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(110, 38);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Orthogonal";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(54, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkButtonOrthogonalFortsetzen;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 37);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(99, 37);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(110, 37);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Fortsetzend";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(54, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkButtonRichtungTangential;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(99, 32);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(110, 56);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Tangential";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(54, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(110, 0);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(89, 19);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(113, 168);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acFrei,
            this.acLineDirection});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.HeaderVisible = false;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Optionen";
            // 
            // acFrei
            // 
            this.acFrei.ContentContainer = this.accordionContentContainer1;
            this.acFrei.Expanded = true;
            this.acFrei.HeaderVisible = false;
            this.acFrei.Name = "acFrei";
            this.acFrei.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acFrei.Text = "Optionen";
            // 
            // acLineDirection
            // 
            this.acLineDirection.ContentContainer = this.accordionContentContainer2;
            this.acLineDirection.Expanded = true;
            this.acLineDirection.Name = "acLineDirection";
            this.acLineDirection.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acLineDirection.Text = "Richtungsoptionen";
            this.acLineDirection.Click += new System.EventHandler(this.acLinienoptionen_Click);
            // 
            // xctrlKonstruktionLinienzugAnlegenModus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.accordionControl1);
            this.Name = "xctrlKonstruktionLinienzugAnlegenModus";
            this.Size = new System.Drawing.Size(257, 546);
            this.VisibleChanged += new System.EventHandler(this.xctrlKonstruktionLinienzugAnlegenModus_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            this.accordionControl1.ResumeLayout(false);
            this.accordionContentContainer1.ResumeLayout(false);
            this.accordionContentContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.accordionContentContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Navigation.AccordionControlElement acFreieKonstruktion;
        private garvotorAccordionControl accordionControl1;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer1;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer2;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acFrei;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acLineDirection;        
        private DevExpress.XtraEditors.CheckButton checkButtonKonstruktionTeilkurve;
        private DevExpress.XtraEditors.CheckButton checkButtonKonstruktionSegment;
        private DevExpress.XtraEditors.CheckButton checkButtonLinie;
        public DevExpress.XtraEditors.CheckButton checkButtonArc3;
        public DevExpress.XtraEditors.CheckButton checkButtonArc2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.CheckButton checkButtonOrthogonalFortsetzen;
        private DevExpress.XtraEditors.CheckButton checkButtonOrthogonal;
        private DevExpress.XtraEditors.CheckButton checkButtonRichtungTangential;
        private DevExpress.XtraEditors.CheckButton checkButtonRichtungFrei;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
