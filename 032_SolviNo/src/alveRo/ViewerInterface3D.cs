using System;
using System.Collections.Generic;
using lorlaZa;
using System.Windows.Forms;
using galnono.CoordinateSystemTool;
using zalroRia;
using solvino;
using System.Drawing;
using solsaBex;

namespace alveRo
{
    /// <summary>
    /// Collects the model changes requested by callers in lists, and records models that other
    /// views removed via RegisterForRemoval.
    /// </summary>
    public class ViewerInterface3D : IViewCallback
    {
        private Control3D viewerControl;
        /// <summary>
        /// Filled through IViewCallback; it stays filled until ClearRemovedByOtherViews is called.
        /// </summary>
        private List<ViewerModelBase> _removedByOtherViews = new List<ViewerModelBase>();
        private List<ViewerModelBase> lastUnbufferedListOfModel = new List<ViewerModelBase>();
        private List<ViewerModelBase> newListOfModel = new List<ViewerModelBase>();
        private List<ViewerModelBase> removeListOfModel = new List<ViewerModelBase>();
        private List<ViewerModelBase> setVisibleListOfModel = new List<ViewerModelBase>();
        private List<ViewerModelBase> setInvisibleListOfModel = new List<ViewerModelBase>();

        public IReadOnlyCollection<ViewerModelBase> RemovedByOtherViews => _removedByOtherViews.AsReadOnly();
        public Guid Guid { get; private set; }

        public List<ViewerModelBase> LastUnbufferedListOfModel
        {
            get { return lastUnbufferedListOfModel; }
            set { lastUnbufferedListOfModel = value; }
        }
        public List<ViewerModelBase> NewListOfModel
        {
            get { return newListOfModel; }
            set { newListOfModel = value; }
        }
        public List<ViewerModelBase> RemoveListOfModel
        {
            get { return removeListOfModel; }
            set { removeListOfModel = value; }
        }
        public List<ViewerModelBase> SetVisibleListOfModel
        {
            get { return setVisibleListOfModel; }
            set { setVisibleListOfModel = value; }
        }
        public List<ViewerModelBase> SetInvisibleListOfModel
        {
            get { return setInvisibleListOfModel; }
            set { setInvisibleListOfModel = value; }
        }

        public void ClearRemovedByOtherViews() => _removedByOtherViews?.Clear();

        internal void AddDeletedByOtherView(ViewerModelBase removed)
        {
            _removedByOtherViews.Add(removed);
        }

        /// <summary>
        /// Only ViewerModelBase instances are accepted; null throws ArgumentNullException and any
        /// other type throws ArgumentException.
        /// </summary>
        internal void AddDeletedByOtherView(displayBufferedObjectConnection3D removed)
        {
            if (removed == null)
                throw new ArgumentNullException("cast object could be null");
            if (!(removed is ViewerModelBase model))
                throw new ArgumentException("cast object could be null");
            AddDeletedByOtherView(model);
        }
        public void RegisterForRemoval(displayBufferedObjectConnection3D buffered)
        {
            AddDeletedByOtherView(buffered);
        }

        public void Clear()
        {
            
        }

        public Control3D ViewerControl
        {
            get { return viewerControl; }
            set
            {
                viewerControl = value;
            }
        }

