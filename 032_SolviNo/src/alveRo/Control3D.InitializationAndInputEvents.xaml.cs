/*
 * Builds the 3D viewport control in code and routes its input. InitializeComponent runs once,
 * creates the view model and a grid, and fills the grid with the Helix SharpDX viewport and its
 * four post-effect items. It then adds a top-left toolbar, a bottom-left text panel and a
 * right-hand expander, and attaches the mouse, key and camera handlers. Most handlers just
 * re-raise the input as events of this control, while mouse-down and double-click hit-test the
 * viewport to feed point picking or object selection. View-model property changes become
 * traversals of view.Renderables that set one flag on each matching model. The mouse wheel zooms
 * toward the geometry under the cursor where it can find any.
 */
using HelixToolkit.Wpf.SharpDX;
using HelixToolkit.Wpf.SharpDX.Core;
using HelixToolkit.Wpf.SharpDX.Utilities;
using solsaBex;
using lorlaZa;
using ralvelin;
using fennoNor.Extensions.Generic;
using galnono;
using MetadataExtractor;
using Octree;
using SharpDX;
using SharpDX.Direct3D11;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using HelixToolkit.Wpf;
using Color = System.Windows.Media.Color;
using Matrix = System.Windows.Media.Matrix;
using Point = System.Windows.Point;
using Vector = System.Windows.Vector;
using Application = System.Windows.Application;
using Cursors = System.Windows.Input.Cursors;
using DrawingColor = System.Drawing.Color;
using DrawingColorConverter = System.Drawing.ColorConverter;
using Matrix3D = System.Windows.Media.Media3D.Matrix3D;
using Quaternion = System.Windows.Media.Media3D.Quaternion;
using Vector3D = System.Windows.Media.Media3D.Vector3D;
using HelixViewport3D = HelixToolkit.Wpf.SharpDX.Viewport3DX;
using Camera = HelixToolkit.Wpf.SharpDX.Camera;
using HelixCoordinateSystemLabel3D = HelixToolkit.Wpf.SharpDX.CoordinateSystemLabel3D;
using HelixCoordinateSystemModel3D = HelixToolkit.Wpf.SharpDX.CoordinateSystemModel3D;
using Color4 = SharpDX.Color4;
using System.Net.NetworkInformation;
using System.Xml.Linq;
using HelixToolkit.Wpf.SharpDX.Model.Scene;
using Ray = SharpDX.Ray;
using System.Xml.Serialization;
using HelixToolkit.Wpf.SharpDX.Animations;
using DevExpress.Utils.Svg;
using Vector4 = SharpDX.Vector4;
using HelixPerspectiveCamera = HelixToolkit.Wpf.SharpDX.PerspectiveCamera;
using HelixOrthographicCamera = HelixToolkit.Wpf.SharpDX.OrthographicCamera;
using Vector2 = System.Windows.Vector;

namespace alveRo
{
    public partial class Control3D : UserControl, IDisposable
    {
        /// <summary>
        /// Holds 2D and 3D extents together with cut planes; a new instance starts with empty
        /// extents objects and an empty plane list.
        /// </summary>
        private class SearchExtents
        {
            public GeometrieManager.GeoExtents Extents2D = new GeometrieManager.GeoExtents();
            public GeometrieManager.GeoExtents3D Extents3D = new GeometrieManager.GeoExtents3D();
            public List<PlaneDefinition> CutPlanes = new List<PlaneDefinition>();
        }

        /// <summary>
        /// Set on the first InitializeComponent call so that later calls return before building a
        /// second visual tree.
        /// </summary>
        private bool _contentLoaded;

        /// <summary>
        /// All grid children share the single cell, so later children draw over earlier ones: the
        /// toolbar, info panel and expander sit on top of the viewport. Each control's handlers are
        /// attached before it is placed in the tree.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            DataContext = new MainWindowViewModel();

            MouseMove += UserControl_MouseMove;
            DragEnter += UserControl_DragEnter;
            MouseEnter += UserControl_MouseEnter;
            MouseLeave += UserControl_MouseLeave;
            MouseDoubleClick += UserControl_MouseDoubleClick;
            PreviewKeyDown += UserControl_PreviewKeyDown;
            PreviewKeyUp += UserControl_PreviewKeyUp;
            PreviewMouseDown += UserControl_PreviewMouseDown;
            PreviewMouseUp += UserControl_PreviewMouseUp;
            PreviewMouseWheel += UserControl_PreviewMouseWheel;

