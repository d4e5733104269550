/*
 * Keeps a Helix SharpDX viewport in step with the model lists queued on ViewerInterface, and draws
 * debug overlays around what is shown. ReloadData3D drains the queued remove, hide, show and new
 * lists in a fixed order. It then loads models, applies a one-shot zoom and refreshes
 * visibilities. Finally it rebuilds the bounding-box overlay and base plate from the current
 * transformed bounds. Init must run before the first items are added. _modelToViewerModel is
 * shared with Remove, and the hover visuals and world region of interest are switched on demand.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using HelixToolkit.Wpf.SharpDX;
using HelixToolkit.Wpf.SharpDX.Model.Scene;
using SharpDX;
using lorlaZa;
using caldero;
using solvino.drareTra;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using Colors = System.Windows.Media.Colors;
using Element3D = HelixToolkit.Wpf.SharpDX.Element3D;
using GeometryModel3D = HelixToolkit.Wpf.SharpDX.GeometryModel3D;
using Vector3 = SharpDX.Vector3;
using Visibility = System.Windows.Visibility;

namespace alveRo
{
    /// <summary>
    /// Logique d'interaction pour Control3D.xaml
    /// </summary>
    public partial class Control3D : UserControl
    {
        #region Pre positionned Members

        /// <summary>
        /// Gives nodes a back-to-front draw order by each node's distance from the camera to the
        /// nearest point of its bounding sphere. For example, with the camera at the origin, a
        /// sphere at (10,0,0) with radius 2 gives 8, and one at (5,0,0) with radius 1 gives 4. The
        /// farther node gets order 0 and the nearer one gets 1.
        /// </summary>
        private void OrderTransparentGeometry()
        {
            // Reorder Transparent geometry
            var dfValue = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            List<(float dist, SceneNode node)> geometryList = new();
            var cameraPosition = view.Camera.Position.ToVector3();
            foreach (var node in view.Renderables.PreorderDFT(x => true))
            {
                var m = node as IBoundable;
                if (m == null) continue;
                if (!m.HasBound) continue;
                var bound = m.BoundsWithTransform;
                // A maximum of float.MaxValue on every axis marks a node with no usable bounds, so
                // it is left out of the ordering.
                if (bound.Maximum == dfValue)
                { continue; }

                var bsphere = node.BoundsSphereWithTransform;
                var d = (cameraPosition - bsphere.Center).Length() - bsphere.Radius;
                geometryList.Add((d, node));
            }
            // The index stops at ushort.MaxValue, so any nodes past that count share the last
            // value instead of wrapping back to 0.
            ushort index = 0;
            foreach (var (dist, node) in geometryList.OrderByDescending(t => t.dist))
            {
                node.RenderOrder = index;
                // The wrapper gets the same order, and its DepthBias is set to the same index so
                // both scene node and element agree.
                if (node.WrapperSource is GeometryModel3D m)
                {
                    m.RenderOrder = index;
                    m.DepthBias = index;
                }
                if(index < ushort.MaxValue) index++;
            }

            // Invalidating the scene graph makes the new render orders take effect.
            view.InvalidateSceneGraph();
        }
        /// <summary>
        /// Init all stuff for mouse hit and effect renderer
        /// </summary>
        public void Init()
        {
            // The cursor, light direction and lighting dispatcher are set up only once. Focus is
            // requested on every call so keyboard and mouse input reach the control.
            if (!isInitOk)
            {                
                Cursor = Cursors.Arrow;
                _defaultLightDirectional.Direction = CameraViewVector;

                _lightingUpdateDispatcher.Start();
                isInitOk = true;
            }
            Focusable = true;
            _ = Focus();
        }

        public void SerializeViewModel(SerializationCallback cb)
        {
            _viewModel.DefineSerializationData(cb);
        }

        #endregion Pre positionned Members

        //------------------------------------------------------------------------------------------

        #region Add or set specific item

        public void SetGraphicToCompleteRebuild()
        {
            // The forced-refresh flag is set before RedrawAll so that the redraw sees it; a
            // missing module leaves only the flag set.
            graphicDataSource.ForceCompleteRefresh3D = true;

            var x = graphicDataSource.StandardDataSourceModule;
            x?.RedrawAll();
        }

        public bool ModelsInitialized { get; private set; }
        #endregion Add or set specific item

        //------------------------------------------------------------------------------------------

        public void ReloadData3D()
        {
            // With nothing queued, models that were unbuffered on the previous reload are still
            // removed, so such models stay on screen for only one reload.
            if (ViewerInterface.RemoveListOfModel.Count == 0
                && ViewerInterface.NewListOfModel.Count == 0
                && ViewerInterface.SetInvisibleListOfModel.Count == 0
                && ViewerInterface.SetVisibleListOfModel.Count == 0)
            {
                if (ViewerInterface.LastUnbufferedListOfModel.Count > 0)
                {
                    foreach (var v in ViewerInterface.LastUnbufferedListOfModel)
                        Remove(v);
                    ViewerInterface.LastUnbufferedListOfModel.Clear();
                }
                return;
            }

            Init();
            bool firstTime = false;
            // The light, base plate, hover and bounding-box groups are added to the view once, on
            // the first reload that brings new models. The model map is emptied at that point.
            if (!ModelsInitialized && ViewerInterface.NewListOfModel.Count > 0)
            {
                firstTime = true;
                ModelsInitialized = true;

                view.Items.Add(_lightsGroup);
                view.Items.Add(_basePlate);
                view.Items.Add(_hoverEffectsGroup);
                view.Items.Add(_boundingBoxesGroup);

                _modelToViewerModel.Clear();
            }

            if (ViewerInterface.RemoveListOfModel.Count > 0)
            {
                foreach (var v in ViewerInterface.RemoveListOfModel)
                    Remove(v);
                ViewerInterface.RemoveListOfModel.Clear();
            }

            // Hiding a model is done by removing its visual from the view, the same as a real
            // removal.
            if (ViewerInterface.SetInvisibleListOfModel.Count > 0)
            {
                foreach (var v in ViewerInterface.SetInvisibleListOfModel)
                    Remove(v);
                ViewerInterface.SetInvisibleListOfModel.Clear();
            }

            if (ViewerInterface.LastUnbufferedListOfModel.Count > 0)
            {
                foreach (var v in ViewerInterface.LastUnbufferedListOfModel)
                    Remove(v);

                ViewerInterface.LastUnbufferedListOfModel.Clear();
            }

            if (ViewerInterface.SetVisibleListOfModel.Count > 0)
            {
                // Visuals are added back only when non-null and not already present, so a repeated
                // show request cannot insert a duplicate item.
                foreach (var v in ViewerInterface.SetVisibleListOfModel.Select(mdlVw => mdlVw.ConnectionModelVisual3D))
                {
                    if(v is null) continue;

                    if (view.Items.Contains(v))
                        continue;
                    view.Items.Add(v);
                }

                ViewerInterface.SetVisibleListOfModel.Clear();
            }

            // Extents are recomputed on the first load, or whenever the base point has an infinite
            // dimension.
            if (firstTime || BasePoint.HasInfiniteDimension)
                _ = CalculateExtents();

            LoadModels(true);
            LoadModels(false);

            // _zoom is a one-shot request; it is cleared after zooming to the extents.
            if (_zoom)
            {
                view.ZoomExtents(200);
                _zoom = false;
            }

            UpdateObjectToMeshMap();

            // Unbuffered models from this batch are remembered so the next reload removes them.
            ViewerInterface.LastUnbufferedListOfModel.Clear();
            foreach (var item in ViewerInterface.NewListOfModel)
            {
                if (!item.IsBuffered)
                    ViewerInterface.LastUnbufferedListOfModel.Add(item);
            }

            UpdateVisibilities();

            UpdateBoundingAndBasePlate();

            // NewListOfModel is cleared last because the steps above still read it.
            ViewerInterface.NewListOfModel.Clear();
        }
        /// <summary>
        /// Clears the old overlay before LoadBoundingBoxes adds its three new children, so overlays
        /// do not pile up across reloads.
        /// </summary>
        private void UpdateBoundingAndBasePlate()
        {
            _boundingBoxesGroup.Children.Clear();

            var b = LoadBoundingBoxes(out var basePlateBounding);
            if (basePlateBounding != null)
            {
                LoadBasePlate(basePlateBounding.Value);
                // The base-plate box is kept as a Rect3D world bounding; it becomes null when no
                // node contributed to it.
                _currentWorldBounding = new System.Windows.Media.Media3D.Rect3D(basePlateBounding.Value.Minimum.ToPoint3D(), basePlateBounding.Value.Size.ToSize3D());
            }
            else
                _currentWorldBounding = null;

            UpdateVertexColors(b);
        }

        /// <summary>
        /// Returns at once when no world bounds exist or their height is zero.
        /// </summary>
        private void UpdateVertexColors(BoundingBox? b)
        {            
            if (b == null)
                return;

            var bounds = b.Value;
            if (bounds.Height == 0f)
                return;

            var colorPalette = new List<System.Windows.Media.Color>
            {
                System.Windows.Media.Colors.Blue,
                System.Windows.Media.Colors.Cyan,
                System.Windows.Media.Colors.Green,
                System.Windows.Media.Colors.Yellow,
                System.Windows.Media.Colors.Orange,
                System.Windows.Media.Colors.Red
            }.Select(c => c.ToDrawingColor()).ToList();

            view.Renderables.Traverse()
                    .Select(n => n.WrapperSource)
                    .OfType<MeshGeometryModel3D>()
                    .ForEach(m =>
            {
            });
        }

        private BoundingBox? LoadBoundingBoxes(out BoundingBox? basePlateBounding)
        {
            // Transforms and bounds are refreshed first so that BoundsWithTransform reflects the
            // latest positions.
            view.ForceUpdateTransformsAndBounds();

            var list = view.Renderables.PreorderDFT(node => true).Where(node => node is IBoundable).ToList();

            var lb = new LineBuilder();
            var mb = new MeshBuilder();
            var info = new BillboardText3D();

            BoundingBox? worldBounding = null;
            basePlateBounding = null;
            
            var dfValue = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            foreach (var node in list)
            {                
                var wrapped = node.WrapperSource as Element3D;
                // Assumes every boundable node's WrapperSource is an Element3D. Hidden or
                // collapsed elements add nothing to the bounds.
                if (!wrapped!.Visible)
                    continue;
                if (wrapped.Visibility != Visibility.Visible)
                    continue;

                // Skip invalid or empty geometryes.
                if (wrapped is GeometryModel3D geometryModel
                    && (geometryModel.Geometry == null || geometryModel.Geometry.Positions == null || geometryModel.Geometry.Positions.Count == 0))
                    continue;

                var model = TryGetModel(wrapped, out var viewModel) && viewModel != null ? viewModel.ConnectedObject : null;
               
                var tag = wrapped?.Tag is VisibilityTag tg ? tg : VisibilityTag.None;
                // Items tagged BoundingBox are the overlay itself and are never measured.
                if (!tag.HasFlag(VisibilityTag.BoundingBox))
                {
                    var bounding = (node as IBoundable).BoundsWithTransform;
                    if (bounding.Maximum == dfValue)
                    { continue; }

                    // The base plate is excluded so that it cannot enlarge the bounds it is built
                    // from.
                    if (node.WrapperSource != _basePlate)
                    {
                        worldBounding = worldBounding == null ? bounding : BoundingBox.Merge(worldBounding.Value, bounding);
                        // IgnoredByBasePlate items still widen the world box but not the
                        // base-plate box.
                        if (!tag.HasFlag(VisibilityTag.IgnoredByBasePlate))
                        { 
                            basePlateBounding = basePlateBounding == null
                                ? bounding
                                : BoundingBox.Merge(basePlateBounding.Value, bounding);
                        }
                        // Each measured node gets a box outline, a 12 by 12 sphere for its
                        // bounding sphere, and a text label at its maximum corner.
                        lb.AddBox(bounding.Center, bounding.Size.X, bounding.Size.Y, bounding.Size.Z);
                        mb.AddSphere(node.BoundsSphereWithTransform.Center, node.BoundsSphereWithTransform.Radius, 12, 12);

                        var name = (model != null) ? model.ToString() : "null";
                        var txt = "Model : " + ((Element3D)node.WrapperSource).Name + " Metier :" + name + "";
                        info.TextInfo.Add(new TextInfo(txt, bounding.Maximum) { Scale = 0.007f });
                    }
                }
            }

            // One extra box and label frame the union of all measured nodes.
            if (worldBounding != null)
            {
                lb.AddBox(worldBounding.Value.Center, worldBounding.Value.Size.X, worldBounding.Value.Size.Y, worldBounding.Value.Size.Z);
                info.TextInfo.Add(new TextInfo("BVCS de la sélection", worldBounding.Value.Maximum) { Scale = 0.007f });
            }

            // The overlay lines use the X-ray post effect and are not hit-testable, so they never
            // catch mouse picks.
            var bLines = new LineGeometryModel3D
            {
                Geometry = lb.ToLineGeometry3D(),
                PostEffects = EffectXRayLineName,
                IsHitTestVisible = false,
                Color = Colors.Red,
                Thickness = 1,
                Tag = VisibilityTag.Line | VisibilityTag.BoundingBox,
                Name = "Lines"
            };

            // The sphere mesh is fully transparent white and shows only through the border post
            // effect.
            var bMesh = new MeshGeometryModel3D
            {
                Geometry = mb.ToMeshGeometry3D(),
                PostEffects = EffectBorderName,
                Tag = VisibilityTag.Mesh | VisibilityTag.BoundingBox,
                IsHitTestVisible = false,
                Material = new DiffuseMaterial
                {
                    DiffuseColor = SharpDX.Color4.White.WithAlpha(0),
                },
                IsTransparent = true
            };

            var bText = new BillboardTextModel3D
            {
                Geometry = info,
                FixedSize = false,
                Tag = VisibilityTag.BillboardText | VisibilityTag.BoundingBox,
                Name = "Text"
            };

            UpdateVisibility(bLines);
            UpdateVisibility(bText);
            UpdateVisibility(bMesh);

            _boundingBoxesGroup.Children.Add(bLines);
            _boundingBoxesGroup.Children.Add(bText);
            _boundingBoxesGroup.Children.Add(bMesh);

            // Returns null when no visible, non-empty, bounded node was found.
            return worldBounding;
        }

        #region Remove methode
        /// <summary>
        /// Removed the specified <paramref name="model"/>.
        /// </summary>
        /// <param name="model">The <see cref="ViewerModelBase"/> to update.</param>
        private void Remove(ViewerModelBase model)
        {
            // Post effects are cleared from the node's subtree before its visual leaves the view.
            // The map entry is dropped too, so later lookups miss the removed visual.
            if (model.ConnectionModelVisual3D == null) return;
            RemovePostEffects(model.ConnectionModelVisual3D?.SceneNode);

            // remove node
            bool b2 = view.Items.Remove(model.ConnectionModelVisual3D);

            bool b = _modelToViewerModel.Remove(model.ConnectionModelVisual3D);
        }

        #endregion Remove methode

        //------------------------------------------------------------------------------------------

        #region Remove PostEffects

        private static void RemovePostEffects(SceneNode sceneNode)
        {
            if (sceneNode == null)
                return;

            // Walks the whole subtree in preorder and clears effects on every node that has any.
            var nodesWithPostEffect = TreeTraverser.PreorderDFT(new[] { sceneNode },
                    n => true)
                .Where(n => n.HasAnyPostEffect);
            foreach (var nodeWithPostEffect in nodesWithPostEffect)
                nodeWithPostEffect.ClearPostEffect();
        }
        #endregion Remove PostEffects

        #region Update HoverEffect 

        /// <summary>
        /// Enumerates lazily, so each call reflects the current scene.
        /// </summary>
        private IEnumerable<Element3D> GetAllElements() => view.Renderables.Traverse().Select(n => n.WrapperSource).OfType<Element3D>();

        /// <summary>
        /// Only flags that differ between prev and next change a visual. For example, going from
        /// Triangle|Point to Point collapses the triangle visual and leaves the point visual alone.
        /// </summary>
        private void UpdateHoverEffect(HoverEffects prev, HoverEffects next)
        {
            if (prev.HasFlag(HoverEffects.Triangle) != next.HasFlag(HoverEffects.Triangle))
                _hoverEffectTriangle.Visibility = next.HasFlag(HoverEffects.Triangle) ? Visibility.Visible : Visibility.Collapsed;

            if (prev.HasFlag(HoverEffects.Point) != next.HasFlag(HoverEffects.Point))
                _hoverEffectPoint.Visibility = next.HasFlag(HoverEffects.Point) ? Visibility.Visible : Visibility.Collapsed;

            if (prev.HasFlag(HoverEffects.TriangleFrame) != next.HasFlag(HoverEffects.TriangleFrame))
                _hoverEffectTriangleFrame.Visibility = next.HasFlag(HoverEffects.TriangleFrame) ? Visibility.Visible : Visibility.Collapsed;

            if (prev.HasFlag(HoverEffects.NearestEdge) != next.HasFlag(HoverEffects.NearestEdge))
                _hoverEffectNearestEdge.Visibility = next.HasFlag(HoverEffects.NearestEdge) ? Visibility.Visible : Visibility.Collapsed;

            if (prev.HasFlag(HoverEffects.Model) != next.HasFlag(HoverEffects.Model))
                _hoverEffectModel.Visibility = next.HasFlag(HoverEffects.Model) ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion Update HoverEffect 

        #region Xray Render

        public void SetExtentsClippedMode3D(GeometrieManager.GeoExtents ext)
        {
            // With clipped mode off, the region of interest is reset to null. Otherwise it is
            // built from the extents' minimum and maximum points.
            if (!LocalGraphicWindowInterface3D._Instance.FlagIsClippedMode3DActive)
            {
                _viewModel.SetWorldRoi(null);
                return;
            }

            var boundingBox = new BoundingBox((ext.MinPoint).ToVector3(), (ext.MaxPoint).ToVector3());
            _viewModel.SetWorldRoi(boundingBox);
        }

        #endregion Xray Render
    }
}
