/*
 * Lists the horizons from the module interface followed by the project's volume cuts as checkable
 * entries and pre-checks those held by CurrentCutDef. The Load handler reads CurrentCutDef, so it
 * must be set before the control is shown for the name and checks to be filled in. OK copies the
 * name and the checked entries into the public properties and clears IsCancelled before closing
 * the parent form. Cancel closes without touching them, so callers should test IsCancelled before
 * reading the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using bridaVik;
using bridaVik.DataStructures;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace lorsaTra
{
    /// <summary>
    /// Objects of a cut definition: its name and the horizons and volume cuts of the project that
    /// it cuts; a given cut definition (CurrentCutDef) fills in its name and objects. OK takes the
    /// choice, Cancel leaves IsCancelled set.
    /// </summary>
    public class xctrlEasyDGMObjectSelection : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly TextEdit textEditName = new TextEdit { Name = "textEditName", Dock = DockStyle.Top };
        private readonly CheckedListBoxControl checkedListBoxControlObjects = new CheckedListBoxControl { Name = "checkedListBoxControlObjects", Dock = DockStyle.Fill };
        private readonly SimpleButton but_Select = new SimpleButton { Name = "but_Select", Dock = DockStyle.Bottom };
        private readonly SimpleButton but_Cancel = new SimpleButton { Name = "but_Cancel", Dock = DockStyle.Bottom };

        public xctrlEasyDGMObjectSelection()
        {
            Name = "xctrlEasyDGMObjectSelection";
            Size = new System.Drawing.Size(350, 300);
            // Only the OK handler clears this, so any other way of closing leaves the control
            // marked as cancelled.
            IsCancelled = true;
            // Starts as an empty list, so reading it after a cancel gives no entries rather than
            // null.
            UserSelectionList = new List<dgmSelectionBase>();
            Controls.Add(checkedListBoxControlObjects);
            Controls.Add(textEditName);
            Controls.Add(but_Cancel);
            Controls.Add(but_Select);
            but_Select.Click += but_Select_Click;
            but_Cancel.Click += (s, e) => SurfaceManagement.Functions.CloseParentForm(this, true);
            Load += xctrlEasyDGMObjectSelection_Load;
            but_Select.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("SolviNo.BasicRenderSurface.bSetze_aktiv.png", true, 24, 24);
            but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("SolviNo.BasicRenderSurface.bClose.png", true, 24, 24);
        }

        public dgmProfileCutDefinition CurrentCutDef { get; set; }

        public bool IsCancelled { get; set; }

        public string UserDefinedName { get; set; }

        public IEnumerable<dgmSelectionBase> UserSelectionList { get; set; }

        private void xctrlEasyDGMObjectSelection_Load(object sender, EventArgs e)
        {
            var objects = dgmModuleInterface._Instance.GetHorizonList().Cast<object>().Concat(dgmProjectData._Instance.VolumeCutList);
            // Without a cut definition nothing is pre-checked; with one, an entry is checked when
            // its object equals one of the definition's selected objects under Contains.
            var chosen = CurrentCutDef?.CutObjectList.Select(s => s.SelectedObject).ToList() ?? new List<object>();
            foreach (object obj in objects)
            {
                checkedListBoxControlObjects.Items.Add(new dgmSelectionBase(obj), chosen.Contains(obj));
            }
            // An existing definition's name is offered for editing, and a new one starts with an
            // empty name.
            textEditName.Text = CurrentCutDef?.Name ?? "";
        }

        private void but_Select_Click(object sender, EventArgs e)
        {
            UserDefinedName = textEditName.Text;
            // Only checked entries are kept, in list order, and they are unwrapped back to
            // dgmSelectionBase; with none checked the result is an empty list.
            UserSelectionList = checkedListBoxControlObjects.CheckedItems.Cast<CheckedListBoxItem>().Select(i => (dgmSelectionBase)i.Value).ToList();
            IsCancelled = false;
            SurfaceManagement.Functions.CloseParentForm(this, false);
        }
    }
}
