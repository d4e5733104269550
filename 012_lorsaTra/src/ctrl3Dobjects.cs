using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using fennoNor;
using WeldeLin;

namespace lorsaTra
{
    /// <summary>
    /// The visibility page of the sewer navigation: how the sewer net draws its 3D objects
    /// (the net's draw3DType). A new choice rebuilds the 3D representation of the manholes and
    /// pipes and redraws the net.
    /// </summary>
    public class ctrl3Dobjects : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly RadioGroup radioGroup3DType = new RadioGroup { Name = "radioGroup3DType", Dock = DockStyle.Fill };

        public ctrl3Dobjects()
        {
            Name = "ctrl3Dobjects";
            Controls.Add(radioGroup3DType);
            foreach (draw3DTypes type in Enum.GetValues(typeof(draw3DTypes)))
            {
                radioGroup3DType.Properties.Items.Add(new RadioGroupItem(type, type.GetDescription()));
            }
            radioGroup3DType.EditValue = WeldeLin.WeldeLin.Get().draw3DType;
            radioGroup3DType.EditValueChanged += radioGroup3DType_EditValueChanged;
        }

        private void radioGroup3DType_EditValueChanged(object sender, EventArgs e)
        {
            WeldeLin.WeldeLin net = WeldeLin.WeldeLin.Get();
            draw3DTypes previous = net.draw3DType;
            net.draw3DType = (draw3DTypes)radioGroup3DType.EditValue;
            // Rebuilds nothing when the type did not change.
            net.Refresh3DRepresentation(previous);
            net.refreshDrawing();
        }
    }
}
