/*
 * Keeps a movable view plane for the point-cloud display, plus the pair of transforms between
 * world coordinates and that view. The view is defined by three world points: an origin and two
 * points marking the view's X and Y directions. Every pan, rotation or preset edits these points
 * and then rebuilds the plane, the view coordinate system, ViewTransformIN and, last,
 * ViewTransformOUT as its inverse; the rebuild is skipped while the project has no data.
 * InitGraphicViewDefinition must run first, because it creates the world system and the first
 * transforms that the other methods read.
 */
using System;
using valtenia.VectorGeometry;
using renreTra.DataStructures;

namespace renreTra.UserInterface
{
    /// <summary>
    /// Instances share one static world coordinate system, but each holds its own view points,
    /// plane and transforms.
    /// </summary>
    public class ViewCoordinateSystem
    {
        private GraphicControlSkiaPointCloud m_graphicControl;
        /// <summary>
        /// Static, so a call to InitGraphicViewDefinition on any instance replaces the world system
        /// that later rebuilds on every instance use.
        /// </summary>
        private static CoordinateSystem m_worldCoordSys;
        /// <summary>
        /// Intermediate results of each rebuild: the plane feeds m_viewCoordSys, which feeds
        /// ViewTransformIN.
        /// </summary>
        private Plane m_viewPlane;
        private CoordinateSystem m_viewCoordSys;
        /// <summary>
        /// Maps world points into view coordinates, as MoveViewDefinitionByViewOffset relies on.
        /// Each rebuild assigns it first, then derives the OUT transform from it.
        /// </summary>
        private CoordinateTransformator m_viewTransformIN;
        private CoordinateTransformator m_viewTransformOUT;
        /// <summary>
        /// World position of the view origin. Together with the two axis points below it, this
        /// defines the view; only the directions from the origin count, because the rebuild
        /// normalizes them.
        /// </summary>
        private Point m_globalOriginOfView = new Point();
        private Point m_globalAxisXOfView = new Point();
        private Point m_globalAxisYOfView = new Point();
        private float m_drawingscale = 1;
        /// <summary>
        /// Scratch edge reused by TransformDistanceIN; each call overwrites both of its endpoints.
        /// </summary>
        private Edge m_dummyTransform = new Edge();

        public ViewCoordinateSystem()
        {
        }
        //Some Settings used by CAD-System

        public GraphicControlSkiaPointCloud GraphicControl
        {
            get
            {
                return m_graphicControl;
            }

            set
            {
                m_graphicControl = value;
            }
        }

        public static CoordinateSystem WorldCoordSys
        {
            get
            {
                return m_worldCoordSys;
            }

            private set
            {
                m_worldCoordSys = value;
            }
        }

        public CoordinateTransformator ViewTransformIN
        {
            get
            {
                return m_viewTransformIN;
            }

            private set
            {
                m_viewTransformIN = value;
            }
        }

        public CoordinateTransformator ViewTransformOUT
        {
            get
            {
                return m_viewTransformOUT;
            }

            private set
            {
                m_viewTransformOUT = value;
            }
        }

        /// <summary>
        /// The code assigns GlobalOrigin.X through this property, so Point is a reference type and
        /// this getter hands out the live point. Changing that point moves the view definition, but
        /// the transforms follow only after a rebuild such as RecalculateViewDefinition.
        /// </summary>
        public Point GlobalOrigin
        {
            get
            {
                return m_globalOriginOfView;
            }

            private set
            {
                m_globalOriginOfView = value;
            }
        }

        public Point GlobalAxisX
        {
            get
            {
                return m_globalAxisXOfView;
            }

            private set
            {
                m_globalAxisXOfView = value;
            }
        }

        public Point GlobalAxisY
        {
            get
            {
                return m_globalAxisYOfView;
            }

            private set
            {
                m_globalAxisYOfView = value;
            }
        }

        /// <summary>
        /// Draws the screen rectangle of every visible cloud box with BoxPaint.
        /// </summary>
        public bool DrawBox { get; set; }

        public SkiaSharp.SKPaint BoxPaint { get; set; } = new SkiaSharp.SKPaint() { Color = SkiaSharp.SKColors.Yellow, Style = SkiaSharp.SKPaintStyle.Stroke };

        public float DrawingScale
        {
            get
            {
                return m_drawingscale;
            }

            set
            {
                m_drawingscale = value;
            }
        }

