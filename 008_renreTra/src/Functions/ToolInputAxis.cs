/*
 * Lets the user pick an axis and then its stations. ToolFunction switches to top view and runs a
 * fixed point line selector. It shows the selected axis curve as temporary graphics, then runs
 * ToolInputAxisStation for the stations. Finally it builds Cloud_Axis from those stations and the
 * axis definition. If selection is cancelled, Axis keeps its previous value, null at first.
 */
using GeometrieManager;
using static dalnoRix.EQPAxisTool;
using torvaRel;
using solsaBex;
using renreTra.DataStructures;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static GeometrieManager.GeoTool;

namespace renreTra.Functions
{
    public class ToolInputAxis : ToolInputAxisBase
    {
        public ToolInputAxis() : base()
        {
        }

        /// <summary>
        /// Set only at the end of a completed ToolFunction run.
        /// </summary>
        public Cloud_Axis Axis
        {
            get;
            private set;
        }

        public void PickAxis()
        {
            // Runs ToolFunction inside the base class's input reset and redraw sequence.
            PerformToolFunction();
        }

        protected override void ToolFunction()
        {
            PointCloudApplication.Instance.SetViewOnTOP();
            EQPTSelectFixPointLine Selector = new EQPTSelectFixPointLine();
            Selector.DoSelection();
            if (!Selector.Result)
                return;

            EQPTAxisDef res = Selector.Axis;
            showAxis(res.AXIS);
            RedrawTemp();

            ToolInputAxisStation TPickStations = new ToolInputAxisStation(res);
            TPickStations.PickStations();
            // Snapshot of the stations picked before the user ended the station loop; it may be
            // empty.
            var l = TPickStations.Stations.ToList();

            // Clears the temporary graphics, including the axis line added by showAxis and the
            // station lines from picking.
            GetInputHandler().ClearTGL();
            Axis = new Cloud_Axis(l, res);
        }

        private void showAxis(GeoConnectedCurve axis)
        {
            CommonDataNamedLine cdl = new CommonDataNamedLine();
            cdl.CreateByConnectedCurve(axis);
            GetInputHandler().AddToTGL(new CloudLine(cdl));
        }

        private void DrawAxis(EQPTAxisDef axis, garvotor_drawingCanvas canvas)
        {
            Color axiscolor = Color.Red;
            float axiswidth = 1.5f;
            GeoLine l = new GeoLine(); GeoPoint p = new GeoPoint();
            axis.CreateLineAtStation(1, 2, 3, ref l, ref p);
            canvas.DrawLineWCS(l.GetStartpoint(), l.GetEndpoint(), Color.DarkMagenta, 1f);
            // Each station's curve is drawn in red at width 1.5, over the magenta line built at
            // the start.
            foreach (EQPTAxisStationDef station in axis.AxisStations)
            {

                canvas.DrawLineWCS(station.GeomCurve.GetStartpoint(), station.GeomCurve.GetEndpoint(), axiscolor, axiswidth);
            }
        }

    }
}
