using ObreDex;

namespace lorsaTra;

partial class xctrlKonstruktionLinienzugAendern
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

	#region Component Designer generated code

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlKonstruktionLinienzugAendern));
            this.layoutControlLinienzug = new DevExpress.XtraLayout.LayoutControl();
            this.butDeleteSegment = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonLaufrichtungÄndern = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonTrimmenMitAbstand = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonLinienzugBereinigen = new DevExpress.XtraEditors.SimpleButton();
            this.butClose = new DevExpress.XtraEditors.SimpleButton();
            this.but_KreisbogenEinfuegen = new DevExpress.XtraEditors.SimpleButton();
            this.but_KreisbogenLoeschen = new DevExpress.XtraEditors.SimpleButton();
            this.but_PunktVerschieben = new DevExpress.XtraEditors.SimpleButton();
            this.but_PunktAnfuegen = new DevExpress.XtraEditors.SimpleButton();
            this.but_PunktEinfuegen = new DevExpress.XtraEditors.SimpleButton();
            this.but_PunktLoeschen = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupPunkt = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupKreisbogen = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupSonstiges = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemTrimmenMitAbstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLaufrichtungÄndern = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLinienzugBereinigen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlSurfaceAndLineEnter_STYLE = new MelreRen.xctrlSurfaceAndLineEnter();
            this.lci_xctrlSurfaceAndLineEnter_STYLE = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLinienzug)).BeginInit();
            this.layoutControlLinienzug.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKreisbogen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSonstiges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrimmenMitAbstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLaufrichtungÄndern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinienzugBereinigen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlSurfaceAndLineEnter_STYLE)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlLinienzug
            // 
            this.layoutControlLinienzug.AllowCustomization = false;
            this.layoutControlLinienzug.Controls.Add(this.butDeleteSegment);
            this.layoutControlLinienzug.Controls.Add(this.xctrlSurfaceAndLineEnter_STYLE);
            this.layoutControlLinienzug.Controls.Add(this.simpleButtonLaufrichtungÄndern);
            this.layoutControlLinienzug.Controls.Add(this.simpleButtonTrimmenMitAbstand);
            this.layoutControlLinienzug.Controls.Add(this.simpleButtonLinienzugBereinigen);
            this.layoutControlLinienzug.Controls.Add(this.butClose);
            this.layoutControlLinienzug.Controls.Add(this.but_KreisbogenEinfuegen);
            this.layoutControlLinienzug.Controls.Add(this.but_KreisbogenLoeschen);
            this.layoutControlLinienzug.Controls.Add(this.but_PunktVerschieben);
            this.layoutControlLinienzug.Controls.Add(this.but_PunktAnfuegen);
            this.layoutControlLinienzug.Controls.Add(this.but_PunktEinfuegen);
            this.layoutControlLinienzug.Controls.Add(this.but_PunktLoeschen);
            this.layoutControlLinienzug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlLinienzug.Location = new System.Drawing.Point(0, 0);
            this.layoutControlLinienzug.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.layoutControlLinienzug.Name = "layoutControlLinienzug";
            this.layoutControlLinienzug.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize
            = new System.Drawing.Rectangle(-1338, 584, 812, 500);
            this.layoutControlLinienzug.Root = this.layoutControlGroup1;
            this.layoutControlLinienzug.Size = new System.Drawing.Size(310, 529);
            this.layoutControlLinienzug.TabIndex = 0;
            this.layoutControlLinienzug.Text = "layoutControl1";
            // 
            // butDeleteSegment
            // 
            this.butDeleteSegment.Location = new System.Drawing.Point(9, 207);
            this.butDeleteSegment.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.butDeleteSegment.Name = "butDeleteSegment";
            this.butDeleteSegment.Size = new System.Drawing.Size(292, 21);
            this.butDeleteSegment.StyleController = this.layoutControlLinienzug;
            this.butDeleteSegment.TabIndex = 16;
            this.butDeleteSegment.Text = "Linienzugsegment löschen";
            this.butDeleteSegment.Click += new System.EventHandler(this.butDeleteSegment_Click);
            // 
            // simpleButtonLaufrichtungÄndern
            // 
            this.simpleButtonLaufrichtungÄndern.Location = new System.Drawing.Point(156, 184);
            this.simpleButtonLaufrichtungÄndern.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.simpleButtonLaufrichtungÄndern.Name = "simpleButtonLaufrichtungÄndern";
            this.simpleButtonLaufrichtungÄndern.Size = new System.Drawing.Size(145, 21);
            this.simpleButtonLaufrichtungÄndern.StyleController = this.layoutControlLinienzug;
            this.simpleButtonLaufrichtungÄndern.TabIndex = 14;
            this.simpleButtonLaufrichtungÄndern.Text = "Laufrichtung ändern";
            this.simpleButtonLaufrichtungÄndern.Click += new System.EventHandler(this.simpleButtonLaufrichtungÄndern_Click);
            // 
            // simpleButtonTrimmenMitAbstand
            // 
            this.simpleButtonTrimmenMitAbstand.Location = new System.Drawing.Point(9, 184);
            this.simpleButtonTrimmenMitAbstand.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.simpleButtonTrimmenMitAbstand.Name = "simpleButtonTrimmenMitAbstand";
            this.simpleButtonTrimmenMitAbstand.Size = new System.Drawing.Size(145, 21);
            this.simpleButtonTrimmenMitAbstand.StyleController = this.layoutControlLinienzug;
            this.simpleButtonTrimmenMitAbstand.TabIndex = 13;
            this.simpleButtonTrimmenMitAbstand.Text = "Trimmen mit Abstand";
            this.simpleButtonTrimmenMitAbstand.Click += new System.EventHandler(this.simpleButtonTrimmenMitAbstand_Click);
            // 
            // simpleButtonLinienzugBereinigen
            // 
            this.simpleButtonLinienzugBereinigen.Location = new System.Drawing.Point(156, 161);
            this.simpleButtonLinienzugBereinigen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.simpleButtonLinienzugBereinigen.Name = "simpleButtonLinienzugBereinigen";
            this.simpleButtonLinienzugBereinigen.Size = new System.Drawing.Size(145, 21);
            this.simpleButtonLinienzugBereinigen.StyleController = this.layoutControlLinienzug;
            this.simpleButtonLinienzugBereinigen.TabIndex = 12;
            this.simpleButtonLinienzugBereinigen.Text = "Linienzug bereinigen";
            this.simpleButtonLinienzugBereinigen.Click += new System.EventHandler(this.simpleButtonLinienzugBereinigen_Click);
            // 
            // butClose
            // 
            this.butClose.Location = new System.Drawing.Point(9, 161);
            this.butClose.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(145, 21);
            this.butClose.StyleController = this.layoutControlLinienzug;
            this.butClose.TabIndex = 11;
            this.butClose.Text = "Linie schließen";
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // but_KreisbogenEinfuegen
            // 
            this.but_KreisbogenEinfuegen.Location = new System.Drawing.Point(6, 105);
            this.but_KreisbogenEinfuegen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.but_KreisbogenEinfuegen.Name = "but_KreisbogenEinfuegen";
            this.but_KreisbogenEinfuegen.Size = new System.Drawing.Size(148, 21);
            this.but_KreisbogenEinfuegen.StyleController = this.layoutControlLinienzug;
            this.but_KreisbogenEinfuegen.TabIndex = 9;
            this.but_KreisbogenEinfuegen.Text = "Einfügen";
            this.but_KreisbogenEinfuegen.Click += new System.EventHandler(this.but_KreisbogenEinfuegen_Click);
            // 
            // but_KreisbogenLoeschen
            // 
            this.but_KreisbogenLoeschen.Location = new System.Drawing.Point(156, 105);
            this.but_KreisbogenLoeschen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.but_KreisbogenLoeschen.Name = "but_KreisbogenLoeschen";
            this.but_KreisbogenLoeschen.Size = new System.Drawing.Size(148, 21);
            this.but_KreisbogenLoeschen.StyleController = this.layoutControlLinienzug;
            this.but_KreisbogenLoeschen.TabIndex = 8;
            this.but_KreisbogenLoeschen.Text = "Löschen";
            this.but_KreisbogenLoeschen.Click += new System.EventHandler(this.but_KreisbogenLoeschen_Click);
            // 
            // but_PunktVerschieben
            // 
            this.but_PunktVerschieben.Location = new System.Drawing.Point(6, 51);
            this.but_PunktVerschieben.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.but_PunktVerschieben.Name = "but_PunktVerschieben";
            this.but_PunktVerschieben.Size = new System.Drawing.Size(148, 21);
            this.but_PunktVerschieben.StyleController = this.layoutControlLinienzug;
            this.but_PunktVerschieben.TabIndex = 6;
            this.but_PunktVerschieben.Text = "Verschieben";
            this.but_PunktVerschieben.Click += new System.EventHandler(this.but_PunktVerschieben_Click);
            // 
            // but_PunktAnfuegen
            // 
            this.but_PunktAnfuegen.Location = new System.Drawing.Point(156, 28);
            this.but_PunktAnfuegen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.but_PunktAnfuegen.Name = "but_PunktAnfuegen";
            this.but_PunktAnfuegen.Size = new System.Drawing.Size(148, 21);
            this.but_PunktAnfuegen.StyleController = this.layoutControlLinienzug;
            this.but_PunktAnfuegen.TabIndex = 5;
            this.but_PunktAnfuegen.Text = "Anfügen";
            this.but_PunktAnfuegen.Click += new System.EventHandler(this.but_PunktAnfuegen_Click);
            // 
            // but_PunktEinfuegen
            // 
            this.but_PunktEinfuegen.Location = new System.Drawing.Point(6, 28);
            this.but_PunktEinfuegen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.but_PunktEinfuegen.Name = "but_PunktEinfuegen";
            this.but_PunktEinfuegen.Size = new System.Drawing.Size(148, 21);
            this.but_PunktEinfuegen.StyleController = this.layoutControlLinienzug;
            this.but_PunktEinfuegen.TabIndex = 4;
            this.but_PunktEinfuegen.Text = "Einfügen";
            this.but_PunktEinfuegen.Click += new System.EventHandler(this.but_PunktEinfuegen_Click);
            // 
            // but_PunktLoeschen
            // 
            this.but_PunktLoeschen.Location = new System.Drawing.Point(156, 51);
            this.but_PunktLoeschen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.but_PunktLoeschen.Name = "but_PunktLoeschen";
            this.but_PunktLoeschen.Size = new System.Drawing.Size(148, 21);
            this.but_PunktLoeschen.StyleController = this.layoutControlLinienzug;
            this.but_PunktLoeschen.TabIndex = 7;
            this.but_PunktLoeschen.Text = "Löschen";
            this.but_PunktLoeschen.Click += new System.EventHandler(this.but_PunktLoeschen_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupPunkt,
            this.layoutControlGroupKreisbogen,
            this.layoutControlGroupSonstiges,
            this.lci_xctrlSurfaceAndLineEnter_STYLE});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(310, 529);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupPunkt
            // 
            this.layoutControlGroupPunkt.CustomizationFormText = "Punkt";
            this.layoutControlGroupPunkt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroupPunkt.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupPunkt.Name = "layoutControlGroupPunkt";
            this.layoutControlGroupPunkt.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 3, 3);
            this.layoutControlGroupPunkt.Size = new System.Drawing.Size(308, 77);
            this.layoutControlGroupPunkt.Text = "Punkt";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.but_PunktLoeschen;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(150, 23);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(50, 23);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(150, 23);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.but_PunktVerschieben;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(68, 23);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(150, 23);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_PunktEinfuegen;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(53, 23);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(150, 23);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_PunktAnfuegen;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(150, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(52, 23);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(150, 23);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroupKreisbogen
            // 
            this.layoutControlGroupKreisbogen.CustomizationFormText = "Kreisbogen";
            this.layoutControlGroupKreisbogen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem5});
            this.layoutControlGroupKreisbogen.Location = new System.Drawing.Point(0, 77);
            this.layoutControlGroupKreisbogen.Name = "layoutControlGroupKreisbogen";
            this.layoutControlGroupKreisbogen.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 3, 3);
            this.layoutControlGroupKreisbogen.Size = new System.Drawing.Size(308, 54);
            this.layoutControlGroupKreisbogen.Text = "Kreisbogen";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.but_KreisbogenEinfuegen;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(53, 23);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(150, 23);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.but_KreisbogenLoeschen;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(150, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(50, 23);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(150, 23);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroupSonstiges
            // 
            this.layoutControlGroupSonstiges.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTrimmenMitAbstand,
            this.layoutControlItemClose,
            this.layoutControlItemLaufrichtungÄndern,
            this.layoutControlItemLinienzugBereinigen,
            this.layoutControlItem7});
            this.layoutControlGroupSonstiges.Location = new System.Drawing.Point(0, 131);
            this.layoutControlGroupSonstiges.Name = "layoutControlGroupSonstiges";
            this.layoutControlGroupSonstiges.Size = new System.Drawing.Size(308, 104);
            this.layoutControlGroupSonstiges.Text = "Sonstiges";
            // 
            // layoutControlItemTrimmenMitAbstand
            // 
            this.layoutControlItemTrimmenMitAbstand.Control = this.simpleButtonTrimmenMitAbstand;
            this.layoutControlItemTrimmenMitAbstand.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItemTrimmenMitAbstand.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItemTrimmenMitAbstand.MinSize = new System.Drawing.Size(115, 23);
            this.layoutControlItemTrimmenMitAbstand.Name = "layoutControlItemTrimmenMitAbstand";
            this.layoutControlItemTrimmenMitAbstand.Size = new System.Drawing.Size(147, 23);
            this.layoutControlItemTrimmenMitAbstand.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemTrimmenMitAbstand.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTrimmenMitAbstand.TextVisible = false;
            // 
            // layoutControlItemClose
            // 
            this.layoutControlItemClose.Control = this.butClose;
            this.layoutControlItemClose.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemClose.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItemClose.MinSize = new System.Drawing.Size(106, 23);
            this.layoutControlItemClose.Name = "layoutControlItemClose";
            this.layoutControlItemClose.Size = new System.Drawing.Size(147, 23);
            this.layoutControlItemClose.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemClose.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemClose.TextVisible = false;
            // 
            // layoutControlItemLaufrichtungÄndern
            // 
            this.layoutControlItemLaufrichtungÄndern.Control = this.simpleButtonLaufrichtungÄndern;
            this.layoutControlItemLaufrichtungÄndern.Location = new System.Drawing.Point(147, 23);
            this.layoutControlItemLaufrichtungÄndern.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItemLaufrichtungÄndern.MinSize = new System.Drawing.Size(106, 23);
            this.layoutControlItemLaufrichtungÄndern.Name = "layoutControlItemLaufrichtungÄndern";
            this.layoutControlItemLaufrichtungÄndern.Size = new System.Drawing.Size(147, 23);
            this.layoutControlItemLaufrichtungÄndern.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLaufrichtungÄndern.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLaufrichtungÄndern.TextVisible = false;
            // 
            // layoutControlItemLinienzugBereinigen
            // 
            this.layoutControlItemLinienzugBereinigen.Control = this.simpleButtonLinienzugBereinigen;
            this.layoutControlItemLinienzugBereinigen.Location = new System.Drawing.Point(147, 0);
            this.layoutControlItemLinienzugBereinigen.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItemLinienzugBereinigen.MinSize = new System.Drawing.Size(109, 23);
            this.layoutControlItemLinienzugBereinigen.Name = "layoutControlItemLinienzugBereinigen";
            this.layoutControlItemLinienzugBereinigen.Size = new System.Drawing.Size(147, 23);
            this.layoutControlItemLinienzugBereinigen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLinienzugBereinigen.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLinienzugBereinigen.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.butDeleteSegment;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(92, 23);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(294, 23);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // xctrlSurfaceAndLineEnter_STYLE
            // 
            this.xctrlSurfaceAndLineEnter_STYLE.CurrentLineStyle = new GARVOTORStyleLine() {Bezeichnung = "Linien_15", BuzzWordString = "", Ebene = "", Kommentar = "", Linienbreite = 0.01D, LinienCode = "", Linienende = System.Drawing.Drawing2D.LineCap.Flat, Linienfarbe = System.Drawing.Color.Black, Linienstrich = System.Drawing.Drawing2D.DashStyle.Solid, Strichlierungsmuster = (System.Collections.Generic.List<double>)(resources.GetObject("resource.Strichlierungsmuster")), StyleID = 0L};
            this.xctrlSurfaceAndLineEnter_STYLE.CurrentSurfaceStyle = null;
            this.xctrlSurfaceAndLineEnter_STYLE.LabelingFlag = false;
            this.xctrlSurfaceAndLineEnter_STYLE.Location = new System.Drawing.Point(2, 237);
            this.xctrlSurfaceAndLineEnter_STYLE.Margin = new System.Windows.Forms.Padding(4);
            this.xctrlSurfaceAndLineEnter_STYLE.Name = "xctrlSurfaceAndLineEnter_STYLE";
            this.xctrlSurfaceAndLineEnter_STYLE.Size = new System.Drawing.Size(306, 290);
            this.xctrlSurfaceAndLineEnter_STYLE.TabIndex = 15;
            // 
            // lci_xctrlSurfaceAndLineEnter_STYLE
            // 
            this.lci_xctrlSurfaceAndLineEnter_STYLE.Control = this.xctrlSurfaceAndLineEnter_STYLE;
            this.lci_xctrlSurfaceAndLineEnter_STYLE.Location = new System.Drawing.Point(0, 235);
            this.lci_xctrlSurfaceAndLineEnter_STYLE.Name = "lci_xctrlSurfaceAndLineEnter_STYLE";
            this.lci_xctrlSurfaceAndLineEnter_STYLE.Size = new System.Drawing.Size(308, 292);
            this.lci_xctrlSurfaceAndLineEnter_STYLE.TextSize = new System.Drawing.Size(0, 0);
            this.lci_xctrlSurfaceAndLineEnter_STYLE.TextVisible = false;
            // 
            // xctrlKonstruktionLinienzugAendern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlLinienzug);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "xctrlKonstruktionLinienzugAendern";
            this.Size = new System.Drawing.Size(310, 529);
            this.Load += new System.EventHandler(this.xctrlKonstruktionLinienzugAendern_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLinienzug)).EndInit();
            this.layoutControlLinienzug.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKreisbogen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSonstiges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrimmenMitAbstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLaufrichtungÄndern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinienzugBereinigen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlSurfaceAndLineEnter_STYLE)).EndInit();
            this.ResumeLayout(false);

	}

	#endregion

	private DevExpress.XtraLayout.LayoutControl layoutControlLinienzug;
	private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
	private DevExpress.XtraEditors.SimpleButton but_KreisbogenEinfuegen;
	private DevExpress.XtraEditors.SimpleButton but_KreisbogenLoeschen;
	private DevExpress.XtraEditors.SimpleButton but_PunktVerschieben;
	private DevExpress.XtraEditors.SimpleButton but_PunktAnfuegen;
	private DevExpress.XtraEditors.SimpleButton but_PunktEinfuegen;
	private DevExpress.XtraEditors.SimpleButton but_PunktLoeschen;
	private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPunkt;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
	private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKreisbogen;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
	private DevExpress.XtraEditors.SimpleButton butClose;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItemClose;
	private DevExpress.XtraEditors.SimpleButton simpleButtonLaufrichtungÄndern;
	private DevExpress.XtraEditors.SimpleButton simpleButtonTrimmenMitAbstand;
	private DevExpress.XtraEditors.SimpleButton simpleButtonLinienzugBereinigen;
	private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSonstiges;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTrimmenMitAbstand;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLaufrichtungÄndern;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLinienzugBereinigen;
	
	private MelreRen.xctrlSurfaceAndLineEnter xctrlSurfaceAndLineEnter_STYLE;
	private DevExpress.XtraLayout.LayoutControlItem lci_xctrlSurfaceAndLineEnter_STYLE;
	private DevExpress.XtraEditors.SimpleButton butDeleteSegment;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
}