        /// <summary>
        /// Measures what ViewTransformIN does to a length. A segment of length olddist along Z is
        /// transformed and its new length is returned, so a shift applied equally to both endpoints
        /// does not enter the result.
        /// </summary>
        public double TransformDistanceIN(double olddist)//olddist in floatingpoint
        {
            m_dummyTransform.StartPoint = new Point(0, 0, 0);
            m_dummyTransform.EndPoint = new Point(0, 0, olddist);
            ViewTransformIN.Transform(m_dummyTransform);
            return m_dummyTransform.Length;
        }

        /// <summary>
        /// Must run before any other method here: it stores the control, creates the shared world
        /// system and builds the first ViewTransformIN/OUT pair that the pan and rotate methods
        /// transform with.
        /// </summary>
        public void InitGraphicViewDefinition(GraphicControlSkiaPointCloud control)
        {
            this.GraphicControl = control;
            // Identity world system, with its origin at zero and unit axes along X, Y and Z.
            WorldCoordSys = new CoordinateSystem(new Point(0, 0, 0), new Vector3d(1, 0, 0), new Vector3d(0, 1, 0), new Vector3d(0, 0, 1));
            WorldCoordSys.Orthonormalize();
            // The first view plane is world XY through the world origin. GlobalOrigin and the axis
            // points are not set here, so they keep their initial values until a later method
            // places them.
            m_viewPlane = new Plane(new Point(0, 0, 0), new Vector3d(1, 0, 0).Normalize(), new Vector3d(0, 1, 0).Normalize());
            m_viewCoordSys = new CoordinateSystem(m_viewPlane);
            m_viewCoordSys.Orthonormalize();
            ViewTransformIN = new CoordinateTransformator(WorldCoordSys, m_viewCoordSys);
            // OUT is always derived from the IN just built, which keeps the two transforms inverse
            // to each other.
            ViewTransformOUT = ViewTransformIN.GetInverseTransformation();
            return;
        }

        /// <summary>
        /// Centres a top-style view on the first point cloud. For example, an extents centre of
        /// (100, 200, 5) gives X and Y axis points at (110, 200, 5) and (100, 210, 5). Nothing
        /// changes if that cloud is null.
        /// </summary>
        public void InitializeGraphicViewDefinitionByCloudData()
        {
            if (PointCloudApplication.Instance.Project.HasNoData())
            {
                return;
            }
            ISinglePointCloud model = PointCloudApplication.Instance.Project.PointClouds[0];
            if (model != null)
            {
                GlobalOrigin.SetCoord(model.InternalCloudHeader.PointCloudExtents.GetCenterX(), model.InternalCloudHeader.PointCloudExtents.GetCenterY(), model.InternalCloudHeader.PointCloudExtents.GetCenterZ());
                GlobalAxisX.SetCoord((GlobalOrigin.X + 10), GlobalOrigin.Y, GlobalOrigin.Z);
                GlobalAxisY.SetCoord(GlobalOrigin.X, (GlobalOrigin.Y + 10), GlobalOrigin.Z);
                RecalculateViewDefinition();
            }
            return;
        }

        /// <summary>
        /// Pans within the view plane. The three defining points go into view coordinates, are
        /// shifted in view X and Y (view Z is untouched), and come back to world before the
        /// rebuild.
        /// </summary>
        public void MoveViewDefinitionByViewOffset(double viewoffsetx, double viewoffsety)
        {
            if (PointCloudApplication.Instance.Project.HasNoData())
            {
                return;
            }
            ViewTransformIN.Transform(GlobalOrigin);
            ViewTransformIN.Transform(GlobalAxisX);
            ViewTransformIN.Transform(GlobalAxisY);
            // Subtracting the offset moves the view origin the opposite way; for example, an
            // offset of (5, -3) puts the new origin at old view coordinates (-5, 3).
            GlobalOrigin.X -= viewoffsetx;
            GlobalOrigin.Y -= viewoffsety;
            GlobalAxisX.X -= viewoffsetx;
            GlobalAxisX.Y -= viewoffsety;
            GlobalAxisY.X -= viewoffsetx;
            GlobalAxisY.Y -= viewoffsety;
            ViewTransformOUT.Transform(GlobalOrigin);
            ViewTransformOUT.Transform(GlobalAxisX);
            ViewTransformOUT.Transform(GlobalAxisY);
            // Unlike the other rebuilds, this plane is built from the three points themselves
            // rather than from normalized directions.
            m_viewPlane = new Plane(GlobalOrigin, GlobalAxisX, GlobalAxisY);
            m_viewCoordSys = new CoordinateSystem(m_viewPlane);
            m_viewCoordSys.Orthonormalize();
            ViewTransformIN = new CoordinateTransformator(WorldCoordSys, m_viewCoordSys);
            ViewTransformOUT = ViewTransformIN.GetInverseTransformation();
            return;
        }

