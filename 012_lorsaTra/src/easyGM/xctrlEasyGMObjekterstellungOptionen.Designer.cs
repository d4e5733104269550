using fennoNor.garvotor_Extensions.Generic;

namespace lorsaTra.easyGM {
    partial class xctrlEasyGMObjekterstellungOptionen {

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            DevExpress.XtraEditors.Controls.EditorButton editorButton1 = new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            DevExpress.XtraEditors.Controls.EditorButton editorButton2 = new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            DevExpress.XtraEditors.Controls.EditorButton editorButton3 = new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            DevExpress.XtraEditors.Controls.EditorButton editorButton4 = new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            DevExpress.XtraEditors.Controls.EditorButton editorButton5 = new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            DevExpress.XtraEditors.Controls.EditorButton editorButton6 = new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            DevExpress.XtraEditors.Controls.EditorButton editorButton7 = new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.groupControlParallele = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.checkButtonParalleleRechts = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonParalleleKeine = new DevExpress.XtraEditors.CheckButton();
            this.textEditParallelabstand = new DevExpress.XtraEditors.TextEdit();
            this.checkButtonParalleleMitte = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonParalleleLinks = new DevExpress.XtraEditors.CheckButton();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemParallelabstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.groupControlPositionswerte = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditLinienstil = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditQuelleObjektfarbe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditStueckzahl = new DevExpress.XtraEditors.TextEdit();
            this.textEditDeltaZ = new DevExpress.XtraEditors.TextEdit();
            this.colorEditObjektfarbe = new DevExpress.XtraEditors.ColorEdit();
            this.comboBoxEditObjekttyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditZweiteBezeichnung = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxGgruppenzuordnung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditBezeichnung = new DevExpress.XtraEditors.TextEdit();
            this.textEditSkalierungsfaktor = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemBezeichnung = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemZweiteBezeichnung = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemObjekttyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGruppen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemObjektfarbe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDeltaZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSkalierungsfaktor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStueckzahl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemQuelleObjektfarbe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLinienstil = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupControlPositionsfahne = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditPosFlagAngleUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditPosFlagAngle = new DevExpress.XtraEditors.TextEdit();
            this.textEditPosFlagDistance = new DevExpress.XtraEditors.TextEdit();
            this.colorEditPositionFlag = new DevExpress.XtraEditors.ColorEdit();
            this.checkEditBezugslinie = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowPositionFlag = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemColorPositionFlag = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPosFlagDistance = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPosFlagAngle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPosFlagAngleUnit = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemParallele = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParallele)).BeginInit();
            this.groupControlParallele.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditParallelabstand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemParallelabstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPositionswerte)).BeginInit();
            this.groupControlPositionswerte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLinienstil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditQuelleObjektfarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStueckzahl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDeltaZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditObjektfarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditObjekttyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditZweiteBezeichnung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGgruppenzuordnung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBezeichnung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSkalierungsfaktor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBezeichnung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZweiteBezeichnung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemObjekttyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGruppen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemObjektfarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeltaZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSkalierungsfaktor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStueckzahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemQuelleObjektfarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinienstil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPositionsfahne)).BeginInit();
            this.groupControlPositionsfahne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPosFlagAngleUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPosFlagAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPosFlagDistance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditPositionFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBezugslinie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowPositionFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemColorPositionFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPosFlagDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPosFlagAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPosFlagAngleUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemParallele)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.groupControlParallele);
            this.layoutControl1.Controls.Add(this.groupControlPositionswerte);
            this.layoutControl1.Controls.Add(this.groupControlPositionsfahne);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2660, 364, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(415, 578);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // groupControlParallele
            // 
            this.groupControlParallele.Controls.Add(this.layoutControl5);
            this.groupControlParallele.Location = new System.Drawing.Point(7, 427);
            this.groupControlParallele.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupControlParallele.Name = "groupControlParallele";
            this.groupControlParallele.Size = new System.Drawing.Size(401, 116);
            this.groupControlParallele.TabIndex = 9;
            this.groupControlParallele.Text = "Parallelenmethode";
            // 
            // layoutControl5
            // 
            this.layoutControl5.AllowCustomization = false;
            this.layoutControl5.Controls.Add(this.checkButtonParalleleRechts);
            this.layoutControl5.Controls.Add(this.checkButtonParalleleKeine);
            this.layoutControl5.Controls.Add(this.textEditParallelabstand);
            this.layoutControl5.Controls.Add(this.checkButtonParalleleMitte);
            this.layoutControl5.Controls.Add(this.checkButtonParalleleLinks);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(2, 23);
            this.layoutControl5.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1781, 604, 975, 600);
            this.layoutControl5.Root = this.layoutControlGroup5;
            this.layoutControl5.Size = new System.Drawing.Size(397, 91);
            this.layoutControl5.TabIndex = 44;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // checkButtonParalleleRechts
            // 
            this.checkButtonParalleleRechts.GroupIndex = 1;
            this.checkButtonParalleleRechts.Location = new System.Drawing.Point(194, 5);
            this.checkButtonParalleleRechts.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkButtonParalleleRechts.Name = "checkButtonParalleleRechts";
            this.checkButtonParalleleRechts.Size = new System.Drawing.Size(97, 24);
            this.checkButtonParalleleRechts.StyleController = this.layoutControl5;
            this.checkButtonParalleleRechts.TabIndex = 42;
            this.checkButtonParalleleRechts.TabStop = false;
            this.checkButtonParalleleRechts.Text = "rechts";
            this.checkButtonParalleleRechts.Click += new System.EventHandler(this.checkButtonsParallele_Click);
            // 
            // checkButtonParalleleKeine
            // 
            this.checkButtonParalleleKeine.GroupIndex = 1;
            this.checkButtonParalleleKeine.Location = new System.Drawing.Point(293, 5);
            this.checkButtonParalleleKeine.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkButtonParalleleKeine.Name = "checkButtonParalleleKeine";
            this.checkButtonParalleleKeine.Size = new System.Drawing.Size(99, 24);
            this.checkButtonParalleleKeine.StyleController = this.layoutControl5;
            this.checkButtonParalleleKeine.TabIndex = 43;
            this.checkButtonParalleleKeine.TabStop = false;
            this.checkButtonParalleleKeine.Text = "keine";
            this.checkButtonParalleleKeine.Click += new System.EventHandler(this.checkButtonsParallele_Click);
            // 
            // textEditParallelabstand
            // 
            this.textEditParallelabstand.EditValue = "";
            this.textEditParallelabstand.Location = new System.Drawing.Point(89, 31);
            this.textEditParallelabstand.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditParallelabstand.Name = "textEditParallelabstand";
            this.textEditParallelabstand.Properties.AutoHeight = false;
            this.textEditParallelabstand.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditParallelabstand.Properties.MaskSettings.Set("MaskSettings", "System.Double");
            this.textEditParallelabstand.Size = new System.Drawing.Size(303, 23);
            this.textEditParallelabstand.StyleController = this.layoutControl5;
            this.textEditParallelabstand.TabIndex = 44;
            this.textEditParallelabstand.EditValueChanged += new System.EventHandler(this.textEditParallelabstand_EditValueChanged);
            // 
            // checkButtonParalleleMitte
            // 
            this.checkButtonParalleleMitte.GroupIndex = 1;
            this.checkButtonParalleleMitte.Location = new System.Drawing.Point(99, 5);
            this.checkButtonParalleleMitte.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkButtonParalleleMitte.Name = "checkButtonParalleleMitte";
            this.checkButtonParalleleMitte.Size = new System.Drawing.Size(93, 24);
            this.checkButtonParalleleMitte.StyleController = this.layoutControl5;
            this.checkButtonParalleleMitte.TabIndex = 41;
            this.checkButtonParalleleMitte.TabStop = false;
            this.checkButtonParalleleMitte.Text = "Mitte";
            this.checkButtonParalleleMitte.Click += new System.EventHandler(this.checkButtonsParallele_Click);
            // 
            // checkButtonParalleleLinks
            // 
            this.checkButtonParalleleLinks.GroupIndex = 1;
            this.checkButtonParalleleLinks.Location = new System.Drawing.Point(5, 5);
            this.checkButtonParalleleLinks.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkButtonParalleleLinks.Name = "checkButtonParalleleLinks";
            this.checkButtonParalleleLinks.Size = new System.Drawing.Size(92, 24);
            this.checkButtonParalleleLinks.StyleController = this.layoutControl5;
            this.checkButtonParalleleLinks.TabIndex = 40;
            this.checkButtonParalleleLinks.TabStop = false;
            this.checkButtonParalleleLinks.Text = "links";
            this.checkButtonParalleleLinks.Click += new System.EventHandler(this.checkButtonsParallele_Click);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItemParallelabstand,
            this.layoutControlItem8,
            this.layoutControlItem7,
            this.emptySpaceItem2});
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup5.Size = new System.Drawing.Size(397, 91);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkButtonParalleleLinks;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(34, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(94, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkButtonParalleleMitte;
            this.layoutControlItem6.Location = new System.Drawing.Point(94, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(32, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(95, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItemParallelabstand
            // 
            this.layoutControlItemParallelabstand.Control = this.textEditParallelabstand;
            this.layoutControlItemParallelabstand.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemParallelabstand.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemParallelabstand.MinSize = new System.Drawing.Size(143, 25);
            this.layoutControlItemParallelabstand.Name = "layoutControlItemParallelabstand";
            this.layoutControlItemParallelabstand.Size = new System.Drawing.Size(389, 25);
            this.layoutControlItemParallelabstand.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemParallelabstand.Text = "Parallelabstand";
            this.layoutControlItemParallelabstand.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkButtonParalleleKeine;
            this.layoutControlItem8.Location = new System.Drawing.Point(288, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(34, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(101, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkButtonParalleleRechts;
            this.layoutControlItem7.Location = new System.Drawing.Point(189, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(40, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(99, 26);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 51);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(389, 32);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // groupControlPositionswerte
            // 
            this.groupControlPositionswerte.Controls.Add(this.layoutControl4);
            this.groupControlPositionswerte.Location = new System.Drawing.Point(7, 141);
            this.groupControlPositionswerte.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupControlPositionswerte.Name = "groupControlPositionswerte";
            this.groupControlPositionswerte.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupControlPositionswerte.Size = new System.Drawing.Size(401, 284);
            this.groupControlPositionswerte.TabIndex = 7;
            this.groupControlPositionswerte.Text = "Objektkenndaten";
            // 
            // layoutControl4
            // 
            this.layoutControl4.AllowCustomization = false;
            this.layoutControl4.Controls.Add(this.comboBoxEditLinienstil);
            this.layoutControl4.Controls.Add(this.comboBoxEditQuelleObjektfarbe);
            this.layoutControl4.Controls.Add(this.textEditStueckzahl);
            this.layoutControl4.Controls.Add(this.textEditDeltaZ);
            this.layoutControl4.Controls.Add(this.colorEditObjektfarbe);
            this.layoutControl4.Controls.Add(this.comboBoxEditObjekttyp);
            this.layoutControl4.Controls.Add(this.textEditZweiteBezeichnung);
            this.layoutControl4.Controls.Add(this.comboBoxGgruppenzuordnung);
            this.layoutControl4.Controls.Add(this.textEditBezeichnung);
            this.layoutControl4.Controls.Add(this.textEditSkalierungsfaktor);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(6, 27);
            this.layoutControl4.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1162, 600, 975, 600);
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Size = new System.Drawing.Size(389, 251);
            this.layoutControl4.TabIndex = 41;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // comboBoxEditLinienstil
            // 
            this.comboBoxEditLinienstil.Location = new System.Drawing.Point(106, 151);
            this.comboBoxEditLinienstil.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.comboBoxEditLinienstil.Name = "comboBoxEditLinienstil";
            this.comboBoxEditLinienstil.Properties.AutoHeight = false;
            this.comboBoxEditLinienstil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            editorButton1});
            this.comboBoxEditLinienstil.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLinienstil.Size = new System.Drawing.Size(282, 23);
            this.comboBoxEditLinienstil.StyleController = this.layoutControl4;
            this.comboBoxEditLinienstil.TabIndex = 42;
            this.comboBoxEditLinienstil.EditValueChanged += new System.EventHandler(this.comboBoxEditLinienstil_EditValueChanged);
            // 
            // comboBoxEditQuelleObjektfarbe
            // 
            this.comboBoxEditQuelleObjektfarbe.Location = new System.Drawing.Point(106, 101);
            this.comboBoxEditQuelleObjektfarbe.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.comboBoxEditQuelleObjektfarbe.Name = "comboBoxEditQuelleObjektfarbe";
            this.comboBoxEditQuelleObjektfarbe.Properties.AutoHeight = false;
            this.comboBoxEditQuelleObjektfarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            editorButton2});
            this.comboBoxEditQuelleObjektfarbe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditQuelleObjektfarbe.Size = new System.Drawing.Size(282, 23);
            this.comboBoxEditQuelleObjektfarbe.StyleController = this.layoutControl4;
            this.comboBoxEditQuelleObjektfarbe.TabIndex = 41;
            this.comboBoxEditQuelleObjektfarbe.EditValueChanged += new System.EventHandler(this.comboBoxEditQuelleObjektfarbe_EditValueChanged);
            // 
            // textEditStueckzahl
            // 
            this.textEditStueckzahl.EditValue = "1";
            this.textEditStueckzahl.Location = new System.Drawing.Point(106, 226);
            this.textEditStueckzahl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditStueckzahl.Name = "textEditStueckzahl";
            this.textEditStueckzahl.Properties.AutoHeight = false;
            this.textEditStueckzahl.Properties.Mask.EditMask = "F10";
            this.textEditStueckzahl.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditStueckzahl.Size = new System.Drawing.Size(282, 23);
            this.textEditStueckzahl.StyleController = this.layoutControl4;
            this.textEditStueckzahl.TabIndex = 40;
            this.textEditStueckzahl.EditValueChanged += new System.EventHandler(this.textEditStueckzahl_EditValueChanged);
            // 
            // textEditDeltaZ
            // 
            this.textEditDeltaZ.EditValue = "0,000";
            this.textEditDeltaZ.Location = new System.Drawing.Point(106, 176);
            this.textEditDeltaZ.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditDeltaZ.Name = "textEditDeltaZ";
            this.textEditDeltaZ.Properties.AutoHeight = false;
            this.textEditDeltaZ.Properties.Mask.EditMask = "F10";
            this.textEditDeltaZ.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditDeltaZ.Size = new System.Drawing.Size(282, 23);
            this.textEditDeltaZ.StyleController = this.layoutControl4;
            this.textEditDeltaZ.TabIndex = 39;
            this.textEditDeltaZ.EditValueChanged += new System.EventHandler(this.textEditDeltaZ_EditValueChanged);
            // 
            // colorEditObjektfarbe
            // 
            this.colorEditObjektfarbe.EditValue = System.Drawing.Color.Blue;
            this.colorEditObjektfarbe.Location = new System.Drawing.Point(106, 126);
            this.colorEditObjektfarbe.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.colorEditObjektfarbe.Name = "colorEditObjektfarbe";
            this.colorEditObjektfarbe.Properties.AutoHeight = false;
            this.colorEditObjektfarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            editorButton3});
            this.colorEditObjektfarbe.Properties.ShowSystemColors = false;
            this.colorEditObjektfarbe.Properties.ShowWebColors = false;
            this.colorEditObjektfarbe.Size = new System.Drawing.Size(282, 23);
            this.colorEditObjektfarbe.StyleController = this.layoutControl4;
            this.colorEditObjektfarbe.TabIndex = 34;
            this.colorEditObjektfarbe.EditValueChanged += new System.EventHandler(this.colorEditObjektfarbe_EditValueChanged);
            // 
            // comboBoxEditObjekttyp
            // 
            this.comboBoxEditObjekttyp.Location = new System.Drawing.Point(106, 76);
            this.comboBoxEditObjekttyp.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.comboBoxEditObjekttyp.Name = "comboBoxEditObjekttyp";
            this.comboBoxEditObjekttyp.Properties.AutoHeight = false;
            this.comboBoxEditObjekttyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            editorButton4});
            this.comboBoxEditObjekttyp.Properties.EditValueChangedDelay = 3500;
            this.comboBoxEditObjekttyp.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.comboBoxEditObjekttyp.Size = new System.Drawing.Size(282, 23);
            this.comboBoxEditObjekttyp.StyleController = this.layoutControl4;
            this.comboBoxEditObjekttyp.TabIndex = 36;
            this.comboBoxEditObjekttyp.EditValueChanged += new System.EventHandler(this.comboBoxEditObjekttyp_EditValueChanged);
            // 
            // textEditZweiteBezeichnung
            // 
            this.textEditZweiteBezeichnung.EditValue = "";
            this.textEditZweiteBezeichnung.Location = new System.Drawing.Point(106, 26);
            this.textEditZweiteBezeichnung.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditZweiteBezeichnung.Name = "textEditZweiteBezeichnung";
            this.textEditZweiteBezeichnung.Properties.AutoHeight = false;
            this.textEditZweiteBezeichnung.Properties.Mask.EditMask = "(.{1,})";
            this.textEditZweiteBezeichnung.Size = new System.Drawing.Size(282, 23);
            this.textEditZweiteBezeichnung.StyleController = this.layoutControl4;
            this.textEditZweiteBezeichnung.TabIndex = 38;
            this.textEditZweiteBezeichnung.EditValueChanged += new System.EventHandler(this.textEditZweiteBezeichnung_EditValueChanged);
            // 
            // comboBoxGgruppenzuordnung
            // 
            this.comboBoxGgruppenzuordnung.Location = new System.Drawing.Point(106, 51);
            this.comboBoxGgruppenzuordnung.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.comboBoxGgruppenzuordnung.Name = "comboBoxGgruppenzuordnung";
            this.comboBoxGgruppenzuordnung.Properties.AutoHeight = false;
            this.comboBoxGgruppenzuordnung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            editorButton5});
            this.comboBoxGgruppenzuordnung.Properties.EditValueChangedDelay = 1500;
            this.comboBoxGgruppenzuordnung.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.comboBoxGgruppenzuordnung.Properties.Sorted = true;
            this.comboBoxGgruppenzuordnung.Size = new System.Drawing.Size(282, 23);
            this.comboBoxGgruppenzuordnung.StyleController = this.layoutControl4;
            this.comboBoxGgruppenzuordnung.TabIndex = 35;
            this.comboBoxGgruppenzuordnung.SelectedIndexChanged += new System.EventHandler(this.comboBoxGgruppenzuordnung_SelectedIndexChanged);
            this.comboBoxGgruppenzuordnung.TextChanged += new System.EventHandler(this.comboBoxGgruppenzuordnung_TextChanged);
            // 
            // textEditBezeichnung
            // 
            this.textEditBezeichnung.EditValue = "";
            this.textEditBezeichnung.Location = new System.Drawing.Point(106, 1);
            this.textEditBezeichnung.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditBezeichnung.Name = "textEditBezeichnung";
            this.textEditBezeichnung.Properties.AutoHeight = false;
            this.textEditBezeichnung.Properties.Mask.EditMask = "(.{1,})";
            this.textEditBezeichnung.Size = new System.Drawing.Size(282, 23);
            this.textEditBezeichnung.StyleController = this.layoutControl4;
            this.textEditBezeichnung.TabIndex = 37;
            this.textEditBezeichnung.EditValueChanged += new System.EventHandler(this.textEditBezeichnung_EditValueChanged);
            // 
            // textEditSkalierungsfaktor
            // 
            this.textEditSkalierungsfaktor.EditValue = "";
            this.textEditSkalierungsfaktor.Location = new System.Drawing.Point(106, 201);
            this.textEditSkalierungsfaktor.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditSkalierungsfaktor.Name = "textEditSkalierungsfaktor";
            this.textEditSkalierungsfaktor.Properties.AutoHeight = false;
            this.textEditSkalierungsfaktor.Properties.Mask.EditMask = "F10";
            this.textEditSkalierungsfaktor.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditSkalierungsfaktor.Size = new System.Drawing.Size(282, 23);
            this.textEditSkalierungsfaktor.StyleController = this.layoutControl4;
            this.textEditSkalierungsfaktor.TabIndex = 39;
            this.textEditSkalierungsfaktor.EditValueChanged += new System.EventHandler(this.textEditSkalierungsfaktor_EditValueChanged);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemBezeichnung,
            this.layoutControlItemZweiteBezeichnung,
            this.layoutControlItemObjekttyp,
            this.layoutControlItemGruppen,
            this.layoutControlItemObjektfarbe,
            this.layoutControlItemDeltaZ,
            this.layoutControlItemSkalierungsfaktor,
            this.layoutControlItemStueckzahl,
            this.layoutControlItemQuelleObjektfarbe,
            this.layoutControlItemLinienstil});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(389, 251);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItemBezeichnung
            // 
            this.layoutControlItemBezeichnung.Control = this.textEditBezeichnung;
            this.layoutControlItemBezeichnung.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemBezeichnung.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemBezeichnung.MinSize = new System.Drawing.Size(164, 25);
            this.layoutControlItemBezeichnung.Name = "layoutControlItemBezeichnung";
            this.layoutControlItemBezeichnung.Size = new System.Drawing.Size(389, 25);
            this.layoutControlItemBezeichnung.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemBezeichnung.Text = "Bemaßungslinien";
            this.layoutControlItemBezeichnung.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItemZweiteBezeichnung
            // 
            this.layoutControlItemZweiteBezeichnung.Control = this.textEditZweiteBezeichnung;
            this.layoutControlItemZweiteBezeichnung.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItemZweiteBezeichnung.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemZweiteBezeichnung.MinSize = new System.Drawing.Size(164, 25);
            this.layoutControlItemZweiteBezeichnung.Name = "layoutControlItemZweiteBezeichnung";
            this.layoutControlItemZweiteBezeichnung.Size = new System.Drawing.Size(389, 25);
            this.layoutControlItemZweiteBezeichnung.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemZweiteBezeichnung.Text = "Zweite Bezeichnung";
            this.layoutControlItemZweiteBezeichnung.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItemObjekttyp
            // 
            this.layoutControlItemObjekttyp.Control = this.comboBoxEditObjekttyp;
            this.layoutControlItemObjekttyp.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItemObjekttyp.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemObjekttyp.MinSize = new System.Drawing.Size(164, 25);
            this.layoutControlItemObjekttyp.Name = "layoutControlItemObjekttyp";
            this.layoutControlItemObjekttyp.Size = new System.Drawing.Size(389, 25);
            this.layoutControlItemObjekttyp.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemObjekttyp.Text = "Objekttyp";
            this.layoutControlItemObjekttyp.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItemGruppen
            // 
            this.layoutControlItemGruppen.Control = this.comboBoxGgruppenzuordnung;
            this.layoutControlItemGruppen.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItemGruppen.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemGruppen.MinSize = new System.Drawing.Size(164, 25);
            this.layoutControlItemGruppen.Name = "layoutControlItemGruppen";
            this.layoutControlItemGruppen.Size = new System.Drawing.Size(389, 25);
            this.layoutControlItemGruppen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemGruppen.Text = "Gruppenzuordnung";
            this.layoutControlItemGruppen.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItemObjektfarbe
            // 
            this.layoutControlItemObjektfarbe.Control = this.colorEditObjektfarbe;
            this.layoutControlItemObjektfarbe.Location = new System.Drawing.Point(0, 125);
            this.layoutControlItemObjektfarbe.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemObjektfarbe.MinSize = new System.Drawing.Size(178, 25);
            this.layoutControlItemObjektfarbe.Name = "layoutControlItemObjektfarbe";
            this.layoutControlItemObjektfarbe.Size = new System.Drawing.Size(389, 25);
            this.layoutControlItemObjektfarbe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemObjektfarbe.Text = "Objektfarbe";
            this.layoutControlItemObjektfarbe.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItemDeltaZ
            // 
            this.layoutControlItemDeltaZ.Control = this.textEditDeltaZ;
            this.layoutControlItemDeltaZ.Location = new System.Drawing.Point(0, 175);
            this.layoutControlItemDeltaZ.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemDeltaZ.MinSize = new System.Drawing.Size(164, 25);
            this.layoutControlItemDeltaZ.Name = "layoutControlItemDeltaZ";
            this.layoutControlItemDeltaZ.Size = new System.Drawing.Size(389, 25);
            this.layoutControlItemDeltaZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemDeltaZ.Text = "DeltaZ";
            this.layoutControlItemDeltaZ.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItemSkalierungsfaktor
            // 
            this.layoutControlItemSkalierungsfaktor.Control = this.textEditSkalierungsfaktor;
            this.layoutControlItemSkalierungsfaktor.CustomizationFormText = "DeltaZ";
            this.layoutControlItemSkalierungsfaktor.Location = new System.Drawing.Point(0, 200);
            this.layoutControlItemSkalierungsfaktor.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemSkalierungsfaktor.MinSize = new System.Drawing.Size(164, 25);
            this.layoutControlItemSkalierungsfaktor.Name = "layoutControlItemSkalierungsfaktor";
            this.layoutControlItemSkalierungsfaktor.Size = new System.Drawing.Size(389, 25);
            this.layoutControlItemSkalierungsfaktor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSkalierungsfaktor.Text = "Skalierungsfaktor";
            this.layoutControlItemSkalierungsfaktor.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItemStueckzahl
            // 
            this.layoutControlItemStueckzahl.Control = this.textEditStueckzahl;
            this.layoutControlItemStueckzahl.Location = new System.Drawing.Point(0, 225);
            this.layoutControlItemStueckzahl.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemStueckzahl.MinSize = new System.Drawing.Size(164, 25);
            this.layoutControlItemStueckzahl.Name = "layoutControlItemStueckzahl";
            this.layoutControlItemStueckzahl.Size = new System.Drawing.Size(389, 26);
            this.layoutControlItemStueckzahl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemStueckzahl.Text = "Anzahl";
            this.layoutControlItemStueckzahl.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItemQuelleObjektfarbe
            // 
            this.layoutControlItemQuelleObjektfarbe.Control = this.comboBoxEditQuelleObjektfarbe;
            this.layoutControlItemQuelleObjektfarbe.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItemQuelleObjektfarbe.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemQuelleObjektfarbe.MinSize = new System.Drawing.Size(164, 25);
            this.layoutControlItemQuelleObjektfarbe.Name = "layoutControlItemQuelleObjektfarbe";
            this.layoutControlItemQuelleObjektfarbe.Size = new System.Drawing.Size(389, 25);
            this.layoutControlItemQuelleObjektfarbe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemQuelleObjektfarbe.Text = "Quelle Objektfarbe";
            this.layoutControlItemQuelleObjektfarbe.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItemLinienstil
            // 
            this.layoutControlItemLinienstil.Control = this.comboBoxEditLinienstil;
            this.layoutControlItemLinienstil.Location = new System.Drawing.Point(0, 150);
            this.layoutControlItemLinienstil.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemLinienstil.MinSize = new System.Drawing.Size(164, 25);
            this.layoutControlItemLinienstil.Name = "layoutControlItemLinienstil";
            this.layoutControlItemLinienstil.Size = new System.Drawing.Size(389, 25);
            this.layoutControlItemLinienstil.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLinienstil.Text = "Linienstil";
            this.layoutControlItemLinienstil.TextSize = new System.Drawing.Size(98, 13);
            this.layoutControlItemLinienstil.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // groupControlPositionsfahne
            // 
            this.groupControlPositionsfahne.Controls.Add(this.layoutControl3);
            this.groupControlPositionsfahne.Location = new System.Drawing.Point(7, 6);
            this.groupControlPositionsfahne.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupControlPositionsfahne.Name = "groupControlPositionsfahne";
            this.groupControlPositionsfahne.Size = new System.Drawing.Size(401, 133);
            this.groupControlPositionsfahne.TabIndex = 6;
            this.groupControlPositionsfahne.Text = "Platzierung der Positionsfahne";
            // 
            // layoutControl3
            // 
            this.layoutControl3.AllowCustomization = false;
            this.layoutControl3.AutoScroll = false;
            this.layoutControl3.Controls.Add(this.comboBoxEditPosFlagAngleUnit);
            this.layoutControl3.Controls.Add(this.textEditPosFlagAngle);
            this.layoutControl3.Controls.Add(this.textEditPosFlagDistance);
            this.layoutControl3.Controls.Add(this.colorEditPositionFlag);
            this.layoutControl3.Controls.Add(this.checkEditBezugslinie);
            this.layoutControl3.Controls.Add(this.checkEditShowPositionFlag);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(2, 23);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(0, 432, 975, 600);
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(397, 108);
            this.layoutControl3.TabIndex = 34;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // comboBoxEditPosFlagAngleUnit
            // 
            this.comboBoxEditPosFlagAngleUnit.Location = new System.Drawing.Point(337, 80);
            this.comboBoxEditPosFlagAngleUnit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxEditPosFlagAngleUnit.Name = "comboBoxEditPosFlagAngleUnit";
            this.comboBoxEditPosFlagAngleUnit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEditPosFlagAngleUnit.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditPosFlagAngleUnit.Properties.AutoHeight = false;
            this.comboBoxEditPosFlagAngleUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            editorButton6});
            this.comboBoxEditPosFlagAngleUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditPosFlagAngleUnit.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEditPosFlagAngleUnit_Properties_CustomItemDisplayText);
            this.comboBoxEditPosFlagAngleUnit.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEditPosFlagAngleUnit_Properties_CustomDisplayText);
            this.comboBoxEditPosFlagAngleUnit.Size = new System.Drawing.Size(55, 23);
            this.comboBoxEditPosFlagAngleUnit.StyleController = this.layoutControl3;
            this.comboBoxEditPosFlagAngleUnit.TabIndex = 9;
            this.comboBoxEditPosFlagAngleUnit.EditValueChanged += new System.EventHandler(this.comboBoxEditPosFlagAngleUnit_EditValueChanged);
            // 
            // textEditPosFlagAngle
            // 
            this.textEditPosFlagAngle.Location = new System.Drawing.Point(110, 80);
            this.textEditPosFlagAngle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textEditPosFlagAngle.Name = "textEditPosFlagAngle";
            this.textEditPosFlagAngle.Properties.AutoHeight = false;
            this.textEditPosFlagAngle.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditPosFlagAngle.Properties.MaskSettings.Set("EditMask", "0.0;-0.0;''");
            this.textEditPosFlagAngle.Properties.MaskSettings.Set("MaskSettings", "System.Double");
            this.textEditPosFlagAngle.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textEditPosFlagAngle.Properties.UseMaskAsDisplayFormat = true;
            this.textEditPosFlagAngle.Size = new System.Drawing.Size(225, 23);
            this.textEditPosFlagAngle.StyleController = this.layoutControl3;
            this.textEditPosFlagAngle.TabIndex = 8;
            this.textEditPosFlagAngle.EditValueChanged += new System.EventHandler(this.textEditPosFlagAngle_EditValueChanged);
            // 
            // textEditPosFlagDistance
            // 
            this.textEditPosFlagDistance.Location = new System.Drawing.Point(110, 55);
            this.textEditPosFlagDistance.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textEditPosFlagDistance.Name = "textEditPosFlagDistance";
            this.textEditPosFlagDistance.Properties.AutoHeight = false;
            this.textEditPosFlagDistance.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditPosFlagDistance.Properties.MaskSettings.Set("EditMask", "0.0;-0.0;''");
            this.textEditPosFlagDistance.Properties.MaskSettings.Set("MaskSettings", "System.Double");
            this.textEditPosFlagDistance.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textEditPosFlagDistance.Properties.UseMaskAsDisplayFormat = true;
            this.textEditPosFlagDistance.Size = new System.Drawing.Size(282, 23);
            this.textEditPosFlagDistance.StyleController = this.layoutControl3;
            this.textEditPosFlagDistance.TabIndex = 7;
            this.textEditPosFlagDistance.EditValueChanged += new System.EventHandler(this.textEditPosFlagDistance_EditValueChanged);
            // 
            // colorEditPositionFlag
            // 
            this.colorEditPositionFlag.EditValue = System.Drawing.Color.Black;
            this.colorEditPositionFlag.Location = new System.Drawing.Point(110, 30);
            this.colorEditPositionFlag.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.colorEditPositionFlag.Name = "colorEditPositionFlag";
            this.colorEditPositionFlag.Properties.AutoHeight = false;
            this.colorEditPositionFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            editorButton7});
            this.colorEditPositionFlag.Properties.ShowSystemColors = false;
            this.colorEditPositionFlag.Properties.ShowWebColors = false;
            this.colorEditPositionFlag.Size = new System.Drawing.Size(282, 23);
            this.colorEditPositionFlag.StyleController = this.layoutControl3;
            this.colorEditPositionFlag.TabIndex = 6;
            this.colorEditPositionFlag.EditValueChanged += new System.EventHandler(this.colorEditPositionFlag_EditValueChanged);
            // 
            // checkEditBezugslinie
            // 
            this.checkEditBezugslinie.EditValue = true;
            this.checkEditBezugslinie.Location = new System.Drawing.Point(199, 5);
            this.checkEditBezugslinie.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkEditBezugslinie.Name = "checkEditBezugslinie";
            this.checkEditBezugslinie.Properties.Caption = "Bezugslinie (Sollmaß)";
            this.checkEditBezugslinie.Size = new System.Drawing.Size(193, 20);
            this.checkEditBezugslinie.StyleController = this.layoutControl3;
            toolTipTitleItem3.Text = "Bezugslinie (Sollmaß)";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Wird im ISY eine Bezugslinie benannt, bedeutet es, dass es sich um ein Sollmaß ha" +
    "ndelt.";
            superToolTip1.Items.Add(toolTipTitleItem3);
            superToolTip1.Items.Add(toolTipItem3);
            this.checkEditBezugslinie.SuperTip = superToolTip1;
            this.checkEditBezugslinie.TabIndex = 5;
            this.checkEditBezugslinie.CheckedChanged += new System.EventHandler(this.checkEditBezugslinie_CheckedChanged);
            // 
            // checkEditShowPositionFlag
            // 
            this.checkEditShowPositionFlag.EditValue = true;
            this.checkEditShowPositionFlag.Location = new System.Drawing.Point(5, 5);
            this.checkEditShowPositionFlag.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkEditShowPositionFlag.Name = "checkEditShowPositionFlag";
            this.checkEditShowPositionFlag.Properties.Caption = "Positionsfahne anzeigen";
            this.checkEditShowPositionFlag.Size = new System.Drawing.Size(192, 20);
            this.checkEditShowPositionFlag.StyleController = this.layoutControl3;
            toolTipTitleItem4.Text = "Positionsfahne anzeigen";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Durch die Positionsfahne besteht die Möglichkeit bei der interaktiven Erstellung " +
    "des Objektes eine zweite Bezeichnung festzulegen.";
            superToolTip2.Items.Add(toolTipTitleItem4);
            superToolTip2.Items.Add(toolTipItem4);
            this.checkEditShowPositionFlag.SuperTip = superToolTip2;
            this.checkEditShowPositionFlag.TabIndex = 4;
            this.checkEditShowPositionFlag.CheckedChanged += new System.EventHandler(this.checkEditShowPositionFlag_CheckedChanged);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItemColorPositionFlag,
            this.layoutControlItemPosFlagAngle,
            this.layoutControlItemPosFlagAngleUnit,
            this.emptySpaceItem3,
            this.layoutControlItemPosFlagDistance});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup3.Size = new System.Drawing.Size(397, 109);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEditShowPositionFlag;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(1, 25);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(194, 25);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEditBezugslinie;
            this.layoutControlItem4.Location = new System.Drawing.Point(194, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(1, 25);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(195, 25);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItemColorPositionFlag
            // 
            this.layoutControlItemColorPositionFlag.Control = this.colorEditPositionFlag;
            this.layoutControlItemColorPositionFlag.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItemColorPositionFlag.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemColorPositionFlag.MinSize = new System.Drawing.Size(1, 25);
            this.layoutControlItemColorPositionFlag.Name = "layoutControlItemColorPositionFlag";
            this.layoutControlItemColorPositionFlag.Size = new System.Drawing.Size(389, 25);
            this.layoutControlItemColorPositionFlag.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemColorPositionFlag.Text = "Farbe";
            this.layoutControlItemColorPositionFlag.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItemPosFlagDistance
            // 
            this.layoutControlItemPosFlagDistance.Control = this.textEditPosFlagDistance;
            this.layoutControlItemPosFlagDistance.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItemPosFlagDistance.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItemPosFlagDistance.MinSize = new System.Drawing.Size(1, 25);
            this.layoutControlItemPosFlagDistance.Name = "layoutControlItemPosFlagDistance";
            this.layoutControlItemPosFlagDistance.Size = new System.Drawing.Size(389, 25);
            this.layoutControlItemPosFlagDistance.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPosFlagDistance.Text = "Distanz";
            this.layoutControlItemPosFlagDistance.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItemPosFlagAngle
            // 
            this.layoutControlItemPosFlagAngle.Control = this.textEditPosFlagAngle;
            this.layoutControlItemPosFlagAngle.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItemPosFlagAngle.MinSize = new System.Drawing.Size(157, 22);
            this.layoutControlItemPosFlagAngle.Name = "layoutControlItemPosFlagAngle";
            this.layoutControlItemPosFlagAngle.Size = new System.Drawing.Size(332, 25);
            this.layoutControlItemPosFlagAngle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPosFlagAngle.Text = "Draufsicht";
            this.layoutControlItemPosFlagAngle.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItemPosFlagAngleUnit
            // 
            this.layoutControlItemPosFlagAngleUnit.Control = this.comboBoxEditPosFlagAngleUnit;
            this.layoutControlItemPosFlagAngleUnit.Location = new System.Drawing.Point(332, 75);
            this.layoutControlItemPosFlagAngleUnit.MaxSize = new System.Drawing.Size(57, 25);
            this.layoutControlItemPosFlagAngleUnit.MinSize = new System.Drawing.Size(57, 25);
            this.layoutControlItemPosFlagAngleUnit.Name = "layoutControlItemPosFlagAngleUnit";
            this.layoutControlItemPosFlagAngleUnit.Size = new System.Drawing.Size(57, 25);
            this.layoutControlItemPosFlagAngleUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPosFlagAngleUnit.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPosFlagAngleUnit.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 100);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(389, 1);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItemParallele,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.ShowInCustomizationForm = false;
            this.layoutControlGroup1.Size = new System.Drawing.Size(415, 578);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.groupControlPositionsfahne;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(350, 91);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.ShowInCustomizationForm = false;
            this.layoutControlItem3.Size = new System.Drawing.Size(403, 135);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.groupControlPositionswerte;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 135);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(163, 218);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(403, 286);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemParallele
            // 
            this.layoutControlItemParallele.Control = this.groupControlParallele;
            this.layoutControlItemParallele.Location = new System.Drawing.Point(0, 421);
            this.layoutControlItemParallele.MinSize = new System.Drawing.Size(314, 117);
            this.layoutControlItemParallele.Name = "layoutControlItemParallele";
            this.layoutControlItemParallele.Size = new System.Drawing.Size(403, 118);
            this.layoutControlItemParallele.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemParallele.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemParallele.TextVisible = false;
            this.layoutControlItemParallele.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 539);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(403, 29);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlEasyGMObjekterstellungOptionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "xctrlEasyGMObjekterstellungOptionen";
            this.Size = new System.Drawing.Size(415, 578);
            this.Load += new System.EventHandler(this.xctrlEasyGMObjekterstellungOptionen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParallele)).EndInit();
            this.groupControlParallele.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditParallelabstand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemParallelabstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPositionswerte)).EndInit();
            this.groupControlPositionswerte.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLinienstil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditQuelleObjektfarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStueckzahl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDeltaZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditObjektfarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditObjekttyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditZweiteBezeichnung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGgruppenzuordnung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBezeichnung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSkalierungsfaktor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBezeichnung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZweiteBezeichnung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemObjekttyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGruppen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemObjektfarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeltaZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSkalierungsfaktor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStueckzahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemQuelleObjektfarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinienstil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPositionsfahne)).EndInit();
            this.groupControlPositionsfahne.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPosFlagAngleUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPosFlagAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPosFlagDistance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditPositionFlag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBezugslinie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowPositionFlag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemColorPositionFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPosFlagDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPosFlagAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPosFlagAngleUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemParallele)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEditPosFlagDistance;
        private DevExpress.XtraEditors.ColorEdit colorEditPositionFlag;
        public DevExpress.XtraEditors.CheckEdit checkEditBezugslinie;
        public DevExpress.XtraEditors.CheckEdit checkEditShowPositionFlag;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEditPosFlagAngle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemColorPositionFlag;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPosFlagDistance;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPosFlagAngle;
        private DevExpress.XtraEditors.GroupControl groupControlPositionswerte;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.GroupControl groupControlPositionsfahne;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.TextEdit textEditDeltaZ;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditObjekttyp;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxGgruppenzuordnung;
        private DevExpress.XtraEditors.TextEdit textEditZweiteBezeichnung;
        private DevExpress.XtraEditors.ColorEdit colorEditObjektfarbe;
        private DevExpress.XtraEditors.GroupControl groupControlParallele;
        private DevExpress.XtraEditors.TextEdit textEditParallelabstand;
        private DevExpress.XtraEditors.CheckButton checkButtonParalleleKeine;
        private DevExpress.XtraEditors.CheckButton checkButtonParalleleRechts;
        private DevExpress.XtraEditors.CheckButton checkButtonParalleleMitte;
        private DevExpress.XtraEditors.CheckButton checkButtonParalleleLinks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemParallele;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemParallelabstand;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEditBezeichnung;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBezeichnung;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemZweiteBezeichnung;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemObjekttyp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGruppen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemObjektfarbe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeltaZ;
        private DevExpress.XtraEditors.TextEdit textEditSkalierungsfaktor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSkalierungsfaktor;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit textEditStueckzahl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStueckzahl;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLinienstil;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditQuelleObjektfarbe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemQuelleObjektfarbe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLinienstil;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPosFlagAngleUnit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPosFlagAngleUnit;
    }
}
