/*
 * A dialog body that collects settings for a hand-over to a line store: a line group name, a
 * parallel offset, a top or bottom layer choice and an optional horizon type. The settings live in
 * static fields, so they outlast the control and are shown again on the next Load. Load copies the
 * statics into the editors, and each change handler writes its editor's value straight back, so
 * edits are already stored when either button closes the parent form. Execute closes it only once
 * a line group name is set.
 */
using DevExpress.XtraEditors.Controls;
using calvaTec.FunctionsExport;
using caltaBex;
using fennoNor;
using garvotor_Imagemanagement;
using static zendeRa.lineSegment;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.easyGM
{
    public partial class xctrlEasyGMUebergabeNachLinienspeicher : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Built in setDataBase before Load, which relies on it to map the stored horizon type back
        /// to a combo item.
        /// </summary>
        OwnEnumValues _enumCollection;

        public xctrlEasyGMUebergabeNachLinienspeicher()
        {
            InitializeComponent();
            // setDataBase must run here, before Load, so the horizon combo already holds its items
            // when Load picks an index.
            setIcons();
            setDataBase();
        }

        /// <summary>
        /// An empty name means no group is chosen, and Execute refuses to close while it stays
        /// empty.
        /// </summary>
        public static string linegroupName = "";
        public static double parallelOffset = 0.001;
        public static gmExportToDGM.EnumUebergabeNachDGMSchichtenWahl schicht = gmExportToDGM.EnumUebergabeNachDGMSchichtenWahl.obersteSchicht;
        /// <summary>
        /// Null stands for the "&lt;Keine Auswahl&gt;" entry at index 0.
        /// </summary>
        public static GARVOTOR_horizonType? horizonType = null;

        private void setIcons()
        {
            but_Ausfuehren.ImageOptions.Image = Management._Instance.GetImage("DialogOk", true, 24, 24);
            but_Abbrechen.ImageOptions.Image = Management._Instance.GetImage("DialogCancel", true, 24, 24);
        }

        private void setDataBase()
        {
            _enumCollection = new OwnEnumValues(typeof(GARVOTOR_horizonType));
            // The placeholder takes index 0, so the enum items start at index 1, which is why the
            // change handler treats only indices above 0 as a type.
            comboBoxEdit_HorizontTyp.Properties.Items.Add("<Keine Auswahl>");
            comboBoxEdit_HorizontTyp.Properties.Items.AddRange(_enumCollection.EnumValues);
        }

        private void xctrlEasyGMUebergabeNachLinienspeicher_Load(object sender, EventArgs e)
        {
            this.comboBoxEditLiniengruppe.Properties.Items.AddRange(projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList.ToArray());
            var lg = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName(linegroupName);
            int ind = this.comboBoxEditLiniengruppe.Properties.Items.IndexOf(lg);
            // If no stored group matches, the name stays as free text in the editor instead of a
            // selection.
            if (ind >= 0) this.comboBoxEditLiniengruppe.SelectedIndex = ind;
            else
                comboBoxEditLiniengruppe.Text = linegroupName;

            this.textEditParallelversatz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditParallelversatz.Properties.Mask.EditMask = "#,##0.###############";
            this.textEditParallelversatz.Properties.Mask.UseMaskAsDisplayFormat = true;
            // The mask is set before the text, so the stored offset is shown in the numeric
            // format.
            textEditParallelversatz.Text = parallelOffset.ToString();

            // Any layer other than obersteSchicht selects the second option.
            if (schicht == gmExportToDGM.EnumUebergabeNachDGMSchichtenWahl.obersteSchicht)
                this.radioGroup1.SelectedIndex = 0;
            else
                this.radioGroup1.SelectedIndex = 1;

            if (horizonType != null)
            {
                // If no enum item matches the stored value, the index comes out as -1, and the
                // code below falls back to the placeholder.
                comboBoxEdit_HorizontTyp.SelectedIndex = comboBoxEdit_HorizontTyp.Properties.Items.IndexOf(_enumCollection.EnumValues.Find(x => (GARVOTOR_horizonType)x.EnumerationValue == horizonType.Value));
                if (comboBoxEdit_HorizontTyp.SelectedIndex == -1)
                {
                    comboBoxEdit_HorizontTyp.SelectedIndex = 0;
                    horizonType = null;
                }
            }
            else
                comboBoxEdit_HorizontTyp.SelectedIndex = 0;
        }

        private void but_Ausfuehren_Click(object sender, EventArgs e)
        {
            // Checks the static, which the line group editor keeps current on every change, rather
            // than reading the editor.
            if (linegroupName == "")
            {
                comboBoxEditLiniengruppe.ErrorText = "Bitte geben Sie eine Liniengruppe an!";
                comboBoxEditLiniengruppe.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                return;
            }
            SurfaceManagement.Functions.CloseParentForm(this,false); //Abort = false --> es wird nicht abgebrochen, d.h. Ok wird gedrückt
        }

        private void but_Abbrechen_Click(object sender, EventArgs e)
        {
            SurfaceManagement.Functions.CloseParentForm(this, true); ; //Abort = true --> es wird abgebrochen, d.h. Ok wird nicht gedrückt
        }

        private void comboBoxEditLiniengruppe_EditValueChanged(object sender, EventArgs e)
        {
            // Free text is accepted as well, so the name need not match an existing group.
            linegroupName = comboBoxEditLiniengruppe.Text;
            if (linegroupName != "")
                comboBoxEditLiniengruppe.ErrorText = "";
        }

        private void textEditParallelversatz_EditValueChanged(object sender, EventArgs e)
        {
            double value;
            // Text that does not parse leaves the previous offset in place.
            if (double.TryParse(textEditParallelversatz.Text, out value))
                parallelOffset = value;
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any index other than 0 or 1, such as -1 for no selection, leaves the layer choice
            // unchanged.
            if (this.radioGroup1.SelectedIndex == 0)
                schicht = gmExportToDGM.EnumUebergabeNachDGMSchichtenWahl.obersteSchicht;
            else if (this.radioGroup1.SelectedIndex == 1)
                schicht = gmExportToDGM.EnumUebergabeNachDGMSchichtenWahl.untersteSchicht;
        }

        private void comboBoxEdit_HorizontTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 (placeholder) and -1 (nothing selected) both give null.
            if (comboBoxEdit_HorizontTyp.SelectedIndex > 0)
                horizonType = (GARVOTOR_horizonType)((OwnEnumValue)comboBoxEdit_HorizontTyp.SelectedItem).EnumerationValue;
            else
                horizonType = null;
        }
    }
}
