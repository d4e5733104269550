/*
 * Edits one lane of an axis. The constructor loads the axis's width and crossfall definitions into
 * two pick-only combo boxes, and iniControl can preselect a name and entries. OK copies the
 * choices into Trackname, TrackWidth and TrackSlope and then sets the hosting form's DialogResult.
 * These properties are written only when OK passes, so callers should read them only after an OK
 * result.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace lorsaTra.easyAM.Pavement3D_Controls
{
    /// <summary>
    /// Defines a lane of a pavement: its name and one of the axis's width and crossfall
    /// definitions. OK (with all three given) and Cancel set the hosting form's result.
    /// </summary>
    public class xCtrlTrackDef : DevExpress.XtraEditors.XtraUserControl
    {
        private LayoutControl layoutControlTrackDef;
        private LayoutControlGroup layoutControlGroupTrackDef;
        private TextEdit textEditTrackname;
        private ComboBoxEdit comboTrackWidth;
        private ComboBoxEdit comboTrackSlope;
        private SimpleButton butOK;
        private SimpleButton butCancel;

        public xCtrlTrackDef(AchsManager.Data.AxisObject axisObject1)
        {
            InitializeComponent();
            // The objects themselves are added, so each combo shows the item's ToString and
            // SelectedItem returns that same instance.
            foreach (AchsManager.Data.AxisTrackWidth width in axisObject1.axisTrackWidths)
            {
                comboTrackWidth.Properties.Items.Add(width);
            }
            foreach (AchsManager.Data.AxisTrackSlope slope in axisObject1.axisTrackSlopes)
            {
                comboTrackSlope.Properties.Items.Add(slope);
            }
        }

        public void iniControl(string string1)
        {
            textEditTrackname.Text = string1;
        }

        public void iniControl(string string1, AchsManager.Data.AxisTrackSlope axisTrackSlope2, AchsManager.Data.AxisTrackWidth axisTrackWidth3)
        {
            // Call this after the constructor, so the entries to preselect are already in the
            // lists.
            iniControl(string1);
            comboTrackSlope.SelectedItem = axisTrackSlope2;
            comboTrackWidth.SelectedItem = axisTrackWidth3;
        }

        public string Trackname { get; set; }

        public AchsManager.Data.AxisTrackSlope TrackSlope { get; set; }

        public AchsManager.Data.AxisTrackWidth TrackWidth { get; set; }

        private void butOK_Click(object sender, EventArgs e)
        {
            // Checking stops at the first missing field and focuses it without any message; a name
            // of only blanks counts as missing.
            if (textEditTrackname.Text.Trim() == "")
            {
                _ = textEditTrackname.Focus();
                return;
            }
            // The type check also fails when nothing is selected, because SelectedItem is then
            // null.
            if (!(comboTrackWidth.SelectedItem is AchsManager.Data.AxisTrackWidth))
            {
                _ = comboTrackWidth.Focus();
                return;
            }
            if (!(comboTrackSlope.SelectedItem is AchsManager.Data.AxisTrackSlope))
            {
                _ = comboTrackSlope.Focus();
                return;
            }
            // The values are written only after all three checks pass, so a rejected OK leaves
            // earlier values unchanged.
            Trackname = textEditTrackname.Text.Trim();
            TrackWidth = (AchsManager.Data.AxisTrackWidth)comboTrackWidth.SelectedItem;
            TrackSlope = (AchsManager.Data.AxisTrackSlope)comboTrackSlope.SelectedItem;
            // On a form shown with ShowDialog, setting DialogResult closes it.
            ParentForm.DialogResult = DialogResult.OK;
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            ParentForm.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// DisableTextEditor makes both combos pick-only, so SelectedItem is always one of the
        /// loaded definitions or null.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControlTrackDef = new LayoutControl();
            layoutControlGroupTrackDef = new LayoutControlGroup();
            textEditTrackname = new TextEdit();
            comboTrackWidth = new ComboBoxEdit();
            comboTrackSlope = new ComboBoxEdit();
            butOK = new SimpleButton();
            butCancel = new SimpleButton();
            layoutControlTrackDef.BeginInit();
            layoutControlTrackDef.SuspendLayout();
            SuspendLayout();
            layoutControlTrackDef.Dock = DockStyle.Fill;
            layoutControlTrackDef.Name = "layoutControlTrackDef";
            layoutControlTrackDef.Root = layoutControlGroupTrackDef;
            layoutControlGroupTrackDef.GroupBordersVisible = false;
            layoutControlGroupTrackDef.Name = "layoutControlGroupTrackDef";
            layoutControlGroupTrackDef.TextVisible = false;
            textEditTrackname.Name = "textEditTrackname";
            comboTrackWidth.Name = "comboTrackWidth";
            comboTrackWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboTrackSlope.Name = "comboTrackSlope";
            comboTrackSlope.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            butOK.Name = "butOK";
            butOK.Text = "OK";
            butOK.Click += butOK_Click;
            butCancel.Name = "butCancel";
            butCancel.Text = "Abbrechen";
            butCancel.Click += butCancel_Click;
            layoutControlGroupTrackDef.AddItem("Name", textEditTrackname).Name = "layoutControlItemTrackname";
            layoutControlGroupTrackDef.AddItem("Spurbreite:", comboTrackWidth).Name = "layoutControlItemTrackWidth";
            layoutControlGroupTrackDef.AddItem("Querneigung", comboTrackSlope).Name = "layoutControlItemTrackSlope";
            LayoutControlItem itemOK = layoutControlGroupTrackDef.AddItem("", butOK);
            itemOK.Name = "layoutControlItemOK";
            itemOK.TextVisible = false;
            LayoutControlItem itemCancel = layoutControlGroupTrackDef.AddItem("", butCancel);
            itemCancel.Name = "layoutControlItemCancel";
            itemCancel.TextVisible = false;
            Controls.Add(layoutControlTrackDef);
            Name = "xCtrlTrackDef";
            Size = new System.Drawing.Size(360, 170);
            layoutControlTrackDef.EndInit();
            layoutControlTrackDef.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
