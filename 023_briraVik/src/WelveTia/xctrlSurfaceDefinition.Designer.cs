namespace WelveTia
{
    partial class xctrlSurfaceDefinition
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDefinition;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditUnitFill;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditUnitCut;
        private DevExpress.XtraEditors.TextEdit textEditSlopeFill;
        private DevExpress.XtraEditors.TextEdit textEditSlopeCut;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSurfaceToCut;
        private DevExpress.XtraEditors.SpinEdit spinEditREB;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOberfaeche;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_spinEditREB;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditSurfaceToCut;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditSlopeCut;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditSlopeFill;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditUnitCut;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditUnitFill;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.CheckEdit checkEditRoundEdges;
        private DevExpress.XtraEditors.TextEdit textEditEdgeAngle;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupVerschneidung;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditEdgeAngle;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditRoundEdges;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditType;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditType;
        private DevExpress.XtraEditors.TextEdit textEditHeightEndStation;
        private DevExpress.XtraEditors.TextEdit textEditHeightStartStation;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAchshoehe;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditHeightStartStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditHeightEndStation;
        private DevExpress.XtraEditors.CheckEdit checkEditAusHöhenangabe;
        private DevExpress.XtraEditors.CheckEdit checkEditAusDGM;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDGM;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditDGM;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAusDGM;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAusHöhenangabe;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            checkEditAusHöhenangabe = new DevExpress.XtraEditors.CheckEdit();
            checkEditAusDGM = new DevExpress.XtraEditors.CheckEdit();
            comboBoxEditDGM = new DevExpress.XtraEditors.ComboBoxEdit();
            textEditHeightEndStation = new DevExpress.XtraEditors.TextEdit();
            textEditHeightStartStation = new DevExpress.XtraEditors.TextEdit();
            comboBoxEditType = new DevExpress.XtraEditors.ComboBoxEdit();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            checkEditRoundEdges = new DevExpress.XtraEditors.CheckEdit();
            comboBoxEditUnitFill = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditUnitCut = new DevExpress.XtraEditors.ComboBoxEdit();
            textEditSlopeFill = new DevExpress.XtraEditors.TextEdit();
            textEditSlopeCut = new DevExpress.XtraEditors.TextEdit();
            comboBoxEditSurfaceToCut = new DevExpress.XtraEditors.ComboBoxEdit();
            spinEditREB = new DevExpress.XtraEditors.SpinEdit();
            textEditName = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            textEditEdgeAngle = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroupDefinition = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupOberfaeche = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            lc_spinEditREB = new DevExpress.XtraLayout.LayoutControlItem();
            lc_comboBoxEditType = new DevExpress.XtraLayout.LayoutControlItem();
            lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupVerschneidung = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_comboBoxEditSurfaceToCut = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            lc_textEditSlopeCut = new DevExpress.XtraLayout.LayoutControlItem();
            lc_textEditSlopeFill = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            lc_checkEditRoundEdges = new DevExpress.XtraLayout.LayoutControlItem();
            lc_comboBoxEditUnitCut = new DevExpress.XtraLayout.LayoutControlItem();
            lc_comboBoxEditUnitFill = new DevExpress.XtraLayout.LayoutControlItem();
            lc_textEditEdgeAngle = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroupAchshoehe = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_textEditHeightStartStation = new DevExpress.XtraLayout.LayoutControlItem();
            lc_textEditHeightEndStation = new DevExpress.XtraLayout.LayoutControlItem();
            lc_comboBoxEditDGM = new DevExpress.XtraLayout.LayoutControlItem();
            lc_checkEditAusDGM = new DevExpress.XtraLayout.LayoutControlItem();
            lc_checkEditAusHöhenangabe = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditAusHöhenangabe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAusDGM.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditDGM.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditHeightEndStation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditHeightStartStation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditRoundEdges.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditUnitFill.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditUnitCut.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditSlopeFill.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditSlopeCut.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditSurfaceToCut.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditREB.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditEdgeAngle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupDefinition).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupOberfaeche).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_spinEditREB).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupVerschneidung).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditSurfaceToCut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditSlopeCut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditSlopeFill).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditRoundEdges).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditUnitCut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditUnitFill).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditEdgeAngle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAchshoehe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditHeightStartStation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditHeightEndStation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditDGM).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditAusDGM).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditAusHöhenangabe).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(checkEditAusHöhenangabe);
            layoutControl1.Controls.Add(checkEditAusDGM);
            layoutControl1.Controls.Add(comboBoxEditDGM);
            layoutControl1.Controls.Add(textEditHeightEndStation);
            layoutControl1.Controls.Add(textEditHeightStartStation);
            layoutControl1.Controls.Add(comboBoxEditType);
            layoutControl1.Controls.Add(simpleButtonOK);
            layoutControl1.Controls.Add(checkEditRoundEdges);
            layoutControl1.Controls.Add(comboBoxEditUnitFill);
            layoutControl1.Controls.Add(comboBoxEditUnitCut);
            layoutControl1.Controls.Add(textEditSlopeFill);
            layoutControl1.Controls.Add(textEditSlopeCut);
            layoutControl1.Controls.Add(comboBoxEditSurfaceToCut);
            layoutControl1.Controls.Add(spinEditREB);
            layoutControl1.Controls.Add(textEditName);
            layoutControl1.Controls.Add(labelControl1);
            layoutControl1.Controls.Add(labelControl2);
            layoutControl1.Controls.Add(textEditEdgeAngle);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroupDefinition;
            layoutControl1.Size = new System.Drawing.Size(381, 729);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // checkEditAusHöhenangabe
            // 
            checkEditAusHöhenangabe.Location = new System.Drawing.Point(13, 462);
            checkEditAusHöhenangabe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            checkEditAusHöhenangabe.Name = "checkEditAusHöhenangabe";
            checkEditAusHöhenangabe.Properties.Caption = "Achshöhen aus Höhenangabe";
            checkEditAusHöhenangabe.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.CheckBox;
            checkEditAusHöhenangabe.Size = new System.Drawing.Size(355, 24);
            checkEditAusHöhenangabe.StyleController = layoutControl1;
            checkEditAusHöhenangabe.TabIndex = 21;
            checkEditAusHöhenangabe.CheckedChanged += checkEditAusHöhenangabe_CheckedChanged;
            // 
            // checkEditAusDGM
            // 
            checkEditAusDGM.Location = new System.Drawing.Point(13, 408);
            checkEditAusDGM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            checkEditAusDGM.Name = "checkEditAusDGM";
            checkEditAusDGM.Properties.Caption = "Achshöhen aus DGM";
            checkEditAusDGM.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.CheckBox;
            checkEditAusDGM.Size = new System.Drawing.Size(355, 24);
            checkEditAusDGM.StyleController = layoutControl1;
            checkEditAusDGM.TabIndex = 20;
            checkEditAusDGM.CheckedChanged += checkEditAusDGM_CheckedChanged;
            // 
            // comboBoxEditDGM
            // 
            comboBoxEditDGM.Location = new System.Drawing.Point(156, 436);
            comboBoxEditDGM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            comboBoxEditDGM.Name = "comboBoxEditDGM";
            comboBoxEditDGM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditDGM.Size = new System.Drawing.Size(212, 22);
            comboBoxEditDGM.StyleController = layoutControl1;
            comboBoxEditDGM.TabIndex = 19;
            // 
            // textEditHeightEndStation
            // 
            textEditHeightEndStation.Location = new System.Drawing.Point(156, 516);
            textEditHeightEndStation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEditHeightEndStation.Name = "textEditHeightEndStation";
            textEditHeightEndStation.Size = new System.Drawing.Size(212, 22);
            textEditHeightEndStation.StyleController = layoutControl1;
            textEditHeightEndStation.TabIndex = 18;
            // 
            // textEditHeightStartStation
            // 
            textEditHeightStartStation.Location = new System.Drawing.Point(156, 490);
            textEditHeightStartStation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEditHeightStartStation.Name = "textEditHeightStartStation";
            textEditHeightStartStation.Size = new System.Drawing.Size(212, 22);
            textEditHeightStartStation.StyleController = layoutControl1;
            textEditHeightStartStation.TabIndex = 17;
            // 
            // comboBoxEditType
            // 
            comboBoxEditType.Location = new System.Drawing.Point(156, 98);
            comboBoxEditType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            comboBoxEditType.Name = "comboBoxEditType";
            comboBoxEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditType.Size = new System.Drawing.Size(212, 22);
            comboBoxEditType.StyleController = layoutControl1;
            comboBoxEditType.TabIndex = 16;
            comboBoxEditType.SelectedIndexChanged += comboBoxEditType_SelectedIndexChanged;
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(2, 552);
            simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(377, 27);
            simpleButtonOK.StyleController = layoutControl1;
            simpleButtonOK.TabIndex = 15;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            // 
            // checkEditRoundEdges
            // 
            checkEditRoundEdges.Location = new System.Drawing.Point(13, 302);
            checkEditRoundEdges.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            checkEditRoundEdges.Name = "checkEditRoundEdges";
            checkEditRoundEdges.Properties.Caption = "Kanten runden";
            checkEditRoundEdges.Size = new System.Drawing.Size(355, 21);
            checkEditRoundEdges.StyleController = layoutControl1;
            checkEditRoundEdges.TabIndex = 13;
            // 
            // comboBoxEditUnitFill
            // 
            comboBoxEditUnitFill.Location = new System.Drawing.Point(271, 272);
            comboBoxEditUnitFill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            comboBoxEditUnitFill.Name = "comboBoxEditUnitFill";
            comboBoxEditUnitFill.Properties.AutoHeight = false;
            comboBoxEditUnitFill.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditUnitFill.Size = new System.Drawing.Size(97, 22);
            comboBoxEditUnitFill.StyleController = layoutControl1;
            comboBoxEditUnitFill.TabIndex = 10;
            // 
            // comboBoxEditUnitCut
            // 
            comboBoxEditUnitCut.Location = new System.Drawing.Point(271, 242);
            comboBoxEditUnitCut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            comboBoxEditUnitCut.Name = "comboBoxEditUnitCut";
            comboBoxEditUnitCut.Properties.AutoHeight = false;
            comboBoxEditUnitCut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditUnitCut.Size = new System.Drawing.Size(97, 22);
            comboBoxEditUnitCut.StyleController = layoutControl1;
            comboBoxEditUnitCut.TabIndex = 9;
            // 
            // textEditSlopeFill
            // 
            textEditSlopeFill.EditValue = "1.5";
            textEditSlopeFill.Location = new System.Drawing.Point(156, 272);
            textEditSlopeFill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEditSlopeFill.Name = "textEditSlopeFill";
            textEditSlopeFill.Properties.AutoHeight = false;
            textEditSlopeFill.Size = new System.Drawing.Size(111, 22);
            textEditSlopeFill.StyleController = layoutControl1;
            textEditSlopeFill.TabIndex = 8;
            // 
            // textEditSlopeCut
            // 
            textEditSlopeCut.EditValue = "1.5";
            textEditSlopeCut.Location = new System.Drawing.Point(156, 242);
            textEditSlopeCut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEditSlopeCut.Name = "textEditSlopeCut";
            textEditSlopeCut.Properties.AutoHeight = false;
            textEditSlopeCut.Size = new System.Drawing.Size(111, 22);
            textEditSlopeCut.StyleController = layoutControl1;
            textEditSlopeCut.TabIndex = 7;
            // 
            // comboBoxEditSurfaceToCut
            // 
            comboBoxEditSurfaceToCut.Location = new System.Drawing.Point(156, 182);
            comboBoxEditSurfaceToCut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            comboBoxEditSurfaceToCut.Name = "comboBoxEditSurfaceToCut";
            comboBoxEditSurfaceToCut.Properties.AutoHeight = false;
            comboBoxEditSurfaceToCut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditSurfaceToCut.Size = new System.Drawing.Size(212, 22);
            comboBoxEditSurfaceToCut.StyleController = layoutControl1;
            comboBoxEditSurfaceToCut.TabIndex = 6;
            comboBoxEditSurfaceToCut.SelectedIndexChanged += comboBoxEditSurfaceToCut_SelectedIndexChanged;
            // 
            // spinEditREB
            // 
            spinEditREB.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
            spinEditREB.Location = new System.Drawing.Point(156, 68);
            spinEditREB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            spinEditREB.Name = "spinEditREB";
            spinEditREB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spinEditREB.Properties.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            spinEditREB.Properties.MaxValue = new decimal(new int[] { 99, 0, 0, 0 });
            spinEditREB.Properties.MinValue = new decimal(new int[] { 10, 0, 0, 0 });
            spinEditREB.Size = new System.Drawing.Size(212, 24);
            spinEditREB.StyleController = layoutControl1;
            spinEditREB.TabIndex = 5;
            // 
            // textEditName
            // 
            textEditName.Location = new System.Drawing.Point(156, 38);
            textEditName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEditName.Name = "textEditName";
            textEditName.Properties.AutoHeight = false;
            textEditName.Size = new System.Drawing.Size(212, 22);
            textEditName.StyleController = layoutControl1;
            textEditName.TabIndex = 4;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(159, 212);
            labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(108, 26);
            labelControl1.StyleController = layoutControl1;
            labelControl1.TabIndex = 11;
            labelControl1.Text = "Böschung (Auftrag)";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(271, 212);
            labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(97, 26);
            labelControl2.StyleController = layoutControl1;
            labelControl2.TabIndex = 12;
            labelControl2.Text = "Einheit";
            // 
            // textEditEdgeAngle
            // 
            textEditEdgeAngle.EditValue = "120";
            textEditEdgeAngle.Location = new System.Drawing.Point(156, 332);
            textEditEdgeAngle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEditEdgeAngle.Name = "textEditEdgeAngle";
            textEditEdgeAngle.Size = new System.Drawing.Size(212, 22);
            textEditEdgeAngle.StyleController = layoutControl1;
            textEditEdgeAngle.TabIndex = 14;
            // 
            // layoutControlGroupDefinition
            // 
            layoutControlGroupDefinition.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroupDefinition.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupDefinition.GroupBordersVisible = false;
            layoutControlGroupDefinition.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupOberfaeche, lc_simpleButtonOK, layoutControlGroupVerschneidung, emptySpaceItem1, emptySpaceItem3, layoutControlGroupAchshoehe });
            layoutControlGroupDefinition.Name = "layoutControlGroup1";
            layoutControlGroupDefinition.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupDefinition.Size = new System.Drawing.Size(381, 729);
            layoutControlGroupDefinition.TextVisible = false;
            // 
            // layoutControlGroupOberfaeche
            // 
            layoutControlGroupOberfaeche.CustomizationFormText = "Oberflächendefinition";
            layoutControlGroupOberfaeche.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lc_textEditName, lc_spinEditREB, lc_comboBoxEditType });
            layoutControlGroupOberfaeche.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupOberfaeche.Name = "Oberflächendefinition";
            layoutControlGroupOberfaeche.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
            layoutControlGroupOberfaeche.Size = new System.Drawing.Size(381, 132);
            layoutControlGroupOberfaeche.Text = "Oberflächendefinition";
            // 
            // lc_textEditName
            // 
            lc_textEditName.Control = textEditName;
            lc_textEditName.CustomizationFormText = "Name:";
            lc_textEditName.Location = new System.Drawing.Point(0, 0);
            lc_textEditName.MaxSize = new System.Drawing.Size(0, 30);
            lc_textEditName.MinSize = new System.Drawing.Size(206, 30);
            lc_textEditName.Name = "lc_name";
            lc_textEditName.Size = new System.Drawing.Size(359, 30);
            lc_textEditName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_textEditName.Text = "Name:";
            lc_textEditName.TextSize = new System.Drawing.Size(140, 16);
            // 
            // lc_spinEditREB
            // 
            lc_spinEditREB.Control = spinEditREB;
            lc_spinEditREB.CustomizationFormText = "Kennzahl:";
            lc_spinEditREB.Location = new System.Drawing.Point(0, 30);
            lc_spinEditREB.MaxSize = new System.Drawing.Size(0, 30);
            lc_spinEditREB.MinSize = new System.Drawing.Size(206, 30);
            lc_spinEditREB.Name = "lc_spinEditREB";
            lc_spinEditREB.Size = new System.Drawing.Size(359, 30);
            lc_spinEditREB.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_spinEditREB.Text = "Kennzahl:";
            lc_spinEditREB.TextSize = new System.Drawing.Size(140, 16);
            // 
            // lc_comboBoxEditType
            // 
            lc_comboBoxEditType.Control = comboBoxEditType;
            lc_comboBoxEditType.CustomizationFormText = "Richtung:";
            lc_comboBoxEditType.Location = new System.Drawing.Point(0, 60);
            lc_comboBoxEditType.Name = "lc_comboBoxEditRichtung";
            lc_comboBoxEditType.Size = new System.Drawing.Size(359, 26);
            lc_comboBoxEditType.Text = "Richtung:";
            lc_comboBoxEditType.TextSize = new System.Drawing.Size(140, 16);
            // 
            // lc_simpleButtonOK
            // 
            lc_simpleButtonOK.Control = simpleButtonOK;
            lc_simpleButtonOK.CustomizationFormText = "simpleButtonOK";
            lc_simpleButtonOK.Location = new System.Drawing.Point(0, 550);
            lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            lc_simpleButtonOK.Size = new System.Drawing.Size(381, 31);
            lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            lc_simpleButtonOK.TextVisible = false;
            // 
            // layoutControlGroupVerschneidung
            // 
            layoutControlGroupVerschneidung.CustomizationFormText = "Verschneidung";
            layoutControlGroupVerschneidung.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lc_comboBoxEditSurfaceToCut, emptySpaceItem2, lc_textEditSlopeCut, lc_textEditSlopeFill, layoutControlItem1, layoutControlItem2, lc_checkEditRoundEdges, lc_comboBoxEditUnitCut, lc_comboBoxEditUnitFill, lc_textEditEdgeAngle });
            layoutControlGroupVerschneidung.Location = new System.Drawing.Point(0, 144);
            layoutControlGroupVerschneidung.Name = "Verschneidung";
            layoutControlGroupVerschneidung.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
            layoutControlGroupVerschneidung.Size = new System.Drawing.Size(381, 226);
            layoutControlGroupVerschneidung.Text = "Verschneidung";
            // 
            // lc_comboBoxEditSurfaceToCut
            // 
            lc_comboBoxEditSurfaceToCut.Control = comboBoxEditSurfaceToCut;
            lc_comboBoxEditSurfaceToCut.CustomizationFormText = "Oberfläche:";
            lc_comboBoxEditSurfaceToCut.Location = new System.Drawing.Point(0, 0);
            lc_comboBoxEditSurfaceToCut.MaxSize = new System.Drawing.Size(0, 30);
            lc_comboBoxEditSurfaceToCut.MinSize = new System.Drawing.Size(206, 30);
            lc_comboBoxEditSurfaceToCut.Name = "lc_comboBoxEditDGM";
            lc_comboBoxEditSurfaceToCut.Size = new System.Drawing.Size(359, 30);
            lc_comboBoxEditSurfaceToCut.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_comboBoxEditSurfaceToCut.Text = "Oberfläche:";
            lc_comboBoxEditSurfaceToCut.TextSize = new System.Drawing.Size(140, 16);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            emptySpaceItem2.Location = new System.Drawing.Point(0, 30);
            emptySpaceItem2.MaxSize = new System.Drawing.Size(146, 30);
            emptySpaceItem2.MinSize = new System.Drawing.Size(146, 30);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(146, 30);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_textEditSlopeCut
            // 
            lc_textEditSlopeCut.Control = textEditSlopeCut;
            lc_textEditSlopeCut.CustomizationFormText = "Steigung auftrag:";
            lc_textEditSlopeCut.Location = new System.Drawing.Point(0, 60);
            lc_textEditSlopeCut.MaxSize = new System.Drawing.Size(0, 30);
            lc_textEditSlopeCut.MinSize = new System.Drawing.Size(206, 30);
            lc_textEditSlopeCut.Name = "lc_textEditSlopeAuftrag";
            lc_textEditSlopeCut.Size = new System.Drawing.Size(258, 30);
            lc_textEditSlopeCut.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_textEditSlopeCut.Text = "Steigung auftrag:";
            lc_textEditSlopeCut.TextSize = new System.Drawing.Size(140, 16);
            // 
            // lc_textEditSlopeFill
            // 
            lc_textEditSlopeFill.Control = textEditSlopeFill;
            lc_textEditSlopeFill.CustomizationFormText = "Steigung abtrag:";
            lc_textEditSlopeFill.Location = new System.Drawing.Point(0, 90);
            lc_textEditSlopeFill.MaxSize = new System.Drawing.Size(0, 30);
            lc_textEditSlopeFill.MinSize = new System.Drawing.Size(206, 30);
            lc_textEditSlopeFill.Name = "lc_textEditSlopeAbtrag";
            lc_textEditSlopeFill.Size = new System.Drawing.Size(258, 30);
            lc_textEditSlopeFill.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_textEditSlopeFill.Text = "Steigung abtrag:";
            lc_textEditSlopeFill.TextSize = new System.Drawing.Size(140, 16);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = labelControl1;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(146, 30);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 30);
            layoutControlItem1.MinSize = new System.Drawing.Size(82, 30);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(112, 30);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = labelControl2;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(258, 30);
            layoutControlItem2.MaxSize = new System.Drawing.Size(0, 30);
            layoutControlItem2.MinSize = new System.Drawing.Size(91, 30);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(101, 30);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // lc_checkEditRoundEdges
            // 
            lc_checkEditRoundEdges.Control = checkEditRoundEdges;
            lc_checkEditRoundEdges.CustomizationFormText = "lc_checkEditEcke";
            lc_checkEditRoundEdges.Location = new System.Drawing.Point(0, 120);
            lc_checkEditRoundEdges.MaxSize = new System.Drawing.Size(0, 30);
            lc_checkEditRoundEdges.MinSize = new System.Drawing.Size(127, 30);
            lc_checkEditRoundEdges.Name = "lc_checkEditEcke";
            lc_checkEditRoundEdges.Size = new System.Drawing.Size(359, 30);
            lc_checkEditRoundEdges.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_checkEditRoundEdges.TextSize = new System.Drawing.Size(0, 0);
            lc_checkEditRoundEdges.TextVisible = false;
            lc_checkEditRoundEdges.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_comboBoxEditUnitCut
            // 
            lc_comboBoxEditUnitCut.Control = comboBoxEditUnitCut;
            lc_comboBoxEditUnitCut.CustomizationFormText = "lc_comboBoxEditBtb";
            lc_comboBoxEditUnitCut.Location = new System.Drawing.Point(258, 60);
            lc_comboBoxEditUnitCut.MinSize = new System.Drawing.Size(63, 30);
            lc_comboBoxEditUnitCut.Name = "lc_comboBoxEditBtb";
            lc_comboBoxEditUnitCut.Size = new System.Drawing.Size(101, 30);
            lc_comboBoxEditUnitCut.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_comboBoxEditUnitCut.TextSize = new System.Drawing.Size(0, 0);
            lc_comboBoxEditUnitCut.TextVisible = false;
            // 
            // lc_comboBoxEditUnitFill
            // 
            lc_comboBoxEditUnitFill.Control = comboBoxEditUnitFill;
            lc_comboBoxEditUnitFill.CustomizationFormText = "lc_comboBoxEditBtb";
            lc_comboBoxEditUnitFill.Location = new System.Drawing.Point(258, 90);
            lc_comboBoxEditUnitFill.MinSize = new System.Drawing.Size(63, 30);
            lc_comboBoxEditUnitFill.Name = "lc_comboBoxEditBtb";
            lc_comboBoxEditUnitFill.Size = new System.Drawing.Size(101, 30);
            lc_comboBoxEditUnitFill.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_comboBoxEditUnitFill.TextSize = new System.Drawing.Size(0, 0);
            lc_comboBoxEditUnitFill.TextVisible = false;
            // 
            // lc_textEditEdgeAngle
            // 
            lc_textEditEdgeAngle.Control = textEditEdgeAngle;
            lc_textEditEdgeAngle.CustomizationFormText = "Kantenwinkel:";
            lc_textEditEdgeAngle.Location = new System.Drawing.Point(0, 150);
            lc_textEditEdgeAngle.MaxSize = new System.Drawing.Size(0, 30);
            lc_textEditEdgeAngle.MinSize = new System.Drawing.Size(206, 30);
            lc_textEditEdgeAngle.Name = "lc_textEditKantenwinkel";
            lc_textEditEdgeAngle.Size = new System.Drawing.Size(359, 30);
            lc_textEditEdgeAngle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lc_textEditEdgeAngle.Text = "Kantenwinkel:";
            lc_textEditEdgeAngle.TextSize = new System.Drawing.Size(140, 16);
            lc_textEditEdgeAngle.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 132);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(381, 12);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            emptySpaceItem3.Location = new System.Drawing.Point(0, 581);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(381, 148);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupAchshoehe
            // 
            layoutControlGroupAchshoehe.CustomizationFormText = "Achshöhen";
            layoutControlGroupAchshoehe.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lc_textEditHeightStartStation, lc_textEditHeightEndStation, lc_comboBoxEditDGM, lc_checkEditAusDGM, lc_checkEditAusHöhenangabe });
            layoutControlGroupAchshoehe.Location = new System.Drawing.Point(0, 370);
            layoutControlGroupAchshoehe.Name = "layoutControlGroup3";
            layoutControlGroupAchshoehe.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
            layoutControlGroupAchshoehe.Size = new System.Drawing.Size(381, 180);
            layoutControlGroupAchshoehe.Text = "Achshöhen";
            layoutControlGroupAchshoehe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_textEditHeightStartStation
            // 
            lc_textEditHeightStartStation.Control = textEditHeightStartStation;
            lc_textEditHeightStartStation.CustomizationFormText = "Höhe am Start:";
            lc_textEditHeightStartStation.Location = new System.Drawing.Point(0, 82);
            lc_textEditHeightStartStation.Name = "lc_textEditHoeheStart";
            lc_textEditHeightStartStation.Size = new System.Drawing.Size(359, 26);
            lc_textEditHeightStartStation.Text = "Höhe am Start:";
            lc_textEditHeightStartStation.TextSize = new System.Drawing.Size(140, 16);
            // 
            // lc_textEditHeightEndStation
            // 
            lc_textEditHeightEndStation.Control = textEditHeightEndStation;
            lc_textEditHeightEndStation.CustomizationFormText = "Höhe am Ende:";
            lc_textEditHeightEndStation.Location = new System.Drawing.Point(0, 108);
            lc_textEditHeightEndStation.Name = "lc_textEditHoeheEnde";
            lc_textEditHeightEndStation.Size = new System.Drawing.Size(359, 26);
            lc_textEditHeightEndStation.Text = "Höhe am Ende:";
            lc_textEditHeightEndStation.TextSize = new System.Drawing.Size(140, 16);
            // 
            // lc_comboBoxEditDGM
            // 
            lc_comboBoxEditDGM.Control = comboBoxEditDGM;
            lc_comboBoxEditDGM.CustomizationFormText = "DGM:";
            lc_comboBoxEditDGM.Location = new System.Drawing.Point(0, 28);
            lc_comboBoxEditDGM.Name = "lc_comboBoxEditDGM";
            lc_comboBoxEditDGM.Size = new System.Drawing.Size(359, 26);
            lc_comboBoxEditDGM.Text = "DGM:";
            lc_comboBoxEditDGM.TextSize = new System.Drawing.Size(140, 16);
            // 
            // lc_checkEditAusDGM
            // 
            lc_checkEditAusDGM.Control = checkEditAusDGM;
            lc_checkEditAusDGM.CustomizationFormText = "lc_checkEditDGM";
            lc_checkEditAusDGM.Location = new System.Drawing.Point(0, 0);
            lc_checkEditAusDGM.Name = "lc_checkEditDGM";
            lc_checkEditAusDGM.Size = new System.Drawing.Size(359, 28);
            lc_checkEditAusDGM.TextSize = new System.Drawing.Size(0, 0);
            lc_checkEditAusDGM.TextVisible = false;
            // 
            // lc_checkEditAusHöhenangabe
            // 
            lc_checkEditAusHöhenangabe.Control = checkEditAusHöhenangabe;
            lc_checkEditAusHöhenangabe.CustomizationFormText = "lc_checkEditHoehenangabe";
            lc_checkEditAusHöhenangabe.Location = new System.Drawing.Point(0, 54);
            lc_checkEditAusHöhenangabe.Name = "lc_checkEditHoehenangabe";
            lc_checkEditAusHöhenangabe.Size = new System.Drawing.Size(359, 28);
            lc_checkEditAusHöhenangabe.TextSize = new System.Drawing.Size(0, 0);
            lc_checkEditAusHöhenangabe.TextVisible = false;
            // 
            // xctrlSurfaceDefinition
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "xctrlSurfaceDefinition";
            Size = new System.Drawing.Size(381, 729);
            Load += xctrlSurfaceDefinition_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEditAusHöhenangabe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAusDGM.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditDGM.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditHeightEndStation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditHeightStartStation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditRoundEdges.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditUnitFill.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditUnitCut.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditSlopeFill.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditSlopeCut.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditSurfaceToCut.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditREB.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditEdgeAngle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupDefinition).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupOberfaeche).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_spinEditREB).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditType).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_simpleButtonOK).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupVerschneidung).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditSurfaceToCut).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditSlopeCut).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditSlopeFill).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditRoundEdges).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditUnitCut).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditUnitFill).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditEdgeAngle).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAchshoehe).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditHeightStartStation).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditHeightEndStation).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_comboBoxEditDGM).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditAusDGM).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_checkEditAusHöhenangabe).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
