/*
 * Builds its editors in code and prefills them from the current horizon and the master project's
 * line groups. OK checks the current horizon and the numbers, then creates the contour lines at
 * the distance. It labels them with the text height and places the same list on the horizon's CAD
 * layer. If a group name is given, it also puts the list into that line group. It then refreshes
 * the project's buffered nodes and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using bridaVik;
using bridaVik.Contourlines;
using DevExpress.XtraEditors;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// Contour lines of the current horizon saved permanently: the contour lines at the entered
    /// distance, labelled with the entered text height, go onto the horizon's contour CAD layer in
    /// the chosen line and text colours, and into the line group whose name is entered, if one is.
    /// </summary>
    public class xCtrlSaveContour : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly TextEdit textEditDistance = new TextEdit { Name = "textEditDistance", Dock = DockStyle.Top };
        private readonly TextEdit textEditTextHeight = new TextEdit { Name = "textEditTextHeight", Dock = DockStyle.Top };
        private readonly ColorEdit colorEditLine = new ColorEdit { Name = "colorEditLine", Dock = DockStyle.Top };
        private readonly ColorEdit colorEditText = new ColorEdit { Name = "colorEditText", Dock = DockStyle.Top };
        private readonly ComboBoxEdit comboBoxEditLinegroup = new ComboBoxEdit { Name = "comboBoxEditLinegroup", Dock = DockStyle.Top };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK", Dock = DockStyle.Bottom };

        public xCtrlSaveContour()
        {
            Name = "xCtrlSaveContour";
            Size = new System.Drawing.Size(250, 290);
            // Later Dock Top controls sit above earlier ones, so the array runs bottom to top.
            // Prefix stripping gives label texts such as "Linegroup" from "comboBoxEditLinegroup"
            // and "TextHeight" from "textEditTextHeight".
            foreach (Control edit in new Control[] { comboBoxEditLinegroup, colorEditText, colorEditLine, textEditTextHeight, textEditDistance })
            {
                Controls.Add(edit);
                Controls.Add(new LabelControl { Text = edit.Name.Substring(edit is ColorEdit ? "colorEdit".Length : edit is ComboBoxEdit ? "comboBoxEdit".Length : "textEdit".Length), Dock = DockStyle.Top });
            }
            Controls.Add(simpleButtonOK);
            var dgm = dgmModuleUI._Instance.CurrentHorizon;
            // The distance defaults to the horizon's own contour line interval. Both colours
            // default to its triangle colour.
            textEditDistance.EditValue = dgm.InternalPropertyData.ContourLineDelta;
            // The default text height is whatever a newly built garvotorContourLine carries.
            textEditTextHeight.EditValue = new garvotorContourLine(0).textHeight;
            colorEditLine.Color = dgm.InternalPropertyData.TriangleColor;
            colorEditText.Color = dgm.InternalPropertyData.TriangleColor;
            // A new line group's name may be typed.
            comboBoxEditLinegroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // Only the group names are listed, so the combo's text alone selects or names the
            // target group.
            foreach (torvaRel.CommonDataLineGroupInternal group in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                comboBoxEditLinegroup.Properties.Items.Add(group.Name);
            }
            simpleButtonOK.Click += simpleButtonOK_Click;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            var dgm = dgmModuleUI._Instance.CurrentHorizon;
            // Only the distance must be positive; the text height just has to parse. A bad value
            // leaves the form open without a message.
            if (dgm == null || !double.TryParse(textEditDistance.Text, out double distance) || distance <= 0 || !double.TryParse(textEditTextHeight.Text, out double textHeight))
            {
                return;
            }
            List<garvotorContourLine> contours = TC_dgmContourLines.createContourLines(dgm, distance);
            // The labels are set on the same list that the CAD layer and the line group receive
            // next.
            TC_dgmContourLines.SetContourText(contours, textHeight);
            TC_dgmContourLines.addToCADLayer(dgm, contours, colorEditLine.Color, colorEditText.Color);
            // An empty combo text skips the line group; any non-empty text, even a blank one, goes
            // through the lookup by name.
            if (comboBoxEditLinegroup.Text.Length > 0)
            {
                TC_dgmContourLines.addToLineGroup(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(comboBoxEditLinegroup.Text), contours);
            }
            // The project's buffered nodes are refreshed after both additions, so the new layer
            // content and group members are picked up once.
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            garvotorForm.CloseForm(this);
        }
    }
}