        /// <summary>
        /// Rebuilds the plane and both transforms from GlobalOrigin and the two axis points; every
        /// preset ends here or in RotateViewDefinitionWorldCS.
        /// </summary>
        public void RecalculateViewDefinition()
        {
            if (PointCloudApplication.Instance.Project.HasNoData())
            {
                return;
            }
            // Only the direction from the origin to each axis point is used, since both are
            // normalized, so the 10-unit spacing used elsewhere does not scale the view.
            Vector3d dirX = new Vector3d((GlobalAxisX.X - GlobalOrigin.X), (GlobalAxisX.Y - GlobalOrigin.Y), (GlobalAxisX.Z - GlobalOrigin.Z));
            Vector3d dirY = new Vector3d((GlobalAxisY.X - GlobalOrigin.X), (GlobalAxisY.Y - GlobalOrigin.Y), (GlobalAxisY.Z - GlobalOrigin.Z));
            m_viewPlane = new Plane(GlobalOrigin, dirX.Normalize(), dirY.Normalize());
            m_viewCoordSys = new CoordinateSystem(m_viewPlane);
            m_viewCoordSys.Orthonormalize();
            ViewTransformIN = new CoordinateTransformator(WorldCoordSys, m_viewCoordSys);
            ViewTransformOUT = ViewTransformIN.GetInverseTransformation();
            return;
        }

        /// <summary>
        /// Tilts the view about its own axes and pivots it on rotationPointWCS.
        /// </summary>
        public void RotateViewDefinitionViewCS(double angleX, double angleY, double angleZ, Point rotationPointWCS)
        {
            if (PointCloudApplication.Instance.Project.HasNoData())
            {
                return;
            }
            // Degrees to radians; for example, 90 becomes π/2.
            var radiansx = angleX / 180 * Math.PI;
            var radiansy = angleY / 180 * Math.PI;
            var radiansz = angleZ / 180 * Math.PI;
            Point origin = new Point();
            Point screenX = new Point();
            Point screenY = new Point();
            origin.SetCoord(0, 0, 0);
            // Axis markers in view coordinates, 10 units along view X and view Y from the view
            // origin.
            screenX.SetCoord((origin.X + 10), origin.Y, 0);
            screenY.SetCoord(origin.X, (origin.Y + 10), 0);
            // Each marker is rotated about view X, then Y, then Z. Rotations do not commute, so
            // reordering these lines gives a different view for the same angles.
            screenX = screenX.Rotate(origin, Matrix3d.RotationXAxis(radiansx));
            screenX = screenX.Rotate(origin, Matrix3d.RotationYAxis(radiansy));
            screenX = screenX.Rotate(origin, Matrix3d.RotationZAxis(radiansz));
            screenY = screenY.Rotate(origin, Matrix3d.RotationXAxis(radiansx));
            screenY = screenY.Rotate(origin, Matrix3d.RotationYAxis(radiansy));
            screenY = screenY.Rotate(origin, Matrix3d.RotationZAxis(radiansz));
            // The rotated markers are mapped back to world and become the new axis points.
            ViewTransformOUT.Transform(screenX);
            ViewTransformOUT.Transform(screenY);
            GlobalAxisX.SetCoord(screenX);
            GlobalAxisY.SetCoord(screenY);
            Vector3d dirX = new Vector3d((GlobalAxisX.X - GlobalOrigin.X), (GlobalAxisX.Y - GlobalOrigin.Y), (GlobalAxisX.Z - GlobalOrigin.Z));
            Vector3d dirY = new Vector3d((GlobalAxisY.X - GlobalOrigin.X), (GlobalAxisY.Y - GlobalOrigin.Y), (GlobalAxisY.Z - GlobalOrigin.Z));
            // The new plane passes through rotationPointWCS, while GlobalOrigin keeps its old
            // value and the directions are still measured from it.
            m_viewPlane = new Plane(rotationPointWCS, dirX.Normalize(), dirY.Normalize());
            m_viewCoordSys = new CoordinateSystem(m_viewPlane);
            m_viewCoordSys.Orthonormalize();
            ViewTransformIN = new CoordinateTransformator(WorldCoordSys, m_viewCoordSys);
            ViewTransformOUT = ViewTransformIN.GetInverseTransformation();
            return;
        }

