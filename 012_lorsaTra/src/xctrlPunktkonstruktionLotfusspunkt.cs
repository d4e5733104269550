/*
 * Provides a docked DevExpress panel for placing a new point relative to a picked line. The user
 * picks a line and then a point, chooses a height source, enters a height value and a delta Z, and
 * adds the point. All drawing, selection and calculation goes through a nested subclass of
 * baseModulePointEditLine, which reports its results back through the singleton instance's display
 * methods. SetData must run first, because it creates that connection object. While the panel is
 * shown, an application-wide message filter and a key handler registered for Escape let the user
 * clear the dock panel; both are removed again when the control loses its parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static zendaZa.torvaRel.ContextControlManagement;
using garvotor_Imagemanagement;
using talneRa;
using bridaVik;
using bridaVik.DataStructures;
using solsaBex;
using caltaBex;

namespace lorsaTra
{
    /// <summary>
    /// The control is used as an application-wide message filter and as swappable dock-panel
    /// content, so it takes part in both the key-registration and the dock-panel lifecycle
    /// interfaces.
    /// </summary>
    public sealed class xctrlPunktkonstruktionLotfusspunkt : DevExpress.XtraEditors.XtraUserControl,
                                     IMessageFilter,
                                     MainForm.IControlFormAddToDockEvent,
                                     isl_interface_KeyRegistrationControl,
                                     IControlFormCloseEvent
    {
        #region Interface

        /// <summary>
        /// Holds the single instance. The nested localPointEditLine reaches the UI only through
        /// _Instance, so display callbacks always land on this object and never on any other
        /// instance.
        /// </summary>
        private static xctrlPunktkonstruktionLotfusspunkt _instance;

        /// <summary>
        /// The instance is created lazily on first access. Because the constructor is private, this
        /// getter is the only way to obtain the control.
        /// </summary>
        public static xctrlPunktkonstruktionLotfusspunkt _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlPunktkonstruktionLotfusspunkt();
                }
                return _instance;
            }
        }

        /// <summary>
        /// This field is null until SetData calls EstablishConnection. The edit-value handlers,
        /// SetConstructionData, the button handlers and IF_ClearKeyRegistration all dereference it,
        /// so they need SetData to have run first.
        /// </summary>
        private localPointEditLine uiconnection;
        #endregion

        #region Constructor / Init / Destructor

        /// <summary>
        /// Builds the designer layout first and only then assigns images, because setIcons writes
        /// to buttons that InitializeComponent creates.
        /// </summary>
        private xctrlPunktkonstruktionLotfusspunkt()
        {
            InitializeComponent();
            setIcons();
        }

        private void setIcons()
        {
            this.but_LiniePicken.ImageOptions.Image = Management._Instance.GetImage("", true, 16, 16);
            this.but_LinieAnStation_Station.ImageOptions.Image = Management._Instance.GetImage("", true, 16, 16);
            this.but_PunktAbsetzen.ImageOptions.Image = Management._Instance.GetImage("", true, 16, 16);
        }

        /// <summary>
        /// Each call replaces the connection with a new object, so every SetData starts from fresh
        /// point-edit state rather than the previous line and point selection.
        /// </summary>
        private void EstablishConnection()
        {
            uiconnection = new localPointEditLine();
        }
        /// <summary>
        /// Adding the filter makes PreFilterMessage see messages for the whole application, not
        /// just this control. The key handler is created and registered for Escape, and
        /// IF_ClearKeyRegistration undoes both steps.
        /// </summary>
        public void IF_RegisterKeys()
        {
            System.Windows.Forms.Application.AddMessageFilter(this);
            ghk = new KeyHandler(Keys.Escape, this);
            bool ok = ghk.Register();
        }
        #endregion

        #region Funktionalität

        private void xctrlPunktkonstruktionKleinpunkte_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The order matters. The connection must exist before SetDataHeightSelection, because
        /// selecting index 0 there raises SelectedIndexChanged, which calls SetConstructionData on
        /// uiconnection. The point mode is set before the construction data is passed on.
        /// </summary>
        public void SetData(zendaZa.ixderen.PointDataFunctions.IBaseModulePointEditInterface pointedit, bool registerKeys = true)
        {
            EstablishConnection();
            ixderen.PointDataFunctions.baseModulePointEditBaseClass.SetPointEditInterface
                   (pointedit);
            if (registerKeys)
            {
                IF_RegisterKeys();
            }

            // The handler is subscribed on the static RedrawTemp event, so the point-value control
            // can ask for the temporary drawing to be redone through uiconnection.
            xctrlPunktwerteAuswahl.RedrawTemp +=
                xctrlPunktwerteAuswahl1_RedrawTemp;

            this.uiconnection.CurrentPointMode = ixderen.PointDataFunctions.baseModulePointEditLine.PointModeDef.PointModeAtLead;

            SetDataHeightSelection();
            SetUIConnectionData();
            SetConstructionData();
            setButtonVisibility();
        }
        /// <summary>
        /// Invokes the two edit handlers directly with a null sender, so the text already present
        /// in the height and delta Z boxes reaches uiconnection without the user having to edit
        /// them.
        /// </summary>
        public void SetUIConnectionData()
        {
            textEditHeightValue_EditValueChanged(null, new EventArgs());
            textEdit_DELTAZ_EditValueChanged(null, new EventArgs());
        }
        /// <summary>
        /// The four fixed texts fill indices 0 to 3 and every horizon is appended from index 4 on.
        /// SetConstructionData passes SelectedIndex on together with the horizon, so the order of
        /// these entries is significant.
        /// </summary>
        private void SetDataHeightSelection()
        {
            this.comboBoxEditPunktHöhe.Properties.Items.Clear();
            this.comboBoxEditPunktHöhe.Properties.Items.AddRange(new object[] {
            "Keine Höhe",
            "Höhe aus Dgm",
            "Höhe aus Scan",
            "Höhe aus selektiertem Scan"});
            foreach (var h in dgmModuleInterface._Instance.GetHorizonList())
            {
                var index = this.comboBoxEditPunktHöhe.Properties.Items.Add(h);
            }
            // After Clear the index is no longer 0, so this assignment counts as a change and
            // triggers comboBoxEditPunktHöhe_SelectedIndexChanged.
            this.comboBoxEditPunktHöhe.SelectedIndex = 0;

        }
        /// <summary>
        /// The station button is enabled only while uiconnection reports a selected point; it is
        /// re-evaluated after each line pick.
        /// </summary>
        private void setButtonVisibility()
        {
            if (this.uiconnection.GetSelectedPoint() == null)
            {
                this.but_LinieAnStation_Station.Enabled = false;
            }
            else
            {
                this.but_LinieAnStation_Station.Enabled = true;
            }
        }

        /// <summary>
        /// The key handler is unregistered for the duration of SelectLine, so PreFilterMessage sees
        /// _Registered as false and passes right clicks through to the pick. It is registered again
        /// afterwards.
        /// </summary>
        private void but_LiniePicken_Click(object sender, EventArgs e)
        {
            this.ghk?.Unregister();
            this.uiconnection.SelectLine();
            this.setButtonVisibility();
            this.ghk?.Register();
        }

        // Temporären Zeichenbefehl aufrufen
        private void xctrlPunktwerteAuswahl1_RedrawTemp(object objSender, EventArgs e)
        {
            uiconnection.DrawCurrentData();
        }

        private void but_PunktcodeAuswahl_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the custom-number flag and the current point code before AddNewPoint, so the new
        /// point uses the values from the selection control. The point store and the selection
        /// control are then reloaded to show the result.
        /// </summary>
        private void but_PunktAbsetzen_Click(object sender, EventArgs e)
        {
            uiconnection.UseCustomPointNumber = true;
            uiconnection.CurrentPointCode = this.xctrlPunktwerteAuswahl.GetCurrentPointcode();
            uiconnection.AddNewPoint();
            xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
            this.xctrlPunktwerteAuswahl.refreshData();
        }

        private void lookUpEdit_VerlaengerungLinie_Hoehe_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void lookUpEdit_PunktcodeAuswahl_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Zeigt die Attribute der ausgewählten Strecke und der Punkte darin im UI an.
        /// </summary>
        public void DisplayLineData(InterfacePointBase LinePA, string NamePA, InterfacePointBase LinePE, string NamePE, double length2D, double length3D, double deltaX, double deltaY, double deltaZ)
        {
            this.lbl_NAME1.Text = NamePA;
            this.lbl_X1.Text = string.Format("{0:0.00}", LinePA.X);
            this.lbl_Y1.Text = string.Format("{0:0.00}", LinePA.Y);
            this.lbl_Z1.Text = string.Format("{0:0.00}", LinePA.Z);
            this.lbl_NAME2.Text = NamePE;
            this.lbl_X2.Text = string.Format("{0:0.00}", LinePE.X);
            this.lbl_Y2.Text = string.Format("{0:0.00}", LinePE.Y);
            this.lbl_Z2.Text = string.Format("{0:0.00}", LinePE.Z);

            this.lbl_Laenge2D.Text = string.Format("{0:0.00}", length2D);
            this.lbl_Laenge3D.Text = string.Format("{0:0.00}", length3D);
            this.lbl_DeltaX.Text = string.Format("{0:0.00}", deltaX);
            this.lbl_DeltaY.Text = string.Format("{0:0.00}", deltaY);
        }
        /// <summary>
        /// Shows the picked point's coordinates with two decimals, rounded; for example, 10.005 may
        /// show as "10.00" or "10.01" depending on how the double is stored.
        /// </summary>
        public void DisplayPointData(double xc, double yc, double zc)
        {
            this.labelControlPunktRechts.Text = xc.ToString("0.00");
            this.labelControlPunktHoch.Text = yc.ToString("0.00");
            this.labelControlPunktHoehe.Text = zc.ToString("0.00");
        }
        /// <summary>
        /// Fills the result labels in the same format as DisplayPointData; uiconnection calls this
        /// through the nested class override.
        /// </summary>
        public void DisplayResultPointData(double xc, double yc, double zc)
        {
            this.labelControlLotFussPunktRechts.Text = xc.ToString("0.00");
            this.labelControlLotFussPunktHoch.Text = yc.ToString("0.00");
            this.labelControlLotFussPunktHoehe.Text = zc.ToString("0.00");
        }

        /// <summary>
        /// Point selection runs with the key handler unregistered for the same reason as in the
        /// line pick.
        /// </summary>
        private void but_LinieAnStation_Station_Click(object sender, EventArgs e)
        {

            ghk?.Unregister();
            this.uiconnection.SelectPoint();
            ghk?.Register();
        }


        private void but_LinieAnStation_MiddleValue_Click(object sender, EventArgs e)
        {
            this.uiconnection.SetStationValueToHalf();
        }

        /// <summary>
        /// Recomputes the construction data and the delta Z visibility from the current height
        /// selection.
        /// </summary>
        private void comboBoxEdit_MODUS_HOEHE_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetConstructionData();
        }

        private void labelControlRelativerWinkelUnit_Click(object sender, EventArgs e)
        {

        }

        private void comboBoxEditPunktHöhe_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetConstructionData();
        }
        /// <summary>
        /// Re-parses the whole text on every change, so uiconnection always holds the value
        /// matching the box contents.
        /// </summary>
        private void textEditHeightValue_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.CurrentHeightValue = formatTool.ParseValue(this.textEditHeightValue.Text);
        }
        private void textEdit_DELTAZ_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.CurrentDeltaZ = formatTool.ParseValue(this.textEdit_DELTAZ.Text);
        }
        /// <summary>
        /// For the four fixed text entries the cast throws and the empty catch keeps Horizon null.
        /// For horizon entries the cast succeeds. Example: index 2 gives a null horizon, so the
        /// delta Z row is hidden; index 4 gives the first horizon, so the row is shown.
        /// </summary>
        private void SetConstructionData()
        {
            dgmHorizon Horizon = null;
            try
            {
                Horizon = (dgmHorizon)this.comboBoxEditPunktHöhe.SelectedItem;
            }
            catch { }

            if (Horizon == null)
            {
                this.lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                this.lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

            // The angle unit is passed as an int together with the combo index and the horizon,
            // which may be null, so uiconnection can tell the fixed height modes apart by their
            // index.
            uiconnection.SetConstructionData((int)uiconnection.CurrentAngleUnit, this.comboBoxEditPunktHöhe.SelectedIndex, Horizon);

        }

        private void comboBoxEditPunktHöhe_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void checkEdit_LinieAnStation_WinkelRelativ_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void textEdit_POINT_X_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Null or empty input is ignored and left unhandled. Any other typed text is appended to
        /// the project's point codes, the list is re-sorted, and Handled tells the editor that the
        /// new value has been processed.
        /// </summary>
        private void lookUpEdit_PunktcodeAuswahl_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            if (e.DisplayValue == null || string.Empty.Equals(e.DisplayValue))
            {
                return;
            }
            StringBuilder sb = new StringBuilder((string)e.DisplayValue);
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointCodes().Add(sb.ToString());
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointCodes().Sort();
            e.Handled = true;
        }

        #endregion

        #region Tastenkombinationen

        /// <summary>
        /// The key handler is null until IF_RegisterKeys runs; the null-conditional calls elsewhere
        /// tolerate that state.
        /// </summary>
        private KeyHandler ghk;

        /// <summary>
        /// Clears the main form's dock panel. That clearing takes this control off its parent,
        /// which in turn triggers the ParentChanged cleanup below.
        /// </summary>
        private void HandleHotkey()
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        /// <summary>
        /// When this window receives message 0x0312, the panel is cleared. The message still goes
        /// to base.WndProc afterwards, so normal processing continues.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0312)
            {
                HandleHotkey();
            }
            base.WndProc(ref m);
        }



        /// <summary>
        /// Because the filter is application-wide, this sees messages for every window. Returning
        /// true swallows the message; that happens only while the key handler exists and is
        /// registered.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // Check if right mouse button down and the registered Hotkey
            if (m.Msg == 0x0204)
            {
                if (ghk != null)
                {
                    if (ghk._Registered)
                    {
                        HandleHotkey();
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region ControlForm, das in einem DockPanel als wechselbarer Inhalt positioniert werden kann

        /// <summary>
        /// When the control is removed from its parent (Parent becomes null), drawing, key
        /// registration and the message filter are released, so nothing keeps reacting after the
        /// panel is gone.
        /// </summary>
        private void xctrlPunktkonstruktionKleinpunkte_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                IF_ClearKeyRegistration();
            }
        }

        /// <summary>
        /// Clears the temporary drawing before unregistering the key handler and removing this
        /// control from the application's message filters.
        /// </summary>
        public void IF_ClearKeyRegistration()
        {
            this.uiconnection.ClearDrawing();
            this.ghk?.Unregister();
            System.Windows.Forms.Application.RemoveMessageFilter(this);
        }

        /// <summary>
        /// Makes the current point group the construction group, then loads the selection control.
        /// Point-number changes are allowed there, and group selection is enabled only when the
        /// base class permits it.
        /// </summary>
        public void IPrepareControlForDockPanel()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.SetCurrentPointGroupAsConstructionGroup();
            this.xctrlPunktwerteAuswahl.loadData();
            this.xctrlPunktwerteAuswahl.AllowToChangePointNumber = true;
            this.xctrlPunktwerteAuswahl.enablePointgroup(ixderen.PointDataFunctions.baseModulePointEditBaseClass.EnablePointgroupSelection());

        }

        /// <summary>
        /// On closing, asks the current master project to refresh all of its nodes.
        /// </summary>
        public void ICallControlEventFormClose()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
        }


        #endregion

        #region Local Class for handling the UI Connection

        /// <summary>
        /// Each override forwards to the singleton control instead of holding its own reference, so
        /// these callbacks update whatever instance _Instance returns.
        /// </summary>
        public class localPointEditLine : ixderen.PointDataFunctions.baseModulePointEditLine
        {
            public localPointEditLine() { }

            /// <summary>
            /// The point number is taken from the selection control at the moment it is requested,
            /// not cached.
            /// </summary>
            public override string GetCurrentPointNumber()
            {
                return xctrlPunktkonstruktionLotfusspunkt._Instance.xctrlPunktwerteAuswahl.GetCurrentPointnumber();
            }
            public override void DisplayLineData(InterfacePointBase LinePA, string NamePA, InterfacePointBase LinePE, string NamePE, double length2D, double length3D, double deltaX, double deltaY, double deltaZ)
            {
                xctrlPunktkonstruktionLotfusspunkt._Instance.DisplayLineData(LinePA, NamePA, LinePE, NamePE, length2D, length3D, deltaX, deltaY, deltaZ);
            }
            public override void DisplayPointData(double xc, double yc, double zc)
            {
                xctrlPunktkonstruktionLotfusspunkt._Instance.DisplayPointData(xc, yc, zc);
            }
            public override void DisplayResultPointData(double xc, double yc, double zc)
            {
                xctrlPunktkonstruktionLotfusspunkt._Instance.DisplayResultPointData(xc, yc, zc);
            }
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_LiniePicken;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_LiniePicken;
        private DevExpress.XtraEditors.LabelControl lbl_Laenge3D;
        private DevExpress.XtraEditors.LabelControl lbl_Laenge2D;
        private DevExpress.XtraEditors.LabelControl lbl_Z1;
        private DevExpress.XtraEditors.LabelControl lbl_Y1;
        private DevExpress.XtraEditors.LabelControl lbl_X1;
        private DevExpress.XtraEditors.SimpleButton but_PunktAbsetzen;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktAbsetzen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLinienwerte;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_X1;
        private DevExpress.XtraLayout.LayoutControlItem lc_Label_Y1;
        private DevExpress.XtraLayout.LayoutControlItem lc_Label_Z1;
        private DevExpress.XtraLayout.LayoutControlItem lc_Label_2DLaenge;
        private DevExpress.XtraLayout.LayoutControlItem lc_Label_3DLaenge;
        private DevExpress.XtraEditors.LabelControl lbl_DeltaY;
        private DevExpress.XtraEditors.LabelControl lbl_DeltaX;
        private DevExpress.XtraEditors.LabelControl lbl_Z2;
        private DevExpress.XtraEditors.LabelControl lbl_Y2;
        private DevExpress.XtraEditors.LabelControl lbl_X2;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_X2;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_Y2;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_Z2;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_DeltaX;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_DeltaY;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupHoehe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.LabelControl lbl_NAME2;
        private DevExpress.XtraEditors.LabelControl lbl_NAME1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private xctrlPunktwerteAuswahl xctrlPunktwerteAuswahl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton but_LinieAnStation_Station;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPunktHöhe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHoehe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl labelControlPunktHoehe;
        private DevExpress.XtraEditors.LabelControl labelControlPunktHoch;
        private DevExpress.XtraEditors.LabelControl labelControlPunktRechts;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKonstruktion;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupInfo;
        private DevExpress.XtraEditors.LabelControl labelControlLotFussPunktHoehe;
        private DevExpress.XtraEditors.LabelControl labelControlLotFussPunktHoch;
        private DevExpress.XtraEditors.LabelControl labelControlLotFussPunktRechts;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPunktRechts;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPunktHoch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPunktHoehe;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLotfusspunktHoehe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLotfusspunktHoch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLotFusspunktRechts;
        private DevExpress.XtraEditors.TextEdit textEditHeightValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHeightValue;
        private DevExpress.XtraEditors.LabelControl labelControl_DELTAZ_UNIT;
        private DevExpress.XtraEditors.TextEdit textEdit_DELTAZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_DELTAZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControl_DELTAZ_UNIT;

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, then defers to
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all editors. The delta Z text box and its unit label start out
        /// hidden until SetConstructionData shows them. The layout item around the line-pick button
        /// is also wired to but_LiniePicken_Click, and the control's ParentChanged event drives the
        /// cleanup above.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_DELTAZ_UNIT = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_DELTAZ = new DevExpress.XtraEditors.TextEdit();
            this.textEditHeightValue = new DevExpress.XtraEditors.TextEdit();
            this.labelControlLotFussPunktHoehe = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLotFussPunktHoch = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLotFussPunktRechts = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPunktHoehe = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPunktHoch = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPunktRechts = new DevExpress.XtraEditors.LabelControl();
            this.but_LinieAnStation_Station = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditPunktHöhe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xctrlPunktwerteAuswahl = new xctrlPunktwerteAuswahl();
            this.lbl_NAME2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_NAME1 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_DeltaY = new DevExpress.XtraEditors.LabelControl();
            this.lbl_DeltaX = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Z2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Y2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_X2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Laenge3D = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Laenge2D = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Z1 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Y1 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_X1 = new DevExpress.XtraEditors.LabelControl();
            this.but_PunktAbsetzen = new DevExpress.XtraEditors.SimpleButton();
            this.but_LiniePicken = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupKonstruktion = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemHoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_LiniePicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_PunktAbsetzen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHeightValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_DELTAZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControl_DELTAZ_UNIT = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemPunktRechts = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPunktHoch = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPunktHoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupLinienwerte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_label_X1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Label_Y1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Label_Z1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Label_2DLaenge = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Label_3DLaenge = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_X2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_Y2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_Z2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_DeltaX = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_DeltaY = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemLotfusspunktHoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLotfusspunktHoch = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLotFusspunktRechts = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupHoehe = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeightValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPunktHöhe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKonstruktion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_LiniePicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeightValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_DELTAZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPunktRechts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPunktHoch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPunktHoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLinienwerte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_X1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_Y1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_Z1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_2DLaenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_3DLaenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_X2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_Y2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_Z2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_DeltaX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_DeltaY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLotfusspunktHoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLotfusspunktHoch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLotFusspunktRechts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.labelControl_DELTAZ_UNIT);
            this.layoutControlMain.Controls.Add(this.textEdit_DELTAZ);
            this.layoutControlMain.Controls.Add(this.textEditHeightValue);
            this.layoutControlMain.Controls.Add(this.labelControlLotFussPunktHoehe);
            this.layoutControlMain.Controls.Add(this.labelControlLotFussPunktHoch);
            this.layoutControlMain.Controls.Add(this.labelControlLotFussPunktRechts);
            this.layoutControlMain.Controls.Add(this.labelControlPunktHoehe);
            this.layoutControlMain.Controls.Add(this.labelControlPunktHoch);
            this.layoutControlMain.Controls.Add(this.labelControlPunktRechts);
            this.layoutControlMain.Controls.Add(this.but_LinieAnStation_Station);
            this.layoutControlMain.Controls.Add(this.comboBoxEditPunktHöhe);
            this.layoutControlMain.Controls.Add(this.xctrlPunktwerteAuswahl);
            this.layoutControlMain.Controls.Add(this.lbl_NAME2);
            this.layoutControlMain.Controls.Add(this.lbl_NAME1);
            this.layoutControlMain.Controls.Add(this.lbl_DeltaY);
            this.layoutControlMain.Controls.Add(this.lbl_DeltaX);
            this.layoutControlMain.Controls.Add(this.lbl_Z2);
            this.layoutControlMain.Controls.Add(this.lbl_Y2);
            this.layoutControlMain.Controls.Add(this.lbl_X2);
            this.layoutControlMain.Controls.Add(this.lbl_Laenge3D);
            this.layoutControlMain.Controls.Add(this.lbl_Laenge2D);
            this.layoutControlMain.Controls.Add(this.lbl_Z1);
            this.layoutControlMain.Controls.Add(this.lbl_Y1);
            this.layoutControlMain.Controls.Add(this.lbl_X1);
            this.layoutControlMain.Controls.Add(this.but_PunktAbsetzen);
            this.layoutControlMain.Controls.Add(this.but_LiniePicken);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1074, 502, 597, 350);
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(430, 812);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "";
            // 
            // labelControl_DELTAZ_UNIT
            // 
            this.labelControl_DELTAZ_UNIT.Appearance.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_DELTAZ_UNIT.Appearance.Options.UseFont = true;
            this.labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(391, 179);
            this.labelControl_DELTAZ_UNIT.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControl_DELTAZ_UNIT.Name = "labelControl_DELTAZ_UNIT";
            this.labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(25, 32);
            this.labelControl_DELTAZ_UNIT.StyleController = this.layoutControlMain;
            this.labelControl_DELTAZ_UNIT.TabIndex = 58;
            this.labelControl_DELTAZ_UNIT.Text = "";
            // 
            // textEdit_DELTAZ
            // 
            this.textEdit_DELTAZ.Location = new System.Drawing.Point(157, 179);
            this.textEdit_DELTAZ.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textEdit_DELTAZ.Name = "textEdit_DELTAZ";
            this.textEdit_DELTAZ.Properties.AutoHeight = false;
            this.textEdit_DELTAZ.Size = new System.Drawing.Size(230, 32);
            this.textEdit_DELTAZ.StyleController = this.layoutControlMain;
            this.textEdit_DELTAZ.TabIndex = 57;
            this.textEdit_DELTAZ.EditValueChanged += new System.EventHandler(this.textEdit_DELTAZ_EditValueChanged);
            // 
            // textEditHeightValue
            // 
            this.textEditHeightValue.Location = new System.Drawing.Point(157, 143);
            this.textEditHeightValue.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textEditHeightValue.Name = "textEditHeightValue";
            this.textEditHeightValue.Properties.AutoHeight = false;
            this.textEditHeightValue.Size = new System.Drawing.Size(259, 32);
            this.textEditHeightValue.StyleController = this.layoutControlMain;
            this.textEditHeightValue.TabIndex = 56;
            this.textEditHeightValue.EditValueChanged += new System.EventHandler(this.textEditHeightValue_EditValueChanged);
            // 
            // labelControlLotFussPunktHoehe
            // 
            this.labelControlLotFussPunktHoehe.Appearance.Options.UseTextOptions = true;
            this.labelControlLotFussPunktHoehe.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlLotFussPunktHoehe.Location = new System.Drawing.Point(313, 674);
            this.labelControlLotFussPunktHoehe.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControlLotFussPunktHoehe.Name = "labelControlLotFussPunktHoehe";
            this.labelControlLotFussPunktHoehe.Size = new System.Drawing.Size(90, 17);
            this.labelControlLotFussPunktHoehe.StyleController = this.layoutControlMain;
            this.labelControlLotFussPunktHoehe.TabIndex = 55;
            this.labelControlLotFussPunktHoehe.Text = "";
            // 
            // labelControlLotFussPunktHoch
            // 
            this.labelControlLotFussPunktHoch.Appearance.Options.UseTextOptions = true;
            this.labelControlLotFussPunktHoch.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlLotFussPunktHoch.Location = new System.Drawing.Point(313, 653);
            this.labelControlLotFussPunktHoch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControlLotFussPunktHoch.Name = "labelControlLotFussPunktHoch";
            this.labelControlLotFussPunktHoch.Size = new System.Drawing.Size(90, 17);
            this.labelControlLotFussPunktHoch.StyleController = this.layoutControlMain;
            this.labelControlLotFussPunktHoch.TabIndex = 54;
            this.labelControlLotFussPunktHoch.Text = "";
            // 
            // labelControlLotFussPunktRechts
            // 
            this.labelControlLotFussPunktRechts.Appearance.Options.UseTextOptions = true;
            this.labelControlLotFussPunktRechts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlLotFussPunktRechts.Location = new System.Drawing.Point(313, 632);
            this.labelControlLotFussPunktRechts.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControlLotFussPunktRechts.Name = "labelControlLotFussPunktRechts";
            this.labelControlLotFussPunktRechts.Size = new System.Drawing.Size(90, 17);
            this.labelControlLotFussPunktRechts.StyleController = this.layoutControlMain;
            this.labelControlLotFussPunktRechts.TabIndex = 53;
            this.labelControlLotFussPunktRechts.Text = "";
            // 
            // labelControlPunktHoehe
            // 
            this.labelControlPunktHoehe.Appearance.Options.UseTextOptions = true;
            this.labelControlPunktHoehe.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlPunktHoehe.Location = new System.Drawing.Point(110, 674);
            this.labelControlPunktHoehe.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControlPunktHoehe.Name = "labelControlPunktHoehe";
            this.labelControlPunktHoehe.Size = new System.Drawing.Size(90, 17);
            this.labelControlPunktHoehe.StyleController = this.layoutControlMain;
            this.labelControlPunktHoehe.TabIndex = 49;
            this.labelControlPunktHoehe.Text = "";
            // 
            // labelControlPunktHoch
            // 
            this.labelControlPunktHoch.Appearance.Options.UseTextOptions = true;
            this.labelControlPunktHoch.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlPunktHoch.Location = new System.Drawing.Point(110, 653);
            this.labelControlPunktHoch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControlPunktHoch.Name = "labelControlPunktHoch";
            this.labelControlPunktHoch.Size = new System.Drawing.Size(90, 17);
            this.labelControlPunktHoch.StyleController = this.layoutControlMain;
            this.labelControlPunktHoch.TabIndex = 48;
            this.labelControlPunktHoch.Text = "";
            // 
            // labelControlPunktRechts
            // 
            this.labelControlPunktRechts.Appearance.Options.UseTextOptions = true;
            this.labelControlPunktRechts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlPunktRechts.Location = new System.Drawing.Point(110, 632);
            this.labelControlPunktRechts.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.labelControlPunktRechts.Name = "labelControlPunktRechts";
            this.labelControlPunktRechts.Size = new System.Drawing.Size(90, 17);
            this.labelControlPunktRechts.StyleController = this.layoutControlMain;
            this.labelControlPunktRechts.TabIndex = 47;
            this.labelControlPunktRechts.Text = "";
            // 
            // but_LinieAnStation_Station
            // 
            this.but_LinieAnStation_Station.Location = new System.Drawing.Point(14, 75);
            this.but_LinieAnStation_Station.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_LinieAnStation_Station.Name = "but_LinieAnStation_Station";
            this.but_LinieAnStation_Station.Size = new System.Drawing.Size(402, 32);
            this.but_LinieAnStation_Station.StyleController = this.layoutControlMain;
            this.but_LinieAnStation_Station.TabIndex = 46;
            this.but_LinieAnStation_Station.Text = "";
            this.but_LinieAnStation_Station.Click += new System.EventHandler(this.but_LinieAnStation_Station_Click);
            // 
            // comboBoxEditPunktHöhe
            // 
            this.comboBoxEditPunktHöhe.Location = new System.Drawing.Point(157, 111);
            this.comboBoxEditPunktHöhe.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxEditPunktHöhe.Name = "comboBoxEditPunktHöhe";
            this.comboBoxEditPunktHöhe.Properties.AutoHeight = false;
            this.comboBoxEditPunktHöhe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPunktHöhe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditPunktHöhe.Size = new System.Drawing.Size(259, 28);
            this.comboBoxEditPunktHöhe.StyleController = this.layoutControlMain;
            this.comboBoxEditPunktHöhe.TabIndex = 45;
            this.comboBoxEditPunktHöhe.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPunktHöhe_SelectedIndexChanged);
            // 
            // xctrlPunktwerteAuswahl
            // 
            this.xctrlPunktwerteAuswahl.Location = new System.Drawing.Point(14, 215);
            this.xctrlPunktwerteAuswahl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.xctrlPunktwerteAuswahl.Name = "xctrlPunktwerteAuswahl";
            this.xctrlPunktwerteAuswahl.Size = new System.Drawing.Size(402, 112);
            this.xctrlPunktwerteAuswahl.TabIndex = 44;
            // 
            // lbl_NAME2
            // 
            this.lbl_NAME2.Appearance.Options.UseTextOptions = true;
            this.lbl_NAME2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_NAME2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_NAME2.Location = new System.Drawing.Point(287, 458);
            this.lbl_NAME2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_NAME2.Name = "lbl_NAME2";
            this.lbl_NAME2.Size = new System.Drawing.Size(116, 16);
            this.lbl_NAME2.StyleController = this.layoutControlMain;
            this.lbl_NAME2.TabIndex = 43;
            this.lbl_NAME2.Text = "";
            // 
            // lbl_NAME1
            // 
            this.lbl_NAME1.Appearance.Options.UseTextOptions = true;
            this.lbl_NAME1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_NAME1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_NAME1.Location = new System.Drawing.Point(86, 458);
            this.lbl_NAME1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_NAME1.Name = "lbl_NAME1";
            this.lbl_NAME1.Size = new System.Drawing.Size(115, 16);
            this.lbl_NAME1.StyleController = this.layoutControlMain;
            this.lbl_NAME1.TabIndex = 42;
            this.lbl_NAME1.Text = "";
            // 
            // lbl_DeltaY
            // 
            this.lbl_DeltaY.Appearance.Options.UseTextOptions = true;
            this.lbl_DeltaY.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_DeltaY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_DeltaY.Location = new System.Drawing.Point(278, 558);
            this.lbl_DeltaY.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_DeltaY.Name = "lbl_DeltaY";
            this.lbl_DeltaY.Size = new System.Drawing.Size(125, 16);
            this.lbl_DeltaY.StyleController = this.layoutControlMain;
            this.lbl_DeltaY.TabIndex = 35;
            this.lbl_DeltaY.Text = "";
            // 
            // lbl_DeltaX
            // 
            this.lbl_DeltaX.Appearance.Options.UseTextOptions = true;
            this.lbl_DeltaX.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_DeltaX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_DeltaX.Location = new System.Drawing.Point(279, 538);
            this.lbl_DeltaX.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_DeltaX.Name = "lbl_DeltaX";
            this.lbl_DeltaX.Size = new System.Drawing.Size(124, 16);
            this.lbl_DeltaX.StyleController = this.layoutControlMain;
            this.lbl_DeltaX.TabIndex = 34;
            this.lbl_DeltaX.Text = "";
            // 
            // lbl_Z2
            // 
            this.lbl_Z2.Appearance.Options.UseTextOptions = true;
            this.lbl_Z2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Z2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Z2.Location = new System.Drawing.Point(267, 518);
            this.lbl_Z2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_Z2.Name = "lbl_Z2";
            this.lbl_Z2.Size = new System.Drawing.Size(136, 16);
            this.lbl_Z2.StyleController = this.layoutControlMain;
            this.lbl_Z2.TabIndex = 33;
            this.lbl_Z2.Text = "";
            // 
            // lbl_Y2
            // 
            this.lbl_Y2.Appearance.Options.UseTextOptions = true;
            this.lbl_Y2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Y2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Y2.Location = new System.Drawing.Point(292, 498);
            this.lbl_Y2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_Y2.Name = "lbl_Y2";
            this.lbl_Y2.Size = new System.Drawing.Size(111, 16);
            this.lbl_Y2.StyleController = this.layoutControlMain;
            this.lbl_Y2.TabIndex = 32;
            this.lbl_Y2.Text = "";
            // 
            // lbl_X2
            // 
            this.lbl_X2.Appearance.Options.UseTextOptions = true;
            this.lbl_X2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_X2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_X2.Location = new System.Drawing.Point(302, 478);
            this.lbl_X2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_X2.Name = "lbl_X2";
            this.lbl_X2.Size = new System.Drawing.Size(101, 16);
            this.lbl_X2.StyleController = this.layoutControlMain;
            this.lbl_X2.TabIndex = 31;
            this.lbl_X2.Text = "";
            // 
            // lbl_Laenge3D
            // 
            this.lbl_Laenge3D.Appearance.Options.UseTextOptions = true;
            this.lbl_Laenge3D.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Laenge3D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Laenge3D.Location = new System.Drawing.Point(90, 558);
            this.lbl_Laenge3D.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_Laenge3D.Name = "lbl_Laenge3D";
            this.lbl_Laenge3D.Size = new System.Drawing.Size(111, 16);
            this.lbl_Laenge3D.StyleController = this.layoutControlMain;
            this.lbl_Laenge3D.TabIndex = 30;
            this.lbl_Laenge3D.Text = "";
            // 
            // lbl_Laenge2D
            // 
            this.lbl_Laenge2D.Appearance.Options.UseTextOptions = true;
            this.lbl_Laenge2D.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Laenge2D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Laenge2D.Location = new System.Drawing.Point(90, 538);
            this.lbl_Laenge2D.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_Laenge2D.Name = "lbl_Laenge2D";
            this.lbl_Laenge2D.Size = new System.Drawing.Size(111, 16);
            this.lbl_Laenge2D.StyleController = this.layoutControlMain;
            this.lbl_Laenge2D.TabIndex = 29;
            this.lbl_Laenge2D.Text = "";
            // 
            // lbl_Z1
            // 
            this.lbl_Z1.Appearance.Options.UseTextOptions = true;
            this.lbl_Z1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Z1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Z1.Location = new System.Drawing.Point(66, 518);
            this.lbl_Z1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_Z1.Name = "lbl_Z1";
            this.lbl_Z1.Size = new System.Drawing.Size(135, 16);
            this.lbl_Z1.StyleController = this.layoutControlMain;
            this.lbl_Z1.TabIndex = 28;
            this.lbl_Z1.Text = "";
            // 
            // lbl_Y1
            // 
            this.lbl_Y1.Appearance.Options.UseTextOptions = true;
            this.lbl_Y1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Y1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Y1.Location = new System.Drawing.Point(91, 498);
            this.lbl_Y1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_Y1.Name = "lbl_Y1";
            this.lbl_Y1.Size = new System.Drawing.Size(110, 16);
            this.lbl_Y1.StyleController = this.layoutControlMain;
            this.lbl_Y1.TabIndex = 27;
            this.lbl_Y1.Text = "";
            // 
            // lbl_X1
            // 
            this.lbl_X1.Appearance.Options.UseTextOptions = true;
            this.lbl_X1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_X1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_X1.Location = new System.Drawing.Point(101, 478);
            this.lbl_X1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbl_X1.Name = "lbl_X1";
            this.lbl_X1.Size = new System.Drawing.Size(100, 16);
            this.lbl_X1.StyleController = this.layoutControlMain;
            this.lbl_X1.TabIndex = 26;
            this.lbl_X1.Text = "";
            // 
            // but_PunktAbsetzen
            // 
            this.but_PunktAbsetzen.Location = new System.Drawing.Point(14, 331);
            this.but_PunktAbsetzen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_PunktAbsetzen.Name = "but_PunktAbsetzen";
            this.but_PunktAbsetzen.Size = new System.Drawing.Size(402, 37);
            this.but_PunktAbsetzen.StyleController = this.layoutControlMain;
            this.but_PunktAbsetzen.TabIndex = 14;
            this.but_PunktAbsetzen.Text = "";
            this.but_PunktAbsetzen.Click += new System.EventHandler(this.but_PunktAbsetzen_Click);
            // 
            // but_LiniePicken
            // 
            this.but_LiniePicken.Location = new System.Drawing.Point(14, 39);
            this.but_LiniePicken.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.but_LiniePicken.Name = "but_LiniePicken";
            this.but_LiniePicken.Size = new System.Drawing.Size(402, 32);
            this.but_LiniePicken.StyleController = this.layoutControlMain;
            this.but_LiniePicken.TabIndex = 6;
            this.but_LiniePicken.Text = "";
            this.but_LiniePicken.Click += new System.EventHandler(this.but_LiniePicken_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupKonstruktion,
            this.emptySpaceItem2,
            this.layoutControlGroupInfo});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(430, 812);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupKonstruktion
            // 
            this.layoutControlGroupKonstruktion.CustomizationFormText = "";
            this.layoutControlGroupKonstruktion.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemHoehe,
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.lc_but_LiniePicken,
            this.lc_but_PunktAbsetzen,
            this.layoutControlItemHeightValue,
            this.lc_textEdit_DELTAZ,
            this.lc_labelControl_DELTAZ_UNIT});
            this.layoutControlGroupKonstruktion.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupKonstruktion.Name = "layoutControlGroupKonstruktion";
            this.layoutControlGroupKonstruktion.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
            this.layoutControlGroupKonstruktion.Size = new System.Drawing.Size(428, 379);
            this.layoutControlGroupKonstruktion.Text = "";
            // 
            // layoutControlItemHoehe
            // 
            this.layoutControlItemHoehe.Control = this.comboBoxEditPunktHöhe;
            this.layoutControlItemHoehe.CustomizationFormText = "";
            this.layoutControlItemHoehe.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemHoehe.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItemHoehe.MinSize = new System.Drawing.Size(213, 32);
            this.layoutControlItemHoehe.Name = "layoutControlItemHoehe";
            this.layoutControlItemHoehe.Size = new System.Drawing.Size(406, 32);
            this.layoutControlItemHoehe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemHoehe.Text = "";
            this.layoutControlItemHoehe.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemHoehe.TextSize = new System.Drawing.Size(136, 16);
            this.layoutControlItemHoehe.TextToControlDistance = 7;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xctrlPunktwerteAuswahl;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 176);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 116);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(209, 116);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(406, 116);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_LinieAnStation_Station;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(82, 36);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(406, 36);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lc_but_LiniePicken
            // 
            this.lc_but_LiniePicken.Control = this.but_LiniePicken;
            this.lc_but_LiniePicken.CustomizationFormText = "lc_but_LiniePicken";
            this.lc_but_LiniePicken.Location = new System.Drawing.Point(0, 0);
            this.lc_but_LiniePicken.MaxSize = new System.Drawing.Size(0, 36);
            this.lc_but_LiniePicken.MinSize = new System.Drawing.Size(101, 36);
            this.lc_but_LiniePicken.Name = "lc_but_LiniePicken";
            this.lc_but_LiniePicken.Size = new System.Drawing.Size(406, 36);
            this.lc_but_LiniePicken.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_LiniePicken.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_LiniePicken.TextVisible = false;
            this.lc_but_LiniePicken.Click += new System.EventHandler(this.but_LiniePicken_Click);
            // 
            // lc_but_PunktAbsetzen
            // 
            this.lc_but_PunktAbsetzen.Control = this.but_PunktAbsetzen;
            this.lc_but_PunktAbsetzen.CustomizationFormText = "lc_but_PunktAbsetzen";
            this.lc_but_PunktAbsetzen.Location = new System.Drawing.Point(0, 292);
            this.lc_but_PunktAbsetzen.MaxSize = new System.Drawing.Size(0, 41);
            this.lc_but_PunktAbsetzen.MinSize = new System.Drawing.Size(132, 41);
            this.lc_but_PunktAbsetzen.Name = "lc_but_PunktAbsetzen";
            this.lc_but_PunktAbsetzen.Size = new System.Drawing.Size(406, 41);
            this.lc_but_PunktAbsetzen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_PunktAbsetzen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PunktAbsetzen.TextVisible = false;
            // 
            // layoutControlItemHeightValue
            // 
            this.layoutControlItemHeightValue.Control = this.textEditHeightValue;
            this.layoutControlItemHeightValue.CustomizationFormText = "";
            this.layoutControlItemHeightValue.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItemHeightValue.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutControlItemHeightValue.MinSize = new System.Drawing.Size(213, 36);
            this.layoutControlItemHeightValue.Name = "layoutControlItemHeightValue";
            this.layoutControlItemHeightValue.Size = new System.Drawing.Size(406, 36);
            this.layoutControlItemHeightValue.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemHeightValue.Text = "";
            this.layoutControlItemHeightValue.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemHeightValue.TextSize = new System.Drawing.Size(136, 16);
            this.layoutControlItemHeightValue.TextToControlDistance = 7;
            // 
            // lc_textEdit_DELTAZ
            // 
            this.lc_textEdit_DELTAZ.Control = this.textEdit_DELTAZ;
            this.lc_textEdit_DELTAZ.Location = new System.Drawing.Point(0, 140);
            this.lc_textEdit_DELTAZ.MaxSize = new System.Drawing.Size(0, 36);
            this.lc_textEdit_DELTAZ.MinSize = new System.Drawing.Size(213, 36);
            this.lc_textEdit_DELTAZ.Name = "lc_textEdit_DELTAZ";
            this.lc_textEdit_DELTAZ.Size = new System.Drawing.Size(377, 36);
            this.lc_textEdit_DELTAZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_DELTAZ.Text = "";
            this.lc_textEdit_DELTAZ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_textEdit_DELTAZ.TextSize = new System.Drawing.Size(131, 25);
            this.lc_textEdit_DELTAZ.TextToControlDistance = 12;
            this.lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_labelControl_DELTAZ_UNIT
            // 
            this.lc_labelControl_DELTAZ_UNIT.Control = this.labelControl_DELTAZ_UNIT;
            this.lc_labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(377, 140);
            this.lc_labelControl_DELTAZ_UNIT.MaxSize = new System.Drawing.Size(29, 36);
            this.lc_labelControl_DELTAZ_UNIT.MinSize = new System.Drawing.Size(29, 36);
            this.lc_labelControl_DELTAZ_UNIT.Name = "lc_labelControl_DELTAZ_UNIT";
            this.lc_labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(29, 36);
            this.lc_labelControl_DELTAZ_UNIT.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControl_DELTAZ_UNIT.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControl_DELTAZ_UNIT.TextVisible = false;
            this.lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 716);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(428, 94);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupInfo
            // 
            this.layoutControlGroupInfo.CustomizationFormText = "";
            this.layoutControlGroupInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroupLinienwerte,
            this.layoutControlGroup2});
            this.layoutControlGroupInfo.Location = new System.Drawing.Point(0, 379);
            this.layoutControlGroupInfo.Name = "layoutControlGroupInfo";
            this.layoutControlGroupInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
            this.layoutControlGroupInfo.Size = new System.Drawing.Size(428, 337);
            this.layoutControlGroupInfo.Text = "";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPunktRechts,
            this.layoutControlItemPunktHoch,
            this.layoutControlItemPunktHoehe});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 174);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(203, 117);
            this.layoutControlGroup3.Text = "";
            // 
            // layoutControlItemPunktRechts
            // 
            this.layoutControlItemPunktRechts.Control = this.labelControlPunktRechts;
            this.layoutControlItemPunktRechts.CustomizationFormText = "layoutControlItemPunktRechts";
            this.layoutControlItemPunktRechts.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPunktRechts.MaxSize = new System.Drawing.Size(0, 21);
            this.layoutControlItemPunktRechts.MinSize = new System.Drawing.Size(82, 21);
            this.layoutControlItemPunktRechts.Name = "layoutControlItemPunktRechts";
            this.layoutControlItemPunktRechts.Size = new System.Drawing.Size(177, 21);
            this.layoutControlItemPunktRechts.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPunktRechts.Text = "";
            this.layoutControlItemPunktRechts.TextSize = new System.Drawing.Size(69, 16);
            // 
            // layoutControlItemPunktHoch
            // 
            this.layoutControlItemPunktHoch.Control = this.labelControlPunktHoch;
            this.layoutControlItemPunktHoch.CustomizationFormText = "layoutControlItemPunktHoch";
            this.layoutControlItemPunktHoch.Location = new System.Drawing.Point(0, 21);
            this.layoutControlItemPunktHoch.MaxSize = new System.Drawing.Size(0, 21);
            this.layoutControlItemPunktHoch.MinSize = new System.Drawing.Size(82, 21);
            this.layoutControlItemPunktHoch.Name = "layoutControlItemPunktHoch";
            this.layoutControlItemPunktHoch.Size = new System.Drawing.Size(177, 21);
            this.layoutControlItemPunktHoch.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPunktHoch.Text = "";
            this.layoutControlItemPunktHoch.TextSize = new System.Drawing.Size(69, 16);
            // 
            // layoutControlItemPunktHoehe
            // 
            this.layoutControlItemPunktHoehe.Control = this.labelControlPunktHoehe;
            this.layoutControlItemPunktHoehe.CustomizationFormText = "";
            this.layoutControlItemPunktHoehe.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItemPunktHoehe.MaxSize = new System.Drawing.Size(0, 21);
            this.layoutControlItemPunktHoehe.MinSize = new System.Drawing.Size(82, 21);
            this.layoutControlItemPunktHoehe.Name = "layoutControlItemPunktHoehe";
            this.layoutControlItemPunktHoehe.Size = new System.Drawing.Size(177, 21);
            this.layoutControlItemPunktHoehe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPunktHoehe.Text = "";
            this.layoutControlItemPunktHoehe.TextSize = new System.Drawing.Size(69, 16);
            // 
            // layoutControlGroupLinienwerte
            // 
            this.layoutControlGroupLinienwerte.CustomizationFormText = "";
            this.layoutControlGroupLinienwerte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_label_X1,
            this.lc_Label_Y1,
            this.lc_Label_Z1,
            this.lc_Label_2DLaenge,
            this.lc_Label_3DLaenge,
            this.lc_label_X2,
            this.lc_label_Y2,
            this.lc_label_Z2,
            this.lc_label_DeltaX,
            this.lc_label_DeltaY,
            this.emptySpaceItem4,
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroupLinienwerte.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupLinienwerte.Name = "layoutControlGroupLinienwerte";
            this.layoutControlGroupLinienwerte.Size = new System.Drawing.Size(406, 174);
            this.layoutControlGroupLinienwerte.Text = "";
            // 
            // lc_label_X1
            // 
            this.lc_label_X1.Control = this.lbl_X1;
            this.lc_label_X1.CustomizationFormText = "";
            this.lc_label_X1.Location = new System.Drawing.Point(0, 20);
            this.lc_label_X1.Name = "lc_label_X1";
            this.lc_label_X1.Size = new System.Drawing.Size(178, 20);
            this.lc_label_X1.Text = "";
            this.lc_label_X1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_X1.TextSize = new System.Drawing.Size(69, 16);
            this.lc_label_X1.TextToControlDistance = 5;
            // 
            // lc_Label_Y1
            // 
            this.lc_Label_Y1.Control = this.lbl_Y1;
            this.lc_Label_Y1.CustomizationFormText = "";
            this.lc_Label_Y1.Location = new System.Drawing.Point(0, 40);
            this.lc_Label_Y1.Name = "lc_Label_Y1";
            this.lc_Label_Y1.Size = new System.Drawing.Size(178, 20);
            this.lc_Label_Y1.Text = "";
            this.lc_Label_Y1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Label_Y1.TextSize = new System.Drawing.Size(59, 16);
            this.lc_Label_Y1.TextToControlDistance = 5;
            // 
            // lc_Label_Z1
            // 
            this.lc_Label_Z1.Control = this.lbl_Z1;
            this.lc_Label_Z1.CustomizationFormText = "";
            this.lc_Label_Z1.Location = new System.Drawing.Point(0, 60);
            this.lc_Label_Z1.Name = "lc_Label_Z1";
            this.lc_Label_Z1.Size = new System.Drawing.Size(178, 20);
            this.lc_Label_Z1.Text = "";
            this.lc_Label_Z1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Label_Z1.TextSize = new System.Drawing.Size(34, 16);
            this.lc_Label_Z1.TextToControlDistance = 5;
            // 
            // lc_Label_2DLaenge
            // 
            this.lc_Label_2DLaenge.Control = this.lbl_Laenge2D;
            this.lc_Label_2DLaenge.CustomizationFormText = "";
            this.lc_Label_2DLaenge.Location = new System.Drawing.Point(0, 80);
            this.lc_Label_2DLaenge.Name = "lc_Label_2DLaenge";
            this.lc_Label_2DLaenge.Size = new System.Drawing.Size(178, 20);
            this.lc_Label_2DLaenge.Text = "";
            this.lc_Label_2DLaenge.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Label_2DLaenge.TextSize = new System.Drawing.Size(58, 16);
            this.lc_Label_2DLaenge.TextToControlDistance = 5;
            // 
            // lc_Label_3DLaenge
            // 
            this.lc_Label_3DLaenge.Control = this.lbl_Laenge3D;
            this.lc_Label_3DLaenge.CustomizationFormText = "";
            this.lc_Label_3DLaenge.Location = new System.Drawing.Point(0, 100);
            this.lc_Label_3DLaenge.Name = "lc_Label_3DLaenge";
            this.lc_Label_3DLaenge.Size = new System.Drawing.Size(178, 20);
            this.lc_Label_3DLaenge.Text = "";
            this.lc_Label_3DLaenge.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Label_3DLaenge.TextSize = new System.Drawing.Size(58, 16);
            this.lc_Label_3DLaenge.TextToControlDistance = 5;
            // 
            // lc_label_X2
            // 
            this.lc_label_X2.Control = this.lbl_X2;
            this.lc_label_X2.CustomizationFormText = "";
            this.lc_label_X2.Location = new System.Drawing.Point(201, 20);
            this.lc_label_X2.Name = "lc_label_X2";
            this.lc_label_X2.Size = new System.Drawing.Size(179, 20);
            this.lc_label_X2.Text = "";
            this.lc_label_X2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_X2.TextSize = new System.Drawing.Size(69, 16);
            this.lc_label_X2.TextToControlDistance = 5;
            // 
            // lc_label_Y2
            // 
            this.lc_label_Y2.Control = this.lbl_Y2;
            this.lc_label_Y2.CustomizationFormText = "";
            this.lc_label_Y2.Location = new System.Drawing.Point(201, 40);
            this.lc_label_Y2.Name = "lc_label_Y2";
            this.lc_label_Y2.Size = new System.Drawing.Size(179, 20);
            this.lc_label_Y2.Text = "";
            this.lc_label_Y2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_Y2.TextSize = new System.Drawing.Size(59, 16);
            this.lc_label_Y2.TextToControlDistance = 5;
            // 
            // lc_label_Z2
            // 
            this.lc_label_Z2.Control = this.lbl_Z2;
            this.lc_label_Z2.CustomizationFormText = "";
            this.lc_label_Z2.Location = new System.Drawing.Point(201, 60);
            this.lc_label_Z2.Name = "lc_label_Z2";
            this.lc_label_Z2.Size = new System.Drawing.Size(179, 20);
            this.lc_label_Z2.Text = "";
            this.lc_label_Z2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_Z2.TextSize = new System.Drawing.Size(34, 16);
            this.lc_label_Z2.TextToControlDistance = 5;
            // 
            // lc_label_DeltaX
            // 
            this.lc_label_DeltaX.Control = this.lbl_DeltaX;
            this.lc_label_DeltaX.CustomizationFormText = "";
            this.lc_label_DeltaX.Location = new System.Drawing.Point(201, 80);
            this.lc_label_DeltaX.Name = "lc_label_DeltaX";
            this.lc_label_DeltaX.Size = new System.Drawing.Size(179, 20);
            this.lc_label_DeltaX.Text = "";
            this.lc_label_DeltaX.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_DeltaX.TextSize = new System.Drawing.Size(46, 16);
            this.lc_label_DeltaX.TextToControlDistance = 5;
            // 
            // lc_label_DeltaY
            // 
            this.lc_label_DeltaY.Control = this.lbl_DeltaY;
            this.lc_label_DeltaY.CustomizationFormText = "";
            this.lc_label_DeltaY.Location = new System.Drawing.Point(201, 100);
            this.lc_label_DeltaY.Name = "lc_label_DeltaY";
            this.lc_label_DeltaY.Size = new System.Drawing.Size(179, 20);
            this.lc_label_DeltaY.Text = "";
            this.lc_label_DeltaY.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_DeltaY.TextSize = new System.Drawing.Size(45, 16);
            this.lc_label_DeltaY.TextToControlDistance = 5;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(178, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(23, 615);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(23, 1);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(23, 120);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.BestFitWeight = 70;
            this.layoutControlItem7.Control = this.lbl_NAME1;
            this.layoutControlItem7.CustomizationFormText = "";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(178, 20);
            this.layoutControlItem7.Text = "";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(54, 16);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lbl_NAME2;
            this.layoutControlItem8.CustomizationFormText = "";
            this.layoutControlItem8.Location = new System.Drawing.Point(201, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(179, 20);
            this.layoutControlItem8.Text = "";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(54, 16);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemLotfusspunktHoehe,
            this.layoutControlItemLotfusspunktHoch,
            this.layoutControlItemLotFusspunktRechts});
            this.layoutControlGroup2.Location = new System.Drawing.Point(203, 174);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(203, 117);
            this.layoutControlGroup2.Text = "";
            // 
            // layoutControlItemLotfusspunktHoehe
            // 
            this.layoutControlItemLotfusspunktHoehe.Control = this.labelControlLotFussPunktHoehe;
            this.layoutControlItemLotfusspunktHoehe.CustomizationFormText = "";
            this.layoutControlItemLotfusspunktHoehe.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItemLotfusspunktHoehe.MaxSize = new System.Drawing.Size(0, 21);
            this.layoutControlItemLotfusspunktHoehe.MinSize = new System.Drawing.Size(82, 21);
            this.layoutControlItemLotfusspunktHoehe.Name = "layoutControlItemLotfusspunktHoehe";
            this.layoutControlItemLotfusspunktHoehe.Size = new System.Drawing.Size(177, 21);
            this.layoutControlItemLotfusspunktHoehe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLotfusspunktHoehe.Text = "";
            this.layoutControlItemLotfusspunktHoehe.TextSize = new System.Drawing.Size(69, 16);
            // 
            // layoutControlItemLotfusspunktHoch
            // 
            this.layoutControlItemLotfusspunktHoch.Control = this.labelControlLotFussPunktHoch;
            this.layoutControlItemLotfusspunktHoch.CustomizationFormText = "";
            this.layoutControlItemLotfusspunktHoch.Location = new System.Drawing.Point(0, 21);
            this.layoutControlItemLotfusspunktHoch.MaxSize = new System.Drawing.Size(0, 21);
            this.layoutControlItemLotfusspunktHoch.MinSize = new System.Drawing.Size(82, 21);
            this.layoutControlItemLotfusspunktHoch.Name = "layoutControlItemLotfusspunktHoch";
            this.layoutControlItemLotfusspunktHoch.Size = new System.Drawing.Size(177, 21);
            this.layoutControlItemLotfusspunktHoch.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLotfusspunktHoch.Text = "";
            this.layoutControlItemLotfusspunktHoch.TextSize = new System.Drawing.Size(69, 16);
            // 
            // layoutControlItemLotFusspunktRechts
            // 
            this.layoutControlItemLotFusspunktRechts.Control = this.labelControlLotFussPunktRechts;
            this.layoutControlItemLotFusspunktRechts.CustomizationFormText = "";
            this.layoutControlItemLotFusspunktRechts.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemLotFusspunktRechts.MaxSize = new System.Drawing.Size(0, 21);
            this.layoutControlItemLotFusspunktRechts.MinSize = new System.Drawing.Size(82, 21);
            this.layoutControlItemLotFusspunktRechts.Name = "layoutControlItemLotFusspunktRechts";
            this.layoutControlItemLotFusspunktRechts.Size = new System.Drawing.Size(177, 21);
            this.layoutControlItemLotFusspunktRechts.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLotFusspunktRechts.Text = "";
            this.layoutControlItemLotFusspunktRechts.TextSize = new System.Drawing.Size(69, 16);
            // 
            // layoutControlGroupHoehe
            // 
            this.layoutControlGroupHoehe.CustomizationFormText = "";
            this.layoutControlGroupHoehe.Location = new System.Drawing.Point(0, 78);
            this.layoutControlGroupHoehe.Name = "layoutControlGroupHoehe";
            this.layoutControlGroupHoehe.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroupHoehe.Size = new System.Drawing.Size(287, 43);
            this.layoutControlGroupHoehe.Text = "";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lbl_X1;
            this.layoutControlItem3.CustomizationFormText = "";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "lc_label_X1";
            this.layoutControlItem3.Size = new System.Drawing.Size(105, 17);
            this.layoutControlItem3.Text = "";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(93, 13);
            // 
            // xctrlPunktkonstruktionLotfusspunkt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "xctrlPunktkonstruktionLotfusspunkt";
            this.Size = new System.Drawing.Size(430, 812);
            this.Load += new System.EventHandler(this.xctrlPunktkonstruktionKleinpunkte_Load);
            this.ParentChanged += new System.EventHandler(this.xctrlPunktkonstruktionKleinpunkte_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeightValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPunktHöhe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKonstruktion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_LiniePicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeightValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_DELTAZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPunktRechts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPunktHoch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPunktHoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLinienwerte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_X1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_Y1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_Z1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_2DLaenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_3DLaenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_X2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_Y2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_Z2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_DeltaX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_DeltaY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLotfusspunktHoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLotfusspunktHoch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLotFusspunktRechts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
