/*
 * A DevExpress user control that collects the input for computing stake points along the axis
 * currently selected in xctrlEasyAMAchsen. Construction builds the layout, collapses and disables
 * the cross-section elevation group, loads icons and reskins every CheckButton. On Load,
 * setWorkObjects fills the editors from that axis and the current master project, and only then
 * are the numeric text fields registered with CheckControlsInput. checkValidInputPickPoint then
 * checks the fields that the chosen elevation method needs and reports problems through the
 * DXErrorProvider. The entered point numbers and codes come from the two xctrlPunktwerteAuswahl
 * selectors.
 */
#nullable disable
namespace lorsaTra;
#region Imports, NameSpace

using static global::AchsManager.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using static dalnoRix.EQPAxisTool;
using ixderen.PointDataFunctions;
using torvaRel;
using solvino;
using garvotor_Imagemanagement;
using caltaBex;
using talneRa;
using DevExpress.XtraLayout;

#endregion

public partial class xctrlEasyAMAbsteckpunkte : XtraUserControl
{
    #region Fields

    /// <summary>
    /// Created in the Load handler, so it stays null until the control has been loaded once.
    /// </summary>
    private CheckControlsInput checkInput;

    /// <summary>
    /// Set by setWorkObjects from the axis control's current selection; the station range, lookups
    /// and PDF button state are all derived from it.
    /// </summary>
    private AxisObject currentAxisObject;
    /// <summary>
    /// Read and written here only through CurrentPointDistanceToAxis.
    /// </summary>
    private double currentPointDistanceToAxis = 0;

    private bool hasSlopeError = false;
    /// <summary>
    /// Holds the most recently constructed control; each constructor call replaces it.
    /// </summary>
    private static xctrlEasyAMAbsteckpunkte instance = null;

    /// <summary>
    /// Loaded in setImages; the unchecked image is the one assigned to checkButtonPunktPicken
    /// there.
    /// </summary>
    private Image _punktPickenChecked;

    private Image _punktPickenUnChecked;

    #endregion

    #region Controls

