/*
 * A DevExpress user control that lets the user build a line in one of three modes, shown as tabs:
 * free construction, construction from a point group, and quick corridor-based construction. The
 * point-group constructor sets up the point-group and quick tabs along with fallback options. The
 * full constructor chains to it, then adds default and extra option controls, hot keys, the layout
 * and a corridor line builder that calls back into this control for module connection and point
 * access. Option controls are grouped by category, and each Current*Options property asks for the
 * active options of one category.
 */
namespace LineConstructionProto;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using zendaZa.Interactive;
using zendaZa.ixderen.LineDataFunctions;
using torvaRel;
using telnezo;
using garvotor_Imagemanagement;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;


public partial class LineFactory : XtraUserControl, ILineCreationToolModuleConnection, ILineCreationToolPointProvider, ILineFactory, ILineFactoryEvents
{
    /// <summary>
    /// Button images for each default control type, loaded once for all instances at 39 by 39
    /// pixels.
    /// </summary>
    private static readonly Dictionary<DefaultLineCreationControls, Image> _images;
    private static readonly Image _defaultImage;
    private const int SIZE = 40;
    public const int IMAGE_SIZE_MARGIN = 1;
    private const Keys SWITCH_CONSTRUCTION = Keys.Space;
    private const Keys SWITCH_TRANSFORM = Keys.R;
    private const Keys SWITCH_HEIGHT = Keys.E;

    /// <summary>
    /// Layout items per control category, as returned by InitializeLayout in the full constructor.
    /// </summary>
    private readonly IReadOnlyDictionary<ControlCategories, LayoutControlItem> _propertyGridControls;
    /// <summary>
    /// Default controls keyed by hot key; only controls with a HotKey are included, and two default
    /// controls with the same key would make the ToDictionary call in the constructor throw.
    /// </summary>
    private readonly IReadOnlyDictionary<Keys, ILineFactoryControl<IOptions>> _hotKeyed;
    private readonly lorlaZa.graphicDataSourceModule? _graphicDataSource;
    private readonly Dictionary<ControlCategories, ILineFactoryControl<IOptions>> _activeModes;
    private readonly IHeightOptions _defaultHeightOptions;
    private readonly IConstructionOptions _defaultConstructionOptions;
    private readonly ITransformOptions _defaultTransformOptions;
    private readonly BaseModuleLineCreation? _corridorLineFactory;
    /// <summary>
    /// Flags of the default controls in use; stays default, with no flags, when only the
    /// point-group constructor runs.
    /// </summary>
    private readonly DefaultLineCreationControls _enabledDefaultControls;
    private readonly IReadOnlyDictionary<DefaultLineCreationControls, ILineFactoryControl<IOptions>> _defaultControls;
    private readonly IReadOnlyList<ILineFactoryControl<IOptions>> _additionalControls;
    /// <summary>
    /// All default and additional controls grouped by Options.Category, with default controls ahead
    /// of additional ones within each group.
    /// </summary>
    private readonly ILookup<ControlCategories, ILineFactoryControl<IOptions>> _allControls;
    /// <summary>
    /// Never null: a null point-group argument becomes an empty list.
    /// </summary>
    private readonly IReadOnlyList<CommonDataPointGroupBase> _points;
    private CommonDataNamedLine? _line;
    /// <summary>
    /// Raw index into the current interactive values; it is adjusted and written back each time
    /// SelectedInteractiveValueIndex is read.
    /// </summary>
    private int _selectedInteractiveValue;
    private LayoutControlGroup? _lastAutoOpenedGroup;

