using System.Collections.Generic;
using System.Windows.Forms;

using GeometrieManager;

using renreTra.DataStructures;

namespace renreTra.Functions
{
    /// <summary>
    /// This tool allows to do a transformation for the pointclouds of a project. With four selected points, rotation and location can be changed.
    /// </summary>
    public class ToolTransformPointcloud : ToolBaseClass
    {
        /// <summary>
        /// Gets or sets the list of point clouds that need to be transformed.
        /// </summary>
        public List<ISinglePointCloud> PointClouds = new List<ISinglePointCloud>();

        /// <summary>
        /// Initialization of the tool.
        /// </summary>
        public ToolTransformPointcloud()
        {
        }

        /// <summary>
        /// Performs the tool function. The current implementation selects four cloudpoints and uses them to perform the transformation.
        /// </summary>
        protected override void ToolFunction()
        {
            // The four points are picked in order: cp1 and cp2 give a source direction, cp3 and
            // cp4 give a target direction.
            StopAllDrawingActions();

            DisplayMessage(global::StringTable.Get(11316));
            ICloudPoint cp1 = SelectCloudPoint();
            // Cancelling any pick aborts the whole tool before any cloud is changed.
            if (cp1 == null)
                return;

            DisplayMessage(global::StringTable.Get(11415));
            ICloudPoint cp2 = SelectCloudPoint();
            if (cp2 == null)
                return;

            DisplayMessage(global::StringTable.Get(11516));
            ICloudPoint cp3 = SelectCloudPoint();
            if (cp3 == null)
                return;

            DisplayMessage(global::StringTable.Get(11607));
            ICloudPoint cp4 = SelectCloudPoint();
            if (cp4 == null)
                return;

            ShowWaitForm(global::StringTable.Get(11700));

            foreach (ISinglePointCloud pointCloud in this.PointClouds)
            {
                // These values depend only on the picked points, so they are the same for every
                // cloud in the loop.
                double r1 = GeoTool.Get().CoordDirection(cp1.X, cp1.Y, cp2.X, cp2.Y);
                // The rotation is the angle difference between the target and source directions,
                // e.g. 100 - 40 gives 60 in the units CoordDirection returns.
                double r2 = GeoTool.Get().CoordDirection(cp3.X, cp3.Y, cp4.X, cp4.Y) - r1;

                // The translation moves cp1 onto cp3, e.g. cp1.X 10 and cp3.X 15 give t01 5.
                double t01 = cp3.X - cp1.X;
                double t02 = cp3.Y - cp1.Y;
                double t03 = cp3.Z - cp1.Z;

                var transformation = new galnono.transformationDefinitionMoveRotateScale2D();

                transformation.SetTranslation(t01, t02, t03);
                // The rotation is centred on cp3, the point cp1 is moved to.
                transformation.SetRotation(cp3.X, cp3.Y, r2);

                pointCloud.Transform(transformation);
                // Transform runs before ReCreatePointCloud for each cloud.
                pointCloud.ReCreatePointCloud();
            }

            StopWaitForm();
            DisplayMessage(global::StringTable.Get(11765));
        }

    }
}