    private System.ComponentModel.IContainer components;
    private LayoutControl layoutControlAbsteckPunkte;
    private LabelControl labelControlRQElevationUnit;
    private TextEdit textEditRQElevationValue;
    private TextEdit textEditAbstand;
    private TextEdit textEditBisStation;
    private TextEdit textEditVonStation;
    private LayoutControlGroup layoutControlGroupAbsteckPunkte;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlItem layoutControlItemVonStation;
    private LayoutControlItem layoutControlItemBisStation;
    private LayoutControlItem layoutControlItemAchsAbstand;
    private LayoutControlGroup layoutControlGroupGetElevationFromRQ;
    private LayoutControlItem layoutControlItemRQElevationValue;
    private LayoutControlItem layoutControlItem12;
    private TextEdit textEditIntervall;
    private LayoutControlItem layoutControlItemIntervall;
    private TextEdit textEditActualAxis;
    private LayoutControlItem layoutControlItemActualAxisName;
    private BarManager barManager1;
    private Bar bar2;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private LookUpEdit lookUpEditRQSelect;
    private LayoutControlItem layoutControlItemRQSelect;
    private BarButtonItem barButtonItemAbsteckPunkteRechnen;
    private BarButtonItem barButtonItemAbsteckPunktePDF;
    private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderAbsteckpunkte;
    private SimpleButton simpleButtonSelectBisStation;
    private SimpleButton simpleButtonSelectVonStation;
    private LayoutControlItem layoutControlItem6;
    private LayoutControlItem layoutControlItem8;
    private ComboBoxEdit comboBoxEditRQHorizonte;
    private LayoutControlItem layoutControlItemRQHorizonte;
    private BarButtonItem barButtonItemAbsteckpunkteLayer;
    private BarButtonItem barButtonItemCloseCalcPoints;
    private LookUpEdit lookUpEditGradienten;
    private LayoutControl layoutControl1;
    private LayoutControlGroup Root;
    private LayoutControlItem layoutControlItem4;
    private LayoutControlItem layoutControlItemGradiente;
    private LabelControl labelControlGradientenHöhe;
    private TextEdit textEditGradientElevationOffset;
    private LayoutControlItem layoutControlItemHöhenunterschiedGradiente;
    private LayoutControlItem layoutControlItem9;
    private LayoutControlGroup layoutControlGroupHöhenGradiente;
    private TextEdit textEditLotrechtDeltaZ;
    private TextEdit textEditLotrechtVerlängern;
    private LayoutControlGroup layoutControlGroupVerlängernLinie;
    private LayoutControlItem layoutControlItemLotrechtDeltaZ;
    private LayoutControlItem layoutControlItemLotrechtVerlängern;
    private LabelControl labelControlVerlängernDeltaZ;
    private LabelControl labelControlVerlängernUnit;
    private LayoutControlItem layoutControlItem5;
    private LayoutControlItem layoutControlItem10;
    private ComboBoxEdit comboBoxEditBerechnungsartHöhe;
    private LayoutControlItem layoutControlItemHöhenauswahl;
    private TextEdit textEdit3DLinieHoehenunterschied;
    private ComboBoxEdit comboBoxEdit3DLinie;
    private LayoutControlGroup layoutControlGroupHoeheAus3DLinie;
    private LayoutControlItem layoutControlItem3dLinie;
    private LayoutControlItem layoutControlItem3DLinieHöhenunterschied;
    private LabelControl labelControl3DLinie;
    private LayoutControlItem layoutControlItem11;
    private ComboBoxEdit comboBoxEdit3DLinieGruppe;
    private LayoutControlItem layoutControlItem3dLinieGruppe;
    private xctrlPunktwerteAuswahl xctrlPunktwerteAuswahl2;
    private xctrlPunktwerteAuswahl xctrlPunktwerteAuswahl1;
    private LayoutControlItem layoutControlItem2;
    private LayoutControlItem layoutControlItem13;
    private EmptySpaceItem emptySpaceItem1;
    private ComboBoxEdit comboBoxEditSpurbreiten;
    private LayoutControlItem layoutControlItemSpurbreite;
    private ComboBoxEdit comboBoxEditAbstandsart;
    private LayoutControlItem layoutControlItemAbstandart;
    private CheckButton checkButtonPunktPicken;
    private CheckButton checkButtonAbstandAchsstationen;
    private CheckButton checkButtonSekundärerPunkt;
    private LayoutControlItem layoutControlItem14;
    private LayoutControlItem layoutControlItem15;
    private LayoutControlItem layoutControlItem16;
    private EmptySpaceItem emptySpaceItem2;
    private LayoutControlGroup layoutControlGroupAbsteckpunkte2;
    private CheckEdit checkEditQuerneigung;
    private LayoutControlItem layoutControlItem1;
    private CheckEdit checkEditBerechnungsstationen;
    private LayoutControlItem layoutControlItem3;
    private LayoutControlGroup layoutControlGroupIntervall;
    private BarButtonItem barButtonItemAbsteckpunkteLinie;

    #endregion

    #region Constructor, Properties

    /// <summary>
    /// InitializeComponent must run first because it creates the layout group, bar items and
    /// buttons that the following lines touch. Registering the instance here is what makes the
    /// _Instance getter work.
    /// </summary>
    public xctrlEasyAMAbsteckpunkte()
    {
        InitializeComponent();
        instance = this;
        layoutControlGroupGetElevationFromRQ.Enabled = false;
        layoutControlGroupGetElevationFromRQ.Expanded = false;
        this.setImages();

        SetCheckButtonStyles(this);

    }
    /// <summary>
    /// When no control exists yet, the discarded new expression still fills instance through the
    /// constructor, so the getter returns that new control; later calls reuse it.
    /// </summary>
    public static xctrlEasyAMAbsteckpunkte _Instance
    {
        get
        {
            if (instance is null)
                new xctrlEasyAMAbsteckpunkte();
            return instance;
        }
    }
    public double CurrentPointDistanceToAxis { get => currentPointDistanceToAxis; set => currentPointDistanceToAxis = value; }

    /// <summary>
    /// True while the secondary-point check button is pressed.
    /// </summary>
    public bool HasSecondaryPoint => checkButtonSekundärerPunkt.Checked;

