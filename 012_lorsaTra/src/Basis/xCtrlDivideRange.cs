using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Divides the line space of an OZ: its block ends at the line chosen, and the lines after it
    /// up to the old end line go to the OZ chosen from the other OZ in use.
    /// </summary>
    public class xCtrlDivideRange : DevExpress.XtraEditors.XtraUserControl
    {
        private SpinEdit spinEditDivide;
        private ComboBoxEdit comboBoxEditPos;
        private SimpleButton butOK;

        /// <param name="string1">The OZ whose line space is divided.</param>
        /// <param name="int2">The number of lines of its block (end line less start line).</param>
        /// <param name="int3">The end line of its block.</param>
        public xCtrlDivideRange(string string1, int int2, int int3)
        {
            Name = "xCtrlDivideRange";
            spinEditDivide = new SpinEdit { Name = "spinEditDivide", Dock = DockStyle.Top };
            spinEditDivide.Properties.IsFloatValue = false;
            // Both parts keep at least one line.
            spinEditDivide.Properties.MinValue = int3 - int2;
            spinEditDivide.Properties.MaxValue = int3 - 1;
            spinEditDivide.Value = int3 - int2 + int2 / 2;
            comboBoxEditPos = new ComboBoxEdit { Name = "comboBoxEditPos", Dock = DockStyle.Top };
            comboBoxEditPos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditPos.Properties.Items.AddRange(caltaBex.projectManagermentInterface._Instance.getUsedOZList().Distinct().Where(oz => oz != string1).ToArray());
            butOK = new SimpleButton { Name = "butOK", Dock = DockStyle.Bottom, Height = 32 };
            butOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok", true, 24, 24);
            butOK.Click += butOK_Click;
            Controls.Add(comboBoxEditPos);
            Controls.Add(spinEditDivide);
            Controls.Add(butOK);
            Size = new System.Drawing.Size(250, 100);
        }

        public int DivideNumber { get; set; }

        /// <summary>
        /// Read by the caller after the dialog; only OK with an OZ chosen sets it to false.
        /// </summary>
        public bool IsCanceled { get; set; } = true;

        public string selectedPos { get; set; }

        private void butOK_Click(object sender, EventArgs e)
        {
            if (comboBoxEditPos.SelectedIndex < 0)
                return;
            DivideNumber = (int)spinEditDivide.Value;
            selectedPos = comboBoxEditPos.SelectedItem.ToString();
            IsCanceled = false;
            garvotorForm.CloseForm(this);
        }
    }
}