        /// <summary>
        /// Same rotation as the overload above, but the plane stays anchored at GlobalOrigin. With
        /// all angles zero, the markers map back onto the current view directions.
        /// </summary>
        public void RotateViewDefinitionViewCS(double angleX, double angleY, double angleZ)
        {
            if (PointCloudApplication.Instance.Project.HasNoData())
            {
                return;
            }
            var radiansx = angleX / 180 * Math.PI;
            var radiansy = angleY / 180 * Math.PI;
            var radiansz = angleZ / 180 * Math.PI;
            Point origin = new Point();
            Point screenX = new Point();
            Point screenY = new Point();
            origin.SetCoord(0, 0, 0);
            screenX.SetCoord((origin.X + 10), origin.Y, 0);
            screenY.SetCoord(origin.X, (origin.Y + 10), 0);
            screenX = screenX.Rotate(origin, Matrix3d.RotationXAxis(radiansx));
            screenX = screenX.Rotate(origin, Matrix3d.RotationYAxis(radiansy));
            screenX = screenX.Rotate(origin, Matrix3d.RotationZAxis(radiansz));
            screenY = screenY.Rotate(origin, Matrix3d.RotationXAxis(radiansx));
            screenY = screenY.Rotate(origin, Matrix3d.RotationYAxis(radiansy));
            screenY = screenY.Rotate(origin, Matrix3d.RotationZAxis(radiansz));
            ViewTransformOUT.Transform(screenX);
            ViewTransformOUT.Transform(screenY);
            GlobalAxisX.SetCoord(screenX);
            GlobalAxisY.SetCoord(screenY);
            Vector3d dirX = new Vector3d((GlobalAxisX.X - GlobalOrigin.X), (GlobalAxisX.Y - GlobalOrigin.Y), (GlobalAxisX.Z - GlobalOrigin.Z));
            Vector3d dirY = new Vector3d((GlobalAxisY.X - GlobalOrigin.X), (GlobalAxisY.Y - GlobalOrigin.Y), (GlobalAxisY.Z - GlobalOrigin.Z));
            m_viewPlane = new Plane(GlobalOrigin, dirX.Normalize(), dirY.Normalize());
            m_viewCoordSys = new CoordinateSystem(m_viewPlane);
            m_viewCoordSys.Orthonormalize();
            ViewTransformIN = new CoordinateTransformator(WorldCoordSys, m_viewCoordSys);
            ViewTransformOUT = ViewTransformIN.GetInverseTransformation();
            return;
        }

        /// <summary>
        /// Rotates the axis points about GlobalOrigin around the world X, then Y, then Z axes; the
        /// presets use this to tilt a starting layout.
        /// </summary>
        public void RotateViewDefinitionWorldCS(double angleX, double angleY, double angleZ)
        {
            if (PointCloudApplication.Instance.Project.HasNoData())
            {
                return;
            }
            var radiansx = angleX / 180 * Math.PI;
            var radiansy = angleY / 180 * Math.PI;
            var radiansz = angleZ / 180 * Math.PI;
            // Rotate returns a new point, which replaces the stored one through the private
            // setter.
            GlobalAxisX = GlobalAxisX.Rotate(GlobalOrigin, Matrix3d.RotationXAxis(radiansx));
            GlobalAxisX = GlobalAxisX.Rotate(GlobalOrigin, Matrix3d.RotationYAxis(radiansy));
            GlobalAxisX = GlobalAxisX.Rotate(GlobalOrigin, Matrix3d.RotationZAxis(radiansz));
            GlobalAxisY = GlobalAxisY.Rotate(GlobalOrigin, Matrix3d.RotationXAxis(radiansx));
            GlobalAxisY = GlobalAxisY.Rotate(GlobalOrigin, Matrix3d.RotationYAxis(radiansy));
            GlobalAxisY = GlobalAxisY.Rotate(GlobalOrigin, Matrix3d.RotationZAxis(radiansz));
            Vector3d dirX = new Vector3d((GlobalAxisX.X - GlobalOrigin.X), (GlobalAxisX.Y - GlobalOrigin.Y), (GlobalAxisX.Z - GlobalOrigin.Z));
            Vector3d dirY = new Vector3d((GlobalAxisY.X - GlobalOrigin.X), (GlobalAxisY.Y - GlobalOrigin.Y), (GlobalAxisY.Z - GlobalOrigin.Z));
            m_viewPlane = new Plane(GlobalOrigin, dirX.Normalize(), dirY.Normalize());
            m_viewCoordSys = new CoordinateSystem(m_viewPlane);
            m_viewCoordSys.Orthonormalize();
            ViewTransformIN = new CoordinateTransformator(WorldCoordSys, m_viewCoordSys);
            ViewTransformOUT = ViewTransformIN.GetInverseTransformation();
            return;
        }