    private IContainer components;
    private LayoutControl layoutControl1;
    private LayoutControlGroup Root;
    private SvgImageCollection svgImageCollection1;
    private TabbedControlGroup tabbedControlGroupMain;
    private LayoutControlGroup layoutControlGroupFreeRoot;
    private LayoutControlGroup layoutControlGroupFromPointsRoot;
    private LayoutControlGroup layoutControlGroupQuickRoot;
    private ComboBoxEdit comboBoxEditPointGroup;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem2;
    private ComboBoxEdit comboBoxEditPointStart;
    private LayoutControlItem layoutControlItem3;
    private LayoutControlItem layoutControlItem4;
    private LayoutControlItem layoutControlItem5;
    private ComboBoxEdit comboBoxEditToPoint;
    private LayoutControlItem layoutControlItem6;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlGroup layoutControlGroup2;
    private LayoutControlGroup layoutControlGroup3;
    private SimpleButton simpleButtonCreateFromPoints;
    private LayoutControlItem layoutControlItem7;
    private CheckedComboBoxEdit checkedComboBoxEditPointCode;
    private ButtonEdit buttonEditPointHeightMin;
    private ButtonEdit buttonEditPointHeightMax;
    private ComboBoxEdit comboBoxEditQuickCorridor;
    private TextEdit textEditQuickCorridorWidth;
    private CheckEdit radioCheckEditQuickClose;
    private SimpleButton simpleButtonQuickChooseAxis;
    private SimpleButton simpleButtonQuickDrawAxis;
    private SimpleButton simpleButtonQuickEditCorridor;
    private SimpleButton simpleButtonQuickPreview;
    private SimpleButton simpleButtonQuickConstruct;
    private LayoutControlItem layoutControlItem8;
    private LayoutControlItem layoutControlItem9;
    private LayoutControlItem layoutControlItem10;
    private LayoutControlItem layoutControlItem11;
    private LayoutControlItem layoutControlItem12;
    private LayoutControlItem layoutControlItem13;
    private LayoutControlItem layoutControlItem14;
    private LayoutControlItem layoutControlItem15;
    private SimpleButton simpleButtonQuickExtract;
    private CheckedComboBoxEdit checkedComboBoxEditQuickExtractFilter;
    private LayoutControlGroup layoutControlGroupQuickPoints;
    private LayoutControlItem layoutControlItem16;
    private LayoutControlItem layoutControlItem17;
    private LayoutControlGroup layoutControlGroupQuickBackground;

    public enum FactoryModes
    {
        Free,
        PointGroup,
        Quick,
    }

    /// <summary>
    /// Loads every button image once through the shared Management instance, before any LineFactory
    /// is created.
    /// </summary>
    static LineFactory()
    {
        // 39 here: SIZE of 40 minus IMAGE_SIZE_MARGIN of 1.
        const int IMAGE_SIZE = SIZE - IMAGE_SIZE_MARGIN;
        _images = new Dictionary<DefaultLineCreationControls, Image>
        {
            [DefaultLineCreationControls.Close] = Management._Instance.GetImage("closed.png", true, IMAGE_SIZE, IMAGE_SIZE),
            [DefaultLineCreationControls.Rotate] = Management._Instance.GetImage("rotate.png", true, IMAGE_SIZE, IMAGE_SIZE),
            [DefaultLineCreationControls.Remove] = Management._Instance.GetImage("detach.png", true, IMAGE_SIZE, IMAGE_SIZE),
            [DefaultLineCreationControls.Accept] = Management._Instance.GetImage("check.png", true, IMAGE_SIZE, IMAGE_SIZE),
            [DefaultLineCreationControls.Reverse] = Management._Instance.GetImage("reverse.png", true, IMAGE_SIZE, IMAGE_SIZE),
            [DefaultLineCreationControls.Exit] = Management._Instance.GetImage("exit.png", true, IMAGE_SIZE, IMAGE_SIZE),
            [DefaultLineCreationControls.Settings] = Management._Instance.GetImage("settings.png", true, IMAGE_SIZE, IMAGE_SIZE),
            [DefaultLineCreationControls.Measure] = Management._Instance.GetImage("ruler.png", true, IMAGE_SIZE, IMAGE_SIZE),
            [DefaultLineCreationControls.Free] = Management._Instance.GetImage("mode_free.png", true, IMAGE_SIZE, IMAGE_SIZE),
            [DefaultLineCreationControls.PointGroup] = Management._Instance.GetImage("mode_points.png", true, IMAGE_SIZE, IMAGE_SIZE),
            [DefaultLineCreationControls.Quick] = Management._Instance.GetImage("mode_quick.png", true, IMAGE_SIZE, IMAGE_SIZE),
            [DefaultLineCreationControls.Line] = Management._Instance.GetImage("reverse.png", true, IMAGE_SIZE, IMAGE_SIZE),
        };

        _defaultImage = Management._Instance.GetImage("settings.ico", 20, 20);
    }

