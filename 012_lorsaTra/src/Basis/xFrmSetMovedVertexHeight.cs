using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using fennoNor;
using ixderen.LineDataFunctions;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Asked when a moved line vertex is dropped on a point: whether the vertex keeps its height,
    /// takes the point's height or is linked to the point (the line edit's
    /// _VertexChangeHeightMode, which SetMovedVertexHeight applies).
    /// </summary>
    public class xFrmSetMovedVertexHeight : DevExpress.XtraEditors.XtraForm
    {
        private readonly RadioGroup radioGroupMode = new RadioGroup { Name = "radioGroupMode", Dock = DockStyle.Fill };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK", Dock = DockStyle.Bottom };

        public xFrmSetMovedVertexHeight()
        {
            Name = "xFrmSetMovedVertexHeight";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Size = new System.Drawing.Size(260, 150);
            Controls.Add(radioGroupMode);
            Controls.Add(simpleButtonOK);
            foreach (baseModuleLineEdit.VertexChangeHeightMode mode in Enum.GetValues(typeof(baseModuleLineEdit.VertexChangeHeightMode)))
            {
                radioGroupMode.Properties.Items.Add(new RadioGroupItem(mode, mode.GetDescription()));
            }
            radioGroupMode.EditValue = baseModuleLineEdit._Instance._VertexChangeHeightMode;
            AcceptButton = simpleButtonOK;
            simpleButtonOK.Click += simpleButtonOK_Click;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            baseModuleLineEdit._Instance._VertexChangeHeightMode = (baseModuleLineEdit.VertexChangeHeightMode)radioGroupMode.EditValue;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
