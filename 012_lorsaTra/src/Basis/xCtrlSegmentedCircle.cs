/*
 * The segment count is kept between 3 and 3600 and defaults to 36; the radius defaults to 1. The
 * button picks a point. Only if the pick succeeded and a current line group exists is the circle
 * built there at z = 0 and added to the group's line list. The group is then redrawn, the
 * project's nodes are refreshed and the line group display is reloaded.
 */
using System;
using System.Windows.Forms;
using caltaBex;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using garvotor_Imagemanagement;
using GeometrieManager;
using zendaZa.ixderen.LineDataFunctions;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Puts a circle round the centre picked in the graphic into the current line group, as a
    /// closed line of the given number of vertices starting at the given angle.
    /// </summary>
    public class xCtrlSegmentedCircle : DevExpress.XtraEditors.XtraUserControl
    {
        private LayoutControl layoutControl1;
        private SpinEdit spinEditRadius;
        private SpinEdit spinEditSegmente;
        private SpinEdit spinEditStartwinkel;
        private SimpleButton simpleButtonMittelpunkt;

        public xCtrlSegmentedCircle()
        {
            InitializeComponent();
            simpleButtonMittelpunkt.ImageOptions.Image = Management._Instance.GetImage("layer_24.png", true, 24, 24);
        }

        private void simpleButtonMittelpunkt_Click(object sender, EventArgs e)
        {
            // The line group is read before picking, so the group that is current when the button
            // is pressed receives the circle.
            var lineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;
            lorlaZa.graphicInteractiveContext gic = ((ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
            bool picked = gic.PickPoint(out double x, out double y, true);
            gic.CloseContext();
            if (!picked || lineGroup == null)
                return;
            // The start angle is entered in degrees; the line takes it in radians.
            torvaRel.CommonDataNamedLine circle = TC_CreateSementedCircle.createCircle(new GeoPoint3D(x, y, 0), (double)spinEditRadius.Value,
                (double)spinEditStartwinkel.Value * Math.PI / 180.0, (int)spinEditSegmente.Value);
            // The circle is added before the buffer is redrawn, so the redraw includes it.
            lineGroup.LineList.Add(circle);
            lineGroup.GetDrawDataBuffer().Redraw();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            projectManagermentUI._Instance.CallReloadLinegroup();
        }

        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl { Dock = DockStyle.Fill, Name = "layoutControl1" };
            spinEditRadius = new SpinEdit { Name = "spinEditRadius", Value = 1m };
            spinEditSegmente = new SpinEdit { Name = "spinEditSegmente", Value = 36m };
            spinEditSegmente.Properties.MinValue = 3m;
            spinEditSegmente.Properties.MaxValue = 3600m;
            spinEditStartwinkel = new SpinEdit { Name = "spinEditStartwinkel" };
            simpleButtonMittelpunkt = new SimpleButton { Name = "simpleButtonMittelpunkt" };
            simpleButtonMittelpunkt.Click += simpleButtonMittelpunkt_Click;
            layoutControl1.AddItem("Radius", spinEditRadius);
            layoutControl1.AddItem("Segmente", spinEditSegmente);
            layoutControl1.AddItem("Startwinkel [°]", spinEditStartwinkel);
            layoutControl1.AddItem("", simpleButtonMittelpunkt).TextVisible = false;
            Controls.Add(layoutControl1);
            Name = "xCtrlSegmentedCircle";
        }
    }
}
