/*
 * Shows the caller's poylgonDataGroup objects. Selecting a group loads its slope, working space
 * and colour into the editors, and any edit writes all three straight back into that group. The
 * objects are shared with the caller, so edits take effect even if the window is closed without
 * OK; OK only sets DialogResult. isFilling keeps the loading step from firing the write-back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeometrieManager;

namespace lorsaTra
{
    /// <summary>
    /// Lists the groups of pit lines found below the main outline; the slope, working space and
    /// colour entered for the group picked are the ones its pits are created with.
    /// </summary>
    public class xFrmPitGroups : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the same list reference the caller passed, so the list shows the caller's own
        /// objects.
        /// </summary>
        private readonly List<poylgonDataGroup> groups;
        private ListBoxControl listBoxControlGroups;
        private SpinEdit spinEditSlope;
        private SpinEdit spinEditWorkspace;
        private ColorPickEdit colorPickEditGroup;
        private SimpleButton simpleButtonOK;
        private bool isFilling;

        public xFrmPitGroups(ref System.Collections.Generic.List<GeometrieManager.poylgonDataGroup> list1)
        {
            Name = "xFrmPitGroups";
            groups = list1;
            listBoxControlGroups = new ListBoxControl { Name = "listBoxControlGroups", Dock = DockStyle.Fill };
            spinEditSlope = new SpinEdit { Name = "spinEditSlope", Dock = DockStyle.Bottom };
            spinEditWorkspace = new SpinEdit { Name = "spinEditWorkspace", Dock = DockStyle.Bottom };
            // Working space steps by 0.1, while slope keeps the editor's default increment.
            spinEditWorkspace.Properties.Increment = 0.1m;
            colorPickEditGroup = new ColorPickEdit { Name = "colorPickEditGroup", Dock = DockStyle.Bottom };
            simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Dock = DockStyle.Bottom, Height = 32 };
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok", true, 24, 24);
            // The fill list is added first and the bottom-docked controls after it. Docking places
            // the last-added control first, so OK sits at the very bottom, with colour, working
            // space and slope stacked above it, and the list fills the rest.
            Controls.Add(listBoxControlGroups);
            Controls.Add(spinEditSlope);
            Controls.Add(spinEditWorkspace);
            Controls.Add(colorPickEditGroup);
            Controls.Add(simpleButtonOK);
            ClientSize = new System.Drawing.Size(350, 300);
            StartPosition = FormStartPosition.CenterParent;

            foreach (poylgonDataGroup group in groups)
                listBoxControlGroups.Items.Add(group);
            listBoxControlGroups.SelectedIndexChanged += listBoxControlGroups_SelectedIndexChanged;
            spinEditSlope.EditValueChanged += groupValueChanged;
            spinEditWorkspace.EditValueChanged += groupValueChanged;
            colorPickEditGroup.EditValueChanged += groupValueChanged;
            simpleButtonOK.Click += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            // This runs after the handlers are subscribed, so selecting index 0 fills the editors
            // for the first group. Without a group the editors keep their defaults.
            if (groups.Count > 0)
                listBoxControlGroups.SelectedIndex = 0;
        }

        private poylgonDataGroup SelectedGroup => listBoxControlGroups.SelectedItem as poylgonDataGroup;

        private void listBoxControlGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedGroup == null)
                return;
            isFilling = true;
            // Casting a double to decimal throws OverflowException for NaN or values outside the
            // decimal range.
            spinEditSlope.Value = (decimal)SelectedGroup.defaultSlope;
            spinEditWorkspace.Value = (decimal)SelectedGroup.defaultWorkspace;
            colorPickEditGroup.Color = SelectedGroup.mxColor;
            isFilling = false;
        }

        private void groupValueChanged(object sender, EventArgs e)
        {
            // Without the isFilling check, setting the slope at load time would fire this handler.
            // It would then write the old working space and colour into the newly selected group
            // before those editors were loaded.
            if (isFilling || SelectedGroup == null)
                return;
            // All three values are written on any single change, since each reflects the current
            // editor state.
            SelectedGroup.defaultSlope = (double)spinEditSlope.Value;
            SelectedGroup.defaultWorkspace = (double)spinEditWorkspace.Value;
            SelectedGroup.mxColor = colorPickEditGroup.Color;
            // The list shows slope and working space in its text.
            listBoxControlGroups.Refresh();
        }
    }
}
