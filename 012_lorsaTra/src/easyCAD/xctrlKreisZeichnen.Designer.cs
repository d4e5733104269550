using MelreRen;
namespace lorsaTra.easyCAD
{
    partial class xctrlKreisZeichnen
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
            ObreDex.GARVOTORStyleLine garvotorStyleLine1 = new ObreDex.GARVOTORStyleLine();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlSurfaceAndLineEnter = new MelreRen.xctrlSurfaceAndLineEnter();
            this.comboBoxEditDrehwinkel_Einheit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRadius1_Einheit = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditDrehwinkel = new DevExpress.XtraEditors.TextEdit();
            this.textEditRadius2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditRadius1 = new DevExpress.XtraEditors.TextEdit();
            this.textEditY = new DevExpress.XtraEditors.TextEdit();
            this.textEditX = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonKreisZeichnen = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit3Punkte = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2Punkte = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMittelpunkt = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupDraw = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_textEditDrehwinkel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonKreisZeichnen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditDrehwinkel_Einheit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlRadius1_Einheit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditRadius2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditRadius1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditY = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditX = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkEditMittelpunkt = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit2Punkte = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit3Punkte = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDrehwinkel_Einheit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDrehwinkel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRadius2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRadius1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3Punkte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2Punkte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMittelpunkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDraw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDrehwinkel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonKreisZeichnen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditDrehwinkel_Einheit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlRadius1_Einheit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRadius2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRadius1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditMittelpunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit2Punkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit3Punkte)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.xctrlSurfaceAndLineEnter);
            this.layoutControl1.Controls.Add(this.comboBoxEditDrehwinkel_Einheit);
            this.layoutControl1.Controls.Add(this.labelControl4);
            this.layoutControl1.Controls.Add(this.labelControlRadius1_Einheit);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.textEditDrehwinkel);
            this.layoutControl1.Controls.Add(this.textEditRadius2);
            this.layoutControl1.Controls.Add(this.textEditRadius1);
            this.layoutControl1.Controls.Add(this.textEditY);
            this.layoutControl1.Controls.Add(this.textEditX);
            this.layoutControl1.Controls.Add(this.simpleButtonKreisZeichnen);
            this.layoutControl1.Controls.Add(this.checkEdit3Punkte);
            this.layoutControl1.Controls.Add(this.checkEdit2Punkte);
            this.layoutControl1.Controls.Add(this.checkEditMittelpunkt);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(335, 670);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xctrlSurfaceAndLineEnter
            // 
            garvotorStyleLine1.Bezeichnung = "Standard";
            garvotorStyleLine1.Ebene = "";
            garvotorStyleLine1.Kommentar = "";
            garvotorStyleLine1.Linienbreite = 0.1D;
            garvotorStyleLine1.LinienCode = "";
            garvotorStyleLine1.Linienende = System.Drawing.Drawing2D.LineCap.Flat;
            garvotorStyleLine1.Linienfarbe = System.Drawing.Color.Black;
            garvotorStyleLine1.Linienstrich = System.Drawing.Drawing2D.DashStyle.Solid;
            garvotorStyleLine1.StyleID = ((long)(0));
            this.xctrlSurfaceAndLineEnter.CurrentLineStyle = garvotorStyleLine1;
            this.xctrlSurfaceAndLineEnter.CurrentSurfaceStyle = null;
            this.xctrlSurfaceAndLineEnter.Location = new System.Drawing.Point(2, 291);
            this.xctrlSurfaceAndLineEnter.Name = "xctrlSurfaceAndLineEnter";
            this.xctrlSurfaceAndLineEnter.Size = new System.Drawing.Size(331, 377);
            this.xctrlSurfaceAndLineEnter.TabIndex = 19;
            // 
            // comboBoxEditDrehwinkel_Einheit
            // 
            this.comboBoxEditDrehwinkel_Einheit.EditValue = "Grad";
            this.comboBoxEditDrehwinkel_Einheit.Location = new System.Drawing.Point(271, 166);
            this.comboBoxEditDrehwinkel_Einheit.Name = "comboBoxEditDrehwinkel_Einheit";
            this.comboBoxEditDrehwinkel_Einheit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEditDrehwinkel_Einheit.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditDrehwinkel_Einheit.Properties.AutoHeight = false;
            this.comboBoxEditDrehwinkel_Einheit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDrehwinkel_Einheit.Properties.Items.AddRange(new object[] {
            "Gon",
            "Grad"});
            this.comboBoxEditDrehwinkel_Einheit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDrehwinkel_Einheit.Size = new System.Drawing.Size(59, 20);
            this.comboBoxEditDrehwinkel_Einheit.StyleController = this.layoutControl1;
            this.comboBoxEditDrehwinkel_Einheit.TabIndex = 18;
            this.comboBoxEditDrehwinkel_Einheit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDrehwinkel_Einheit_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(271, 142);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(59, 20);
            this.labelControl4.StyleController = this.layoutControl1;
            this.labelControl4.TabIndex = 17;
            this.labelControl4.Text = "---";
            // 
            // labelControlRadius1_Einheit
            // 
            this.labelControlRadius1_Einheit.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlRadius1_Einheit.Appearance.Options.UseFont = true;
            this.labelControlRadius1_Einheit.Location = new System.Drawing.Point(271, 118);
            this.labelControlRadius1_Einheit.Name = "labelControlRadius1_Einheit";
            this.labelControlRadius1_Einheit.Size = new System.Drawing.Size(59, 20);
            this.labelControlRadius1_Einheit.StyleController = this.layoutControl1;
            this.labelControlRadius1_Einheit.TabIndex = 16;
            this.labelControlRadius1_Einheit.Text = "---";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(271, 94);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(59, 20);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 15;
            this.labelControl2.Text = "---";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(271, 70);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(59, 20);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 14;
            this.labelControl1.Text = "---";
            // 
            // textEditDrehwinkel
            // 
            this.textEditDrehwinkel.Location = new System.Drawing.Point(67, 166);
            this.textEditDrehwinkel.Name = "textEditDrehwinkel";
            this.textEditDrehwinkel.Size = new System.Drawing.Size(200, 20);
            this.textEditDrehwinkel.StyleController = this.layoutControl1;
            this.textEditDrehwinkel.TabIndex = 12;
            this.textEditDrehwinkel.EditValueChanged += new System.EventHandler(this.textEditDrehwinkel_EditValueChanged);
            // 
            // textEditRadius2
            // 
            this.textEditRadius2.Location = new System.Drawing.Point(67, 142);
            this.textEditRadius2.Name = "textEditRadius2";
            this.textEditRadius2.Size = new System.Drawing.Size(200, 20);
            this.textEditRadius2.StyleController = this.layoutControl1;
            this.textEditRadius2.TabIndex = 11;
            this.textEditRadius2.EditValueChanged += new System.EventHandler(this.textEditRadius2_EditValueChanged);
            // 
            // textEditRadius1
            // 
            this.textEditRadius1.Location = new System.Drawing.Point(67, 118);
            this.textEditRadius1.Name = "textEditRadius1";
            this.textEditRadius1.Size = new System.Drawing.Size(200, 20);
            this.textEditRadius1.StyleController = this.layoutControl1;
            this.textEditRadius1.TabIndex = 10;
            this.textEditRadius1.EditValueChanged += new System.EventHandler(this.textEditRadius1_EditValueChanged);
            // 
            // textEditY
            // 
            this.textEditY.Location = new System.Drawing.Point(67, 94);
            this.textEditY.Name = "textEditY";
            this.textEditY.Size = new System.Drawing.Size(200, 20);
            this.textEditY.StyleController = this.layoutControl1;
            this.textEditY.TabIndex = 9;
            // 
            // textEditX
            // 
            this.textEditX.Location = new System.Drawing.Point(67, 70);
            this.textEditX.Name = "textEditX";
            this.textEditX.Size = new System.Drawing.Size(200, 20);
            this.textEditX.StyleController = this.layoutControl1;
            this.textEditX.TabIndex = 8;
            // 
            // simpleButtonKreisZeichnen
            // 
            this.simpleButtonKreisZeichnen.Location = new System.Drawing.Point(5, 190);
            this.simpleButtonKreisZeichnen.Name = "simpleButtonKreisZeichnen";
            this.simpleButtonKreisZeichnen.Size = new System.Drawing.Size(325, 22);
            this.simpleButtonKreisZeichnen.StyleController = this.layoutControl1;
            this.simpleButtonKreisZeichnen.TabIndex = 7;
            this.simpleButtonKreisZeichnen.Text = "Kreis zeichnen";
            this.simpleButtonKreisZeichnen.Click += new System.EventHandler(this.simpleButtonKreisZeichnen_Click);
            // 
            // checkEdit3Punkte
            // 
            this.checkEdit3Punkte.Location = new System.Drawing.Point(225, 35);
            this.checkEdit3Punkte.Name = "checkEdit3Punkte";
            this.checkEdit3Punkte.Properties.Caption = "3 Punkte";
            this.checkEdit3Punkte.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit3Punkte.Size = new System.Drawing.Size(93, 19);
            this.checkEdit3Punkte.StyleController = this.layoutControl1;
            this.checkEdit3Punkte.TabIndex = 6;
            this.checkEdit3Punkte.CheckedChanged += new System.EventHandler(this.checkEdit3Punkte_CheckedChanged);
            // 
            // checkEdit2Punkte
            // 
            this.checkEdit2Punkte.Location = new System.Drawing.Point(126, 35);
            this.checkEdit2Punkte.Name = "checkEdit2Punkte";
            this.checkEdit2Punkte.Properties.Caption = "2 Punkte";
            this.checkEdit2Punkte.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit2Punkte.Size = new System.Drawing.Size(95, 19);
            this.checkEdit2Punkte.StyleController = this.layoutControl1;
            this.checkEdit2Punkte.TabIndex = 5;
            this.checkEdit2Punkte.CheckedChanged += new System.EventHandler(this.checkEdit2Punkte_CheckedChanged);
            // 
            // checkEditMittelpunkt
            // 
            this.checkEditMittelpunkt.EditValue = true;
            this.checkEditMittelpunkt.Location = new System.Drawing.Point(17, 35);
            this.checkEditMittelpunkt.Name = "checkEditMittelpunkt";
            this.checkEditMittelpunkt.Properties.Caption = "Mittelpunkt";
            this.checkEditMittelpunkt.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditMittelpunkt.Size = new System.Drawing.Size(105, 19);
            this.checkEditMittelpunkt.StyleController = this.layoutControl1;
            this.checkEditMittelpunkt.TabIndex = 4;
            this.checkEditMittelpunkt.CheckedChanged += new System.EventHandler(this.checkEditMittelpunkt_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlGroupDraw});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(335, 670);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xctrlSurfaceAndLineEnter;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 289);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(335, 381);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroupDraw
            // 
            this.layoutControlGroupDraw.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.lc_textEditDrehwinkel,
            this.lc_simpleButtonKreisZeichnen,
            this.lc_comboBoxEditDrehwinkel_Einheit,
            this.layoutControlItem14,
            this.lc_labelControlRadius1_Einheit,
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.lc_textEditRadius2,
            this.lc_textEditRadius1,
            this.lc_textEditY,
            this.lc_textEditX,
            this.layoutControlGroup2});
            this.layoutControlGroupDraw.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupDraw.Name = "layoutControlGroupDraw";
            this.layoutControlGroupDraw.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupDraw.Size = new System.Drawing.Size(335, 289);
            this.layoutControlGroupDraw.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 211);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 72);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 72);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(329, 72);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_textEditDrehwinkel
            // 
            this.lc_textEditDrehwinkel.Control = this.textEditDrehwinkel;
            this.lc_textEditDrehwinkel.Location = new System.Drawing.Point(0, 161);
            this.lc_textEditDrehwinkel.Name = "lc_textEditDrehwinkel";
            this.lc_textEditDrehwinkel.Size = new System.Drawing.Size(266, 24);
            this.lc_textEditDrehwinkel.Text = "Drehwinkel";
            this.lc_textEditDrehwinkel.TextSize = new System.Drawing.Size(59, 13);
            this.lc_textEditDrehwinkel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_simpleButtonKreisZeichnen
            // 
            this.lc_simpleButtonKreisZeichnen.Control = this.simpleButtonKreisZeichnen;
            this.lc_simpleButtonKreisZeichnen.Location = new System.Drawing.Point(0, 185);
            this.lc_simpleButtonKreisZeichnen.Name = "lc_simpleButtonKreisZeichnen";
            this.lc_simpleButtonKreisZeichnen.Size = new System.Drawing.Size(329, 26);
            this.lc_simpleButtonKreisZeichnen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonKreisZeichnen.TextVisible = false;
            // 
            // lc_comboBoxEditDrehwinkel_Einheit
            // 
            this.lc_comboBoxEditDrehwinkel_Einheit.Control = this.comboBoxEditDrehwinkel_Einheit;
            this.lc_comboBoxEditDrehwinkel_Einheit.Location = new System.Drawing.Point(266, 161);
            this.lc_comboBoxEditDrehwinkel_Einheit.MaxSize = new System.Drawing.Size(63, 0);
            this.lc_comboBoxEditDrehwinkel_Einheit.MinSize = new System.Drawing.Size(63, 22);
            this.lc_comboBoxEditDrehwinkel_Einheit.Name = "lc_comboBoxEditDrehwinkel_Einheit";
            this.lc_comboBoxEditDrehwinkel_Einheit.Size = new System.Drawing.Size(63, 24);
            this.lc_comboBoxEditDrehwinkel_Einheit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditDrehwinkel_Einheit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEditDrehwinkel_Einheit.TextVisible = false;
            this.lc_comboBoxEditDrehwinkel_Einheit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.labelControl4;
            this.layoutControlItem14.Location = new System.Drawing.Point(266, 137);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(63, 0);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(63, 15);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(63, 24);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            this.layoutControlItem14.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_labelControlRadius1_Einheit
            // 
            this.lc_labelControlRadius1_Einheit.Control = this.labelControlRadius1_Einheit;
            this.lc_labelControlRadius1_Einheit.Location = new System.Drawing.Point(266, 113);
            this.lc_labelControlRadius1_Einheit.MaxSize = new System.Drawing.Size(63, 0);
            this.lc_labelControlRadius1_Einheit.MinSize = new System.Drawing.Size(63, 15);
            this.lc_labelControlRadius1_Einheit.Name = "lc_labelControlRadius1_Einheit";
            this.lc_labelControlRadius1_Einheit.Size = new System.Drawing.Size(63, 24);
            this.lc_labelControlRadius1_Einheit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlRadius1_Einheit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlRadius1_Einheit.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.labelControl2;
            this.layoutControlItem12.Location = new System.Drawing.Point(266, 89);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(63, 0);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(63, 15);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(63, 24);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            this.layoutControlItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.labelControl1;
            this.layoutControlItem11.Location = new System.Drawing.Point(266, 65);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(63, 0);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(63, 15);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(63, 24);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            this.layoutControlItem11.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_textEditRadius2
            // 
            this.lc_textEditRadius2.Control = this.textEditRadius2;
            this.lc_textEditRadius2.Location = new System.Drawing.Point(0, 137);
            this.lc_textEditRadius2.Name = "lc_textEditRadius2";
            this.lc_textEditRadius2.Size = new System.Drawing.Size(266, 24);
            this.lc_textEditRadius2.Text = "Drehwinkel";
            this.lc_textEditRadius2.TextSize = new System.Drawing.Size(59, 13);
            this.lc_textEditRadius2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_textEditRadius1
            // 
            this.lc_textEditRadius1.Control = this.textEditRadius1;
            this.lc_textEditRadius1.Location = new System.Drawing.Point(0, 113);
            this.lc_textEditRadius1.Name = "lc_textEditRadius1";
            this.lc_textEditRadius1.Size = new System.Drawing.Size(266, 24);
            this.lc_textEditRadius1.Text = "Radius";
            this.lc_textEditRadius1.TextSize = new System.Drawing.Size(59, 13);
            // 
            // lc_textEditY
            // 
            this.lc_textEditY.Control = this.textEditY;
            this.lc_textEditY.Location = new System.Drawing.Point(0, 89);
            this.lc_textEditY.Name = "lc_textEditY";
            this.lc_textEditY.Size = new System.Drawing.Size(266, 24);
            this.lc_textEditY.Text = "Y";
            this.lc_textEditY.TextSize = new System.Drawing.Size(59, 13);
            this.lc_textEditY.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_textEditX
            // 
            this.lc_textEditX.Control = this.textEditX;
            this.lc_textEditX.Location = new System.Drawing.Point(0, 65);
            this.lc_textEditX.Name = "lc_textEditX";
            this.lc_textEditX.Size = new System.Drawing.Size(266, 24);
            this.lc_textEditX.Text = "X";
            this.lc_textEditX.TextSize = new System.Drawing.Size(59, 13);
            this.lc_textEditX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkEditMittelpunkt,
            this.lc_checkEdit2Punkte,
            this.lc_checkEdit3Punkte});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(329, 65);
            this.layoutControlGroup2.Text = "Methode";
            // 
            // lc_checkEditMittelpunkt
            // 
            this.lc_checkEditMittelpunkt.Control = this.checkEditMittelpunkt;
            this.lc_checkEditMittelpunkt.Location = new System.Drawing.Point(0, 0);
            this.lc_checkEditMittelpunkt.Name = "lc_checkEditMittelpunkt";
            this.lc_checkEditMittelpunkt.Size = new System.Drawing.Size(109, 23);
            this.lc_checkEditMittelpunkt.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditMittelpunkt.TextVisible = false;
            // 
            // lc_checkEdit2Punkte
            // 
            this.lc_checkEdit2Punkte.Control = this.checkEdit2Punkte;
            this.lc_checkEdit2Punkte.Location = new System.Drawing.Point(109, 0);
            this.lc_checkEdit2Punkte.Name = "lc_checkEdit2Punkte";
            this.lc_checkEdit2Punkte.Size = new System.Drawing.Size(99, 23);
            this.lc_checkEdit2Punkte.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit2Punkte.TextVisible = false;
            // 
            // lc_checkEdit3Punkte
            // 
            this.lc_checkEdit3Punkte.Control = this.checkEdit3Punkte;
            this.lc_checkEdit3Punkte.Location = new System.Drawing.Point(208, 0);
            this.lc_checkEdit3Punkte.Name = "lc_checkEdit3Punkte";
            this.lc_checkEdit3Punkte.Size = new System.Drawing.Size(97, 23);
            this.lc_checkEdit3Punkte.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit3Punkte.TextVisible = false;
            // 
            // xctrlKreisZeichnen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlKreisZeichnen";
            this.Size = new System.Drawing.Size(335, 670);
            this.Load += new System.EventHandler(this.xctrlKreisZeichnen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDrehwinkel_Einheit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDrehwinkel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRadius2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRadius1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3Punkte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2Punkte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMittelpunkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDraw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDrehwinkel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonKreisZeichnen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditDrehwinkel_Einheit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlRadius1_Einheit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRadius2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRadius1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditMittelpunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit2Punkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit3Punkte)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonKreisZeichnen;
        private DevExpress.XtraEditors.CheckEdit checkEdit3Punkte;
        private DevExpress.XtraEditors.CheckEdit checkEdit2Punkte;
        private DevExpress.XtraEditors.CheckEdit checkEditMittelpunkt;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditMittelpunkt;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit2Punkte;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit3Punkte;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonKreisZeichnen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.TextEdit textEditDrehwinkel;
        private DevExpress.XtraEditors.TextEdit textEditRadius2;
        private DevExpress.XtraEditors.TextEdit textEditRadius1;
        private DevExpress.XtraEditors.TextEdit textEditY;
        private DevExpress.XtraEditors.TextEdit textEditX;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditX;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditY;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditRadius1;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditRadius2;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDrehwinkel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDrehwinkel_Einheit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControlRadius1_Einheit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlRadius1_Einheit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditDrehwinkel_Einheit;

        private xctrlSurfaceAndLineEnter xctrlSurfaceAndLineEnter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDraw;
    }
}
