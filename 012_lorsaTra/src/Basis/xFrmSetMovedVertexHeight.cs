using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using fennoNor;
using ixderen.LineDataFunctions;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Asked when a moved vertex is dropped on a point: whether it keeps its height, takes the
    /// point's height or is linked to it. OK sets the line edit's mode, which the move then reads.
    /// </summary>
    public class xFrmSetMovedVertexHeight : DevExpress.XtraEditors.XtraForm
    {
        private RadioGroup radioGroupMode;
        private SimpleButton simpleButtonOK;

        public xFrmSetMovedVertexHeight()
        {
            InitializeComponent();
            foreach (baseModuleLineEdit.VertexChangeHeightMode mode in Enum.GetValues(typeof(baseModuleLineEdit.VertexChangeHeightMode)))
            {
                radioGroupMode.Properties.Items.Add(new RadioGroupItem(mode, mode.GetDescription()));
            }
            radioGroupMode.EditValue = baseModuleLineEdit._Instance._VertexChangeHeightMode;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (radioGroupMode.EditValue is baseModuleLineEdit.VertexChangeHeightMode mode)
            {
                baseModuleLineEdit._Instance._VertexChangeHeightMode = mode;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            radioGroupMode = new RadioGroup { Name = "radioGroupMode", Dock = DockStyle.Fill };
            simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK", Dock = DockStyle.Bottom };
            simpleButtonOK.Click += simpleButtonOK_Click;
            Controls.Add(radioGroupMode);
            Controls.Add(simpleButtonOK);
            AcceptButton = simpleButtonOK;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new System.Drawing.Size(260, 120);
            Name = "xFrmSetMovedVertexHeight";
        }
    }
}