        /// <summary>
        /// Spins the view around a world Z axis through the current view origin.
        /// </summary>
        public void RotateViewByZDefinitionWorldCS(double angleZ, GraphicControlSkiaPointCloud control)
        {
            if (PointCloudApplication.Instance.Project.HasNoData())
            {
                return;
            }
            var radiansz = angleZ / 180 * Math.PI;
            Point screenX = new Point();
            Point screenY = new Point();
            Point origin = new Point(0, 0, 0);
            screenX.SetCoord((origin.X + 10), origin.Y, origin.Z);
            screenY.SetCoord(origin.X, (origin.Y + 10), origin.Z);
            // Records on the given control where the rotation centre lies in the z-buffer array.
            // The origin here is (0, 0, 0), so this is just the half sizes; for example, 400 and
            // 300 give (400, 300).
            control.RotationLocalZStartX = (int)(origin.X + control.ZBufferArrayHalfWidth);
            control.RotationLocalZStartY = (int)(origin.Y + control.ZBufferArrayHalfHeight);

            // View origin and axis markers are taken to world coordinates, replacing GlobalOrigin,
            // so the pivot is the view's current origin.
            ViewTransformOUT.Transform(origin);
            ViewTransformOUT.Transform(screenX);
            ViewTransformOUT.Transform(screenY);
            GlobalAxisX.SetCoord(screenX);
            GlobalAxisY.SetCoord(screenY);
            GlobalOrigin.SetCoord(origin);

            GlobalAxisX = GlobalAxisX.Rotate(GlobalOrigin, Matrix3d.RotationZAxis(radiansz));
            GlobalAxisY = GlobalAxisY.Rotate(GlobalOrigin, Matrix3d.RotationZAxis(radiansz));

            Vector3d dirX = new Vector3d((GlobalAxisX.X - GlobalOrigin.X), (GlobalAxisX.Y - GlobalOrigin.Y), (GlobalAxisX.Z - GlobalOrigin.Z));
            Vector3d dirY = new Vector3d((GlobalAxisY.X - GlobalOrigin.X), (GlobalAxisY.Y - GlobalOrigin.Y), (GlobalAxisY.Z - GlobalOrigin.Z));

            m_viewPlane = new Plane(GlobalOrigin, dirX.Normalize(), dirY.Normalize());
            m_viewCoordSys = new CoordinateSystem(m_viewPlane);
            m_viewCoordSys.Orthonormalize();
            ViewTransformIN = new CoordinateTransformator(WorldCoordSys, m_viewCoordSys);
            ViewTransformOUT = ViewTransformIN.GetInverseTransformation();

            return;
        }

        #region Predefined Settings

        /// <summary>
        /// Axis points 10 units along world +X and +Y put the view in the world XY plane. With no
        /// data, the points still change but the transforms are not rebuilt.
        /// </summary>
        public void SetViewOnTOP()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X += 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Y += 10;
            RecalculateViewDefinition();
            return;
        }

