/*
 * A dialog control that collects a 3D line and a start station for the axis passed to the
 * constructor. On load it fills the group combo, and choosing a group refills the line combo. The
 * start station is either typed in or, with the check box set, taken from the axis's first
 * station. OK writes the station and the chosen line to the public fields and closes the control,
 * while Cancel closes it without writing them, so the caller should read the fields only after OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace galdeLix
{
    public class xctrlGradienteAus3DLinie : DevExpress.XtraEditors.XtraUserControl
    {
        #region members

        private DataAccess da = DataAccess._Instance;
        private string _AxisID = "";
        /// <summary>
        /// Stays null until OK passes testData, and Cancel leaves it untouched, so a caller must
        /// check it for null.
        /// </summary>
        public torvaRel.CommonDataNamedLine _3dLine;
        /// <summary>
        /// Keeps its default of 0 unless OK succeeds.
        /// </summary>
        public double _startStation;
        #endregion

        #region constructor, destructor

        /// <summary>
        /// InitializeComponent must run before setIcons, because setIcons sets images on the
        /// buttons it creates.
        /// </summary>
        public xctrlGradienteAus3DLinie(string AxisID)
        {
            InitializeComponent();
            setIcons();

            _AxisID = AxisID;
        }

        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok2", true, 24, 24);
            simpleButtonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel2", true, 24, 24);
        }


        #endregion

        #region events

        /// <summary>
        /// Setting the first group in loadLinegroupData raises SelectedIndexChanged, which fills
        /// the line combo before the mask is set.
        /// </summary>
        private void xctrlGradienteAus3DLinie_Load(object sender, EventArgs e)
        {
            loadLinegroupData();

            setTextMask();
        }


        private void loadLinegroupData()
        {
            foreach (torvaRel.CommonDataLineGroupInternal cdlgi in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                comboBoxEditLinegroup.Properties.Items.Add(cdlgi.Name);
            }

            // With no groups nothing gets selected, the line combo stays empty and testData
            // rejects OK.
            if (comboBoxEditLinegroup.Properties.Items.Count > 0)
            {
                comboBoxEditLinegroup.SelectedIndex = 0;
            }
        }

        private void setTextMask()
        {
            textEditStartStation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Up to 100 integer digits, the decimal separator of the current culture (read back by
            // Convert.ToDouble), then up to three decimals, e.g. "1250.5" under en-US.
            textEditStartStation.Properties.Mask.EditMask = @"\d{1,100}" + System.Text.RegularExpressions.Regex.Escape(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + @"\d{0,3}";
            textEditStartStation.Properties.Mask.UseMaskAsDisplayFormat = true;
        }


        private void comboBoxEditLinegroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection before the items means no line from the previous group stays
            // selected.
            comboBoxEditLine.SelectedIndex = -1;
            comboBoxEditLine.Properties.Items.Clear();
            torvaRel.CommonDataLineGroupInternal cdlgi = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName(comboBoxEditLinegroup.Text);
            if (cdlgi != null)
            {
                // The items are the line objects themselves, not names, which is what makes the
                // cast in simpleButtonOK_Click possible.
                comboBoxEditLine.Properties.Items.AddRange(cdlgi.LineList);
            }
        }


        /// <summary>
        /// Unchecking only re-enables the field and keeps the axis value in it as an editable
        /// start.
        /// </summary>
        private void checkEditFromAxis_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditFromAxis.Checked)
            {
                textEditStartStation.Enabled = false;

                AchsManager.Data.AxisObject currentAxis = da.getAxis(_AxisID);
                double startStation = 0;
                // If the axis reports no first station, the field keeps its previous text but
                // stays disabled.
                if (currentAxis.getFirstAxisStationValue(out startStation))
                {
                    textEditStartStation.Text = startStation.ToString();
                }
            }
            else
            {
                textEditStartStation.Enabled = true;
            }
        }


        #endregion


        #region methods

        /// <summary>
        /// Only checks that a line is chosen; the station text is not checked here.
        /// </summary>
        public bool testData()
        {
            // Test, ob Fehlereingaben gemacht wurden
            // Wenn Fehler vorhanden sind, dann trage die Fehlermeldungen in die zu korrigierenden Felder ein

            // Rückgabewerte
            // true =>  Eingabewerte in Ordnung
            // false => Eingabewerte fehlerhaft

            bool blnError = false;

            // The line combo does not accept typed text, so non-empty text means an item from the
            // list is selected.
            if (comboBoxEditLine.Text == "")
            {
                comboBoxEditLine.ErrorText = "Bitte Linie zuweisen";
                comboBoxEditLine.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                blnError = true;
            }

            if (blnError)
            {
                return false;
            }
            else
            {
                return true;
            }

        } // End of testData()

        #endregion



        #region properties
        #endregion

        #region buttons


        /// <summary>
        /// Event für den OK-Button
        /// Es wird getestet, ob die Eingaben vollständig korrekt sind
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (testData())
            {
                // Parsed with the current culture, so "12,5" under de-DE gives 12.5.
                _startStation = Convert.ToDouble(textEditStartStation.Text);
                // Written after the station, and only once testData has passed.
                _3dLine = (torvaRel.CommonDataNamedLine)comboBoxEditLine.SelectedItem;
                garvotorForm.CloseForm(this);
            }
        } // End of simpleButtonOK_Click


        /// <summary>
        /// Event für den Cancel-Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching _startStation or _3dLine, so they keep their earlier values.
            garvotorForm.CloseForm(this);
        } // End of simpleButtonCancel_Click

        #endregion


        /// <summary>
        /// Disposes the designer's component container when disposing from code, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditFromAxis;
        private DevExpress.XtraEditors.TextEdit textEditStartStation;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLine;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLinegroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditLinegroup;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditLine;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditStartStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditFromAxis;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;


        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditStartStation = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditLine = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditLinegroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditFromAxis = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditLinegroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditStartStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditFromAxis = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLinegroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFromAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLinegroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStartStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditFromAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.textEditStartStation);
            this.layoutControl1.Controls.Add(this.comboBoxEditLine);
            this.layoutControl1.Controls.Add(this.comboBoxEditLinegroup);
            this.layoutControl1.Controls.Add(this.checkEditFromAxis);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(360, 194);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(183, 160);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(165, 22);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 9;
            this.simpleButtonCancel.Text = "Abbrechen und Fenster schließen";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 160);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(167, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 8;
            this.simpleButtonOK.Text = "Einstellungen übernehmen";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // textEditStartStation
            // 
            this.textEditStartStation.EditValue = "0,000";
            this.textEditStartStation.Location = new System.Drawing.Point(92, 90);
            this.textEditStartStation.Name = "textEditStartStation";
            this.textEditStartStation.Size = new System.Drawing.Size(244, 20);
            this.textEditStartStation.StyleController = this.layoutControl1;
            this.textEditStartStation.TabIndex = 6;
            // 
            // comboBoxEditLine
            // 
            this.comboBoxEditLine.Location = new System.Drawing.Point(80, 36);
            this.comboBoxEditLine.Name = "comboBoxEditLine";
            this.comboBoxEditLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLine.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLine.Size = new System.Drawing.Size(268, 20);
            this.comboBoxEditLine.StyleController = this.layoutControl1;
            this.comboBoxEditLine.TabIndex = 5;
            // 
            // comboBoxEditLinegroup
            // 
            this.comboBoxEditLinegroup.Location = new System.Drawing.Point(80, 12);
            this.comboBoxEditLinegroup.Name = "comboBoxEditLinegroup";
            this.comboBoxEditLinegroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLinegroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLinegroup.Size = new System.Drawing.Size(268, 20);
            this.comboBoxEditLinegroup.StyleController = this.layoutControl1;
            this.comboBoxEditLinegroup.TabIndex = 4;
            this.comboBoxEditLinegroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditLinegroup_SelectedIndexChanged);
            // 
            // checkEditFromAxis
            // 
            this.checkEditFromAxis.Location = new System.Drawing.Point(24, 114);
            this.checkEditFromAxis.Name = "checkEditFromAxis";
            this.checkEditFromAxis.Properties.Caption = "vom Achsanfang";
            this.checkEditFromAxis.Size = new System.Drawing.Size(135, 19);
            this.checkEditFromAxis.StyleController = this.layoutControl1;
            this.checkEditFromAxis.TabIndex = 7;
            this.checkEditFromAxis.CheckedChanged += new System.EventHandler(this.checkEditFromAxis_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditLinegroup,
            this.lc_comboBoxEditLine,
            this.layoutControlGroup2,
            this.emptySpaceItem1,
            this.lc_simpleButtonOK,
            this.lc_simpleButtonCancel});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(360, 194);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_comboBoxEditLinegroup
            // 
            this.lc_comboBoxEditLinegroup.Control = this.comboBoxEditLinegroup;
            this.lc_comboBoxEditLinegroup.CustomizationFormText = "Achs-Layer:";
            this.lc_comboBoxEditLinegroup.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditLinegroup.Name = "lc_comboBoxEditLinegroup";
            this.lc_comboBoxEditLinegroup.Size = new System.Drawing.Size(340, 24);
            this.lc_comboBoxEditLinegroup.Text = "Achs-Layer:";
            this.lc_comboBoxEditLinegroup.TextSize = new System.Drawing.Size(65, 13);
            // 
            // lc_comboBoxEditLine
            // 
            this.lc_comboBoxEditLine.Control = this.comboBoxEditLine;
            this.lc_comboBoxEditLine.CustomizationFormText = "Achse: ";
            this.lc_comboBoxEditLine.Location = new System.Drawing.Point(0, 24);
            this.lc_comboBoxEditLine.Name = "lc_comboBoxEditLine";
            this.lc_comboBoxEditLine.Size = new System.Drawing.Size(340, 24);
            this.lc_comboBoxEditLine.Text = "Achse: ";
            this.lc_comboBoxEditLine.TextSize = new System.Drawing.Size(65, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Station";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditStartStation,
            this.lc_checkEditFromAxis,
            this.emptySpaceItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(340, 89);
            this.layoutControlGroup2.Text = "Station";
            // 
            // lc_textEditStartStation
            // 
            this.lc_textEditStartStation.Control = this.textEditStartStation;
            this.lc_textEditStartStation.CustomizationFormText = "Achsstation:";
            this.lc_textEditStartStation.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditStartStation.Name = "lc_textEditStartStation";
            this.lc_textEditStartStation.Size = new System.Drawing.Size(316, 24);
            this.lc_textEditStartStation.Text = "Achsstation:";
            this.lc_textEditStartStation.TextSize = new System.Drawing.Size(65, 13);
            // 
            // lc_checkEditFromAxis
            // 
            this.lc_checkEditFromAxis.Control = this.checkEditFromAxis;
            this.lc_checkEditFromAxis.CustomizationFormText = "lc_checkEditFromAxis";
            this.lc_checkEditFromAxis.Location = new System.Drawing.Point(0, 24);
            this.lc_checkEditFromAxis.Name = "lc_checkEditFromAxis";
            this.lc_checkEditFromAxis.Size = new System.Drawing.Size(139, 23);
            this.lc_checkEditFromAxis.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditFromAxis.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(139, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(177, 23);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 137);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(340, 11);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 148);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(171, 26);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_simpleButtonCancel
            // 
            this.lc_simpleButtonCancel.Control = this.simpleButtonCancel;
            this.lc_simpleButtonCancel.CustomizationFormText = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Location = new System.Drawing.Point(171, 148);
            this.lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Size = new System.Drawing.Size(169, 26);
            this.lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonCancel.TextVisible = false;
            // 
            // xctrlGradienteAus3DLinie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlGradienteAus3DLinie";
            this.Size = new System.Drawing.Size(360, 194);
            this.Load += new System.EventHandler(this.xctrlGradienteAus3DLinie_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLinegroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFromAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLinegroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStartStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditFromAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).EndInit();
            this.ResumeLayout(false);

        } // End of InitializeComponent()

        #endregion

    } // End of class
}
