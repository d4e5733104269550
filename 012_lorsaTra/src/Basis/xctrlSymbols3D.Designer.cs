using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.Behaviors.Common;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using lorsaTra.Common.TriangulationEditor;
using drareTra;
using solvino;
using solvino.drareTra;
using lorlaZa;
using garvotor_Imagemanagement;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using alveRo;
using static alveRo.Control3D;
using static lorsaTra.Common.TriangulationEditor.BaseTriangulationEditor;
using static lorsaTra.Common.TriangulationEditor.TriangulationEditor;
using Angle = fennoNor.garvotor_common.Angle;
using Key = System.Windows.Input.Key;
using Media3D = System.Windows.Media.Media3D;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using Point = valtenia.VectorGeometry.Point;

namespace lorsaTra.Basis
{
    partial class xctrlSymbols3D
    {
        #region Inject
        private sealed class ChangePlacementAverage : BaseEditorMode
        {
            private readonly PointIndicator _currentSelectionIndicator;
            private readonly List<PointIndicator> _selectionIndicators;
            private readonly PointIndicator _centerIndicator;
            private readonly IEntityTransform _entity;
            private readonly Drawable _indicatorsDrawable;
            private readonly Drawable _upIndicator;
            private readonly Drawable _frontIndicator;
            private readonly TextIndicator _upTextIndicator;
            private readonly TextIndicator _frontTextIndicator;
            private readonly SimpleEdgeIndicator _upVectorIndicator;
            private readonly SimpleEdgeIndicator _frontVectorIndicator;
            private readonly Options _options;
            private readonly bool _readOnly;

            public ChangePlacementAverage(TriangulationEditor editor, SvgImage image, IEntityTransform preFab, bool readOnly) : base(editor)
            {
                _readOnly = readOnly;

                if (!readOnly)
                    _options = new Options(this);

                _entity = preFab;
                _currentSelectionIndicator =
                    new PointIndicator(Color.Yellow, editor.UI3DScale, 4f, true, false);
                _selectionIndicators = new List<PointIndicator>();
                _indicatorsDrawable = new Drawable(_editor.UI3DScale);
                _indicatorsDrawable.Enable();

                _centerIndicator =
                    new PointIndicator(Color.Black, _entity.Translation.ToValtenia(), editor.UI3DScale, 8f, true, true);
                _centerIndicator.Enable();

                _upVectorIndicator =
                    new SimpleEdgeIndicator(Color.Red, editor.UI3DScale, 1, true);

                _upTextIndicator = new TextIndicator("Up", null, editor.UI3DScale, .5);

                _upIndicator = new Drawable(_editor.UI3DScale);
                _upIndicator.AddDrawable(_upVectorIndicator);
                _upIndicator.AddDrawable(_upTextIndicator);

                _frontVectorIndicator = new SimpleEdgeIndicator(Color.Blue, editor.UI3DScale, 1, true);
                _frontTextIndicator = new TextIndicator("Front", null, editor.UI3DScale, .5);

                _frontIndicator = new Drawable(_editor.UI3DScale);
                _frontIndicator.AddDrawable(_frontVectorIndicator);
                _frontIndicator.AddDrawable(_frontTextIndicator);

                UpdateDirs();

                _upIndicator.Enable();
                _frontIndicator.Enable();
                AdditionalImage = image;
            }

            public override IReadOnlyList<(garvotor_interface_drawable Item, string DisplayName)> DisplayItems =>
                new List<(garvotor_interface_drawable drawable, string description)>
                {
                    (_currentSelectionIndicator, "Selektoranzeige"),
                    (_indicatorsDrawable,"Ausgewählte Punkte"),
                    (_centerIndicator,"Neu"),
                    (_upIndicator,"Ausrichtung Oben"),
                    (_frontIndicator,"Ausrichtung Vorne"),
                    (_options?.AnglePickIndicator, "Winkel")
                }.Where(kv => kv.drawable != null).AsReadOnly();

            public override string ToolTip => "Geometrie wird gedreht und skaliert";
            public override string ImageKey => "";
            public override SvgImage AdditionalImage { get; }

            public override ModeCategories EditorCategory => ModeCategories.Misc;
            public override IEditorModeOptions EditorOptions => _options;