    /// <summary>
    /// The getter parses the selector's text with Int32.Parse, so empty or non-numeric text throws
    /// instead of returning a default; the setter writes the number back as text.
    /// </summary>
    public int FirstEnteredPointNumber
    {
        get { return Int32.Parse(xctrlPunktwerteAuswahl1.GetCurrentPointnumber()); }
        set { xctrlPunktwerteAuswahl1.SetCurrentPointnumber(value.ToString()); }
    }
    public string FirstEnteredPointCode { get => xctrlPunktwerteAuswahl1.GetCurrentPointcode(); }

    /// <summary>
    /// Parsed the same way as FirstEnteredPointNumber, so the same exception applies to non-numeric
    /// text.
    /// </summary>
    public int SecondEnteredPointNumber { get => Int32.Parse(xctrlPunktwerteAuswahl2.GetCurrentPointnumber()); }

    public string SecondEnteredPointCode { get => xctrlPunktwerteAuswahl2.GetCurrentPointcode(); }

    #endregion

    #region Methods

    /// <summary>
    /// Walks the control tree depth-first, descending into any child that has children, so
    /// CheckButtons nested inside the layout control are also reached. Turning off
    /// UseDefaultLookAndFeel is required for the per-button SkinName to take effect.
    /// </summary>
    private void SetCheckButtonStyles(Control container)
    {
        foreach (Control ctrl in container.Controls)
        {
            if (ctrl is CheckButton btn)
            {
                btn.LookAndFeel.UseDefaultLookAndFeel = false;
                btn.LookAndFeel.SkinName = "Sequoia";
            }

            if (ctrl.HasChildren)
            {
                SetCheckButtonStyles(ctrl);
            }
        }
    }

    /// <summary>
    /// setWorkObjects runs before validation is set up, so the default texts it writes are in place
    /// when the nine numeric fields are registered. All nine are registered as NonEmptyNumeric
    /// before ActivateControlling is called.
    /// </summary>
    private void xctrlEasyAMAbsteckpunkte_Load(object sender, EventArgs e)
    {
        this.setWorkObjects();

        checkInput = new CheckControlsInput(this);

        checkInput._NumericControls.Add(textEditAbstand, CheckControlsInput.ValueType.NonEmptyNumeric);
        checkInput._NumericControls.Add(textEditVonStation, CheckControlsInput.ValueType.NonEmptyNumeric);
        checkInput._NumericControls.Add(textEditBisStation, CheckControlsInput.ValueType.NonEmptyNumeric);

        checkInput._NumericControls.Add(textEditIntervall, CheckControlsInput.ValueType.NonEmptyNumeric);

        checkInput._NumericControls.Add(textEditLotrechtVerlängern, CheckControlsInput.ValueType.NonEmptyNumeric);
        checkInput._NumericControls.Add(textEditLotrechtDeltaZ, CheckControlsInput.ValueType.NonEmptyNumeric);
        checkInput._NumericControls.Add(textEditRQElevationValue, CheckControlsInput.ValueType.NonEmptyNumeric);
        checkInput._NumericControls.Add(textEditGradientElevationOffset, CheckControlsInput.ValueType.NonEmptyNumeric);
        checkInput._NumericControls.Add(textEdit3DLinieHoehenunterschied, CheckControlsInput.ValueType.NonEmptyNumeric);

        checkInput.ActivateControlling();
    }

