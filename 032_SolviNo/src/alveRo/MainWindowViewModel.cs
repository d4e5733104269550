/*
 * Holds the viewer's render settings, active camera, visibility filters, a base point and a world
 * region of interest, and raises PropertyChanged so bindings stay in sync. Most Enable/Show
 * setters store their flag and then toggle a matching bit in CurrentVisibilities through
 * UpdateVisibility. GetVisible reads that mask and the region of interest to decide, element by
 * element, whether something is drawn. Flat shading and top-most changes also raise dedicated
 * events for listeners outside data binding. DefineSerializationData passes the settings through a
 * callback and assigns each result back through its property, so loading triggers the same
 * notifications as user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using valtenia.VectorGeometry;
using fennoNor.garvotor_Extensions.Generic;
using caldero;
using solvino.drareTra;
using HelixToolkit.Wpf.SharpDX;
using SharpDX;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;
using Point = valtenia.VectorGeometry.Point;
using BoundingBox = SharpDX.BoundingBox;

namespace alveRo
{
    public class MainWindowViewModel : INotifyPropertyChanged, IDisposable, SerializationInterface
    {
        public const string EFFECT_GLOW_NAME = "glow";
        public const string EFFECT_XRAY_GRID_NAME = "xrayGrid";
        public const string EFFECT_XRAY_LINE_NAME = "xrayLine";
        public const string EFFECT_BORDER_NAME = "border";
        public const string EFFECT_BLOOM_NAME = "bloom";

        /// <summary>
        /// Bit mask of VisibilityTag flags; an element tagged with a flag is shown only while that
        /// flag is set here.
        /// </summary>
        private Control3D.VisibilityTag _currentVisibilities;
        private Camera _camera;
        private bool _enableFlatShading;
        private float _basePlateScale;
        private bool _enableBillboardTexts;
        private bool _enableBillboardImages;
        private bool _enableMeshes;
        private bool _enableLines;
        private bool _enableTriangles;
        private bool _enablePrefabs;
        private bool _enablePoints;
        private bool _enableWireFrames;
        private bool _enableVertexHeight;
        private MSAALevel _msaa;
        private FXAALevel _fxaa;
        private bool _allowTopMostGroups;
        private bool _showBoundingBoxes;
        private bool _showBasePlate;
        private CameraMode _cameraMode;
        private byte _ambientLightBrightness;
        private byte _directionalLightBrightness;
        private bool _vertexColorByHeight;
        private double _baseX;
        private double _baseY;
        private double _baseZ;
        /// <summary>
        /// Region of interest kept in world coordinates; ROI2D exposes it relative to the base
        /// point and flattened.
        /// </summary>
        private BoundingBox? _roi2D;

        public MainWindowViewModel()
        {
            EffectsManager = new DefaultEffectsManager();
            // Both cameras start with the same pose and Z as the up axis; a later switch through
            // the Camera setter carries the current pose over anyway.
            var perspectiveCamera = new PerspectiveCamera {
                Position = new Point3D(-30, 30, 30),
                LookDirection = new Vector3D(30, 30, -30),
                UpDirection = new Vector3D(0, 0, 1),
                FarPlaneDistance = 10000000,
                NearPlaneDistance = 0.5,
                FieldOfView = 70
            };
            var orthoCamera = new OrthographicCamera {
                Position = new Point3D(-30, 30, 30),
                LookDirection = new Vector3D(30, 30, -30),
                UpDirection = new Vector3D(0, 0, 1),
                FarPlaneDistance = 10000000,
                NearPlaneDistance = 0.5,
                Width = 10
            };
            // The camera instances themselves are the keys, so a picker bound to this dictionary
            // hands the chosen instance straight to the Camera setter.
            CamerasWithCaption = new Dictionary<Camera, string> {
                [perspectiveCamera] = "Perspective Camera",
                [orthoCamera] = "Orthographic Camera",
            }.AsReadOnly();
            // Assigned through the property while _camera is still null, so no pose is copied; the
            // remaining settings are written to fields to avoid notifications and visibility
            // updates during construction.
            Camera = perspectiveCamera;
            _enableFlatShading = true;
            _enableBillboardTexts = true;
            _enableBillboardImages = true;
            _enableLines = true;
            _enableMeshes = true;
            _enablePoints = true;
            _enablePrefabs = true;
            _enableWireFrames = false;
            _allowTopMostGroups = false;
            _showBoundingBoxes = false;
            _enableVertexHeight = false;
            _enableTriangles = true;
            _showBasePlate = true;
            _cameraMode = CameraMode.Inspect;
            _ambientLightBrightness = 35;
            _directionalLightBrightness = 220;
            _fxaa = FXAALevel.Medium;
            _msaa = MSAALevel.Four;
            // Because the fields above bypass their setters, the mask is built by hand to match
            // them: start from All and clear the three flags whose booleans start false.
            _currentVisibilities = Control3D.VisibilityTag.All;
            _currentVisibilities &= ~Control3D.VisibilityTag.WireFrame;
            _currentVisibilities &= ~Control3D.VisibilityTag.BoundingBox;
            _currentVisibilities &= ~Control3D.VisibilityTag.VertexHeight;
        }

        /// <summary>
        /// Static caption tables for UI pickers, shared by every instance.
        /// </summary>
        public static IReadOnlyDictionary<FXAALevel, string> FXAAWithCaption { get; } = new Dictionary<FXAALevel, string> {
            [FXAALevel.None] = "None",
            [FXAALevel.Low] = "FXAALevel.Low",
            [FXAALevel.Medium] = "Medium",
            [FXAALevel.High] = "High",
            [FXAALevel.Ultra] = "Ultra"
        }.AsReadOnly();
        public static IReadOnlyDictionary<MSAALevel, string> MSAAWithCaption { get; } = new Dictionary<MSAALevel, string> {
            [MSAALevel.Disable] = "None",
            [MSAALevel.Two] = "MSAALevel.Two",
            [MSAALevel.Four] = "Four",
            [MSAALevel.Eight] = "Eight",
            [MSAALevel.Maximum] = "Maximum",
        }.AsReadOnly();
        public static IReadOnlyDictionary<CameraMode, string> CameraModesWithCaption { get; } = new Dictionary<CameraMode, string>
        {
            [CameraMode.WalkAround] = "Walk Around",
            [CameraMode.FixedPosition] = "Fixed Position",
            [CameraMode.Inspect] = "Inspect"
        }.AsReadOnly();

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised after PropertyChanged, and only when the value actually changes.
        /// </summary>
        public event Action<bool> FlatShadingEnabledChanged;
        public event Action<bool> AllowTopMostChanged;

        public IReadOnlyDictionary<Camera, string> CamerasWithCaption { get; }
        public EffectsManager EffectsManager { get; }
        /// <summary>
        /// Only UpdateVisibility writes this through the private setter, so the mask stays tied to
        /// the Enable/Show flags.
        /// </summary>
        public Control3D.VisibilityTag CurrentVisibilities {
            get { return _currentVisibilities; }
            private set {
                if (_currentVisibilities == value)
                    return;
                _currentVisibilities = value;
                RaisePropertyChanged();
            }
        }
        public Camera Camera {
            get { return _camera; }
            set {
                if (_camera == value)
                    return;
                // Copying position, look and up directions onto the incoming camera keeps the view
                // in place when switching between perspective and orthographic.
                if (_camera != null) {
                    value.Position = _camera.Position;
                    value.LookDirection = _camera.LookDirection;
                    value.UpDirection = _camera.UpDirection;
                }
                _camera = value;
                RaisePropertyChanged();
            }
        }
        public bool EnableFlatShading {
            get { return _enableFlatShading; }
            set {
                if (_enableFlatShading == value)
                    return;
                _enableFlatShading = value;
                RaisePropertyChanged();
                FlatShadingEnabledChanged?.Invoke(value);
            }
        }
        /// <summary>
        /// Not set in the constructor, so it starts at 0 and has no visibility flag.
        /// </summary>
        public float BasePlateScale {
            get { return _basePlateScale; }
            set {
                if (value == _basePlateScale) return;
                _basePlateScale = value;
                RaisePropertyChanged();
            }
        }
        public bool EnableBillboardTexts {
            get { return _enableBillboardTexts; }
            set {
                if (_enableBillboardTexts == value)
                    return;
                _enableBillboardTexts = value;
                RaisePropertyChanged();
                UpdateVisibility(Control3D.VisibilityTag.BillboardText, value);
            }
        }
        public bool EnableBillboardImages {
            get { return _enableBillboardImages; }
            set {
                if (_enableBillboardImages == value)
                    return;
                _enableBillboardImages = value;
                RaisePropertyChanged();
                UpdateVisibility(Control3D.VisibilityTag.BillboardImage, value);
            }
        }
        public bool EnableMeshes {
            get { return _enableMeshes; }
            set {
                if (_enableMeshes == value) 
                    return;
                _enableMeshes = value;
                RaisePropertyChanged();
                UpdateVisibility(Control3D.VisibilityTag.Mesh, value);
            }
        }
        public bool EnableLines {
            get { return _enableLines; }
            set {
                if (_enableLines == value)
                    return;
                _enableLines = value;
                RaisePropertyChanged();
                UpdateVisibility(Control3D.VisibilityTag.Line, value);
            }
        }
        /// <summary>
        /// Unlike the other Enable flags, this one only notifies and does not touch the visibility
        /// mask.
        /// </summary>
        public bool EnableTriangles {
            get { return _enableTriangles; }
            set {
                if (_enableTriangles == value)
                    return;
                _enableTriangles = value;
                RaisePropertyChanged();
            }
        }
        public bool EnablePrefabs {
            get { return _enablePrefabs; }
            set {
                if (_enablePrefabs == value)
                    return;
                _enablePrefabs = value;
                RaisePropertyChanged();
                UpdateVisibility(Control3D.VisibilityTag.Prefab, value);
            }
        }
        public bool EnablePoints {
            get { return _enablePoints; }
            set {
                if (_enablePoints == value)
                    return;
                _enablePoints = value;
                RaisePropertyChanged();
                UpdateVisibility(Control3D.VisibilityTag.Point, value);
            }
        }
        public bool EnableWireFrames {
            get { return _enableWireFrames; }
            set {
                if (_enableWireFrames == value)
                    return;
                _enableWireFrames = value;
                RaisePropertyChanged();
                UpdateVisibility(Control3D.VisibilityTag.WireFrame, value);
            }
        }
        public bool EnableVertexHeight {
            get { return _enableVertexHeight; }
            set {
                if (_enableVertexHeight == value) 
                    return;
                _enableVertexHeight = value;
                RaisePropertyChanged();
                UpdateVisibility(Control3D.VisibilityTag.VertexHeight, value);
            }
        }
        public MSAALevel MSAA {
            get { return _msaa; }
            set {
                if (_msaa == value)
                    return;
                _msaa = value;
                RaisePropertyChanged();
            }
        }
        public FXAALevel FXAA {
            get { return _fxaa; }
            set {
                if (_fxaa == value)
                    return;
                _fxaa = value;
                RaisePropertyChanged();
            }
        }
        public bool AllowTopMostGroups {
            get { return _allowTopMostGroups; }
            set {
                if (_allowTopMostGroups == value)
                    return;
                _allowTopMostGroups = value;
                RaisePropertyChanged();
                AllowTopMostChanged?.Invoke(value);
            }
        }
        public bool ShowBoundingBoxes {
            get { return _showBoundingBoxes; }
            set {
                if (_showBoundingBoxes == value)
                    return;
                _showBoundingBoxes = value;
                RaisePropertyChanged();
                UpdateVisibility(Control3D.VisibilityTag.BoundingBox, value);
            }
        }
        public bool ShowBasePlate {
            get { return _showBasePlate; }
            set {
                if (_showBasePlate == value)
                    return;
                _showBasePlate = value;
                RaisePropertyChanged();
                UpdateVisibility(Control3D.VisibilityTag.BasePlate, value);
            }
        }
        public CameraMode CameraMode {
            get { return _cameraMode; }
            set {
                if (_cameraMode == value)
                    return;
                _cameraMode = value;
                RaisePropertyChanged();
            }
        }
        public byte AmbientLightBrightness {
            get { return _ambientLightBrightness; }
            set {
                if (value == _ambientLightBrightness)
                    return;
                _ambientLightBrightness = value;
                RaisePropertyChanged();
            }
        }
        public byte DirectionalLightBrightness {
            get { return _directionalLightBrightness; }
            set {
                if (value == _directionalLightBrightness)
                    return;
                _directionalLightBrightness = value;
                RaisePropertyChanged();
            }
        }
        public bool VertexColorByHeight {
            get { return _vertexColorByHeight; }
            set {
                if (_vertexColorByHeight == value)
                    return;
                _vertexColorByHeight = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Notifies BasePoint rather than BaseX, so bindings to the combined point refresh when one
        /// coordinate changes.
        /// </summary>
        public double BaseX {
            get { return _baseX; }
            set {
                if (value == _baseX)
                    return;
                _baseX = value;
                RaisePropertyChanged(nameof(BasePoint));
            }
        }
        public double BaseY {
            get { return _baseY; }
            set {
                if (value == _baseY) return;
                _baseY = value;
                RaisePropertyChanged(nameof(BasePoint));
            }
        }
        public double BaseZ {
            get { return _baseZ; }
            set {
                if (value == _baseZ)
                    return;
                _baseZ = value;
                RaisePropertyChanged(nameof(BasePoint));
            }
        }
        /// <summary>
        /// The getter builds a new Point on each read. The setter maps null to a default Point,
        /// skips equal values, and writes the three fields directly, so only the BasePoint
        /// notification is raised.
        /// </summary>
        public Point BasePoint {
            get { return new Point(BaseX, BaseY, BaseZ); }
            set {
                var a = value ?? new Point();
                if (a.Equals(BasePoint))
                    return;
                _baseX = a.X;
                _baseY = a.Y;
                _baseZ = a.Z;
                RaisePropertyChanged();
            }
        }
        public BoundingBox? ROI2D
        {
            // The stored world box is shifted by the negated base point and reduced to 2D, so the
            // result is expressed relative to the base point.
            get {
                if (!_roi2D.HasValue)
                    return null;
                return _roi2D.Value.Move(-BasePoint.ToVector3()).As2D();
            }
        }
        /// <summary>
        /// Tests the stored world box, so it is true whenever a region was set, independent of the
        /// base point.
        /// </summary>
        public bool HasROI => _roi2D.HasValue;
        /// <summary>
        /// Passing null clears the region. An equal value raises nothing; otherwise both ROI2D and
        /// HasROI are notified because both derive from _roi2D.
        /// </summary>
        public void SetWorldRoi(BoundingBox? value)
        {
            if (value.Equals(_roi2D))
                return;
            _roi2D = value;
            RaisePropertyChanged(nameof(ROI2D));
            RaisePropertyChanged(nameof(HasROI));
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no explicit name is passed.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string name = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

        public void Dispose()
        {
            if (EffectsManager != null)
            {
                // The disposal helper takes its argument by ref, so a local is passed; only that
                // local is reset, and the EffectsManager property keeps its reference.
                IDisposable r = EffectsManager;
                Disposer.RemoveAndDispose(ref r);
            }
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Setting ORs the bit in; clearing ANDs with flag ^ All, which is All minus that flag. For
        /// example, clearing Line masks with every bit except Line, leaving other flags untouched.
        /// Going through CurrentVisibilities raises one notification only when the mask changes.
        /// </summary>
        private void UpdateVisibility(Control3D.VisibilityTag flag, bool value)
        {
            if (value)
                CurrentVisibilities |= flag;
            else
                CurrentVisibilities &= flag ^ Control3D.VisibilityTag.All;
        }
        public bool GetVisible(Element3D element)
        {
            if (element == null)
                throw new ArgumentNullException(nameof(element));
            // An element whose Tag is not a VisibilityTag counts as None and skips the mask test
            // entirely.
            var vTag = element.Tag is Control3D.VisibilityTag vt ? vt : Control3D.VisibilityTag.None;
            // A tag made of several flags needs all of them set, so turning off any one hides the
            // element.
            if (vTag != Control3D.VisibilityTag.None && 
                (_currentVisibilities & vTag) != vTag)
                return false;
            // The base plate is exempt from ROI culling. Only GeometryModel3D elements are tested,
            // by comparing their flattened bounds with ROI2D. Anything else passes once the mask
            // test succeeds.
            if (vTag != Control3D.VisibilityTag.BasePlate &&
                ROI2D is BoundingBox roi &&
                element is GeometryModel3D gm &&
                !roi.Intersects(gm.Bounds.As2D()))
                return false;
            return true;
        }
        /// <summary>
        /// The callback is told version 1 and the branch runs only for that version. Each entry
        /// hands the callback the current field and assigns the result back through its property,
        /// so a differing value raises PropertyChanged, the extra events and visibility updates.
        /// The call order fixes the sequence the callback sees. BasePlateScale,
        /// VertexColorByHeight, the base point, the region and the camera are not passed through
        /// here.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1) {
                EnableFlatShading = cb.AddBool(_enableFlatShading);
                EnableBillboardTexts = cb.AddBool(_enableBillboardTexts);
                EnableBillboardImages = cb.AddBool(_enableBillboardImages);
                EnableLines = cb.AddBool(_enableLines);
                EnableMeshes = cb.AddBool(_enableMeshes);
                EnablePoints = cb.AddBool(_enablePoints);
                EnablePrefabs = cb.AddBool(_enablePrefabs);
                EnableWireFrames = cb.AddBool(_enableWireFrames);
                AllowTopMostGroups = cb.AddBool(_allowTopMostGroups);
                ShowBoundingBoxes = cb.AddBool(_showBoundingBoxes);
                EnableVertexHeight = cb.AddBool(_enableVertexHeight);
                EnableTriangles = cb.AddBool(_enableTriangles);
                ShowBasePlate = cb.AddBool(_showBasePlate);
                CameraMode = cb.AddIntEnum(_cameraMode);
                AmbientLightBrightness = cb.AddByte(_ambientLightBrightness);
                DirectionalLightBrightness = cb.AddByte(_directionalLightBrightness);
                FXAA = cb.AddIntEnum(_fxaa);
                MSAA = cb.AddIntEnum(_msaa);
            }
        }
    }
}
