/*
 * Runs an interactive loop that adds named points to the project, one for each picked cloud point,
 * until the user aborts. Each new point is prepared with the previously added point (or the
 * project's last point at the start), then stored with the picked point's coordinates and color.
 * Backspace removes the project's last named point, and point mode is switched off when the loop
 * ends.
 */
using renreTra.DataStructures;
using renreTra.UserInterface;
using System.Linq;
using System.Windows.Forms;

namespace renreTra.Functions
{
    public class ToolInputPoint : ToolPointBase
    {
        public ToolInputPoint()
        {
        }

        public void AddNewPoint()
        {
            PerformToolFunction();
        }

        protected override void ToolFunction()
        {
            GetInputHandler().SetKeyEventFunction(CallKeyEvent);
            GetInputHandler().DisplayMessage(global::StringTable.Get(10599) + AbortButton + global::StringTable.Get(8211));
            // Starts from the project's last named point, or from null when the project has none.
            ICloudPointNamed previousPoint = ((PointCloudApplication.Instance.Project.CloudPoints.Count <= 0) ? null : PointCloudApplication.Instance.Project.CloudPoints.Last());
            while (true)
            {
                _currentPoint = PointCloudFactory.CreateCloudPointNamed();
                PointCloudApplication.Instance.PrepareNewPoint(_currentPoint, previousPoint);
                ICloudPoint cloudPoint = SelectCloudPoint();
                if (cloudPoint == null)
                {
                    break;
                }
                // The point joins the project before its coordinates and color are set, so a point
                // prepared for an aborted pick is never added.
                PointCloudApplication.Instance.Project.AddPointNamed(_currentPoint);
                previousPoint = _currentPoint;
                _currentPoint.SetCoord(cloudPoint.X, cloudPoint.Y, cloudPoint.Z);
                _currentPoint.SetColor(cloudPoint.ColorR, cloudPoint.ColorG, cloudPoint.ColorB);
                RedrawAdditional();
                PointCloudApplication.Instance.NotifyPointAdded(_currentPoint);
                GetInputHandler().DisplayMessage(global::StringTable.Get(8395) + AbortButton + global::StringTable.Get(8211));
            }
            PointCloudApplication.Instance.SetPointMode(point: false);
        }

        protected override void CallKeyEvent(InputHandlerInteractive inputhandler, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back && PointCloudApplication.Instance.Project.RemoveLastPointNamed())
            {
                RedrawAll();
            }
        }
    }
}