            private Vector3d GetBaseFrontVector()
            {
                return new Vector3d(0, 1, 0).RotateAroundNormal(_entity.AngleUpToZAxisRad, _entity.UpRotationPlaneNormal);
            }

            private void UpdateDirs()
            {
                var point = _entity.Translation.ToValtenia();
                _upVectorIndicator.SetEdge(point, point + _entity.UpVector);

                var frontVec = GetBaseFrontVector().RotateAroundNormal(Angle.FromDEG(_entity.RotationAroundUpDeg).RAD, _entity.UpVector);
                _frontVectorIndicator.SetEdge(point, point + frontVec);

                _upTextIndicator.SetPosition(point + _entity.UpVector);
                _frontTextIndicator.SetPosition(point + frontVec);
            }

            public override void Abort()
            {
                _selectionIndicators.Clear();
                _indicatorsDrawable.Clear();
            }

            public override Func<object, bool> GetFilter()
            {
                return MakeFilter(_entity.SelectionCategory);
            }

            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, MouseEventArgs args)
            {
                if (_readOnly)
                    return null;

                if (_options.IsPickingAngle)
                {
                    _options.MouseDown(rayHit, args);
                    return null;
                }

                var valteniaPoint = PickPoint(rayHit, Control.ModifierKeys, false);
                if (valteniaPoint is null)
                    return null;

                var pointIndicator = new PointIndicator(Color.Red, valteniaPoint, _editor.UI3DScale, 5f, true, false)
                { Enabled = true };

                _selectionIndicators.Add(pointIndicator);
                _indicatorsDrawable.AddDrawable(pointIndicator);

                UpdateCentroid();
                UpdateDirs();

                return null;
            }

            private void UpdateCentroid()
            {
                if (_selectionIndicators.Count == 0)
                    return;

                var point = new Point();
                foreach (var indicator in _selectionIndicators)
                {
                    point.X += indicator.Point.X / _selectionIndicators.Count;
                    point.Y += indicator.Point.Y / _selectionIndicators.Count;
                    point.Z += indicator.Point.Z / _selectionIndicators.Count;
                }

                _entity.Translation = point.ToMediaPoint();
                _centerIndicator.Update(point);
            }

            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                if (_readOnly) return;
                if (_options.IsPickingAngle)
                {
                    _options.Move(rayHit);
                    return;
                }

                if (rayHit == null)
                    return;

                var valteniaPoint = PickPoint(rayHit, Control.ModifierKeys, false);
                if (valteniaPoint is null)
                {
                    _currentSelectionIndicator.Disable();
                    return;
                }

                _currentSelectionIndicator.Update(valteniaPoint);
                _currentSelectionIndicator.Enable();
            }

            public override string ToString() => "Symbol Ausrichtung";

            public override IUndoRedo ProcessKeyDown(Key key)
            {
                if (_readOnly) return null;
                if (_options.IsPickingAngle)
                {
                    _options.KeyDown(key);
                    return null;
                }

                var undoRedo = base.ProcessKeyDown(key);
                if (key != Key.Back)
                    return null;

                if (_selectionIndicators.Count == 0)
                    return null;

                var last = _selectionIndicators.Last();
                last.Disable();
                var res = _indicatorsDrawable.RemoveDrawable(last);
                _selectionIndicators.RemoveAt(_selectionIndicators.Count - 1);
                UpdateCentroid();

                return null;
            }

            private enum Axis
            {
                [Description("X-Achse")]
                X,
                [Description("Y-Achse")]
                Y,
                [Description("Z-Achse")]
                Z
            }

            private sealed class Options : BaseOptions
            {
                private readonly ChangePlacementAverage _parent;
                private readonly RepositoryItemSpinEdit _angleSpinEdit;
                private readonly RepositoryItemComboBox _upVectorCombo;

