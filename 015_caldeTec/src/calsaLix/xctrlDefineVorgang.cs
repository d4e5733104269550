/*
 * A DevExpress user control that gathers the settings for a new activity: name, start date, start
 * type, time offset, processing duration, activity type and unit. setDataSource fills the three
 * combo boxes from enum values, picking the global or non-global start-type enum by
 * _GlobalActivity, and seeds the start date from _PrevVorgang. Each change of start type runs
 * setControlStates, which locks the date for non-free types and shows the offset row only for
 * timeOffset. setValuesFromControls copies the inputs into the public fields once checkValues
 * succeeds, so callers read those fields after it returns true.
 */
using garvotor_LanguageSupport;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraLayout;
using gardeZo;
using evlero;
using System.Windows.Forms.VisualStyles;
using System.Globalization;

namespace calsaLix {
    public class xctrlDefineVorgang : UserControls.xctrlBase {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;


        /// <summary>
        /// Chooses which start-type enum fills cb_StartType and which of _StartTypeGlobalActivity
        /// or _StartTypeActivity setValuesFromControls writes; it is set only by a constructor, so
        /// it must be set before setDataSource runs.
        /// </summary>
        public bool _GlobalActivity;

        /// <summary>
        /// When not null, the start date is derived from this activity's start, offset and
        /// duration.
        /// </summary>
        public evlero.activity _PrevVorgang;

        public bool _IsCancel = true;
        public string _Name = "";
        public DateTime _Anfangsdatum = DateTime.Today;
        public TimeSpan _Bearbeitungsdauer;
        public TimeSpan _Zeitversatz;
        public evlero.startTypeGlobalActivity _StartTypeGlobalActivity;
        public evlero.startTypeActivity _StartTypeActivity;
        public evlero.activityType _AktivitaetTyp;
        /// <summary>
        /// Keeps this default when no unit is selected in cb_Einheit.
        /// </summary>
        public evlero.workUnits _Einheit = workUnits.Stck;

        public xctrlDefineVorgang() {
        }
        public xctrlDefineVorgang(evlero.activity previousVorgang) {
            _PrevVorgang = previousVorgang;
        }
        public xctrlDefineVorgang(bool globalActivity, evlero.activity previousVorgang) {
            _GlobalActivity = globalActivity;
            _PrevVorgang = previousVorgang;
        }

        private void setIcons() {
            but_Anlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(LSstr.Genehmigen, true, 24, 24);
        }

        protected override void setDataSource() {
            setDataSourceDerived();

            if (_PrevVorgang != null) {
                // Only the whole-day part of the duration is used here: a start on day D with a
                // duration of 5.5 days gives D+5.
                dateEditAnfangsdatum.DateTime = _PrevVorgang._StartDatum.AddDays(_PrevVorgang._Duration.Days);
            }
            else {
                dateEditAnfangsdatum.DateTime = DateTime.Today;
            }

            
            // Each value is wrapped in OwnEnumValue, and its EnumerationValue is cast back when a
            // selection is read.
            List<fennoNor.OwnEnumValue> ovStartTypes = new List<fennoNor.OwnEnumValue>();
            if(_GlobalActivity) {
                foreach(evlero.startTypeGlobalActivity item in Enum.GetValues(typeof(evlero.startTypeGlobalActivity))) {
                    fennoNor.OwnEnumValue ev = new fennoNor.OwnEnumValue(item);
                    ovStartTypes.Add(ev);
                }
            }
            else {
                foreach(evlero.startTypeActivity item in Enum.GetValues(typeof(evlero.startTypeActivity))) {
                    fennoNor.OwnEnumValue ev = new fennoNor.OwnEnumValue(item);
                    ovStartTypes.Add(ev);
                }
            }
            // AddRange appends, so the lists are not cleared before the items are added.
            cb_StartType.Properties.Items.AddRange(ovStartTypes);

            List<fennoNor.OwnEnumValue> ovActivityTypes = new List<fennoNor.OwnEnumValue>();
            foreach(evlero.activityType item in Enum.GetValues(typeof(evlero.activityType))) {
                fennoNor.OwnEnumValue ev = new fennoNor.OwnEnumValue(item);
                ovActivityTypes.Add(ev);
            }
            cb_Aktivitaet.Properties.Items.AddRange(ovActivityTypes);

            // Units are added as raw enum values, not wrapped, which is why the selection is cast
            // directly to workUnits.
            cb_Einheit.Properties.Items.AddRange(Enum.GetValues(typeof(evlero.workUnits)));
        }