    public LineFactory(IEnumerable<CommonDataPointGroupBase>? pointGroups)
    {
        // Initialized is false until the end of construction; the full constructor clears it again
        // after this constructor has set it.
        this.Initialized = false;
        this.ConstructionActive = false;

        this.ChainConstructions = true;
        this.InitializeComponent();

        // Each tab group carries its mode as Tag, which CurrentMode casts back from the selected
        // tab page.
        this.layoutControlGroupFreeRoot.Tag = FactoryModes.Free;
        this.layoutControlGroupFromPointsRoot.Tag = FactoryModes.PointGroup;
        this.layoutControlGroupQuickRoot.Tag = FactoryModes.Quick;

        _line = null;
        this.AllowInteractive = false;
        _corridorLineFactory = null;
        _graphicDataSource = null;
        this.Snapping = true;

        // Fallback transform options whose handler does nothing.
        _defaultTransformOptions = new RelayTransformOptions(args => { });
        // Fallback height options ignore their event, return the point's own Z, and need no user
        // interaction.
        _defaultHeightOptions = new RelayHeightOptions((_, args) => {}, (_, point) => point.Z, requiresUserInteraction: false);
        // Fallback construction adds one vertex named by a fresh GUID string and reports success
        // when the returned value is not null.
        _defaultConstructionOptions = new RelayConstructionOptions(args => args.AddNewVertex(Guid.NewGuid().ToString(), null, true)! != null);

        // A null argument yields an empty list, so the count checks below hide the from-points tab
        // and disable the quick point group.
        _points = pointGroups?.AsReadOnly() ?? new List<CommonDataPointGroupBase>().AsReadOnly();
        // The free tab is hidden here and only shown by the full constructor, which has a graphic
        // data source.
        this.layoutControlGroupFreeRoot.Visibility = LayoutVisibility.Never;
        this.layoutControlGroupFromPointsRoot.Visibility = this._points.Count == 0 ? LayoutVisibility.Never : LayoutVisibility.Always;
        this.layoutControlGroupQuickPoints.Enabled = this._points.Count > 0;

        comboBoxEditPointGroup.Properties.Items.AddRange(_points.ToArray());
        comboBoxEditPointGroup.SelectedIndex = 0;

        // Filter items come from the GuidingLineSources flags, with _All checked at start.
        checkedComboBoxEditQuickExtractFilter.Properties.SetFlags(typeof(GuidingLineSources));
        checkedComboBoxEditQuickExtractFilter.EditValue = GuidingLineSources._All;

        // The quick background group is enabled only by the full constructor.
        this.layoutControlGroupQuickBackground.Enabled = false;

        _enabledDefaultControls = default;
        this.Initialized = true;
    }