                public Options(ChangePlacementAverage parent)
                {
                    AnglePickIndicator = new PointIndicator(Color.Violet, parent._editor.UI3DScale, 5f, true, false);
                    _parent = parent;
                    Up = new UpVector(_parent, this);
                    _angleSpinEdit = new RepositoryItemSpinEdit
                    {
                        MinValue = 0,
                        MaxValue = 360,
                        Increment = 5,
                        IsFloatValue = true
                    };
                    _angleSpinEdit.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
                    _angleSpinEdit.ButtonClick += (s, e) =>
                    {
                        IsPickingAngle = true;
                    };

                    _upVectorCombo = new RepositoryItemComboBox { TextEditStyle = TextEditStyles.HideTextEditor };
                    _upVectorCombo.Items.AddRange(Enum.GetValues(typeof(Axis)));
                    _upVectorCombo.CustomDisplayText +=
                        (x, y) => y.DisplayText = y.Value is Axis axis ? axis.GetAttribute<DescriptionAttribute>().Description : string.Empty;
                    _upVectorCombo.CustomItemDisplayText +=
                        (x, y) => y.DisplayText = y.Value is Axis axis ? axis.GetAttribute<DescriptionAttribute>().Description : string.Empty;
                    _upVectorCombo.EditValueChanging += (x, y) =>
                    {
                        switch ((Axis)y.NewValue)
                        {
                            case Axis.X:
                                Up.SetVector(Vector3d.XAxis);
                                break;
                            case Axis.Y:
                                Up.SetVector(Vector3d.YAxis);
                                break;
                            case Axis.Z:
                                Up.SetVector(Vector3d.ZAxis);
                                break;
                        }
                        y.NewValue = y.OldValue;
                    };
                }

                [Browsable(false)]
                public bool IsPickingAngle { get; private set; }

                [Browsable(false)]
                public PointIndicator AnglePickIndicator { get; }

                [DisplayName("Vektor(Oben)"), TypeConverter(typeof(PropertyGridNested))]
                public UpVector Up { get; set; }
                [DisplayName("Ausrichtung")]
                public double AngleAroundUp
                {
                    get => _parent._entity.RotationAroundUpDeg;
                    set
                    {
                        _parent._entity.RotationAroundUpDeg = value;
                        _parent.UpdateDirs();
                    }
                }

                public override void CustomRecordCellEdit(GetCustomRowCellEditEventArgs e)
                {
                    switch (e.Row.Properties.FieldName)
                    {
                        case nameof(AngleAroundUp):
                            e.RepositoryItem = _angleSpinEdit;
                            break;
                        case nameof(Up):
                            e.RepositoryItem = _upVectorCombo;
                            break;
                    }
                }

                public void Move(ConnectedRayHitTestResult rayHit)
                {
                    if (rayHit == null)
                    {
                        AnglePickIndicator.Disable();
                        return;
                    }

                    var pos = _parent.PickPoint(rayHit, Control.ModifierKeys, true);
                    AnglePickIndicator.Update(pos);
                    AnglePickIndicator.Enable();
                }

                public void MouseDown(ConnectedRayHitTestResult rayHit, MouseEventArgs args)
                {
                    var newPos = _parent.PickPoint(rayHit, Control.ModifierKeys, true);
                    var keyPos = _parent._entity.Translation.ToValtenia();

                    var plane = new Plane(keyPos, _parent._entity.UpVector);

                    newPos = newPos.ProjectParallelOn(plane, plane.NormalVector);

                    var v = new Vector3d(keyPos, newPos);

                    var ang = _parent.GetBaseFrontVector().SignedAngleNormal(v, _parent._entity.UpVector);
                    AngleAroundUp = Angle.FromRAD(ang).DEG;
                    AnglePickIndicator.Disable();
                    IsPickingAngle = false;
                    RaiseNeedsRefresh();
                }

                public void KeyDown(Key key)
                {
                    if (key == Key.Escape)
                    {
                        IsPickingAngle = false;
                        AnglePickIndicator.Disable();
                    }
                }

                public sealed class UpVector
                {
                    private readonly ChangePlacementAverage _mode;
                    private readonly Options _options;

                    public UpVector(ChangePlacementAverage mode, Options options)
                    {
                        _mode = mode;
                        _options = options;
                    }
                    public double X
                    {
                        get => _mode._entity.UpVector.X;
                        set
                        {
                            _mode._entity.UpVector = new Vector3d(value, _mode._entity.UpVector.Y, _mode._entity.UpVector.Z);
                            _mode.UpdateDirs();
                        }
                    }
                    public double Y
                    {
                        get => _mode._entity.UpVector.Y;
                        set
                        {
                            _mode._entity.UpVector = new Vector3d(_mode._entity.UpVector.X, value, _mode._entity.UpVector.Z);
                            _mode.UpdateDirs();
                        }
                    }
                    public double Z
                    {
                        get => _mode._entity.UpVector.Z;
                        set
                        {
                            _mode._entity.UpVector = new Vector3d(_mode._entity.UpVector.X, _mode._entity.UpVector.Y, value);
                            _mode.UpdateDirs();
                        }
                    }