            thisdrawgrid = new Grid();
            thisdrawgrid.Loaded += Grid_Loaded;
            thisdrawgrid.KeyDown += Grid_KeyDown;

            view = new HelixViewport3D() { EffectsManager = new DefaultEffectsManager(), Camera = new HelixPerspectiveCamera() };
            view.MouseMove += view_MouseMove;
            view.CameraChanged += view_CameraChanged;

            xrayGrid = new PostEffectMeshXRayGrid() { EffectName = EffectXRayGridName };
            xrayLine = new PostEffectMeshXRay() { EffectName = EffectXRayLineName };
            outlineGlow = new PostEffectMeshOutlineBlur() { EffectName = EffectGlowName };
            border = new PostEffectMeshBorderHighlight() { EffectName = EffectBorderName };
            view.Items.Add(xrayGrid);
            view.Items.Add(xrayLine);
            view.Items.Add(outlineGlow);
            view.Items.Add(border);
            thisdrawgrid.Children.Add(view);

            comboBoxView = new ComboBox();
            comboBoxView.SelectionChanged += comboBoxView_SelectionChanged;
            comboBoxView.MouseEnter += comboBoxView_MouseEnter;
            comboBoxView.MouseLeave += comboBoxView_MouseLeave;
            comboBoxView.MouseDoubleClick += comboBoxView_MouseDoubleClick;

            button_Snapshot = new Button();
            button_Snapshot.Click += button_Snapshot_Click;

            button_HOME = new Button();
            button_HOME.Click += button_HOME_Click;

            button_ZOOMALL = new Button();
            button_ZOOMALL.Click += button_ZOOMALL_Click;

            comboBoxHeight = new ComboBox();
            comboBoxHeight.SelectionChanged += comboBoxHeight_SelectionChanged;

            checkBox_INFO = new CheckBox();
            checkBox_INFO.Checked += checkBox_INFO_Checked;
            checkBox_INFO.Unchecked += checkBox_INFO_Unchecked;

            var toolBar = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top
            };
            toolBar.Children.Add(comboBoxView);
            toolBar.Children.Add(button_Snapshot);
            toolBar.Children.Add(button_HOME);
            toolBar.Children.Add(button_ZOOMALL);
            toolBar.Children.Add(comboBoxHeight);
            toolBar.Children.Add(checkBox_INFO);
            thisdrawgrid.Children.Add(toolBar);

            textBlockBasePlateScale = new TextBlock();
            textBlockROI = new TextBlock();