        protected override void FillVariableList() {
            ListOfInputFields.Add(tb_Name);
            ListOfInputFields.Add(dateEditAnfangsdatum);
            ListOfInputFields.Add(cb_StartType);
            ListOfInputFields.Add(textEditZeitversatz);
            ListOfInputFields.Add(textEditBearbeitungsdauerTage);
            ListOfInputFields.Add(cb_Aktivitaet);
            ListOfInputFields.Add(cb_Einheit);
        }

        /// <summary>
        /// Returns false and leaves every public field unchanged when checkValues fails.
        /// </summary>
        protected override bool setValuesFromControls() {
            bool boRet = false;

            if (checkValues()) {
                _Name = tb_Name.Text;
                _Anfangsdatum = dateEditAnfangsdatum.DateTime;
                if (_GlobalActivity) {
                    if (cb_StartType.SelectedItem != null) {
                        if(cb_StartType.SelectedItem is fennoNor.OwnEnumValue) {
                            _StartTypeGlobalActivity = (evlero.startTypeGlobalActivity)(cb_StartType.SelectedItem as fennoNor.OwnEnumValue).EnumerationValue;
                        }
                    }
                }
                else{
                    if (cb_StartType.SelectedItem != null && cb_StartType.SelectedItem is fennoNor.OwnEnumValue) {
                        _StartTypeActivity = (evlero.startTypeActivity)(cb_StartType.SelectedItem as fennoNor.OwnEnumValue).EnumerationValue;
                    }
                }
                _Bearbeitungsdauer = _Anfangsdatum.AddDays(Convert.ToDouble(textEditBearbeitungsdauerTage.Text)) - _Anfangsdatum;

                // If either the parse or the day/hour conversion fails, _Zeitversatz keeps its
                // previous value.
                if (decimal.TryParse(textEditZeitversatz.Text, out decimal resultZV)) {
                    if(talneRa.IF.ConvertFromDecimalDayToDDHH(resultZV, out int intDays2Add, out int intHours2Add)) {
                        _Zeitversatz = new TimeSpan(intDays2Add, intHours2Add, 0, 0);
                    }
                }

                if (cb_Aktivitaet.SelectedItem != null && cb_Aktivitaet.SelectedItem is fennoNor.OwnEnumValue) {
                    _AktivitaetTyp = (evlero.activityType)(cb_Aktivitaet.SelectedItem as fennoNor.OwnEnumValue).EnumerationValue;
                }

                if (cb_Einheit.SelectedItem != null) {
                    _Einheit = (evlero.workUnits)cb_Einheit.SelectedItem;
                }
                boRet = true;
            }

            return boRet;
        }