                    public void SetVector(Vector3d vec)
                    {
                        _mode._entity.UpVector = vec;
                        _mode.UpdateDirs();
                        _options.RaiseNeedsRefresh();
                    }
                }
            }

            public interface IEntityTransform
            {
                Vector3d UpVector { get; set; }
                double RotationAroundUpDeg { get; set; }
                Media3D.Point3D Translation { get; set; }
                double AngleUpToZAxisRad { get; }
                Vector3d UpRotationPlaneNormal { get; }
                SelectionCategories SelectionCategory { get; }
            }
        }

        public class VolumeObjectTransformEntity : ChangePlacementAverage.IEntityTransform
        {
            public VolumeObjectTransformEntity(IEnumerable<VolumeObject3D> volumes)
            {
                UpVector = Vector3d.Up;
                RotationAroundUpDeg = 0;
                Translation = volumes.SelectMany(v => v._Container.EnumerateAllTriangles()).ToList()
                    .GetCentroid().ToMediaPoint();
            }

            private VolumeObjectTransformEntity()
            {
            }

            public Vector3d UpVector { get; set; }
            public double RotationAroundUpDeg { get; set; }
            public Media3D.Point3D Translation { get; set; }
            public Vector3d UpRotationPlaneNormal => UpVector.As2D().Norm != 0 ? Vector3d.Up.Cross(UpVector) : Vector3d.XAxis;
            public double AngleUpToZAxisRad => UpVector.As2D().Norm != 0 ? -Vector3d.Up.SignedAngleNormal(UpVector, UpRotationPlaneNormal) : 0;
            public Vector3d Front => new Vector3d(0, 1, 0).RotateAroundNormal(AngleUpToZAxisRad, UpRotationPlaneNormal).RotateAroundNormal(Angle.FromDEG(RotationAroundUpDeg).RAD, UpVector);
            public SelectionCategories SelectionCategory => SelectionCategories.Display;

            public Plane ToPlane()
            {
                var front = Front;
                var right = UpVector.Cross(front);

                return new Plane(Translation.ToValtenia(), front, right);
            }

            public VolumeObjectTransformEntity WithRotation(double angleRad, Vector3d normal)
            {
                var result = new VolumeObjectTransformEntity
                {
                    UpVector = UpVector.RotateAroundNormal(angleRad, normal),
                    RotationAroundUpDeg = RotationAroundUpDeg,
                    Translation = Translation
                };


                result.RotationAroundUpDeg -= Angle.FromRAD(Front.SignedAngleNormal(Front.RotateAroundNormal(angleRad, normal), normal)).DEG;

                return result;
            }

            public VolumeObjectTransformEntity WithTranslation(Media3D.Point3D point)
            {
                return new VolumeObjectTransformEntity
                {
                    UpVector = UpVector.DeepCopy(),
                    RotationAroundUpDeg = RotationAroundUpDeg,
                    Translation = point
                };
            }
        }

        #endregion

        #region Components

        private DevExpress.Utils.Svg.SvgImage _symbol3D;
        private System.ComponentModel.IContainer components;
        private RibbonControl ribbonControl1;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private BarButtonItem barButtonItemShow3D;
        private SvgImageCollection svgImageCollection;
        private RibbonPageGroup ribbonPageGroupDirectories;
        private DevExpress.XtraTreeList.TreeList treeListPrefabs;
        private RepositoryItemTextEdit repositoryItemTextEditDouble;
        private RepositoryItemButtonEdit repositoryItemButtonEditPrefab;
        private RepositoryItemButtonEdit repositoryItemButtonEditLocalTransform;
        private RepositoryItemTextEdit repositoryItemTextEditReadonly;
        private BarButtonItem barButtonItemImportLocal;
        private BarButtonItem barButtonItemImportGlobal;
        private RibbonPageGroup ribbonPageGroupConvert;
        private BarButtonItem barButtonItemReloadCache;
        private BehaviorManager behaviorManager1;
        private DisabledCellEvents disabledCellEvents;
        private DefaultToolTipController defaultToolTipController1;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlSymbols3D));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.AppearanceObject appearanceObject1 = new DevExpress.Utils.AppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemShow3D = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemImportLocal = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemImportGlobal = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemReloadCache = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDirectories = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupConvert = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.treeListPrefabs = new DevExpress.XtraTreeList.TreeList();
            this.repositoryItemTextEditDouble = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonEditPrefab = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEditLocalTransform = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemTextEditReadonly = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.disabledCellEvents = new DevExpress.Utils.Behaviors.Common.DisabledCellEvents(this.components);
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListPrefabs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDouble)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditPrefab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditLocalTransform)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditReadonly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItemShow3D,
            this.barButtonItemImportLocal,
            this.barButtonItemImportGlobal,
            this.barButtonItemReloadCache});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbonControl1.MaxItemId = 10;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.OptionsExpandCollapseMenu.ShowQuickAccessToolbarItem = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1027, 150);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonItemShow3D
            // 
            this.barButtonItemShow3D.Caption = "Vektorgeometrie-&Editor wird geöffnet";
            this.barButtonItemShow3D.Id = 1;
            this.barButtonItemShow3D.Name = "barButtonItemShow3D";
            this.barButtonItemShow3D.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemShow3D.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItemImportLocal
            // 
            this.barButtonItemImportLocal.Caption = "Lokale Datei importieren";
            this.barButtonItemImportLocal.Id = 5;
            this.barButtonItemImportLocal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemImportLocal.ImageOptions.SvgImage")));
            this.barButtonItemImportLocal.Name = "barButtonItemImportLocal";
            toolTipItem1.Text = "Datei aus gewähltem Bezugspunkt<br>in den Datenbereich importieren";
            superToolTip3.Items.Add(toolTipItem1);
            this.barButtonItemImportLocal.SuperTip = superToolTip3;
            this.barButtonItemImportLocal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImportLocal_ItemClick);
            // 
            // barButtonItemImportGlobal
            // 
            this.barButtonItemImportGlobal.Caption = "Datei exportieren";
            this.barButtonItemImportGlobal.Id = 6;
            this.barButtonItemImportGlobal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemImportGlobal.ImageOptions.SvgImage")));
            this.barButtonItemImportGlobal.Name = "barButtonItemImportGlobal";
            toolTipItem2.Text = "Datei aus Datenbereich importieren und als<br>skalierbare Datei exportieren";
            superToolTip4.Items.Add(toolTipItem2);
            this.barButtonItemImportGlobal.SuperTip = superToolTip4;
            this.barButtonItemImportGlobal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImportGlobal_ItemClick);
            // 
            // barButtonItemReloadCache
            // 
            this.barButtonItemReloadCache.Caption = "A&ktualisieren";
            this.barButtonItemReloadCache.Id = 8;
            this.barButtonItemReloadCache.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemReloadCache.ImageOptions.SvgImage")));
            this.barButtonItemReloadCache.Name = "barButtonItemReloadCache";
            this.barButtonItemReloadCache.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem3.Text = "Dateien und <i>lokales Verzeichnis</i> aktualisieren";
            superToolTip5.Items.Add(toolTipItem3);
            this.barButtonItemReloadCache.SuperTip = superToolTip5;
            this.barButtonItemReloadCache.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReloadCache_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroupDirectories,
            this.ribbonPageGroupConvert});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Vektorgeometrie";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemShow3D);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Editor";
            // 
            // ribbonPageGroupDirectories
            // 
            this.ribbonPageGroupDirectories.ItemLinks.Add(this.barButtonItemReloadCache);
            this.ribbonPageGroupDirectories.Name = "ribbonPageGroupDirectories";
            this.ribbonPageGroupDirectories.Text = "Verzeichnisse";
            // 
            // ribbonPageGroupConvert
            // 
            this.ribbonPageGroupConvert.AllowTextClipping = false;
            this.ribbonPageGroupConvert.ItemLinks.Add(this.barButtonItemImportLocal);
            this.ribbonPageGroupConvert.ItemLinks.Add(this.barButtonItemImportGlobal);
            this.ribbonPageGroupConvert.Name = "ribbonPageGroupConvert";
            this.ribbonPageGroupConvert.Text = "Konvertieren";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("3D", "image://svgimages/3d.svg");
            // 
            // treeListPrefabs
            // 
            this.behaviorManager1.SetBehaviors(this.treeListPrefabs, new DevExpress.Utils.Behaviors.Behavior[] {
            DevExpress.Utils.Behaviors.Common.DisabledCellBehavior.Create(typeof(DevExpress.XtraTreeList.TreeListDisabledCellSource), "", appearanceObject1, this.disabledCellEvents)});
            this.treeListPrefabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListPrefabs.Location = new System.Drawing.Point(0, 150);
            this.treeListPrefabs.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.treeListPrefabs.MenuManager = this.ribbonControl1;
            this.treeListPrefabs.Name = "treeListPrefabs";
            this.treeListPrefabs.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeListPrefabs.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;
            this.treeListPrefabs.OptionsView.ShowAutoFilterRow = true;
            this.treeListPrefabs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditDouble,
            this.repositoryItemButtonEditPrefab,
            this.repositoryItemButtonEditLocalTransform,
            this.repositoryItemTextEditReadonly});
            this.treeListPrefabs.RootValue = "";
            this.treeListPrefabs.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.treeListPrefabs.Size = new System.Drawing.Size(1027, 398);
            this.treeListPrefabs.TabIndex = 2;
            this.treeListPrefabs.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeListPrefabs_CustomNodeCellEdit);
            this.treeListPrefabs.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListPrefabs_NodeCellStyle);
            this.treeListPrefabs.SelectionChanged += new System.EventHandler(this.treeListPrefabs_SelectionChanged);
            this.treeListPrefabs.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeListPrefabs_CustomDrawNodeCell);
            this.treeListPrefabs.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListPrefabs_CellValueChanged);
            this.treeListPrefabs.DoubleClick += new System.EventHandler(this.treeListPrefabs_DoubleClick);
            // 
            // repositoryItemTextEditDouble
            // 
            this.repositoryItemTextEditDouble.AutoHeight = false;
            this.repositoryItemTextEditDouble.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repositoryItemTextEditDouble.MaskSettings.Set("MaskManagerSignature", "allowNull=Yes");
            this.repositoryItemTextEditDouble.MaskSettings.Set("mask", typeof(double));
            this.repositoryItemTextEditDouble.Name = "repositoryItemTextEditDouble";
            // 
            // repositoryItemButtonEditPrefab
            // 
            this.repositoryItemButtonEditPrefab.AutoHeight = false;
            this.repositoryItemButtonEditPrefab.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Local Transform anlegen", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Undo, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Prefabwerte in Local Transform laden", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEditPrefab.Name = "repositoryItemButtonEditPrefab";
            this.repositoryItemButtonEditPrefab.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEditPrefab.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditPrefab_ButtonClick);
            // 
            // repositoryItemButtonEditLocalTransform
            // 
            this.repositoryItemButtonEditLocalTransform.AutoHeight = false;
            this.repositoryItemButtonEditLocalTransform.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "Local Transform entfernen", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Apply, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "Local Transform in Prefabwerte laden", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEditLocalTransform.Name = "repositoryItemButtonEditLocalTransform";
            this.repositoryItemButtonEditLocalTransform.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEditLocalTransform.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditLocalTransform_ButtonClick);
            // 
            // repositoryItemTextEditReadonly
            // 
            this.repositoryItemTextEditReadonly.AutoHeight = false;
            this.repositoryItemTextEditReadonly.Name = "repositoryItemTextEditReadonly";
            this.repositoryItemTextEditReadonly.ReadOnly = true;
            // 
            // disabledCellEvents
            // 
            this.disabledCellEvents.ProcessingCell += new System.EventHandler<DevExpress.Utils.Behaviors.Common.ProcessCellEventArgs>(this.disabledCellEvents_ProcessingCell);
            // 
            // defaultToolTipController1
            // 
            this.defaultToolTipController1.DefaultController.InitialDelay = 100;
            this.defaultToolTipController1.DefaultController.KeepWhileHovered = true;
            this.defaultToolTipController1.DefaultController.ReshowDelay = 50;
            this.defaultToolTipController1.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            // 
            // xctrlSymbols3D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeListPrefabs);
            this.Controls.Add(this.ribbonControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "xctrlSymbols3D";
            this.Size = new System.Drawing.Size(1027, 548);
            this.Load += new System.EventHandler(this.xctrlSymbols3D_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListPrefabs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDouble)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditPrefab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditLocalTransform)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditReadonly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
