/*
 * A singleton panel takes two chosen reference points and a distance to each, has an engine
 * compute the point at those distances, and stores that point as a new point. The nested engine
 * subclass calls back into the singleton to fill the coordinate labels and to read the point
 * number. SetData must run before any button or height handler, because it creates the engine in
 * uiconnection and the Escape handler in ghk, and those handlers use both. The height combo
 * selects how the engine gets Z. When the control loses its parent, the drawing, the Escape
 * registration and the message filter are removed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace lorsaTra
{
  public sealed class xctrlPunktkonstruktionAusBogenschnitt : DevExpress.XtraEditors.XtraUserControl, IMessageFilter, MainForm.IControlFormAddToDockEvent, solsaBex.isl_interface_KeyRegistrationControl, zendaZa.torvaRel.ContextControlManagement.IControlFormCloseEvent
  {
    /// <summary>
    /// Backing field for _Instance; the nested engine class reads labels and the selection control
    /// through it.
    /// </summary>
    private static xctrlPunktkonstruktionAusBogenschnitt _instance;


    /// <summary>
    /// Replaced with a new engine on each SetData call; every click and height handler dereferences
    /// it.
    /// </summary>
    private localBaseModulePointEditCutArc uiconnection;

    /// <summary>
    /// Created on first read and reused after that; with the private constructor, this getter is
    /// the only way to obtain the control.
    /// </summary>
    public static xctrlPunktkonstruktionAusBogenschnitt _Instance
    {
      get
      {
        if (_instance == null)
        {
          _instance = new xctrlPunktkonstruktionAusBogenschnitt();
        }

        return _instance;
      }

    }

    private xctrlPunktkonstruktionAusBogenschnitt()
    {
      InitializeComponent();
      setIcons();
    }

    private void setIcons()
    {
      but_PunkteWaehlen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Create Point from Cut.svg", true, 16, 16);
      but_Calc.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Pointconstruction Cut arc.svg", true, 24, 24);
      but_PunktAbsetzen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("add Point Cut basepoint.svg", true, 24, 24);
    }

    /// <summary>
    /// A fresh engine replaces the previous one, so earlier selections held by the old engine no
    /// longer drive the panel.
    /// </summary>
    private void EstablishConnection()
    {
      uiconnection = new localBaseModulePointEditCutArc();
      uiconnection.EstablishConnection();
    }

    private void xctrlPunktkonstruktionAusBogenschnitt_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Order matters: the engine must exist before the key registration, the delta push and the
    /// height setup, because each of these touches uiconnection.
    /// </summary>
    internal void SetData(zendaZa.ixderen.PointDataFunctions.IBaseModulePointEditInterface pointedit)
    {
      EstablishConnection();
      ixderen.PointDataFunctions.baseModulePointEditBaseClass.SetPointEditInterface(pointedit);
      IF_RegisterKeys();

      xctrlPunktwerteAuswahl.RedrawTemp += xctrlPunktwerteAuswahl1_RedrawTemp;
      // The fresh connection takes over the offset the editor still shows.
      textEdit_DELTAZ_EditValueChanged(null, EventArgs.Empty);
      // Filling the combo leaves nothing selected, so the following SetConstructionData falls into
      // the ByInput/height 0 branch unless the combo text parses as a number.
      SetDataHeightSelection();
      SetConstructionData();
    }

    /// <summary>
    /// Item order sets the index that SetCurrentHeightMode receives: 0 for direct input, 1 for the
    /// table entry, 2 and higher for the horizons in GetHorizonList order.
    /// </summary>
    private void SetDataHeightSelection()
    {     
      comboBoxEdit_MODUS_HOEHE.Properties.Items.Clear();
      comboBoxEdit_MODUS_HOEHE.Properties.Items.AddRange(new object[] { "direkte Eingabe", "aus Tabelle (Y-Achse Station)" });
        foreach (var horizon in bridaVik.dgmModuleInterface._Instance.GetHorizonList())
        {
          comboBoxEdit_MODUS_HOEHE.Properties.Items.Add(horizon);
        }
      comboBoxEdit_MODUS_HOEHE.SelectedIndex = -1;
    }

    /// <summary>
    /// Escape is unregistered while the engine selects points and registered again after the call
    /// returns; while it is unregistered, PreFilterMessage also lets right clicks through.
    /// </summary>
    private void but_PunkteWaehlen_Click(object sender, EventArgs e)
    {
      ghk.Unregister();

      uiconnection.SelectRefPoints();
      ghk.Register();
    }

    private void xctrlPunktwerteAuswahl1_RedrawTemp(object objSender, EventArgs e)
    {
      uiconnection.DrawCurrentData();
    }

    /// <summary>
    /// Both distances are parsed before the checks, but they reach the engine only when both
    /// reference points are shown.
    /// </summary>
    private void but_Calc_Click(object sender, EventArgs e)
    {
      double distance1 = talneRa.formatTool.ParseValue(textEditP1Abstand.Text);
      double distance2 = talneRa.formatTool.ParseValue(textEditP2Abstand.Text);

      // The X label serves as the marker for a chosen point, because only DisplayBasePointData
      // writes it; with just point 1 chosen, the second message appears and nothing is computed.
      if (labelControlP1X.Text == "")
      {
        var result = MessageBox.Show("Es muss ein erster bekannter Punkt ausgewählt werden.", "Achtung");
        return;
      }

      if (labelControlP2X.Text == "")
      {
        var result = MessageBox.Show("Es muss ein zweiter bekannter Punkt ausgewählt werden.", "Achtung");
        return;
      }

      ghk.Unregister();
      uiconnection.findPointByCut(distance1,distance2);
      ghk.Register();
    }

    /// <summary>
    /// The point code is copied from the selection control before AddNewPoint. The point store and
    /// the selection control are reloaded afterwards so they reflect the added point.
    /// </summary>
    private void but_PunktAbsetzen_Click(object sender, EventArgs e)
    {
      uiconnection.UseCustomPointNumber = true;      
      SetCurrentPointcode();

      uiconnection.AddNewPoint();
      xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
      xctrlPunktwerteAuswahl.refreshData();
    }

    public void SetCurrentPointcode()
    {
      uiconnection.CurrentPointCode = xctrlPunktwerteAuswahl.GetCurrentPointcode();
    }

    /// <summary>
    /// A null argument leaves that point's labels as they were; values are shown with three
    /// decimals, e.g. 1234.5 becomes 1234.500 in the current culture's format.
    /// </summary>
    public void DisplayBasePointData(solsaBex.InterfacePointBase point1, solsaBex.InterfacePointBase point2)
    {
      if (point1 != null)
      {
        labelControlP1X.Text = string.Format("{0:F3}", point1.X);
        labelControlP1Y.Text = string.Format("{0:F3}", point1.Y);
        labelControlP1Z.Text = string.Format("{0:F3}", point1.Z);
      }
      if (point2 != null)
      {
        labelControlP2X.Text = string.Format("{0:F3}", point2.X);
        labelControlP2Y.Text = string.Format("{0:F3}", point2.Y);
        labelControlP2Z.Text = string.Format("{0:F3}", point2.Z);
      }
    }

    /// <summary>
    /// Z is taken from zValue, not from cutPoint.Z, so the shown height follows the engine's height
    /// mode.
    /// </summary>
    public void DisplayCutPointData(solsaBex.InterfacePointBase cutPoint, double zValue)
    {
      if (cutPoint != null)
      {
        
        lbl_CutPoint_X.Text = string.Format("{0:F3}", cutPoint.X);
        lbl_CutPoint_Y.Text = string.Format("{0:F3}", cutPoint.Y);
        lbl_CutPoint_Z.Text = string.Format("{0:F3}", zValue);
      }   
    }

    /// <summary>
    /// Three cases: text that parses as a number (e.g. typed "12.5") gives ByInput with 12.5. No
    /// selection and no number gives ByInput with 0. Otherwise the selected index decides the mode
    /// in the engine.
    /// </summary>
    private void SetConstructionData()
    {
      double doubleHeightValue = 0;
      if (double.TryParse(comboBoxEdit_MODUS_HOEHE.Text, out doubleHeightValue))
      {
        uiconnection.CurrentHeightMode = ixderen.PointDataFunctions.baseModulePointEditCutArc.ZModeDef.ByInput;
        uiconnection.CurrentHeightValue = doubleHeightValue;
      }
      else
      {
        if (comboBoxEdit_MODUS_HOEHE.SelectedIndex < 0)
        {
          uiconnection.CurrentHeightMode = ixderen.PointDataFunctions.baseModulePointEditCutArc.ZModeDef.ByInput;
          uiconnection.CurrentHeightValue = 0;
        }
        else
        {
          uiconnection.SetCurrentHeightMode(comboBoxEdit_MODUS_HOEHE.SelectedIndex);
        }
      }
      // The delta row is shown only in horizon mode, and the selected item is then cast to a
      // horizon, which matches only items added after the two fixed entries.
      if (uiconnection.CurrentHeightMode == ixderen.PointDataFunctions.baseModulePointEditCutArc.ZModeDef.ByHorizon)
      {        
        uiconnection.Horizon = (bridaVik.DataStructures.dgmHorizon)comboBoxEdit_MODUS_HOEHE.SelectedItem;
        lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
      }
      else
      {
        lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      }

      // Recomputes the height after every mode change so the shown Z follows the combo at once.
      uiconnection.refreshHeight();
    }


    private void comboBoxEdit_MODUS_HOEHE_EditValueChanged(object sender, EventArgs e)
    {
      SetConstructionData();
    }

    /// <summary>
    /// Also called with a null sender from SetData, so a new engine takes the delta currently in
    /// the editor even before horizon mode shows that editor.
    /// </summary>
    private void textEdit_DELTAZ_EditValueChanged(object sender, EventArgs e)
    {
      uiconnection.CurrentDeltaZ = talneRa.formatTool.ParseValue(textEdit_DELTAZ.Text);
      uiconnection.refreshHeight();
    }

    /// <summary>
    /// Both the hotkey message and a filtered right click end here and clear the main form's dock
    /// panel.
    /// </summary>
    private void HandleHotkey()
    {
      MainForm._Instance.clearControlsDockPanel(false);
    }

    protected override void WndProc(ref Message m)
    {
      if (m.Msg == 0x0312) // WM_HOTKEY
      {
        HandleHotkey();
      }
      base.WndProc(ref m);
    }

    /// <summary>
    /// Registered application-wide, so a right button press anywhere in this message loop clears
    /// the panel and is swallowed, but only while ghk reports itself registered.
    /// </summary>
    public bool PreFilterMessage(ref Message m)
    {
      if (m.Msg == 0x0204) // WM_RBUTTONDOWN
      {
        if (ghk._Registered)
        {
          HandleHotkey();
          return true; // messages has been filtered
        }
      }
      return false; // for TranslateMessage call next
    }

    /// <summary>
    /// Created by IF_RegisterKeys; null until SetData has run.
    /// </summary>
    KeyHandler ghk;

    /// <summary>
    /// Removing the control from its parent is what releases the key and filter registrations.
    /// </summary>
    private void xctrlPunktkonstruktionAusBogenschnitt_ParentChanged(object sender, EventArgs e)
    {
      if (Parent == null)
        IF_ClearKeyRegistration();
    }

    /// <summary>
    /// Undoes IF_RegisterKeys and also clears the engine's drawing; it dereferences uiconnection
    /// and ghk, so it needs a prior SetData.
    /// </summary>
    public void IF_ClearKeyRegistration()
    {
      uiconnection.ClearDrawing();

      bool isRegistered = ghk.Unregister();

      Application.RemoveMessageFilter(this);
    }

    #region Interface

    /// <summary>
    /// Each call adds this control as a message filter and creates a new Escape handler.
    /// </summary>
    public void IF_RegisterKeys()
    {
      Application.AddMessageFilter(this);
      ghk = new KeyHandler(Keys.Escape, this);
      bool isRegistered = ghk.Register();
    }

    #endregion

    /// <summary>
    /// Makes the current point group the construction group before the selection control loads,
    /// then enables group selection as the base class decides.
    /// </summary>
    public void IPrepareControlForDockPanel()
    {
      caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.SetCurrentPointGroupAsConstructionGroup();
      xctrlPunktwerteAuswahl.loadData();      
      xctrlPunktwerteAuswahl.AllowToChangePointNumber = true;
      xctrlPunktwerteAuswahl.enablePointgroup(ixderen.PointDataFunctions.baseModulePointEditBaseClass.EnablePointgroupSelection());
    }

    /// <summary>
    /// On close, the project's complete node set is refreshed.
    /// </summary>
    public void ICallControlEventFormClose()
    {
      caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
    }

    #region Designer

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraLayout.LayoutControlItem lc_but_Calc;
    private DevExpress.XtraEditors.SimpleButton but_PunktAbsetzen;
    private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktAbsetzen;
    private DevExpress.XtraEditors.SimpleButton but_PunkteWaehlen;
    private DevExpress.XtraLayout.LayoutControlItem lc_but_PunkteWaehlen;
    private DevExpress.XtraEditors.TextEdit textEditP2Abstand;
    private DevExpress.XtraEditors.TextEdit textEditP1Abstand;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraLayout.LayoutControlItem lc_textEditP1Abstand;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    private DevExpress.XtraLayout.LayoutControlItem lc_textEditP2Abstand;
    public DevExpress.XtraEditors.SimpleButton but_Calc;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MODUS_HOEHE;
    private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_MODUS_HOEHE;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemX;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemY;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemZ;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKoordinaten;
    private DevExpress.XtraEditors.LabelControl labelControlP1X;
    private DevExpress.XtraLayout.LayoutControlItem lc_labelControlP1X;
    private DevExpress.XtraEditors.LabelControl labelControlP1Z;
    private DevExpress.XtraEditors.LabelControl labelControlP1Y;
    private DevExpress.XtraLayout.LayoutControlItem lc_labelControlP1Y;
    private DevExpress.XtraLayout.LayoutControlItem lc_labelControlP1Z;
    private DevExpress.XtraEditors.LabelControl labelControlP2Z;
    private DevExpress.XtraEditors.LabelControl labelControlP2Y;
    private DevExpress.XtraEditors.LabelControl labelControlP2X;
    private DevExpress.XtraLayout.LayoutControlItem lc_labelControlP2X;
    private DevExpress.XtraLayout.LayoutControlItem lc_labelControlP2Y;
    private DevExpress.XtraLayout.LayoutControlItem lc_labelControlP2Z;
    private xctrlPunktwerteAuswahl xctrlPunktwerteAuswahl;
    private DevExpress.XtraLayout.LayoutControlItem lc_xctrlPunktwerteAuswahl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraEditors.LabelControl lbl_CutPoint_Z;
    private DevExpress.XtraEditors.LabelControl lbl_CutPoint_Y;
    private DevExpress.XtraEditors.LabelControl lbl_CutPoint_X;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
    private DevExpress.XtraLayout.LayoutControlItem lc_lbl_CutPoint_X;
    private DevExpress.XtraLayout.LayoutControlItem lc_lbl_CutPoint_Y;
    private DevExpress.XtraLayout.LayoutControlItem lc_lbl_CutPoint_Z;
    private DevExpress.XtraEditors.LabelControl labelControl_DELTAZ_UNIT;
    private DevExpress.XtraEditors.TextEdit textEdit_DELTAZ;
    private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_DELTAZ;
    private DevExpress.XtraLayout.LayoutControlItem lc_labelControl_DELTAZ_UNIT;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.labelControl_DELTAZ_UNIT = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_DELTAZ = new DevExpress.XtraEditors.TextEdit();
      this.lbl_CutPoint_Z = new DevExpress.XtraEditors.LabelControl();
      this.lbl_CutPoint_Y = new DevExpress.XtraEditors.LabelControl();
      this.lbl_CutPoint_X = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.xctrlPunktwerteAuswahl = new xctrlPunktwerteAuswahl();
      this.labelControlP2Z = new DevExpress.XtraEditors.LabelControl();
      this.labelControlP2Y = new DevExpress.XtraEditors.LabelControl();
      this.labelControlP2X = new DevExpress.XtraEditors.LabelControl();
      this.labelControlP1Z = new DevExpress.XtraEditors.LabelControl();
      this.labelControlP1Y = new DevExpress.XtraEditors.LabelControl();
      this.labelControlP1X = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxEdit_MODUS_HOEHE = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEditP2Abstand = new DevExpress.XtraEditors.TextEdit();
      this.textEditP1Abstand = new DevExpress.XtraEditors.TextEdit();
      this.but_PunkteWaehlen = new DevExpress.XtraEditors.SimpleButton();
      this.but_PunktAbsetzen = new DevExpress.XtraEditors.SimpleButton();
      this.but_Calc = new DevExpress.XtraEditors.SimpleButton();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lc_labelControlP1X = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_labelControlP1Y = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_labelControlP1Z = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lc_labelControlP2X = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_labelControlP2Y = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_labelControlP2Z = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lc_lbl_CutPoint_X = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_lbl_CutPoint_Y = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_lbl_CutPoint_Z = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lc_but_PunkteWaehlen = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_textEditP1Abstand = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_textEditP2Abstand = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_but_Calc = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_comboBoxEdit_MODUS_HOEHE = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_but_PunktAbsetzen = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_textEdit_DELTAZ = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_labelControl_DELTAZ_UNIT = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemX = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemY = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemZ = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroupKoordinaten = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lc_xctrlPunktwerteAuswahl1 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MODUS_HOEHE.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditP2Abstand.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditP1Abstand.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlP1X)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlP1Y)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlP1Z)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlP2X)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlP2Y)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlP2Z)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_CutPoint_X)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_CutPoint_Y)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_CutPoint_Z)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunkteWaehlen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEditP1Abstand)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEditP2Abstand)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_Calc)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_MODUS_HOEHE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_DELTAZ)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemX)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemY)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZ)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKoordinaten)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.AllowCustomization = false;
      this.layoutControl1.Controls.Add(this.labelControl_DELTAZ_UNIT);
      this.layoutControl1.Controls.Add(this.textEdit_DELTAZ);
      this.layoutControl1.Controls.Add(this.lbl_CutPoint_Z);
      this.layoutControl1.Controls.Add(this.lbl_CutPoint_Y);
      this.layoutControl1.Controls.Add(this.lbl_CutPoint_X);
      this.layoutControl1.Controls.Add(this.labelControl2);
      this.layoutControl1.Controls.Add(this.labelControl1);
      this.layoutControl1.Controls.Add(this.xctrlPunktwerteAuswahl);
      this.layoutControl1.Controls.Add(this.labelControlP2Z);
      this.layoutControl1.Controls.Add(this.labelControlP2Y);
      this.layoutControl1.Controls.Add(this.labelControlP2X);
      this.layoutControl1.Controls.Add(this.labelControlP1Z);
      this.layoutControl1.Controls.Add(this.labelControlP1Y);
      this.layoutControl1.Controls.Add(this.labelControlP1X);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_MODUS_HOEHE);
      this.layoutControl1.Controls.Add(this.textEditP2Abstand);
      this.layoutControl1.Controls.Add(this.textEditP1Abstand);
      this.layoutControl1.Controls.Add(this.but_PunkteWaehlen);
      this.layoutControl1.Controls.Add(this.but_PunktAbsetzen);
      this.layoutControl1.Controls.Add(this.but_Calc);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-994, 520, 812, 500);
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new System.Drawing.Size(389, 816);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // labelControl_DELTAZ_UNIT
      // 
      this.labelControl_DELTAZ_UNIT.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelControl_DELTAZ_UNIT.Appearance.Options.UseFont = true;
      this.labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(353, 194);
      this.labelControl_DELTAZ_UNIT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.labelControl_DELTAZ_UNIT.Name = "labelControl_DELTAZ_UNIT";
      this.labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(22, 27);
      this.labelControl_DELTAZ_UNIT.StyleController = this.layoutControl1;
      this.labelControl_DELTAZ_UNIT.TabIndex = 40;
      this.labelControl_DELTAZ_UNIT.Text = "m";
      // 
      // textEdit_DELTAZ
      // 
      this.textEdit_DELTAZ.EditValue = "0";
      this.textEdit_DELTAZ.Location = new System.Drawing.Point(152, 194);
      this.textEdit_DELTAZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.textEdit_DELTAZ.Name = "textEdit_DELTAZ";
      this.textEdit_DELTAZ.Properties.AutoHeight = false;
      this.textEdit_DELTAZ.Size = new System.Drawing.Size(197, 27);
      this.textEdit_DELTAZ.StyleController = this.layoutControl1;
      this.textEdit_DELTAZ.TabIndex = 39;
      this.textEdit_DELTAZ.EditValueChanged += new System.EventHandler(this.textEdit_DELTAZ_EditValueChanged);
      // 
      // lbl_CutPoint_Z
      // 
      this.lbl_CutPoint_Z.Appearance.Options.UseTextOptions = true;
      this.lbl_CutPoint_Z.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl_CutPoint_Z.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lbl_CutPoint_Z.Location = new System.Drawing.Point(107, 706);
      this.lbl_CutPoint_Z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.lbl_CutPoint_Z.Name = "lbl_CutPoint_Z";
      this.lbl_CutPoint_Z.Size = new System.Drawing.Size(256, 16);
      this.lbl_CutPoint_Z.StyleController = this.layoutControl1;
      this.lbl_CutPoint_Z.TabIndex = 38;
      this.lbl_CutPoint_Z.Text = "";
      // 
      // lbl_CutPoint_Y
      // 
      this.lbl_CutPoint_Y.Appearance.Options.UseTextOptions = true;
      this.lbl_CutPoint_Y.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl_CutPoint_Y.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lbl_CutPoint_Y.Location = new System.Drawing.Point(107, 686);
      this.lbl_CutPoint_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.lbl_CutPoint_Y.Name = "lbl_CutPoint_Y";
      this.lbl_CutPoint_Y.Size = new System.Drawing.Size(256, 16);
      this.lbl_CutPoint_Y.StyleController = this.layoutControl1;
      this.lbl_CutPoint_Y.TabIndex = 37;
      this.lbl_CutPoint_Y.Text = "";
      // 
      // lbl_CutPoint_X
      // 
      this.lbl_CutPoint_X.Appearance.Options.UseTextOptions = true;
      this.lbl_CutPoint_X.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl_CutPoint_X.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lbl_CutPoint_X.Location = new System.Drawing.Point(107, 666);
      this.lbl_CutPoint_X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.lbl_CutPoint_X.Name = "lbl_CutPoint_X";
      this.lbl_CutPoint_X.Size = new System.Drawing.Size(256, 16);
      this.lbl_CutPoint_X.StyleController = this.layoutControl1;
      this.lbl_CutPoint_X.TabIndex = 36;
      this.lbl_CutPoint_X.Text = "";
      // 
      // labelControl2
      // 
      this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelControl2.Appearance.Options.UseFont = true;
      this.labelControl2.Location = new System.Drawing.Point(353, 101);
      this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(22, 27);
      this.labelControl2.StyleController = this.layoutControl1;
      this.labelControl2.TabIndex = 35;
      this.labelControl2.Text = "m";
      // 
      // labelControl1
      // 
      this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelControl1.Appearance.Options.UseFont = true;
      this.labelControl1.Location = new System.Drawing.Point(353, 70);
      this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(22, 27);
      this.labelControl1.StyleController = this.layoutControl1;
      this.labelControl1.TabIndex = 34;
      this.labelControl1.Text = "m";
      // 
      // xctrlPunktwerteAuswahl
      // 
      this.xctrlPunktwerteAuswahl.Location = new System.Drawing.Point(12, 225);
      this.xctrlPunktwerteAuswahl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
      this.xctrlPunktwerteAuswahl.Name = "xctrlPunktwerteAuswahl";
      this.xctrlPunktwerteAuswahl.Size = new System.Drawing.Size(365, 102);
      this.xctrlPunktwerteAuswahl.TabIndex = 33;
      // 
      // labelControlP2Z
      // 
      this.labelControlP2Z.Appearance.Options.UseTextOptions = true;
      this.labelControlP2Z.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.labelControlP2Z.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlP2Z.Location = new System.Drawing.Point(107, 596);
      this.labelControlP2Z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.labelControlP2Z.Name = "labelControlP2Z";
      this.labelControlP2Z.Size = new System.Drawing.Size(256, 16);
      this.labelControlP2Z.StyleController = this.layoutControl1;
      this.labelControlP2Z.TabIndex = 32;
      this.labelControlP2Z.Text = "";
      // 
      // labelControlP2Y
      // 
      this.labelControlP2Y.Appearance.Options.UseTextOptions = true;
      this.labelControlP2Y.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.labelControlP2Y.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlP2Y.Location = new System.Drawing.Point(107, 576);
      this.labelControlP2Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.labelControlP2Y.Name = "labelControlP2Y";
      this.labelControlP2Y.Size = new System.Drawing.Size(256, 16);
      this.labelControlP2Y.StyleController = this.layoutControl1;
      this.labelControlP2Y.TabIndex = 31;
      this.labelControlP2Y.Text = "";
      // 
      // labelControlP2X
      // 
      this.labelControlP2X.Appearance.Options.UseTextOptions = true;
      this.labelControlP2X.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.labelControlP2X.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlP2X.Location = new System.Drawing.Point(107, 556);
      this.labelControlP2X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.labelControlP2X.Name = "labelControlP2X";
      this.labelControlP2X.Size = new System.Drawing.Size(256, 16);
      this.labelControlP2X.StyleController = this.layoutControl1;
      this.labelControlP2X.TabIndex = 30;
      this.labelControlP2X.Text = "";
      // 
      // labelControlP1Z
      // 
      this.labelControlP1Z.Appearance.Options.UseTextOptions = true;
      this.labelControlP1Z.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.labelControlP1Z.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlP1Z.Location = new System.Drawing.Point(107, 486);
      this.labelControlP1Z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.labelControlP1Z.Name = "labelControlP1Z";
      this.labelControlP1Z.Size = new System.Drawing.Size(256, 16);
      this.labelControlP1Z.StyleController = this.layoutControl1;
      this.labelControlP1Z.TabIndex = 28;
      this.labelControlP1Z.Text = "";
      // 
      // labelControlP1Y
      // 
      this.labelControlP1Y.Appearance.Options.UseTextOptions = true;
      this.labelControlP1Y.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.labelControlP1Y.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlP1Y.Location = new System.Drawing.Point(107, 466);
      this.labelControlP1Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.labelControlP1Y.Name = "labelControlP1Y";
      this.labelControlP1Y.Size = new System.Drawing.Size(256, 16);
      this.labelControlP1Y.StyleController = this.layoutControl1;
      this.labelControlP1Y.TabIndex = 27;
      this.labelControlP1Y.Text = "";
      // 
      // labelControlP1X
      // 
      this.labelControlP1X.Appearance.Options.UseTextOptions = true;
      this.labelControlP1X.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.labelControlP1X.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlP1X.Location = new System.Drawing.Point(107, 446);
      this.labelControlP1X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.labelControlP1X.Name = "labelControlP1X";
      this.labelControlP1X.Size = new System.Drawing.Size(256, 16);
      this.labelControlP1X.StyleController = this.layoutControl1;
      this.labelControlP1X.TabIndex = 26;
      this.labelControlP1X.Text = "";
      // 
      // comboBoxEdit_MODUS_HOEHE
      // 
      this.comboBoxEdit_MODUS_HOEHE.EditValue = "";
      this.comboBoxEdit_MODUS_HOEHE.Location = new System.Drawing.Point(153, 163);
      this.comboBoxEdit_MODUS_HOEHE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.comboBoxEdit_MODUS_HOEHE.Name = "comboBoxEdit_MODUS_HOEHE";
      this.comboBoxEdit_MODUS_HOEHE.Properties.AutoHeight = false;
      this.comboBoxEdit_MODUS_HOEHE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_MODUS_HOEHE.Size = new System.Drawing.Size(222, 27);
      this.comboBoxEdit_MODUS_HOEHE.StyleController = this.layoutControl1;
      this.comboBoxEdit_MODUS_HOEHE.TabIndex = 24;
      this.comboBoxEdit_MODUS_HOEHE.EditValueChanged += new System.EventHandler(this.comboBoxEdit_MODUS_HOEHE_EditValueChanged);
      // 
      // textEditP2Abstand
      // 
      this.textEditP2Abstand.EditValue = "";
      this.textEditP2Abstand.Location = new System.Drawing.Point(155, 101);
      this.textEditP2Abstand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.textEditP2Abstand.Name = "textEditP2Abstand";
      this.textEditP2Abstand.Properties.AutoHeight = false;
      this.textEditP2Abstand.Size = new System.Drawing.Size(194, 27);
      this.textEditP2Abstand.StyleController = this.layoutControl1;
      this.textEditP2Abstand.TabIndex = 23;
      // 
      // textEditP1Abstand
      // 
      this.textEditP1Abstand.EditValue = "";
      this.textEditP1Abstand.Location = new System.Drawing.Point(155, 70);
      this.textEditP1Abstand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.textEditP1Abstand.Name = "textEditP1Abstand";
      this.textEditP1Abstand.Properties.AutoHeight = false;
      this.textEditP1Abstand.Size = new System.Drawing.Size(194, 27);
      this.textEditP1Abstand.StyleController = this.layoutControl1;
      this.textEditP1Abstand.TabIndex = 19;
      // 
      // but_PunkteWaehlen
      // 
      this.but_PunkteWaehlen.Location = new System.Drawing.Point(14, 39);
      this.but_PunkteWaehlen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.but_PunkteWaehlen.Name = "but_PunkteWaehlen";
      this.but_PunkteWaehlen.Size = new System.Drawing.Size(361, 27);
      this.but_PunkteWaehlen.StyleController = this.layoutControl1;
      this.but_PunkteWaehlen.TabIndex = 16;
      this.but_PunkteWaehlen.Text = "Punkte wählen";
      this.but_PunkteWaehlen.Click += new System.EventHandler(this.but_PunkteWaehlen_Click);
      // 
      // but_PunktAbsetzen
      // 
      this.but_PunktAbsetzen.Location = new System.Drawing.Point(14, 331);
      this.but_PunktAbsetzen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.but_PunktAbsetzen.Name = "but_PunktAbsetzen";
      this.but_PunktAbsetzen.Size = new System.Drawing.Size(361, 27);
      this.but_PunktAbsetzen.StyleController = this.layoutControl1;
      this.but_PunktAbsetzen.TabIndex = 15;
      this.but_PunktAbsetzen.Text = "Punkt absetzen";
      this.but_PunktAbsetzen.Click += new System.EventHandler(this.but_PunktAbsetzen_Click);
      // 
      // but_Calc
      // 
      this.but_Calc.Location = new System.Drawing.Point(14, 132);
      this.but_Calc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.but_Calc.Name = "but_Calc";
      this.but_Calc.Size = new System.Drawing.Size(361, 27);
      this.but_Calc.StyleController = this.layoutControl1;
      this.but_Calc.TabIndex = 14;
      this.but_Calc.Text = "Berechnen";
      this.but_Calc.Click += new System.EventHandler(this.but_Calc_Click);
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4,
            this.emptySpaceItem2,
            this.layoutControlGroup5});
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlGroup1.Size = new System.Drawing.Size(389, 816);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlGroup4
      // 
      this.layoutControlGroup4.CustomizationFormText = "Koordinaten";
      this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup6});
      this.layoutControlGroup4.Location = new System.Drawing.Point(0, 369);
      this.layoutControlGroup4.Name = "layoutControlGroup4";
      this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
      this.layoutControlGroup4.Size = new System.Drawing.Size(387, 376);
      this.layoutControlGroup4.Text = "Koordinaten";
      // 
      // layoutControlGroup2
      // 
      this.layoutControlGroup2.CustomizationFormText = "Punkt 1";
      this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_labelControlP1X,
            this.lc_labelControlP1Y,
            this.lc_labelControlP1Z});
      this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup2.Name = "layoutControlGroup2";
      this.layoutControlGroup2.Size = new System.Drawing.Size(365, 110);
      this.layoutControlGroup2.Text = "Punkt 1";
      // 
      // lc_labelControlP1X
      // 
      this.lc_labelControlP1X.Control = this.labelControlP1X;
      this.lc_labelControlP1X.CustomizationFormText = "X";
      this.lc_labelControlP1X.Location = new System.Drawing.Point(0, 0);
      this.lc_labelControlP1X.Name = "lc_labelControlP1X";
      this.lc_labelControlP1X.Size = new System.Drawing.Size(341, 20);
      this.lc_labelControlP1X.Text = "X";
      this.lc_labelControlP1X.TextSize = new System.Drawing.Size(69, 16);
      // 
      // lc_labelControlP1Y
      // 
      this.lc_labelControlP1Y.Control = this.labelControlP1Y;
      this.lc_labelControlP1Y.CustomizationFormText = "Y";
      this.lc_labelControlP1Y.Location = new System.Drawing.Point(0, 20);
      this.lc_labelControlP1Y.Name = "lc_labelControlP1Y";
      this.lc_labelControlP1Y.Size = new System.Drawing.Size(341, 20);
      this.lc_labelControlP1Y.Text = "Y";
      this.lc_labelControlP1Y.TextSize = new System.Drawing.Size(69, 16);
      // 
      // lc_labelControlP1Z
      // 
      this.lc_labelControlP1Z.Control = this.labelControlP1Z;
      this.lc_labelControlP1Z.CustomizationFormText = "Z";
      this.lc_labelControlP1Z.Location = new System.Drawing.Point(0, 40);
      this.lc_labelControlP1Z.Name = "lc_labelControlP1Z";
      this.lc_labelControlP1Z.Size = new System.Drawing.Size(341, 20);
      this.lc_labelControlP1Z.Text = "Z";
      this.lc_labelControlP1Z.TextSize = new System.Drawing.Size(69, 16);
      // 
      // layoutControlGroup3
      // 
      this.layoutControlGroup3.CustomizationFormText = "Punkt 2";
      this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_labelControlP2X,
            this.lc_labelControlP2Y,
            this.lc_labelControlP2Z});
      this.layoutControlGroup3.Location = new System.Drawing.Point(0, 110);
      this.layoutControlGroup3.Name = "layoutControlGroup3";
      this.layoutControlGroup3.Size = new System.Drawing.Size(365, 110);
      this.layoutControlGroup3.Text = "Punkt 2";
      // 
      // lc_labelControlP2X
      // 
      this.lc_labelControlP2X.Control = this.labelControlP2X;
      this.lc_labelControlP2X.CustomizationFormText = "X";
      this.lc_labelControlP2X.Location = new System.Drawing.Point(0, 0);
      this.lc_labelControlP2X.Name = "lc_labelControlP2X";
      this.lc_labelControlP2X.Size = new System.Drawing.Size(341, 20);
      this.lc_labelControlP2X.Text = "X";
      this.lc_labelControlP2X.TextSize = new System.Drawing.Size(69, 16);
      // 
      // lc_labelControlP2Y
      // 
      this.lc_labelControlP2Y.Control = this.labelControlP2Y;
      this.lc_labelControlP2Y.CustomizationFormText = "Y";
      this.lc_labelControlP2Y.Location = new System.Drawing.Point(0, 20);
      this.lc_labelControlP2Y.Name = "lc_labelControlP2Y";
      this.lc_labelControlP2Y.Size = new System.Drawing.Size(341, 20);
      this.lc_labelControlP2Y.Text = "Y";
      this.lc_labelControlP2Y.TextSize = new System.Drawing.Size(69, 16);
      // 
      // lc_labelControlP2Z
      // 
      this.lc_labelControlP2Z.Control = this.labelControlP2Z;
      this.lc_labelControlP2Z.CustomizationFormText = "Z";
      this.lc_labelControlP2Z.Location = new System.Drawing.Point(0, 40);
      this.lc_labelControlP2Z.Name = "lc_labelControlP2Z";
      this.lc_labelControlP2Z.Size = new System.Drawing.Size(341, 20);
      this.lc_labelControlP2Z.Text = "Z";
      this.lc_labelControlP2Z.TextSize = new System.Drawing.Size(69, 16);
      // 
      // layoutControlGroup6
      // 
      this.layoutControlGroup6.CustomizationFormText = "Schnittpunkt";
      this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_lbl_CutPoint_X,
            this.lc_lbl_CutPoint_Y,
            this.lc_lbl_CutPoint_Z});
      this.layoutControlGroup6.Location = new System.Drawing.Point(0, 220);
      this.layoutControlGroup6.Name = "layoutControlGroup6";
      this.layoutControlGroup6.Size = new System.Drawing.Size(365, 110);
      this.layoutControlGroup6.Text = "Schnittpunkt";
      // 
      // lc_lbl_CutPoint_X
      // 
      this.lc_lbl_CutPoint_X.Control = this.lbl_CutPoint_X;
      this.lc_lbl_CutPoint_X.CustomizationFormText = "X";
      this.lc_lbl_CutPoint_X.Location = new System.Drawing.Point(0, 0);
      this.lc_lbl_CutPoint_X.Name = "lc_lbl_CutPoint_X";
      this.lc_lbl_CutPoint_X.Size = new System.Drawing.Size(341, 20);
      this.lc_lbl_CutPoint_X.Text = "X";
      this.lc_lbl_CutPoint_X.TextSize = new System.Drawing.Size(69, 16);
      // 
      // lc_lbl_CutPoint_Y
      // 
      this.lc_lbl_CutPoint_Y.Control = this.lbl_CutPoint_Y;
      this.lc_lbl_CutPoint_Y.CustomizationFormText = "Y";
      this.lc_lbl_CutPoint_Y.Location = new System.Drawing.Point(0, 20);
      this.lc_lbl_CutPoint_Y.Name = "lc_lbl_CutPoint_Y";
      this.lc_lbl_CutPoint_Y.Size = new System.Drawing.Size(341, 20);
      this.lc_lbl_CutPoint_Y.Text = "Y";
      this.lc_lbl_CutPoint_Y.TextSize = new System.Drawing.Size(69, 16);
      // 
      // lc_lbl_CutPoint_Z
      // 
      this.lc_lbl_CutPoint_Z.Control = this.lbl_CutPoint_Z;
      this.lc_lbl_CutPoint_Z.CustomizationFormText = "Z";
      this.lc_lbl_CutPoint_Z.Location = new System.Drawing.Point(0, 40);
      this.lc_lbl_CutPoint_Z.Name = "lc_lbl_CutPoint_Z";
      this.lc_lbl_CutPoint_Z.Size = new System.Drawing.Size(341, 20);
      this.lc_lbl_CutPoint_Z.Text = "Z";
      this.lc_lbl_CutPoint_Z.TextSize = new System.Drawing.Size(69, 16);
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
      this.emptySpaceItem2.Location = new System.Drawing.Point(0, 745);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(387, 69);
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlGroup5
      // 
      this.layoutControlGroup5.CustomizationFormText = "Bogenschnitt";
      this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_but_PunkteWaehlen,
            this.lc_textEditP1Abstand,
            this.lc_textEditP2Abstand,
            this.lc_but_Calc,
            this.lc_comboBoxEdit_MODUS_HOEHE,
            this.lc_xctrlPunktwerteAuswahl1,
            this.lc_but_PunktAbsetzen,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.lc_textEdit_DELTAZ,
            this.lc_labelControl_DELTAZ_UNIT});
      this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup5.Name = "layoutControlGroup5";
      this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
      this.layoutControlGroup5.Size = new System.Drawing.Size(387, 369);
      this.layoutControlGroup5.Text = "Bogenschnitt";
      // 
      // lc_but_PunkteWaehlen
      // 
      this.lc_but_PunkteWaehlen.Control = this.but_PunkteWaehlen;
      this.lc_but_PunkteWaehlen.CustomizationFormText = "Punkte wählen";
      this.lc_but_PunkteWaehlen.Location = new System.Drawing.Point(0, 0);
      this.lc_but_PunkteWaehlen.MaxSize = new System.Drawing.Size(0, 31);
      this.lc_but_PunkteWaehlen.MinSize = new System.Drawing.Size(134, 31);
      this.lc_but_PunkteWaehlen.Name = "lc_but_PunkteWaehlen";
      this.lc_but_PunkteWaehlen.Size = new System.Drawing.Size(365, 31);
      this.lc_but_PunkteWaehlen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_but_PunkteWaehlen.TextSize = new System.Drawing.Size(0, 0);
      this.lc_but_PunkteWaehlen.TextVisible = false;
      // 
      // lc_textEditP1Abstand
      // 
      this.lc_textEditP1Abstand.Control = this.textEditP1Abstand;
      this.lc_textEditP1Abstand.CustomizationFormText = "Abstand";
      this.lc_textEditP1Abstand.Location = new System.Drawing.Point(0, 31);
      this.lc_textEditP1Abstand.MaxSize = new System.Drawing.Size(0, 31);
      this.lc_textEditP1Abstand.MinSize = new System.Drawing.Size(207, 31);
      this.lc_textEditP1Abstand.Name = "lc_textEditP1Abstand";
      this.lc_textEditP1Abstand.Size = new System.Drawing.Size(339, 31);
      this.lc_textEditP1Abstand.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_textEditP1Abstand.Text = "Abstand zu Punkt 1";
      this.lc_textEditP1Abstand.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.lc_textEditP1Abstand.TextSize = new System.Drawing.Size(127, 16);
      this.lc_textEditP1Abstand.TextToControlDistance = 14;
      // 
      // lc_textEditP2Abstand
      // 
      this.lc_textEditP2Abstand.Control = this.textEditP2Abstand;
      this.lc_textEditP2Abstand.CustomizationFormText = "Abstand";
      this.lc_textEditP2Abstand.Location = new System.Drawing.Point(0, 62);
      this.lc_textEditP2Abstand.MaxSize = new System.Drawing.Size(0, 31);
      this.lc_textEditP2Abstand.MinSize = new System.Drawing.Size(207, 31);
      this.lc_textEditP2Abstand.Name = "lc_textEditP2Abstand";
      this.lc_textEditP2Abstand.Size = new System.Drawing.Size(339, 31);
      this.lc_textEditP2Abstand.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_textEditP2Abstand.Text = "Abstand zu Punkt 2";
      this.lc_textEditP2Abstand.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.lc_textEditP2Abstand.TextSize = new System.Drawing.Size(127, 16);
      this.lc_textEditP2Abstand.TextToControlDistance = 14;
      // 
      // lc_but_Calc
      // 
      this.lc_but_Calc.Control = this.but_Calc;
      this.lc_but_Calc.CustomizationFormText = "lc_but_Calc";
      this.lc_but_Calc.Location = new System.Drawing.Point(0, 93);
      this.lc_but_Calc.MaxSize = new System.Drawing.Size(0, 31);
      this.lc_but_Calc.MinSize = new System.Drawing.Size(59, 31);
      this.lc_but_Calc.Name = "lc_but_Calc";
      this.lc_but_Calc.Size = new System.Drawing.Size(365, 31);
      this.lc_but_Calc.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_but_Calc.TextSize = new System.Drawing.Size(0, 0);
      this.lc_but_Calc.TextVisible = false;
      // 
      // lc_comboBoxEdit_MODUS_HOEHE
      // 
      this.lc_comboBoxEdit_MODUS_HOEHE.Control = this.comboBoxEdit_MODUS_HOEHE;
      this.lc_comboBoxEdit_MODUS_HOEHE.CustomizationFormText = "lc_comboBoxEdit_MODUS_HOEHE";
      this.lc_comboBoxEdit_MODUS_HOEHE.Location = new System.Drawing.Point(0, 124);
      this.lc_comboBoxEdit_MODUS_HOEHE.MaxSize = new System.Drawing.Size(0, 31);
      this.lc_comboBoxEdit_MODUS_HOEHE.MinSize = new System.Drawing.Size(210, 31);
      this.lc_comboBoxEdit_MODUS_HOEHE.Name = "lc_comboBoxEdit_MODUS_HOEHE";
      this.lc_comboBoxEdit_MODUS_HOEHE.Size = new System.Drawing.Size(365, 31);
      this.lc_comboBoxEdit_MODUS_HOEHE.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_comboBoxEdit_MODUS_HOEHE.Text = "Z";
      this.lc_comboBoxEdit_MODUS_HOEHE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.lc_comboBoxEdit_MODUS_HOEHE.TextSize = new System.Drawing.Size(133, 16);
      this.lc_comboBoxEdit_MODUS_HOEHE.TextToControlDistance = 6;
      // 
      // lc_but_PunktAbsetzen
      // 
      this.lc_but_PunktAbsetzen.Control = this.but_PunktAbsetzen;
      this.lc_but_PunktAbsetzen.CustomizationFormText = "lc_but_PunktAbsetzen";
      this.lc_but_PunktAbsetzen.Location = new System.Drawing.Point(0, 292);
      this.lc_but_PunktAbsetzen.MaxSize = new System.Drawing.Size(0, 31);
      this.lc_but_PunktAbsetzen.MinSize = new System.Drawing.Size(97, 31);
      this.lc_but_PunktAbsetzen.Name = "lc_but_PunktAbsetzen";
      this.lc_but_PunktAbsetzen.Size = new System.Drawing.Size(365, 31);
      this.lc_but_PunktAbsetzen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_but_PunktAbsetzen.TextSize = new System.Drawing.Size(0, 0);
      this.lc_but_PunktAbsetzen.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.labelControl1;
      this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
      this.layoutControlItem1.Location = new System.Drawing.Point(339, 31);
      this.layoutControlItem1.MaxSize = new System.Drawing.Size(26, 31);
      this.layoutControlItem1.MinSize = new System.Drawing.Size(26, 31);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(26, 31);
      this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.labelControl2;
      this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
      this.layoutControlItem2.Location = new System.Drawing.Point(339, 62);
      this.layoutControlItem2.MaxSize = new System.Drawing.Size(26, 31);
      this.layoutControlItem2.MinSize = new System.Drawing.Size(26, 31);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(26, 31);
      this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // lc_textEdit_DELTAZ
      // 
      this.lc_textEdit_DELTAZ.Control = this.textEdit_DELTAZ;
      this.lc_textEdit_DELTAZ.Location = new System.Drawing.Point(0, 155);
      this.lc_textEdit_DELTAZ.MaxSize = new System.Drawing.Size(0, 31);
      this.lc_textEdit_DELTAZ.MinSize = new System.Drawing.Size(211, 31);
      this.lc_textEdit_DELTAZ.Name = "lc_textEdit_DELTAZ";
      this.lc_textEdit_DELTAZ.Size = new System.Drawing.Size(339, 31);
      this.lc_textEdit_DELTAZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_textEdit_DELTAZ.Text = "Delta Z";
      this.lc_textEdit_DELTAZ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.lc_textEdit_DELTAZ.TextSize = new System.Drawing.Size(127, 25);
      this.lc_textEdit_DELTAZ.TextToControlDistance = 11;
      this.lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // lc_labelControl_DELTAZ_UNIT
      // 
      this.lc_labelControl_DELTAZ_UNIT.Control = this.labelControl_DELTAZ_UNIT;
      this.lc_labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(339, 155);
      this.lc_labelControl_DELTAZ_UNIT.MaxSize = new System.Drawing.Size(26, 31);
      this.lc_labelControl_DELTAZ_UNIT.MinSize = new System.Drawing.Size(26, 31);
      this.lc_labelControl_DELTAZ_UNIT.Name = "lc_labelControl_DELTAZ_UNIT";
      this.lc_labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(26, 31);
      this.lc_labelControl_DELTAZ_UNIT.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_labelControl_DELTAZ_UNIT.TextSize = new System.Drawing.Size(0, 0);
      this.lc_labelControl_DELTAZ_UNIT.TextVisible = false;
      this.lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // layoutControlItemX
      // 
      this.layoutControlItemX.CustomizationFormText = "X";
      this.layoutControlItemX.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemX.Name = "layoutControlItemX";
      this.layoutControlItemX.Size = new System.Drawing.Size(283, 30);
      this.layoutControlItemX.Text = "X";
      this.layoutControlItemX.TextSize = new System.Drawing.Size(96, 13);
      // 
      // layoutControlItemY
      // 
      this.layoutControlItemY.CustomizationFormText = "Y";
      this.layoutControlItemY.Location = new System.Drawing.Point(0, 30);
      this.layoutControlItemY.Name = "layoutControlItemY";
      this.layoutControlItemY.Size = new System.Drawing.Size(283, 30);
      this.layoutControlItemY.Text = "Y";
      this.layoutControlItemY.TextSize = new System.Drawing.Size(96, 13);
      // 
      // layoutControlItemZ
      // 
      this.layoutControlItemZ.CustomizationFormText = "Z";
      this.layoutControlItemZ.Location = new System.Drawing.Point(0, 60);
      this.layoutControlItemZ.Name = "layoutControlItemZ";
      this.layoutControlItemZ.Size = new System.Drawing.Size(283, 30);
      this.layoutControlItemZ.Text = "Z";
      this.layoutControlItemZ.TextSize = new System.Drawing.Size(96, 13);
      // 
      // layoutControlGroupKoordinaten
      // 
      this.layoutControlGroupKoordinaten.CustomizationFormText = "Koordinaten";
      this.layoutControlGroupKoordinaten.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemZ,
            this.layoutControlItemY,
            this.layoutControlItemX});
      this.layoutControlGroupKoordinaten.Location = new System.Drawing.Point(0, 82);
      this.layoutControlGroupKoordinaten.Name = "layoutControlGroupKoordinaten";
      this.layoutControlGroupKoordinaten.Size = new System.Drawing.Size(291, 118);
      this.layoutControlGroupKoordinaten.Text = "Koordinaten";
      // 
      // lc_xctrlPunktwerteAuswahl1
      // 
      this.lc_xctrlPunktwerteAuswahl1.Control = this.xctrlPunktwerteAuswahl;
      this.lc_xctrlPunktwerteAuswahl1.CustomizationFormText = "lc_xctrlPunktwerteAuswahl1";
      this.lc_xctrlPunktwerteAuswahl1.Location = new System.Drawing.Point(0, 186);
      this.lc_xctrlPunktwerteAuswahl1.MaxSize = new System.Drawing.Size(0, 106);
      this.lc_xctrlPunktwerteAuswahl1.MinSize = new System.Drawing.Size(202, 106);
      this.lc_xctrlPunktwerteAuswahl1.Name = "lc_xctrlPunktwerteAuswahl1";
      this.lc_xctrlPunktwerteAuswahl1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
      this.lc_xctrlPunktwerteAuswahl1.Size = new System.Drawing.Size(365, 106);
      this.lc_xctrlPunktwerteAuswahl1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lc_xctrlPunktwerteAuswahl1.TextSize = new System.Drawing.Size(0, 0);
      this.lc_xctrlPunktwerteAuswahl1.TextVisible = false;
      // 
      // xctrlPunktkonstruktionAusBogenschnitt
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "xctrlPunktkonstruktionAusBogenschnitt";
      this.Size = new System.Drawing.Size(389, 816);
      this.Load += new System.EventHandler(this.xctrlPunktkonstruktionAusBogenschnitt_Load);
      this.ParentChanged += new System.EventHandler(this.xctrlPunktkonstruktionAusBogenschnitt_ParentChanged);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MODUS_HOEHE.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditP2Abstand.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditP1Abstand.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlP1X)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlP1Y)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlP1Z)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlP2X)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlP2Y)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlP2Z)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_CutPoint_X)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_CutPoint_Y)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_CutPoint_Z)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunkteWaehlen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEditP1Abstand)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEditP2Abstand)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_Calc)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_MODUS_HOEHE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_DELTAZ)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemX)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemY)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZ)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKoordinaten)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Engine subclass that routes each display and point-number callback to the singleton panel,
    /// and shows engine messages in a plain message box.
    /// </summary>
    public class localBaseModulePointEditCutArc : ixderen.PointDataFunctions.baseModulePointEditCutArc
    {
      public localBaseModulePointEditCutArc() : base()
      {
      }

      public override string GetCurrentPointNumber()
      {
        // The number for the new point comes from the selection control's current entry.
        return xctrlPunktkonstruktionAusBogenschnitt._Instance.xctrlPunktwerteAuswahl.GetCurrentPointnumber();
      }

      public override void DisplayBasePointData(solsaBex.InterfacePointBase point1, solsaBex.InterfacePointBase point2)
      {
        xctrlPunktkonstruktionAusBogenschnitt._Instance.DisplayBasePointData(point1, point2);
      }

      public override void DisplayCutPointData(solsaBex.InterfacePointBase cutPoint, double zValue)
      {
        xctrlPunktkonstruktionAusBogenschnitt._Instance.DisplayCutPointData(cutPoint, zValue);
      }

      public override void DisplayMessageBox(string message)
      {
        var result = MessageBox.Show(message);
      }

    }
  }
}
