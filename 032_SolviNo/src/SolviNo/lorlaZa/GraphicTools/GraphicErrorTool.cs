/*
 * Sorts reported drawing coordinates into clusters of nearby points, then draws each cluster as a
 * half-transparent red outline plus a circle at its center. AddDisplaylistData hands a display
 * list an Extents object through CallSetMinMax. Each coordinate the list reports becomes a
 * single-point extent and is routed back through AddToCluster. A point joins the first cluster
 * whose center lies closer than MAX_DISTANCE; otherwise it starts a new cluster. Clusters persist
 * until Clear.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using GeometrieManager;
using solvino.lorlaZa.Interfaces;

namespace solvino.lorlaZa.GraphicTools
{
    public class GraphicErrorTool : global::lorlaZa.garvotor_interface_drawable
    {
        private class Extents : global::lorlaZa.graphicDataSourceModule.Extents2D
        {
            GraphicErrorTool _clusterTool;

            public Extents(GraphicErrorTool tool)
            {
                _clusterTool = tool;
            }

            /// <summary>
            /// Clearing before extending makes each call describe only this one coordinate, so
            /// every point is clustered on its own.
            /// </summary>
            public override void ExtendByCoord(double xc, double yc)
            {
                Clear();
                base.ExtendByCoord(xc, yc);
                _clusterTool.AddToCluster(this);
            }
        }

        class Cluster : global::lorlaZa.garvotor_interface_drawable,GraphicCanvasDrawingObjectInterface
        {
            GeoExtents _clusterExtents = new GeoExtents();

            public Cluster()
            {

            }

            public void AddExtents(Extents ext)
            {
                ext.SetToGeoExtents(_clusterExtents);
            }

            public bool drawObject(global::lorlaZa.localDisplayList GL)
            {
                GL.AddColorDef(Color.Red, Color.Magenta);
                GL.AddBorderFillModes(true, true);
                GL.AddDrawDirectToCanvas(this);

                GL.AddAdaptiveModesOn();
                // Only the outline uses 50 percent transparency and adaptive modes; the center
                // circle comes from DrawToDrawingCanvas, registered above.
                GL.StartTransparencyPercent(50);
                GL.AddPolyline2D(_clusterExtents.CreatePolyline(), 2);
                GL.StopTransparencyPercent();
                GL.AddAdaptiveModesOff();
                return true;
            }

            public bool DrawToDrawingCanvas(GraphicCanvasDrawingInterface canvas)
            {
                GeoPoint p = _clusterExtents.CenterPoint;
                double xc, yc;
                // The center is converted to pixel coordinates first because the circle is drawn
                // in pixel space.
                canvas.TransformCoordWorldToPixel(p.X, p.Y, out xc, out yc);
                bool _ = canvas.DrawCirclePIXEL(xc, yc, 10, 3);
                return true;
            }

            public bool IsConnected(Extents ext)
            {
                GeoPoint p = new GeoPoint();
                ext.GetCenterPoint(p);
                double dist = GeoTool.Get().PointDistance(p, _clusterExtents.CenterPoint);
                return dist < MAX_DISTANCE;
            }
        }

        private const double MAX_DISTANCE = 500;
        private List<Cluster> _clusters = new List<Cluster>();

        public GraphicErrorTool()
        {

        }

        public void Clear()
        {
            _clusters.Clear();
        }

        private Cluster GetCluster(Extents ext)
        {
            // The first match in list order wins, so a point near two clusters goes to the older
            // one. A center 400 away joins; one exactly 500 away does not, since the test is
            // strictly less than.
            Cluster data = _clusters.Where(d => d.IsConnected(ext)).FirstOrDefault();
            if (data == null)
            {
                data = new Cluster();
                _clusters.Add(data);
            }
            return data;
        }

        private void AddToCluster(Extents ext)
        {
            Cluster data = GetCluster(ext);
            data.AddExtents(ext);
        }

        public void AddDisplaylistData(global::lorlaZa.localDisplayList GL)
        {
            Extents ext = new Extents(this);
            bool b = GL.CallSetMinMax(ext);
        }

        public bool drawObject(global::lorlaZa.localDisplayList GL)
        {
            _clusters.ForEach(c => { bool _ = c.drawObject(GL); });
            return true;
        }
    }
}
