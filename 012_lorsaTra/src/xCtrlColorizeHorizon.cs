/*
 * Builds a stepped colour scheme for the current horizon and applies it, through one TC_Colorize
 * instance that holds both the mode and the step list. The mode combo lists every displayColorMode
 * value and writes the chosen one straight into the instance. Hinzufügen adds the spin value with
 * the picked colour, Löschen removes the selected step, and both then rebuild the list from
 * StepList. Einfärben first shows the slope range text for the horizon and then creates the
 * colours. Laden reads a scheme file and refreshes the list and the mode; Speichern writes the
 * current scheme.
 */
using System;
using System.Windows.Forms;
using bridaVik;
using briraVik.bridaVik.Tools;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// "Einfärben": colours the triangles of the current horizon by height or slope after a list
    /// of steps (each colour from its value up to the next), drawn into the module's temporary
    /// graphic by TC_Colorize. The steps and mode are saved to and loaded from a colour scheme
    /// file (*.ColorizeDef).
    /// </summary>
    public class xCtrlColorizeHorizon : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly TC_Colorize colorize = new TC_Colorize();
        private readonly ComboBoxEdit comboBoxEditMode = new ComboBoxEdit { Name = "comboBoxEditMode" };
        private readonly SpinEdit spinEditValue = new SpinEdit { Name = "spinEditValue" };
        private readonly ColorPickEdit colorPickEditColor = new ColorPickEdit { Name = "colorPickEditColor" };
        private readonly SimpleButton simpleButtonAdd = new SimpleButton { Name = "simpleButtonAdd", Text = "Hinzufügen" };
        private readonly ListBoxControl listBoxControlSteps = new ListBoxControl { Name = "listBoxControlSteps", Dock = DockStyle.Fill };
        private readonly SimpleButton simpleButtonDelete = new SimpleButton { Name = "simpleButtonDelete", Text = "Löschen" };
        private readonly LabelControl labelControlSlopeRange = new LabelControl { Name = "labelControlSlopeRange" };
        private readonly SimpleButton simpleButtonColorize = new SimpleButton { Name = "simpleButtonColorize", Text = "Einfärben" };
        private readonly SimpleButton simpleButtonLoad = new SimpleButton { Name = "simpleButtonLoad", Text = "Laden" };
        private readonly SimpleButton simpleButtonSave = new SimpleButton { Name = "simpleButtonSave", Text = "Speichern" };

        public xCtrlColorizeHorizon()
        {
            Name = "xCtrlColorizeHorizon";
            comboBoxEditMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (displayColorMode mode in Enum.GetValues(typeof(displayColorMode)))
                comboBoxEditMode.Properties.Items.Add(mode);
            // Starts on the instance's own mode, so the combo and colorize agree before any
            // change.
            comboBoxEditMode.SelectedItem = colorize.mode;
            spinEditValue.Properties.IsFloatValue = true;
            // The full decimal range lets negative values be entered as step values.
            spinEditValue.Properties.MinValue = decimal.MinValue;
            spinEditValue.Properties.MaxValue = decimal.MaxValue;

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 8 };
            table.Controls.Add(comboBoxEditMode, 0, 0);
            table.SetColumnSpan(comboBoxEditMode, 2);
            table.Controls.Add(spinEditValue, 0, 1);
            table.Controls.Add(colorPickEditColor, 1, 1);
            table.Controls.Add(simpleButtonAdd, 0, 2);
            table.Controls.Add(simpleButtonDelete, 1, 2);
            table.Controls.Add(listBoxControlSteps, 0, 3);
            table.SetColumnSpan(listBoxControlSteps, 2);
            table.RowStyles.Add(new RowStyle());
            table.Controls.Add(labelControlSlopeRange, 0, 4);
            table.SetColumnSpan(labelControlSlopeRange, 2);
            table.Controls.Add(simpleButtonColorize, 0, 5);
            table.SetColumnSpan(simpleButtonColorize, 2);
            table.Controls.Add(simpleButtonLoad, 0, 6);
            table.Controls.Add(simpleButtonSave, 1, 6);
            Controls.Add(table);

            // Keeps colorize.mode in step with the combo, also when FillSteps sets the combo after
            // a load.
            comboBoxEditMode.SelectedIndexChanged += (s, e) => colorize.mode = (displayColorMode)comboBoxEditMode.SelectedItem;
            simpleButtonAdd.Click += simpleButtonAdd_Click;
            simpleButtonDelete.Click += simpleButtonDelete_Click;
            simpleButtonColorize.Click += simpleButtonColorize_Click;
            simpleButtonLoad.Click += simpleButtonLoad_Click;
            simpleButtonSave.Click += simpleButtonSave_Click;
        }

        private void FillSteps()
        {
            // The list is cleared and refilled from StepList, so it shows the steps in StepList
            // order, not in the order they were entered.
            listBoxControlSteps.Items.Clear();
            foreach (ColorizeStep step in colorize.StepList)
                listBoxControlSteps.Items.Add(step);
            // The mode is selected again because readData may have changed it.
            comboBoxEditMode.SelectedItem = colorize.mode;
        }

        private void simpleButtonAdd_Click(object sender, EventArgs e)
        {
            // The decimal spin value is converted to double, and the list is rebuilt at once.
            colorize.addStep((double)spinEditValue.Value, colorPickEditColor.Color);
            FillSteps();
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            // Nothing is removed when no step is selected.
            if (listBoxControlSteps.SelectedItem is ColorizeStep step)
            {
                colorize.delStep(step);
                FillSteps();
            }
        }

        private void simpleButtonColorize_Click(object sender, EventArgs e)
        {
            // The colours need the current horizon and at least one step.
            if (!dgmModuleUI._Instance.TestCurrentHorizon() || colorize.StepList.Count == 0)
                return;
            // The label is filled before the colours are made, and both use the same current
            // horizon.
            labelControlSlopeRange.Text = colorize.getSlopeRange(dgmModuleUI._Instance.CurrentHorizon);
            colorize.createColors(dgmModuleUI._Instance.CurrentHorizon);
        }

        private void simpleButtonLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            // Description and pattern are both *.fileExt, so only scheme files are listed.
            d.Filter = "*." + TC_Colorize.fileExt + "|*." + TC_Colorize.fileExt;
            // An empty file name after OK is treated like a cancel.
            if (d.ShowDialog() != DialogResult.OK || d.FileName == "")
                return;
            colorize.readData(d.FileName);
            FillSteps();
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog d = new SaveFileDialog();
            // Uses the same filter as Laden, so both dialogs show the same files.
            d.Filter = "*." + TC_Colorize.fileExt + "|*." + TC_Colorize.fileExt;
            if (d.ShowDialog() != DialogResult.OK || d.FileName == "")
                return;
            colorize.saveData(d.FileName);
        }
    }
}
