/*
 * Builds a panel for setting how heights are built along a profile line, and pushes every setting
 * straight into a baseModuleProfileEdit tool. On Load it fills the mode and unit combos and sets
 * numeric masks. It then pushes the measure type, construction mode, height, base point, slope and
 * delta Z into the tool, in that order. After that, each editor's change handler re-sends only its
 * own value, and the OK button asks the tool to apply everything. The tool must be passed through
 * the second constructor before Load runs, because the setters that Load calls dereference it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using ixderen.LineDataFunctions;
using solsaBex;
using bridaVik;
using bridaVik.DataStructures;
using garvotor_Imagemanagement;
using fennoNor;

namespace lorsaTra
{
    public class xctrlLaengsschnittHoeheBearbeiten : XtraUserControl, isl_interface_LaengsschnittFunctionControl
    {

        #region Initialize Control

        /// <summary>
        /// Receives every value this panel edits. It stays null when only the parameterless
        /// constructor is used, so that constructor alone cannot survive Load.
        /// </summary>
        private baseModuleProfileEdit _profileLineTool;
        /// <summary>
        /// Re-entry guard for checkEdits_CheckedChanged. That handler changes the partner check
        /// edit, which raises the same handler again.
        /// </summary>
        private bool checkEditsActive = true;

        /// <summary>
        /// Each constructor call overwrites this static field, so _Instance returns the control
        /// built most recently.
        /// </summary>
        private static xctrlLaengsschnittHoeheBearbeiten _instance = null;

        public xctrlLaengsschnittHoeheBearbeiten()
        {
            this.InitializeComponent();
            _instance = this;
            setIcons();
        }

        /// <summary>
        /// Chains to this(), so the designer controls and the icon exist before the tool is stored.
        /// </summary>
        public xctrlLaengsschnittHoeheBearbeiten(baseModuleProfileEdit tool) : this()
        {
            _profileLineTool = tool;
        }

        public static xctrlLaengsschnittHoeheBearbeiten _Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Loads the OK button image from the shared image manager at 24 by 24.
        /// </summary>
        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("navigation_complete", true, 24, 24);
        }
        #endregion

        #region Control Events

        /// <summary>
        /// The combos must be filled before setConstructionData and SetSlope read their
        /// SelectedIndex. The masks are set before the text fields are parsed, so the first values
        /// sent to the tool come from the formatted editors.
        /// </summary>
        private void xctrlLaengsschnittHoeheBearbeiten_Load(object sender, EventArgs e)
        {
            FillHeightModeComboBox();
            FillUnitComboBox();
            setMask();
            setMeasureType();
            setConstructionData();
            setHeightValue();
            setBasePoint();
            SetSlope();
            setDeltaZ();
        }

        /// <summary>
        /// Fills the combo with the fixed mode entries first and one entry per horizon after them,
        /// then selects the first entry.
        /// </summary>
        private void FillHeightModeComboBox()
        {
            comboBoxEdit_MODUS_HOEHE.Properties.Items.Clear();
            comboBoxEdit_MODUS_HOEHE.Properties.Items.AddRange(baseModuleProfileEdit.GetZModeRange());

            // Horizon objects sit after the fixed modes. setConstructionData gets the horizon back
            // from SelectedItem, not from the index.
            foreach (dgmHorizon horizon in dgmModuleInterface._Instance.GetHorizonList())
            {
                int index = comboBoxEdit_MODUS_HOEHE.Properties.Items.Add(horizon);
            }

            comboBoxEdit_MODUS_HOEHE.SelectedIndex = 0;
        }

        private void FillUnitComboBox()
        {
            comboBoxEdit_NEIGUNG_UNIT.Properties.Items.Clear();
            comboBoxEdit_NEIGUNG_UNIT.Properties.Items.AddRange(baseModuleProfileEdit.GetUnitRange());
            comboBoxEdit_NEIGUNG_UNIT.SelectedIndex = 0;
        }

        /// <summary>
        /// Gives the height, slope and delta Z fields numeric input with two decimals and shows
        /// that same format when the fields are not being edited.
        /// </summary>
        private void setMask()
        {
            this.textEdit_HOEHE_WERT.Properties.Mask.MaskType = MaskType.Numeric;
            this.textEdit_HOEHE_WERT.Properties.Mask.EditMask = "f2";
            this.textEdit_HOEHE_WERT.Properties.Mask.UseMaskAsDisplayFormat = true;

            this.textEdit_NEIGUNG_WERT.Properties.Mask.MaskType = MaskType.Numeric;
            this.textEdit_NEIGUNG_WERT.Properties.Mask.EditMask = "f2";
            this.textEdit_NEIGUNG_WERT.Properties.Mask.UseMaskAsDisplayFormat = true;

            this.textEdit_DELTAZ_WERT.Properties.Mask.MaskType = MaskType.Numeric;
            this.textEdit_DELTAZ_WERT.Properties.Mask.EditMask = "f2";
            this.textEdit_DELTAZ_WERT.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// The two measure-type check edits are visible only in IDTYPE_VL_GEOMETRY_OBERKANTE mode.
        /// The measure type is still sent to the tool in every mode: pipe when OK Rohr is checked,
        /// soil when Gelaende is checked, and nothing when neither is checked.
        /// </summary>
        private void setMeasureType()
        {
            if (_profileLineTool.CurrentLineMode == baseModuleProfileEdit.LineMode.IDTYPE_VL_GEOMETRY_OBERKANTE)
            {
                lci_radioButtonOKRohr.Visibility = LayoutVisibility.Always;
                lci_radioButtonGelaende.Visibility = LayoutVisibility.Always;
            }
            else
            {
                lci_radioButtonOKRohr.Visibility = LayoutVisibility.Never;
                lci_radioButtonGelaende.Visibility = LayoutVisibility.Never;
            }

            if (radioButtonOKRohr.Checked == true)
            {
                _profileLineTool.SetCurrentMeasureType(isl_interface_VL_Definition.MeasureType.pipe);
            }
            else if (radioButtonGelaende.Checked == true)
            {
                _profileLineTool.SetCurrentMeasureType(isl_interface_VL_Definition.MeasureType.soil);
            }
        }

        private void setConstructionData()
        {
            // The mode comes from the combo index. A horizon is taken only when that mode is
            // RelativeToHorizon and the selected item really is a dgmHorizon.
            baseModuleProfileEdit.ZMode mode = baseModuleProfileEdit.GetHeightMode(comboBoxEdit_MODUS_HOEHE.SelectedIndex);
            dgmHorizon horizon = null;

            if (mode == baseModuleProfileEdit.ZMode.RelativeToHorizon)
            {
                if (comboBoxEdit_MODUS_HOEHE.SelectedItem is dgmHorizon)
                {
                    horizon = comboBoxEdit_MODUS_HOEHE.SelectedItem as dgmHorizon;
                }
            }

            // Hides every value row first, so that only the rows for the current mode end up
            // shown. For example, Absolute shows just the height field and its unit label. The
            // mode combo, the check edits and OK are left as they are.
            lc_comboBoxEdit_BASISPUNKT.Visibility = LayoutVisibility.Never;
            lc_textEdit_HOEHE_WERT.Visibility = LayoutVisibility.Never;
            lc_labelControl_HOEHE_UNIT.Visibility = LayoutVisibility.Never;
            lc_textEdit_NEIGUNG_WERT.Visibility = LayoutVisibility.Never;
            lc_comboBoxEdit_NEIGUNG_UNIT.Visibility = LayoutVisibility.Never;
            lc_textEdit_DELTAZ_WERT.Visibility = LayoutVisibility.Never;
            lc_labelControl_DELTAZ_UNIT.Visibility = LayoutVisibility.Never;

            if (mode == baseModuleProfileEdit.ZMode.Absolute)
            {
                lc_textEdit_HOEHE_WERT.Visibility = LayoutVisibility.Always;
                lc_labelControl_HOEHE_UNIT.Visibility = LayoutVisibility.Always;
            }
            else if (mode == baseModuleProfileEdit.ZMode.RelativeToPreviousPoint)
            {
                lc_textEdit_DELTAZ_WERT.Visibility = LayoutVisibility.Always;
                lc_labelControl_DELTAZ_UNIT.Visibility = LayoutVisibility.Always;
            }
            else if (mode == baseModuleProfileEdit.ZMode.WithSlope)
            {
                lc_comboBoxEdit_BASISPUNKT.Visibility = LayoutVisibility.Always;
                lc_textEdit_NEIGUNG_WERT.Visibility = LayoutVisibility.Always;
                lc_comboBoxEdit_NEIGUNG_UNIT.Visibility = LayoutVisibility.Always;
            }
            else if (horizon != null)
            {
                lc_textEdit_DELTAZ_WERT.Visibility = LayoutVisibility.Always;
                lc_labelControl_DELTAZ_UNIT.Visibility = LayoutVisibility.Always;
            }

            // Sent to the tool even when horizon is null, which happens for every mode except
            // RelativeToHorizon.
            _profileLineTool.SetConstructionData(mode, horizon);
        }

        /// <summary>
        /// Runs on Load and on every edit of the height field, so the tool always holds the number
        /// currently typed.
        /// </summary>
        private void setHeightValue()
        {
            double value = 0;

            bool success = garvotorFormat.TryParse(textEdit_HOEHE_WERT.Text, out value);

            _profileLineTool.CurrentHeightValue = value;
        }

        /// <summary>
        /// Works like setHeightValue, but for the delta Z field and the tool's CurrentDeltaZ.
        /// </summary>
        private void setDeltaZ()
        {
            double value = 0;

            bool success = garvotorFormat.TryParse(textEdit_DELTAZ_WERT.Text, out value);

            _profileLineTool.CurrentDeltaZ = value;
        }

        /// <summary>
        /// Index 0 ("Basispunkt 1") and -1 (no selection) both mean the base point is the previous
        /// point. Any higher index means it is not.
        /// </summary>
        private void setBasePoint()
        {
            if (comboBoxEdit_BASISPUNKT.SelectedIndex > 0)
            {
                _profileLineTool.BasePointIsPreviousPoint = false;
            }
            else
            {
                _profileLineTool.BasePointIsPreviousPoint = true;
            }
        }

        /// <summary>
        /// Sends the slope number and its unit together. The unit comes from the unit combo's index
        /// through GetUnit.
        /// </summary>
        private void SetSlope()
        {
            double slope = 0;
            garvotorFormat.TryParse(textEdit_NEIGUNG_WERT.Text, out slope);
            baseModuleProfileEdit.AngleUnit unit = baseModuleProfileEdit.GetUnit(comboBoxEdit_NEIGUNG_UNIT.SelectedIndex);

            _profileLineTool.SetSlope(slope, unit);
        }

        private void comboBoxEdit_MODUS_HOEHE_SelectedIndexChanged(object sender, EventArgs e)
        {
            setConstructionData();
        }

        private void textEdit_HOEHE_WERT_EditValueChanged(object sender, EventArgs e)
        {
            setHeightValue();
        }

        private void comboBoxEdit_BASISPUNKT_SelectedIndexChanged(object sender, EventArgs e)
        {
            setBasePoint();
        }

        private void textEdit_NEIGUNG_WERT_EditValueChanged(object sender, EventArgs e)
        {
            SetSlope();
        }

        /// <summary>
        /// Changing the unit converts the number already typed instead of reinterpreting it. The
        /// old number goes through the tool's ConvertAngle with the newly chosen unit, is rounded
        /// to two decimals to match the f2 mask, and is written back before the slope is sent
        /// again. For example, a converted result of 12.3456 is shown as 12.35.
        /// </summary>
        private void comboBoxEdit_NEIGUNG_UNIT_SelectedIndexChanged(object sender, EventArgs e)
        {
            double slope = 0;
            garvotorFormat.TryParse(textEdit_NEIGUNG_WERT.Text, out slope);
            baseModuleProfileEdit.AngleUnit unit = baseModuleProfileEdit.GetUnit(comboBoxEdit_NEIGUNG_UNIT.SelectedIndex);

            // ToString uses the current culture, the same culture the masked editor displays in.
            textEdit_NEIGUNG_WERT.Text = Math.Round(_profileLineTool.ConvertAngle(slope, unit), 2).ToString();

            SetSlope();
        }

        private void textEdit_DELTAZ_WERT_EditValueChanged(object sender, EventArgs e)
        {
            setDeltaZ();
        }

        /// <summary>
        /// Asks the tool to apply the values sent so far. This panel does no validation of its own
        /// before that.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            _profileLineTool.ApplyFunctionData();
        }

        /// <summary>
        /// Makes the two check edits act as an exclusive pair. Checking one unchecks the other, and
        /// clearing the checked one directly re-checks it, so exactly one stays checked. The flag
        /// is false while the partner is being changed, so the nested CheckedChanged calls return
        /// at once. setMeasureType runs only once per user click, on the box that became checked.
        /// </summary>
        private void checkEdits_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditsActive == true)
            {
                checkEditsActive = false;

                if (sender is CheckEdit)
                {
                    if ((sender as CheckEdit).Checked)
                    {
                        if (sender == radioButtonOKRohr)
                        {
                            radioButtonGelaende.Checked = !radioButtonOKRohr.Checked;
                        }
                        else if (sender == radioButtonGelaende)
                        {
                            radioButtonOKRohr.Checked = !radioButtonGelaende.Checked;
                        }

                        setMeasureType();
                    }
                    else
                    {
                        (sender as CheckEdit).Checked = true;
                    }
                }

                checkEditsActive = true;
            }
        }
        #endregion

        #region Implementation of isl_interface_LaengsschnittFunctionControl
        /// <summary>
        /// These interface members are stubs. Both stations always return 0, and the station
        /// selection callbacks do nothing.
        /// </summary>
        public double GetStartStation()
        {
            return 0;
        }

        public double GetEndStation()
        {
            return 0;
        }

        public void ApplySelectedStartStation(bool result, IStation station)
        {
        }

        public void ApplySelectedEndStation(bool result, IStation station)
        {
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer-created fields. Each editor has a matching lc_ or lci_ layout item, and
        /// setConstructionData and setMeasureType toggle the visibility of those items.
        /// </summary>
        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleButton simpleButtonOK;
        private ComboBoxEdit comboBoxEdit_MODUS_HOEHE;
        private LayoutControlItem lc_comboBoxEdit_MODUS_HOEHE;
        private LayoutControlItem lc_simpleButtonOK;
        private LabelControl labelControl_HOEHE_UNIT;
        private TextEdit textEdit_HOEHE_WERT;
        private LayoutControlItem lc_textEdit_HOEHE_WERT;
        private LayoutControlItem lc_labelControl_HOEHE_UNIT;
        private LabelControl labelControl_DELTAZ_UNIT;
        private TextEdit textEdit_DELTAZ_WERT;
        private LayoutControlItem lc_textEdit_DELTAZ_WERT;
        private LayoutControlItem lc_labelControl_DELTAZ_UNIT;
        private TextEdit textEdit_NEIGUNG_WERT;
        private ComboBoxEdit comboBoxEdit_BASISPUNKT;
        private LayoutControlItem lc_comboBoxEdit_BASISPUNKT;
        private LayoutControlItem lc_textEdit_NEIGUNG_WERT;
        private LayoutControlItem lc_comboBoxEdit_NEIGUNG_UNIT;
        private CheckEdit radioButtonGelaende;
        private CheckEdit radioButtonOKRohr;
        private LayoutControlItem lci_radioButtonOKRohr;
        private LayoutControlItem lci_radioButtonGelaende;
        private ComboBoxEdit comboBoxEdit_NEIGUNG_UNIT;

        /// <summary>
        /// Disposes the designer components container only on explicit disposal, then lets the base
        /// control release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. OK Rohr starts checked, the three value fields start at "0", and the
        /// base point combo holds two fixed entries with the first one shown. Every editor is wired
        /// to its change handler here, and Load is wired to xctrlLaengsschnittHoeheBearbeiten_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.radioButtonGelaende = new CheckEdit();
            this.radioButtonOKRohr = new CheckEdit();
            this.comboBoxEdit_NEIGUNG_UNIT = new ComboBoxEdit();
            this.textEdit_NEIGUNG_WERT = new TextEdit();
            this.comboBoxEdit_BASISPUNKT = new ComboBoxEdit();
            this.labelControl_DELTAZ_UNIT = new LabelControl();
            this.textEdit_DELTAZ_WERT = new TextEdit();
            this.labelControl_HOEHE_UNIT = new LabelControl();
            this.textEdit_HOEHE_WERT = new TextEdit();
            this.simpleButtonOK = new SimpleButton();
            this.comboBoxEdit_MODUS_HOEHE = new ComboBoxEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.lc_comboBoxEdit_MODUS_HOEHE = new LayoutControlItem();
            this.lc_simpleButtonOK = new LayoutControlItem();
            this.lc_textEdit_HOEHE_WERT = new LayoutControlItem();
            this.lc_textEdit_DELTAZ_WERT = new LayoutControlItem();
            this.lc_comboBoxEdit_BASISPUNKT = new LayoutControlItem();
            this.lc_textEdit_NEIGUNG_WERT = new LayoutControlItem();
            this.lc_labelControl_HOEHE_UNIT = new LayoutControlItem();
            this.lc_comboBoxEdit_NEIGUNG_UNIT = new LayoutControlItem();
            this.lc_labelControl_DELTAZ_UNIT = new LayoutControlItem();
            this.lci_radioButtonOKRohr = new LayoutControlItem();
            this.lci_radioButtonGelaende = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.radioButtonGelaende.Properties)).BeginInit();
            ((ISupportInitialize)(this.radioButtonOKRohr.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEdit_NEIGUNG_UNIT.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_NEIGUNG_WERT.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEdit_BASISPUNKT.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_DELTAZ_WERT.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_HOEHE_WERT.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEdit_MODUS_HOEHE.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.lc_comboBoxEdit_MODUS_HOEHE)).BeginInit();
            ((ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((ISupportInitialize)(this.lc_textEdit_HOEHE_WERT)).BeginInit();
            ((ISupportInitialize)(this.lc_textEdit_DELTAZ_WERT)).BeginInit();
            ((ISupportInitialize)(this.lc_comboBoxEdit_BASISPUNKT)).BeginInit();
            ((ISupportInitialize)(this.lc_textEdit_NEIGUNG_WERT)).BeginInit();
            ((ISupportInitialize)(this.lc_labelControl_HOEHE_UNIT)).BeginInit();
            ((ISupportInitialize)(this.lc_comboBoxEdit_NEIGUNG_UNIT)).BeginInit();
            ((ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).BeginInit();
            ((ISupportInitialize)(this.lci_radioButtonOKRohr)).BeginInit();
            ((ISupportInitialize)(this.lci_radioButtonGelaende)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.radioButtonGelaende);
            this.layoutControl1.Controls.Add(this.radioButtonOKRohr);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_NEIGUNG_UNIT);
            this.layoutControl1.Controls.Add(this.textEdit_NEIGUNG_WERT);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_BASISPUNKT);
            this.layoutControl1.Controls.Add(this.labelControl_DELTAZ_UNIT);
            this.layoutControl1.Controls.Add(this.textEdit_DELTAZ_WERT);
            this.layoutControl1.Controls.Add(this.labelControl_HOEHE_UNIT);
            this.layoutControl1.Controls.Add(this.textEdit_HOEHE_WERT);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_MODUS_HOEHE);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(293, 484);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // radioButtonGelaende
            // 
            this.radioButtonGelaende.Location = new Point(148, 12);
            this.radioButtonGelaende.Name = "radioButtonGelaende";
            this.radioButtonGelaende.Properties.Caption = "Gelaende";
            this.radioButtonGelaende.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            this.radioButtonGelaende.Size = new Size(133, 20);
            this.radioButtonGelaende.StyleController = this.layoutControl1;
            this.radioButtonGelaende.TabIndex = 14;
            this.radioButtonGelaende.CheckedChanged += new EventHandler(this.checkEdits_CheckedChanged);
            // 
            // radioButtonOKRohr
            // 
            this.radioButtonOKRohr.EditValue = true;
            this.radioButtonOKRohr.Location = new Point(12, 12);
            this.radioButtonOKRohr.Name = "radioButtonOKRohr";
            this.radioButtonOKRohr.Properties.Caption = "OK Rohr";
            this.radioButtonOKRohr.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            this.radioButtonOKRohr.Size = new Size(132, 20);
            this.radioButtonOKRohr.StyleController = this.layoutControl1;
            this.radioButtonOKRohr.TabIndex = 13;
            this.radioButtonOKRohr.CheckedChanged += new EventHandler(this.checkEdits_CheckedChanged);
            // 
            // comboBoxEdit_NEIGUNG_UNIT
            // 
            this.comboBoxEdit_NEIGUNG_UNIT.EditValue = "";
            this.comboBoxEdit_NEIGUNG_UNIT.Location = new Point(148, 108);
            this.comboBoxEdit_NEIGUNG_UNIT.Name = "comboBoxEdit_NEIGUNG_UNIT";
            this.comboBoxEdit_NEIGUNG_UNIT.Properties.Appearance.Font = new Font(AppearanceObject.DefaultFont.FontFamily, 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_NEIGUNG_UNIT.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_NEIGUNG_UNIT.Properties.AutoHeight = false;
            this.comboBoxEdit_NEIGUNG_UNIT.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_NEIGUNG_UNIT.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_NEIGUNG_UNIT.Size = new Size(133, 20);
            this.comboBoxEdit_NEIGUNG_UNIT.StyleController = this.layoutControl1;
            this.comboBoxEdit_NEIGUNG_UNIT.TabIndex = 12;
            this.comboBoxEdit_NEIGUNG_UNIT.SelectedIndexChanged += new EventHandler(this.comboBoxEdit_NEIGUNG_UNIT_SelectedIndexChanged);
            // 
            // textEdit_NEIGUNG_WERT
            // 
            this.textEdit_NEIGUNG_WERT.EditValue = "0";
            this.textEdit_NEIGUNG_WERT.Location = new Point(90, 108);
            this.textEdit_NEIGUNG_WERT.Name = "textEdit_NEIGUNG_WERT";
            this.textEdit_NEIGUNG_WERT.Size = new Size(54, 20);
            this.textEdit_NEIGUNG_WERT.StyleController = this.layoutControl1;
            this.textEdit_NEIGUNG_WERT.TabIndex = 11;
            this.textEdit_NEIGUNG_WERT.EditValueChanged += new EventHandler(this.textEdit_NEIGUNG_WERT_EditValueChanged);
            // 
            // comboBoxEdit_BASISPUNKT
            // 
            this.comboBoxEdit_BASISPUNKT.EditValue = "Basispunkt 1";
            this.comboBoxEdit_BASISPUNKT.Location = new Point(90, 60);
            this.comboBoxEdit_BASISPUNKT.Name = "comboBoxEdit_BASISPUNKT";
            this.comboBoxEdit_BASISPUNKT.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_BASISPUNKT.Properties.Items.AddRange(new object[] {
            "Basispunkt 1",
            "Basispunkt 2"});
            this.comboBoxEdit_BASISPUNKT.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_BASISPUNKT.Size = new Size(191, 20);
            this.comboBoxEdit_BASISPUNKT.StyleController = this.layoutControl1;
            this.comboBoxEdit_BASISPUNKT.TabIndex = 10;
            this.comboBoxEdit_BASISPUNKT.SelectedIndexChanged += new EventHandler(this.comboBoxEdit_BASISPUNKT_SelectedIndexChanged);
            // 
            // labelControl_DELTAZ_UNIT
            // 
            this.labelControl_DELTAZ_UNIT.Appearance.Font = new Font(AppearanceObject.DefaultFont.FontFamily, 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_DELTAZ_UNIT.Appearance.Options.UseFont = true;
            this.labelControl_DELTAZ_UNIT.Location = new Point(148, 132);
            this.labelControl_DELTAZ_UNIT.Name = "labelControl_DELTAZ_UNIT";
            this.labelControl_DELTAZ_UNIT.Size = new Size(133, 20);
            this.labelControl_DELTAZ_UNIT.StyleController = this.layoutControl1;
            this.labelControl_DELTAZ_UNIT.TabIndex = 9;
            this.labelControl_DELTAZ_UNIT.Text = "UNIT";
            // 
            // textEdit_DELTAZ_WERT
            // 
            this.textEdit_DELTAZ_WERT.EditValue = "0";
            this.textEdit_DELTAZ_WERT.Location = new Point(90, 132);
            this.textEdit_DELTAZ_WERT.Name = "textEdit_DELTAZ_WERT";
            this.textEdit_DELTAZ_WERT.Size = new Size(54, 20);
            this.textEdit_DELTAZ_WERT.StyleController = this.layoutControl1;
            this.textEdit_DELTAZ_WERT.TabIndex = 8;
            this.textEdit_DELTAZ_WERT.EditValueChanged += new EventHandler(this.textEdit_DELTAZ_WERT_EditValueChanged);
            // 
            // labelControl_HOEHE_UNIT
            // 
            this.labelControl_HOEHE_UNIT.Appearance.Font = new Font(AppearanceObject.DefaultFont.FontFamily, 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_HOEHE_UNIT.Appearance.Options.UseFont = true;
            this.labelControl_HOEHE_UNIT.Location = new Point(148, 84);
            this.labelControl_HOEHE_UNIT.Name = "labelControl_HOEHE_UNIT";
            this.labelControl_HOEHE_UNIT.Size = new Size(133, 20);
            this.labelControl_HOEHE_UNIT.StyleController = this.layoutControl1;
            this.labelControl_HOEHE_UNIT.TabIndex = 7;
            this.labelControl_HOEHE_UNIT.Text = "UNIT";
            // 
            // textEdit_HOEHE_WERT
            // 
            this.textEdit_HOEHE_WERT.EditValue = "0";
            this.textEdit_HOEHE_WERT.Location = new Point(90, 84);
            this.textEdit_HOEHE_WERT.Name = "textEdit_HOEHE_WERT";
            this.textEdit_HOEHE_WERT.Size = new Size(54, 20);
            this.textEdit_HOEHE_WERT.StyleController = this.layoutControl1;
            this.textEdit_HOEHE_WERT.TabIndex = 6;
            this.textEdit_HOEHE_WERT.EditValueChanged += new EventHandler(this.textEdit_HOEHE_WERT_EditValueChanged);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new Point(12, 156);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new Size(269, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 5;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // comboBoxEdit_MODUS_HOEHE
            // 
            this.comboBoxEdit_MODUS_HOEHE.Location = new Point(90, 36);
            this.comboBoxEdit_MODUS_HOEHE.Name = "comboBoxEdit_MODUS_HOEHE";
            this.comboBoxEdit_MODUS_HOEHE.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_MODUS_HOEHE.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_MODUS_HOEHE.Size = new Size(191, 20);
            this.comboBoxEdit_MODUS_HOEHE.StyleController = this.layoutControl1;
            this.comboBoxEdit_MODUS_HOEHE.TabIndex = 4;
            this.comboBoxEdit_MODUS_HOEHE.SelectedIndexChanged += new EventHandler(this.comboBoxEdit_MODUS_HOEHE_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lc_comboBoxEdit_MODUS_HOEHE,
            this.lc_simpleButtonOK,
            this.lc_textEdit_HOEHE_WERT,
            this.lc_textEdit_DELTAZ_WERT,
            this.lc_comboBoxEdit_BASISPUNKT,
            this.lc_textEdit_NEIGUNG_WERT,
            this.lc_labelControl_HOEHE_UNIT,
            this.lc_comboBoxEdit_NEIGUNG_UNIT,
            this.lc_labelControl_DELTAZ_UNIT,
            this.lci_radioButtonOKRohr,
            this.lci_radioButtonGelaende});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(293, 484);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_comboBoxEdit_MODUS_HOEHE
            // 
            this.lc_comboBoxEdit_MODUS_HOEHE.Control = this.comboBoxEdit_MODUS_HOEHE;
            this.lc_comboBoxEdit_MODUS_HOEHE.Location = new Point(0, 24);
            this.lc_comboBoxEdit_MODUS_HOEHE.Name = "lc_comboBoxEdit_MODUS_HOEHE";
            this.lc_comboBoxEdit_MODUS_HOEHE.Size = new Size(273, 24);
            this.lc_comboBoxEdit_MODUS_HOEHE.Text = "Modus Hoehe";
            this.lc_comboBoxEdit_MODUS_HOEHE.TextSize = new Size(66, 13);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.Location = new Point(0, 144);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new Size(273, 320);
            this.lc_simpleButtonOK.TextSize = new Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_textEdit_HOEHE_WERT
            // 
            this.lc_textEdit_HOEHE_WERT.Control = this.textEdit_HOEHE_WERT;
            this.lc_textEdit_HOEHE_WERT.Location = new Point(0, 72);
            this.lc_textEdit_HOEHE_WERT.Name = "lc_textEdit_HOEHE_WERT";
            this.lc_textEdit_HOEHE_WERT.Size = new Size(136, 24);
            this.lc_textEdit_HOEHE_WERT.Text = "Hoehe";
            this.lc_textEdit_HOEHE_WERT.TextSize = new Size(66, 13);
            // 
            // lc_textEdit_DELTAZ_WERT
            // 
            this.lc_textEdit_DELTAZ_WERT.Control = this.textEdit_DELTAZ_WERT;
            this.lc_textEdit_DELTAZ_WERT.Location = new Point(0, 120);
            this.lc_textEdit_DELTAZ_WERT.Name = "lc_textEdit_DELTAZ_WERT";
            this.lc_textEdit_DELTAZ_WERT.Size = new Size(136, 24);
            this.lc_textEdit_DELTAZ_WERT.Text = "DeltaZ";
            this.lc_textEdit_DELTAZ_WERT.TextSize = new Size(66, 13);
            // 
            // lc_comboBoxEdit_BASISPUNKT
            // 
            this.lc_comboBoxEdit_BASISPUNKT.Control = this.comboBoxEdit_BASISPUNKT;
            this.lc_comboBoxEdit_BASISPUNKT.Location = new Point(0, 48);
            this.lc_comboBoxEdit_BASISPUNKT.Name = "lc_comboBoxEdit_BASISPUNKT";
            this.lc_comboBoxEdit_BASISPUNKT.Size = new Size(273, 24);
            this.lc_comboBoxEdit_BASISPUNKT.Text = "Basispunkt";
            this.lc_comboBoxEdit_BASISPUNKT.TextSize = new Size(66, 13);
            // 
            // lc_textEdit_NEIGUNG_WERT
            // 
            this.lc_textEdit_NEIGUNG_WERT.Control = this.textEdit_NEIGUNG_WERT;
            this.lc_textEdit_NEIGUNG_WERT.Location = new Point(0, 96);
            this.lc_textEdit_NEIGUNG_WERT.Name = "lc_textEdit_NEIGUNG_WERT";
            this.lc_textEdit_NEIGUNG_WERT.Size = new Size(136, 24);
            this.lc_textEdit_NEIGUNG_WERT.Text = "Neigung";
            this.lc_textEdit_NEIGUNG_WERT.TextSize = new Size(66, 13);
            // 
            // lc_labelControl_HOEHE_UNIT
            // 
            this.lc_labelControl_HOEHE_UNIT.Control = this.labelControl_HOEHE_UNIT;
            this.lc_labelControl_HOEHE_UNIT.Location = new Point(136, 72);
            this.lc_labelControl_HOEHE_UNIT.MinSize = new Size(23, 15);
            this.lc_labelControl_HOEHE_UNIT.Name = "lc_labelControl_HOEHE_UNIT";
            this.lc_labelControl_HOEHE_UNIT.Size = new Size(137, 24);
            this.lc_labelControl_HOEHE_UNIT.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_labelControl_HOEHE_UNIT.TextSize = new Size(0, 0);
            this.lc_labelControl_HOEHE_UNIT.TextVisible = false;
            // 
            // lc_comboBoxEdit_NEIGUNG_UNIT
            // 
            this.lc_comboBoxEdit_NEIGUNG_UNIT.Control = this.comboBoxEdit_NEIGUNG_UNIT;
            this.lc_comboBoxEdit_NEIGUNG_UNIT.Location = new Point(136, 96);
            this.lc_comboBoxEdit_NEIGUNG_UNIT.Name = "lc_comboBoxEdit_NEIGUNG_UNIT";
            this.lc_comboBoxEdit_NEIGUNG_UNIT.Size = new Size(137, 24);
            this.lc_comboBoxEdit_NEIGUNG_UNIT.TextSize = new Size(0, 0);
            this.lc_comboBoxEdit_NEIGUNG_UNIT.TextVisible = false;
            // 
            // lc_labelControl_DELTAZ_UNIT
            // 
            this.lc_labelControl_DELTAZ_UNIT.Control = this.labelControl_DELTAZ_UNIT;
            this.lc_labelControl_DELTAZ_UNIT.Location = new Point(136, 120);
            this.lc_labelControl_DELTAZ_UNIT.MinSize = new Size(23, 15);
            this.lc_labelControl_DELTAZ_UNIT.Name = "lc_labelControl_DELTAZ_UNIT";
            this.lc_labelControl_DELTAZ_UNIT.Size = new Size(137, 24);
            this.lc_labelControl_DELTAZ_UNIT.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lc_labelControl_DELTAZ_UNIT.TextSize = new Size(0, 0);
            this.lc_labelControl_DELTAZ_UNIT.TextVisible = false;
            // 
            // lci_radioButtonOKRohr
            // 
            this.lci_radioButtonOKRohr.Control = this.radioButtonOKRohr;
            this.lci_radioButtonOKRohr.Location = new Point(0, 0);
            this.lci_radioButtonOKRohr.Name = "lci_radioButtonOKRohr";
            this.lci_radioButtonOKRohr.Size = new Size(136, 24);
            this.lci_radioButtonOKRohr.TextSize = new Size(0, 0);
            this.lci_radioButtonOKRohr.TextVisible = false;
            // 
            // lci_radioButtonGelaende
            // 
            this.lci_radioButtonGelaende.Control = this.radioButtonGelaende;
            this.lci_radioButtonGelaende.Location = new Point(136, 0);
            this.lci_radioButtonGelaende.Name = "lci_radioButtonGelaende";
            this.lci_radioButtonGelaende.Size = new Size(137, 24);
            this.lci_radioButtonGelaende.TextSize = new Size(0, 0);
            this.lci_radioButtonGelaende.TextVisible = false;
            // 
            // xctrlLaengsschnittHoeheBearbeiten
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlLaengsschnittHoeheBearbeiten";
            this.Size = new Size(293, 484);
            this.Load += new EventHandler(this.xctrlLaengsschnittHoeheBearbeiten_Load);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.radioButtonGelaende.Properties)).EndInit();
            ((ISupportInitialize)(this.radioButtonOKRohr.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEdit_NEIGUNG_UNIT.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_NEIGUNG_WERT.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEdit_BASISPUNKT.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_DELTAZ_WERT.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_HOEHE_WERT.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEdit_MODUS_HOEHE.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.lc_comboBoxEdit_MODUS_HOEHE)).EndInit();
            ((ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((ISupportInitialize)(this.lc_textEdit_HOEHE_WERT)).EndInit();
            ((ISupportInitialize)(this.lc_textEdit_DELTAZ_WERT)).EndInit();
            ((ISupportInitialize)(this.lc_comboBoxEdit_BASISPUNKT)).EndInit();
            ((ISupportInitialize)(this.lc_textEdit_NEIGUNG_WERT)).EndInit();
            ((ISupportInitialize)(this.lc_labelControl_HOEHE_UNIT)).EndInit();
            ((ISupportInitialize)(this.lc_comboBoxEdit_NEIGUNG_UNIT)).EndInit();
            ((ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).EndInit();
            ((ISupportInitialize)(this.lci_radioButtonOKRohr)).EndInit();
            ((ISupportInitialize)(this.lci_radioButtonGelaende)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