        private void setControlStates() {
            dateEditAnfangsdatum.Enabled = true;

            lc_textEditZeitversatz.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // With no selection the type counts as free, so the date stays editable and the offset
            // row stays hidden.
            startTypeActivity cboStartType = startTypeActivity.free;
            if (cb_StartType.SelectedItem != null) {
                if (cb_StartType.SelectedItem is fennoNor.OwnEnumValue) {
                    cboStartType = (evlero.startTypeActivity)(cb_StartType.SelectedItem as fennoNor.OwnEnumValue).EnumerationValue;
                }
            }

            if (cboStartType != startTypeActivity.free) {
                dateEditAnfangsdatum.Enabled = false;
                if (cboStartType == startTypeActivity.newStart && _PrevVorgang != null) {
                    // Unlike the initial seeding, this uses TotalDays and adds the offset as well.
                    // Start day D, offset 1.5 days and duration 2 days give D+3.5 days.
                    dateEditAnfangsdatum.DateTime = _PrevVorgang._StartDatum.AddDays(_PrevVorgang._TimeOffset.TotalDays).AddDays(_PrevVorgang._Duration.TotalDays);
                }
            }
            if (cboStartType == startTypeActivity.timeOffset) {
                lc_textEditZeitversatz.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// Writes straight into the controls. A later switch to newStart with a previous activity
        /// replaces this date.
        /// </summary>
        public void presetValueToControls(string name, DateTime startDatumParent) {
            tb_Name.Text = name;
            dateEditAnfangsdatum.DateTime = startDatumParent;
        }

        /// <summary>
        /// Delegates to the base-class handler.
        /// </summary>
        private void but_Anlegen_Click(object sender, EventArgs e) {
            anlegenButtonClick();
        }
         
        /// <summary>
        /// Shared by both numeric text edits. A comma is turned into a dot and parsed invariantly,
        /// then shown with one decimal in the current culture, so "3,5" displays as "3,5" under
        /// German settings and "3.5" under English ones. Text that does not parse is left as it is.
        /// </summary>
        private void textEditBearbeitungsdauerTage_FormatEditValue(object sender, ConvertEditValueEventArgs e) {
            double dResult = 0;
            if (e.Value != null) {
                if(double.TryParse(e.Value.ToString().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dResult)) {
                    e.Value = string.Format("{0:n1}", dResult);
                }
            }
        }

        /// <summary>
        /// Applies the control states once on load, so the offset row starts hidden before any
        /// start type is chosen.
        /// </summary>
        private void xctrlDefineVorgang_Load(object sender, EventArgs e) {
            setControlStates();
        }

        private void cb_StartType_SelectedValueChanged(object sender, EventArgs e) {
            setControlStates();
        }


        /// <summary>
        /// Disposes the designer container before the base control releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout rows from top to bottom: name, start date, start type, time offset,
        /// duration, activity type, unit, a spacer and the add button. Each BeginInit is matched by
        /// an EndInit at the end, so the properties take effect together.
        /// </summary>
        protected override void InitializeComponent() {
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            textEditZeitversatz = new DevExpress.XtraEditors.TextEdit();
            textEditBearbeitungsdauerTage = new DevExpress.XtraEditors.TextEdit();
            cb_Aktivitaet = new DevExpress.XtraEditors.ComboBoxEdit();
            cb_Einheit = new DevExpress.XtraEditors.ComboBoxEdit();
            cb_StartType = new DevExpress.XtraEditors.ComboBoxEdit();
            but_Anlegen = new DevExpress.XtraEditors.SimpleButton();
            dateEditAnfangsdatum = new DevExpress.XtraEditors.DateEdit();
            tb_Name = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_tb_Name = new DevExpress.XtraLayout.LayoutControlItem();
            lc_dateEditAnfangsdatum = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            lc_cb_Einheit = new DevExpress.XtraLayout.LayoutControlItem();
            lc_cb_Aktivitaet = new DevExpress.XtraLayout.LayoutControlItem();
            lc_textEditZeitversatz = new DevExpress.XtraLayout.LayoutControlItem();
            lc_cb_GlobalStartType = new DevExpress.XtraLayout.LayoutControlItem();
            lc_textEditBearbeitungsdauerTage = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEditZeitversatz.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditBearbeitungsdauerTage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_Aktivitaet.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_Einheit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_StartType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditAnfangsdatum.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditAnfangsdatum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tb_Name.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_tb_Name).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_dateEditAnfangsdatum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_cb_Einheit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_cb_Aktivitaet).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditZeitversatz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_cb_GlobalStartType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditBearbeitungsdauerTage).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.AllowCustomization = false;
            layoutControl.Controls.Add(this.textEditZeitversatz);
            layoutControl.Controls.Add(this.textEditBearbeitungsdauerTage);
            layoutControl.Controls.Add(this.cb_Aktivitaet);
            layoutControl.Controls.Add(this.cb_Einheit);
            layoutControl.Controls.Add(this.cb_StartType);
            layoutControl.Controls.Add(this.but_Anlegen);
            layoutControl.Controls.Add(this.dateEditAnfangsdatum);
            layoutControl.Controls.Add(this.tb_Name);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.Root = layoutControlGroup1;
            layoutControl.Size = new System.Drawing.Size(319, 237);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl";
            // 
            // textEditZeitversatz
            // 
            textEditZeitversatz.Location = new System.Drawing.Point(142, 84);
            textEditZeitversatz.Name = "textEditZeitversatz";
            textEditZeitversatz.Size = new System.Drawing.Size(165, 20);
            textEditZeitversatz.StyleController = layoutControl;
            textEditZeitversatz.TabIndex = 14;
            textEditZeitversatz.FormatEditValue += textEditBearbeitungsdauerTage_FormatEditValue;
            // 
            // textEditBearbeitungsdauerTage
            // 
            textEditBearbeitungsdauerTage.Location = new System.Drawing.Point(142, 108);
            textEditBearbeitungsdauerTage.Name = "textEditBearbeitungsdauerTage";
            textEditBearbeitungsdauerTage.Size = new System.Drawing.Size(165, 20);
            textEditBearbeitungsdauerTage.StyleController = layoutControl;
            textEditBearbeitungsdauerTage.TabIndex = 13;
            textEditBearbeitungsdauerTage.FormatEditValue += textEditBearbeitungsdauerTage_FormatEditValue;
            // 
            // cb_Aktivitaet
            // 
            cb_Aktivitaet.Location = new System.Drawing.Point(142, 132);
            cb_Aktivitaet.Name = "cb_Aktivitaet";
            cb_Aktivitaet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_Aktivitaet.Size = new System.Drawing.Size(165, 20);
            cb_Aktivitaet.StyleController = layoutControl;
            cb_Aktivitaet.TabIndex = 12;
            // 
            // cb_Einheit
            // 
            cb_Einheit.Location = new System.Drawing.Point(142, 156);
            cb_Einheit.Name = "cb_Einheit";
            cb_Einheit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_Einheit.Size = new System.Drawing.Size(165, 20);
            cb_Einheit.StyleController = layoutControl;
            cb_Einheit.TabIndex = 11;
            // 
            // cb_StartType
            // 
            cb_StartType.Location = new System.Drawing.Point(142, 60);
            cb_StartType.Name = "cb_StartType";
            cb_StartType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cb_StartType.Size = new System.Drawing.Size(165, 20);
            cb_StartType.StyleController = layoutControl;
            cb_StartType.TabIndex = 9;
            cb_StartType.SelectedValueChanged += cb_StartType_SelectedValueChanged;
            // 
            // but_Anlegen
            // 
            but_Anlegen.Location = new System.Drawing.Point(12, 203);
            but_Anlegen.Name = "but_Anlegen";
            but_Anlegen.Size = new System.Drawing.Size(295, 22);
            but_Anlegen.StyleController = layoutControl;
            but_Anlegen.TabIndex = 8;
            but_Anlegen.Text = LSstr.Add;        
            but_Anlegen.Click += but_Anlegen_Click;
            // 
            // dateEditAnfangsdatum
            // 
            dateEditAnfangsdatum.EditValue = null;
            dateEditAnfangsdatum.Location = new System.Drawing.Point(142, 36);
            dateEditAnfangsdatum.Name = "dateEditAnfangsdatum";
            dateEditAnfangsdatum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditAnfangsdatum.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEditAnfangsdatum.Size = new System.Drawing.Size(165, 20);
            dateEditAnfangsdatum.StyleController = layoutControl;
            dateEditAnfangsdatum.TabIndex = 5;
            // 
            // tb_Name
            // 
            tb_Name.Location = new System.Drawing.Point(142, 12);
            tb_Name.Name = "tb_Name";
            tb_Name.Size = new System.Drawing.Size(165, 20);
            tb_Name.StyleController = layoutControl;
            tb_Name.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lc_tb_Name, lc_dateEditAnfangsdatum, layoutControlItem2, emptySpaceItem1, lc_cb_Einheit, lc_cb_Aktivitaet, lc_textEditZeitversatz, lc_cb_GlobalStartType, lc_textEditBearbeitungsdauerTage });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(319, 237);
            layoutControlGroup1.TextVisible = false;
            // 
            // lc_tb_Name
            // 
            lc_tb_Name.Control = tb_Name;
            lc_tb_Name.CustomizationFormText = "Name des neuen Vorganges";
            lc_tb_Name.Location = new System.Drawing.Point(0, 0);
            lc_tb_Name.Name = "lc_tb_Name";
            lc_tb_Name.Size = new System.Drawing.Size(299, 24);
            lc_tb_Name.Text = "Name des neuen Vorganges";
            lc_tb_Name.TextSize = new System.Drawing.Size(127, 13);
            // 
            // lc_dateEditAnfangsdatum
            // 
            lc_dateEditAnfangsdatum.Control = dateEditAnfangsdatum;
            lc_dateEditAnfangsdatum.CustomizationFormText = "Anfangsdatum";
            lc_dateEditAnfangsdatum.Location = new System.Drawing.Point(0, 24);
            lc_dateEditAnfangsdatum.Name = "lc_dateEditAnfangsdatum";
            lc_dateEditAnfangsdatum.Size = new System.Drawing.Size(299, 24);
            lc_dateEditAnfangsdatum.Text = "Anfangsdatum";
            lc_dateEditAnfangsdatum.TextSize = new System.Drawing.Size(127, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = but_Anlegen;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(0, 191);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(299, 26);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 168);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(299, 23);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_cb_Einheit
            // 
            lc_cb_Einheit.Control = cb_Einheit;
            lc_cb_Einheit.CustomizationFormText = "Einheit";
            lc_cb_Einheit.Location = new System.Drawing.Point(0, 144);
            lc_cb_Einheit.Name = "lc_cb_Einheit";
            lc_cb_Einheit.Size = new System.Drawing.Size(299, 24);
            lc_cb_Einheit.Text = "Einheit";
            lc_cb_Einheit.TextSize = new System.Drawing.Size(127, 13);
            // 
            // lc_cb_Aktivitaet
            // 
            lc_cb_Aktivitaet.Control = cb_Aktivitaet;
            lc_cb_Aktivitaet.CustomizationFormText = "Aktivitäts-Typ";
            lc_cb_Aktivitaet.Location = new System.Drawing.Point(0, 120);
            lc_cb_Aktivitaet.Name = "lc_cb_Aktivitaet";
            lc_cb_Aktivitaet.Size = new System.Drawing.Size(299, 24);
            lc_cb_Aktivitaet.Text = "Aktivitäts-Typ";
            lc_cb_Aktivitaet.TextSize = new System.Drawing.Size(127, 13);
            // 
            // lc_textEditZeitversatz
            // 
            lc_textEditZeitversatz.Control = textEditZeitversatz;
            lc_textEditZeitversatz.CustomizationFormText = "Zeitversatz";
            lc_textEditZeitversatz.Location = new System.Drawing.Point(0, 72);
            lc_textEditZeitversatz.Name = "layoutControlItem3";
            lc_textEditZeitversatz.Size = new System.Drawing.Size(299, 24);
            lc_textEditZeitversatz.Text = "Zeitversatz";
            lc_textEditZeitversatz.TextSize = new System.Drawing.Size(127, 13);
            // 
            // lc_cb_GlobalStartType
            // 
            lc_cb_GlobalStartType.Control = cb_StartType;
            lc_cb_GlobalStartType.CustomizationFormText = "Anfangsmöglichkeiten";
            lc_cb_GlobalStartType.Location = new System.Drawing.Point(0, 48);
            lc_cb_GlobalStartType.Name = "lc_cb_GlobalStartType";
            lc_cb_GlobalStartType.Size = new System.Drawing.Size(299, 24);
            lc_cb_GlobalStartType.Text = "Anfangsmöglichkeiten";
            lc_cb_GlobalStartType.TextSize = new System.Drawing.Size(127, 13);
            // 
            // lc_textEditBearbeitungsdauerTage
            // 
            lc_textEditBearbeitungsdauerTage.Control = textEditBearbeitungsdauerTage;
            lc_textEditBearbeitungsdauerTage.CustomizationFormText = "Bearbeitungsdauer";
            lc_textEditBearbeitungsdauerTage.Location = new System.Drawing.Point(0, 96);
            lc_textEditBearbeitungsdauerTage.Name = "lc_textEditBearbeitungsdauerTage";
            lc_textEditBearbeitungsdauerTage.Size = new System.Drawing.Size(299, 24);
            lc_textEditBearbeitungsdauerTage.Text = "Bearbeitungsdauer";
            lc_textEditBearbeitungsdauerTage.TextSize = new System.Drawing.Size(127, 13);
            // 
            // xctrlDefineVorgang
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl);
            Name = "xctrlDefineVorgang";
            Size = new System.Drawing.Size(319, 237);
            Load += xctrlDefineVorgang_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEditZeitversatz.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditBearbeitungsdauerTage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cb_Aktivitaet.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cb_Einheit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cb_StartType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditAnfangsdatum.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditAnfangsdatum.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tb_Name.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_tb_Name).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_dateEditAnfangsdatum).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_cb_Einheit).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_cb_Aktivitaet).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditZeitversatz).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_cb_GlobalStartType).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_textEditBearbeitungsdauerTage).EndInit();
            ResumeLayout(false);
        }  

        /// <summary>
        /// Designer-created controls. lc_textEditZeitversatz is also toggled at runtime by
        /// setControlStates.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Anlegen;
        private DevExpress.XtraEditors.DateEdit dateEditAnfangsdatum;
        private DevExpress.XtraEditors.TextEdit tb_Name;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_Name;
        private DevExpress.XtraLayout.LayoutControlItem lc_dateEditAnfangsdatum;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ComboBoxEdit cb_StartType;
        private DevExpress.XtraLayout.LayoutControlItem lc_cb_GlobalStartType;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Einheit;
        private DevExpress.XtraLayout.LayoutControlItem lc_cb_Einheit;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Aktivitaet;
        private DevExpress.XtraLayout.LayoutControlItem lc_cb_Aktivitaet;
        private DevExpress.XtraEditors.TextEdit textEditBearbeitungsdauerTage;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBearbeitungsdauerTage;
        private DevExpress.XtraEditors.TextEdit textEditZeitversatz;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditZeitversatz;
    }

}