    /// <summary>
    /// The defaultControls default of int.MaxValue sets every bit from 0 to 30, so any default
    /// control whose flag lies in that range passes the HasFlag filter. A narrower mask drops the
    /// other controls from buttons, hot keys and layout.
    /// </summary>
    public LineFactory(lorlaZa.graphicDataSourceModule graphicDataSource, IEnumerable<solsaBex.isl_interface_dgmHorizon> horizons, IEnumerable<CommonDataPointGroupBase>? pointGroups, DefaultLineCreationControls defaultControls = (DefaultLineCreationControls)int.MaxValue, IReadOnlyList<ILineFactoryControl<IOptions>>? additionalControls = null)
    : this(pointGroups)
    {
        this.Initialized = false;
        // Null becomes an empty collection, so the concatenation and lookup below need no null
        // checks.
        additionalControls ??= [];
        _additionalControls = additionalControls;
        _enabledDefaultControls = defaultControls;
        _graphicDataSource = graphicDataSource;

        // Default buttons are filtered to the requested flags; this sequence is read again for the
        // dictionaries and the concatenation below.
        var allDefaultControls = this.CreateDefaultButtons(horizons)
            .Where(b => defaultControls.HasFlag(b.DefaultControlType))
            .AsReadOnly();

        this.layoutControlGroupFreeRoot.Visibility = LayoutVisibility.Always;
        this.layoutControlGroupQuickBackground.Enabled = true;

        // One control per type; duplicate DefaultControlType values would make ToDictionary throw.
        _defaultControls = allDefaultControls.ToDictionary(b => b.DefaultControlType, b => b).AsReadOnly();
        // SetAutoFallback is called to pair Remove with Close, and below Rotate with Close; the
        // return values are discarded.
        _ = this.SetAutoFallback(DefaultLineCreationControls.Remove, DefaultLineCreationControls.Close);
        _ = this.SetAutoFallback(DefaultLineCreationControls.Rotate, DefaultLineCreationControls.Close);

        _hotKeyed = allDefaultControls
            .Where(b => b.HotKey is not null)
            .ToDictionary(b => b.HotKey!.Value, b => b)
            .AsReadOnly();

        // Default controls come before additional ones, which sets both the layout order and which
        // control is first in each category.
        var all = allDefaultControls.Concat(additionalControls);
        this._propertyGridControls = this.InitializeLayout(all, 0);

        _activeModes = new Dictionary<ControlCategories, ILineFactoryControl<IOptions>>();
        this.tabbedControlGroupMain.SelectedTabPageIndex = 0;

        // The corridor builder gets this control as its module connection and point access, so its
        // callbacks come back through this class's interface members.
        _corridorLineFactory = new BaseModuleLineCreation(graphicDataSource)
        {
            ModuleConnection = this,
            PointAccess = this,
        };

        // The quick tab's orientation and width fields start from the corridor builder's current
        // values.
        this.comboBoxEditQuickCorridor.Properties.Items.AddRange(Enum.GetValues(typeof(BaseModuleLineCreation.SearchCorridorOrientation)));
        this.comboBoxEditQuickCorridor.EditValue = _corridorLineFactory.OrientationsearchCorridor;
        this.textEditQuickCorridorWidth.EditValue = _corridorLineFactory.SearchCorridorDistance;

        // Each category starts with its first control selected. For example, if the Construction
        // category holds one default control and one additional control, the default control is
        // chosen.
        _allControls = all.ToLookup(c => c.Options.Category);
        foreach (var g in _allControls)
        {
            this.SelectFactoryControl(g.First());
        }

        // On disposal the line is dropped both here and in the corridor builder, which is handed
        // null.
        this.Disposed += (s, e) =>
        {
            _line = null;
            _ = _corridorLineFactory?.SetLine(null!);
        };

        this.AllowInteractive = true;
        // The close buttons on the start and end point combos are enabled only in this
        // constructor.
        this.comboBoxEditPointStart.Properties.Buttons.Concat(this.comboBoxEditToPoint.Properties.Buttons)
            .Where(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Close)
            .ForEach(b => b.Enabled = true);
        this.Initialized = true;
    }

    public bool AllowInteractive { get; }

    public bool Snapping { get; set; }

    /// <summary>
    /// Returns -1 when there are no current interactive values. Otherwise the stored index is
    /// adjusted against the count by WrappingIndex.GetAdjustedIndex and saved, so reading this
    /// property also changes state.
    /// </summary>
    public int SelectedInteractiveValueIndex
    {
        get
        {
            var values = this.GetCurrentInteractiveValues();
            if (values.Count == 0)
            {
                _selectedInteractiveValue = -1;
                return _selectedInteractiveValue;
            }

            _selectedInteractiveValue = WrappingIndex.GetAdjustedIndex(_selectedInteractiveValue, values.Count);

            return _selectedInteractiveValue;
        }
    }

    /// <summary>
    /// Reads the mode from the Tag that each tab group got in the constructor.
    /// </summary>
    public FactoryModes CurrentMode => (FactoryModes)this.tabbedControlGroupMain.SelectedTabPage.Tag;

    public bool Initialized { get; }

    public bool ConstructionActive { get; private set; }

    public bool ChainConstructions { get; set; }

    /// <summary>
    /// Each Current*Options property asks GetActiveOptions for a single category: PreTransform,
    /// Construction or Height.
    /// </summary>
    public ITransformOptions CurrentTransformOptions => this.GetActiveOptions<ITransformOptions>(ControlCategories.PreTransform);

    public IConstructionOptions CurrentConstructionOptions => this.GetActiveOptions<IConstructionOptions>(ControlCategories.Construction);

    public IHeightOptions CurrentHeightOptions => this.GetActiveOptions<IHeightOptions>(ControlCategories.Height);

    /// <summary>
    /// Builds a new list on each read, with default controls first and additional controls after
    /// them.
    /// </summary>
    public IReadOnlyList<ILineFactoryControl<IOptions>> OptionControls => this._defaultControls.Values.Concat(this._additionalControls).ToList();
}
