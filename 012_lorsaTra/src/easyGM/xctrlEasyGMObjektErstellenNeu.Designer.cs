namespace lorsaTra.easyGM
{
    partial class xctrlEasyGMObjektErstellenNeu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            this.accordionControlObjekterstellung = new garvotorAccordionControl();
            this.accordionContentContainer1 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkButtonFläche = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonSymbol = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonLinie = new DevExpress.XtraEditors.CheckButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pictureBoxObject = new System.Windows.Forms.PictureBox();
            this.accordionContentContainer2 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.checkButtonFrei = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonPunktfolge = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonHGP = new DevExpress.XtraEditors.CheckButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.accordionContentContainer4 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.checkButtonPunktcode = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonFreiesSymbol = new DevExpress.XtraEditors.CheckButton();
            this.acPosition = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acPositionControl = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acObjekterzeugung = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acObjekterzeugungControl = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceHeight = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElementHeightContainer = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acKonstruktionstyp = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acKonstruktionstypControl = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acKonstruktionstypSymbol = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acKonstruktion = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acFreieKonstruktion = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acPunktsymbol = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acPunktfolge = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acAufmaß = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement2 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControlObjekterstellung)).BeginInit();
            this.accordionControlObjekterstellung.SuspendLayout();
            this.accordionContentContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxObject)).BeginInit();
            this.accordionContentContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.accordionContentContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // accordionControlObjekterstellung
            // 
            this.accordionControlObjekterstellung.Controls.Add(this.accordionContentContainer1);
            this.accordionControlObjekterstellung.Controls.Add(this.accordionContentContainer2);
            this.accordionControlObjekterstellung.Controls.Add(this.accordionContentContainer4);
            this.accordionControlObjekterstellung.DistanceBetweenRootGroups = 0;
            this.accordionControlObjekterstellung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accordionControlObjekterstellung.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acPosition,
            this.acObjekterzeugung,
            this.aceHeight,
            this.acKonstruktionstyp,
            this.acKonstruktion});
            this.accordionControlObjekterstellung.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Multiple;
            this.accordionControlObjekterstellung.Location = new System.Drawing.Point(0, 0);
            this.accordionControlObjekterstellung.Name = "accordionControlObjekterstellung";
            this.accordionControlObjekterstellung.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Auto;
            this.accordionControlObjekterstellung.Size = new System.Drawing.Size(260, 810);
            this.accordionControlObjekterstellung.TabIndex = 0;
            // 
            // accordionContentContainer1
            // 
            this.accordionContentContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer1.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer1.Controls.Add(this.layoutControl1);
            this.accordionContentContainer1.Controls.Add(this.pictureBoxObject);
            this.accordionContentContainer1.Name = "accordionContentContainer1";
            this.accordionContentContainer1.Size = new System.Drawing.Size(241, 66);
            this.accordionContentContainer1.TabIndex = 1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkButtonFläche);
            this.layoutControl1.Controls.Add(this.checkButtonSymbol);
            this.layoutControl1.Controls.Add(this.checkButtonLinie);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(2);
            this.layoutControl1.MaximumSize = new System.Drawing.Size(241, 66);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1201, 503, 975, 600);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(241, 66);
            this.layoutControl1.TabIndex = 19;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkButtonFläche
            // 
            this.checkButtonFläche.AllowFocus = false;
            this.checkButtonFläche.Appearance.Options.UseTextOptions = true;
            this.checkButtonFläche.GroupIndex = 1;
            this.checkButtonFläche.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.checkButtonFläche.Location = new System.Drawing.Point(12, 24);
            this.checkButtonFläche.MinimumSize = new System.Drawing.Size(32, 32);
            this.checkButtonFläche.Name = "checkButtonFläche";
            this.checkButtonFläche.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.checkButtonFläche.Size = new System.Drawing.Size(36, 32);
            this.checkButtonFläche.StyleController = this.layoutControl1;
            superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem1.Text = "Fläche";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Erstellt ein neues Flächenobjekt.";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "Die Eingabe erfolgt im Grafikfenster.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.checkButtonFläche.SuperTip = superToolTip1;
            this.checkButtonFläche.TabIndex = 1;
            this.checkButtonFläche.TabStop = false;
            this.checkButtonFläche.SizeChanged += new System.EventHandler(this.checkButtonFläche_SizeChanged);
            this.checkButtonFläche.Click += new System.EventHandler(this.checkButtonFläche_Click);
            // 
            // checkButtonSymbol
            // 
            this.checkButtonSymbol.AllowFocus = false;
            this.checkButtonSymbol.Appearance.Options.UseTextOptions = true;
            this.checkButtonSymbol.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonSymbol.GroupIndex = 1;
            this.checkButtonSymbol.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.checkButtonSymbol.Location = new System.Drawing.Point(92, 24);
            this.checkButtonSymbol.MinimumSize = new System.Drawing.Size(32, 32);
            this.checkButtonSymbol.Name = "checkButtonSymbol";
            this.checkButtonSymbol.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.checkButtonSymbol.Size = new System.Drawing.Size(36, 32);
            this.checkButtonSymbol.StyleController = this.layoutControl1;
            superToolTip2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem3.Text = "Symbol";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Erstellt ein neues Symbolobjekt.";
            toolTipTitleItem4.LeftIndent = 6;
            toolTipTitleItem4.Text = "Die Eingabe erfolgt im Grafikfenster.";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipTitleItem4);
            this.checkButtonSymbol.SuperTip = superToolTip2;
            this.checkButtonSymbol.TabIndex = 2;
            this.checkButtonSymbol.TabStop = false;
            this.checkButtonSymbol.CheckedChanged += new System.EventHandler(this.checkButtonsStartDrawing_CheckedChanged);
            this.checkButtonSymbol.Click += new System.EventHandler(this.checkButtonSymbol_Click);
            // 
            // checkButtonLinie
            // 
            this.checkButtonLinie.AllowFocus = false;
            this.checkButtonLinie.Appearance.Options.UseTextOptions = true;
            this.checkButtonLinie.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonLinie.GroupIndex = 1;
            this.checkButtonLinie.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButtonLinie.Location = new System.Drawing.Point(52, 24);
            this.checkButtonLinie.MinimumSize = new System.Drawing.Size(32, 32);
            this.checkButtonLinie.Name = "checkButtonLinie";
            this.checkButtonLinie.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.checkButtonLinie.Size = new System.Drawing.Size(36, 32);
            this.checkButtonLinie.StyleController = this.layoutControl1;
            superToolTip3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem5.Text = "Linie";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Erstellt ein neues Linienobjekt.";
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "Die Eingabe erfolgt im Grafikfenster.";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.checkButtonLinie.SuperTip = superToolTip3;
            this.checkButtonLinie.TabIndex = 0;
            this.checkButtonLinie.TabStop = false;
            this.checkButtonLinie.Click += new System.EventHandler(this.checkButtonLinie_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 7, 6, 6);
            this.Root.Size = new System.Drawing.Size(241, 66);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkButtonFläche;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(40, 51);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(40, 51);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(40, 54);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Fläche";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(34, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(120, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(63, 14);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(104, 54);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkButtonLinie;
            this.layoutControlItem2.Location = new System.Drawing.Point(40, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(40, 51);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(40, 51);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(40, 54);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Linie";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(34, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkButtonSymbol;
            this.layoutControlItem3.Location = new System.Drawing.Point(80, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(40, 51);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(40, 51);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(40, 54);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Symbol";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(34, 13);
            // 
            // pictureBoxObject
            // 
            this.pictureBoxObject.BackColor = System.Drawing.Color.FromArgb(101, 179, 58);
            this.pictureBoxObject.Location = new System.Drawing.Point(3, 13);
            this.pictureBoxObject.Name = "pictureBoxObject";
            this.pictureBoxObject.Size = new System.Drawing.Size(3, 1);
            this.pictureBoxObject.TabIndex = 11;
            this.pictureBoxObject.TabStop = false;
            this.pictureBoxObject.Visible = false;
            // 
            // accordionContentContainer2
            // 
            this.accordionContentContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer2.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer2.Controls.Add(this.layoutControl2);
            this.accordionContentContainer2.Name = "accordionContentContainer2";
            this.accordionContentContainer2.Size = new System.Drawing.Size(241, 128);
            this.accordionContentContainer2.TabIndex = 3;
            this.accordionContentContainer2.Click += new System.EventHandler(this.accordionContentContainer2_Click);
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.checkButtonFrei);
            this.layoutControl2.Controls.Add(this.checkButtonPunktfolge);
            this.layoutControl2.Controls.Add(this.checkButtonHGP);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(1);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1831, 335, 975, 600);
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(241, 128);
            this.layoutControl2.TabIndex = 8;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // checkButtonFrei
            // 
            this.checkButtonFrei.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
            this.checkButtonFrei.Appearance.Options.UseFont = true;
            this.checkButtonFrei.Appearance.Options.UseTextOptions = true;
            this.checkButtonFrei.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonFrei.GroupIndex = 2;
            this.checkButtonFrei.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButtonFrei.Location = new System.Drawing.Point(12, 8);
            this.checkButtonFrei.MaximumSize = new System.Drawing.Size(36, 32);
            this.checkButtonFrei.MinimumSize = new System.Drawing.Size(36, 32);
            this.checkButtonFrei.Name = "checkButtonFrei";
            this.checkButtonFrei.Size = new System.Drawing.Size(36, 32);
            this.checkButtonFrei.StyleController = this.layoutControl2;
            superToolTip4.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem7.Text = "Freie Konstruktion";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Das Objekt wird frei im Grafikfenster konstruiert.";
            superToolTip4.Items.Add(toolTipTitleItem7);
            superToolTip4.Items.Add(toolTipItem4);
            this.checkButtonFrei.SuperTip = superToolTip4;
            this.checkButtonFrei.TabIndex = 0;
            this.checkButtonFrei.TabStop = false;
            this.checkButtonFrei.Click += new System.EventHandler(this.checkButtonFrei_Click);
            // 
            // checkButtonPunktfolge
            // 
            this.checkButtonPunktfolge.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
            this.checkButtonPunktfolge.Appearance.Options.UseFont = true;
            this.checkButtonPunktfolge.Appearance.Options.UseTextOptions = true;
            this.checkButtonPunktfolge.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonPunktfolge.GroupIndex = 2;
            this.checkButtonPunktfolge.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButtonPunktfolge.Location = new System.Drawing.Point(12, 45);
            this.checkButtonPunktfolge.MaximumSize = new System.Drawing.Size(36, 32);
            this.checkButtonPunktfolge.MinimumSize = new System.Drawing.Size(36, 32);
            this.checkButtonPunktfolge.Name = "checkButtonPunktfolge";
            this.checkButtonPunktfolge.Size = new System.Drawing.Size(36, 32);
            this.checkButtonPunktfolge.StyleController = this.layoutControl2;
            toolTipTitleItem8.Text = "Punktfolge";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Das Objekt wird aus einer Folge vorhandener Punkte erzeugt.";
            superToolTip5.Items.Add(toolTipTitleItem8);
            superToolTip5.Items.Add(toolTipItem5);
            this.checkButtonPunktfolge.SuperTip = superToolTip5;
            this.checkButtonPunktfolge.TabIndex = 2;
            this.checkButtonPunktfolge.TabStop = false;
            this.checkButtonPunktfolge.Click += new System.EventHandler(this.checkButtonPunktfolge_Click);
            // 
            // checkButtonHGP
            // 
            this.checkButtonHGP.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
            this.checkButtonHGP.Appearance.Options.UseFont = true;
            this.checkButtonHGP.Appearance.Options.UseTextOptions = true;
            this.checkButtonHGP.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonHGP.GroupIndex = 2;
            this.checkButtonHGP.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButtonHGP.Location = new System.Drawing.Point(12, 82);
            this.checkButtonHGP.MaximumSize = new System.Drawing.Size(36, 32);
            this.checkButtonHGP.MinimumSize = new System.Drawing.Size(36, 32);
            this.checkButtonHGP.Name = "checkButtonHGP";
            this.checkButtonHGP.Size = new System.Drawing.Size(36, 32);
            this.checkButtonHGP.StyleController = this.layoutControl2;
            toolTipTitleItem9.Text = "HGP";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Das Objekt wird aus dem Layer erzeugt.";
            superToolTip6.Items.Add(toolTipTitleItem9);
            superToolTip6.Items.Add(toolTipItem6);
            this.checkButtonHGP.SuperTip = superToolTip6;
            this.checkButtonHGP.TabIndex = 1;
            this.checkButtonHGP.TabStop = false;
            this.checkButtonHGP.Click += new System.EventHandler(this.checkButtonHGP_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 7, 6, 6);
            this.layoutControlGroup1.Size = new System.Drawing.Size(241, 128);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkButtonFrei;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(145, 37);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(145, 37);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(145, 37);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Freie Konstruktion";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkButtonPunktfolge;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 37);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(145, 37);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(145, 37);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(145, 37);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Punktfolge";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkButtonHGP;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(145, 38);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(145, 38);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(145, 42);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "HGP";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(97, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(145, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(79, 116);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // accordionContentContainer4
            // 
            this.accordionContentContainer4.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer4.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer4.Controls.Add(this.checkButtonPunktcode);
            this.accordionContentContainer4.Controls.Add(this.checkButtonFreiesSymbol);
            this.accordionContentContainer4.Name = "accordionContentContainer4";
            this.accordionContentContainer4.Size = new System.Drawing.Size(241, 51);
            this.accordionContentContainer4.TabIndex = 7;
            // 
            // checkButtonPunktcode
            // 
            this.checkButtonPunktcode.Appearance.Options.UseTextOptions = true;
            this.checkButtonPunktcode.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonPunktcode.GroupIndex = 1;
            this.checkButtonPunktcode.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButtonPunktcode.Location = new System.Drawing.Point(61, 5);
            this.checkButtonPunktcode.MinimumSize = new System.Drawing.Size(32, 32);
            this.checkButtonPunktcode.Name = "checkButtonPunktcode";
            this.checkButtonPunktcode.Size = new System.Drawing.Size(32, 32);
            superToolTip7.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem10.Text = "Bauteil aus Verzeichnis";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Das Symbol wird über den Punktcode aus dem Bauteile-Verzeichnis gewählt.";
            superToolTip7.Items.Add(toolTipTitleItem10);
            superToolTip7.Items.Add(toolTipItem7);
            this.checkButtonPunktcode.SuperTip = superToolTip7;
            this.checkButtonPunktcode.TabIndex = 4;
            this.checkButtonPunktcode.TabStop = false;
            this.checkButtonPunktcode.Text = "Punktcode";
            this.checkButtonPunktcode.Visible = false;
            this.checkButtonPunktcode.Click += new System.EventHandler(this.checkButtonPunktcode_Click);
            // 
            // checkButtonFreiesSymbol
            // 
            this.checkButtonFreiesSymbol.Appearance.Options.UseTextOptions = true;
            this.checkButtonFreiesSymbol.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.checkButtonFreiesSymbol.GroupIndex = 1;
            this.checkButtonFreiesSymbol.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.checkButtonFreiesSymbol.Location = new System.Drawing.Point(15, 5);
            this.checkButtonFreiesSymbol.MinimumSize = new System.Drawing.Size(32, 32);
            this.checkButtonFreiesSymbol.Name = "checkButtonFreiesSymbol";
            this.checkButtonFreiesSymbol.Size = new System.Drawing.Size(32, 32);
            superToolTip8.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem11.Text = "Freies Symbol";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Das Symbol wird frei aus der Symbolliste gewählt.";
            toolTipTitleItem12.LeftIndent = 6;
            toolTipTitleItem12.Text = "Die Eingabe erfolgt im Grafikfenster.";
            superToolTip8.Items.Add(toolTipTitleItem11);
            superToolTip8.Items.Add(toolTipItem8);
            superToolTip8.Items.Add(toolTipSeparatorItem4);
            superToolTip8.Items.Add(toolTipTitleItem12);
            this.checkButtonFreiesSymbol.SuperTip = superToolTip8;
            this.checkButtonFreiesSymbol.TabIndex = 3;
            this.checkButtonFreiesSymbol.TabStop = false;
            this.checkButtonFreiesSymbol.Click += new System.EventHandler(this.checkButtonFreiesSymbol_Click);
            // 
            // acPosition
            // 
            this.acPosition.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acPositionControl});
            this.acPosition.Expanded = true;
            this.acPosition.Name = "acPosition";
            this.acPosition.Text = "Position";
            // 
            // acPositionControl
            // 
            this.acPositionControl.Expanded = true;
            this.acPositionControl.Name = "acPositionControl";
            this.acPositionControl.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acPositionControl.Text = "Positionsauswahl";
            // 
            // acObjekterzeugung
            // 
            this.acObjekterzeugung.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acObjekterzeugungControl});
            this.acObjekterzeugung.Expanded = true;
            this.acObjekterzeugung.Name = "acObjekterzeugung";
            this.acObjekterzeugung.Text = "Objekterzeugung";
            // 
            // acObjekterzeugungControl
            // 
            this.acObjekterzeugungControl.ContentContainer = this.accordionContentContainer1;
            this.acObjekterzeugungControl.Expanded = true;
            this.acObjekterzeugungControl.HeaderVisible = false;
            this.acObjekterzeugungControl.Name = "acObjekterzeugungControl";
            this.acObjekterzeugungControl.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acObjekterzeugungControl.Text = "Objekterzeugung";
            // 
            // aceHeight
            // 
            this.aceHeight.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElementHeightContainer});
            this.aceHeight.Name = "aceHeight";
            this.aceHeight.Text = "Höhe";
            this.aceHeight.Visible = false;
            // 
            // accordionControlElementHeightContainer
            // 
            this.accordionControlElementHeightContainer.Expanded = true;
            this.accordionControlElementHeightContainer.HeaderVisible = false;
            this.accordionControlElementHeightContainer.Name = "accordionControlElementHeightContainer";
            this.accordionControlElementHeightContainer.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElementHeightContainer.Text = "Höhenmodus";
            // 
            // acKonstruktionstyp
            // 
            this.acKonstruktionstyp.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acKonstruktionstypControl,
            this.acKonstruktionstypSymbol});
            this.acKonstruktionstyp.Expanded = true;
            this.acKonstruktionstyp.Name = "acKonstruktionstyp";
            this.acKonstruktionstyp.Text = "Konstruktionstyp";
            this.acKonstruktionstyp.Visible = false;
            // 
            // acKonstruktionstypControl
            // 
            this.acKonstruktionstypControl.ContentContainer = this.accordionContentContainer2;
            this.acKonstruktionstypControl.Expanded = true;
            this.acKonstruktionstypControl.HeaderVisible = false;
            this.acKonstruktionstypControl.Name = "acKonstruktionstypControl";
            this.acKonstruktionstypControl.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acKonstruktionstypControl.Text = "Konstruktionstyp";
            // 
            // acKonstruktionstypSymbol
            // 
            this.acKonstruktionstypSymbol.ContentContainer = this.accordionContentContainer4;
            this.acKonstruktionstypSymbol.Expanded = true;
            this.acKonstruktionstypSymbol.HeaderVisible = false;
            this.acKonstruktionstypSymbol.Name = "acKonstruktionstypSymbol";
            this.acKonstruktionstypSymbol.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acKonstruktionstypSymbol.Text = "Punktsymbol";
            this.acKonstruktionstypSymbol.Visible = false;
            // 
            // acKonstruktion
            // 
            this.acKonstruktion.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acFreieKonstruktion,
            this.acPunktsymbol,
            this.acPunktfolge,
            this.acAufmaß});
            this.acKonstruktion.Expanded = true;
            this.acKonstruktion.Name = "acKonstruktion";
            this.acKonstruktion.Text = "Konstruktion";
            this.acKonstruktion.Visible = false;
            // 
            // acFreieKonstruktion
            // 
            this.acFreieKonstruktion.Expanded = true;
            this.acFreieKonstruktion.HeaderVisible = false;
            this.acFreieKonstruktion.Name = "acFreieKonstruktion";
            this.acFreieKonstruktion.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acFreieKonstruktion.Text = "Freie Konstruktion";
            this.acFreieKonstruktion.Visible = false;
            // 
            // acPunktsymbol
            // 
            this.acPunktsymbol.Expanded = true;
            this.acPunktsymbol.HeaderVisible = false;
            this.acPunktsymbol.Name = "acPunktsymbol";
            this.acPunktsymbol.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acPunktsymbol.Text = "Punktsymbol";
            this.acPunktsymbol.Visible = false;
            // 
            // acPunktfolge
            // 
            this.acPunktfolge.Expanded = true;
            this.acPunktfolge.HeaderVisible = false;
            this.acPunktfolge.Name = "acPunktfolge";
            this.acPunktfolge.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acPunktfolge.Text = "Punktfolge";
            this.acPunktfolge.Visible = false;
            // 
            // acAufmaß
            // 
            this.acAufmaß.Name = "acAufmaß";
            this.acAufmaß.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acAufmaß.Text = "Aufmaß";
            this.acAufmaß.Visible = false;
            // 
            // accordionControlElement2
            // 
            this.accordionControlElement2.Name = "accordionControlElement2";
            this.accordionControlElement2.Text = "Punktsymbol";
            // 
            // xctrlEasyGMObjektErstellenNeu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.accordionControlObjekterstellung);
            this.Name = "xctrlEasyGMObjektErstellenNeu";
            this.Size = new System.Drawing.Size(260, 810);
            this.Load += new System.EventHandler(this.xctrlEasyGMObjektErstellenNeu_Load);
            this.VisibleChanged += new System.EventHandler(this.xctrlEasyGMObjektErstellenNeu_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControlObjekterstellung)).EndInit();
            this.accordionControlObjekterstellung.ResumeLayout(false);
            this.accordionContentContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxObject)).EndInit();
            this.accordionContentContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.accordionContentContainer4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private garvotorAccordionControl accordionControlObjekterstellung;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acObjekterzeugung;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acKonstruktionstyp;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acKonstruktion;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acObjekterzeugungControl;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement2;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer2;
        private DevExpress.XtraEditors.CheckButton checkButtonPunktfolge;
        private DevExpress.XtraEditors.CheckButton checkButtonHGP;
        private DevExpress.XtraEditors.CheckButton checkButtonFrei;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acKonstruktionstypControl;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acFreieKonstruktion;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acPunktsymbol;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acPunktfolge;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acAufmaß;
        private DevExpress.XtraEditors.CheckButton checkButtonLinie;
        public DevExpress.XtraEditors.CheckButton checkButtonSymbol;
        public DevExpress.XtraEditors.CheckButton checkButtonFläche;
        public DevExpress.XtraEditors.CheckButton checkButtonPunktcode;
        public DevExpress.XtraEditors.CheckButton checkButtonFreiesSymbol;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer4;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acKonstruktionstypSymbol;
        private System.Windows.Forms.PictureBox pictureBoxObject;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acPosition;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acPositionControl;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceHeight;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElementHeightContainer;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
