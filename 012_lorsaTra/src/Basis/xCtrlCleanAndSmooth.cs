/*
 * Removes chosen vertices from a named line. Both smoothing options start checked; on OK the
 * checked items are combined into one flags value, the line reports which vertex indices to drop,
 * and these are deleted in a single call. Redraw and node refresh run only when something was
 * removed. The host form closes afterwards, unless the line is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ixderen.LineDataFunctions;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Cleans the line of the line editor: the smoothing options checked remove its too-near
    /// vertices (RemoveDoublePoints) and the vertices on a straight line between their neighbours
    /// (RemoveStraightPoints), as the line's findPointsToRemove finds them.
    /// </summary>
    public class xCtrlCleanAndSmooth : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly torvaRel.CommonDataNamedLine currentLine;
        private CheckedListBoxControl checkedListBoxOptions;
        private SimpleButton simpleButtonOK;

        public xCtrlCleanAndSmooth(torvaRel.CommonDataNamedLine commonDataNamedLine1)
        {
            Name = "xCtrlCleanAndSmooth";
            currentLine = commonDataNamedLine1;
            // CheckOnClick lets one click toggle an option.
            checkedListBoxOptions = new CheckedListBoxControl { Name = "checkedListBoxOptions", Dock = DockStyle.Fill, CheckOnClick = true };
            checkedListBoxOptions.Items.Add(SmoothingOptions.RemoveDoublePoints, true);
            checkedListBoxOptions.Items.Add(SmoothingOptions.RemoveStraightPoints, true);
            simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Dock = DockStyle.Bottom, Height = 32 };
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok", true, 24, 24);
            simpleButtonOK.Click += simpleButtonOK_Click;
            Controls.Add(checkedListBoxOptions);
            Controls.Add(simpleButtonOK);
            Size = new System.Drawing.Size(250, 120);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // A null line returns before CloseForm, so the form stays open.
            if (currentLine == null)
                return;
            // Checked values are OR-ed starting from None. With both checked, both flags are set;
            // with none checked, both flags passed below are false.
            SmoothingOptions options = checkedListBoxOptions.CheckedIndices
                .Select(i => (SmoothingOptions)checkedListBoxOptions.Items[i].Value).Aggregate(SmoothingOptions.None, (a, b) => a | b);
            HashSet<int> toRemove = currentLine.findPointsToRemove(options.HasFlag(SmoothingOptions.RemoveDoublePoints), options.HasFlag(SmoothingOptions.RemoveStraightPoints));
            if (toRemove.Count > 0)
            {
                currentLine.deleteByIndex(toRemove);
                // Without a parent line group only the project nodes are refreshed.
                currentLine.ParentLinegroup?.GetDrawDataBuffer().Redraw();
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            }
            garvotorForm.CloseForm(this);
        }
    }
}