        /// <summary>
        /// Same plane as the top layout, with the view X direction reversed to world -X.
        /// </summary>
        public void SetViewOnBOTTOM()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X -= 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Y += 10;
            RecalculateViewDefinition();
            return;
        }

        /// <summary>
        /// View X runs along world -Y and view Y along +Z, giving a plane parallel to world YZ.
        /// </summary>
        public void SetViewOnLEFT()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.Y -= 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RecalculateViewDefinition();
            return;
        }

        /// <summary>
        /// Mirror of the left layout: view X along world +Y, view Y along +Z.
        /// </summary>
        public void SetViewOnRIGHT()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.Y += 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RecalculateViewDefinition();
            return;
        }

        /// <summary>
        /// View X along world +X and view Y along +Z, giving a plane parallel to world XZ.
        /// </summary>
        public void SetViewOnFRONT()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X += 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RecalculateViewDefinition();
            return;
        }

        /// <summary>
        /// Mirror of the front layout, with view X along world -X.
        /// </summary>
        public void SetViewOnBACK()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X -= 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RecalculateViewDefinition();
            return;
        }

        /// <summary>
        /// Starts from the top layout, tilts it 45 degrees about world X, then turns it -45 degrees
        /// about world Z.
        /// </summary>
        public void SetViewOnSW_TOP()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X += 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Y += 10;
            RotateViewDefinitionWorldCS(45, 0, -45);
        }

        public void SetViewOnSO_TOP()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X += 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Y += 10;
            RotateViewDefinitionWorldCS(45, 0, 45);
        }

        public void SetViewOnNW_TOP()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X += 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Y += 10;
            // -(180 - 45) evaluates to -135 degrees about world Z, after the same 45-degree tilt
            // about X.
            RotateViewDefinitionWorldCS(45, 0, -(180 - 45));
        }

        public void SetViewOnNO_TOP()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X += 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Y += 10;
            RotateViewDefinitionWorldCS(45, 0, (180 - 45));
        }

        /// <summary>
        /// Starts from the bottom layout (view X along world -X) and applies a -45 degree tilt
        /// about X before the Z turn.
        /// </summary>
        public void SetViewOnSW_BOTTOM()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X -= 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Y += 10;
            RotateViewDefinitionWorldCS(-45, 0, -45);
        }

        public void SetViewOnSO_BOTTOM()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X -= 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Y += 10;
            RotateViewDefinitionWorldCS(-45, 0, 45);
        }

        public void SetViewOnNW_BOTTOM()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X -= 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Y += 10;
            RotateViewDefinitionWorldCS(-45, 0, -(180 - 45));
        }

        public void SetViewOnNO_BOTTOM()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X -= 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Y += 10;
            RotateViewDefinitionWorldCS(-45, 0, (180 - 45));
        }

        /// <summary>
        /// Front layout tilted 45 degrees about world X.
        /// </summary>
        public void SetViewOn_BottomFront()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X += 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RotateViewDefinitionWorldCS(45, 0, 0);
        }

        /// <summary>
        /// Left layout turned -45 degrees about world Y.
        /// </summary>
        public void SetViewOn_BottomLeft()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.Y -= 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RotateViewDefinitionWorldCS(0, -45, 0);
        }

        public void SetViewOn_BottomRight()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.Y += 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RotateViewDefinitionWorldCS(0, 45, 0);
        }

        public void SetViewOn_BottomBack()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X -= 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RotateViewDefinitionWorldCS(-45, 0, 0);
        }

        /// <summary>
        /// Front layout tilted -45 degrees about world X, the opposite sign of
        /// SetViewOn_BottomFront.
        /// </summary>
        public void SetViewOn_TopFront()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X += 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RotateViewDefinitionWorldCS(-45, 0, 0);
        }

        public void SetViewOn_TopLeft()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.Y -= 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RotateViewDefinitionWorldCS(0, 45, 0);
        }

        public void SetViewOn_TopRight()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.Y += 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RotateViewDefinitionWorldCS(0, -45, 0);
        }

        public void SetViewOn_TopBack()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X -= 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RotateViewDefinitionWorldCS(45, 0, 0);
        }

        /// <summary>
        /// Front layout turned -45 degrees about world Z.
        /// </summary>
        public void SetViewOn_FrontLeft()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X += 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RotateViewDefinitionWorldCS(0, 0, -45);
        }

        public void SetViewOn_FrontRight()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X += 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RotateViewDefinitionWorldCS(0, 0, 45);
        }

        /// <summary>
        /// Back layout turned +45 degrees about world Z.
        /// </summary>
        public void SetViewOn_BackLeft()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X -= 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RotateViewDefinitionWorldCS(0, 0, 45);
        }

        public void SetViewOn_BackRight()
        {
            GlobalAxisX.SetCoord(GlobalOrigin);
            GlobalAxisX.X -= 10;
            GlobalAxisY.SetCoord(GlobalOrigin);
            GlobalAxisY.Z += 10;
            RotateViewDefinitionWorldCS(0, 0, -45);
        }

        #endregion Predefined Settings
    }
}