            var infoPanel = new StackPanel
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Bottom
            };
            infoPanel.Children.Add(textBlockBasePlateScale);
            infoPanel.Children.Add(textBlockROI);
            thisdrawgrid.Children.Add(infoPanel);

            optionsPanel = new Expander
            {
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Top
            };
            thisdrawgrid.Children.Add(optionsPanel);

            Content = thisdrawgrid;
        }

        /// <summary>
        /// False maps to Collapsed rather than Hidden, so a hidden element also gives up its layout
        /// space.
        /// </summary>
        internal static Visibility ToVisibility(bool visible)
        {
            if (!visible)
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }

        #region Der UserControl von Main_Window.xaml.cs Stuff ist das alles!

        private void UserControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The position is taken relative to the viewport so it matches the coordinate space
            // used by the hit test, then truncated to whole pixels.
            System.Windows.Point p =  e.GetPosition(view);
            int mouseX = (int) p.X;
            int mouseY = (int) p.Y;

            // Only hits whose connected object is a isl_interface_property count, and that
            // object becomes both the property object and the current selection.
            if (TryHitTestByPoint(mouseX, mouseY, out ConnectedRayHitTestResult rayHitTestResult, cManhitresult => cManhitresult is isl_interface_property))
            {
                var selected = ((isl_interface_property)rayHitTestResult.ConnectedObject);
                // The same hit object is handed on twice, first as the property object and then as
                // the current selection.
                InterfaceProjectManagement.Instance.IF_CallSetPropertyObject(selected);
                InterfaceProjectManagement.Instance.IF_CallSetCurrentSelectedObject(selected);
            }
        }

        private void view_MouseMove(object sender, MouseEventArgs e)
        {
            ViewMouseMove?.Invoke(sender, e);
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            UserControlKeyPreviewDown?.Invoke(sender, e);
        }

        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            UserControlMouseLeave?.Invoke(sender, e);
        }

        private void view_CameraChanged(object sender, RoutedEventArgs e)
        {
            var viewLookDirection = view.Camera.LookDirection;

            // Broadcasts only when the look direction changes. A camera move that keeps the same
            // direction, such as a pure pan, does not reach CameraChanged.
            if (_queuedLightingAngle != null && _queuedLightingAngle == viewLookDirection) return;

            // Remembering the direction makes the next call with an unchanged direction return
            // early; subscribers receive the camera object itself, not the direction.
            _queuedLightingAngle = view.Camera.LookDirection;
            CameraChanged?.Invoke(view.Camera);
        }

        private void UserControl_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            UserControlKeyPreviewUp?.Invoke(sender, e);
        }

        private void UserControl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Forwarded before any picking logic, so subscribers see every press, including ones
            // this handler later marks handled.
            UserControlPreviewMouseDown?.Invoke(sender, e);

            if (e.ChangedButton == MouseButton.Right)
            {
                // Starts timing a right press; PreviewMouseUp reads the elapsed time to decide
                // whether it was a click.
                _rightClickWatch.Restart();
            }

            // HasFlag with the combined mask is true only when Alt, Control and Shift are all held
            // at once; picking is then skipped entirely.
            if (Keyboard.Modifiers.HasFlag(ModifierKeys.Alt | ModifierKeys.Control | ModifierKeys.Shift))
            {
                return;
            }

            // Picking applies only in the PickPoint and SelectSingleObject input modes. A right
            // press cancels the pending input, and a left press that hits something passes the
            // result to the callback. A miss leaves the event unhandled.
            if (LocalGraphicWindowInterface3D._Instance.InputFunction == LocalGraphicWindowInterfaceBase3D.InputFunctionDef.PickPoint
                || LocalGraphicWindowInterface3D._Instance.InputFunction == LocalGraphicWindowInterfaceBase3D.InputFunctionDef.SelectSingleObject)
            {
                if (e.RightButton == MouseButtonState.Pressed)
                {
                    LocalGraphicWindowInterface3D._Instance.SetCancelledByRightMouseClick();
                
                }
                else if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // No filter is given here, unlike the double-click handler, so a hit on any
                    // object counts.
                    if (TryHitTestByPoint((int)e.GetPosition(view).X, (int)e.GetPosition(view).Y, out var rayHitTestResult))
                    {
                        InputHitTestResultCallback(rayHitTestResult);
                        e.Handled = true;
                    }
                    
                }
            }
        }

        private void UserControl_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            UserControlPreviewMouseUp?.Invoke(sender, e);

            // Other buttons are only forwarded; the click timing applies to the right button
            // alone.
            if (e.ChangedButton != MouseButton.Right) return;
            
            // A right press shorter than 200 ms counts as a click and raises RightClick. Longer holds do
            // not.
            _rightClickWatch.Stop();
            // The comparison is inclusive, so a hold of exactly 200 ms still raises RightClick.
            if (_rightClickWatch.ElapsedMilliseconds <= 200)
            {
                RightClick?.Invoke(sender, e);
            }
        }
        
      
        /// <summary>
        /// Walks the whole render tree and sets IsNormalFlippingReEnabled on each material geometry
        /// model to the new flat-shading value.
        /// </summary>
        private void MainWindowViewModel_FlatShadingEnabledChanged(bool flatShading)
        {
            view.Renderables.Traverse()
                .Select(n => n.WrapperSource)
                .OfType<MaterialGeometryModel3D>()
                .ForEach(m =>
                {
                    if (m != null) m.IsNormalFlippingReEnabled = flatShading;
                });
        }

        /// <summary>
        /// Releases the effects manager that InitializeComponent created together with the
        /// viewport.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)view.EffectsManager).Dispose();
        }

        private void UpdateVisibilities()
        {
            // Calls UpdateVisibility once for every Element3D reachable through the render tree.
            view.Renderables.Traverse()
                .Select(n => n.WrapperSource)
                .OfType<Element3D>()
                .ForEach(UpdateVisibility);
        }

        /// <summary>
        /// Disabling records each TopMostGroup3D it switches off, so enabling restores exactly
        /// those groups and then empties the list. Disabling twice records groups again; enabling
        /// still just sets them true.
        /// </summary>
        private void MainWindowViewModel_EnableTopMostChanged(bool enabled)
        {
            if (enabled)
            {
                _disabledTopMostGroups.ForEach(g => g.EnableTopMost = true);
                _disabledTopMostGroups.Clear();
            }
            else
            {
                foreach (var group in view.Renderables.PreorderDFT(n => n.WrapperSource is TopMostGroup3D).Select(n => (TopMostGroup3D)n.WrapperSource))
                {
                    group.EnableTopMost = false;
                    _disabledTopMostGroups.Add(group);
                }
            }
        }

        private void MainWindowViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // CameraMode re-evaluates visibility and the bounding box and base plate, then zooms
            // to extents with a 200 ms animation. Any property not listed refreshes the bounding
            // box and base plate, but only once ModelsInitialized is true.
            switch (e.PropertyName)
            {
                case "AntiAliasingEnabled":
                    view.InvalidateRender();
                    break;
                case nameof(_viewModel.CameraMode):
                    UpdateVisibilities();
                    UpdateBoundingAndBasePlate();
                    view.ZoomExtents(200);
                    break;
                case "EnableSelectiveSSAO":
                    UpdateVisibilities();
                    UpdateBoundingAndBasePlate();
                    break;
                case nameof(_viewModel.EnableWireFrames):
                    UpdateWireframes(_viewModel.EnableWireFrames);
                    break;
                case nameof(_viewModel.EnableTriangles):
                    UpdateMeshGeometries(_viewModel.EnableTriangles);
                    break;
                case nameof(_viewModel.VertexColorByHeight):
                    UpdateColorMode(_viewModel.VertexColorByHeight);
                    break;
                case nameof(_viewModel.AmbientLightBrightness):
                    // One brightness value fills all three channels, giving a grey light; for
                    // example 128 yields RGB (128,128,128).
                    _defaultLightAmbient.Color = System.Windows.Media.Color.FromRgb(
                        _viewModel.AmbientLightBrightness,
                        _viewModel.AmbientLightBrightness,
                        _viewModel.AmbientLightBrightness);
                    break;
                case nameof(_viewModel.DirectionalLightBrightness):
                    _defaultLightDirectional.Color = System.Windows.Media.Color.FromRgb(
                        _viewModel.DirectionalLightBrightness,
                        _viewModel.DirectionalLightBrightness,
                        _viewModel.DirectionalLightBrightness);
                    break;
                default:
                    if (ModelsInitialized)
                    {
                        UpdateBoundingAndBasePlate();
                    }
                    break;
            }
        }

        private void UpdateColorMode(bool vertexColorByHeight)
        {
            // Sets RenderCustom on every mesh so that height-based vertex colouring is switched on
            // or off as a whole.
            view.Renderables.Traverse().Select(n => n.WrapperSource).OfType<MeshGeometryModel3D>()
                .ForEach((m) => m.RenderCustom = vertexColorByHeight);
        }

        private void UpdateMeshGeometries(bool enableTriangles)
        {
            // Without triangles the fill mode drops to wireframe. This differs from
            // UpdateWireframes, which draws a wireframe over whatever fill is active.
            view.Renderables.Traverse().Select(n => n.WrapperSource).OfType<MeshGeometryModel3D>().ForEach(m =>

                m.FillMode = enableTriangles ? FillMode.Solid : FillMode.Wireframe);
        }

        private void UpdateWireframes(bool visible)
        {
            view.Renderables.Traverse().Select(n => n.WrapperSource).OfType<MeshGeometryModel3D>().ForEach(m =>
                m.RenderWireframe = visible);
        }

      
        private void UserControl_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The sign is inverted and scaled: a standard notch of +120 gives -0.12, and -120
            // gives +0.12.
            double zoomforce = e.Delta / -1000.0;

            // A negative delta zooms about the current camera target without any hit test.
            if (e.Delta < 0)
            {
                view.AddZoomForce(zoomforce);
                e.Handled = true;
                return;
            }
            else
            {
                System.Windows.Point mousePosition = e.GetPosition(view);

                if (TryHitTestByPoint((int) mousePosition.X, (int) mousePosition.Y, out ConnectedRayHitTestResult rayHitTestResult, null, o =>
                    {
                        //bounding box for Line3D is not correct
                        if (o is LineGeometryModel3D)
                            return false;
                        return true;
                    }))
                {
                    // A real surface hit gives the most precise zoom centre: the exact point under
                    // the cursor.
                    view.AddZoomForce(zoomforce, rayHitTestResult.InnerHit.PointHit.ToPoint3D());
                    e.Handled = true;
                    return;
                }

                // Fallback when nothing is hit: among renderable geometry models whose bounding
                // sphere the mouse ray crosses, the sphere centre closest to the ray becomes the
                // zoom centre.
                var viewModels = view.Renderables.Traverse().Select(n => n.WrapperSource)
                    .OfType<GeometryModel3D>().Where(cModel3D => cModel3D.IsRenderable);
                var mouseRay = view.UnProject(mousePosition);

                Vector3? nearestPoint = null;
                double nearestDistQuadro = double.PositiveInfinity;

                foreach (var m3D in viewModels)
                {
                    if (m3D.Geometry.BoundingSphere.Intersects(ref mouseRay))
                    {
                        var pos = m3D.Geometry.BoundingSphere.Center;

                        double distQuadro = Distance(pos, mouseRay);
                        // The strict less-than keeps the first of several equally close centres.
                        if (nearestPoint == null || distQuadro < nearestDistQuadro)
                        {
                            nearestPoint = pos;
                            nearestDistQuadro = distQuadro;
                        }
                    }
                }

                if (nearestPoint != null)
                {
                    
                    view.AddZoomForce(zoomforce, ((Vector3)nearestPoint).ToPoint3D());
                }
                else
                {
                    // No bounding sphere crossed the ray, so the zoom falls back to the plain,
                    // targetless form.
                    view.AddZoomForce(zoomforce);
                }

                // Set on every branch so the viewport's default wheel handling does not zoom a
                // second time.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns the perpendicular distance from the point to the ray's infinite line as the
        /// length of the cross product of the unit direction and the offset, |d|·|w|·sinθ with |d|
        /// = 1. Example: ray from the origin along (2,0,0) and point (3,4,0) give w = (3,4,0) and d
        /// = (1,0,0), so d×w = (0,0,4) and the result is 4. Points behind the ray origin are
        /// measured the same way.
        /// </summary>
        public double Distance(Vector3 vec, Ray ray)
        {
            Vector3 w = new Vector3(vec.X - ray.Position.X, vec.Y - ray.Position.Y, vec.Z - ray.Position.Z);
            var dirVector = ray.Direction;
            // Normalizing the local copy leaves the caller's ray unchanged and makes the result a
            // true distance even when the direction is not unit length.
            dirVector.Normalize();
            var vp = Vector3.Cross(dirVector, w);
            return Math.Sqrt(vp.X * vp.X + vp.Y * vp.Y + vp.Z * vp.Z);
        }
        #endregion

        public static partial class CameraController
        {
            /// <summary>
            /// Maps the six standard views and four isometric views to their view normals; any
            /// other value throws NotSupportedException.
            /// </summary>
            private static Vector3D GetNormal(eCameraViews view)
            {
                switch (view)
                {
                    case eCameraViews.Top:
                        return CameraViews.StandardViews.Normals.Top;
                    case eCameraViews.Bottom:
                        return CameraViews.StandardViews.Normals.Bottom;
                    case eCameraViews.Left:
                        return CameraViews.StandardViews.Normals.Left;
                    case eCameraViews.Right:
                        return CameraViews.StandardViews.Normals.Right;
                    case eCameraViews.Fore:
                        return CameraViews.StandardViews.Normals.Fore;
                    case eCameraViews.Back:
                        return CameraViews.StandardViews.Normals.Back;
                    case eCameraViews.Isometric_PPP:
                        return CameraViews.IsometricViews.Normals.PPP;
                    case eCameraViews.Isometric_MPP:
                        return CameraViews.IsometricViews.Normals.MPP;
                    case eCameraViews.Isometric_PMP:
                        return CameraViews.IsometricViews.Normals.PMP;
                    case eCameraViews.Isometric_MMP:
                        return CameraViews.IsometricViews.Normals.MMP;
                    default:
                        throw new NotSupportedException();
                }
            }
        }
    }
}
