/*
 * Provides a docked panel for deriving a new line's height from a source line, a target line and a
 * slope given as a value plus a unit. The nested LocalLineEditHeight object holds the selected
 * lines, slope, unit and parallel flag, and runs the preview and the calculation. It calls back
 * into the control to switch the cursor and to show or clear error markers. Input handlers copy
 * the UI values into that object. The calculate button checks the lines, the slope and the
 * invalid-values flag before it asks the object to write the new line.
 */
using DevExpress.XtraEditors;
using ixderen;
using ixderen.LineDataFunctions;
using talneRa;
using solvino;
using fennoNor;
using fenreNo;
using System;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public class xctrlBaseLinienhoeheAusBoeschungsneigung : DevExpress.XtraEditors.XtraUserControl, MainForm.IControlFormAddToDockEvent
    {
        /// <summary>
        /// Bridges the base line-height module and this control: UI feedback calls are forwarded to
        /// the owning control, and UpdateDataView refreshes the line editor and the line store
        /// views.
        /// </summary>
        public class LocalLineEditHeight : BaseModuleLineEditHeight
        {
            /// <summary>
            /// Owning control that receives every cursor and error callback; it is set once in the
            /// constructor.
            /// </summary>
            protected xctrlBaseLinienhoeheAusBoeschungsneigung internalControl;

            public LocalLineEditHeight(xctrlBaseLinienhoeheAusBoeschungsneigung control)
            {
                internalControl = control;
            }

            public override void UpdateDataView()
            {
                // The line editor is pointed at the target line and refreshed only when a target
                // GM exists; the line store row and its vertex list are refreshed in either case.
                if (_currentTargetGM != null)
                {
                    baseModuleLineEdit._Instance.SetCurrentLine(_currentTargetLine);
                    baseModuleLineEdit._Instance.CallRefreshWithCallback(false);
                }

                xctrlLinienspeicher._Instance.SelectRow();
                xctrlLinienspeicher._Instance.UpdateVertexList();
            }

            public override void SetWaitCursor()
            {
                internalControl.SetWaitCursor();
            }

            public override void SetDefaultCursor()
            {
                internalControl.SetDefaultCursor();
            }

            public override void SetCutError()
            {
                internalControl.SetCutError();
            }

            public override void SetEqualError()
            {
                internalControl.SetEqualError();
            }

            public override void SetSlopeError()
            {
                internalControl.SetSlopeError();
            }

            public override void ClearError()
            {
                internalControl.ClearError();
            }
        }

        /// <summary>
        /// Created only in the Load handler, so the event handlers and EditControl need Load to
        /// have run before they use it.
        /// </summary>
        protected LocalLineEditHeight uiconnection;


        protected const string _slopeErrorText = "Die Neigung darf bei einer Berechnung von 1:n nicht 0 betragen!";
        /// <summary>
        /// Set by the cut, equal and slope error callbacks and reset only by ClearError; while it
        /// is true, picking a line keeps the error text and Berechnen stops without calculating.
        /// </summary>
        protected bool _hasInvalideValues;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBerechnen;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNeigungTyp;
        private DevExpress.XtraEditors.TextEdit textEditNeigung;
        private DevExpress.XtraEditors.SimpleButton simpleButtonZiellinie;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAusgangslinie;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonAusgangslinie;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonZiellinie;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditNeigung;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditNeigungTyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonBerechnen;
        private System.Windows.Forms.CheckBox checkBoxParallele;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkBoxParallele;
        private DevExpress.XtraEditors.TextEdit textEditZiellinie;
        private DevExpress.XtraEditors.TextEdit textEditAusgangslinie;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditAusgangslinie;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditZiellinie;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPunkteBearbeiten;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPunkteBearbeiten;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton butPreview;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// The constructor is protected, so only derived controls create instances; icons are
        /// assigned after InitializeComponent because setIcons needs the buttons to exist.
        /// </summary>
        protected xctrlBaseLinienhoeheAusBoeschungsneigung()
        {
            InitializeComponent();
            setIcons();
        }


        protected void setIcons()
        {

            ((DevExpress.Utils.ImageOptions)simpleButtonAusgangslinie.ImageOptions).Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_Icons.Geometry.Line, true, 24, 24);
            ((DevExpress.Utils.ImageOptions)simpleButtonZiellinie.ImageOptions).Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_Icons.Geometry.Line, true, 24, 24);
            ((DevExpress.Utils.ImageOptions)butPreview.ImageOptions).Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_Icons.Calculation.Calculator, true, 24, 24);

            ((DevExpress.Utils.ImageOptions)simpleButtonBerechnen.ImageOptions).Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_Icons.Action.Refresh, true, 24, 24);
        }

        private void xctrlHoehenAusBoeschungsneigung_Load(object sender, EventArgs e)
        {
            // Skips the runtime wiring in the designer, so no uiconnection is created there.
            if (DesignMode)
            { 
                return; 
            }
            uiconnection = new LocalLineEditHeight(this);
            // The unit combo must be filled before SetValues, which reads its selected item.
            FillUnitComboBox(comboBoxEditNeigungTyp);
            SetValues();
        }

        private void FillUnitComboBox(ComboBoxEdit unitComboBox)
        {
            unitComboBox.Properties.Items.Clear();
            // Replaces the designer's fixed text items with one typed item per CalculationUnit
            // enum value, labelled with that value's description.
            Enum.GetValues(typeof(CalculationUnit)).OfType<CalculationUnit>().ToList().ForEach(unit => unitComboBox.Properties.Items.Add(
                new DisplayComboBoxItem<CalculationUnit>(unit.GetDescription(), unit)));

            // Index 4 selects the fifth enum value, so CalculationUnit needs at least five members
            // for this to work.
            unitComboBox.SelectedIndex = 4;
        }

        protected void SetValues()
        {
            uiconnection.ParallelMode = checkBoxParallele.Checked;
            // Double.Parse throws on text that is not a number in the current culture; at load the
            // designer's default "1" gives a slope of 1.
            uiconnection.CurrentSlope = Double.Parse(textEditNeigung.Text);
            // When no typed item is selected, for example if SelectedItem is null, the default
            // CalculationUnit value is used.
            uiconnection.CurrentSlopeUnit = (comboBoxEditNeigungTyp.SelectedItem as DisplayComboBoxItem<CalculationUnit>)?.Value ?? default(CalculationUnit);
        }

        protected void EditControl(bool enable)
        {
            textEditAusgangslinie.Enabled = enable;
            textEditZiellinie.Enabled = enable;
            simpleButtonAusgangslinie.Enabled = enable;
            simpleButtonZiellinie.Enabled = enable;
            checkBoxParallele.Enabled = enable;
            textEditNeigung.Enabled = enable;

            // In parallel mode the unit combo stays disabled even when the other inputs are
            // re-enabled, matching the lock set by the checkbox handler.
            if (!uiconnection.ParallelMode)
            { 
                comboBoxEditNeigungTyp.Enabled = enable; 
            }

            simpleButtonPunkteBearbeiten.Enabled = enable;
            simpleButtonBerechnen.Enabled = enable;
        }

        private void simpleButtonAusgangslinie_Click(object sender, EventArgs e)
        {
            // A false result from the selection leaves the displayed name and any error unchanged.
            if (!uiconnection.SelectSourceLine(GetSelectionFilter())) { return; }
            textEditAusgangslinie.Text = uiconnection.GetSourceName();
            // The error text is cleared only when no flagged error is active, so a cut or equal
            // error stays visible until ClearError runs.
            if (!_hasInvalideValues) { textEditAusgangslinie.ErrorText = ""; }
        }

        private void simpleButtonZiellinie_Click(object sender, EventArgs e)
        {
            if (!uiconnection.SelectTargetLine(GetSelectionFilter())) { return; }
            textEditZiellinie.Text = uiconnection.GetTargetName();
            if (!_hasInvalideValues) { textEditZiellinie.ErrorText = ""; }
        }

        private void textEditNeigung_EditValueChanged(object sender, EventArgs e)
        {
            double slope;
            // Text that cannot be parsed, such as a half-typed number, is ignored, so the previous
            // CurrentSlope stays in effect.
            if (!Double.TryParse(textEditNeigung.Text, out slope)) { return; }
            uiconnection.CurrentSlope = slope;
            // This marks the slope field but does not set _hasInvalideValues; Berechnen checks
            // ValidateSlopeByUnit again on its own.
            if (uiconnection.ValidateSlopeByUnit)
            {
                textEditNeigung.ErrorText = _slopeErrorText;
                textEditNeigung.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
            }
            else
            {
                textEditNeigung.ErrorText = "";
            }
        }

        private void comboBoxEditNeigungTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            uiconnection.CurrentSlopeUnit = (comboBoxEditNeigungTyp.SelectedItem as DisplayComboBoxItem<CalculationUnit>)?.Value ?? default(CalculationUnit);
            // The slope check is repeated after a unit change because the same slope value can be
            // valid in one unit and invalid in another.
            if (uiconnection.ValidateSlopeByUnit)
            {
                textEditNeigung.ErrorText = _slopeErrorText;
                textEditNeigung.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
            }
            else
            {
                textEditNeigung.ErrorText = "";
            }
        }

        private void checkBoxParallele_CheckedChanged(object sender, EventArgs e)
        {
            uiconnection.ParallelMode = checkBoxParallele.Checked;

            // Parallel mode forces the unit back to index 4 and locks the combo; the white and
            // black colours keep the disabled combo readable.
            if (uiconnection.ParallelMode)
            {
                comboBoxEditNeigungTyp.SelectedIndex = 4;
                comboBoxEditNeigungTyp.Enabled = false;
                comboBoxEditNeigungTyp.BackColor = System.Drawing.Color.White;
                comboBoxEditNeigungTyp.ForeColor = System.Drawing.Color.Black;
            }
            else
            { 
                comboBoxEditNeigungTyp.Enabled = true; 
            }
        }

        private void simpleButtonPunkteBearbeiten_Click(object sender, EventArgs e)
        {
            // Point editing needs both lines; without them the click does nothing.
            if (uiconnection.CurrentBaseLine == null || uiconnection.CurrentGoalLine == null) { return; }
            // Inputs are disabled while the external point-edit function runs, then the current
            // data is redrawn before the inputs are enabled again.
            EditControl(false);
            ixderen.FUNCTIONS.baseModuleFunctionLineEditHeightChangeBasePoints.CallFunction(uiconnection.FunctionObj);
            uiconnection.DrawCurrentData();
            EditControl(true);
        }

        private void simpleButtonBerechnen_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order: source line, target line, slope by unit, then the
            // invalid-values flag. Only the first failing check is marked, and the method returns
            // without calculating.
            if (uiconnection.CurrentBaseLine == null)
            {
                textEditAusgangslinie.ErrorText = "Gültige Linie angeben!";
                textEditAusgangslinie.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                return;
            }

            if (uiconnection.CurrentGoalLine == null)
            {
                textEditZiellinie.ErrorText = "Gültige Linie angeben!";
                textEditZiellinie.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                return;
            }

            if (uiconnection.ValidateSlopeByUnit)
            {
                textEditNeigung.ErrorText = _slopeErrorText;
                textEditNeigung.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                return;
            }

            if (_hasInvalideValues) { return; }

            // The wait cursor covers only the synchronous PerformSetNewLineHeight call, and the
            // result then selects a success or an error message box.
            SetWaitCursor();
            bool success = uiconnection.PerformSetNewLineHeight();

            SetDefaultCursor();
            if (success)
            {
                fenreNo.Message.ShowMessageBox("Hinweis", "Neue Linie erzeugt!", IconTypes.Frage);
            }
            else
            {
                fenreNo.Message.ShowMessageBox("Fehler", "Fehler beim setzen der neuen Linie!", IconTypes.Error);
            }
        }

        /// <summary>
        /// The base version returns null; derived controls can override it to restrict which
        /// objects the line pickers accept.
        /// </summary>
        protected virtual TypeBasedSelectionFilter GetSelectionFilter()
        {
            return null;
        }

        public void SetWaitCursor()
        {
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
        }

        public void SetDefaultCursor()
        {
            Cursor = System.Windows.Forms.Cursors.Default;
        }

        public void SetCutError()
        {
            textEditAusgangslinie.ErrorText = "Die Linien müssen parallel sein!";
            textEditAusgangslinie.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
            textEditZiellinie.ErrorText = "Die Linien müssen parallel sein!";
            textEditZiellinie.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
            // Both line fields get the same parallel error, and the flag blocks Berechnen until
            // ClearError runs.
            _hasInvalideValues = true;
        }

        public void SetEqualError()
        {
            textEditAusgangslinie.ErrorText = "Quell- und Zieldfläche gleich!";
            textEditAusgangslinie.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
            textEditZiellinie.ErrorText = "Quell- und Zieldfläche gleich!";
            textEditZiellinie.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
            _hasInvalideValues = true;
        }

        protected void SetSlopeError()
        {
            // Unlike the slope checks in the event handlers, this callback also sets the
            // invalid-values flag.
            textEditNeigung.ErrorText = _slopeErrorText;
            textEditNeigung.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
            _hasInvalideValues = true;
        }

        public void ClearError()
        {
            textEditAusgangslinie.ErrorText = "";
            textEditZiellinie.ErrorText = "";
            textEditNeigung.ErrorText = "";
            // This is the only place the flag is reset, and it also clears the error text of all
            // three fields.
            _hasInvalideValues = false;
        }


        #region IControlFormAddToDockEvent Member

        public void IPrepareControlForDockPanel()
        {
            textEditAusgangslinie.Text = "";
            textEditZiellinie.Text = "";
            // The panel can be prepared before Load has created uiconnection, so only the text
            // fields are cleared in that case.
            if (uiconnection != null)
            {
                uiconnection.clearLines();
            }
        }
        #endregion

        private void butPreview_Click(object sender, EventArgs e)
        {
            // The preview runs without the checks that Berechnen performs.
            uiconnection.calculateLineHeight();
        }

        protected override void Dispose(bool disposing)
        {
            // The standard designer pattern: the components container is disposed only on an
            // explicit dispose, before the base class runs its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. The fixed unit strings set here are replaced at load by
        /// FillUnitComboBox, the parallel checkbox and point-edit items are hidden with
        /// LayoutVisibility.Never, and the slope field uses a numeric "f" mask with a default of
        /// "1".
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.butPreview = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPunkteBearbeiten = new DevExpress.XtraEditors.SimpleButton();
            this.textEditZiellinie = new DevExpress.XtraEditors.TextEdit();
            this.textEditAusgangslinie = new DevExpress.XtraEditors.TextEdit();
            this.checkBoxParallele = new System.Windows.Forms.CheckBox();
            this.simpleButtonBerechnen = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditNeigungTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditNeigung = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonZiellinie = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAusgangslinie = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditNeigung = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditNeigungTyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonBerechnen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkBoxParallele = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditAusgangslinie = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonAusgangslinie = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditZiellinie = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonZiellinie = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPunkteBearbeiten = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditZiellinie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAusgangslinie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNeigungTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNeigung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNeigung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditNeigungTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonBerechnen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkBoxParallele)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAusgangslinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonAusgangslinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditZiellinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonZiellinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPunkteBearbeiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.butPreview);
            this.layoutControl1.Controls.Add(this.simpleButtonPunkteBearbeiten);
            this.layoutControl1.Controls.Add(this.textEditZiellinie);
            this.layoutControl1.Controls.Add(this.textEditAusgangslinie);
            this.layoutControl1.Controls.Add(this.checkBoxParallele);
            this.layoutControl1.Controls.Add(this.simpleButtonBerechnen);
            this.layoutControl1.Controls.Add(this.comboBoxEditNeigungTyp);
            this.layoutControl1.Controls.Add(this.textEditNeigung);
            this.layoutControl1.Controls.Add(this.simpleButtonZiellinie);
            this.layoutControl1.Controls.Add(this.simpleButtonAusgangslinie);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(736, -827, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(293, 548);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butPreview
            // 
            this.butPreview.Location = new System.Drawing.Point(12, 155);
            this.butPreview.Name = "butPreview";
            this.butPreview.Size = new System.Drawing.Size(132, 22);
            this.butPreview.StyleController = this.layoutControl1;
            this.butPreview.TabIndex = 13;
            this.butPreview.Text = "Vorschau";
            this.butPreview.Click += new System.EventHandler(this.butPreview_Click);
            // 
            // simpleButtonPunkteBearbeiten
            // 
            this.simpleButtonPunkteBearbeiten.Location = new System.Drawing.Point(12, 108);
            this.simpleButtonPunkteBearbeiten.Name = "simpleButtonPunkteBearbeiten";
            this.simpleButtonPunkteBearbeiten.Size = new System.Drawing.Size(269, 22);
            this.simpleButtonPunkteBearbeiten.StyleController = this.layoutControl1;
            this.simpleButtonPunkteBearbeiten.TabIndex = 12;
            this.simpleButtonPunkteBearbeiten.Text = "Punkte bearbeiten";
            this.simpleButtonPunkteBearbeiten.Click += new System.EventHandler(this.simpleButtonPunkteBearbeiten_Click);
            // 
            // textEditZiellinie
            // 
            this.textEditZiellinie.Location = new System.Drawing.Point(117, 36);
            this.textEditZiellinie.Name = "textEditZiellinie";
            this.textEditZiellinie.Properties.ReadOnly = true;
            this.textEditZiellinie.Size = new System.Drawing.Size(94, 20);
            this.textEditZiellinie.StyleController = this.layoutControl1;
            this.textEditZiellinie.TabIndex = 11;
            // 
            // textEditAusgangslinie
            // 
            this.textEditAusgangslinie.Location = new System.Drawing.Point(117, 12);
            this.textEditAusgangslinie.Name = "textEditAusgangslinie";
            this.textEditAusgangslinie.Properties.ReadOnly = true;
            this.textEditAusgangslinie.Size = new System.Drawing.Size(94, 20);
            this.textEditAusgangslinie.StyleController = this.layoutControl1;
            this.textEditAusgangslinie.TabIndex = 10;
            // 
            // checkBoxParallele
            // 
            this.checkBoxParallele.Location = new System.Drawing.Point(12, 60);
            this.checkBoxParallele.Name = "checkBoxParallele";
            this.checkBoxParallele.Size = new System.Drawing.Size(269, 20);
            this.checkBoxParallele.TabIndex = 9;
            this.checkBoxParallele.Text = "Parallele";
            this.checkBoxParallele.UseVisualStyleBackColor = true;
            this.checkBoxParallele.CheckedChanged += new System.EventHandler(this.checkBoxParallele_CheckedChanged);
            // 
            // simpleButtonBerechnen
            // 
            this.simpleButtonBerechnen.Location = new System.Drawing.Point(148, 155);
            this.simpleButtonBerechnen.Name = "simpleButtonBerechnen";
            this.simpleButtonBerechnen.Size = new System.Drawing.Size(133, 22);
            this.simpleButtonBerechnen.StyleController = this.layoutControl1;
            this.simpleButtonBerechnen.TabIndex = 8;
            this.simpleButtonBerechnen.Text = "Berechnen";
            this.simpleButtonBerechnen.Click += new System.EventHandler(this.simpleButtonBerechnen_Click);
            // 
            // comboBoxEditNeigungTyp
            // 
            this.comboBoxEditNeigungTyp.EditValue = "1:n";
            this.comboBoxEditNeigungTyp.Location = new System.Drawing.Point(215, 84);
            this.comboBoxEditNeigungTyp.Name = "comboBoxEditNeigungTyp";
            this.comboBoxEditNeigungTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditNeigungTyp.Properties.Items.AddRange(new object[] {
            "%",
            "1:n",
            "°",
            "‰"});
            this.comboBoxEditNeigungTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditNeigungTyp.Size = new System.Drawing.Size(66, 20);
            this.comboBoxEditNeigungTyp.StyleController = this.layoutControl1;
            this.comboBoxEditNeigungTyp.TabIndex = 7;
            this.comboBoxEditNeigungTyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditNeigungTyp_SelectedIndexChanged);
            // 
            // textEditNeigung
            // 
            this.textEditNeigung.EditValue = "1";
            this.textEditNeigung.Location = new System.Drawing.Point(117, 84);
            this.textEditNeigung.Name = "textEditNeigung";
            this.textEditNeigung.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditNeigung.Properties.MaskSettings.Set("mask", "f");
            this.textEditNeigung.Size = new System.Drawing.Size(94, 20);
            this.textEditNeigung.StyleController = this.layoutControl1;
            this.textEditNeigung.TabIndex = 6;
            this.textEditNeigung.EditValueChanged += new System.EventHandler(this.textEditNeigung_EditValueChanged);
            // 
            // simpleButtonZiellinie
            // 
            this.simpleButtonZiellinie.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonZiellinie.Location = new System.Drawing.Point(215, 36);
            this.simpleButtonZiellinie.Name = "simpleButtonZiellinie";
            this.simpleButtonZiellinie.Size = new System.Drawing.Size(66, 20);
            this.simpleButtonZiellinie.StyleController = this.layoutControl1;
            this.simpleButtonZiellinie.TabIndex = 5;
            this.simpleButtonZiellinie.Click += new System.EventHandler(this.simpleButtonZiellinie_Click);
            // 
            // simpleButtonAusgangslinie
            // 
            this.simpleButtonAusgangslinie.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonAusgangslinie.Location = new System.Drawing.Point(215, 12);
            this.simpleButtonAusgangslinie.Name = "simpleButtonAusgangslinie";
            this.simpleButtonAusgangslinie.Size = new System.Drawing.Size(66, 20);
            this.simpleButtonAusgangslinie.StyleController = this.layoutControl1;
            this.simpleButtonAusgangslinie.TabIndex = 4;
            this.simpleButtonAusgangslinie.Click += new System.EventHandler(this.simpleButtonAusgangslinie_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditNeigung,
            this.lc_comboBoxEditNeigungTyp,
            this.lc_simpleButtonBerechnen,
            this.lc_checkBoxParallele,
            this.lc_textEditAusgangslinie,
            this.lc_simpleButtonAusgangslinie,
            this.lc_textEditZiellinie,
            this.lc_simpleButtonZiellinie,
            this.lc_simpleButtonPunkteBearbeiten,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem1,
            this.simpleSeparator1,
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(293, 548);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditNeigung
            // 
            this.lc_textEditNeigung.Control = this.textEditNeigung;
            this.lc_textEditNeigung.Location = new System.Drawing.Point(0, 72);
            this.lc_textEditNeigung.Name = "lc_textEditNeigung";
            this.lc_textEditNeigung.Size = new System.Drawing.Size(203, 24);
            this.lc_textEditNeigung.Text = "Neigung:";
            this.lc_textEditNeigung.TextSize = new System.Drawing.Size(93, 13);
            // 
            // lc_comboBoxEditNeigungTyp
            // 
            this.lc_comboBoxEditNeigungTyp.Control = this.comboBoxEditNeigungTyp;
            this.lc_comboBoxEditNeigungTyp.Location = new System.Drawing.Point(203, 72);
            this.lc_comboBoxEditNeigungTyp.Name = "lc_comboBoxEditNeigungTyp";
            this.lc_comboBoxEditNeigungTyp.Size = new System.Drawing.Size(70, 24);
            this.lc_comboBoxEditNeigungTyp.Text = "layoutControlItem2";
            this.lc_comboBoxEditNeigungTyp.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEditNeigungTyp.TextVisible = false;
            // 
            // lc_simpleButtonBerechnen
            // 
            this.lc_simpleButtonBerechnen.Control = this.simpleButtonBerechnen;
            this.lc_simpleButtonBerechnen.Location = new System.Drawing.Point(136, 143);
            this.lc_simpleButtonBerechnen.Name = "lc_simpleButtonBerechnen";
            this.lc_simpleButtonBerechnen.Size = new System.Drawing.Size(137, 26);
            this.lc_simpleButtonBerechnen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonBerechnen.TextVisible = false;
            // 
            // lc_checkBoxParallele
            // 
            this.lc_checkBoxParallele.Control = this.checkBoxParallele;
            this.lc_checkBoxParallele.Location = new System.Drawing.Point(0, 48);
            this.lc_checkBoxParallele.Name = "lc_checkBoxParallele";
            this.lc_checkBoxParallele.Size = new System.Drawing.Size(273, 24);
            this.lc_checkBoxParallele.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkBoxParallele.TextVisible = false;
            this.lc_checkBoxParallele.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_textEditAusgangslinie
            // 
            this.lc_textEditAusgangslinie.Control = this.textEditAusgangslinie;
            this.lc_textEditAusgangslinie.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditAusgangslinie.Name = "lc_textEditAusgangslinie";
            this.lc_textEditAusgangslinie.Size = new System.Drawing.Size(203, 24);
            this.lc_textEditAusgangslinie.Text = "Ausgangslinie:";
            this.lc_textEditAusgangslinie.TextSize = new System.Drawing.Size(93, 13);
            // 
            // lc_simpleButtonAusgangslinie
            // 
            this.lc_simpleButtonAusgangslinie.Control = this.simpleButtonAusgangslinie;
            this.lc_simpleButtonAusgangslinie.Location = new System.Drawing.Point(203, 0);
            this.lc_simpleButtonAusgangslinie.Name = "lc_simpleButtonAusgangslinie";
            this.lc_simpleButtonAusgangslinie.Size = new System.Drawing.Size(70, 24);
            this.lc_simpleButtonAusgangslinie.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonAusgangslinie.TextVisible = false;
            // 
            // lc_textEditZiellinie
            // 
            this.lc_textEditZiellinie.Control = this.textEditZiellinie;
            this.lc_textEditZiellinie.Location = new System.Drawing.Point(0, 24);
            this.lc_textEditZiellinie.Name = "lc_textEditZiellinie";
            this.lc_textEditZiellinie.Size = new System.Drawing.Size(203, 24);
            this.lc_textEditZiellinie.Text = "Ziellinie:";
            this.lc_textEditZiellinie.TextSize = new System.Drawing.Size(93, 13);
            // 
            // lc_simpleButtonZiellinie
            // 
            this.lc_simpleButtonZiellinie.Control = this.simpleButtonZiellinie;
            this.lc_simpleButtonZiellinie.Location = new System.Drawing.Point(203, 24);
            this.lc_simpleButtonZiellinie.Name = "lc_simpleButtonZiellinie";
            this.lc_simpleButtonZiellinie.Size = new System.Drawing.Size(70, 24);
            this.lc_simpleButtonZiellinie.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonZiellinie.TextVisible = false;
            // 
            // lc_simpleButtonPunkteBearbeiten
            // 
            this.lc_simpleButtonPunkteBearbeiten.Control = this.simpleButtonPunkteBearbeiten;
            this.lc_simpleButtonPunkteBearbeiten.Location = new System.Drawing.Point(0, 96);
            this.lc_simpleButtonPunkteBearbeiten.Name = "lc_simpleButtonPunkteBearbeiten";
            this.lc_simpleButtonPunkteBearbeiten.Size = new System.Drawing.Size(273, 26);
            this.lc_simpleButtonPunkteBearbeiten.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPunkteBearbeiten.TextVisible = false;
            this.lc_simpleButtonPunkteBearbeiten.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 122);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(273, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 133);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(273, 10);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 169);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(273, 359);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 132);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(273, 1);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.butPreview;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 143);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(136, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlBaseLinienhoeheAusBoeschungsneigung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlBaseLinienhoeheAusBoeschungsneigung";
            this.Size = new System.Drawing.Size(293, 548);
            this.Load += new System.EventHandler(this.xctrlHoehenAusBoeschungsneigung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditZiellinie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAusgangslinie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNeigungTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNeigung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditNeigung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditNeigungTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonBerechnen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkBoxParallele)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAusgangslinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonAusgangslinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditZiellinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonZiellinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPunkteBearbeiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
