/*
 * A docked WinForms panel builds single points relative to a picked line: the user picks a line,
 * then enters or measures a station, a lateral offset, a relative angle and a height source, and
 * places the point. The control is a lazily created singleton. Its nested localPointEditLine
 * subclass of the shared line-edit base sends every display callback back to that single instance,
 * so the calculation runs in the base class and only the display runs here. SetData must run
 * before any handler that touches uiconnection, because it creates that object, registers the edit
 * interface and pushes the current editor values into it. While the Escape hotkey is registered,
 * the hotkey or a right click closes the docked panel. Removing the control from its parent clears
 * the drawing and unregisters the hotkey and the message filter.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using braleVex;

namespace lorsaTra
{
    /// <summary>
    /// Implements IMessageFilter so that PreFilterMessage can see mouse messages on the thread's
    /// message loop before any child control receives them.
    /// </summary>
    public sealed class xctrlPunktkonstruktionKleinpunkte : DevExpress.XtraEditors.XtraUserControl, IMessageFilter, MainForm.IControlFormAddToDockEvent, solsaBex.isl_interface_KeyRegistrationControl, zendaZa.torvaRel.ContextControlManagement.IControlFormCloseEvent
    {

        /// <summary>
        /// Routes every callback through the static _Instance, so it can only drive the one
        /// singleton panel, and reading _Instance creates that panel if it does not exist yet.
        /// </summary>
        public class localPointEditLine : ixderen.PointDataFunctions.baseModulePointEditLine
        {
            public localPointEditLine() : base()
    	    {
    	    }

            public override string GetCurrentPointNumber()
            {
                // Takes the point number from the embedded selection control at the moment the
                // base class asks for it, so the number is never cached here.
                return xctrlPunktkonstruktionKleinpunkte._Instance.xctrlPunktwerteAuswahl.GetCurrentPointnumber();
            }

            public override void DisplayLineData(solsaBex.InterfacePointBase LinePA, string NamePA, solsaBex.InterfacePointBase LinePE, string NamePE, double length2D, double length3D, double deltaX, double deltaY, double deltaZ)
            {
                xctrlPunktkonstruktionKleinpunkte._Instance.DisplayLineData(LinePA, NamePA, LinePE, NamePE, length2D, length3D, deltaX, deltaY, deltaZ);
            }
            public override void DisplayResultPointData(double xc, double yc, double zc)
            {
                xctrlPunktkonstruktionKleinpunkte._Instance.DisplayResultPointData(xc, yc, zc);
            }
            public override void DisplayStation(double station)
            {
                xctrlPunktkonstruktionKleinpunkte._Instance.DisplayStation(station);
            }
        }

        #region singleton stuff

        /// <summary>
        /// Set on first access through _Instance and never cleared in this class, so every later
        /// caller gets the same panel.
        /// </summary>
        private static xctrlPunktkonstruktionKleinpunkte _instance;

        /// Private constructor for singleton pattern
        private xctrlPunktkonstruktionKleinpunkte()
            : base()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the buttons it sets images on are only
            // created there.
            setIcons();
        }

        public static xctrlPunktkonstruktionKleinpunkte _Instance
        {
            get
            {
                if (xctrlPunktkonstruktionKleinpunkte._instance == null)
                    xctrlPunktkonstruktionKleinpunkte._instance = new xctrlPunktkonstruktionKleinpunkte();

                return xctrlPunktkonstruktionKleinpunkte._instance;
            }
        }

        #endregion singleton stuff


        private void setIcons()
        {
            // Line picking, station measuring and offset measuring share one image key; the
            // place-point button uses a different one.
            but_LiniePicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("microsoft-icons2.png;Icons/Icons;HitList;32", true, 16, 16);
            but_LinieAnStation_Station.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("microsoft-icons2.png;Icons/Icons;HitList;32", true, 16, 16);
            but_LinieAnStation_SeitlicherAbstand.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("microsoft-icons2.png;Icons/Icons;HitList;32", true, 16, 16);
            but_PunktAbsetzen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("bricon.bestel.png;Icons/BricsnetPro_Icons_V1/BricsnetPro_Icons_V1/BricsnetPro_Icons_V1;16", true, 16, 16);
        }

        #region private Functions

        private void EstablishConnection()
        { 
            // Each call replaces the previous connection object, so all state held by the old one
            // is dropped.
            uiconnection = new localPointEditLine();
        }

        public void IF_RegisterKeys()
        {
            // Registering the filter makes PreFilterMessage run for messages on this thread, which
            // is what lets a right click close the panel.
            Application.AddMessageFilter(this);

            //Register global Keys
            this.ghk = new KeyHandler(System.Windows.Forms.Keys.Escape, this);
            this.ghk.Register();
        }

        private void xctrlPunktkonstruktionKleinpunkte_Load(object sender, EventArgs e)
        {

        }

        #endregion private Functions

        #region control visibility buttons

        /// <summary>
        /// The order matters: the connection must exist first, because every later step reads or
        /// writes uiconnection. The edit interface is stored through a static call on the base
        /// class, so it is shared by all users of that base.
        /// </summary>
        public void SetData(zendaZa.ixderen.PointDataFunctions.IBaseModulePointEditInterface pointedit, bool registerKeys = true)
        {
            EstablishConnection();
            ixderen.PointDataFunctions.baseModulePointEditBaseClass.SetPointEditInterface(pointedit);

            if (registerKeys == true)
            {
                IF_RegisterKeys();
            }


            // RedrawTemp from the selection control triggers a redraw of the temporary
            // construction graphics.
            this.xctrlPunktwerteAuswahl.RedrawTemp += new EventHandler(xctrlPunktwerteAuswahl1_RedrawTemp);


            uiconnection.CurrentPointMode = ixderen.PointDataFunctions.baseModulePointEditLine.PointModeDef.PointModeAtStation;
            SetDataHeightSelection();


            // Setting the text raises the editor's EditValueChanged, which pushes 0 into
            // FunctionValueStationAngle.
            this.textEditRelativerWinkel.Text = "0";

            // The text values are pushed first and the height and angle-unit selection second, so
            // the connection has the full input before any redraw.
            SetUIConnectionData();
            SetConstructionData();

            // Right after SetData no line has been picked yet, so the measuring buttons usually
            // start disabled.
            setButtonVisibility();
        }

        private void SetDataHeightSelection()
        {
            // Clearing first stops repeated SetData calls from duplicating entries. The seven
            // fixed strings take indices 0 to 6, and horizons follow from index 7.
            // SetConstructionData passes the raw index, so the order of this list defines what
            // each index means.
            this.comboBoxEditPunktHöhe.Properties.Items.Clear();
            this.comboBoxEditPunktHöhe.Properties.Items.AddRange(
                new Object[]
                {
                    "Nicht verwenden",              //0
                    "Untergrund",
                    "Achse Untergrund",
                    "Planum",
                    "Achse Planum",
                    "Gelände",
                    "Breite vom lokalen Track",
                });

            List<bridaVik.DataStructures.dgmHorizon> horlist = bridaVik.dgmModuleInterface._Instance.GetHorizonList();

            foreach (var hor in horlist)
            {
                int id = this.comboBoxEditPunktHöhe.Properties.Items.Add(hor);
            }

            // Index 0 is a plain string, so SetConstructionData finds no horizon and hides the
            // delta-Z row.
            this.comboBoxEditPunktHöhe.SelectedIndex = 0;
        }

        private void setButtonVisibility()
        {
            // Station and offset measuring both need a selected point from the connection. Without
            // one, both buttons stay disabled.
            if (uiconnection.GetSelectedPoint() == null)
            {
                but_LinieAnStation_Station.Enabled = false;
                but_LinieAnStation_SeitlicherAbstand.Enabled = false;
                return;
            }

            but_LinieAnStation_Station.Enabled = true;
            but_LinieAnStation_SeitlicherAbstand.Enabled = true;
        }

        #endregion

        #region buttons layouting
        
        private void but_LiniePicken_Click(object sender, EventArgs e)
        {
            // The hotkey is released during the interactive pick. That keeps Escape from closing
            // the panel, and because PreFilterMessage checks _Registered, right clicks also pass
            // through to the pick. The hotkey is registered again afterwards.
            ghk?.Unregister();

            this.uiconnection.SelectLine();

            // The pick may have selected or dropped a point, so button enablement is checked
            // again.
            setButtonVisibility();

            ghk?.Register();
        }

        private void xctrlPunktwerteAuswahl1_RedrawTemp(object objSender, EventArgs e)
        {
            this.uiconnection.DrawCurrentData();
        }

        private void but_VerlaengerungLinie_WinkelRelativ_Click(object sender, EventArgs e)
        {
            ghk?.Unregister();

            double angle;
            if (this.uiconnection.MeasureAngle(out angle))
            {
                // The angle is written only when the measurement succeeds. Writing the text fires
                // the editor's change handler, which parses the angle into
                // FunctionValueStationAngle.
                textEditRelativerWinkel.Text = angle.ToString();
            }

            ghk?.Register();
        }

        private void but_PunktAbsetzen_Click(object sender, EventArgs e)
        {
            // A new point needs a height. When the height mode is ByInput, only an empty height box
            // is rejected. The error text stays on the editor until the next edit clears it.
            if (uiconnection.CurrentHeightMode == ixderen.PointDataFunctions.baseModulePointEditLine.ZModeDef.ByInput &&
                textEditHeightValue.Text == string.Empty)
            {
                textEditHeightValue.ErrorText = "Geben Sie einen Höhenwert ein oder benutzen Sie eine andere Höhenmethode!";
                return;
            }

            // The point code is read from the selection control at click time, just before the
            // point is added.
            uiconnection.UseCustomPointNumber = true;
            uiconnection.CurrentPointCode = this.xctrlPunktwerteAuswahl.GetCurrentPointcode();

            this.uiconnection.AddNewPoint();

            // After the point is added, the point store reloads its group and the selection
            // control refreshes, so the new point appears in both.
            xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
            this.xctrlPunktwerteAuswahl.refreshData();
        }

        /// <summary>
        /// Has the same body as the extension-angle handler and fills the same relative-angle
        /// editor.
        /// </summary>
        private void but_LinieAnStation_WinkelRelativ_Click(object sender, EventArgs e)
        {
            ghk?.Unregister();

            double angle;
            if (this.uiconnection.MeasureAngle(out angle))
            {
                textEditRelativerWinkel.Text = angle.ToString();
            }

            ghk?.Register();
        }

        private void but_LinieAnStation_SeitlicherAbstand_Click(object sender, EventArgs e)
        {
            ghk?.Unregister();
            double normalabstand;
            if (uiconnection.MeasureDistanceToLine(out normalabstand))
            {
                // Writing the measured distance raises the offset editor's change handler, which
                // stores it in FunctionValueStationOffset.
                tb_LinieAnStation_SeitlicherAbstand.Text = normalabstand.ToString();
            }
            ghk?.Register();
        }

        //PrepareData
        //Wert 1
        public void DisplayLineData(solsaBex.InterfacePointBase LinePA, string NamePA, solsaBex.InterfacePointBase LinePE, string NamePE, double length2D, double length3D, double deltaX, double deltaY, double deltaZ)
        {
            // Called back through localPointEditLine. The start point fills the first column and
            // the end point the second. Values use default formatting with full precision, unlike
            // the three-decimal result fields.
            lbl_NAME1.Text = NamePA;
            lbl_X1.Text = string.Format("{0}", LinePA.X);
            lbl_Y1.Text = string.Format("{0}", LinePA.Y);
            lbl_Z1.Text = string.Format("{0}", LinePA.Z);
            //Wert2
            lbl_NAME2.Text = NamePE;
            lbl_X2.Text = string.Format("{0}", LinePE.X);
            lbl_Y2.Text = string.Format("{0}", LinePE.Y);
            lbl_Z2.Text = string.Format("{0}", LinePE.Z);

            lbl_Laenge2D.Text = string.Format("{0}", length2D);
            lbl_Laenge3D.Text = string.Format("{0}", length3D);
            lbl_DeltaX.Text = string.Format("{0}", deltaX);
            lbl_DeltaY.Text = string.Format("{0}", deltaY);
        }

        //Wert3
        public void DisplayResultPointData(double xc, double yc, double zc)
        {
            // Values are fixed to three decimals, for example 1234.5 becomes "1234.500".
            this.labelControlPunktRechts.Text = xc.ToString("0.000");
            this.labelControlPunktHoch.Text = yc.ToString("0.000");
            this.labelControlPunktHoehe.Text = zc.ToString("0.000");
        }

        public void DisplayStation(double station)
        {
            // Writing the text raises the station editor's change handler, so the displayed value
            // also flows back into FunctionValueStation.
            this.tb__LinieAnStation_Station.Text = station.ToString("0.000");
        }

        private void but_LinieAnStation_Station_Click(object sender, EventArgs e)
        {
            ghk?.Unregister();

            double station;
            if (this.uiconnection.GetStationByLot(out station))
            {
                // This path uses plain ToString, while DisplayStation uses three decimals. Either
                // way, the change handler parses the text back into the connection.
                tb__LinieAnStation_Station.Text = station.ToString();
            }

            ghk?.Register();
        }

        private void but_LinieAnStation_MiddleValue_Click(object sender, EventArgs e)
        {
            this.uiconnection.SetStationValueToHalf();
        }

        // Connect all Data from interface
        public void SetUIConnectionData()
        {
            // Calls the change handlers directly with a null sender, so the current editor
            // contents reach the new connection object without waiting for a user edit.
            tb__LinieAnStation_Station_EditValueChanged(null, new EventArgs());
            tb_LinieAnStation_SeitlicherAbstand_EditValueChanged(null, new EventArgs());
            tb_LinieAnStation_WinkelRelativ_EditValueChanged(null, new EventArgs());

            textEditHeightValue_EditValueChanged(null, new EventArgs());
            textEdit_DELTAZ_EditValueChanged(null, new EventArgs());
        }

        private void tb_VerlaengerungLinie_WinkelRelativ_EditValueChanged(object sender, EventArgs e)
        {
            // Reads the same relative-angle editor as the station-angle handler but stores the
            // value in FunctionValueLengthAngle.
            uiconnection.FunctionValueLengthAngle = talneRa.formatTool.ParseValue(textEditRelativerWinkel.Text);
        }
        private void tb__LinieAnStation_Station_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.FunctionValueStation = talneRa.formatTool.ParseValue(tb__LinieAnStation_Station.Text);
        }
        private void tb_LinieAnStation_WinkelRelativ_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.FunctionValueStationAngle = talneRa.formatTool.ParseValue(textEditRelativerWinkel.Text);
        }
        private void tb_LinieAnStation_SeitlicherAbstand_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.FunctionValueStationOffset = talneRa.formatTool.ParseValue(tb_LinieAnStation_SeitlicherAbstand.Text);
        }

        private void comboBoxEditPunktHöhe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of height source recomputes the construction data and the visibility of
            // the delta-Z row.
            SetConstructionData();
        }

        private void comboBoxEdit_Angle_Unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetConstructionData();
        }

        private void textEditHeightValue_EditValueChanged(object sender, EventArgs e)
        {
            // Clears the error text set by the place-point handler, so the message disappears on
            // the next edit.
            this.textEditHeightValue.ErrorText = "";

            double height;
            // The success flag is not checked, and whatever TryParse leaves in height is stored as
            // the current height.
            bool success = fennoNor.garvotorFormat.TryParse(textEditHeightValue.Text, out height);
            uiconnection.CurrentHeightValue = height;
        }

        private void textEdit_DELTAZ_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.CurrentDeltaZ = talneRa.formatTool.ParseValue(textEdit_DELTAZ.Text);
        }

        private void SetConstructionData()
        {
            bridaVik.DataStructures.dgmHorizon currentHorizon = null;
            try
            {
                // Only horizon entries cast to dgmHorizon. The fixed strings give null, and any
                // exception from the lookup is ignored, which also leaves the value null.
                currentHorizon = comboBoxEditPunktHöhe.SelectedItem as bridaVik.DataStructures.dgmHorizon;
            }
            catch
            {
                // ignored
            }

            // The delta-Z editor and its unit label are shown only when a horizon is selected,
            // that is for index 7 and above.
            if (currentHorizon == null)
            {
                lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

            // Example: choosing "Planum" passes index 3 with a null horizon, while choosing the
            // first horizon passes index 7 with that horizon.
            uiconnection.SetConstructionData(comboBoxEdit_Angle_Unit.SelectedIndex, comboBoxEditPunktHöhe.SelectedIndex, currentHorizon);
        }

        #endregion buttons layouting

        #region komplizierterer bereich

        private void checkEdit_LinieAnStation_WinkelRelativ_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void textEdit_POINT_X_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void lookUpEdit_PunktcodeAuswahl_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            // For null or empty input, Handled stays false and the editor deals with the value
            // itself.
            if (e.DisplayValue == null || string.Empty.Equals(e.DisplayValue))
                return;

            // The cast requires DisplayValue to be a string. The code is added without a duplicate
            // check, and the list is sorted afterwards. Setting Handled tells the editor the new
            // value was accepted.
            StringBuilder newCode = new StringBuilder((String)e.DisplayValue);
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointCodes().Add(newCode.ToString());
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointCodes().Sort();
            e.Handled = true;
        }

        #endregion komplizierterer bereich

        #region ESC key for closing

        private void HandleHotkey()
        {
            //close and marks as rejected when controlling forms closes
            MainForm._Instance.clearControlsDockPanel(false);
        }

        protected override void WndProc(ref Message m)
        {
            // 0x0312 is the Windows WM_HOTKEY message posted for a registered global hotkey.
            // base.WndProc still runs afterwards, so default processing continues.
            const int wmHotkey = 0x0312;

            if (m.Msg == wmHotkey)
            {
                HandleHotkey();
            }

            // Call the base class
            base.WndProc(ref m);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // 0x0204 is WM_RBUTTONDOWN. Returning true consumes the click so that no control
            // receives it, and this happens only while the hotkey is registered.
            const int WM_RBUTTONDOWN = 0x0204;

            if (m.Msg == WM_RBUTTONDOWN)
            {
                if (ghk != null && ghk._Registered == true)
                {
                    HandleHotkey();
                    return true;
                }
            }
            return false;
        }
        #endregion ESC key for closing

        #region aggregation classes
        /// <summary>
        /// Stays null until IF_RegisterKeys runs, and SetData with registerKeys false leaves it
        /// null, which is why every use is null-conditional.
        /// </summary>
        KeyHandler ghk;
        
        #endregion  aggregation classes

        #region keylistening

        /// <summary>
        /// if this control is not present anymore make shure everything is canceled properly
        ///     - esc key pick loop event
        ///     - drawing bleibt sonst noch da
        ///     - click loop
        /// </summary>
        private void xctrlPunktkonstruktionKleinpunkte_ParentChanged(object sender, EventArgs e)
        {
            // A null parent means the panel was taken out of its dock. The singleton instance
            // itself stays alive for reuse.
            if (this.Parent == null)
            {
                IF_ClearKeyRegistration();
            }
        }

        public void IF_ClearKeyRegistration()
        {
            // Requires a prior SetData, because uiconnection must exist. The steps remove the
            // temporary graphics, release the hotkey and undo the AddMessageFilter call from
            // IF_RegisterKeys.
            this.uiconnection.ClearDrawing();

            ghk?.Unregister();

            Application.RemoveMessageFilter(this);
        }
        #endregion keylistening

        #region IControlFormAddToDockEvent
        /// <summary>
        /// The current point group is made the construction group before loadData, so the selection
        /// control loads data after that switch. Afterwards, point numbers may be changed, and
        /// group selection follows the base-class setting.
        /// </summary>
        public void IPrepareControlForDockPanel()
        {
            //refresh datasources
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.SetCurrentPointGroupAsConstructionGroup();
            this.xctrlPunktwerteAuswahl.loadData();
            this.xctrlPunktwerteAuswahl.AllowToChangePointNumber = true;
            this.xctrlPunktwerteAuswahl.enablePointgroup(ixderen.PointDataFunctions.baseModulePointEditBaseClass.EnablePointgroupSelection());
        }
        #endregion IControlFormAddToDockEvent

        #region IControlFormCloseEvent
        public void ICallControlEventFormClose()
        {
            // On close, the project's node tree is refreshed so that points added here become
            // visible there.
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
        }
        #endregion IControlFormCloseEvent

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer component container before the base control cleans up.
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
        /// Builds the layout. The delta-Z editor and unit label items start hidden, and
        /// SetConstructionData toggles them at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_DELTAZ_UNIT = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_DELTAZ = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Angle_Unit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_LinieAnStation_SeitlicherAbstand = new DevExpress.XtraEditors.SimpleButton();
            this.textEditHeightValue = new DevExpress.XtraEditors.TextEdit();
            this.labelControlSeitlicherAbstandUnit = new DevExpress.XtraEditors.LabelControl();
            this.textEditRelativerWinkel = new DevExpress.XtraEditors.TextEdit();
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
            this.tb_LinieAnStation_SeitlicherAbstand = new DevExpress.XtraEditors.TextEdit();
            this.but_LinieAnStation_MiddleValue = new DevExpress.XtraEditors.SimpleButton();
            this.tb__LinieAnStation_Station = new DevExpress.XtraEditors.TextEdit();
            this.but_PunktAbsetzen = new DevExpress.XtraEditors.SimpleButton();
            this.but_LiniePicken = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupKonstruktion = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_tb_Station = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_LinieAnStation_SeitlicherAbstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_LiniePicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRelativerWinkel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAbstandUnit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_MiddleValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_PunktAbsetzen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHeightValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_LinieAnStation_SeitlicherAbstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEdit_Angle_Unit = new DevExpress.XtraLayout.LayoutControlItem();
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
            this.layoutControlGroupHoehe = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Angle_Unit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeightValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRelativerWinkel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPunktHöhe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_LinieAnStation_SeitlicherAbstand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb__LinieAnStation_Station.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKonstruktion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Station)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_LinieAnStation_SeitlicherAbstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_LiniePicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRelativerWinkel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAbstandUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_MiddleValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeightValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_LinieAnStation_SeitlicherAbstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Angle_Unit)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.labelControl_DELTAZ_UNIT);
            this.layoutControlMain.Controls.Add(this.textEdit_DELTAZ);
            this.layoutControlMain.Controls.Add(this.comboBoxEdit_Angle_Unit);
            this.layoutControlMain.Controls.Add(this.but_LinieAnStation_SeitlicherAbstand);
            this.layoutControlMain.Controls.Add(this.textEditHeightValue);
            this.layoutControlMain.Controls.Add(this.labelControlSeitlicherAbstandUnit);
            this.layoutControlMain.Controls.Add(this.textEditRelativerWinkel);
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
            this.layoutControlMain.Controls.Add(this.tb_LinieAnStation_SeitlicherAbstand);
            this.layoutControlMain.Controls.Add(this.but_LinieAnStation_MiddleValue);
            this.layoutControlMain.Controls.Add(this.tb__LinieAnStation_Station);
            this.layoutControlMain.Controls.Add(this.but_PunktAbsetzen);
            this.layoutControlMain.Controls.Add(this.but_LiniePicken);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1350, 809, 881, 665);
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(440, 1196);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "";
            // 
            // labelControl_DELTAZ_UNIT
            // 
            this.labelControl_DELTAZ_UNIT.Appearance.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_DELTAZ_UNIT.Appearance.Options.UseFont = true;
            this.labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(355, 225);
            this.labelControl_DELTAZ_UNIT.Name = "labelControl_DELTAZ_UNIT";
            this.labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(70, 28);
            this.labelControl_DELTAZ_UNIT.StyleController = this.layoutControlMain;
            this.labelControl_DELTAZ_UNIT.TabIndex = 57;
            this.labelControl_DELTAZ_UNIT.Text = "";
            // 
            // textEdit_DELTAZ
            // 
            this.textEdit_DELTAZ.EditValue = "";
            this.textEdit_DELTAZ.Location = new System.Drawing.Point(133, 225);
            this.textEdit_DELTAZ.Name = "textEdit_DELTAZ";
            this.textEdit_DELTAZ.Properties.AutoHeight = false;
            this.textEdit_DELTAZ.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEdit_DELTAZ.Properties.MaskSettings.Set("mask", "");
            this.textEdit_DELTAZ.Size = new System.Drawing.Size(218, 28);
            this.textEdit_DELTAZ.StyleController = this.layoutControlMain;
            this.textEdit_DELTAZ.TabIndex = 56;
            this.textEdit_DELTAZ.EditValueChanged += new System.EventHandler(this.textEdit_DELTAZ_EditValueChanged);
            // 
            // comboBoxEdit_Angle_Unit
            // 
            this.comboBoxEdit_Angle_Unit.EditValue = "";
            this.comboBoxEdit_Angle_Unit.Location = new System.Drawing.Point(355, 133);
            this.comboBoxEdit_Angle_Unit.Name = "comboBoxEdit_Angle_Unit";
            this.comboBoxEdit_Angle_Unit.Properties.Appearance.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_Angle_Unit.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_Angle_Unit.Properties.AutoHeight = false;
            this.comboBoxEdit_Angle_Unit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Angle_Unit.Properties.Items.AddRange(new object[] {
            "",
            ""});
            this.comboBoxEdit_Angle_Unit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Angle_Unit.Size = new System.Drawing.Size(70, 26);
            this.comboBoxEdit_Angle_Unit.StyleController = this.layoutControlMain;
            this.comboBoxEdit_Angle_Unit.TabIndex = 55;
            this.comboBoxEdit_Angle_Unit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Angle_Unit_SelectedIndexChanged);
            // 
            // but_LinieAnStation_SeitlicherAbstand
            // 
            this.but_LinieAnStation_SeitlicherAbstand.Location = new System.Drawing.Point(322, 102);
            this.but_LinieAnStation_SeitlicherAbstand.Name = "but_LinieAnStation_SeitlicherAbstand";
            this.but_LinieAnStation_SeitlicherAbstand.Size = new System.Drawing.Size(29, 27);
            this.but_LinieAnStation_SeitlicherAbstand.StyleController = this.layoutControlMain;
            this.but_LinieAnStation_SeitlicherAbstand.TabIndex = 54;
            this.but_LinieAnStation_SeitlicherAbstand.Click += new System.EventHandler(this.but_LinieAnStation_SeitlicherAbstand_Click);
            // 
            // textEditHeightValue
            // 
            this.textEditHeightValue.Location = new System.Drawing.Point(133, 194);
            this.textEditHeightValue.Name = "textEditHeightValue";
            this.textEditHeightValue.Properties.AutoHeight = false;
            this.textEditHeightValue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditHeightValue.Properties.MaskSettings.Set("mask", "");
            this.textEditHeightValue.Size = new System.Drawing.Size(292, 27);
            this.textEditHeightValue.StyleController = this.layoutControlMain;
            this.textEditHeightValue.TabIndex = 53;
            this.textEditHeightValue.EditValueChanged += new System.EventHandler(this.textEditHeightValue_EditValueChanged);
            // 
            // labelControlSeitlicherAbstandUnit
            // 
            this.labelControlSeitlicherAbstandUnit.Appearance.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlSeitlicherAbstandUnit.Appearance.Options.UseFont = true;
            this.labelControlSeitlicherAbstandUnit.Location = new System.Drawing.Point(355, 102);
            this.labelControlSeitlicherAbstandUnit.Name = "labelControlSeitlicherAbstandUnit";
            this.labelControlSeitlicherAbstandUnit.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.labelControlSeitlicherAbstandUnit.Size = new System.Drawing.Size(70, 27);
            this.labelControlSeitlicherAbstandUnit.StyleController = this.layoutControlMain;
            this.labelControlSeitlicherAbstandUnit.TabIndex = 51;
            this.labelControlSeitlicherAbstandUnit.Text = "";
            // 
            // textEditRelativerWinkel
            // 
            this.textEditRelativerWinkel.EditValue = "";
            this.textEditRelativerWinkel.Location = new System.Drawing.Point(133, 133);
            this.textEditRelativerWinkel.Name = "textEditRelativerWinkel";
            this.textEditRelativerWinkel.Properties.AutoHeight = false;
            this.textEditRelativerWinkel.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditRelativerWinkel.Properties.MaskSettings.Set("mask", "");
            this.textEditRelativerWinkel.Size = new System.Drawing.Size(218, 26);
            this.textEditRelativerWinkel.StyleController = this.layoutControlMain;
            this.textEditRelativerWinkel.TabIndex = 50;
            this.textEditRelativerWinkel.EditValueChanged += new System.EventHandler(this.tb_LinieAnStation_WinkelRelativ_EditValueChanged);
            // 
            // labelControlPunktHoehe
            // 
            this.labelControlPunktHoehe.Appearance.Options.UseTextOptions = true;
            this.labelControlPunktHoehe.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlPunktHoehe.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlPunktHoehe.Location = new System.Drawing.Point(139, 675);
            this.labelControlPunktHoehe.Name = "labelControlPunktHoehe";
            this.labelControlPunktHoehe.Size = new System.Drawing.Size(280, 16);
            this.labelControlPunktHoehe.StyleController = this.layoutControlMain;
            this.labelControlPunktHoehe.TabIndex = 49;
            this.labelControlPunktHoehe.Text = "";
            // 
            // labelControlPunktHoch
            // 
            this.labelControlPunktHoch.Appearance.Options.UseTextOptions = true;
            this.labelControlPunktHoch.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlPunktHoch.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlPunktHoch.Location = new System.Drawing.Point(139, 655);
            this.labelControlPunktHoch.Name = "labelControlPunktHoch";
            this.labelControlPunktHoch.Size = new System.Drawing.Size(280, 16);
            this.labelControlPunktHoch.StyleController = this.layoutControlMain;
            this.labelControlPunktHoch.TabIndex = 48;
            this.labelControlPunktHoch.Text = "";
            // 
            // labelControlPunktRechts
            // 
            this.labelControlPunktRechts.Appearance.Options.UseTextOptions = true;
            this.labelControlPunktRechts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlPunktRechts.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlPunktRechts.Location = new System.Drawing.Point(139, 635);
            this.labelControlPunktRechts.Name = "labelControlPunktRechts";
            this.labelControlPunktRechts.Size = new System.Drawing.Size(280, 16);
            this.labelControlPunktRechts.StyleController = this.layoutControlMain;
            this.labelControlPunktRechts.TabIndex = 47;
            this.labelControlPunktRechts.Text = "";
            // 
            // but_LinieAnStation_Station
            // 
            this.but_LinieAnStation_Station.Location = new System.Drawing.Point(322, 70);
            this.but_LinieAnStation_Station.Name = "but_LinieAnStation_Station";
            this.but_LinieAnStation_Station.Size = new System.Drawing.Size(29, 28);
            this.but_LinieAnStation_Station.StyleController = this.layoutControlMain;
            this.but_LinieAnStation_Station.TabIndex = 46;
            this.but_LinieAnStation_Station.Click += new System.EventHandler(this.but_LinieAnStation_Station_Click);
            // 
            // comboBoxEditPunktHöhe
            // 
            this.comboBoxEditPunktHöhe.EditValue = "Nicht verwenden";
            this.comboBoxEditPunktHöhe.Location = new System.Drawing.Point(133, 163);
            this.comboBoxEditPunktHöhe.Name = "comboBoxEditPunktHöhe";
            this.comboBoxEditPunktHöhe.Properties.AutoHeight = false;
            this.comboBoxEditPunktHöhe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPunktHöhe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditPunktHöhe.Size = new System.Drawing.Size(292, 27);
            this.comboBoxEditPunktHöhe.StyleController = this.layoutControlMain;
            this.comboBoxEditPunktHöhe.TabIndex = 45;
            this.comboBoxEditPunktHöhe.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPunktHöhe_SelectedIndexChanged);
            // 
            // xctrlPunktwerteAuswahl
            // 
            this.xctrlPunktwerteAuswahl.Location = new System.Drawing.Point(15, 257);
            this.xctrlPunktwerteAuswahl.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.xctrlPunktwerteAuswahl.Name = "xctrlPunktwerteAuswahl";
            this.xctrlPunktwerteAuswahl.Size = new System.Drawing.Size(410, 105);
            this.xctrlPunktwerteAuswahl.TabIndex = 44;
            // 
            // lbl_NAME2
            // 
            this.lbl_NAME2.Appearance.Options.UseTextOptions = true;
            this.lbl_NAME2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_NAME2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_NAME2.Location = new System.Drawing.Point(285, 471);
            this.lbl_NAME2.Name = "lbl_NAME2";
            this.lbl_NAME2.Size = new System.Drawing.Size(140, 16);
            this.lbl_NAME2.StyleController = this.layoutControlMain;
            this.lbl_NAME2.TabIndex = 43;
            this.lbl_NAME2.Text = "";
            // 
            // lbl_NAME1
            // 
            this.lbl_NAME1.Appearance.Options.UseTextOptions = true;
            this.lbl_NAME1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_NAME1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_NAME1.Location = new System.Drawing.Point(74, 471);
            this.lbl_NAME1.Name = "lbl_NAME1";
            this.lbl_NAME1.Size = new System.Drawing.Size(125, 16);
            this.lbl_NAME1.StyleController = this.layoutControlMain;
            this.lbl_NAME1.TabIndex = 42;
            this.lbl_NAME1.Text = "";
            // 
            // lbl_DeltaY
            // 
            this.lbl_DeltaY.Appearance.Options.UseTextOptions = true;
            this.lbl_DeltaY.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_DeltaY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_DeltaY.Location = new System.Drawing.Point(276, 571);
            this.lbl_DeltaY.Name = "lbl_DeltaY";
            this.lbl_DeltaY.Size = new System.Drawing.Size(149, 16);
            this.lbl_DeltaY.StyleController = this.layoutControlMain;
            this.lbl_DeltaY.TabIndex = 35;
            this.lbl_DeltaY.Text = "";
            // 
            // lbl_DeltaX
            // 
            this.lbl_DeltaX.Appearance.Options.UseTextOptions = true;
            this.lbl_DeltaX.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_DeltaX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_DeltaX.Location = new System.Drawing.Point(277, 551);
            this.lbl_DeltaX.Name = "lbl_DeltaX";
            this.lbl_DeltaX.Size = new System.Drawing.Size(148, 16);
            this.lbl_DeltaX.StyleController = this.layoutControlMain;
            this.lbl_DeltaX.TabIndex = 34;
            this.lbl_DeltaX.Text = "";
            // 
            // lbl_Z2
            // 
            this.lbl_Z2.Appearance.Options.UseTextOptions = true;
            this.lbl_Z2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Z2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Z2.Location = new System.Drawing.Point(265, 531);
            this.lbl_Z2.Name = "lbl_Z2";
            this.lbl_Z2.Size = new System.Drawing.Size(160, 16);
            this.lbl_Z2.StyleController = this.layoutControlMain;
            this.lbl_Z2.TabIndex = 33;
            this.lbl_Z2.Text = "";
            // 
            // lbl_Y2
            // 
            this.lbl_Y2.Appearance.Options.UseTextOptions = true;
            this.lbl_Y2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Y2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Y2.Location = new System.Drawing.Point(290, 511);
            this.lbl_Y2.Name = "lbl_Y2";
            this.lbl_Y2.Size = new System.Drawing.Size(135, 16);
            this.lbl_Y2.StyleController = this.layoutControlMain;
            this.lbl_Y2.TabIndex = 32;
            this.lbl_Y2.Text = "";
            // 
            // lbl_X2
            // 
            this.lbl_X2.Appearance.Options.UseTextOptions = true;
            this.lbl_X2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_X2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_X2.Location = new System.Drawing.Point(300, 491);
            this.lbl_X2.Name = "lbl_X2";
            this.lbl_X2.Size = new System.Drawing.Size(125, 16);
            this.lbl_X2.StyleController = this.layoutControlMain;
            this.lbl_X2.TabIndex = 31;
            this.lbl_X2.Text = "";
            // 
            // lbl_Laenge3D
            // 
            this.lbl_Laenge3D.Appearance.Options.UseTextOptions = true;
            this.lbl_Laenge3D.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Laenge3D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Laenge3D.Location = new System.Drawing.Point(78, 571);
            this.lbl_Laenge3D.Name = "lbl_Laenge3D";
            this.lbl_Laenge3D.Size = new System.Drawing.Size(121, 16);
            this.lbl_Laenge3D.StyleController = this.layoutControlMain;
            this.lbl_Laenge3D.TabIndex = 30;
            this.lbl_Laenge3D.Text = "";
            // 
            // lbl_Laenge2D
            // 
            this.lbl_Laenge2D.Appearance.Options.UseTextOptions = true;
            this.lbl_Laenge2D.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Laenge2D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Laenge2D.Location = new System.Drawing.Point(78, 551);
            this.lbl_Laenge2D.Name = "lbl_Laenge2D";
            this.lbl_Laenge2D.Size = new System.Drawing.Size(121, 16);
            this.lbl_Laenge2D.StyleController = this.layoutControlMain;
            this.lbl_Laenge2D.TabIndex = 29;
            this.lbl_Laenge2D.Text = "";
            // 
            // lbl_Z1
            // 
            this.lbl_Z1.Appearance.Options.UseTextOptions = true;
            this.lbl_Z1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Z1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Z1.Location = new System.Drawing.Point(54, 531);
            this.lbl_Z1.Name = "lbl_Z1";
            this.lbl_Z1.Size = new System.Drawing.Size(145, 16);
            this.lbl_Z1.StyleController = this.layoutControlMain;
            this.lbl_Z1.TabIndex = 28;
            this.lbl_Z1.Text = "";
            // 
            // lbl_Y1
            // 
            this.lbl_Y1.Appearance.Options.UseTextOptions = true;
            this.lbl_Y1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Y1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Y1.Location = new System.Drawing.Point(79, 511);
            this.lbl_Y1.Name = "lbl_Y1";
            this.lbl_Y1.Size = new System.Drawing.Size(120, 16);
            this.lbl_Y1.StyleController = this.layoutControlMain;
            this.lbl_Y1.TabIndex = 27;
            this.lbl_Y1.Text = "";
            // 
            // lbl_X1
            // 
            this.lbl_X1.Appearance.Options.UseTextOptions = true;
            this.lbl_X1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_X1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_X1.Location = new System.Drawing.Point(89, 491);
            this.lbl_X1.Name = "lbl_X1";
            this.lbl_X1.Size = new System.Drawing.Size(110, 16);
            this.lbl_X1.StyleController = this.layoutControlMain;
            this.lbl_X1.TabIndex = 26;
            this.lbl_X1.Text = "";
            // 
            // tb_LinieAnStation_SeitlicherAbstand
            // 
            this.tb_LinieAnStation_SeitlicherAbstand.Location = new System.Drawing.Point(133, 102);
            this.tb_LinieAnStation_SeitlicherAbstand.Name = "tb_LinieAnStation_SeitlicherAbstand";
            this.tb_LinieAnStation_SeitlicherAbstand.Properties.AutoHeight = false;
            this.tb_LinieAnStation_SeitlicherAbstand.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tb_LinieAnStation_SeitlicherAbstand.Properties.MaskSettings.Set("mask", "");
            this.tb_LinieAnStation_SeitlicherAbstand.Size = new System.Drawing.Size(185, 27);
            this.tb_LinieAnStation_SeitlicherAbstand.StyleController = this.layoutControlMain;
            this.tb_LinieAnStation_SeitlicherAbstand.TabIndex = 20;
            this.tb_LinieAnStation_SeitlicherAbstand.EditValueChanged += new System.EventHandler(this.tb_LinieAnStation_SeitlicherAbstand_EditValueChanged);
            // 
            // but_LinieAnStation_MiddleValue
            // 
            this.but_LinieAnStation_MiddleValue.Location = new System.Drawing.Point(355, 70);
            this.but_LinieAnStation_MiddleValue.Name = "but_LinieAnStation_MiddleValue";
            this.but_LinieAnStation_MiddleValue.Size = new System.Drawing.Size(70, 28);
            this.but_LinieAnStation_MiddleValue.StyleController = this.layoutControlMain;
            this.but_LinieAnStation_MiddleValue.TabIndex = 17;
            this.but_LinieAnStation_MiddleValue.Text = "";
            this.but_LinieAnStation_MiddleValue.Click += new System.EventHandler(this.but_LinieAnStation_MiddleValue_Click);
            // 
            // tb__LinieAnStation_Station
            // 
            this.tb__LinieAnStation_Station.Location = new System.Drawing.Point(133, 70);
            this.tb__LinieAnStation_Station.Name = "tb__LinieAnStation_Station";
            this.tb__LinieAnStation_Station.Properties.AutoHeight = false;
            this.tb__LinieAnStation_Station.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tb__LinieAnStation_Station.Properties.MaskSettings.Set("mask", "");
            this.tb__LinieAnStation_Station.Size = new System.Drawing.Size(185, 28);
            this.tb__LinieAnStation_Station.StyleController = this.layoutControlMain;
            this.tb__LinieAnStation_Station.TabIndex = 15;
            this.tb__LinieAnStation_Station.EditValueChanged += new System.EventHandler(this.tb__LinieAnStation_Station_EditValueChanged);
            // 
            // but_PunktAbsetzen
            // 
            this.but_PunktAbsetzen.Location = new System.Drawing.Point(15, 366);
            this.but_PunktAbsetzen.Name = "but_PunktAbsetzen";
            this.but_PunktAbsetzen.Size = new System.Drawing.Size(410, 25);
            this.but_PunktAbsetzen.StyleController = this.layoutControlMain;
            this.but_PunktAbsetzen.TabIndex = 14;
            this.but_PunktAbsetzen.Text = "";
            this.but_PunktAbsetzen.Click += new System.EventHandler(this.but_PunktAbsetzen_Click);
            // 
            // but_LiniePicken
            // 
            this.but_LiniePicken.Location = new System.Drawing.Point(15, 41);
            this.but_LiniePicken.Name = "but_LiniePicken";
            this.but_LiniePicken.Size = new System.Drawing.Size(410, 25);
            this.but_LiniePicken.StyleController = this.layoutControlMain;
            this.but_LiniePicken.TabIndex = 6;
            this.but_LiniePicken.Text = "";
            this.but_LiniePicken.Click += new System.EventHandler(this.but_LiniePicken_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupKonstruktion,
            this.emptySpaceItem2,
            this.layoutControlGroupInfo});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(440, 1196);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupKonstruktion
            // 
            this.layoutControlGroupKonstruktion.CustomizationFormText = "";
            this.layoutControlGroupKonstruktion.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_tb_Station,
            this.lc_tb_LinieAnStation_SeitlicherAbstand,
            this.layoutControlItemHoehe,
            this.layoutControlItem2,
            this.lc_but_LiniePicken,
            this.layoutControlItemRelativerWinkel,
            this.layoutControlItemAbstandUnit,
            this.lc_but_MiddleValue,
            this.lc_but_PunktAbsetzen,
            this.layoutControlItemHeightValue,
            this.lc_but_LinieAnStation_SeitlicherAbstand,
            this.layoutControlItem1,
            this.lc_comboBoxEdit_Angle_Unit,
            this.lc_textEdit_DELTAZ,
            this.lc_labelControl_DELTAZ_UNIT});
            this.layoutControlGroupKonstruktion.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupKonstruktion.Name = "layoutControlGroupKonstruktion";
            this.layoutControlGroupKonstruktion.Size = new System.Drawing.Size(438, 404);
            this.layoutControlGroupKonstruktion.Text = "";
            // 
            // lc_tb_Station
            // 
            this.lc_tb_Station.Control = this.tb__LinieAnStation_Station;
            this.lc_tb_Station.CustomizationFormText = "";
            this.lc_tb_Station.Location = new System.Drawing.Point(0, 29);
            this.lc_tb_Station.Name = "lc_tb_Station";
            this.lc_tb_Station.Size = new System.Drawing.Size(307, 32);
            this.lc_tb_Station.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lc_tb_Station.Text = "";
            this.lc_tb_Station.TextSize = new System.Drawing.Size(106, 16);
            // 
            // lc_tb_LinieAnStation_SeitlicherAbstand
            // 
            this.lc_tb_LinieAnStation_SeitlicherAbstand.Control = this.tb_LinieAnStation_SeitlicherAbstand;
            this.lc_tb_LinieAnStation_SeitlicherAbstand.CustomizationFormText = "";
            this.lc_tb_LinieAnStation_SeitlicherAbstand.Location = new System.Drawing.Point(0, 61);
            this.lc_tb_LinieAnStation_SeitlicherAbstand.Name = "lc_tb_LinieAnStation_SeitlicherAbstand";
            this.lc_tb_LinieAnStation_SeitlicherAbstand.Size = new System.Drawing.Size(307, 31);
            this.lc_tb_LinieAnStation_SeitlicherAbstand.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lc_tb_LinieAnStation_SeitlicherAbstand.Text = "";
            this.lc_tb_LinieAnStation_SeitlicherAbstand.TextSize = new System.Drawing.Size(106, 16);
            // 
            // layoutControlItemHoehe
            // 
            this.layoutControlItemHoehe.Control = this.comboBoxEditPunktHöhe;
            this.layoutControlItemHoehe.CustomizationFormText = "";
            this.layoutControlItemHoehe.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItemHoehe.Name = "layoutControlItemHoehe";
            this.layoutControlItemHoehe.Size = new System.Drawing.Size(414, 31);
            this.layoutControlItemHoehe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.layoutControlItemHoehe.Text = "";
            this.layoutControlItemHoehe.TextSize = new System.Drawing.Size(106, 16);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xctrlPunktwerteAuswahl;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 109);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(206, 109);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(414, 109);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lc_but_LiniePicken
            // 
            this.lc_but_LiniePicken.Control = this.but_LiniePicken;
            this.lc_but_LiniePicken.CustomizationFormText = "lc_but_LiniePicken";
            this.lc_but_LiniePicken.Location = new System.Drawing.Point(0, 0);
            this.lc_but_LiniePicken.MaxSize = new System.Drawing.Size(0, 29);
            this.lc_but_LiniePicken.MinSize = new System.Drawing.Size(100, 29);
            this.lc_but_LiniePicken.Name = "lc_but_LiniePicken";
            this.lc_but_LiniePicken.Size = new System.Drawing.Size(414, 29);
            this.lc_but_LiniePicken.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_LiniePicken.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_LiniePicken.TextVisible = false;
            this.lc_but_LiniePicken.Click += new System.EventHandler(this.but_LiniePicken_Click);
            // 
            // layoutControlItemRelativerWinkel
            // 
            this.layoutControlItemRelativerWinkel.Control = this.textEditRelativerWinkel;
            this.layoutControlItemRelativerWinkel.CustomizationFormText = "";
            this.layoutControlItemRelativerWinkel.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItemRelativerWinkel.Name = "layoutControlItemRelativerWinkel";
            this.layoutControlItemRelativerWinkel.Size = new System.Drawing.Size(340, 30);
            this.layoutControlItemRelativerWinkel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.layoutControlItemRelativerWinkel.Text = "";
            this.layoutControlItemRelativerWinkel.TextSize = new System.Drawing.Size(106, 16);
            // 
            // layoutControlItemAbstandUnit
            // 
            this.layoutControlItemAbstandUnit.Control = this.labelControlSeitlicherAbstandUnit;
            this.layoutControlItemAbstandUnit.CustomizationFormText = "layoutControlItemAbstandUnit";
            this.layoutControlItemAbstandUnit.Location = new System.Drawing.Point(340, 61);
            this.layoutControlItemAbstandUnit.MinSize = new System.Drawing.Size(32, 15);
            this.layoutControlItemAbstandUnit.Name = "layoutControlItemAbstandUnit";
            this.layoutControlItemAbstandUnit.Size = new System.Drawing.Size(74, 31);
            this.layoutControlItemAbstandUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemAbstandUnit.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAbstandUnit.TextVisible = false;
            // 
            // lc_but_MiddleValue
            // 
            this.lc_but_MiddleValue.Control = this.but_LinieAnStation_MiddleValue;
            this.lc_but_MiddleValue.CustomizationFormText = "lc_but_MiddleValue";
            this.lc_but_MiddleValue.Location = new System.Drawing.Point(340, 29);
            this.lc_but_MiddleValue.MinSize = new System.Drawing.Size(35, 29);
            this.lc_but_MiddleValue.Name = "lc_but_MiddleValue";
            this.lc_but_MiddleValue.Size = new System.Drawing.Size(74, 32);
            this.lc_but_MiddleValue.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_MiddleValue.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_MiddleValue.TextVisible = false;
            // 
            // lc_but_PunktAbsetzen
            // 
            this.lc_but_PunktAbsetzen.Control = this.but_PunktAbsetzen;
            this.lc_but_PunktAbsetzen.CustomizationFormText = "lc_but_PunktAbsetzen";
            this.lc_but_PunktAbsetzen.Location = new System.Drawing.Point(0, 325);
            this.lc_but_PunktAbsetzen.MaxSize = new System.Drawing.Size(0, 29);
            this.lc_but_PunktAbsetzen.MinSize = new System.Drawing.Size(95, 29);
            this.lc_but_PunktAbsetzen.Name = "lc_but_PunktAbsetzen";
            this.lc_but_PunktAbsetzen.Size = new System.Drawing.Size(414, 29);
            this.lc_but_PunktAbsetzen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_PunktAbsetzen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PunktAbsetzen.TextVisible = false;
            // 
            // layoutControlItemHeightValue
            // 
            this.layoutControlItemHeightValue.Control = this.textEditHeightValue;
            this.layoutControlItemHeightValue.CustomizationFormText = "";
            this.layoutControlItemHeightValue.Location = new System.Drawing.Point(0, 153);
            this.layoutControlItemHeightValue.Name = "layoutControlItemHeightValue";
            this.layoutControlItemHeightValue.Size = new System.Drawing.Size(414, 31);
            this.layoutControlItemHeightValue.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.layoutControlItemHeightValue.Text = "";
            this.layoutControlItemHeightValue.TextSize = new System.Drawing.Size(106, 16);
            // 
            // lc_but_LinieAnStation_SeitlicherAbstand
            // 
            this.lc_but_LinieAnStation_SeitlicherAbstand.Control = this.but_LinieAnStation_SeitlicherAbstand;
            this.lc_but_LinieAnStation_SeitlicherAbstand.CustomizationFormText = "";
            this.lc_but_LinieAnStation_SeitlicherAbstand.Location = new System.Drawing.Point(307, 61);
            this.lc_but_LinieAnStation_SeitlicherAbstand.MinSize = new System.Drawing.Size(14, 27);
            this.lc_but_LinieAnStation_SeitlicherAbstand.Name = "lc_but_LinieAnStation_SeitlicherAbstand";
            this.lc_but_LinieAnStation_SeitlicherAbstand.Size = new System.Drawing.Size(33, 31);
            this.lc_but_LinieAnStation_SeitlicherAbstand.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_LinieAnStation_SeitlicherAbstand.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_LinieAnStation_SeitlicherAbstand.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_LinieAnStation_Station;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(307, 29);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(14, 32);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(33, 32);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lc_comboBoxEdit_Angle_Unit
            // 
            this.lc_comboBoxEdit_Angle_Unit.Control = this.comboBoxEdit_Angle_Unit;
            this.lc_comboBoxEdit_Angle_Unit.CustomizationFormText = "lc_comboBoxEdit_Angle_Unit";
            this.lc_comboBoxEdit_Angle_Unit.Location = new System.Drawing.Point(340, 92);
            this.lc_comboBoxEdit_Angle_Unit.MinSize = new System.Drawing.Size(64, 24);
            this.lc_comboBoxEdit_Angle_Unit.Name = "lc_comboBoxEdit_Angle_Unit";
            this.lc_comboBoxEdit_Angle_Unit.Size = new System.Drawing.Size(74, 30);
            this.lc_comboBoxEdit_Angle_Unit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_Angle_Unit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEdit_Angle_Unit.TextVisible = false;
            // 
            // lc_textEdit_DELTAZ
            // 
            this.lc_textEdit_DELTAZ.Control = this.textEdit_DELTAZ;
            this.lc_textEdit_DELTAZ.Location = new System.Drawing.Point(0, 184);
            this.lc_textEdit_DELTAZ.Name = "lc_textEdit_DELTAZ";
            this.lc_textEdit_DELTAZ.Size = new System.Drawing.Size(340, 32);
            this.lc_textEdit_DELTAZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lc_textEdit_DELTAZ.Text = "";
            this.lc_textEdit_DELTAZ.TextSize = new System.Drawing.Size(106, 16);
            this.lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_labelControl_DELTAZ_UNIT
            // 
            this.lc_labelControl_DELTAZ_UNIT.Control = this.labelControl_DELTAZ_UNIT;
            this.lc_labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(340, 184);
            this.lc_labelControl_DELTAZ_UNIT.MinSize = new System.Drawing.Size(23, 15);
            this.lc_labelControl_DELTAZ_UNIT.Name = "lc_labelControl_DELTAZ_UNIT";
            this.lc_labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(74, 32);
            this.lc_labelControl_DELTAZ_UNIT.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControl_DELTAZ_UNIT.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControl_DELTAZ_UNIT.TextVisible = false;
            this.lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 710);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(438, 484);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupInfo
            // 
            this.layoutControlGroupInfo.CustomizationFormText = "";
            this.layoutControlGroupInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroupLinienwerte});
            this.layoutControlGroupInfo.Location = new System.Drawing.Point(0, 404);
            this.layoutControlGroupInfo.Name = "layoutControlGroupInfo";
            this.layoutControlGroupInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupInfo.Size = new System.Drawing.Size(438, 306);
            this.layoutControlGroupInfo.Text = "";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPunktRechts,
            this.layoutControlItemPunktHoch,
            this.layoutControlItemPunktHoehe});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 158);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(426, 110);
            this.layoutControlGroup3.Text = "";
            // 
            // layoutControlItemPunktRechts
            // 
            this.layoutControlItemPunktRechts.Control = this.labelControlPunktRechts;
            this.layoutControlItemPunktRechts.CustomizationFormText = "layoutControlItemPunktRechts";
            this.layoutControlItemPunktRechts.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPunktRechts.Name = "layoutControlItemPunktRechts";
            this.layoutControlItemPunktRechts.Size = new System.Drawing.Size(402, 20);
            this.layoutControlItemPunktRechts.Text = "";
            this.layoutControlItemPunktRechts.TextSize = new System.Drawing.Size(106, 16);
            // 
            // layoutControlItemPunktHoch
            // 
            this.layoutControlItemPunktHoch.Control = this.labelControlPunktHoch;
            this.layoutControlItemPunktHoch.CustomizationFormText = "layoutControlItemPunktHoch";
            this.layoutControlItemPunktHoch.Location = new System.Drawing.Point(0, 20);
            this.layoutControlItemPunktHoch.Name = "layoutControlItemPunktHoch";
            this.layoutControlItemPunktHoch.Size = new System.Drawing.Size(402, 20);
            this.layoutControlItemPunktHoch.Text = "";
            this.layoutControlItemPunktHoch.TextSize = new System.Drawing.Size(106, 16);
            // 
            // layoutControlItemPunktHoehe
            // 
            this.layoutControlItemPunktHoehe.Control = this.labelControlPunktHoehe;
            this.layoutControlItemPunktHoehe.CustomizationFormText = "";
            this.layoutControlItemPunktHoehe.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItemPunktHoehe.Name = "layoutControlItemPunktHoehe";
            this.layoutControlItemPunktHoehe.Size = new System.Drawing.Size(402, 20);
            this.layoutControlItemPunktHoehe.Text = "";
            this.layoutControlItemPunktHoehe.TextSize = new System.Drawing.Size(106, 16);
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
            this.layoutControlGroupLinienwerte.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupLinienwerte.Size = new System.Drawing.Size(426, 158);
            this.layoutControlGroupLinienwerte.Text = "";
            // 
            // lc_label_X1
            // 
            this.lc_label_X1.Control = this.lbl_X1;
            this.lc_label_X1.CustomizationFormText = "";
            this.lc_label_X1.Location = new System.Drawing.Point(0, 20);
            this.lc_label_X1.Name = "lc_label_X1";
            this.lc_label_X1.Size = new System.Drawing.Size(188, 20);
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
            this.lc_Label_Y1.Size = new System.Drawing.Size(188, 20);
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
            this.lc_Label_Z1.Size = new System.Drawing.Size(188, 20);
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
            this.lc_Label_2DLaenge.Size = new System.Drawing.Size(188, 20);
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
            this.lc_Label_3DLaenge.Size = new System.Drawing.Size(188, 20);
            this.lc_Label_3DLaenge.Text = "";
            this.lc_Label_3DLaenge.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Label_3DLaenge.TextSize = new System.Drawing.Size(58, 16);
            this.lc_Label_3DLaenge.TextToControlDistance = 5;
            // 
            // lc_label_X2
            // 
            this.lc_label_X2.Control = this.lbl_X2;
            this.lc_label_X2.CustomizationFormText = "";
            this.lc_label_X2.Location = new System.Drawing.Point(211, 20);
            this.lc_label_X2.Name = "lc_label_X2";
            this.lc_label_X2.Size = new System.Drawing.Size(203, 20);
            this.lc_label_X2.Text = "";
            this.lc_label_X2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_X2.TextSize = new System.Drawing.Size(69, 16);
            this.lc_label_X2.TextToControlDistance = 5;
            // 
            // lc_label_Y2
            // 
            this.lc_label_Y2.Control = this.lbl_Y2;
            this.lc_label_Y2.CustomizationFormText = "";
            this.lc_label_Y2.Location = new System.Drawing.Point(211, 40);
            this.lc_label_Y2.Name = "lc_label_Y2";
            this.lc_label_Y2.Size = new System.Drawing.Size(203, 20);
            this.lc_label_Y2.Text = "";
            this.lc_label_Y2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_Y2.TextSize = new System.Drawing.Size(59, 16);
            this.lc_label_Y2.TextToControlDistance = 5;
            // 
            // lc_label_Z2
            // 
            this.lc_label_Z2.Control = this.lbl_Z2;
            this.lc_label_Z2.CustomizationFormText = "";
            this.lc_label_Z2.Location = new System.Drawing.Point(211, 60);
            this.lc_label_Z2.Name = "lc_label_Z2";
            this.lc_label_Z2.Size = new System.Drawing.Size(203, 20);
            this.lc_label_Z2.Text = "";
            this.lc_label_Z2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_Z2.TextSize = new System.Drawing.Size(34, 16);
            this.lc_label_Z2.TextToControlDistance = 5;
            // 
            // lc_label_DeltaX
            // 
            this.lc_label_DeltaX.Control = this.lbl_DeltaX;
            this.lc_label_DeltaX.CustomizationFormText = "";
            this.lc_label_DeltaX.Location = new System.Drawing.Point(211, 80);
            this.lc_label_DeltaX.Name = "lc_label_DeltaX";
            this.lc_label_DeltaX.Size = new System.Drawing.Size(203, 20);
            this.lc_label_DeltaX.Text = "";
            this.lc_label_DeltaX.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_DeltaX.TextSize = new System.Drawing.Size(46, 16);
            this.lc_label_DeltaX.TextToControlDistance = 5;
            // 
            // lc_label_DeltaY
            // 
            this.lc_label_DeltaY.Control = this.lbl_DeltaY;
            this.lc_label_DeltaY.CustomizationFormText = "";
            this.lc_label_DeltaY.Location = new System.Drawing.Point(211, 100);
            this.lc_label_DeltaY.Name = "lc_label_DeltaY";
            this.lc_label_DeltaY.Size = new System.Drawing.Size(203, 20);
            this.lc_label_DeltaY.Text = "";
            this.lc_label_DeltaY.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_DeltaY.TextSize = new System.Drawing.Size(45, 16);
            this.lc_label_DeltaY.TextToControlDistance = 5;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(188, 0);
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
            this.layoutControlItem7.Size = new System.Drawing.Size(188, 20);
            this.layoutControlItem7.Text = "";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(54, 16);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lbl_NAME2;
            this.layoutControlItem8.CustomizationFormText = "";
            this.layoutControlItem8.Location = new System.Drawing.Point(211, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(203, 20);
            this.layoutControlItem8.Text = "";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(54, 16);
            this.layoutControlItem8.TextToControlDistance = 5;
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
            // layoutControlItem4
            // 
            this.layoutControlItem4.CustomizationFormText = "";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 177);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem4.Name = "layoutControlItem2";
            this.layoutControlItem4.Size = new System.Drawing.Size(346, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(109, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // xctrlPunktkonstruktionKleinpunkte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Name = "xctrlPunktkonstruktionKleinpunkte";
            this.Size = new System.Drawing.Size(440, 1196);
            this.Load += new System.EventHandler(this.xctrlPunktkonstruktionKleinpunkte_Load);
            this.ParentChanged += new System.EventHandler(this.xctrlPunktkonstruktionKleinpunkte_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Angle_Unit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeightValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRelativerWinkel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPunktHöhe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_LinieAnStation_SeitlicherAbstand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb__LinieAnStation_Station.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKonstruktion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Station)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_LinieAnStation_SeitlicherAbstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_LiniePicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRelativerWinkel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAbstandUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_MiddleValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHeightValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_LinieAnStation_SeitlicherAbstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Angle_Unit)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupHoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #region private variables
        /// <summary>
        /// Created by EstablishConnection in SetData. Handlers that use it before SetData has run
        /// would hit a null reference.
        /// </summary>
        private localPointEditLine uiconnection;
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
        private DevExpress.XtraEditors.TextEdit tb_LinieAnStation_SeitlicherAbstand;
        private SimpleButton but_LinieAnStation_MiddleValue;
        private TextEdit tb__LinieAnStation_Station;
        private SimpleButton but_PunktAbsetzen;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_Station;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_MiddleValue;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_LinieAnStation_SeitlicherAbstand;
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
        /// <summary>
        /// Supplies the point number and point code and raises RedrawTemp when its values change.
        /// </summary>
        private xctrlPunktwerteAuswahl xctrlPunktwerteAuswahl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private SimpleButton but_LinieAnStation_Station;
        /// <summary>
        /// Holds fixed strings followed by horizon objects, and its selected index is passed on
        /// unchanged to the connection.
        /// </summary>
        private ComboBoxEdit comboBoxEditPunktHöhe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHoehe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private LabelControl labelControlSeitlicherAbstandUnit;
        private TextEdit textEditRelativerWinkel;
        private LabelControl labelControlPunktHoehe;
        private LabelControl labelControlPunktHoch;
        private LabelControl labelControlPunktRechts;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKonstruktion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRelativerWinkel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAbstandUnit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPunktRechts;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPunktHoch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPunktHoehe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private TextEdit textEditHeightValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHeightValue;
        private SimpleButton but_LinieAnStation_SeitlicherAbstand;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_LinieAnStation_SeitlicherAbstand;
        private ComboBoxEdit comboBoxEdit_Angle_Unit;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_Angle_Unit;
        private LabelControl labelControl_DELTAZ_UNIT;
        private TextEdit textEdit_DELTAZ;
        /// <summary>
        /// Hidden at design time and shown only while a horizon is selected as the height source.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_DELTAZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControl_DELTAZ_UNIT;
        #endregion variables
    }
}
