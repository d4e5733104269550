/*
 * Hosts the axis-manager ribbon as a single shared form and keeps the enabled state of its buttons
 * in step with what is selected in the axis tree. The tree control calls setRibbonItems with a
 * selection kind and a child count. Items are switched either through two on/off lists or through
 * small helper methods, and every switch raises BarItemsEnabledChanged with the affected items, so
 * ribbon copies that implement IRibbonCloneable can mirror the change. The click handlers read the
 * current selection from xctrlEasyAMAchsen._Instance and open dialogs or dock panels, change the
 * selected axis's child lists, and then refresh the tree and the module graphic. pickPointFree
 * runs an interactive pick loop that places stake points beside an axis.
 */
namespace lorsaTra
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using AchsManager;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using easyLC;
    using GeometrieManager;
    using RalleVia;
    using dalnoRix;
    using galdeLix;
    using garvotor_Imagemanagement;
    using caltaBex;
    using fenreNo;
    using WelvaNix;
    using ixderen.LayerFunctions;
    using Root.Reports;
    using static garvotorMessageBox;

    /// <summary>   The ribbon easy am axes. </summary>
    public sealed partial class xRibbonEasyAM_Achsen : XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Backing field for Default; it stays null until the first read of Default creates the
        /// painter.
        /// </summary>
        private static DevExpress.Utils.Drawing.GlyphPainter defaultController;
        /// <summary>
        /// The one form instance. It is set by the private constructor, not by the _Instance
        /// getter.
        /// </summary>
        private static xRibbonEasyAM_Achsen instance = null;
        /// <summary>
        /// Set by setIcons once it has tried to load every glyph, so callers can tell whether the
        /// icon set has already been applied.
        /// </summary>
        public static bool IsIconsetLoaded = false;
        /// <summary>
        /// Raised with the set of bar items whose Enabled value was just written, so listeners can
        /// copy the new states onto their own ribbon items.
        /// </summary>
        public event RibbonCloneableEventHandler BarItemsEnabledChanged;

        /// <summary>
        /// Counterpart for visibility changes, raised through OnBarItemsVisibilityChanged with the
        /// affected items.
        /// </summary>
        public event RibbonCloneableEventHandler BarItemsVisibilityChanged;

        /// <summary>
        /// Lazily created shared GlyphPainter used by CreateRoundedGlyph. It is built on the first
        /// access and reused after that.
        /// </summary>
        public static DevExpress.Utils.Drawing.GlyphPainter Default
        {
            get
            {
                if (defaultController == null)
                    defaultController = new DevExpress.Utils.Drawing.GlyphPainter();
                return defaultController;
            }
        }

        /// <summary>
        /// Draws text onto a new bitmap of the requested size as a stub glyph with a rounded
        /// diagonal-gradient background. The fill and text colours are fixed in the DrawGlyph call,
        /// and the caller owns the returned bitmap.
        /// </summary>
        public static Bitmap CreateRoundedGlyph(DevExpress.Skins.ISkinProvider provider, Size size, string text, DevExpress.Utils.DPI.ScaleHelper scaleDpi = null)
        {
            // A zero or negative width or height gives null instead of a bitmap, so callers must
            // accept a null image.
            if (size.Width <= 0 || size.Height <= 0)
                return null;

            provider = null;
            // A new 32-bit ARGB bitmap starts fully transparent, so only the pixels DrawGlyph
            // paints become visible.
            Bitmap image = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            GraphicsCache cache = new GraphicsCache(System.Drawing.Graphics.FromImage(image), scaleDpi);
            // Glyph style settings: a rounded diagonal-gradient background, a single text symbol,
            // and a corner radius of 26.
            StubGlyphOptions options = new StubGlyphOptions() { Type = GlyphBackgroundType.RoundedDiagonalGradient, LetterCount = GlyphTextSymbolCount.Single, CornerRadius = 26 };

            // The rectangle is one pixel smaller than the bitmap because right and bottom are
            // inclusive. For a 30 by 30 bitmap it spans pixels 0 to 29, so the outline is not
            // clipped at the edge.
            Default.DrawGlyph(cache, options, text, new Rectangle(0, 0, size.Width - 1, size.Height - 1),
                Color.FromArgb(255, 201, 41, 196), Color.White);
            return image;
        }

        /// <summary>
        /// Singleton access. The first read builds the form, and every later read returns the same
        /// object.
        /// </summary>
        public static xRibbonEasyAM_Achsen _Instance
        {
            get
            {
                if (instance == null)
                {
                    // The result of new is not kept, because the constructor itself stores this
                    // into instance before the getter returns it.
                    new xRibbonEasyAM_Achsen();
                }
                return instance;
            }
        }

        /// <summary>
        /// Private, so _Instance is the only way to obtain the form.
        /// </summary>
        private xRibbonEasyAM_Achsen()
        {

            InitializeComponent();
            // instance is assigned only after InitializeComponent, so the ribbon and all bar items
            // exist before other code can reach the form through _Instance. The tooltip controller
            // is then attached to the finished ribbon control.
            instance = this;
            veltaNia.zalvoVex.ToolTipManager.AssignToolTipControllerRibbon(this.ribbonControl);
        }

        /// <summary>
        /// Gives every ribbon page a generated 30 by 30 glyph with the text "AX" and a blue page
        /// background, for use when no real page images are set.
        /// </summary>
        public void createStubGlyphs()
        {
            foreach (RibbonPage page in ribbonControl.Pages)
            {
                page.ImageOptions.Image = CreateRoundedGlyph(UserLookAndFeel.Default, new Size(30, 30), "AX");
                page.Appearance.BackColor = Color.Blue;
            }
        }

        /// <summary>
        /// Forwards the changed items to any BarItemsEnabledChanged subscribers through the shared
        /// OnIRibbonCloneableEvent extension. Every enable helper in this class ends with a call
        /// here.
        /// </summary>
        private void OnBarItemsEnabledChanged(HashSet<BarItem> barItems)
        {
            this.OnIRibbonCloneableEvent(this.BarItemsEnabledChanged, barItems);
        }

        /// <summary>
        /// Same forwarding as above, for the visibility event.
        /// </summary>
        private void OnBarItemsVisibilityChanged(HashSet<BarItem> barItems)
        {
            this.OnIRibbonCloneableEvent(this.BarItemsVisibilityChanged, barItems);
        }

        /// <summary>
        /// Enables the twelve core axis buttons in one step. Every axis-related selection state in
        /// setRibbonItems calls this first, before the state-specific helpers adjust the remaining
        /// groups.
        /// </summary>
        private void enableAllAxisButtons()
        {
            bool isEnabled = true;

            // SetEnabled applies the flag to every listed item and returns the items, which then
            // become the set passed with the change event.
            var enabledButtons = new List<BarItem>()
            {
                iAchseAnlegenAM,
                iAchseBearbeitenAM,
                iAchsenLöschenAM,
                iAchseDruckenAM,
                iAlleAchsenDruckenAM,
                iAchsParalleleAM,
                iBreitenEasyQPAM,
                iFunktionenDynamischeAchseingabeAM,
                iFunktionenAchskleinpunkteAM,
                iFunktionenAchsschnittAM,
                barButtonItemExportDGMToQP,
                barButtonItemQPToDGM,
            }.SetEnabled(isEnabled);

            // The same items are converted to a set so listeners get each item once.
            OnBarItemsEnabledChanged(enabledButtons.ToHashSet());
        }

        /// <summary>
        /// Turns the manage and delete buttons for track-width transitions on or off together; the
        /// create button is left alone. Used by the trackWidth and trackSlope branches of
        /// setRibbonItems.
        /// </summary>
        private void enableTrackWithEdit(bool isEnabled)
        {
            iFunktionen3DSpurbreitenVerwaltenAM.Enabled = isEnabled;
            iFunktionen3DSpurbreitenLoeschenAM.Enabled = isEnabled;
            var barItems = new HashSet<BarItem>() { iFunktionen3DSpurbreitenVerwaltenAM, iFunktionen3DSpurbreitenLoeschenAM };
            OnBarItemsEnabledChanged(barItems);
        }

        /// <summary>
        /// Same pattern for the edit and delete buttons of curve twist (slope) entries; the create
        /// button is left alone.
        /// </summary>
        private void enableTrackSlopeEdit(bool isEnabled)
        {
            barButtonEditSlope.Enabled = isEnabled;
            barButtonDeleteSlope.Enabled = isEnabled;
            var barItems = new HashSet<BarItem>() { barButtonEditSlope, barButtonDeleteSlope };
            OnBarItemsEnabledChanged(barItems);
        }

        /// <summary>
        /// Default state for both track groups when neither is selected: create is enabled, and
        /// manage and delete are disabled, because nothing is selected to act on.
        /// </summary>
        private void setTrackButtonsStandard()
        {
            iFunktionen3DSpurbreitenAnlegenAM.Enabled = true;
            iFunktionen3DSpurbreitenVerwaltenAM.Enabled = false;
            iFunktionen3DSpurbreitenLoeschenAM.Enabled = false;

            barButtonNewSlope.Enabled = true;
            barButtonEditSlope.Enabled = false;
            barButtonDeleteSlope.Enabled = false;

            var barItems = new HashSet<BarItem>()
            {
                iFunktionen3DSpurbreitenAnlegenAM,
                iFunktionen3DSpurbreitenVerwaltenAM,
                iFunktionen3DSpurbreitenLoeschenAM,
                barButtonNewSlope,
                barButtonEditSlope,
                barButtonDeleteSlope
            };
            OnBarItemsEnabledChanged(barItems);
        }

        /// <summary>
        /// Default state for the profile-body group: creating and loading a template stay possible,
        /// while open, manage and delete wait for a selected profile body.
        /// </summary>
        private void setAM3D_ButtonsStandard()
        {
            iFunktionenRegelquerschnittÖffnenAM.Enabled = false;
            iFunktionenRegelquerschnittAnlegenAM.Enabled = true;
            iFunktionenRegelquerschnittAM.Enabled = false;
            iFunktionenRegelquerschnittLöschenAM.Enabled = false;
            barButtonItemVorlageLaden.Enabled = true;

            var barItems = new HashSet<BarItem>() { iFunktionenRegelquerschnittÖffnenAM, iFunktionenRegelquerschnittAnlegenAM, iFunktionenRegelquerschnittAM, iFunktionenRegelquerschnittLöschenAM, barButtonItemVorlageLaden };
            OnBarItemsEnabledChanged(barItems);

        }

        /// <summary>
        /// Default state for the cross-slope group: only create is enabled.
        /// </summary>
        private void setGradientButtonsStandard()
        {
            iFunktionenGradienteÖffnenAM.Enabled = false;
            iFunktionenGradienteAnlegenAM.Enabled = true;
            iFunktionenGradienteVerwaltenAM.Enabled = false;
            iFunktionenGradienteLöschenAM.Enabled = false;
            var barItems = new HashSet<BarItem>() { iFunktionenGradienteÖffnenAM, iFunktionenGradienteAnlegenAM, iFunktionenGradienteVerwaltenAM, iFunktionenGradienteLöschenAM };
            OnBarItemsEnabledChanged(barItems);

        }

        /// <summary>
        /// Default state for the station-grouping group: only create is enabled.
        /// </summary>
        private void setStatGroupButtonsStandard()
        {
            iFunktionenStationsgruppierungAnlegenAM.Enabled = true;
            iFunktionenStationsgruppierungAM.Enabled = false;
            iFunktionenStationsgruppierungLöschenAM.Enabled = false;
            var barItems = new HashSet<BarItem>() { iFunktionenStationsgruppierungAnlegenAM, iFunktionenStationsgruppierungAM, iFunktionenStationsgruppierungLöschenAM };
            OnBarItemsEnabledChanged(barItems);
        }

        /// <summary>
        /// Enables the 3D data and curve-band functions. Every state that has a selected axis calls
        /// this, and the root state turns both off again.
        /// </summary>
        private void setSpecialButtons()
        {
            iFunktionenBerechnungsstationenAM.Enabled = true;
            iFunktionenKurvenbandAM.Enabled = true;
            var barItems = new HashSet<BarItem>() { iFunktionenBerechnungsstationenAM, iFunktionenKurvenbandAM };
            OnBarItemsEnabledChanged(barItems);
        }

        #region Ribbon-Manipulation

        /// <summary>
        /// Sets button enabled states for the tree selection kind in indicator. currentCount is the
        /// number of child items of that kind; 0 disables manage and delete but still allows
        /// create. Only the root, am3d, stationGroups, gradient, track and axisGroups states
        /// use the two lists. The other states enable buttons directly through the helper methods,
        /// and each of those raises its own change event.
        /// </summary>
        public void setRibbonItems(xctrlEasyAMAchsen.garvotorButtonState indicator, int currentCount)
        {
            // Items collected here are only switched at the end of the method. Helper calls inside
            // the branches switch their items right away and raise their own events, so one call
            // can raise several change events.
            var toOnList = new List<BarItem>();
            var toOffList = new List<BarItem>();

            // Root node selected: only axis creation and dynamic input are offered without
            // conditions. Every function that needs a selected axis is switched off.
            if (indicator == xctrlEasyAMAchsen.garvotorButtonState.root)
            {
                toOnList.Add(this.iAchseAnlegenAM);
                toOffList.Add(this.iAchseBearbeitenAM);
                // Worked cases: with 0 axes, delete, print-all and axis intersection are off. With
                // 1 axis, delete and print-all are on, but intersection stays off because it needs
                // at least two axes. With 2 or more axes, all three are on.
                if (Data._Instance.listOfAxes.Count > 0)
                {
                    toOnList.Add(this.iAchsenLöschenAM);
                    toOnList.Add(this.iAlleAchsenDruckenAM);
                    if (Data._Instance.listOfAxes.Count > 1)
                    {
                        toOnList.Add(this.iFunktionenAchsschnittAM);
                    }
                    else
                    {
                        toOffList.Add(this.iFunktionenAchsschnittAM);
                    }
                }
                else
                {
                    toOffList.Add(this.iAchsenLöschenAM);
                    toOffList.Add(this.iAlleAchsenDruckenAM);
                    toOffList.Add(this.iFunktionenAchsschnittAM);

                }
                // Export, per-axis print, parallel axis and the whole 3D, station, track and slope
                // groups are disabled, because at root level there is no current axis for them to
                // act on.
                toOffList.Add(this.barButtonItemExportDGMToQP);
                toOffList.Add(this.barButtonItemQPToDGM);
                toOffList.Add(this.iAchseDruckenAM);
                toOffList.Add(this.iAchsParalleleAM);
                toOffList.Add(this.iBreitenEasyQPAM);
                toOnList.Add(this.iFunktionenDynamischeAchseingabeAM);
                toOffList.Add(this.iFunktionenAchskleinpunkteAM);
                toOffList.Add(this.iFunktionenStationsgruppierungAnlegenAM);
                toOffList.Add(this.iFunktionenStationsgruppierungAM);
                toOffList.Add(this.iFunktionenStationsgruppierungLöschenAM);
                toOffList.Add(this.iFunktionen3DSpurbreitenAnlegenAM);
                toOffList.Add(this.iFunktionen3DSpurbreitenVerwaltenAM);
                toOffList.Add(this.iFunktionen3DSpurbreitenLoeschenAM);
                toOffList.Add(this.barButtonNewSlope);
                toOffList.Add(this.barButtonEditSlope);
                toOffList.Add(this.barButtonDeleteSlope);
                toOffList.Add(this.iFunktionenRegelquerschnittLöschenAM);
                toOffList.Add(this.iFunktionenRegelquerschnittÖffnenAM);
                toOffList.Add(this.iFunktionenRegelquerschnittAnlegenAM);
                toOffList.Add(this.iFunktionenRegelquerschnittAM);
                toOffList.Add(this.barButtonItemVorlageLaden);
                toOffList.Add(this.iFunktionenGradienteÖffnenAM);
                toOffList.Add(this.iFunktionenGradienteAnlegenAM);
                toOffList.Add(this.iFunktionenGradienteVerwaltenAM);
                toOffList.Add(this.iFunktionenGradienteLöschenAM);
                toOffList.Add(this.iFunktionenBerechnungsstationenAM);
                toOffList.Add(this.iFunktionenKurvenbandAM);
            }

            // Axis node selected: all core buttons are enabled, and every sub-group returns to its
            // default where only create is possible. This branch adds nothing to the lists.
            if (indicator == xctrlEasyAMAchsen.garvotorButtonState.axis)
            {
                enableAllAxisButtons();
                setStatGroupButtonsStandard();
                setTrackButtonsStandard();
                setAM3D_ButtonsStandard();
                setGradientButtonsStandard();
                setSpecialButtons();

            }

            // Profile-body folder selected. The profile-body group is handled through the lists
            // here instead of setAM3D_ButtonsStandard, so that currentCount can decide the manage
            // buttons.
            if (indicator == xctrlEasyAMAchsen.garvotorButtonState.am3d)
            {
                enableAllAxisButtons();
                setStatGroupButtonsStandard();
                setTrackButtonsStandard();

                toOnList.Add(iFunktionenRegelquerschnittAnlegenAM);
                // currentCount is the number of profile bodies under the axis. With 0, open,
                // manage and delete are disabled; with 1 or more, all three are enabled. Create
                // and template loading stay on in both cases.
                if (currentCount == 0)
                {
                    toOffList.Add(iFunktionenRegelquerschnittÖffnenAM);
                    toOffList.Add(iFunktionenRegelquerschnittAM);
                    toOffList.Add(iFunktionenRegelquerschnittLöschenAM);
                }
                else
                {
                    toOnList.Add(iFunktionenRegelquerschnittÖffnenAM);
                    toOnList.Add(iFunktionenRegelquerschnittAM);
                    toOnList.Add(iFunktionenRegelquerschnittLöschenAM);
                }

                toOnList.Add(barButtonItemVorlageLaden);

                setGradientButtonsStandard();
                setSpecialButtons();

            }

            // Station-group folder selected: the same count rule as for profile bodies, applied to
            // the manage and delete buttons for station groupings.
            if (indicator == xctrlEasyAMAchsen.garvotorButtonState.stationGroups)
            {
                enableAllAxisButtons();
                toOnList.Add(iFunktionenStationsgruppierungAnlegenAM);
                if (currentCount == 0)
                {
                    toOffList.Add(iFunktionenStationsgruppierungAM);
                    toOffList.Add(iFunktionenStationsgruppierungLöschenAM);
                }
                else
                {
                    toOnList.Add(iFunktionenStationsgruppierungAM);
                    toOnList.Add(iFunktionenStationsgruppierungLöschenAM);
                }
                setAM3D_ButtonsStandard();
                setTrackButtonsStandard();
                setGradientButtonsStandard();
                setSpecialButtons();
            }

            // Cross-slope folder selected. setGradientButtonsStandard is left out here so that the
            // count decides open, manage and delete.
            if (indicator == xctrlEasyAMAchsen.garvotorButtonState.gradient)
            {
                enableAllAxisButtons();
                setStatGroupButtonsStandard();
                setTrackButtonsStandard();
                setAM3D_ButtonsStandard();
                toOnList.Add(iFunktionenGradienteAnlegenAM);
                if (currentCount == 0)
                {
                    toOffList.Add(iFunktionenGradienteÖffnenAM);
                    toOffList.Add(iFunktionenGradienteVerwaltenAM);
                    toOffList.Add(iFunktionenGradienteLöschenAM);
                }
                else
                {
                    toOnList.Add(iFunktionenGradienteÖffnenAM);
                    toOnList.Add(iFunktionenGradienteVerwaltenAM);
                    toOnList.Add(iFunktionenGradienteLöschenAM);
                }
                setSpecialButtons();
            }

            // Both track folders share one branch. Create is enabled for widths and for slopes,
            // and only the folder actually selected can enable its edit and delete buttons.
            if (indicator == xctrlEasyAMAchsen.garvotorButtonState.trackWidth || indicator == xctrlEasyAMAchsen.garvotorButtonState.trackSlope)
            {
                enableAllAxisButtons();
                setStatGroupButtonsStandard();
                setAM3D_ButtonsStandard();

                setGradientButtonsStandard();
                toOnList.Add(iFunktionen3DSpurbreitenAnlegenAM);
                toOnList.Add(barButtonNewSlope);
                // For trackWidth, slope editing is always turned off, and width editing is turned
                // on only when currentCount is above 0. The else branch mirrors this for
                // trackSlope.
                if (indicator == xctrlEasyAMAchsen.garvotorButtonState.trackWidth)
                {
                    enableTrackSlopeEdit(false);
                    if (currentCount == 0)
                    {
                        enableTrackWithEdit(false);
                    }
                    else
                    {
                        enableTrackWithEdit(true);
                    }
                }
                else
                {
                    enableTrackWithEdit(false);
                    if (currentCount == 0)
                    {
                        enableTrackSlopeEdit(false);
                    }
                    else
                    {
                        enableTrackSlopeEdit(true);
                    }
                }

                setSpecialButtons();
            }

            // Axis-group selected: rename and delete are enabled. No other button is touched in
            // this state.
            if (indicator == xctrlEasyAMAchsen.garvotorButtonState.axisGroups)
            {
                toOnList.Add(barButtonItemAchsgruppeUmbenennen);
                toOnList.Add(barButtonItemAchsgruppeLoeschen);
            }

            // No axis group selected: rename and delete are disabled, because both handlers work
            // on SelectedAxisGroupObject.
            if (indicator == xctrlEasyAMAchsen.garvotorButtonState.noAxisGroups)
            {
                toOffList.Add(barButtonItemAchsgruppeUmbenennen);
                toOffList.Add(barButtonItemAchsgruppeLoeschen);
            }

            // The off list is applied before the on list, so an item placed in both lists ends up
            // enabled.
            var toOff = garvotorControlExtensions.SetEnabled(toOffList, false);
            var toOn = garvotorControlExtensions.SetEnabled(toOnList, true);
            // Both switched groups are merged into one set, and the event is raised for every
            // indicator, even when neither list received items.
            var enabledButtons = toOff.Concat(toOn);
            OnBarItemsEnabledChanged(enabledButtons.ToHashSet());
        }

        #endregion

        /// <summary>
        /// Interactive loop that places stake points from map clicks along currentAxis. Each click
        /// becomes a main stake point with its station and signed offset; when a secondary point is
        /// configured, a second point is added at a distance from it. The loop ends when the input
        /// is no longer a coordinate, then the context is closed and -1 is returned.
        /// </summary>
        public double pickPointFree(Data.AxisObject currentAxis, string userMessageText)
        {
            GeometrieManager.GeoTool.SideDef tempSide = GeoTool.SideDef.SideMiddle;
            GeoPoint tempGeoPoint = null;
            AchsManager.Data.StakePoint tempStakePoint = null;
            double tempStation = 0;

            // The interactive context is owned by this method and closed after the loop.
            // userMessageText is shown as the prompt while picking.
            lorlaZa.graphicInteractiveContext context = amModuleInterface._Instance.GC.CreateInteractiveContext();
            context.DisplayText(userMessageText);

            // Each pass handles one picked coordinate. Cancelling or any input other than a
            // coordinate ends the loop.
            while (context.InputCoord(false) == lorlaZa.InputKind.InputCoord)
            {
                try
                {
                    // If the stake-point panel reports invalid settings, the click is ignored and
                    // the loop waits for the next pick.
                    if (!xctrlEasyAMAbsteckpunkte._Instance.checkValidInputPickPoint()) { continue; }
                    GeometrieManager.GeoLine tempGeoLine = new GeometrieManager.GeoLine();
                    GeoPoint secondEntPoint = new GeoPoint();
                    int firstPkt = 1;
                    int secntPkt = 1;

                    // Point number for the main point. With FirstEnteredPointNumber 1, the number
                    // is the project's highest number plus 1. Otherwise it is the larger of that
                    // value and the entered number. Example: highest 120 gives 121 when the
                    // entered number is 50, and 200 when it is 200.
                    if (xctrlEasyAMAbsteckpunkte._Instance.FirstEnteredPointNumber == 1)
                        firstPkt = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1;
                    else
                    {
                        firstPkt = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1;
                        if (firstPkt < xctrlEasyAMAbsteckpunkte._Instance.FirstEnteredPointNumber)
                            firstPkt = xctrlEasyAMAbsteckpunkte._Instance.FirstEnteredPointNumber;
                    }

                    // The picked map coordinate becomes the point whose station is looked up on
                    // the axis.
                    tempGeoPoint = new GeoPoint(context.SelectedCoordX, context.SelectedCoordY);
                    // GetStationByPoint sets tempStation and tempSide. The result flag is not checked.
                    bool existsStation = currentAxis.InternalAxis.GetStationByPoint(tempGeoPoint, out tempStation, out tempSide);

                    // The main point starts with height and offset 0.0. Its number is the string
                    // form of firstPkt, and its code comes from the panel.
                    tempStakePoint = new Data.StakePoint(tempStation, firstPkt.ToString(), xctrlEasyAMAbsteckpunkte._Instance.FirstEnteredPointCode, context.SelectedCoordX, context.SelectedCoordY, 0.0, 0.0, false);

                    // The next click starts from the number after this one, so successive picks
                    // get consecutive numbers unless the project already holds higher ones.
                    xctrlEasyAMAbsteckpunkte._Instance.FirstEnteredPointNumber = firstPkt + 1;

                    List<EQPAxisTool.EQPTAxisCutPoint> resultList = new List<EQPAxisTool.EQPTAxisCutPoint>();

                    // Builds a 1000-unit line to each side at the station. The point it returns as
                    // secondEntPoint is used as the reference for measuring the picked point's
                    // distance.
                    bool existsPoint = currentAxis.InternalAxis.CreateLineAtStation(tempStation, 1.0 * 1000, 1.0 * 1000, ref tempGeoLine, ref secondEntPoint);

                    // Distance is measured in 2D only, from the clicked coordinate to that
                    // reference point.
                    xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis = GeoTool.Get().CoordDistance2D(context.SelectedCoordX, context.SelectedCoordY, secondEntPoint.X, secondEntPoint.Y);

                    // Points on the right side get a negative offset, so the sign of
                    // CurrentPointDistanceToAxis tells left (positive) from right (negative), and
                    // the secondary branches below rely on it.
                    if (tempSide == GeoTool.SideDef.SideRight)
                        xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis = xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis * (-1);

                    // calculatePointHeight is called with the main stake point before it is
                    // stored. The secondary branch later reads the point's Z.
                    double zAbstand = xctrlEasyAMAbsteckpunkte._Instance.calculatePointHeight(tempStakePoint);

                    // The main point goes into the main point group only. The empty second
                    // argument means no secondary group name.
                    AchsManager.Graphics._Instance.addStakePointsToPointGroup(tempStakePoint, xctrlEasyAMAbsteckpunkte._Instance.MainPointGroup().GroupName.Trim(), "");

                    // The secondary point is placed at SecondaryPointDistance from the main
                    // point's offset, and its height is mainZ plus SecondaryPointHeight.
                    if (xctrlEasyAMAbsteckpunkte._Instance.HasSecondaryPoint)
                    {
                        // proofen das auch ein Punkt oberhalb - oder unterhalb DGM gesetzt werden kann
                        double mainZ = tempStakePoint.Z;
                        double secondAbstand = xctrlEasyAMAbsteckpunkte._Instance.SecondaryPointDistance();
                        double secondZ = xctrlEasyAMAbsteckpunkte._Instance.SecondaryPointHeight();
                        // Secondary numbering: the value 1 means the number follows the project's
                        // highest number. Any other value is used as entered and is not
                        // incremented in this method.
                        if (xctrlEasyAMAbsteckpunkte._Instance.SecondEnteredPointNumber == 1)
                        {
                            secntPkt = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1;
                        }
                        else
                        {
                            secntPkt = xctrlEasyAMAbsteckpunkte._Instance.SecondEnteredPointNumber;
                        }

                        // The main point is on the right (negative offset), so the secondary
                        // offset is the main offset minus the secondary distance.
                        if (xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis < 0)
                        {
                            // Example: offset -3 and distance 2 give -5. That is below 0, so the
                            // line is built with length 5 on the first side and its start point SP
                            // is used. A result of 0 or more uses the second side and the end
                            // point EP.
                            if (xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis - secondAbstand < 0)
                            {
                                //Sekundärer Punkt liegt links von der Achse.
                                bool existsPoint2 = currentAxis.InternalAxis.CreateLineAtStation(tempStation, Math.Abs(xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis - secondAbstand), 0, ref tempGeoLine, ref secondEntPoint);
                                if (existsPoint2)
                                {
                                    xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis = GeoTool.Get().CoordDistance2D(context.SelectedCoordX, context.SelectedCoordY, secondEntPoint.X, secondEntPoint.Y);
                                    // CurrentPointDistanceToAxis was just re-measured against the
                                    // new reference point, so the stored offset is derived from
                                    // that fresh distance and not from the main point's offset.
                                    tempStakePoint = new Data.StakePoint(tempStation, secntPkt.ToString(), xctrlEasyAMAbsteckpunkte._Instance.SecondEnteredPointCode, tempGeoLine.SP.X, tempGeoLine.SP.Y, mainZ + secondZ, xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis - secondAbstand, true);
                                }
                            }
                            else if (xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis - secondAbstand >= 0)
                            {
                                bool existsPoint3 = currentAxis.InternalAxis.CreateLineAtStation(tempStation, 0, Math.Abs(xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis - secondAbstand), ref tempGeoLine, ref secondEntPoint);
                                if (existsPoint3)
                                {
                                    xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis = GeoTool.Get().CoordDistance2D(context.SelectedCoordX, context.SelectedCoordY, secondEntPoint.X, secondEntPoint.Y);
                                    tempStakePoint = new Data.StakePoint(tempStation, secntPkt.ToString(), xctrlEasyAMAbsteckpunkte._Instance.SecondEnteredPointCode, tempGeoLine.EP.X, tempGeoLine.EP.Y, mainZ + secondZ, xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis - secondAbstand, true);
                                }
                            }

                            // The secondary point is added with both group names, main and
                            // secondary.
                            AchsManager.Graphics._Instance.addStakePointsToPointGroup(tempStakePoint, xctrlEasyAMAbsteckpunkte._Instance.MainPointGroup().GroupName.Trim(), xctrlEasyAMAbsteckpunkte._Instance.SecondaryPointGroup().GroupName.Trim());
                        }
                        else
                        {
                            // The main point is on the left (offset 0 or positive), so the
                            // secondary distance is added. Example: 4 plus 2 gives 6, which is 0
                            // or more, so the line runs 6 on the second side and EP is taken.
                            if (xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis + secondAbstand < 0)
                            {
                                //Sekundärer Punkt liegt links von der Achse.
                                bool existsPoint2 = currentAxis.InternalAxis.CreateLineAtStation(tempStation, Math.Abs(xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis + secondAbstand), 0, ref tempGeoLine, ref secondEntPoint);
                                if (existsPoint2)
                                {
                                    xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis = GeoTool.Get().CoordDistance2D(context.SelectedCoordX, context.SelectedCoordY, secondEntPoint.X, secondEntPoint.Y);
                                    tempStakePoint = new Data.StakePoint(tempStation, secntPkt.ToString(), xctrlEasyAMAbsteckpunkte._Instance.SecondEnteredPointCode, tempGeoLine.SP.X, tempGeoLine.SP.Y, mainZ + secondZ, xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis + secondAbstand, true);
                                }
                            }
                            else if (xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis + secondAbstand >= 0)
                            {
                                // Mirrors the right-side case: the magnitude goes into the second
                                // length argument, and the end point of the created line becomes
                                // the coordinate.
                                bool existsPoint3 = currentAxis.InternalAxis.CreateLineAtStation(tempStation, 0, Math.Abs(xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis + secondAbstand), ref tempGeoLine, ref secondEntPoint);
                                if (existsPoint3)
                                {
                                    xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis = GeoTool.Get().CoordDistance2D(context.SelectedCoordX, context.SelectedCoordY, secondEntPoint.X, secondEntPoint.Y);
                                    tempStakePoint = new Data.StakePoint(tempStation, secntPkt.ToString(), xctrlEasyAMAbsteckpunkte._Instance.SecondEnteredPointCode, tempGeoLine.EP.X, tempGeoLine.EP.Y, mainZ + secondZ, xctrlEasyAMAbsteckpunkte._Instance.CurrentPointDistanceToAxis + secondAbstand, true);
                                }
                            }
                          
                            AchsManager.Graphics._Instance.addStakePointsToPointGroup(tempStakePoint, xctrlEasyAMAbsteckpunkte._Instance.MainPointGroup().GroupName.Trim(), xctrlEasyAMAbsteckpunkte._Instance.SecondaryPointGroup().GroupName.Trim());
                        }
                    }
                }
                catch (Exception fehler)
                {

                }
            }
            // The context is closed only after the loop, so the prompt stays up across multiple
            // picks.
            context.CloseContext();
            return -1;
        }

        #region Event

        /// <summary>
        /// Opens the axis entry dialog with no axis. A non-empty AidName on the resulting axis is
        /// the sign that an axis was entered; only then is it added to the global list, selected in
        /// the tree and drawn.
        /// </summary>
        private void iAchseAnlegenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xFormEasyAMEnterAxis test = new xFormEasyAMEnterAxis(null);
            DialogResult dialogResult = test.ShowDialog();

            // An empty AidName returns before anything is added, so the list and the tree stay
            // unchanged.
            if ((test.CurrentAxis.AidName == "")) { return; }
            Data._Instance.listOfAxes.Add(test.CurrentAxis);
            xctrlEasyAMAchsen._Instance.refreshTreeView(test.CurrentAxis);
            amModuleInterface._Instance.RefreshModuleGraphic();
        }

        /// <summary>
        /// Opens the dynamic axis input as a 333-pixel-wide dock panel. Axis creation happens
        /// inside that control, not here.
        /// </summary>
        private void iFunktionenDynamischeAchseingabeAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyAMDynamischeAchseingabe ctrlEasyAMDynamischeAchse = new xctrlEasyAMDynamischeAchseingabe();
            ctrlEasyAMDynamischeAchse.Width = 333;
            MainForm._Instance.addControlToDockPanel("Dynamische Achseingabe", false, ctrlEasyAMDynamischeAchse);
        }

        /// <summary>
        /// Opens the panel that builds an axis from an existing 3D line, using the same dock-panel
        /// pattern as dynamic input.
        /// </summary>
        private void iAchseAus3DLinie_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyAMAchseAus3DLinie ctrlEasyAMDynamischeAchse = new xctrlEasyAMAchseAus3DLinie();
            ctrlEasyAMDynamischeAchse.Width = 333;
            MainForm._Instance.addControlToDockPanel("Achse aus 3D-Linie", false, ctrlEasyAMDynamischeAchse);
        }

        /// <summary>
        /// Edits the axis selected in the tree in place through the same dialog used for creation,
        /// then redraws the module graphic whatever the dialog result.
        /// </summary>
        private void iAchseBearbeitenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xFormEasyAMEnterAxis test = new xFormEasyAMEnterAxis(xctrlEasyAMAchsen._Instance.SelectedAxisObject);
            DialogResult dialogResult = test.ShowDialog();
            amModuleInterface._Instance.RefreshModuleGraphic();
        }

        /// <summary>
        /// Shows a selection dialog over all axes and deletes each chosen entry by ID. Afterwards
        /// the tree is rebuilt and the graphic redrawn.
        /// </summary>
        private void iAchsenLöschenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xFormEasyAMSelectAxes deleteAxes = new xFormEasyAMSelectAxes(AchsManager.Data._Instance.listOfAxes);
            DialogResult dialogResult = deleteAxes.ShowDialog();
            foreach (string selectedAxis in deleteAxes.SelectAxesList)
            {
                string axisId = selectedAxis;
                // Entries may be displayed as "ID - name". Example: "A12 - Hauptachse" gives ID
                // "A12", while an entry without " - " is used whole as the ID.
                int separatorIndex = selectedAxis.IndexOf(" - ");
                if (separatorIndex != -1)
                {
                    axisId = selectedAxis.Substring(0, separatorIndex).Trim();
                }
                AchsManager.Data._Instance.deleteAxisFromGlobalListByID(axisId);
            }
            xctrlEasyAMAchsen._Instance.refreshTreeView();
            amModuleInterface._Instance.RefreshModuleGraphic();
        }

        /// <summary>
        /// Prints a report for the selected axis only. The report type is chosen by the
        /// "ganzeAchse" string, and the result is shown as PDF.
        /// </summary>
        private void iAchseDruckenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pdfTools.ViewPDF(new AchsManager.PDFPrint("ganzeAchse", xctrlEasyAMAchsen._Instance.SelectedAxisObject, MainForm.FileName));
        }

        /// <summary>
        /// Same report path with the "alleAchsen" type, covering every axis of the project and no
        /// selection.
        /// </summary>
        private void iAlleAchsenDruckenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pdfTools.ViewPDF(new AchsManager.PDFPrint("alleAchsen", MainForm.FileName));
        }

        /// <summary>
        /// Opens the panel that creates a parallel axis from the current selection.
        /// </summary>
        private void iAchsParalleleAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyAMCreateAchsParallele ctrlEasyAMCreateAchsParallele = new xctrlEasyAMCreateAchsParallele();
            ctrlEasyAMCreateAchsParallele.Width = 333;
            MainForm._Instance.addControlToDockPanel("Achse parallel erstellen", false, ctrlEasyAMCreateAchsParallele);
        }

        /// <summary>
        /// Loads the project's cross-section data set from AM_&lt;project name&gt;_0.xml in the
        /// project folder, lets the user choose one of its horizons, and draws that horizon's
        /// contour along the selected axis.
        /// </summary>
        private void iBreitenEasyQPAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataSet SpDataSet = new DataSet();
            try
            {

                // Example path: a project named "Demo" reads "AM_Demo_0.xml". If the load fails, a
                // message points to saving the project first, and the method returns without
                // drawing.
                bool QP_LoadSuccess = Fachkonzept._Instance.loadDataToEasyQPDataSet(SpDataSet, System.IO.Path.Combine(WelvaNix.Projekt._Instance._Projektpfad, "AM_" + WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung + "_0.xml"));
                if (!QP_LoadSuccess)
                {
                    garvotorMessageBox.ShowMessage("Projekt muss zuerst gespeichert werden \nRechtsklick - \"QP-Datenbank löschen\" \n in der Achslistensicht", "Fehler", null);
                    return;
                }
                List<string> listOfQPHorizontsAxis = new List<string>();
                // Collects the distinct horizons present in the data set. An empty result means
                // the axis has nothing to draw, and the user is told to define a horizon first.
                Fachkonzept._Instance.getEasyQPDistinctHorizonsAxis(ref listOfQPHorizontsAxis, SpDataSet);
                if (listOfQPHorizontsAxis.Count == 0)
                {
                    DialogResult of = garvotorMessageBox.ShowMessage("Die Achse: " + xctrlEasyAMAchsen._Instance.SelectedAxisObject.AidName + " besitzt derzeit keinen Querprofil-Horizont. \nBitte definieren Sie diesen über EasyQP.", "Achtung", null);
                    return;
                }
                xFormEasyAMSelectSoilHorizon getHorizont = new xFormEasyAMSelectSoilHorizon(listOfQPHorizontsAxis);
                DialogResult dialogResult = getHorizont.ShowDialog();
                // Cancelling the horizon choice returns before anything is drawn or refreshed.
                if (getHorizont.IsCancelled) { return; }
                string ausgabeText = getHorizont.HorizonNumberString;
                // Draws the contour on a layer, then refreshes layer node data, the whole graphic
                // and the node tree, so the new layer shows up in both.
                AchsManager.Graphics._Instance.drawEasyQPContourToLayer(xctrlEasyAMAchsen._Instance.SelectedAxisObject, SpDataSet, ausgabeText);
                baseModuleLayerTool._Instance.RefreshNodeData();
                amModuleInterface._Instance.RefreshCompleteGraphic();
                amModuleInterface._Instance.RefreshCompleteNodes();
            }
            catch (Exception)
            {
                // Any exception in this sequence ends in a single generic error message.
                garvotorMessageBox.ShowMessage("Anzeige im QP konnte nicht erstellt werden", "Fehler", null);
            }
        }

        /// <summary>
        /// Needs at least one point group before the stake-point panel can be used. If the project
        /// has none, a name is asked for and a group of kind AXEN_KLEINPKT is created and made
        /// current.
        /// </summary>
        private void iFunktionenAchskleinpunkteAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.Count == 0)
            {
                string inputText;
                // InputName returns false when no name is given, and the handler then returns
                // without opening the panel.
                if (InputInterface.Instance.InputName("Punktname", out inputText))
                {
                    torvaRel.CommonDataNamedPointGroupInternal newInserted = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup(inputText, "AXEN_KLEINPKT", inputText);
                    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup = newInserted;
                    xctrlPunktspeicher._Instance.LoadPointgroupData();
                }
                else
                {
                    return;
                }
            }

            xctrlEasyAMAbsteckpunkte ctrlEasyAMAbsteckpunkte = new xctrlEasyAMAbsteckpunkte();
            ctrlEasyAMAbsteckpunkte.Width = 333;
            // The panel is connected to the shared point-edit connection before it is docked, so
            // points it creates reach the point store.
            ctrlEasyAMAbsteckpunkte.SetData(zendaZa.ixderen.PointDataFunctions.BaseModulePointEditConnection._Instance, true);
            MainForm._Instance.addControlToDockPanel("Achs-Kleinpunkte", false, ctrlEasyAMAbsteckpunkte);
        }

        /// <summary>
        /// Opens the axis-intersection panel. The ribbon enables this button only when the root
        /// state sees two or more axes.
        /// </summary>
        private void iFunktionenAchsschnittAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyAMAchsschnitt ctrlEasyAMAchsschnitt = new xctrlEasyAMAchsschnitt();
            ctrlEasyAMAchsschnitt.Width = 333;
            MainForm._Instance.addControlToDockPanel("Achsenschnitt", false, ctrlEasyAMAchsschnitt);
        }

        /// <summary>
        /// Opens the panel for entering calculation stations (3D data) for the selected axis.
        /// </summary>
        private void iFunktionenBerechnungsstationenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyAMBerechnungsStationen xctrlStationsSchritte = new xctrlEasyAMBerechnungsStationen();
            xctrlStationsSchritte.Width = 333;
            MainForm._Instance.addControlToDockPanel("3D Daten", false, xctrlStationsSchritte);
        }

        /// <summary>
        /// Opens the curve-band panel for the selected axis.
        /// </summary>
        private void iFunktionenKurvenbandAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyAMKurvenband ctrlEasyAMKurvenband = new xctrlEasyAMKurvenband();
            ctrlEasyAMKurvenband.Width = 333;
            MainForm._Instance.addControlToDockPanel("Kurvenband", false, ctrlEasyAMKurvenband);
        }

        /// <summary>
        /// The station-grouping panel has two modes. This handler sets Neu and calls enableControls
        /// before docking, so the controls match the mode when the panel appears.
        /// </summary>
        private void iFunktionenStationsgruppierungAnlegenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyAMStationsGruppierung ctrlEasyAMGruppierung = new xctrlEasyAMStationsGruppierung();
            ctrlEasyAMGruppierung.Width = 333;
            ctrlEasyAMGruppierung.ControlModus = xctrlEasyAMStationsGruppierung.GruppierungModus.Neu;
            ctrlEasyAMGruppierung.enableControls();

            MainForm._Instance.addControlToDockPanel("Stationsgruppierung", false, ctrlEasyAMGruppierung);
        }

        /// <summary>
        /// Same panel in Verwalten mode, for the grouping selected in the tree.
        /// </summary>
        private void iFunktionenStationsgruppierungAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyAMStationsGruppierung ctrlEasyAMGruppierung = new xctrlEasyAMStationsGruppierung();
            ctrlEasyAMGruppierung.Width = 333;
            ctrlEasyAMGruppierung.ControlModus = xctrlEasyAMStationsGruppierung.GruppierungModus.Verwalten;
            ctrlEasyAMGruppierung.enableControls();

            MainForm._Instance.addControlToDockPanel("Stationsgruppierung", false, ctrlEasyAMGruppierung);
        }

        /// <summary>
        /// After a Yes confirmation, removes the station group selected in the tree from the
        /// selected axis's list and rebuilds the tree. The cast assumes the tree selection is an
        /// AxisStationGroup.
        /// </summary>
        private void iFunktionenStationsgruppierungLöschenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ((int)garvotorMessageBox.ShowMessage("Wollen Sie die Vorlage: " + (xctrlEasyAMAchsen._Instance.SelectedObject as AchsManager.Data.AxisStationGroup).StationGroupName + " wirklich entfernen?", null) == (int)DialogResult.Yes)
            {
                bool success = xctrlEasyAMAchsen._Instance.SelectedAxisObject.axisStationGroups.Remove(xctrlEasyAMAchsen._Instance.SelectedObject as AchsManager.Data.AxisStationGroup);
                xctrlEasyAMAchsen._Instance.refreshTreeView();
            }
        }

        /// <summary>
        /// Profile-body panel in Neu mode. The mode must be set before enableControls so the right
        /// inputs are enabled.
        /// </summary>
        private void iFunktionenRegelquerschnittAnlegenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyAMRegelquerschnitte ctrlEasyAMRegelquerschnitte = new xctrlEasyAMRegelquerschnitte();
            ctrlEasyAMRegelquerschnitte.Width = 333;
            ctrlEasyAMRegelquerschnitte.ControlModus = xctrlEasyAMRegelquerschnitte.RegelquerschnittModus.Neu;
            ctrlEasyAMRegelquerschnitte.enableControls();

            MainForm._Instance.addControlToDockPanel("Regelquerschnitt", false, ctrlEasyAMRegelquerschnitte);
        }

        /// <summary>
        /// Same profile-body panel in Verwalten mode.
        /// </summary>
        private void iFunktionenRegelquerschnittAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyAMRegelquerschnitte ctrlEasyAMRegelquerschnitte = new xctrlEasyAMRegelquerschnitte();
            ctrlEasyAMRegelquerschnitte.Width = 333;
            ctrlEasyAMRegelquerschnitte.ControlModus = xctrlEasyAMRegelquerschnitte.RegelquerschnittModus.Verwalten;
            ctrlEasyAMRegelquerschnitte.enableControls();

            MainForm._Instance.addControlToDockPanel("Regelquerschnitt", false, ctrlEasyAMRegelquerschnitte);
        }

        /// <summary>
        /// Profile bodies are kept as files named &lt;project
        /// path&gt;\&lt;AxisID&gt;-&lt;RqName&gt;.xml. Example: axis "A1" with body "RQ2" maps to
        /// "A1-RQ2.xml". On Yes the file is deleted if present, then the entry is removed and the
        /// tree refreshed.
        /// </summary>
        private void iFunktionenRegelquerschnittLöschenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ((int)garvotorMessageBox.ShowMessage("Wollen Sie die Regelquerschnitt " + xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisID + "-" + (xctrlEasyAMAchsen._Instance.SelectedObject as AchsManager.Data.AxisRQ).RqName + " wirklich entfernen?", null) == (int)System.Windows.Forms.DialogResult.Yes)
            {
                if (System.IO.File.Exists(WelvaNix.Projekt._Instance._Projektpfad + @"\" + xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisID + "-" + (xctrlEasyAMAchsen._Instance.SelectedObject as AchsManager.Data.AxisRQ).RqName + ".xml"))
                {
                    System.IO.File.Delete(WelvaNix.Projekt._Instance._Projektpfad + @"\" + xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisID + "-" + (xctrlEasyAMAchsen._Instance.SelectedObject as AchsManager.Data.AxisRQ).RqName + ".xml");
                }
                xctrlEasyAMAchsen._Instance.SelectedAxisObject.axisRQs.Remove(xctrlEasyAMAchsen._Instance.SelectedObject as AchsManager.Data.AxisRQ);
                xctrlEasyAMAchsen._Instance.refreshTreeView();
            }
        }

        /// <summary>
        /// Opens the selected profile body in the cross-section editor, using the
        /// &lt;AxisID&gt;-&lt;RqName&gt;.xml file in the project folder.
        /// </summary>
        private void iFunktionenRegelquerschnittÖffnenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // Requires a valid easyAM3D module license. Without one, a message built from the
            // resource key is shown and nothing is opened.
            String valid = LicenceManager.Instance.ValidateAndEnsureModuleLicense(ModuleRegistry.easyAM3D).Success ? String.Empty : "R_Command_easyRQ_noLic";

            if (valid != String.Empty)
            {
                var message = garvotorMessageBox.ShowMessage(valid, "Regelquerschnitt", IconTypes.Information, null);
                return;
            }

            // An existing file is opened as a project. A missing one is created new under the same
            // path, so a body without a file gets one on first open.
            if (System.IO.File.Exists(WelvaNix.Projekt._Instance._Projektpfad + @"\" + xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisID + "-" + (xctrlEasyAMAchsen._Instance.SelectedObject as AchsManager.Data.AxisRQ).RqName + ".xml"))
            {
                bool existsProject = quaveNia.easyRQInterface.GetCallbackIF().OpenProject(WelvaNix.Projekt._Instance._Projektpfad + @"\" + xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisID + "-" + (xctrlEasyAMAchsen._Instance.SelectedObject as AchsManager.Data.AxisRQ).RqName + ".xml", Data._Instance.selectedAxisObject);
            }
            else
            {
                quaveNia.easyRQInterface.GetCallbackIF().createNewProject(WelvaNix.Projekt._Instance._Projektpfad + @"\" + xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisID + "-" + (xctrlEasyAMAchsen._Instance.SelectedObject as AchsManager.Data.AxisRQ).RqName + ".xml", Data._Instance.selectedAxisObject);
            }

        }

        /// <summary>
        /// Assigns 48 by 48 glyphs loaded by file name from the image management to every ribbon
        /// button that shows an icon.
        /// </summary>
        public void setIcons()
        {
            try
            {
                barButtonItemAchsgruppeAnlegen.Glyph = Management._Instance.GetImage("gear_addGreen.png", true, 48, 48);
                barButtonItemAchsgruppeUmbenennen.Glyph = Management._Instance.GetImage("renameGear.png", true, 48, 48);
                barButtonItemAchsgruppeLoeschen.Glyph = Management._Instance.GetImage("gear_delete.png", true, 48, 48);
                iAchseAnlegenAM.Glyph = Management._Instance.GetImage("CreateAx.png", true, 48, 48);

                iFunktionenDynamischeAchseingabeAM.Glyph = Management._Instance.GetImage("Axes3DCreate.png", true, 48, 48);
                iAchseAus3DLinie.Glyph = Management._Instance.GetImage("GeradeIco_48.png", true, 48, 48);

                iAchsenLöschenAM.Glyph = Management._Instance.GetImage("DeleteAx.png", true, 48, 48);

                barButtonItemProlongation.Glyph = Management._Instance.GetImage("lengthening.png", true, 48, 48);
                iAchseBearbeitenAM.Glyph = Management._Instance.GetImage("EditAx.png", true, 48, 48);
                iAchseDruckenAM.Glyph = Management._Instance.GetImage("PrintCurrentAx.png", true, 48, 48);
                iAlleAchsenDruckenAM.Glyph = Management._Instance.GetImage("PrintMutiAx.png", true, 48, 48);
                iAchsParalleleAM.Glyph = Management._Instance.GetImage("CreateMutiAx.png", true, 48, 48);
                iBreitenEasyQPAM.Glyph = Management._Instance.GetImage("SwitchTool.png", true, 48, 48);

                iFunktionenAchskleinpunkteAM.Glyph = Management._Instance.GetImage("AxesDetailExpand.png", true, 48, 48);
                iFunktionenAchsschnittAM.Glyph = Management._Instance.GetImage("AxesCross.png", true, 48, 48);
                iFunktionenBerechnungsstationenAM.Glyph = Management._Instance.GetImage("AxesKilometerstones.png", true, 48, 48);
                iFunktionenKurvenbandAM.Glyph = Management._Instance.GetImage("AxesFusionA.png", true, 48, 48);
                iFunktionenStationsgruppierungAnlegenAM.Glyph = Management._Instance.GetImage("AxesTemplatesAdd.png", true, 48, 48);
                iFunktionenStationsgruppierungAM.Glyph = Management._Instance.GetImage("AxesTemplates.png", true, 48, 48);
                iFunktionenStationsgruppierungLöschenAM.Glyph = Management._Instance.GetImage("AxesTemplatesDelete.png", true, 48, 48);
                iFunktionenRegelquerschnittAnlegenAM.Glyph = Management._Instance.GetImage("RQAdd.png", true, 48, 48);
                iFunktionenRegelquerschnittAM.Glyph = Management._Instance.GetImage("RQ.png", true, 48, 48);
                iFunktionenRegelquerschnittLöschenAM.Glyph = Management._Instance.GetImage("RQDelete.png", true, 48, 48);
                iFunktionenRegelquerschnittÖffnenAM.Glyph = Management._Instance.GetImage("RQRename.png", true, 48, 48);
                barButtonItemVorlageLaden.Glyph = Management._Instance.GetImage("RQImport.png", true, 48, 48);

                iFunktionenGradienteAnlegenAM.Glyph = Management._Instance.GetImage("GradientenAdd.png", true, 48, 48);
                iFunktionenGradienteVerwaltenAM.Glyph = Management._Instance.GetImage("Graduated.png", true, 48, 48);
                iFunktionenGradienteLöschenAM.Glyph = Management._Instance.GetImage("GradientenDelete.png", true, 48, 48);
                iFunktionenGradienteÖffnenAM.Glyph = Management._Instance.GetImage("GradientenView.png", true, 48, 48);
                barButtonNewSlope.Glyph = Management._Instance.GetImage("TrackslopeAdd.png", true, 48, 48);
                barButtonEditSlope.Glyph = Management._Instance.GetImage("TrackslopeModi.png", true, 48, 48);
                barButtonDeleteSlope.Glyph = Management._Instance.GetImage("TrackslopeDel.png", true, 48, 48);
                iFunktionen3DSpurbreitenAnlegenAM.Glyph = Management._Instance.GetImage("TrackWideniCreate.png", true, 48, 48);
                iFunktionen3DSpurbreitenVerwaltenAM.Glyph = Management._Instance.GetImage("TrackWideniEdit.png", true, 48, 48);
                iFunktionen3DSpurbreitenLoeschenAM.Glyph = Management._Instance.GetImage("TrackWideniDelete.png", true, 48, 48);

                barButtonItemExportDGMToQP.Glyph = Management._Instance.GetImage("ExportDGM.png", true, 48, 48);
                barButtonItemQPToDGM.Glyph = Management._Instance.GetImage("ImportQPtoEasyQP.png", true, 48, 48);
                barButtonItemDeckenbuch.Glyph = Management._Instance.GetImage("deckenbuch.png", true, 48, 48);
            }
            finally
            {
                // Set in finally, so the flag becomes true even when loading an image throws; the
                // exception still propagates to the caller.
                IsIconsetLoaded = true;
            }
        }

        private void ribbonControl_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cross-slope panel in Neu mode, using the same set-mode-then-enableControls order as the
        /// other panels.
        /// </summary>
        private void iFunktionenGradienteAnlegenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyAMGradienten ctrlEasyAMGradienten = new xctrlEasyAMGradienten();
            ctrlEasyAMGradienten.Width = 333;
            ctrlEasyAMGradienten.ControlModus = xctrlEasyAMGradienten.GradientenModus.Neu;
            ctrlEasyAMGradienten.enableControls();

            MainForm._Instance.addControlToDockPanel("Gradienten", false, ctrlEasyAMGradienten);
        }

        /// <summary>
        /// Same cross-slope panel in Verwalten mode.
        /// </summary>
        private void iFunktionenGradienteVerwaltenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyAMGradienten ctrlEasyAMGradienten = new xctrlEasyAMGradienten();
            ctrlEasyAMGradienten.Width = 333;
            ctrlEasyAMGradienten.ControlModus = xctrlEasyAMGradienten.GradientenModus.Verwalten;
            ctrlEasyAMGradienten.enableControls();

            MainForm._Instance.addControlToDockPanel("Gradienten", false, ctrlEasyAMGradienten);
        }

        /// <summary>
        /// After a Yes confirmation, removes the selected gradient from the selected axis and
        /// rebuilds the tree.
        /// </summary>
        private void iFunktionenGradienteLöschenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ((int)garvotorMessageBox.ShowMessage("Wollen Sie den Gradienten: " + (xctrlEasyAMAchsen._Instance.SelectedObject as Data.AxisGradient).GradientName + " wirklich entfernen?", null) == (int)DialogResult.Yes)
            {
                bool success = xctrlEasyAMAchsen._Instance.SelectedAxisObject.axisGradients.Remove(xctrlEasyAMAchsen._Instance.SelectedObject as Data.AxisGradient);
                xctrlEasyAMAchsen._Instance.refreshTreeView();
            }
        }

        /// <summary>
        /// Edits the selected gradient in a modal manager window. Afterwards the window's Gradient
        /// becomes the tree selection and is written back through updateGradiantObject.
        /// </summary>
        private void iFunktionenGradienteÖffnenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            xfrmGradientenManager xfrm3DGradienten = new xfrmGradientenManager(xctrlEasyAMAchsen._Instance.SelectedObject as Data.AxisGradient, xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisID, xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisName);
            DialogResult dialogResult = xfrm3DGradienten.ShowDialog();
            xctrlEasyAMAchsen._Instance.SelectedObject = xfrm3DGradienten.Gradient;
            xctrlEasyAMAchsen._Instance.updateGradiantObject(xfrm3DGradienten.Gradient);
        }

        /// <summary>
        /// Opens the track-width dialog in Neu mode; the module UI owns the dialog.
        /// </summary>
        private void iFunktionen3DSpurbreitenAnlegenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            easyAM.LocalAmModuleUI.LocalInstance.openTrackWidthDialog(xctrlAMSpurbreiten.Spurmodus.Neu);
        }

        /// <summary>
        /// Same dialog in Verwalten mode.
        /// </summary>
        private void iFunktionen3DSpurbreitenVerwaltenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            easyAM.LocalAmModuleUI.LocalInstance.openTrackWidthDialog(xctrlAMSpurbreiten.Spurmodus.Verwalten);
        }

        /// <summary>
        /// After a Yes confirmation, removes the selected track-width transition from the axis,
        /// then refreshes the tree and the graphic through refreshProject.
        /// </summary>
        private void iFunktionen3DSpurbreitenLoeschenAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ((int)garvotorMessageBox.ShowMessage("Wollen Sie die \"Spurbreitenübergang\"\n\"" + (xctrlEasyAMAchsen._Instance.SelectedObject as AchsManager.Data.AxisTrackWidth).TrackWidthName + "\"\nwirklich entfernen?", null) == (int)DialogResult.Yes)
            {
                bool success = xctrlEasyAMAchsen._Instance.SelectedAxisObject.axisTrackWidths.Remove(xctrlEasyAMAchsen._Instance.SelectedObject as AchsManager.Data.AxisTrackWidth);
                refreshProject();
            }
        }

        #region Hilfe

        /// <summary>
        /// Opens AM-Kurzanleitung.pdf from the application folder with the system's default
        /// handler. If the file is missing, nothing happens.
        /// </summary>
        private void iFunktionenHilfeAM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\AM-Kurzanleitung.pdf"))
            {
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\AM-Kurzanleitung.pdf");
            }
        }

        #endregion Hilfe

        /// <summary>
        /// Opens the DGM horizon export panel, docked to fill its panel.
        /// </summary>
        private void barButtonItemExportDGMToQP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlExportDGMHorizons ctrlExportDGM = new xctrlExportDGMHorizons();
            ctrlExportDGM.Width = 333;
            ctrlExportDGM.Dock = DockStyle.Fill;
            MainForm._Instance.addControlToDockPanel("Export DGM-Horizonte", false, ctrlExportDGM);
        }

        /// <summary>
        /// Needs at least one .xml file in the project folder as evidence that the project data
        /// exists. Otherwise the user is asked to save first, and no dialog opens.
        /// </summary>
        private void barButtonItemQPToDGM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Prüfe ob der StartupAssistent ausgefürt wurde und der Inhalt der Datenbank vorhandne ist.
            if (System.IO.Directory.GetFiles(WelvaNix.Projekt._Instance._Projektpfad, "*.xml").Length == 0)
            {
                DialogResult dlgr = garvotorMessageBox.ShowMessage("Bitte das Projekt zuerst speichern, bzw. Daten in die QP-Datenbank Übernehmen. \nSiehe Achslistensicht - Projektvorlage erstellen.", "Fehler", null);
                return;
            }

            // The export dialog is reused for this import direction, selected by
            // CallingType.QPNachDGM.
            xFormEasyAMExportLandXML xfrmExportLandXML = new xFormEasyAMExportLandXML(xctrlEasyAMAchsen._Instance.SelectedAxisObject, CallingType.QPNachDGM);
            DialogResult dlg = xfrmExportLandXML.ShowDialog();
        }

        /// <summary>
        /// Copies a profile-body template XML into the project folder under a new name for the
        /// selected axis, then opens it in the cross-section editor.
        /// </summary>
        private void barButtonItemVorlageLaden_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "XML-Datei|*.xml";
            openFile.InitialDirectory = WelvaNix.Projekt._Instance._Projektpfad;
            DialogResult dr = openFile.ShowDialog();
            // An empty FileName means no file was chosen. A chosen path must also contain a '-',
            // matching the <AxisID>-<name>.xml naming; otherwise nothing happens.
            if (openFile.FileName != "")
            {
                if (openFile.FileName.LastIndexOf("-") != -1)
                {
                    AchsManager.Data.AxisRQ axRQ = new AchsManager.Data.AxisRQ();
                    xFormProfilKoerperName profilKoerperName = new xFormProfilKoerperName();
                    profilKoerperName.ShowDialog();
                    // An empty name means none was entered, and the copy and the list entry are
                    // skipped.
                    if (profilKoerperName.NewValidPKName != "")
                    {
                        axRQ.RqName = profilKoerperName.NewValidPKName;
                        // File.Copy without overwrite throws if <AxisID>-<name>.xml already exists
                        // in the project folder.
                        File.Copy(openFile.FileName, WelvaNix.Projekt._Instance._Projektpfad + "\\" + xctrlEasyAMAchsen._Instance.SelectedAxisObject.AxisID + "-" + profilKoerperName.NewValidPKName + ".xml");
                        xctrlEasyAMAchsen._Instance.SelectedAxisObject.axisRQs.Add(axRQ);
                    }
                    // The tree is refreshed with the new entry so it can be selected there.
                    xctrlEasyAMAchsen._Instance.refreshTreeView(axRQ);

                    bool existsProject = quaveNia.easyRQInterface.GetCallbackIF().OpenProject(WelvaNix.Projekt._Instance._Projektpfad + "\\" + Data._Instance.selectedAxisObject.AxisID +"-" + profilKoerperName.NewValidPKName + ".xml", Data._Instance.selectedAxisObject);
                }
            }
        }


        #endregion Event

        /// <summary>
        /// Saves all projects, then resets the main form's save button state and its timer.
        /// </summary>
        private void barButtonItemAMSpeichern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            caltaBex.projectManagermentInterface._Instance.CallSaveCompleteProjects(true);
            MainForm._Instance.updateButton(false);
            MainForm._Instance.resetTimer();
        }

        /// <summary>
        /// Creates a new axis group through the group dialog, which starts with an empty name, then
        /// rebuilds the tree.
        /// </summary>
        private void barButtonItemAchsgruppeAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xFormAddAxisGroup xFormAddAxisGroup = new xFormAddAxisGroup("");
            DialogResult dr = xFormAddAxisGroup.ShowDialog();
            xctrlEasyAMAchsen._Instance.refreshTreeView();
        }

        /// <summary>
        /// Reuses the group dialog with the current name for renaming. A missing group selection
        /// returns at once, and the dialog is disposed before the tree refresh.
        /// </summary>
        private void barButtonItemAchsgruppeUmbenennen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (xctrlEasyAMAchsen._Instance.SelectedAxisGroupObject == null)
            {
                return;
            }

            using (xFormAddAxisGroup xFormAddAxisGroup = new xFormAddAxisGroup(xctrlEasyAMAchsen._Instance.SelectedAxisGroupObject.GroupName))
            {
                DialogResult dr = xFormAddAxisGroup.ShowDialog();
            }
            xctrlEasyAMAchsen._Instance.refreshTreeView();
        }

        /// <summary>
        /// Deletes the selected axis group from the global list after a Yes confirmation, then
        /// refreshes the tree and the graphic.
        /// </summary>
        private void barButtonItemAchsgruppeLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (xctrlEasyAMAchsen._Instance.SelectedAxisGroupObject == null)
            {
                return;
            }

            if (garvotorMessageBox.ShowMessage("Wollen Sie eine Achsgruppe " + xctrlEasyAMAchsen._Instance.SelectedAxisGroupObject.GroupName + " wirklich entfernen?", null) == DialogResult.Yes)
            {
                bool success = AchsManager.Data._Instance.DeleteAxisGroupFromGlobalList(xctrlEasyAMAchsen._Instance.SelectedAxisGroupObject);
                refreshProject();
            }
        }

        /// <summary>
        /// Saves the projects before the OKSTRA export dialog is shown, so the export works on
        /// saved data.
        /// </summary>
        private void barButtonItemExportOkstra_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Beim Export das Projekt Speichern!
            caltaBex.projectManagermentInterface._Instance.CallSaveCompleteProjects(false);

            xFormEasyAMExportLandXML xfrmExportLandXML = new xFormEasyAMExportLandXML(xctrlEasyAMAchsen._Instance.SelectedAxisObject, CallingType.OkstraExport);
            DialogResult dlg = xfrmExportLandXML.ShowDialog();
        }

        /// <summary>
        /// Opens the pavement book dialog of the module UI.
        /// </summary>
        private void barButtonItemDeckenbuch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            easyAM.LocalAmModuleUI.LocalInstance.openPavementDialog();
        }

        /// <summary>
        /// Passing null opens the slope dialog for a new entry; the edit handler below passes the
        /// selected slope instead.
        /// </summary>
        private void barButtonAddSlope_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            easyAM.LocalAmModuleUI.LocalInstance.openTrackSlopeDialog(null);
        }

        /// <summary>
        /// Passes the tree selection cast to AxisTrackSlope, so the dialog edits that slope.
        /// </summary>
        private void barButtonEditSlope_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            easyAM.LocalAmModuleUI.LocalInstance.openTrackSlopeDialog(xctrlEasyAMAchsen._Instance.SelectedObject as AchsManager.Data.AxisTrackSlope);
        }

        /// <summary>
        /// After a Yes confirmation, removes the selected slope from the axis's slope list and
        /// refreshes through refreshProject.
        /// </summary>
        private void barButtonDelSlope_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ((int)garvotorMessageBox.ShowMessage("Wollen Sie den Slope: " + (xctrlEasyAMAchsen._Instance.SelectedObject as Data.AxisTrackSlope).slopeName + " wirklich entfernen?", null) == (int)DialogResult.Yes)
            {
                bool success = xctrlEasyAMAchsen._Instance.SelectedAxisObject.axisTrackSlopes.Remove(xctrlEasyAMAchsen._Instance.SelectedObject as Data.AxisTrackSlope);
                refreshProject();
            }
        }

        /// <summary>
        /// Shared refresh after a removal: the tree is rebuilt first, then the module graphic is
        /// redrawn.
        /// </summary>
        void refreshProject()
        {
            xctrlEasyAMAchsen._Instance.refreshTreeView();
            amModuleInterface._Instance.RefreshModuleGraphic();
        }

        /// <summary>
        /// Opens the dialog that stores the 3D flag in the database together with the axis.
        /// </summary>
        private void But3DFlag_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            easyAM.LocalAmModuleUI.LocalInstance.openFlag3D_Dialog();
        }

        /// <summary>
        /// Extends the current axis or axis group, or turns it into a line, through the module UI.
        /// </summary>
        private void barButtonItemProlongation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            easyAM.LocalAmModuleUI.LocalInstance.ExtendCurrentAxis();
        }

    }
}