    /// <summary>
    /// Every icon is requested from the Management singleton by key at 24 by 24 pixels. The two
    /// station-select buttons use the same "selected_point" image that is cached as the checked
    /// pick image.
    /// </summary>
    public void setImages()
    {
        this._punktPickenUnChecked = Management._Instance.GetImage("punkt_picken", true, 24, 24);
        this._punktPickenChecked = Management._Instance.GetImage("selected_point", true, 24, 24);
        barButtonItemAbsteckPunkteRechnen.Glyph = Management._Instance.GetImage("calculator2", true, 24, 24);
        barButtonItemAbsteckPunktePDF.Glyph = Management._Instance.GetImage("file_pdf_multiple", true, 24, 24);
        barButtonItemAbsteckpunkteLayer.ImageOptions.Image = Management._Instance.GetImage("layers", true, 24, 24);
        barButtonItemAbsteckpunkteLinie.ImageOptions.Image = Management._Instance.GetImage("points_and_lines", true, 24, 24);
        simpleButtonSelectVonStation.ImageOptions.Image = Management._Instance.GetImage("selected_point", true, 24, 24);
        simpleButtonSelectBisStation.ImageOptions.Image = Management._Instance.GetImage("selected_point", true, 24, 24);
        checkButtonPunktPicken.ImageOptions.Image = this._punktPickenUnChecked;
        barButtonItemCloseCalcPoints.Glyph = Management._Instance.GetImage("Exit2", true, 24, 24);
        checkButtonAbstandAchsstationen.ImageOptions.Image = Management._Instance.GetImage("achsstationen", true, 24, 24);
        checkButtonSekundärerPunkt.ImageOptions.Image = Management._Instance.GetImage("S1S2", true, 24, 24);
    }

    /// <summary>
    /// Requires a selected axis with at least one station: a null SelectedAxisObject fails at the
    /// first member access, and an empty AxisStations list fails at index 0. Each call overwrites
    /// the station range and the distance and interval texts.
    /// </summary>
    public void setWorkObjects()
    {
        //set cross sections
        this.currentAxisObject = xctrlEasyAMAchsen._Instance.SelectedAxisObject;
        // The cross-section lookup is rebound only when the axis has cross sections; otherwise it
        // keeps whatever data source it had before.
        if (this.currentAxisObject.axisRQs.Count != 0)
        {
            // Columns are cleared before one is added so that repeated calls do not stack
            // duplicate columns. Unlike the gradient lookup, no ValueMember is set here.
            lookUpEditRQSelect.Properties.Columns.Clear();
            lookUpEditRQSelect.Properties.DataSource = currentAxisObject.axisRQs;
            int rqColIndex = lookUpEditRQSelect.Properties.Columns.Add(new LookUpColumnInfo("RQName", 20, "RQ Name"));
            lookUpEditRQSelect.Properties.DisplayMember = "RQName";
        }

        //set gradient
        if (this.currentAxisObject.axisGradients.Count != 0)
        {
            // Shows each gradient's Name, while the edit value is taken from its Tag member.
            lookUpEditGradienten.Properties.Columns.Clear();
            lookUpEditGradienten.Properties.DataSource = currentAxisObject.axisGradients;
            int gradedColIndex = lookUpEditGradienten.Properties.Columns.Add(new LookUpColumnInfo("Name", 50, "Name"));
            lookUpEditGradienten.Properties.DisplayMember = "Name";
            lookUpEditGradienten.Properties.ValueMember = "Tag";
        }

        //set 3dLinie
        if (projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList.Count > 0)
        {
            //set lineGroup
            this.comboBoxEdit3DLinieGruppe.Properties.Items.Clear();
            // A blank first entry lets the group selection stay empty. The items are cleared
            // first, so the list matches the current project's line groups.
            int indexEmptyEntry = this.comboBoxEdit3DLinieGruppe.Properties.Items.Add("");
            this.comboBoxEdit3DLinieGruppe.Properties.Items.AddRange(projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList.ToArray());
        }

        //setProps
        this.textEditAbstand.Text = "5";
        this.textEditIntervall.Text = "20";
        // The PDF export is offered only when the axis already has stake points.
        if (this.currentAxisObject.axisStakePoints.Count == 0)
        {
            this.barButtonItemAbsteckPunktePDF.Enabled = false;
        }
        else
        {
            this.barButtonItemAbsteckPunktePDF.Enabled = true;
        }
        textEditActualAxis.Text = this.currentAxisObject.AidName;
        // The first and last station values bound the range. Rounding keeps three decimals, so
        // 1234.56789 becomes "1234.568"; ToString uses the current culture, so the decimal
        // separator can be a comma.
        double firstStation = this.currentAxisObject.InternalAxis.AxisStations[0].StationValue;
        double lastStation = this.currentAxisObject.InternalAxis.AxisStations.Last().StationValue;
        textEditVonStation.Text = Math.Round(firstStation, 3).ToString();
        textEditBisStation.Text = Math.Round(lastStation, 3).ToString();

        // Track widths are added only when the axis has some.
        if (currentAxisObject.axisTrackWidths.Count > 0)
        {
            comboBoxEditSpurbreiten.Properties.Items.AddRange(currentAxisObject.axisTrackWidths);
        }
        

        //punktwertauswahl
        xctrlPunktwerteAuswahl1.loadData();
        xctrlPunktwerteAuswahl1.AllowToChangePointNumber = true;

        xctrlPunktwerteAuswahl1.refreshData();

        xctrlPunktwerteAuswahl2.loadData();
        xctrlPunktwerteAuswahl2.AllowToChangePointNumber = true;
    }

