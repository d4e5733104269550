/*
 * Hosts a Helix SharpDX Viewport3DX in a WPF user control and sets up its lights, base plate and
 * hover highlight models. The constructor takes a MainWindowViewModel from DataContext and reads
 * base point, ambient brightness, base plate visibility and top-most permission from it, so
 * DataContext must hold that view model before the constructor runs. The hover models are built
 * hidden and grouped together, and the lights get their own group. Light direction changes wait in
 * a nullable field until a 25 ms dispatcher timer tick applies them. Setting HoverEffect passes
 * both the old and the new value to UpdateHoverEffect.
 */
using valtenia;
using HelixToolkit.Wpf.SharpDX;
using solvino.drareTra;
using solvino.lorlaZa;
using mitaZo;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Line = valtenia.VectorGeometry.Line;
using Material = HelixToolkit.Wpf.SharpDX.Material;
using Point = valtenia.VectorGeometry.Point;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Rect3D = System.Windows.Media.Media3D.Rect3D;
using TranslateTransform3D = System.Windows.Media.Media3D.TranslateTransform3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace alveRo {
   public partial class Control3D : UserControl, IDisposable {
      private readonly Dictionary<Element3D, ViewerModelBase> _modelToViewerModel = new Dictionary<Element3D, ViewerModelBase>();

      public event KeyEventHandler UserControlKeyPreviewDown;
      public event KeyEventHandler UserControlKeyPreviewUp;
      public event MouseEventHandler UserControlPreviewMouseDown;
      public event MouseEventHandler UserControlPreviewMouseUp;
      public event MouseEventHandler ViewMouseMove;
      public event MouseEventHandler UserControlMouseLeave;

      public event MouseEventHandler RightClick;

      public event Action<HelixToolkit.Wpf.SharpDX.Camera> CameraChanged;

      private bool _zoom = true;
      /// <summary>
      /// Opaque DarkViolet, set in the static constructor and used as the line colour of the
      /// nearest-edge and triangle-frame hover models.
      /// </summary>
      private static readonly SharpDX.Color4 _highlightColor;
      private readonly DirectionalLight3D _defaultLightDirectional;
      private readonly AmbientLight3D _defaultLightAmbient;
      private readonly GroupElement3D _lightsGroup;
      private readonly GroupElement3D _boundingBoxesGroup;
      private readonly LineGeometryModel3D _basePlate;
      /// <summary>
      /// Starts empty in the constructor.
      /// </summary>
      private readonly List<TopMostGroup3D> _disabledTopMostGroups;
      private readonly TopMostGroup3D _hoverEffectsGroup;
      private readonly LineGeometryModel3D _hoverEffectNearestEdge;
      private readonly LineGeometryModel3D _hoverEffectTriangleFrame;
      private readonly PointGeometryModel3D _hoverEffectPoint;
      private readonly MeshGeometryModel3D _hoverEffectTriangle;
      private readonly MeshGeometryModel3D _hoverEffectModel;
      private readonly DispatcherTimer _lightingUpdateDispatcher;
      private readonly MainWindowViewModel _viewModel;
      private HoverEffects _hoverEffect;
      private Material _highlightedPrevMaterial, _selectedPrevMaterial;
      private Color _highlightedPrevColor = Colors.Black, _selectedPrevColor = Colors.Black;
      private GeometryModel3D _highlightedModel, _selectedModel;
      private Rect3D? _currentWorldBounding;
      /// <summary>
      /// Pending directional light direction; null means nothing is waiting, and the timer tick
      /// clears it once applied.
      /// </summary>
      private Vector3D? _queuedLightingAngle;
      /// <summary>
      /// Starts at 1 and is read through ScaleZ, which has no setter.
      /// </summary>
      private double _scaleZ = 1;
      private readonly Stopwatch _rightClickWatch;

      private ViewerInterface3D _viewerInterface = new ViewerInterface3D();
      private const int RIGHT_CLICK_MILLISECONDS = 200;
      private static readonly HelixToolkit.Wpf.SharpDX.Material _highlightMaterial;

      /// <summary>
      /// Keys are compared by the supplied ReferenceEqualityComparer instead of the key type's own
      /// equality.
      /// </summary>
      private readonly Dictionary<object, IReadOnlyList<MeshGeometry3D>> _objectToMesh =
         new Dictionary<object, IReadOnlyList<MeshGeometry3D>>(new ReferenceEqualityComparer<object>());

      private readonly Dictionary<VertColorMaterial, Material> _vertColorOriginals =
         new Dictionary<VertColorMaterial, Material>(new ReferenceEqualityComparer<VertColorMaterial>());

      private bool isMoveActive = true;
      private GeometrieManager.GeoExtents3D CompleteModelExtents = new GeometrieManager.GeoExtents3D();

      public double MainFormControlWidth;
      public double MainFormControlHeight;

      private bool isInitOk;
      private bool _displayInfoIsRunning;

      /// <summary>
      /// Static, so every Control3D instance shares this one value.
      /// </summary>
      private static System.Windows.Point oldmovepos = new System.Windows.Point();

      private DispatcherTimer MouseMoveTimer;
      private int MouseMoveTimerLastGlobalX;
      private int MouseMoveTimerLastGlobalY;
      private DisplayInfoAdorner localinfoadorner;
      private bool UseObjectInfo;

      internal Grid thisdrawgrid;
      internal Viewport3DX view;
      internal PostEffectMeshXRayGrid xrayGrid;
      internal PostEffectMeshXRay xrayLine;
      internal PostEffectMeshOutlineBlur outlineGlow;
      internal PostEffectMeshBorderHighlight border;
      internal ComboBox comboBoxView;
      internal Button button_Snapshot;
      internal Button button_HOME;
      internal Button button_ZOOMALL;
      internal ComboBox comboBoxHeight;
      internal CheckBox checkBox_INFO;
      internal TextBlock textBlockBasePlateScale;
      internal TextBlock textBlockROI;
      internal Expander optionsPanel;

      /// <summary>
      /// Holds no state of its own and reads and writes the view model's AllowTopMostGroups.
      /// </summary>
      public bool AllowDrawTopMost {
         get {
            return _viewModel.AllowTopMostGroups;
         }
         set {
            _viewModel.AllowTopMostGroups = value;
         }
      }

      public string EffectGlowName => "glow";
      public string EffectXRayGridName => "xraygrid";
      public string EffectXRayLineName => "xrayline";
      public string EffectBorderName => "border";

      public Viewport3DX Viewport => view;

      private double BaseX => _viewModel.BaseX;
      private double BaseY => _viewModel.BaseY;
      private double BaseZ => _viewModel.BaseZ;

      public Point BasePoint => _viewModel.BasePoint;
      public Point3D BaseMediaPoint => new Point3D(BaseX, BaseY, BaseZ);

      /// <summary>
      /// Negates the base point, so a base of (100, 50, 0) gives a translation of (-100, -50, 0)
      /// and the base point lands on the origin.
      /// </summary>
      public TranslateTransform3D BaseTranslation =>
         Transforms3D.Translate(-BaseX, -BaseY, -BaseZ);

      public double ScaleZ {
         get {
            return _scaleZ;
         }
      }

      public Vector3D CameraViewVector => view.Camera.LookDirection;

      public Point3D CameraPosition => view.Camera.Position;

      public bool CullBack { get; set; }

      /// <summary>
      /// Unprojects the current client mouse position into a viewport ray and adds BasePoint back
      /// to its origin to get world coordinates. The direction stays unchanged because a
      /// translation does not alter directions. Each read builds a new Line.
      /// </summary>
      public Line CursorToWorld {
         get {
            var ray = Viewport.UnProject(GetClientMousePosition());
            return new Line(ray.Position.ToPoint3D().ToValtenia() + BasePoint,
               ray.Direction.ToVector3D().ToValteniaVector());
         }
      }


      public HoverEffects HoverEffect {
         get => _hoverEffect;
         set {
            // Returns early on an unchanged value, so UpdateHoverEffect only runs for real
            // changes.
            if(_hoverEffect == value) {
               return;
            }
            var prev = _hoverEffect;
            _hoverEffect = value;
            UpdateHoverEffect(prev, _hoverEffect);
         }
      }

      /// <summary>
      /// Builds the shared highlight material once as DarkViolet at alpha 0.2 and freezes it so it
      /// cannot be changed afterwards.
      /// </summary>
      static Control3D() {
         var color = Colors.DarkViolet.ToColor4();
         color.Alpha = 0.2f;
         _highlightMaterial = new DiffuseMaterial() { DiffuseColor = color };
         _highlightMaterial.Freeze();
         _highlightColor = Colors.DarkViolet.ToColor4();
      }

      public Control3D() {
         InitializeComponent();
         // A DataContext of another type makes this cast throw. A null DataContext leaves
         // _viewModel null, and the constructor fails below when it reads the brightness.
         _viewModel = (MainWindowViewModel)DataContext;

         // Rotation and zoom pivot on the point under the mouse at press time rather than on the
         // view centre.
         view.RotateAroundMouseDownPoint = true;
         view.ZoomAroundMouseDownPoint = true;

         // Every hover model starts hidden and has IsHitTestVisible false, so it is never returned
         // by the viewport's hit tests.
         _hoverEffectNearestEdge = new LineGeometryModel3D() {
            Visibility = Visibility.Hidden, IsHitTestVisible = false, Thickness = 2.0,
            Color = _highlightColor.ToColor(), Name = "HoverEffect_NearestEdge",
         };
         _hoverEffectPoint = new PointGeometryModel3D() {
            Visibility = Visibility.Hidden, IsHitTestVisible = false, Color = Colors.Black,
            Size = new Size(5, 5), Name = "HoverEffect_Point",
         };
         _hoverEffectTriangle = new MeshGeometryModel3D() {
            Visibility = Visibility.Hidden, IsHitTestVisible = false, Material = _highlightMaterial, Name = "HoverEffect_Triangle",
         };
         _hoverEffectTriangleFrame = new LineGeometryModel3D() {
            Visibility = Visibility.Hidden, IsHitTestVisible = false, Thickness = 1,
            Color = _highlightColor.ToColor(), Name = "HoverEffect_TriangleFrame",
         };
         // Semi-transparent violet at alpha 0.75 with flat shading and a red specular colour.
         _hoverEffectModel = new MeshGeometryModel3D() {
            Visibility = Visibility.Hidden,
            IsHitTestVisible = false,
            Material = new PhongMaterial() {
               DiffuseColor = Colors.DarkViolet.ToColor4().WithAlpha(0.75f),
               AmbientColor = Colors.DarkViolet.ToColor4().WithAlpha(0.75f),
               SpecularColor = Colors.Red.ToColor4(),
               EnableFlatShading = true,
            },
            Name = "HoverEffect_Model",
         };
         // Collects the five hover models under one named group.
         _hoverEffectsGroup = new TopMostGroup3D() {
            Name = "HoverEffects",
         };
         _hoverEffectsGroup.Children.Add(_hoverEffectNearestEdge);
         _hoverEffectsGroup.Children.Add(_hoverEffectPoint);
         _hoverEffectsGroup.Children.Add(_hoverEffectTriangle);
         _hoverEffectsGroup.Children.Add(_hoverEffectTriangleFrame);
         _hoverEffectsGroup.Children.Add(_hoverEffectModel);

         // The field is typed GroupElement3D but holds a GroupModel3D.
         _boundingBoxesGroup = new GroupModel3D();

         // Registers on the ViewerInterface3D created by the field initializer. Replacing
         // ViewerInterface later through its setter does not carry this assignment over.
         ViewerInterface.ViewerControl = this;

         _defaultLightDirectional = new DirectionalLight3D() {
            Color = Colors.White
         };

         // Uses the same brightness for all three channels, so a brightness of 64 gives the grey
         // (64, 64, 64).
         _defaultLightAmbient = new AmbientLight3D() {
            Color = Color.FromRgb(_viewModel.AmbientLightBrightness, _viewModel.AmbientLightBrightness, _viewModel.AmbientLightBrightness)
         };

         // The 25 ms interval allows at most 40 light updates per second. The timer is created
         // here but not started.
         _lightingUpdateDispatcher = new DispatcherTimer() { Interval = TimeSpan.FromMilliseconds(25) };
         _lightingUpdateDispatcher.Tick += LightingUpdateDispatcher_Tick;

         _lightsGroup = new GroupModel3D();
         _lightsGroup.Children.Add(_defaultLightDirectional);
         _lightsGroup.Children.Add(_defaultLightAmbient);

         // Shown when ShowBasePlate is true and collapsed otherwise, so it takes no layout space
         // when hidden.
         _basePlate = new LineGeometryModel3D() {
            IsHitTestVisible = false,
            Thickness = .5,
            Color = Colors.DarkGray,
            Name = "basePlate",
            Tag = VisibilityTag.BasePlate,
            Visibility = _viewModel.ShowBasePlate ? Visibility.Visible : Visibility.Collapsed
         };

         _disabledTopMostGroups = new List<TopMostGroup3D>();

         // Init runs after every readonly field above is assigned, but before _rightClickWatch,
         // which is still null during Init.
         Init();
         _rightClickWatch = new Stopwatch();
      }

      public ViewerInterface3D ViewerInterface {
         get {
            return _viewerInterface;
         }
         set {
            _viewerInterface = value;
         }
      }

      [Obsolete("Das sollte bei gelegenheit mal direkt an die Transformation des licht gebunden werden (Wpf-mäßig)")]
      private void LightingUpdateDispatcher_Tick(object sender, EventArgs e) {
         // Returns when nothing is queued. Otherwise it applies the direction and clears the
         // queue, so each queued value is applied only once. Because the field holds a single
         // value, only the last direction set between two ticks takes effect.
         if(!_queuedLightingAngle.HasValue) {
            return;
         }
         _defaultLightDirectional.Direction = _queuedLightingAngle.Value;
         _queuedLightingAngle = null;
      }
   }
}