        /// <summary>
        /// Any exception from the control, including an unset ViewerControl, is swallowed.
        /// </summary>
        public void SetExtentsClippedMode3D(GeometrieManager.GeoExtents ext)
        {
            try
            {
                ViewerControl.SetExtentsClippedMode3D(ext);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads all data in the control; failures are swallowed like in SetExtentsClippedMode3D.
        /// </summary>
        public void RedrawAll()
        {
            try
            {
                ViewerControl.ReloadData3D();
            }
            catch
            {
            }
        }

        public void SetVisibilityControlOn()
        {
        }

        public void SetVisibilityControlOff()
        {
        }

        /// <summary>
        /// adds a triangulation to the viewer
        /// </summary>
        public ViewerModelBase AddTriangulatedModel(TriangulationContainer tc, Color col, double opacity, bool isBuffered, CoordinateSystem3D coordsys = null)
        {
            var operat = new ViewerModelTriangulationContainer();
            newListOfModel.Add(operat);

            operat.Triangulation = tc;
            operat.DisplayColor = col;
            operat.Opacity = opacity;
            operat.CoordSys = coordsys;
            operat.IsBuffered = isBuffered;
            return operat;
        }

        /// <summary>
        /// This overload also sets the quantity group filter and the Z offset that CalculateExtents
        /// uses.
        /// </summary>
        public ViewerModelBase AddTriangulatedModel(TriangulationContainer tc, Color col, double opacity, bool isBuffered, CoordinateSystem3D coordsys, QuantityTypes drawGroupByType = QuantityTypes.Undefined, double additionalOffsetZ = 0)
        {
            var operat = new ViewerModelTriangulationContainer();
            newListOfModel.Add(operat);

            operat.Triangulation = tc;
            operat.DisplayColor = col;
            operat.Opacity = opacity;
            operat.CoordSys = coordsys;
            operat.DrawGroupByType = drawGroupByType;
            operat.AdditionalOffsetZ = additionalOffsetZ;
            operat.IsBuffered = isBuffered;
            return operat;
        }

        /// <summary>
        /// Queues a triangulation calculation model rather than a container model.
        /// </summary>
        public ViewerModelBase AddTriangulatedModel(TriangulationNeighbourTool tc, Color col, double opacity, bool isBuffered, CoordinateSystem3D coordsys = null)
        {
            var operat = new ViewerModelTriangulationCalculation();
            newListOfModel.Add(operat);

            operat.Triangulation = tc;
            operat.DisplayColor = col;
            operat.Opacity = opacity;
            operat.CoordSys = coordsys;
            operat.IsBuffered = isBuffered;
            return operat;
        }

        /// <summary>
        /// Identical to the TriangulationNeighbourTool overload of AddTriangulatedModel; nothing
        /// here sets up a texture.
        /// </summary>
        public ViewerModelBase AddTriangulatedModelTexture(TriangulationNeighbourTool tc, Color col, double opacity, bool isBuffered, CoordinateSystem3D coordsys)
        {
            var operat = new ViewerModelTriangulationCalculation();
            newListOfModel.Add(operat);

            operat.Triangulation = tc;
            operat.DisplayColor = col;
            operat.Opacity = opacity;
            operat.CoordSys = coordsys;
            operat.IsBuffered = isBuffered;
            return operat;
        }

        /// <summary>
        /// adds a single triangulation line to the viewer
        /// </summary>
        public ViewerModelBase AddSingleLine(InterfacePointBase pa, InterfacePointBase pe, double width, Color col, double opacity, bool isBuffered)
        {
            var operat = new ViewerModelTriangulationLine3D();
            newListOfModel.Add(operat);

            operat.StartPoint.set3D(pa);
            operat.EndPoint.set3D(pe);
            operat.DisplayColor = col;
            operat.Opacity = opacity;
            operat.LineWidth = width;
            operat.IsBuffered = isBuffered;
            return operat;
        }

        /// <summary>
        /// The buffered flag is set after construction, because the constructor does not take it.
        /// </summary>
        public ViewerModelPrefab AddModelPrefab(DisplayObjectModelPrefab prefab, bool buffered)
        {
            var model = new ViewerModelPrefab(
                prefab.Transform3D,
                prefab.Geometry3D,
                prefab.Material,
                prefab.ConnectedObject,
                prefab.GroupSpace,
                prefab.PostEffects,
                prefab.CullMode,
                prefab.FlipNormals,
                prefab.DepthBias)
            {IsBuffered = buffered};
            NewListOfModel.Add(model);
            return model;
        }

        public ViewerModelEdgeCollection3D AddEdgeCollection3D(DisplayObjectEdgeCollection3D edges, bool buffered)
        {
            var model = new ViewerModelEdgeCollection3D(
                edges.Edges,
                edges.Color,
                edges.Thickness,
                edges.ConnectedObject,
                edges.GroupSpace,
                edges.DashStyle,
                edges.ArrowTips,
                edges.ArrowSize,
                edges.FixedSize,
                edges.XRay,edges.BasePlateRelevant)
            { IsBuffered = buffered };
            NewListOfModel.Add(model);
            return model;
        }

        public ViewerModelPointCollection3D AddPoint3D(DisplayObjectPointCollection3D points, bool buffered)
        {
            var model = new ViewerModelPointCollection3D(
                points.Points,
                points.Radius,
                points.Color,
                points.ConnectedObject,
                points.GroupSpace,points.BasePlateRelevant)
            { IsBuffered = buffered };
            NewListOfModel.Add(model);
            return model;
        }

        public ViewerModelBillboard AddBillboard(DisplayObjectBillboard billboard, bool buffered)
        {
            var model = new ViewerModelBillboard(
                billboard.Texts,
                billboard.TextureModel,
                billboard.Images,
                billboard.ConnectedObject,
                billboard.GroupSpace)
            { IsBuffered = buffered };
            newListOfModel.Add(model);
            return model;
        }
    }
}
