using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using lorlaZa;
using zendaZa;

namespace lorsaTra
{
    /// <summary>
    /// View of the 3D line viewer (clsViewLines3D) in a graphic of its own: the data its caller
    /// handed to the viewer, seen from the horizontal and vertical angle of the two bars (degrees).
    /// iniGraphic connects the graphic once the hosting form is shown, then draws.
    /// </summary>
    public class xCtrlView3DLine : DevExpress.XtraEditors.XtraUserControl
    {
        readonly graphicControl2D graphicControl2D = new graphicControl2D { Name = "graphicControl2D", Dock = DockStyle.Fill };
        readonly TrackBarControl trackBarHorizontal = new TrackBarControl { Name = "trackBarHorizontal", Dock = DockStyle.Bottom };
        readonly TrackBarControl trackBarVertical = new TrackBarControl { Name = "trackBarVertical", Dock = DockStyle.Bottom };
        graphicDataSourceModule _GI;

        public xCtrlView3DLine(object object1)
        {
            Name = "xCtrlView3DLine";
            Size = new System.Drawing.Size(800, 600);
            trackBarHorizontal.Properties.Minimum = 0;
            trackBarHorizontal.Properties.Maximum = 360;
            trackBarVertical.Properties.Minimum = -90;
            trackBarVertical.Properties.Maximum = 90;
            // The viewer's own starting view looks down at 45°.
            trackBarVertical.Value = 45;
            trackBarHorizontal.EditValueChanged += (s, e) => DrawView();
            trackBarVertical.EditValueChanged += (s, e) => DrawView();
            Controls.Add(graphicControl2D);
            Controls.Add(trackBarVertical);
            Controls.Add(trackBarHorizontal);
        }

        public xCtrlView3DLine(torvaRel.CommonDataLineGroupInternal commonDataLineGroupInternal1) : this((object)commonDataLineGroupInternal1)
        {
        }

        public void iniGraphic()
        {
            _GI = graphicControl2D.InitLocalGraphicModule();
            clsViewLines3D._Instance.setDisplayList(_GI.GL);
            DrawView();
            _GI.RedrawNew();
        }

        void DrawView()
        {
            if (_GI == null)
                return;
            clsViewLines3D._Instance.calculateView(trackBarHorizontal.Value * Math.PI / 180.0, trackBarVertical.Value * Math.PI / 180.0, true);
            clsViewLines3D._Instance.drawView();
            _GI.RedrawAll();
        }
    }
}
