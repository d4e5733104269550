using System;
using System.Windows.Forms;

namespace lorsaTra.easyAM.Pavement3D_Controls
{
    public class xCtrlTrackDef : DevExpress.XtraEditors.XtraUserControl
    {
        public xCtrlTrackDef(AchsManager.Data.AxisObject axisObject1)
        {
            Name = "xCtrlTrackDef";
        }

        public void iniControl(string string1)
        {
        }

        public void iniControl(string string1, AchsManager.Data.AxisTrackSlope axisTrackSlope2, AchsManager.Data.AxisTrackWidth axisTrackWidth3)
        {
        }

        public string Trackname { get; set; }

        public AchsManager.Data.AxisTrackSlope TrackSlope { get; set; }

        public AchsManager.Data.AxisTrackWidth TrackWidth { get; set; }
    }
}