    /// <summary>
    /// Only passes the interface on to the shared base class; registerKeys is not used by this
    /// body.
    /// </summary>
    public void SetData(zendaZa.ixderen.PointDataFunctions.IBaseModulePointEditInterface pointedit, bool registerKeys = true)
    {
        baseModulePointEditBaseClass.SetPointEditInterface(pointedit);
    }

    /// <summary>
    /// Clearing first matters because HasErrors at the end counts every error set since the last
    /// clear, so errors from an earlier check would otherwise make the result false. The elevation
    /// method is chosen by comparing the combo text with three literal strings, and any other text
    /// skips those checks. Text made only of whitespace counts as empty because of Trim.
    /// </summary>
    public bool checkValidInputPickPoint()
    {
        dxErrorProviderAbsteckpunkte.ClearErrors();
        // A missing point group is reported on the distance field, not on the selector itself.
        if (xctrlPunktwerteAuswahl1.GetCurrentPointgroup() is null)
        {
            dxErrorProviderAbsteckpunkte.SetError(textEditAbstand, "FEHLER");
        }
        if (comboBoxEditBerechnungsartHöhe.Text == "RQ interpoliert")
        {
            if (lookUpEditRQSelect.Text.Trim() == "")
            {
                dxErrorProviderAbsteckpunkte.SetError(lookUpEditRQSelect, "Es muss eine RQ gewählt werden!");
            }

            if (comboBoxEditRQHorizonte.Text.Trim() == "")
            {
                dxErrorProviderAbsteckpunkte.SetError(comboBoxEditRQHorizonte, "Es muss ein Horizont gewählt werden!");
            }

            if (textEditRQElevationValue.Text.Trim() == "")
            {
                dxErrorProviderAbsteckpunkte.SetError(textEditRQElevationValue, "Es muss eine Querneigung eingegeben werden!");
            }
        }



        if (comboBoxEditBerechnungsartHöhe.Text == "Gradienten")
        {
            if (lookUpEditGradienten.Text.Trim() == "")
            {
                dxErrorProviderAbsteckpunkte.SetError(lookUpEditGradienten, "Es muss ein Gradient gewählt werden!");
            }

            if (textEditGradientElevationOffset.Text.Trim() == "")
            {
                dxErrorProviderAbsteckpunkte.SetError(textEditGradientElevationOffset, "Es muss eine Querneigung eingegeben werden!");
            }
        }

        if (comboBoxEditBerechnungsartHöhe.Text == "3D-Linie")
        {
            if (comboBoxEdit3DLinie.Text.Trim() == "")
            {
                dxErrorProviderAbsteckpunkte.SetError(comboBoxEdit3DLinie, "Es muss eine 3D-Linie gewählt werden!");
            }

            if (textEdit3DLinieHoehenunterschied.Text.Trim() == "")
            {
                dxErrorProviderAbsteckpunkte.SetError(textEdit3DLinieHoehenunterschied, "Es muss eine Querneigung eingegeben werden!");
            }
        }

        // For example, with "Gradienten" selected, a gradient chosen and a blank offset, exactly
        // one error is set, so the method returns false.
        if (this.dxErrorProviderAbsteckpunkte.HasErrors)
        {
            return false;
        }

        return true;
    }

    #endregion
}
