using System.Windows.Forms;

namespace lorsaTra.easyVL
{
    partial class xctrlEasyVLPrintOptions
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
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            comboBoxEditLocation = new DevExpress.XtraEditors.ComboBoxEdit();
            checkEditLocation = new DevExpress.XtraEditors.CheckEdit();
            checkEditMeasurement = new DevExpress.XtraEditors.CheckEdit();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            checkEditCreateAllwaysModels = new DevExpress.XtraEditors.CheckEdit();
            comboBoxEditCostBearer = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditBranch = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditPeriod = new DevExpress.XtraEditors.ComboBoxEdit();
            checkEditCostBearer = new DevExpress.XtraEditors.CheckEdit();
            checkEditBranch = new DevExpress.XtraEditors.CheckEdit();
            checkEditPeriod = new DevExpress.XtraEditors.CheckEdit();
            checkEditAll = new DevExpress.XtraEditors.CheckEdit();
            dateEditPrintdate = new DevExpress.XtraEditors.DateEdit();
            checkEditParts = new DevExpress.XtraEditors.CheckEdit();
            checkEditQuantitys = new DevExpress.XtraEditors.CheckEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            lci_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            lci_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            lcg_Filter = new DevExpress.XtraLayout.LayoutControlGroup();
            lci_comboBoxEditPeriod = new DevExpress.XtraLayout.LayoutControlItem();
            lci_checkEditAll = new DevExpress.XtraLayout.LayoutControlItem();
            lci_checkEditPeriod = new DevExpress.XtraLayout.LayoutControlItem();
            lci_checkEditBranch = new DevExpress.XtraLayout.LayoutControlItem();
            lci_checkEditCostBearer = new DevExpress.XtraLayout.LayoutControlItem();
            lci_comboBoxEditCostBearer = new DevExpress.XtraLayout.LayoutControlItem();
            lci_comboBoxEditBranch = new DevExpress.XtraLayout.LayoutControlItem();
            lci_checkEditLocation = new DevExpress.XtraLayout.LayoutControlItem();
            lci_comboBoxEditLocation = new DevExpress.XtraLayout.LayoutControlItem();
            lcg_Print = new DevExpress.XtraLayout.LayoutControlGroup();
            lci_checkEditQuantitys = new DevExpress.XtraLayout.LayoutControlItem();
            lci_checkEditMeasurement = new DevExpress.XtraLayout.LayoutControlItem();
            lci_checkEditParts = new DevExpress.XtraLayout.LayoutControlItem();
            lci_dateEditPrintdate = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            lcg_Calc = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            lci_checkEditCreateAllwaysModels = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditLocation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLocation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditMeasurement.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditCreateAllwaysModels.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditCostBearer.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditBranch.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditPeriod.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditCostBearer.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditBranch.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditPeriod.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAll.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditPrintdate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditPrintdate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditParts.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditQuantitys.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_simpleButtonOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_simpleButtonCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcg_Filter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEditPeriod).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditAll).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditPeriod).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditBranch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditCostBearer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEditCostBearer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEditBranch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditLocation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEditLocation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcg_Print).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditQuantitys).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditMeasurement).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditParts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_dateEditPrintdate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcg_Calc).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditCreateAllwaysModels).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(comboBoxEditLocation);
            layoutControl1.Controls.Add(checkEditLocation);
            layoutControl1.Controls.Add(checkEditMeasurement);
            layoutControl1.Controls.Add(simpleButtonCancel);
            layoutControl1.Controls.Add(simpleButtonOK);
            layoutControl1.Controls.Add(checkEditCreateAllwaysModels);
            layoutControl1.Controls.Add(comboBoxEditCostBearer);
            layoutControl1.Controls.Add(comboBoxEditBranch);
            layoutControl1.Controls.Add(comboBoxEditPeriod);
            layoutControl1.Controls.Add(checkEditCostBearer);
            layoutControl1.Controls.Add(checkEditBranch);
            layoutControl1.Controls.Add(checkEditPeriod);
            layoutControl1.Controls.Add(checkEditAll);
            layoutControl1.Controls.Add(dateEditPrintdate);
            layoutControl1.Controls.Add(checkEditParts);
            layoutControl1.Controls.Add(checkEditQuantitys);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(425, 306);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditLocation
            // 
            comboBoxEditLocation.Enabled = false;
            comboBoxEditLocation.Location = new System.Drawing.Point(148, 201);
            comboBoxEditLocation.Name = "comboBoxEditLocation";
            comboBoxEditLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditLocation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditLocation.Size = new System.Drawing.Size(253, 20);
            comboBoxEditLocation.StyleController = layoutControl1;
            comboBoxEditLocation.TabIndex = 19;
            // 
            // checkEditLocation
            // 
            checkEditLocation.Location = new System.Drawing.Point(24, 201);
            checkEditLocation.Name = "checkEditLocation";
            checkEditLocation.Properties.Caption = "nach Leistungsbereich";
            checkEditLocation.Size = new System.Drawing.Size(120, 20);
            checkEditLocation.StyleController = layoutControl1;
            checkEditLocation.TabIndex = 18;
            checkEditLocation.CheckedChanged += checkEditLocation_CheckedChanged;
            // 
            // checkEditMeasurement
            // 
            checkEditMeasurement.EditValue = true;
            checkEditMeasurement.Location = new System.Drawing.Point(138, 12);
            checkEditMeasurement.Name = "checkEditMeasurement";
            checkEditMeasurement.Properties.Caption = "Mengen mit Berechnung";
            checkEditMeasurement.Size = new System.Drawing.Size(131, 20);
            checkEditMeasurement.StyleController = layoutControl1;
            checkEditMeasurement.TabIndex = 17;
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            simpleButtonCancel.Appearance.Options.UseFont = true;
            simpleButtonCancel.Location = new System.Drawing.Point(214, 271);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(199, 22);
            simpleButtonCancel.StyleController = layoutControl1;
            simpleButtonCancel.TabIndex = 16;
            simpleButtonCancel.Text = "Abbruch";
            simpleButtonCancel.Click += simpleButtonCancel_Click;
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            simpleButtonOK.Appearance.Options.UseFont = true;
            simpleButtonOK.Location = new System.Drawing.Point(12, 271);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(198, 22);
            simpleButtonOK.StyleController = layoutControl1;
            simpleButtonOK.TabIndex = 15;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            // 
            // checkEditCreateAllwaysModels
            // 
            checkEditCreateAllwaysModels.Location = new System.Drawing.Point(12, 247);
            checkEditCreateAllwaysModels.Name = "checkEditCreateAllwaysModels";
            checkEditCreateAllwaysModels.Properties.Caption = "Für neue Leitungen grundsätzlich neues Volume erstellen";
            checkEditCreateAllwaysModels.Size = new System.Drawing.Size(401, 20);
            checkEditCreateAllwaysModels.StyleController = layoutControl1;
            checkEditCreateAllwaysModels.TabIndex = 14;
            // 
            // comboBoxEditCostBearer
            // 
            comboBoxEditCostBearer.Enabled = false;
            comboBoxEditCostBearer.Location = new System.Drawing.Point(148, 177);
            comboBoxEditCostBearer.Name = "comboBoxEditCostBearer";
            comboBoxEditCostBearer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditCostBearer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditCostBearer.Size = new System.Drawing.Size(253, 20);
            comboBoxEditCostBearer.StyleController = layoutControl1;
            comboBoxEditCostBearer.TabIndex = 13;
            // 
            // comboBoxEditBranch
            // 
            comboBoxEditBranch.Enabled = false;
            comboBoxEditBranch.Location = new System.Drawing.Point(148, 153);
            comboBoxEditBranch.Name = "comboBoxEditBranch";
            comboBoxEditBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditBranch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditBranch.Size = new System.Drawing.Size(253, 20);
            comboBoxEditBranch.StyleController = layoutControl1;
            comboBoxEditBranch.TabIndex = 12;
            // 
            // comboBoxEditPeriod
            // 
            comboBoxEditPeriod.Enabled = false;
            comboBoxEditPeriod.Location = new System.Drawing.Point(148, 129);
            comboBoxEditPeriod.Name = "comboBoxEditPeriod";
            comboBoxEditPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditPeriod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditPeriod.Size = new System.Drawing.Size(253, 20);
            comboBoxEditPeriod.StyleController = layoutControl1;
            comboBoxEditPeriod.TabIndex = 11;
            // 
            // checkEditCostBearer
            // 
            checkEditCostBearer.Location = new System.Drawing.Point(24, 177);
            checkEditCostBearer.Name = "checkEditCostBearer";
            checkEditCostBearer.Properties.Caption = "nach Kostenträger";
            checkEditCostBearer.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            checkEditCostBearer.Size = new System.Drawing.Size(120, 20);
            checkEditCostBearer.StyleController = layoutControl1;
            checkEditCostBearer.TabIndex = 10;
            checkEditCostBearer.CheckedChanged += checkEditCostBearer_CheckedChanged;
            // 
            // checkEditBranch
            // 
            checkEditBranch.Location = new System.Drawing.Point(24, 153);
            checkEditBranch.Name = "checkEditBranch";
            checkEditBranch.Properties.Caption = "nach Sparte";
            checkEditBranch.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            checkEditBranch.Size = new System.Drawing.Size(120, 20);
            checkEditBranch.StyleController = layoutControl1;
            checkEditBranch.TabIndex = 9;
            checkEditBranch.CheckedChanged += checkEditBranch_CheckedChanged;
            // 
            // checkEditPeriod
            // 
            checkEditPeriod.Location = new System.Drawing.Point(24, 129);
            checkEditPeriod.Name = "checkEditPeriod";
            checkEditPeriod.Properties.Caption = "nach Bauabschnitt";
            checkEditPeriod.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            checkEditPeriod.Size = new System.Drawing.Size(120, 20);
            checkEditPeriod.StyleController = layoutControl1;
            checkEditPeriod.TabIndex = 8;
            checkEditPeriod.CheckedChanged += checkEditPeriod_CheckedChanged;
            // 
            // checkEditAll
            // 
            checkEditAll.EditValue = true;
            checkEditAll.Location = new System.Drawing.Point(24, 103);
            checkEditAll.Name = "checkEditAll";
            checkEditAll.Properties.Caption = "ohne Einschränkung";
            checkEditAll.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox3;
            checkEditAll.Size = new System.Drawing.Size(377, 22);
            checkEditAll.StyleController = layoutControl1;
            checkEditAll.TabIndex = 7;
            checkEditAll.CheckedChanged += checkEditAll_CheckedChanged;
            // 
            // dateEditPrintdate
            // 
            dateEditPrintdate.EditValue = null;
            dateEditPrintdate.Location = new System.Drawing.Point(146, 36);
            dateEditPrintdate.Name = "dateEditPrintdate";
            dateEditPrintdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditPrintdate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditPrintdate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dateEditPrintdate.Size = new System.Drawing.Size(267, 20);
            dateEditPrintdate.StyleController = layoutControl1;
            dateEditPrintdate.TabIndex = 6;
            // 
            // checkEditParts
            // 
            checkEditParts.Location = new System.Drawing.Point(273, 12);
            checkEditParts.Name = "checkEditParts";
            checkEditParts.Properties.Caption = "Teilmengen";
            checkEditParts.Size = new System.Drawing.Size(140, 20);
            checkEditParts.StyleController = layoutControl1;
            checkEditParts.TabIndex = 5;

            // 
            // checkEditQuantitys
            // 
            checkEditQuantitys.EditValue = true;
            checkEditQuantitys.Location = new System.Drawing.Point(12, 12);
            checkEditQuantitys.Name = "checkEditQuantitys";
            checkEditQuantitys.Properties.Caption = "Mengen ohne Berechnung";
            checkEditQuantitys.Size = new System.Drawing.Size(122, 20);
            checkEditQuantitys.StyleController = layoutControl1;
            checkEditQuantitys.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lci_simpleButtonOK, lci_simpleButtonCancel, lcg_Filter, lcg_Print, lcg_Calc, emptySpaceItem3 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(425, 306);
            Root.TextVisible = false;
            // 
            // lci_simpleButtonOK
            // 
            lci_simpleButtonOK.Control = simpleButtonOK;
            lci_simpleButtonOK.Location = new System.Drawing.Point(0, 259);
            lci_simpleButtonOK.Name = "lci_simpleButtonOK";
            lci_simpleButtonOK.Size = new System.Drawing.Size(202, 26);
            lci_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            lci_simpleButtonOK.TextVisible = false;
            // 
            // lci_simpleButtonCancel
            // 
            lci_simpleButtonCancel.Control = simpleButtonCancel;
            lci_simpleButtonCancel.Location = new System.Drawing.Point(202, 259);
            lci_simpleButtonCancel.Name = "lci_simpleButtonCancel";
            lci_simpleButtonCancel.Size = new System.Drawing.Size(203, 26);
            lci_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            lci_simpleButtonCancel.TextVisible = false;
            // 
            // lcg_Filter
            // 
            lcg_Filter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lci_comboBoxEditPeriod, lci_checkEditAll, lci_checkEditPeriod, lci_checkEditBranch, lci_checkEditCostBearer, lci_comboBoxEditCostBearer, lci_comboBoxEditBranch, lci_checkEditLocation, lci_comboBoxEditLocation });
            lcg_Filter.Location = new System.Drawing.Point(0, 58);
            lcg_Filter.Name = "lcg_Filter";
            lcg_Filter.Size = new System.Drawing.Size(405, 167);
            lcg_Filter.Text = "Parametereinschränkung";
            // 
            // lci_comboBoxEditPeriod
            // 
            lci_comboBoxEditPeriod.Control = comboBoxEditPeriod;
            lci_comboBoxEditPeriod.Location = new System.Drawing.Point(124, 26);
            lci_comboBoxEditPeriod.Name = "lci_comboBoxEditPeriod";
            lci_comboBoxEditPeriod.Size = new System.Drawing.Size(257, 24);
            lci_comboBoxEditPeriod.TextSize = new System.Drawing.Size(0, 0);
            lci_comboBoxEditPeriod.TextVisible = false;
            // 
            // lci_checkEditAll
            // 
            lci_checkEditAll.Control = checkEditAll;
            lci_checkEditAll.Location = new System.Drawing.Point(0, 0);
            lci_checkEditAll.Name = "lci_checkEditAll";
            lci_checkEditAll.Size = new System.Drawing.Size(381, 26);
            lci_checkEditAll.TextSize = new System.Drawing.Size(0, 0);
            lci_checkEditAll.TextVisible = false;
            // 
            // lci_checkEditPeriod
            // 
            lci_checkEditPeriod.Control = checkEditPeriod;
            lci_checkEditPeriod.Location = new System.Drawing.Point(0, 26);
            lci_checkEditPeriod.Name = "lci_checkEditPeriod";
            lci_checkEditPeriod.Size = new System.Drawing.Size(124, 24);
            lci_checkEditPeriod.TextSize = new System.Drawing.Size(0, 0);
            lci_checkEditPeriod.TextVisible = false;
            // 
            // lci_checkEditBranch
            // 
            lci_checkEditBranch.Control = checkEditBranch;
            lci_checkEditBranch.Location = new System.Drawing.Point(0, 50);
            lci_checkEditBranch.Name = "lci_checkEditBranch";
            lci_checkEditBranch.Size = new System.Drawing.Size(124, 24);
            lci_checkEditBranch.TextSize = new System.Drawing.Size(0, 0);
            lci_checkEditBranch.TextVisible = false;
            // 
            // lci_checkEditCostBearer
            // 
            lci_checkEditCostBearer.Control = checkEditCostBearer;
            lci_checkEditCostBearer.Location = new System.Drawing.Point(0, 74);
            lci_checkEditCostBearer.Name = "lci_checkEditCostBearer";
            lci_checkEditCostBearer.Size = new System.Drawing.Size(124, 24);
            lci_checkEditCostBearer.TextSize = new System.Drawing.Size(0, 0);
            lci_checkEditCostBearer.TextVisible = false;
            // 
            // lci_comboBoxEditCostBearer
            // 
            lci_comboBoxEditCostBearer.Control = comboBoxEditCostBearer;
            lci_comboBoxEditCostBearer.Location = new System.Drawing.Point(124, 74);
            lci_comboBoxEditCostBearer.Name = "lci_comboBoxEditCostBearer";
            lci_comboBoxEditCostBearer.Size = new System.Drawing.Size(257, 24);
            lci_comboBoxEditCostBearer.TextSize = new System.Drawing.Size(0, 0);
            lci_comboBoxEditCostBearer.TextVisible = false;
            // 
            // lci_comboBoxEditBranch
            // 
            lci_comboBoxEditBranch.Control = comboBoxEditBranch;
            lci_comboBoxEditBranch.Location = new System.Drawing.Point(124, 50);
            lci_comboBoxEditBranch.Name = "lci_comboBoxEditBranch";
            lci_comboBoxEditBranch.Size = new System.Drawing.Size(257, 24);
            lci_comboBoxEditBranch.TextSize = new System.Drawing.Size(0, 0);
            lci_comboBoxEditBranch.TextVisible = false;
            // 
            // lci_checkEditLocation
            // 
            lci_checkEditLocation.Control = checkEditLocation;
            lci_checkEditLocation.Location = new System.Drawing.Point(0, 98);
            lci_checkEditLocation.Name = "lci_checkEditLocation";
            lci_checkEditLocation.Size = new System.Drawing.Size(124, 24);
            lci_checkEditLocation.TextSize = new System.Drawing.Size(0, 0);
            lci_checkEditLocation.TextVisible = false;
            // 
            // lci_comboBoxEditLocation
            // 
            lci_comboBoxEditLocation.Control = comboBoxEditLocation;
            lci_comboBoxEditLocation.Location = new System.Drawing.Point(124, 98);
            lci_comboBoxEditLocation.Name = "lci_comboBoxEditLocation";
            lci_comboBoxEditLocation.Size = new System.Drawing.Size(257, 24);
            lci_comboBoxEditLocation.TextSize = new System.Drawing.Size(0, 0);
            lci_comboBoxEditLocation.TextVisible = false;
            // 
            // lcg_Print
            // 
            lcg_Print.GroupBordersVisible = false;
            lcg_Print.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lci_checkEditQuantitys, lci_checkEditMeasurement, lci_checkEditParts, lci_dateEditPrintdate, emptySpaceItem1 });
            lcg_Print.Location = new System.Drawing.Point(0, 0);
            lcg_Print.Name = "lcg_Print";
            lcg_Print.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            lcg_Print.Size = new System.Drawing.Size(405, 58);
            lcg_Print.TextVisible = false;
            // 
            // lci_checkEditQuantitys
            // 
            lci_checkEditQuantitys.Control = checkEditQuantitys;
            lci_checkEditQuantitys.Location = new System.Drawing.Point(0, 0);
            lci_checkEditQuantitys.Name = "lci_checkEditQuantitys";
            lci_checkEditQuantitys.Size = new System.Drawing.Size(126, 24);
            lci_checkEditQuantitys.TextSize = new System.Drawing.Size(0, 0);
            lci_checkEditQuantitys.TextVisible = false;
            // 
            // lci_checkEditMeasurement
            // 
            lci_checkEditMeasurement.Control = checkEditMeasurement;
            lci_checkEditMeasurement.Location = new System.Drawing.Point(126, 0);
            lci_checkEditMeasurement.Name = "lci_checkEditMeasurement";
            lci_checkEditMeasurement.Size = new System.Drawing.Size(135, 24);
            lci_checkEditMeasurement.TextSize = new System.Drawing.Size(0, 0);
            lci_checkEditMeasurement.TextVisible = false;
            // 
            // lci_checkEditParts
            // 
            lci_checkEditParts.Control = checkEditParts;
            lci_checkEditParts.Location = new System.Drawing.Point(261, 0);
            lci_checkEditParts.Name = "lci_checkEditParts";
            lci_checkEditParts.Size = new System.Drawing.Size(144, 24);
            lci_checkEditParts.TextSize = new System.Drawing.Size(0, 0);
            lci_checkEditParts.TextVisible = false;
            // 
            // lci_dateEditPrintdate
            // 
            lci_dateEditPrintdate.Control = dateEditPrintdate;
            lci_dateEditPrintdate.Location = new System.Drawing.Point(0, 24);
            lci_dateEditPrintdate.Name = "lci_dateEditPrintdate";
            lci_dateEditPrintdate.Size = new System.Drawing.Size(405, 24);
            lci_dateEditPrintdate.Text = "Druckdatum einstellen";
            lci_dateEditPrintdate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            lci_dateEditPrintdate.TextSize = new System.Drawing.Size(100, 20);
            lci_dateEditPrintdate.TextToControlDistance = 34;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
            emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem1.MinSize = new System.Drawing.Size(104, 10);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(405, 10);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcg_Calc
            // 
            lcg_Calc.GroupBordersVisible = false;
            lcg_Calc.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem2, lci_checkEditCreateAllwaysModels });
            lcg_Calc.Location = new System.Drawing.Point(0, 225);
            lcg_Calc.Name = "lcg_Calc";
            lcg_Calc.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            lcg_Calc.Size = new System.Drawing.Size(405, 34);
            lcg_Calc.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem2.MinSize = new System.Drawing.Size(104, 10);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(405, 10);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lci_checkEditCreateAllwaysModels
            // 
            lci_checkEditCreateAllwaysModels.Control = checkEditCreateAllwaysModels;
            lci_checkEditCreateAllwaysModels.Location = new System.Drawing.Point(0, 10);
            lci_checkEditCreateAllwaysModels.Name = "lci_checkEditCreateAllwaysModels";
            lci_checkEditCreateAllwaysModels.Size = new System.Drawing.Size(405, 24);
            lci_checkEditCreateAllwaysModels.TextSize = new System.Drawing.Size(0, 0);
            lci_checkEditCreateAllwaysModels.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 285);
            emptySpaceItem3.MinSize = new System.Drawing.Size(104, 1);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            emptySpaceItem3.Size = new System.Drawing.Size(405, 1);
            emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlEasyVLPrintOptions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "xctrlEasyVLPrintOptions";
            Size = new System.Drawing.Size(425, 306);
            Load += xctrlEasyVLPrintOptions_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxEditLocation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLocation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditMeasurement.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditCreateAllwaysModels.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditCostBearer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditBranch.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditPeriod.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditCostBearer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditBranch.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditPeriod.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAll.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditPrintdate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditPrintdate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditParts.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditQuantitys.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_simpleButtonOK).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_simpleButtonCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcg_Filter).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEditPeriod).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditAll).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditPeriod).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditBranch).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditCostBearer).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEditCostBearer).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEditBranch).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditLocation).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_comboBoxEditLocation).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcg_Print).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditQuantitys).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditMeasurement).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditParts).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_dateEditPrintdate).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcg_Calc).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)lci_checkEditCreateAllwaysModels).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.CheckEdit checkEditParts;
        private DevExpress.XtraEditors.CheckEdit checkEditQuantitys;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditQuantitys;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditParts;
        private DevExpress.XtraEditors.DateEdit dateEditPrintdate;
        private DevExpress.XtraLayout.LayoutControlItem lci_dateEditPrintdate;
        private DevExpress.XtraEditors.CheckEdit checkEditAll;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditAll;
        private DevExpress.XtraEditors.CheckEdit checkEditPeriod;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditPeriod;
        private DevExpress.XtraEditors.CheckEdit checkEditBranch;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditBranch;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditCostBearer;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBranch;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPeriod;
        private DevExpress.XtraEditors.CheckEdit checkEditCostBearer;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditCostBearer;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEditPeriod;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEditBranch;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEditCostBearer;
        private DevExpress.XtraEditors.CheckEdit checkEditCreateAllwaysModels;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditCreateAllwaysModels;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Filter;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditMeasurement;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditMeasurement;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Print;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Calc;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLocation;
        private DevExpress.XtraEditors.CheckEdit checkEditLocation;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditLocation;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEditLocation;
    }
}
