/*
 * Provides a docked panel that builds a new point from a base point, a direction angle, a slope
 * and a height. One lazily created instance exists. SetData opens a fresh
 * localPointEditPolarSlopeHeight connection, pushes the values the editors currently hold into it,
 * and registers an Escape hotkey plus an application-wide message filter. Editor change handlers
 * then forward parsed values and unit indices to the connection. The nested class calls back
 * through the singleton to read the point number and to show base and computed coordinates. When
 * the control loses its parent, drawing, hotkey and filter are released.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using solsaBex;
using ixderen.PointDataFunctions;
using zendaZa.ixderen.PointDataFunctions;
using static zendaZa.torvaRel.ContextControlManagement;
using garvotor_Imagemanagement;
using A;
using talneRa;

namespace lorsaTra {

  /// <summary>
  /// basic user control for PolarSlopeHeight construction of third point
  /// </summary>
  public sealed class xctrlPunktkonstruktionPolarNeigungHoehe : DevExpress.XtraEditors.XtraUserControl, System.Windows.Forms.IMessageFilter, MainForm.IControlFormAddToDockEvent, isl_interface_KeyRegistrationControl, IControlFormCloseEvent {
    #region attributes

    /// <summary>
    /// Backing field for _Instance. It is set on first access and never reset in this class, so the
    /// nested connection class always reaches this same control.
    /// </summary>
    private static xctrlPunktkonstruktionPolarNeigungHoehe _instance;
    /// <summary>
    /// structured access to the point construction point data base
    /// </summary>
    private localPointEditPolarSlopeHeight uiconnection;

    /// <summary>
    /// key handler to move controls back to form
    /// </summary>
    private KeyHandler ghk;

    #endregion attributes

    #region construction and destruction

    /// <summary>
    /// Private so that only _Instance creates the control. setIcons must follow InitializeComponent
    /// because it writes to buttons that InitializeComponent creates.
    /// </summary>
    private xctrlPunktkonstruktionPolarNeigungHoehe() {
      InitializeComponent();
      setIcons();
    }

    /// <summary>
    /// returns the only allowed instance
    /// </summary>
    public static xctrlPunktkonstruktionPolarNeigungHoehe _Instance {
      get {
        // The first access builds the control and every later access returns that same object.
        if (_instance == null) {
          _instance = new xctrlPunktkonstruktionPolarNeigungHoehe();
        }
        return _instance;
      }
    }

    /// <summary>
    /// sets the icons for the buttons
    /// </summary>
    private void setIcons() {
      // The base point and pick angle buttons request the same image key, so they show the same
      // icon.
      this.butBasispunktWaehlen.ImageOptions.Image  = Management._Instance.GetImage(msg.m643,  true, 16, 16);
      this.but_PunktAbsetzen.ImageOptions.Image     = Management._Instance.GetImage(msg.m644,  true, 16, 16);
      this.but_PickAngle.ImageOptions.Image         = Management._Instance.GetImage(msg.m643,  true, 16, 16);
    }

    /// <summary>
    /// establishes the connection to access the internal construction point base
    /// </summary>
    private void EstablishConnection() {
      // Each SetData call replaces uiconnection with a new object and binds it to the graphics
      // before any value is pushed into it.
      uiconnection = new localPointEditPolarSlopeHeight();
      uiconnection.SetGraphicConnection();
    }

    /// <summary>
    /// registers the control for key interface
    /// </summary>
    public void IF_RegisterKeys() {
      // With the filter added, PreFilterMessage sees every message of the application thread
      // before dispatch, so a right click anywhere can close the panel.
      Application.AddMessageFilter(this);

      // The handler is bound to this control; WndProc treats message 786 as the registered key
      // arriving.
      ghk = new KeyHandler(System.Windows.Forms.Keys.Escape, this);
      ghk.Register();
    }

    /// <summary>
    /// Wired to Load in InitializeComponent and intentionally empty.
    /// </summary>
    private void xctrlPunktkonstruktionGefaelleHoehenunterschied_Load(object sender, System.EventArgs e) {
    }

    #endregion construction and destruction

    #region public access

    /// <summary>
    /// defines the data to operate on
    /// </summary>
    /// <param name="pointedit">current construction points</param>
    internal void SetData(IBaseModulePointEditInterface pointedit) {
      // Must run first, because every handler called below dereferences uiconnection and would
      // throw on null.
      EstablishConnection();
      baseModulePointEditBaseClass.SetPointEditInterface(pointedit);

      IF_RegisterKeys();
      // When the point value selector asks for a redraw, the connection redraws its temporary
      // construction.
      this.xctrlPunktwerteAuswahl.RedrawTemp += this.xctrlPunktwerteAuswahl1_RedrawTemp;
      // The fresh connection takes over the values the editors still show.
      textEdit_Angle_EditValueChanged(null, EventArgs.Empty);
      textEdit_Slope_Value_EditValueChanged(null, EventArgs.Empty);
      textEdit_Height_EditValueChanged(null, EventArgs.Empty);
      checkEdit_Z_Absolut_CheckedChanged(null, EventArgs.Empty);
      // Unit indices are transferred after the numeric values. Button state is decided last
      // because it depends on the connection's selected point.
      SetConstructionData();
      setButtonVisibility();
    }

    private  void setButtonVisibility() {
      // Angle picking needs a base point. This runs after SetData and after each base point
      // selection, so the button follows the connection's state.
      if (uiconnection.GetSelectedPoint() == null) this.but_PickAngle.Enabled = false;
      else this.but_PickAngle.Enabled = true;
    }

    /// <summary>
    /// button select base point
    /// </summary>
    /// <param name="sender">object, that has initiated the event</param>
    /// <param name="e">arguments for the event</param>
    private void butBasispunktWaehlen_Click(object sender, System.EventArgs e) {
      // Unregistering makes PreFilterMessage ignore right clicks while SelectBasePoint runs, so a
      // click used for selection does not close the panel. Registering again restores the close
      // behaviour.
      ghk.Unregister();
      uiconnection.SelectBasePoint();
      setButtonVisibility();
      ghk.Register();
    }

    /// <summary>
    /// refresh of the graphical representation
    /// </summary>
    /// <param name="sender">object, that has initiated the event</param>
    /// <param name="e">arguments for the event</param>
    private void xctrlPunktwerteAuswahl1_RedrawTemp(object objSender, EventArgs e) {
      // Delegates the whole redraw to the connection, which holds the current construction values.
      uiconnection.DrawCurrentData();
    }

    /// <summary>
    /// select a direction point
    /// </summary>
    /// <param name="sender">object, that has initiated the event</param>
    /// <param name="e">arguments for the event</param>
    private void but_PickAngle_Click(object sender, EventArgs e) {
      ghk.Unregister();
      // The text changes only when the measurement succeeds. Setting Text raises EditValueChanged,
      // which feeds the new angle into the connection. For example, 45.123456 becomes "45.1235".
      if (uiconnection.MeasureAngle(out double winkel)) {
        this.textEdit_Angle.Text = string.Format("{0:0.####}", winkel);
      }
      ghk.Register();
    }

    /// <summary>
    /// button to add new point
    /// </summary>
    /// <param name="sender">object, that has initiated the event</param>
    /// <param name="e">arguments for the event</param>
    private void but_PunktAbsetzen_Click(object sender, System.EventArgs e) {
      // The point code is read from the selector before AddNewPoint. Afterwards the point store
      // group is reloaded and the selector refreshed, so both reflect the added point.
      uiconnection.UseCustomPointNumber  = true;
      uiconnection.CurrentPointCode      = this.xctrlPunktwerteAuswahl.GetCurrentPointcode();
      uiconnection.AddNewPoint();
      xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
      this.xctrlPunktwerteAuswahl.refreshData();
    }

    /// <summary>
    /// textEdit changed for direction
    /// </summary>
    /// <param name="sender">object, that has initiated the event</param>
    /// <param name="e">arguments for the event</param>
    private void textEdit_Angle_EditValueChanged(object sender, System.EventArgs e) {
      // Runs on every edit, and once from SetData. The connection therefore always holds the
      // parsed value of the current text.
      uiconnection.FunctionValueAngle = formatTool.ParseValue(textEdit_Angle.Text);
    }

    /// <summary>
    /// textEdit changed for slope
    /// </summary>
    /// <param name="sender">object, that has initiated the event</param>
    /// <param name="e">arguments for the event</param>
    private void textEdit_Slope_Value_EditValueChanged(object sender, System.EventArgs e) {
      uiconnection.FunctionValueSlope = formatTool.ParseValue(textEdit_Slope_Value.Text);
    }

    /// <summary>
    /// textEdit changed for height
    /// </summary>
    /// <param name="sender">object, that has initiated the event</param>
    /// <param name="e">arguments for the event</param>
    private void textEdit_Height_EditValueChanged(object sender, EventArgs e) {
      uiconnection.CurrentHeightValue = formatTool.ParseValue(textEdit_Height.Text);
    }

    /// <summary>
    /// comboBoxEdit changed for slope unit
    /// </summary>
    /// <param name="sender">object, that has initiated the event</param>
    /// <param name="e">arguments for the event</param>
    private void comboBoxEdit_Slope_Unit_SelectedIndexChanged(object sender, EventArgs e) {
      SetConstructionData();
    }

    /// <summary>
    /// comboBoxEdit changed for direction unit
    /// </summary>
    /// <param name="sender">object, that has initiated the event</param>
    /// <param name="e">arguments for the event</param>
    private void comboBoxEdit_Angle_Unit_SelectedIndexChanged(object sender, EventArgs e) {
      SetConstructionData();
    }

    /// <summary>
    /// transfer the semantics to the module class for computation later
    /// </summary>
    private void SetConstructionData() {
      // Indices are passed unchanged. The designer sets EditValue to an empty string, so until the
      // user picks an item the index may be -1.
      uiconnection.SetConstructionData(comboBoxEdit_Angle_Unit.SelectedIndex, comboBoxEdit_Slope_Unit.SelectedIndex);
    }

    /// <summary>
    /// checkbox changed for z value relative or absolute
    /// </summary>
    /// <param name="sender">object, that has initiated the event</param>
    /// <param name="e">arguments for the event</param>
    private void checkEdit_Z_Absolut_CheckedChanged(object sender, EventArgs e) {
      // Decides whether the connection treats the height value as absolute or as relative.
      uiconnection.CurrentHeightAbsolute = checkEdit_Z_Absolut.Checked;
    }
    #endregion public access

    #region display

    /// <summary>
    /// display the base point data 
    /// </summary>
    /// <param name="number">number to display</param>
    /// <param name="basePoint">point to display</param>
    public void DisplayBasePointData(string number, InterfacePointBase basePoint) {
      // A null base point leaves the previous labels unchanged instead of clearing them.
      if (basePoint != null) {
        this.lbl_NAME1.Text = number;
        this.lbl_X1.Text    = string.Format("{0:0.####}", basePoint.X);
        this.lbl_Y1.Text    = string.Format("{0:0.####}", basePoint.Y);
        this.lbl_Z1.Text    = string.Format("{0:0.####}", basePoint.Z);
      } 
    }
    
    /// <summary>
    /// display the data of the current construction point
    /// </summary>
    /// <param name="xc">x coordinate</param>
    /// <param name="yc">y coordinate</param>
    /// <param name="zc">z coordinate</param>
    public void DisplayNewPointData(double xc, double yc, double zc) {
      // Each coordinate shows at most four decimals, and trailing zeros are dropped: 12.50000 is
      // shown as "12.5".
      this.lbl_X2.Text = string.Format("{0:0.####}", xc);
      this.lbl_Y2.Text = string.Format("{0:0.####}", yc);
      this.lbl_Z2.Text = string.Format("{0:0.####}", zc);
    }

    #endregion display

    #region hotkey handling

    /// <summary>
    /// handles the registered hotkey
    /// </summary>
    private void HandleHotkey() {
      // Asks the main form to clear its dock panel. If that removes this control, ParentChanged
      // releases the registrations.
      MainForm._Instance.clearControlsDockPanel(false);
    }

    /// <summary>
    /// eventhandler for a to send Window message (e.g. for global hotkeys)
    /// </summary>
    /// <param name="m">Window message information</param>
    protected override void WndProc(ref Message m) {
      // 786 is the Win32 WM_HOTKEY message. The base handler still runs afterwards.
      if (m.Msg == 786) { // 0x312 
        HandleHotkey();
      }

      base.WndProc(ref m);
    }

    /// <summary>
    /// eventhandler for a right mouse button event when the application runs
    /// </summary>
    /// <param name="m">Window message information</param>
    public bool PreFilterMessage(ref Message m) {
      // 516 is WM_RBUTTONDOWN. It is handled only while the key is registered. Returning true
      // swallows the click; returning false lets it dispatch normally.
      if (m.Msg == 516) { // right mouse button down
        if (ghk._Registered) {
          HandleHotkey();
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// recognise if the user control is removed from list and releas hotkeys
    /// </summary>
    /// <param name="sender">object, that has initiated the event</param>
    /// <param name="e">event arguments</param>
    private void xctrlPunktkonstruktionGefaelleHoehenunterschied_ParentChanged(object sender, EventArgs e) {
      // A null parent means the control was taken out of its container.
      if (this.Parent == null)  IF_ClearKeyRegistration();
    }

    /// <summary>
    /// unregisterg the keys
    /// </summary>
    public void IF_ClearKeyRegistration() {
      // Clears the temporary graphics, then the hotkey, then the filter, so PreFilterMessage stops
      // receiving messages.
      uiconnection.ClearDrawing();
      ghk.Unregister();
      Application.RemoveMessageFilter(this);
    }

    /// <summary>
    /// The construction group is set before the selector loads its data, so the selector lists that
    /// group's points.
    /// </summary>
    public void IPrepareControlForDockPanel() {
      // assure that the correct pointgroup is selected in the MasterProject
      caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.SetCurrentPointGroupAsConstructionGroup();
      this.xctrlPunktwerteAuswahl.loadData();
      this.xctrlPunktwerteAuswahl.AllowToChangePointNumber = true;
      this.xctrlPunktwerteAuswahl.enablePointgroup(baseModulePointEditBaseClass.EnablePointgroupSelection());
    }

    public void ICallControlEventFormClose() {
      // Refreshes the project's node tree when the hosting form closes.
      caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
    }

    #endregion hotkey handling

    #region designer

    /// <summary>
    /// InitializeComponent never assigns this, so Dispose skips it while it stays null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraEditors.SimpleButton butBasispunktWaehlen;
    private DevExpress.XtraLayout.LayoutControlItem lc_butBasispunktWaehlen;
    private DevExpress.XtraEditors.LabelControl lbl_X1;
    private DevExpress.XtraLayout.LayoutControlItem lc_labelControlBasispunktX;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraEditors.LabelControl lbl_Z1;
    private DevExpress.XtraEditors.LabelControl lbl_Y1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPunkte;
    private DevExpress.XtraLayout.LayoutControlItem lc_labelControlBasispunktZ;
    private DevExpress.XtraLayout.LayoutControlItem lc_labelControlBasispunktY;
    private DevExpress.XtraEditors.LabelControl lbl_X2;
    private DevExpress.XtraEditors.LabelControl lbl_Y2;
    private DevExpress.XtraEditors.LabelControl lbl_Z2;
    private DevExpress.XtraLayout.LayoutControlItem lc_labelControlAenderungspunktZ;
    private DevExpress.XtraLayout.LayoutControlItem lc_labelControlAenderungspunktY;
    private DevExpress.XtraLayout.LayoutControlItem lc_labelControlAenderungspunktX;
    private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
    private DevExpress.XtraEditors.SimpleButton but_PunktAbsetzen;
    private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktAbsetzen;
    private DevExpress.XtraEditors.LabelControl lbl_NAME1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private xctrlPunktwerteAuswahl xctrlPunktwerteAuswahl;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Slope_Unit;
    private DevExpress.XtraEditors.TextEdit textEdit_Height;
    private DevExpress.XtraEditors.TextEdit textEdit_Slope_Value;
    private DevExpress.XtraEditors.TextEdit textEdit_Angle;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_Angle;
    private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_Slope_Value;
    private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_Height;
    private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_Slope_Unit;
    private DevExpress.XtraLayout.LayoutControlItem lc_xctrlPunktwerteAuswahl1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraEditors.SimpleButton but_PickAngle;
    private DevExpress.XtraLayout.LayoutControlItem lc_but_PickAngle;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Z_Absolut;
    private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_Z_Absolut;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Angle_Unit;
    private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_Angle_Unit;

    /// <summary>
    /// releases the used resources
    /// </summary>
    /// <param name="disposing">true, if managed resources are to be released</param>
    protected override void Dispose(bool disposing) {
      // Releases designer components only when called from Dispose(true).
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. Its event wiring is what connects the editors, buttons, Load and
    /// ParentChanged to the handlers above.
    /// </summary>
    private void InitializeComponent() {
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.comboBoxEdit_Angle_Unit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.checkEdit_Z_Absolut = new DevExpress.XtraEditors.CheckEdit();
      this.but_PickAngle = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.xctrlPunktwerteAuswahl = new xctrlPunktwerteAuswahl();
      this.comboBoxEdit_Slope_Unit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEdit_Height = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Slope_Value = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Angle = new DevExpress.XtraEditors.TextEdit();
      this.lbl_NAME1 = new DevExpress.XtraEditors.LabelControl();
      this.but_PunktAbsetzen = new DevExpress.XtraEditors.SimpleButton();
      this.lbl_X2 = new DevExpress.XtraEditors.LabelControl();
      this.lbl_Y2 = new DevExpress.XtraEditors.LabelControl();
      this.lbl_Z2 = new DevExpress.XtraEditors.LabelControl();
      this.lbl_Z1 = new DevExpress.XtraEditors.LabelControl();
      this.lbl_Y1 = new DevExpress.XtraEditors.LabelControl();
      this.lbl_X1 = new DevExpress.XtraEditors.LabelControl();
      this.butBasispunktWaehlen = new DevExpress.XtraEditors.SimpleButton();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlGroupPunkte = new DevExpress.XtraLayout.LayoutControlGroup();
      this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
      this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_labelControlBasispunktX = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_labelControlBasispunktY = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_labelControlBasispunktZ = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lc_labelControlAenderungspunktX = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_labelControlAenderungspunktY = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_labelControlAenderungspunktZ = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_textEdit_Height = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_comboBoxEdit_Slope_Unit = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_textEdit_Angle = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_butBasispunktWaehlen = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_textEdit_Slope_Value = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_xctrlPunktwerteAuswahl1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_but_PunktAbsetzen = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_checkEdit_Z_Absolut = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_but_PickAngle = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_comboBoxEdit_Angle_Unit = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Angle_Unit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Z_Absolut.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Slope_Unit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Height.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Slope_Value.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Angle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPunkte)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlBasispunktX)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlBasispunktY)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlBasispunktZ)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlAenderungspunktX)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlAenderungspunktY)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlAenderungspunktZ)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_Height)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Slope_Unit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_Angle)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_butBasispunktWaehlen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_Slope_Value)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_Z_Absolut)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_PickAngle)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Angle_Unit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.AllowCustomization = false;
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Angle_Unit);
      this.layoutControl1.Controls.Add(this.checkEdit_Z_Absolut);
      this.layoutControl1.Controls.Add(this.but_PickAngle);
      this.layoutControl1.Controls.Add(this.labelControl2);
      this.layoutControl1.Controls.Add(this.xctrlPunktwerteAuswahl);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Slope_Unit);
      this.layoutControl1.Controls.Add(this.textEdit_Height);
      this.layoutControl1.Controls.Add(this.textEdit_Slope_Value);
      this.layoutControl1.Controls.Add(this.textEdit_Angle);
      this.layoutControl1.Controls.Add(this.lbl_NAME1);
      this.layoutControl1.Controls.Add(this.but_PunktAbsetzen);
      this.layoutControl1.Controls.Add(this.lbl_X2);
      this.layoutControl1.Controls.Add(this.lbl_Y2);
      this.layoutControl1.Controls.Add(this.lbl_Z2);
      this.layoutControl1.Controls.Add(this.lbl_Z1);
      this.layoutControl1.Controls.Add(this.lbl_Y1);
      this.layoutControl1.Controls.Add(this.lbl_X1);
      this.layoutControl1.Controls.Add(this.butBasispunktWaehlen);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.layoutControl1.Name = "";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(911, -1100, 907, 483);
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new System.Drawing.Size(402, 734);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "";
      // 
      // comboBoxEdit_Angle_Unit
      // 
      this.comboBoxEdit_Angle_Unit.EditValue = "";
      this.comboBoxEdit_Angle_Unit.Location = new System.Drawing.Point(326, 71);
      this.comboBoxEdit_Angle_Unit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.comboBoxEdit_Angle_Unit.Name = "";
      this.comboBoxEdit_Angle_Unit.Properties.Appearance.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBoxEdit_Angle_Unit.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit_Angle_Unit.Properties.AutoHeight = false;
      this.comboBoxEdit_Angle_Unit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Angle_Unit.Properties.Items.AddRange(new object[] {
            "",
            ""});
      this.comboBoxEdit_Angle_Unit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit_Angle_Unit.Size = new System.Drawing.Size(62, 25);
      this.comboBoxEdit_Angle_Unit.StyleController = this.layoutControl1;
      this.comboBoxEdit_Angle_Unit.TabIndex = 35;
      this.comboBoxEdit_Angle_Unit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Angle_Unit_SelectedIndexChanged);
      // 
      // checkEdit_Z_Absolut
      // 
      this.checkEdit_Z_Absolut.Location = new System.Drawing.Point(152, 158);
      this.checkEdit_Z_Absolut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.checkEdit_Z_Absolut.Name = "";
      this.checkEdit_Z_Absolut.Properties.Caption = "";
      this.checkEdit_Z_Absolut.Size = new System.Drawing.Size(236, 24);
      this.checkEdit_Z_Absolut.StyleController = this.layoutControl1;
      this.checkEdit_Z_Absolut.TabIndex = 34;
      this.checkEdit_Z_Absolut.CheckedChanged += new System.EventHandler(this.checkEdit_Z_Absolut_CheckedChanged);
      // 
      // but_PickAngle
      // 
      this.but_PickAngle.Location = new System.Drawing.Point(295, 71);
      this.but_PickAngle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.but_PickAngle.Name = "";
      this.but_PickAngle.Size = new System.Drawing.Size(27, 25);
      this.but_PickAngle.StyleController = this.layoutControl1;
      this.but_PickAngle.TabIndex = 33;
      this.but_PickAngle.Click += new System.EventHandler(this.but_PickAngle_Click);
      // 
      // labelControl2
      // 
      this.labelControl2.Appearance.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelControl2.Appearance.Options.UseFont = true;
      this.labelControl2.Location = new System.Drawing.Point(326, 129);
      this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.labelControl2.Name = "";
      this.labelControl2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
      this.labelControl2.Size = new System.Drawing.Size(62, 25);
      this.labelControl2.StyleController = this.layoutControl1;
      this.labelControl2.TabIndex = 32;
      this.labelControl2.Text = "";
      // 
      // xctrlPunktwerteAuswahl
      // 
      this.xctrlPunktwerteAuswahl.Location = new System.Drawing.Point(12, 187);
      this.xctrlPunktwerteAuswahl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
      this.xctrlPunktwerteAuswahl.Name = "";
      this.xctrlPunktwerteAuswahl.Size = new System.Drawing.Size(378, 103);
      this.xctrlPunktwerteAuswahl.TabIndex = 30;
      // 
      // comboBoxEdit_Slope_Unit
      // 
      this.comboBoxEdit_Slope_Unit.EditValue = "";
      this.comboBoxEdit_Slope_Unit.Location = new System.Drawing.Point(326, 100);
      this.comboBoxEdit_Slope_Unit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.comboBoxEdit_Slope_Unit.Name = "";
      this.comboBoxEdit_Slope_Unit.Properties.Appearance.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBoxEdit_Slope_Unit.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit_Slope_Unit.Properties.AutoHeight = false;
      this.comboBoxEdit_Slope_Unit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Slope_Unit.Properties.Items.AddRange(new object[] {
            "",
            "",
            "",
            ""});
      this.comboBoxEdit_Slope_Unit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit_Slope_Unit.Size = new System.Drawing.Size(62, 25);
      this.comboBoxEdit_Slope_Unit.StyleController = this.layoutControl1;
      this.comboBoxEdit_Slope_Unit.TabIndex = 29;
      this.comboBoxEdit_Slope_Unit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Slope_Unit_SelectedIndexChanged);
      // 
      // textEdit_Height
      // 
      this.textEdit_Height.Location = new System.Drawing.Point(153, 129);
      this.textEdit_Height.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.textEdit_Height.Name = "";
      this.textEdit_Height.Properties.AutoHeight = false;
      this.textEdit_Height.Size = new System.Drawing.Size(169, 25);
      this.textEdit_Height.StyleController = this.layoutControl1;
      this.textEdit_Height.TabIndex = 28;
      this.textEdit_Height.EditValueChanged += new System.EventHandler(this.textEdit_Height_EditValueChanged);
      // 
      // textEdit_Slope_Value
      // 
      this.textEdit_Slope_Value.Location = new System.Drawing.Point(152, 100);
      this.textEdit_Slope_Value.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.textEdit_Slope_Value.Name = "";
      this.textEdit_Slope_Value.Properties.AutoHeight = false;
      this.textEdit_Slope_Value.Size = new System.Drawing.Size(170, 25);
      this.textEdit_Slope_Value.StyleController = this.layoutControl1;
      this.textEdit_Slope_Value.TabIndex = 27;
      this.textEdit_Slope_Value.EditValueChanged += new System.EventHandler(this.textEdit_Slope_Value_EditValueChanged);
      // 
      // textEdit_Angle
      // 
      this.textEdit_Angle.Location = new System.Drawing.Point(152, 71);
      this.textEdit_Angle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.textEdit_Angle.Name = "";
      this.textEdit_Angle.Properties.AutoHeight = false;
      this.textEdit_Angle.Size = new System.Drawing.Size(139, 25);
      this.textEdit_Angle.StyleController = this.layoutControl1;
      this.textEdit_Angle.TabIndex = 26;
      this.textEdit_Angle.EditValueChanged += new System.EventHandler(this.textEdit_Angle_EditValueChanged);
      // 
      // lbl_NAME1
      // 
      this.lbl_NAME1.Appearance.Options.UseTextOptions = true;
      this.lbl_NAME1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl_NAME1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lbl_NAME1.Location = new System.Drawing.Point(85, 411);
      this.lbl_NAME1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.lbl_NAME1.Name = "";
      this.lbl_NAME1.Size = new System.Drawing.Size(291, 16);
      this.lbl_NAME1.StyleController = this.layoutControl1;
      this.lbl_NAME1.TabIndex = 23;
      this.lbl_NAME1.Text = "";
      // 
      // but_PunktAbsetzen
      // 
      this.but_PunktAbsetzen.Location = new System.Drawing.Point(14, 294);
      this.but_PunktAbsetzen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.but_PunktAbsetzen.Name = "";
      this.but_PunktAbsetzen.Size = new System.Drawing.Size(374, 27);
      this.but_PunktAbsetzen.StyleController = this.layoutControl1;
      this.but_PunktAbsetzen.TabIndex = 21;
      this.but_PunktAbsetzen.Text = "";
      this.but_PunktAbsetzen.Click += new System.EventHandler(this.but_PunktAbsetzen_Click);
      // 
      // lbl_X2
      // 
      this.lbl_X2.Appearance.Options.UseTextOptions = true;
      this.lbl_X2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl_X2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lbl_X2.Location = new System.Drawing.Point(74, 541);
      this.lbl_X2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.lbl_X2.Name = "";
      this.lbl_X2.Size = new System.Drawing.Size(302, 18);
      this.lbl_X2.StyleController = this.layoutControl1;
      this.lbl_X2.TabIndex = 14;
      this.lbl_X2.Text = "";
      // 
      // lbl_Y2
      // 
      this.lbl_Y2.Appearance.Options.UseTextOptions = true;
      this.lbl_Y2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl_Y2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lbl_Y2.Location = new System.Drawing.Point(64, 563);
      this.lbl_Y2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.lbl_Y2.Name = "";
      this.lbl_Y2.Size = new System.Drawing.Size(312, 18);
      this.lbl_Y2.StyleController = this.layoutControl1;
      this.lbl_Y2.TabIndex = 13;
      this.lbl_Y2.Text = "";
      // 
      // lbl_Z2
      // 
      this.lbl_Z2.Appearance.Options.UseTextOptions = true;
      this.lbl_Z2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl_Z2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lbl_Z2.Location = new System.Drawing.Point(65, 585);
      this.lbl_Z2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.lbl_Z2.Name = "";
      this.lbl_Z2.Size = new System.Drawing.Size(311, 19);
      this.lbl_Z2.StyleController = this.layoutControl1;
      this.lbl_Z2.TabIndex = 12;
      this.lbl_Z2.Text = "";
      // 
      // lbl_Z1
      // 
      this.lbl_Z1.Appearance.Options.UseTextOptions = true;
      this.lbl_Z1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl_Z1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lbl_Z1.Location = new System.Drawing.Point(65, 471);
      this.lbl_Z1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.lbl_Z1.Name = "";
      this.lbl_Z1.Size = new System.Drawing.Size(311, 16);
      this.lbl_Z1.StyleController = this.layoutControl1;
      this.lbl_Z1.TabIndex = 11;
      this.lbl_Z1.Text = "";
      // 
      // lbl_Y1
      // 
      this.lbl_Y1.Appearance.Options.UseTextOptions = true;
      this.lbl_Y1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl_Y1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lbl_Y1.Location = new System.Drawing.Point(64, 451);
      this.lbl_Y1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.lbl_Y1.Name = "";
      this.lbl_Y1.Size = new System.Drawing.Size(312, 16);
      this.lbl_Y1.StyleController = this.layoutControl1;
      this.lbl_Y1.TabIndex = 7;
      this.lbl_Y1.Text = "";
      // 
      // lbl_X1
      // 
      this.lbl_X1.Appearance.Options.UseTextOptions = true;
      this.lbl_X1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl_X1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lbl_X1.Location = new System.Drawing.Point(74, 431);
      this.lbl_X1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.lbl_X1.Name = "";
      this.lbl_X1.Size = new System.Drawing.Size(302, 16);
      this.lbl_X1.StyleController = this.layoutControl1;
      this.lbl_X1.TabIndex = 6;
      this.lbl_X1.Text = "";
      // 
      // butBasispunktWaehlen
      // 
      this.butBasispunktWaehlen.Location = new System.Drawing.Point(14, 40);
      this.butBasispunktWaehlen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.butBasispunktWaehlen.Name = "";
      this.butBasispunktWaehlen.Size = new System.Drawing.Size(374, 27);
      this.butBasispunktWaehlen.StyleController = this.layoutControl1;
      this.butBasispunktWaehlen.TabIndex = 4;
      this.butBasispunktWaehlen.Text = "";
      this.butBasispunktWaehlen.Click += new System.EventHandler(this.butBasispunktWaehlen_Click);
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.CustomizationFormText = "";
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupPunkte,
            this.emptySpaceItem3,
            this.layoutControlGroup4});
      this.layoutControlGroup1.Name = "";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlGroup1.Size = new System.Drawing.Size(402, 734);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlGroupPunkte
      // 
      this.layoutControlGroupPunkte.CustomizationFormText = "";
      this.layoutControlGroupPunkte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleSeparator1,
            this.layoutControlGroup3,
            this.layoutControlGroup2});
      this.layoutControlGroupPunkte.Location = new System.Drawing.Point(0, 333);
      this.layoutControlGroupPunkte.Name = "";
      this.layoutControlGroupPunkte.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 8, 8);
      this.layoutControlGroupPunkte.Size = new System.Drawing.Size(400, 296);
      this.layoutControlGroupPunkte.Text = "";
      // 
      // simpleSeparator1
      // 
      this.simpleSeparator1.AllowHotTrack = false;
      this.simpleSeparator1.CustomizationFormText = "";
      this.simpleSeparator1.Location = new System.Drawing.Point(0, 247);
      this.simpleSeparator1.Name = "";
      this.simpleSeparator1.Size = new System.Drawing.Size(378, 1);
      // 
      // layoutControlGroup3
      // 
      this.layoutControlGroup3.CustomizationFormText = "";
      this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.lc_labelControlBasispunktX,
            this.lc_labelControlBasispunktY,
            this.lc_labelControlBasispunktZ});
      this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup3.Name = "";
      this.layoutControlGroup3.Size = new System.Drawing.Size(378, 130);
      this.layoutControlGroup3.Text = "";
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.lbl_NAME1;
      this.layoutControlItem1.CustomizationFormText = "";
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "";
      this.layoutControlItem1.Size = new System.Drawing.Size(354, 20);
      this.layoutControlItem1.Text = "";
      this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.layoutControlItem1.TextSize = new System.Drawing.Size(54, 16);
      this.layoutControlItem1.TextToControlDistance = 5;
      // 
      // lc_labelControlBasispunktX
      // 
      this.lc_labelControlBasispunktX.Control = this.lbl_X1;
      this.lc_labelControlBasispunktX.CustomizationFormText = "";
      this.lc_labelControlBasispunktX.Location = new System.Drawing.Point(0, 20);
      this.lc_labelControlBasispunktX.Name = "";
      this.lc_labelControlBasispunktX.Size = new System.Drawing.Size(354, 20);
      this.lc_labelControlBasispunktX.Text = "";
      this.lc_labelControlBasispunktX.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lc_labelControlBasispunktX.TextSize = new System.Drawing.Size(43, 16);
      this.lc_labelControlBasispunktX.TextToControlDistance = 5;
      // 
      // lc_labelControlBasispunktY
      // 
      this.lc_labelControlBasispunktY.Control = this.lbl_Y1;
      this.lc_labelControlBasispunktY.CustomizationFormText = "";
      this.lc_labelControlBasispunktY.Location = new System.Drawing.Point(0, 40);
      this.lc_labelControlBasispunktY.Name = "";
      this.lc_labelControlBasispunktY.Size = new System.Drawing.Size(354, 20);
      this.lc_labelControlBasispunktY.Text = "";
      this.lc_labelControlBasispunktY.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lc_labelControlBasispunktY.TextSize = new System.Drawing.Size(33, 16);
      this.lc_labelControlBasispunktY.TextToControlDistance = 5;
      // 
      // lc_labelControlBasispunktZ
      // 
      this.lc_labelControlBasispunktZ.Control = this.lbl_Z1;
      this.lc_labelControlBasispunktZ.CustomizationFormText = "";
      this.lc_labelControlBasispunktZ.Location = new System.Drawing.Point(0, 60);
      this.lc_labelControlBasispunktZ.Name = "";
      this.lc_labelControlBasispunktZ.Size = new System.Drawing.Size(354, 20);
      this.lc_labelControlBasispunktZ.Text = "";
      this.lc_labelControlBasispunktZ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lc_labelControlBasispunktZ.TextSize = new System.Drawing.Size(34, 16);
      this.lc_labelControlBasispunktZ.TextToControlDistance = 5;
      // 
      // layoutControlGroup2
      // 
      this.layoutControlGroup2.CustomizationFormText = "";
      this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_labelControlAenderungspunktX,
            this.lc_labelControlAenderungspunktY,
            this.lc_labelControlAenderungspunktZ});
      this.layoutControlGroup2.Location = new System.Drawing.Point(0, 130);
      this.layoutControlGroup2.Name = "";
      this.layoutControlGroup2.Size = new System.Drawing.Size(378, 117);
      this.layoutControlGroup2.Text = "";
      // 
      // lc_labelControlAenderungspunktX
      // 
      this.lc_labelControlAenderungspunktX.Control = this.lbl_X2;
      this.lc_labelControlAenderungspunktX.CustomizationFormText = "";
      this.lc_labelControlAenderungspunktX.Location = new System.Drawing.Point(0, 0);
      this.lc_labelControlAenderungspunktX.MaxSize = new System.Drawing.Size(0, 22);
      this.lc_labelControlAenderungspunktX.MinSize = new System.Drawing.Size(145, 22);
      this.lc_labelControlAenderungspunktX.Name = "";
      this.lc_labelControlAenderungspunktX.Size = new System.Drawing.Size(354, 22);
      this.lc_labelControlAenderungspunktX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_labelControlAenderungspunktX.Text = "";
      this.lc_labelControlAenderungspunktX.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lc_labelControlAenderungspunktX.TextSize = new System.Drawing.Size(43, 16);
      this.lc_labelControlAenderungspunktX.TextToControlDistance = 5;
      // 
      // lc_labelControlAenderungspunktY
      // 
      this.lc_labelControlAenderungspunktY.Control = this.lbl_Y2;
      this.lc_labelControlAenderungspunktY.CustomizationFormText = "";
      this.lc_labelControlAenderungspunktY.Location = new System.Drawing.Point(0, 22);
      this.lc_labelControlAenderungspunktY.MaxSize = new System.Drawing.Size(0, 22);
      this.lc_labelControlAenderungspunktY.MinSize = new System.Drawing.Size(145, 22);
      this.lc_labelControlAenderungspunktY.Name = "";
      this.lc_labelControlAenderungspunktY.Size = new System.Drawing.Size(354, 22);
      this.lc_labelControlAenderungspunktY.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_labelControlAenderungspunktY.Text = "";
      this.lc_labelControlAenderungspunktY.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lc_labelControlAenderungspunktY.TextSize = new System.Drawing.Size(33, 16);
      this.lc_labelControlAenderungspunktY.TextToControlDistance = 5;
      // 
      // lc_labelControlAenderungspunktZ
      // 
      this.lc_labelControlAenderungspunktZ.Control = this.lbl_Z2;
      this.lc_labelControlAenderungspunktZ.CustomizationFormText = "";
      this.lc_labelControlAenderungspunktZ.Location = new System.Drawing.Point(0, 44);
      this.lc_labelControlAenderungspunktZ.MaxSize = new System.Drawing.Size(0, 23);
      this.lc_labelControlAenderungspunktZ.MinSize = new System.Drawing.Size(145, 23);
      this.lc_labelControlAenderungspunktZ.Name = "";
      this.lc_labelControlAenderungspunktZ.Size = new System.Drawing.Size(354, 23);
      this.lc_labelControlAenderungspunktZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_labelControlAenderungspunktZ.Text = "";
      this.lc_labelControlAenderungspunktZ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lc_labelControlAenderungspunktZ.TextSize = new System.Drawing.Size(34, 16);
      this.lc_labelControlAenderungspunktZ.TextToControlDistance = 5;
      // 
      // emptySpaceItem3
      // 
      this.emptySpaceItem3.AllowHotTrack = false;
      this.emptySpaceItem3.CustomizationFormText = "";
      this.emptySpaceItem3.Location = new System.Drawing.Point(0, 629);
      this.emptySpaceItem3.Name = "";
      this.emptySpaceItem3.Size = new System.Drawing.Size(400, 103);
      this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlGroup4
      // 
      this.layoutControlGroup4.CustomizationFormText = "";
      this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.lc_textEdit_Height,
            this.lc_comboBoxEdit_Slope_Unit,
            this.lc_textEdit_Angle,
            this.lc_butBasispunktWaehlen,
            this.lc_textEdit_Slope_Value,
            this.lc_xctrlPunktwerteAuswahl1,
            this.lc_but_PunktAbsetzen,
            this.lc_checkEdit_Z_Absolut,
            this.lc_but_PickAngle,
            this.lc_comboBoxEdit_Angle_Unit});
      this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup4.Name = "";
      this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 8, 8);
      this.layoutControlGroup4.Size = new System.Drawing.Size(400, 333);
      this.layoutControlGroup4.Text = "";
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.labelControl2;
      this.layoutControlItem3.CustomizationFormText = "";
      this.layoutControlItem3.Location = new System.Drawing.Point(312, 89);
      this.layoutControlItem3.MaxSize = new System.Drawing.Size(66, 29);
      this.layoutControlItem3.MinSize = new System.Drawing.Size(66, 29);
      this.layoutControlItem3.Name = "";
      this.layoutControlItem3.Size = new System.Drawing.Size(66, 29);
      this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem3.TextVisible = false;
      // 
      // lc_textEdit_Height
      // 
      this.lc_textEdit_Height.Control = this.textEdit_Height;
      this.lc_textEdit_Height.CustomizationFormText = "";
      this.lc_textEdit_Height.Location = new System.Drawing.Point(0, 89);
      this.lc_textEdit_Height.MaxSize = new System.Drawing.Size(0, 29);
      this.lc_textEdit_Height.MinSize = new System.Drawing.Size(212, 29);
      this.lc_textEdit_Height.Name = "";
      this.lc_textEdit_Height.Size = new System.Drawing.Size(312, 29);
      this.lc_textEdit_Height.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_textEdit_Height.Text = "";
      this.lc_textEdit_Height.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.lc_textEdit_Height.TextSize = new System.Drawing.Size(127, 25);
      this.lc_textEdit_Height.TextToControlDistance = 12;
      // 
      // lc_comboBoxEdit_Slope_Unit
      // 
      this.lc_comboBoxEdit_Slope_Unit.Control = this.comboBoxEdit_Slope_Unit;
      this.lc_comboBoxEdit_Slope_Unit.CustomizationFormText = "";
      this.lc_comboBoxEdit_Slope_Unit.Location = new System.Drawing.Point(312, 60);
      this.lc_comboBoxEdit_Slope_Unit.MaxSize = new System.Drawing.Size(66, 29);
      this.lc_comboBoxEdit_Slope_Unit.MinSize = new System.Drawing.Size(66, 29);
      this.lc_comboBoxEdit_Slope_Unit.Name = "";
      this.lc_comboBoxEdit_Slope_Unit.Size = new System.Drawing.Size(66, 29);
      this.lc_comboBoxEdit_Slope_Unit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_comboBoxEdit_Slope_Unit.TextSize = new System.Drawing.Size(0, 0);
      this.lc_comboBoxEdit_Slope_Unit.TextVisible = false;
      // 
      // lc_textEdit_Angle
      // 
      this.lc_textEdit_Angle.Control = this.textEdit_Angle;
      this.lc_textEdit_Angle.CustomizationFormText = "";
      this.lc_textEdit_Angle.Location = new System.Drawing.Point(0, 31);
      this.lc_textEdit_Angle.MaxSize = new System.Drawing.Size(0, 29);
      this.lc_textEdit_Angle.MinSize = new System.Drawing.Size(212, 29);
      this.lc_textEdit_Angle.Name = "";
      this.lc_textEdit_Angle.Size = new System.Drawing.Size(281, 29);
      this.lc_textEdit_Angle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_textEdit_Angle.Text = "";
      this.lc_textEdit_Angle.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.lc_textEdit_Angle.TextSize = new System.Drawing.Size(127, 25);
      this.lc_textEdit_Angle.TextToControlDistance = 11;
      // 
      // lc_butBasispunktWaehlen
      // 
      this.lc_butBasispunktWaehlen.Control = this.butBasispunktWaehlen;
      this.lc_butBasispunktWaehlen.CustomizationFormText = "";
      this.lc_butBasispunktWaehlen.Location = new System.Drawing.Point(0, 0);
      this.lc_butBasispunktWaehlen.MaxSize = new System.Drawing.Size(0, 31);
      this.lc_butBasispunktWaehlen.MinSize = new System.Drawing.Size(116, 31);
      this.lc_butBasispunktWaehlen.Name = "";
      this.lc_butBasispunktWaehlen.Size = new System.Drawing.Size(378, 31);
      this.lc_butBasispunktWaehlen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_butBasispunktWaehlen.TextSize = new System.Drawing.Size(0, 0);
      this.lc_butBasispunktWaehlen.TextVisible = false;
      // 
      // lc_textEdit_Slope_Value
      // 
      this.lc_textEdit_Slope_Value.Control = this.textEdit_Slope_Value;
      this.lc_textEdit_Slope_Value.CustomizationFormText = "";
      this.lc_textEdit_Slope_Value.Location = new System.Drawing.Point(0, 60);
      this.lc_textEdit_Slope_Value.MaxSize = new System.Drawing.Size(0, 29);
      this.lc_textEdit_Slope_Value.MinSize = new System.Drawing.Size(212, 29);
      this.lc_textEdit_Slope_Value.Name = "";
      this.lc_textEdit_Slope_Value.Size = new System.Drawing.Size(312, 29);
      this.lc_textEdit_Slope_Value.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_textEdit_Slope_Value.Text = "";
      this.lc_textEdit_Slope_Value.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.lc_textEdit_Slope_Value.TextSize = new System.Drawing.Size(127, 25);
      this.lc_textEdit_Slope_Value.TextToControlDistance = 11;
      // 
      // lc_xctrlPunktwerteAuswahl1
      // 
      this.lc_xctrlPunktwerteAuswahl1.Control = this.xctrlPunktwerteAuswahl;
      this.lc_xctrlPunktwerteAuswahl1.CustomizationFormText = "";
      this.lc_xctrlPunktwerteAuswahl1.Location = new System.Drawing.Point(0, 147);
      this.lc_xctrlPunktwerteAuswahl1.MaxSize = new System.Drawing.Size(0, 107);
      this.lc_xctrlPunktwerteAuswahl1.MinSize = new System.Drawing.Size(210, 107);
      this.lc_xctrlPunktwerteAuswahl1.Name = "";
      this.lc_xctrlPunktwerteAuswahl1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
      this.lc_xctrlPunktwerteAuswahl1.Size = new System.Drawing.Size(378, 107);
      this.lc_xctrlPunktwerteAuswahl1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_xctrlPunktwerteAuswahl1.TextSize = new System.Drawing.Size(0, 0);
      this.lc_xctrlPunktwerteAuswahl1.TextVisible = false;
      // 
      // lc_but_PunktAbsetzen
      // 
      this.lc_but_PunktAbsetzen.Control = this.but_PunktAbsetzen;
      this.lc_but_PunktAbsetzen.CustomizationFormText = "";
      this.lc_but_PunktAbsetzen.Location = new System.Drawing.Point(0, 254);
      this.lc_but_PunktAbsetzen.MaxSize = new System.Drawing.Size(0, 31);
      this.lc_but_PunktAbsetzen.MinSize = new System.Drawing.Size(97, 31);
      this.lc_but_PunktAbsetzen.Name = "";
      this.lc_but_PunktAbsetzen.Size = new System.Drawing.Size(378, 31);
      this.lc_but_PunktAbsetzen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_but_PunktAbsetzen.TextSize = new System.Drawing.Size(0, 0);
      this.lc_but_PunktAbsetzen.TextVisible = false;
      // 
      // lc_checkEdit_Z_Absolut
      // 
      this.lc_checkEdit_Z_Absolut.Control = this.checkEdit_Z_Absolut;
      this.lc_checkEdit_Z_Absolut.CustomizationFormText = "";
      this.lc_checkEdit_Z_Absolut.Location = new System.Drawing.Point(0, 118);
      this.lc_checkEdit_Z_Absolut.MaxSize = new System.Drawing.Size(0, 29);
      this.lc_checkEdit_Z_Absolut.MinSize = new System.Drawing.Size(257, 29);
      this.lc_checkEdit_Z_Absolut.Name = "";
      this.lc_checkEdit_Z_Absolut.Size = new System.Drawing.Size(378, 29);
      this.lc_checkEdit_Z_Absolut.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_checkEdit_Z_Absolut.Text = "";
      this.lc_checkEdit_Z_Absolut.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.lc_checkEdit_Z_Absolut.TextSize = new System.Drawing.Size(127, 25);
      this.lc_checkEdit_Z_Absolut.TextToControlDistance = 11;
      // 
      // lc_but_PickAngle
      // 
      this.lc_but_PickAngle.Control = this.but_PickAngle;
      this.lc_but_PickAngle.CustomizationFormText = "";
      this.lc_but_PickAngle.Location = new System.Drawing.Point(281, 31);
      this.lc_but_PickAngle.MaxSize = new System.Drawing.Size(31, 29);
      this.lc_but_PickAngle.MinSize = new System.Drawing.Size(31, 29);
      this.lc_but_PickAngle.Name = "";
      this.lc_but_PickAngle.Size = new System.Drawing.Size(31, 29);
      this.lc_but_PickAngle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_but_PickAngle.TextSize = new System.Drawing.Size(0, 0);
      this.lc_but_PickAngle.TextVisible = false;
      // 
      // lc_comboBoxEdit_Angle_Unit
      // 
      this.lc_comboBoxEdit_Angle_Unit.Control = this.comboBoxEdit_Angle_Unit;
      this.lc_comboBoxEdit_Angle_Unit.CustomizationFormText = "";
      this.lc_comboBoxEdit_Angle_Unit.Location = new System.Drawing.Point(312, 31);
      this.lc_comboBoxEdit_Angle_Unit.MaxSize = new System.Drawing.Size(66, 29);
      this.lc_comboBoxEdit_Angle_Unit.MinSize = new System.Drawing.Size(66, 29);
      this.lc_comboBoxEdit_Angle_Unit.Name = "";
      this.lc_comboBoxEdit_Angle_Unit.Size = new System.Drawing.Size(66, 29);
      this.lc_comboBoxEdit_Angle_Unit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_comboBoxEdit_Angle_Unit.TextSize = new System.Drawing.Size(0, 0);
      this.lc_comboBoxEdit_Angle_Unit.TextVisible = false;
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.lbl_X1;
      this.layoutControlItem4.CustomizationFormText = "";
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 26);
      this.layoutControlItem4.Name = "";
      this.layoutControlItem4.Size = new System.Drawing.Size(347, 404);
      this.layoutControlItem4.TextSize = new System.Drawing.Size(93, 13);
      // 
      // xctrlPunktkonstruktionPolarNeigungHoehe
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "";
      this.Size = new System.Drawing.Size(402, 734);
      this.Load += new System.EventHandler(this.xctrlPunktkonstruktionGefaelleHoehenunterschied_Load);
      this.ParentChanged += new System.EventHandler(this.xctrlPunktkonstruktionGefaelleHoehenunterschied_ParentChanged);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Angle_Unit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Z_Absolut.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Slope_Unit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Height.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Slope_Value.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Angle.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPunkte)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlBasispunktX)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlBasispunktY)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlBasispunktZ)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlAenderungspunktX)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlAenderungspunktY)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlAenderungspunktZ)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_Height)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Slope_Unit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_Angle)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_butBasispunktWaehlen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_Slope_Value)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_Z_Absolut)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_PickAngle)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Angle_Unit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion designer

    // local class compatible to base class 
    public class localPointEditPolarSlopeHeight : baseModulePointEditPolarSlopeHeight {
      /// <summary>
      /// The connection subclass. It overrides the point-number and display hooks so that they use
      /// this control.
      /// </summary>
      public localPointEditPolarSlopeHeight() {
      }
      /// <summary>
      /// Reads the number through the singleton rather than a stored reference, so it always
      /// targets the one live control.
      /// </summary>
      public override string GetCurrentPointNumber() {
        return xctrlPunktkonstruktionPolarNeigungHoehe._Instance.xctrlPunktwerteAuswahl.GetCurrentPointnumber();
      }

      /// <summary>
      /// Forwards the base point to the control, which ignores a null point.
      /// </summary>
      public override void DisplayBasePointData(string number, InterfacePointBase basePoint) {
        xctrlPunktkonstruktionPolarNeigungHoehe._Instance.DisplayBasePointData(number, basePoint);
      }

      /// <summary>
      /// Forwards the computed coordinates to the control's new-point labels.
      /// </summary>
      public override void DisplayNewPointData(double xc, double yc, double zc) {
        xctrlPunktkonstruktionPolarNeigungHoehe._Instance.DisplayNewPointData(xc, yc, zc); ;
      }
    }
  }
}
