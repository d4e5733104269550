/*
 * A WinForms user control that edits three settlement-surface types (Planum, Boeschung, Verbau) of
 * the current horizon: a start angle, a color, a colorize flag and a report selection for each.
 * Each time the control becomes visible it re-initializes
 * dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung and copies its values into
 * the editors. The isLoaded flag blocks the change handlers while that copy runs. Every editor
 * carries its surface type in Tag, so one shared handler per editor kind can send user changes
 * back to the model. Start-angle input is parsed and checked against the neighbouring angle before
 * it is applied.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using bridaVik;
using talneRa;
using DevExpress.XtraSplashScreen;


namespace lorsaTra.easyDGM
{
    public class xctrlAbrechnungsflaechenVerwaltung : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// BestFit runs after InitializeComponent because the layout items it sizes are created
        /// there.
        /// </summary>
        public xctrlAbrechnungsflaechenVerwaltung()
        {
            this.InitializeComponent();

            this.layoutControl1.BestFit();
        }

        /// <summary>
        /// Gets the Planum, Boeschung and Verbau color editors, in that order, when the Load
        /// handler calls FillColorEditList.
        /// </summary>
        private List<DevExpress.XtraEditors.ColorEdit> colorEdits = new List<DevExpress.XtraEditors.ColorEdit>();

        /// <summary>
        /// Stays false while GetValues writes model values into the editors, so the resulting
        /// change events are not sent back to the model. It starts false, so nothing is forwarded
        /// before the first visible refresh.
        /// </summary>
        private bool isLoaded = false;

        #region properties

        /// <summary>
        /// The three report properties read their check editors directly; the model is not
        /// involved.
        /// </summary>
        public bool IsPlanumChecked
        {
            get { return checkEditReportPlanum.Checked; }
        }

        public bool IsBoeschungChecked
        {
            get { return checkEditReportBoeschung.Checked; }
        }

        public bool IsVerbauChecked
        {
            get { return checkEditReportVerbau.Checked; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Enables or disables the whole report group, which holds all three report check editors
        /// at once.
        /// </summary>
        public void setReportEnabled(bool isEnabled)
        {
            layoutControlGroupReports.Enabled = isEnabled;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Tags must be set before any change handler runs. Each handler unboxes Tag to
        /// AbrechnungsflaechenTyp, and unboxing a null Tag throws.
        /// </summary>
        private void xctrlAbrechnungsflaechenEinfärben_Load(object sender, EventArgs e)
        {
            SetTags();
            FillColorEditList();
        }

        /// <summary>
        /// VisibleChanged fires on both show and hide, and only showing triggers a refresh. The
        /// DesignMode check keeps the designer from reaching dgmModuleUI._Instance.
        /// </summary>
        private void xctrlAbrechnungsflaechenEinfärben_VisibleChanged(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            if (this.Visible)
            {
                // The order matters: block the handlers, rebuild the model with Init, copy its
                // values out, then re-enable forwarding. Setting the flag earlier would write each
                // copied value straight back to the model.
                isLoaded = false;
                dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung.Init();
                GetValues();
                isLoaded = true;
            }
        }

        /// <summary>
        /// Copies model state into the editors. The Planum start-angle field is not filled here and
        /// is read-only in the designer.
        /// </summary>
        private void GetValues()
        {
            textEditStartBoeschung.Text = dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung._Boeschung.StartAngle.ToString();
            textEditStartVerbau.Text = dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung._Verbau.StartAngle.ToString();

            colorEditPlanum.Color = dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung._Planum._Color;
            colorEditBoeschung.Color = dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung._Boeschung._Color;
            colorEditVerbau.Color = dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung._Verbau._Color;

            checkEditColorizePlanum.Checked = dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung._Planum.IsColorized;
            checkEditColorizeBoeschung.Checked = dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung._Boeschung.IsColorized;
            checkEditColorizeVerbau.Checked = dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung._Verbau.IsColorized;
        }

        private void FillColorEditList()
        {
            this.colorEdits.Add(this.colorEditPlanum);
            this.colorEdits.Add(this.colorEditBoeschung);
            this.colorEdits.Add(this.colorEditVerbau);
        }

        /// <summary>
        /// Tags each of the nine editors with its surface type, three per row, so the shared
        /// handlers know which surface an event belongs to.
        /// </summary>
        private void SetTags()
        {
            this.textEditStartPlanum.Tag = briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp.Planum;
            this.textEditStartBoeschung.Tag = briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp.Boeschung;
            this.textEditStartVerbau.Tag = briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp.Verbau;

            this.colorEditPlanum.Tag = briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp.Planum;
            this.colorEditBoeschung.Tag = briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp.Boeschung;
            this.colorEditVerbau.Tag = briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp.Verbau;

            this.checkEditColorizePlanum.Tag = briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp.Planum;
            this.checkEditColorizeBoeschung.Tag = briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp.Boeschung;
            this.checkEditColorizeVerbau.Tag = briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp.Verbau;
        }

        /// <summary>
        /// Shared by all three color editors. The editor's Tag picks the surface type, and the new
        /// color goes to the model only after GetValues has finished.
        /// </summary>
        private void colorEditColor_ColorChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                var colorEdit = (DevExpress.XtraEditors.ColorEdit)sender;
                var flaechentyp = (briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp)colorEdit.Tag;
                var color = colorEdit.Color;

                dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung.ChangeAbrechnungsflaechenColorByFlaechentyp(flaechentyp, color);
            }
        }

        /// <summary>
        /// Shared by the three colorize check editors. It works the same way as the color handler
        /// but forwards the Checked state.
        /// </summary>
        private void checkEditColorize_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                var checkEdit = (DevExpress.XtraEditors.CheckEdit)sender;
                var flaechentyp = (briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp)checkEdit.Tag;
                var isColorized = checkEdit.Checked;

                dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung.ChangeColorizeState(flaechentyp, isColorized);
            }
        }

        /// <summary>
        /// The designer sets these text editors to buffered mode with a 1000 ms delay, so this
        /// fires once typing pauses rather than on every key. Text that fails to parse is ignored
        /// without a message. Rejected input shows a message but stays in the field, and the model
        /// keeps its previous angle.
        /// </summary>
        private void textEditStartAngle_EditValueChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                var textEdit = (DevExpress.XtraEditors.TextEdit)sender;
                var flaechentyp = (briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp)textEdit.Tag;
                double angle;

                // Example: Verbau holds 60 and the user enters 70 for Boeschung. The text parses,
                // CheckInput finds that 70 < 60 is false, and the message is shown instead of
                // calling ChangeStartAngle.
                if (formatTool.TryParseValue(textEdit.Text, out angle))
                {
                    if (CheckInput(angle, flaechentyp))
                    {
                        dgmModuleUI._Instance.CurrentHorizon.AbrechnungsflaechenVerwaltung.ChangeStartAngle(flaechentyp, angle);
                    }
                    else
                    {
                        var result = garvotorMessageBox.ShowMessage("Startwinkel ungültig.", "Eingabe ungültig.", null);
                    }
                }
            }
        }

        /// <summary>
        /// Validates an angle against the other editable field as it currently reads, not against
        /// the model. Boeschung must be strictly below Verbau, and Verbau strictly above Boeschung,
        /// so equal values are rejected. If the other field does not parse, the input is also
        /// rejected. Planum and any other type fall through with false, so a Planum change never
        /// reaches ChangeStartAngle.
        /// </summary>
        private bool CheckInput(double angle, briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp abrechnungsflaeche)
        {
            bool isValid = false;

            switch (abrechnungsflaeche)
            {
                case briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp.Planum:
                    break;
                case briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp.Boeschung:

                    double startAngleVerbau;

                    isValid = formatTool.TryParseValue(this.textEditStartVerbau.Text, out startAngleVerbau);

                    // Keeps isValid only when the neighbour parsed and the order holds. Example:
                    // Boeschung 30 and Verbau entered as 45 pass; Verbau entered as 30 fails.
                    if (isValid && angle < startAngleVerbau) isValid = true;
                    else isValid = false;

                    break;
                case briraVik.bridaVik.Abrechnungsflaechen.AbrechnungsflaechenVerwaltung.AbrechnungsflaechenTyp.Verbau:

                    double startAngleBoeschung;

                    isValid = formatTool.TryParseValue(this.textEditStartBoeschung.Text, out startAngleBoeschung);

                    if (isValid && angle > startAngleBoeschung) isValid = true;
                    else isValid = false;

                    break;
                default:
                    break;
            }

            return isValid;
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit checkEditColorizePlanum;
        private DevExpress.XtraEditors.CheckEdit checkEditColorizeVerbau;
        private DevExpress.XtraEditors.CheckEdit checkEditColorizeBoeschung;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ColorEdit colorEditVerbau;
        private DevExpress.XtraEditors.ColorEdit colorEditBoeschung;
        private DevExpress.XtraEditors.ColorEdit colorEditPlanum;
        private DevExpress.XtraEditors.TextEdit textEditStartVerbau;
        private DevExpress.XtraEditors.TextEdit textEditStartBoeschung;
        private DevExpress.XtraEditors.TextEdit textEditStartPlanum;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPlanumBegin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBoeschungBegin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVerbauBegin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit checkEditReportVerbau;
        private DevExpress.XtraEditors.CheckEdit checkEditReportBoeschung;
        private DevExpress.XtraEditors.CheckEdit checkEditReportPlanum;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupReports;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;

        /// <summary>
        /// The container is disposed only on an explicit Dispose call and not from a finalizer, and
        /// the base control always gets its Dispose call.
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
        /// Designer layout code. Besides placement, it wires the three colorize check editors, the
        /// three color editors and the three start-angle text editors to their shared handlers,
        /// plus the Load and VisibleChanged handlers. The report check editors get no handler and
        /// are only read through the properties. BeginInit and EndInit bracket the setup so the
        /// layout is computed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditReportVerbau = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditReportBoeschung = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditReportPlanum = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditColorizePlanum = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditColorizeVerbau = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditColorizeBoeschung = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.colorEditVerbau = new DevExpress.XtraEditors.ColorEdit();
            this.colorEditBoeschung = new DevExpress.XtraEditors.ColorEdit();
            this.colorEditPlanum = new DevExpress.XtraEditors.ColorEdit();
            this.textEditStartVerbau = new DevExpress.XtraEditors.TextEdit();
            this.textEditStartBoeschung = new DevExpress.XtraEditors.TextEdit();
            this.textEditStartPlanum = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupReports = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemPlanumBegin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBoeschungBegin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemVerbauBegin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReportVerbau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReportBoeschung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReportPlanum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditColorizePlanum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditColorizeVerbau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditColorizeBoeschung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditVerbau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditBoeschung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditPlanum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartVerbau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartBoeschung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartPlanum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPlanumBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBoeschungBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVerbauBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelControl6);
            this.layoutControl1.Controls.Add(this.labelControl5);
            this.layoutControl1.Controls.Add(this.labelControl4);
            this.layoutControl1.Controls.Add(this.checkEditReportVerbau);
            this.layoutControl1.Controls.Add(this.checkEditReportBoeschung);
            this.layoutControl1.Controls.Add(this.checkEditReportPlanum);
            this.layoutControl1.Controls.Add(this.checkEditColorizePlanum);
            this.layoutControl1.Controls.Add(this.checkEditColorizeVerbau);
            this.layoutControl1.Controls.Add(this.checkEditColorizeBoeschung);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.colorEditVerbau);
            this.layoutControl1.Controls.Add(this.colorEditBoeschung);
            this.layoutControl1.Controls.Add(this.colorEditPlanum);
            this.layoutControl1.Controls.Add(this.textEditStartVerbau);
            this.layoutControl1.Controls.Add(this.textEditStartBoeschung);
            this.layoutControl1.Controls.Add(this.textEditStartPlanum);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.layoutControl1.Name = "";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(627, 499, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1570, 355);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(45, 211);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelControl6.Name = "";
            this.labelControl6.Size = new System.Drawing.Size(194, 46);
            this.labelControl6.StyleController = this.layoutControl1;
            this.labelControl6.TabIndex = 24;
            this.labelControl6.Text = "";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(45, 267);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelControl5.Name = "";
            this.labelControl5.Size = new System.Drawing.Size(194, 38);
            this.labelControl5.StyleController = this.layoutControl1;
            this.labelControl5.TabIndex = 23;
            this.labelControl5.Text = "";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(45, 155);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelControl4.Name = "";
            this.labelControl4.Size = new System.Drawing.Size(194, 46);
            this.labelControl4.StyleController = this.layoutControl1;
            this.labelControl4.TabIndex = 22;
            this.labelControl4.Text = "";
            // 
            // checkEditReportVerbau
            // 
            this.checkEditReportVerbau.Location = new System.Drawing.Point(1265, 267);
            this.checkEditReportVerbau.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkEditReportVerbau.Name = "";
            this.checkEditReportVerbau.Properties.Caption = "";
            this.checkEditReportVerbau.Properties.ContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.checkEditReportVerbau.Size = new System.Drawing.Size(260, 26);
            this.checkEditReportVerbau.StyleController = this.layoutControl1;
            this.checkEditReportVerbau.TabIndex = 21;
            // 
            // checkEditReportBoeschung
            // 
            this.checkEditReportBoeschung.Location = new System.Drawing.Point(1265, 211);
            this.checkEditReportBoeschung.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkEditReportBoeschung.Name = "";
            this.checkEditReportBoeschung.Properties.Caption = "";
            this.checkEditReportBoeschung.Properties.ContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.checkEditReportBoeschung.Size = new System.Drawing.Size(260, 26);
            this.checkEditReportBoeschung.StyleController = this.layoutControl1;
            this.checkEditReportBoeschung.TabIndex = 20;
            // 
            // checkEditReportPlanum
            // 
            this.checkEditReportPlanum.Location = new System.Drawing.Point(1265, 155);
            this.checkEditReportPlanum.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkEditReportPlanum.Name = "";
            this.checkEditReportPlanum.Properties.Caption = "";
            this.checkEditReportPlanum.Properties.ContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.checkEditReportPlanum.Size = new System.Drawing.Size(260, 26);
            this.checkEditReportPlanum.StyleController = this.layoutControl1;
            this.checkEditReportPlanum.TabIndex = 19;
            // 
            // checkEditColorizePlanum
            // 
            this.checkEditColorizePlanum.Location = new System.Drawing.Point(971, 155);
            this.checkEditColorizePlanum.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.checkEditColorizePlanum.Name = "";
            this.checkEditColorizePlanum.Properties.Caption = "";
            this.checkEditColorizePlanum.Properties.ContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.checkEditColorizePlanum.Size = new System.Drawing.Size(242, 26);
            this.checkEditColorizePlanum.StyleController = this.layoutControl1;
            this.checkEditColorizePlanum.TabIndex = 17;
            this.checkEditColorizePlanum.CheckedChanged += new System.EventHandler(this.checkEditColorize_CheckedChanged);
            // 
            // checkEditColorizeVerbau
            // 
            this.checkEditColorizeVerbau.Location = new System.Drawing.Point(971, 267);
            this.checkEditColorizeVerbau.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.checkEditColorizeVerbau.Name = "";
            this.checkEditColorizeVerbau.Properties.Caption = "";
            this.checkEditColorizeVerbau.Properties.ContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.checkEditColorizeVerbau.Size = new System.Drawing.Size(242, 26);
            this.checkEditColorizeVerbau.StyleController = this.layoutControl1;
            this.checkEditColorizeVerbau.TabIndex = 16;
            this.checkEditColorizeVerbau.CheckedChanged += new System.EventHandler(this.checkEditColorize_CheckedChanged);
            // 
            // checkEditColorizeBoeschung
            // 
            this.checkEditColorizeBoeschung.Location = new System.Drawing.Point(971, 211);
            this.checkEditColorizeBoeschung.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.checkEditColorizeBoeschung.Name = "";
            this.checkEditColorizeBoeschung.Properties.Caption = "";
            this.checkEditColorizeBoeschung.Properties.ContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.checkEditColorizeBoeschung.Size = new System.Drawing.Size(242, 26);
            this.checkEditColorizeBoeschung.StyleController = this.layoutControl1;
            this.checkEditColorizeBoeschung.TabIndex = 15;
            this.checkEditColorizeBoeschung.CheckedChanged += new System.EventHandler(this.checkEditColorize_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(23, 25);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.labelControl1.Name = "";
            this.labelControl1.Size = new System.Drawing.Size(464, 23);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "";
            // 
            // colorEditVerbau
            // 
            this.colorEditVerbau.EditValue = System.Drawing.Color.Empty;
            this.colorEditVerbau.Location = new System.Drawing.Point(571, 267);
            this.colorEditVerbau.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.colorEditVerbau.Name = "";
            this.colorEditVerbau.Properties.AutoHeight = false;
            this.colorEditVerbau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditVerbau.Size = new System.Drawing.Size(348, 38);
            this.colorEditVerbau.StyleController = this.layoutControl1;
            this.colorEditVerbau.TabIndex = 10;
            this.colorEditVerbau.ColorChanged += new System.EventHandler(this.colorEditColor_ColorChanged);
            // 
            // colorEditBoeschung
            // 
            this.colorEditBoeschung.EditValue = System.Drawing.Color.Empty;
            this.colorEditBoeschung.Location = new System.Drawing.Point(571, 211);
            this.colorEditBoeschung.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.colorEditBoeschung.Name = "";
            this.colorEditBoeschung.Properties.AutoHeight = false;
            this.colorEditBoeschung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditBoeschung.Size = new System.Drawing.Size(348, 46);
            this.colorEditBoeschung.StyleController = this.layoutControl1;
            this.colorEditBoeschung.TabIndex = 9;
            this.colorEditBoeschung.ColorChanged += new System.EventHandler(this.colorEditColor_ColorChanged);
            // 
            // colorEditPlanum
            // 
            this.colorEditPlanum.EditValue = System.Drawing.Color.Empty;
            this.colorEditPlanum.Location = new System.Drawing.Point(571, 155);
            this.colorEditPlanum.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.colorEditPlanum.Name = "";
            this.colorEditPlanum.Properties.AutoHeight = false;
            this.colorEditPlanum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditPlanum.Size = new System.Drawing.Size(348, 46);
            this.colorEditPlanum.StyleController = this.layoutControl1;
            this.colorEditPlanum.TabIndex = 8;
            this.colorEditPlanum.ColorChanged += new System.EventHandler(this.colorEditColor_ColorChanged);
            // 
            // textEditStartVerbau
            // 
            this.textEditStartVerbau.Location = new System.Drawing.Point(291, 267);
            this.textEditStartVerbau.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.textEditStartVerbau.Name = "";
            this.textEditStartVerbau.Properties.AutoHeight = false;
            this.textEditStartVerbau.Properties.EditValueChangedDelay = 1000;
            this.textEditStartVerbau.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.textEditStartVerbau.Size = new System.Drawing.Size(228, 38);
            this.textEditStartVerbau.StyleController = this.layoutControl1;
            this.textEditStartVerbau.TabIndex = 6;
            this.textEditStartVerbau.EditValueChanged += new System.EventHandler(this.textEditStartAngle_EditValueChanged);
            // 
            // textEditStartBoeschung
            // 
            this.textEditStartBoeschung.Location = new System.Drawing.Point(291, 211);
            this.textEditStartBoeschung.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.textEditStartBoeschung.Name = "";
            this.textEditStartBoeschung.Properties.AutoHeight = false;
            this.textEditStartBoeschung.Properties.EditValueChangedDelay = 1000;
            this.textEditStartBoeschung.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.textEditStartBoeschung.Size = new System.Drawing.Size(228, 46);
            this.textEditStartBoeschung.StyleController = this.layoutControl1;
            this.textEditStartBoeschung.TabIndex = 5;
            this.textEditStartBoeschung.EditValueChanged += new System.EventHandler(this.textEditStartAngle_EditValueChanged);
            // 
            // textEditStartPlanum
            // 
            this.textEditStartPlanum.EditValue = "";
            this.textEditStartPlanum.Location = new System.Drawing.Point(291, 155);
            this.textEditStartPlanum.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.textEditStartPlanum.Name = "";
            this.textEditStartPlanum.Properties.AutoHeight = false;
            this.textEditStartPlanum.Properties.EditValueChangedDelay = 1000;
            this.textEditStartPlanum.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.textEditStartPlanum.Properties.ReadOnly = true;
            this.textEditStartPlanum.Size = new System.Drawing.Size(228, 46);
            this.textEditStartPlanum.StyleController = this.layoutControl1;
            this.textEditStartPlanum.TabIndex = 4;
            this.textEditStartPlanum.EditValueChanged += new System.EventHandler(this.textEditStartAngle_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlItem5,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroupReports,
            this.layoutControlGroup5,
            this.layoutControlGroup6});
            this.layoutControlGroup1.Name = "";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1570, 355);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 33);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(146, 34);
            this.emptySpaceItem2.Name = "";
            this.emptySpaceItem2.Size = new System.Drawing.Size(1532, 38);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.labelControl1;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "";
            this.layoutControlItem5.Size = new System.Drawing.Size(1532, 33);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup2.Location = new System.Drawing.Point(526, 71);
            this.layoutControlGroup2.Name = "";
            this.layoutControlGroup2.Size = new System.Drawing.Size(400, 244);
            this.layoutControlGroup2.Text = "";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.colorEditPlanum;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 56);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(1, 56);
            this.layoutControlItem2.Name = "";
            this.layoutControlItem2.Size = new System.Drawing.Size(356, 56);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.colorEditBoeschung;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 56);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(1, 56);
            this.layoutControlItem3.Name = "";
            this.layoutControlItem3.Size = new System.Drawing.Size(356, 56);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.colorEditVerbau;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(1, 2);
            this.layoutControlItem4.Name = "";
            this.layoutControlItem4.Size = new System.Drawing.Size(356, 48);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutControlGroup3.Location = new System.Drawing.Point(926, 71);
            this.layoutControlGroup3.Name = "";
            this.layoutControlGroup3.Size = new System.Drawing.Size(294, 244);
            this.layoutControlGroup3.Text = "";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEditColorizePlanum;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 56);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(1, 56);
            this.layoutControlItem8.Name = "";
            this.layoutControlItem8.Size = new System.Drawing.Size(250, 56);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkEditColorizeBoeschung;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 56);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(1, 56);
            this.layoutControlItem9.Name = "";
            this.layoutControlItem9.Size = new System.Drawing.Size(250, 56);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkEditColorizeVerbau;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(1, 2);
            this.layoutControlItem10.Name = "";
            this.layoutControlItem10.Size = new System.Drawing.Size(250, 48);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlGroupReports
            // 
            this.layoutControlGroupReports.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem14,
            this.layoutControlItem13});
            this.layoutControlGroupReports.Location = new System.Drawing.Point(1220, 71);
            this.layoutControlGroupReports.Name = "";
            this.layoutControlGroupReports.Size = new System.Drawing.Size(312, 244);
            this.layoutControlGroupReports.Text = "";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEditReportPlanum;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(0, 56);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(1, 56);
            this.layoutControlItem12.Name = "";
            this.layoutControlItem12.Size = new System.Drawing.Size(268, 56);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.checkEditReportVerbau;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(1, 2);
            this.layoutControlItem14.Name = "";
            this.layoutControlItem14.Size = new System.Drawing.Size(268, 48);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkEditReportBoeschung;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 56);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(1, 56);
            this.layoutControlItem13.Name = "";
            this.layoutControlItem13.Size = new System.Drawing.Size(268, 56);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPlanumBegin,
            this.layoutControlItemBoeschungBegin,
            this.layoutControlItemVerbauBegin});
            this.layoutControlGroup5.Location = new System.Drawing.Point(246, 71);
            this.layoutControlGroup5.Name = "";
            this.layoutControlGroup5.Size = new System.Drawing.Size(280, 244);
            this.layoutControlGroup5.Text = "";
            // 
            // layoutControlItemPlanumBegin
            // 
            this.layoutControlItemPlanumBegin.Control = this.textEditStartPlanum;
            this.layoutControlItemPlanumBegin.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPlanumBegin.MaxSize = new System.Drawing.Size(0, 56);
            this.layoutControlItemPlanumBegin.MinSize = new System.Drawing.Size(1, 56);
            this.layoutControlItemPlanumBegin.Name = "";
            this.layoutControlItemPlanumBegin.Size = new System.Drawing.Size(236, 56);
            this.layoutControlItemPlanumBegin.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPlanumBegin.Text = "";
            this.layoutControlItemPlanumBegin.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPlanumBegin.TextVisible = false;
            // 
            // layoutControlItemBoeschungBegin
            // 
            this.layoutControlItemBoeschungBegin.Control = this.textEditStartBoeschung;
            this.layoutControlItemBoeschungBegin.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItemBoeschungBegin.MaxSize = new System.Drawing.Size(0, 56);
            this.layoutControlItemBoeschungBegin.MinSize = new System.Drawing.Size(1, 56);
            this.layoutControlItemBoeschungBegin.Name = "";
            this.layoutControlItemBoeschungBegin.Size = new System.Drawing.Size(236, 56);
            this.layoutControlItemBoeschungBegin.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemBoeschungBegin.Text = "";
            this.layoutControlItemBoeschungBegin.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemBoeschungBegin.TextVisible = false;
            // 
            // layoutControlItemVerbauBegin
            // 
            this.layoutControlItemVerbauBegin.Control = this.textEditStartVerbau;
            this.layoutControlItemVerbauBegin.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItemVerbauBegin.MinSize = new System.Drawing.Size(1, 2);
            this.layoutControlItemVerbauBegin.Name = "";
            this.layoutControlItemVerbauBegin.Size = new System.Drawing.Size(236, 48);
            this.layoutControlItemVerbauBegin.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemVerbauBegin.Text = "";
            this.layoutControlItemVerbauBegin.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemVerbauBegin.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem17,
            this.layoutControlItem16});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 71);
            this.layoutControlGroup6.Name = "";
            this.layoutControlGroup6.Size = new System.Drawing.Size(246, 244);
            this.layoutControlGroup6.Text = "";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.labelControl4;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(0, 56);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(113, 56);
            this.layoutControlItem15.Name = "";
            this.layoutControlItem15.Size = new System.Drawing.Size(202, 56);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.labelControl6;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(0, 56);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(94, 56);
            this.layoutControlItem17.Name = "";
            this.layoutControlItem17.Size = new System.Drawing.Size(202, 56);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.labelControl5;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(0, 48);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(96, 48);
            this.layoutControlItem16.Name = "";
            this.layoutControlItem16.Size = new System.Drawing.Size(202, 48);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // xctrlAbrechnungsflaechenVerwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "";
            this.Size = new System.Drawing.Size(1570, 355);
            this.Load += new System.EventHandler(this.xctrlAbrechnungsflaechenEinfärben_Load);
            this.VisibleChanged += new System.EventHandler(this.xctrlAbrechnungsflaechenEinfärben_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReportVerbau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReportBoeschung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReportPlanum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditColorizePlanum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditColorizeVerbau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditColorizeBoeschung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditVerbau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditBoeschung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditPlanum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartVerbau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartBoeschung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartPlanum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPlanumBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBoeschungBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVerbauBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
