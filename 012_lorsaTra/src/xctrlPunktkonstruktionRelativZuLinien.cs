/*
 * Builds new points relative to a picked line, either on the line's extension by a length and a
 * relative or absolute angle, or at a station on the line with an optional relative angle and a
 * lateral offset. The single shared instance, reached through _Instance, pushes each editor value
 * into a localPointEditLine connection, whose overrides call back into that same instance to show
 * line data, computed point coordinates and the station. SetData must run first, because it
 * creates the connection and the Escape key handler that nearly every event handler dereferences.
 * Interactive picks and measurements suspend the key registration while they run and restore it
 * afterwards. Removing the control from its parent clears the drawing, the key registration and
 * the message filter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ixderen.PointDataFunctions;
using zendaZa.ixderen.PointDataFunctions;
using static zendaZa.torvaRel.ContextControlManagement;
using talneRa;
using solsaBex;
using garvotor_Imagemanagement;
using caltaBex;

namespace lorsaTra
{
    public sealed partial class xctrlPunktkonstruktionRelativZuLinien : DevExpress.XtraEditors.XtraUserControl, IMessageFilter, isl_interface_KeyRegistrationControl, IControlFormCloseEvent
    {
        /// <summary>
        /// Holds the one instance; the nested localPointEditLine reaches the UI only through it, so
        /// a second instance would never receive display callbacks.
        /// </summary>
        private static xctrlPunktkonstruktionRelativZuLinien _instance;

        /// <summary>
        /// Created anew by each SetData call; null until then, so editor events raised before
        /// SetData would fail on it.
        /// </summary>
        private localPointEditLine uiconnection;

        /// <summary>
        /// Created in IF_RegisterKeys; the click handlers unregister and re-register it around each
        /// interactive pick.
        /// </summary>
        private KeyHandler ghk;

        private xctrlPunktkonstruktionRelativZuLinien()
        {
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Creates the control lazily on first access and returns the same object afterwards.
        /// </summary>
        public static xctrlPunktkonstruktionRelativZuLinien _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlPunktkonstruktionRelativZuLinien();
                }
                return _instance;
            }
        }

        private void setIcons()
        {
            but_LiniePicken.ImageOptions.Image = Management._Instance.GetImage("garvotor_RibbonImages.LinieFassen.png", true, 16, 16);
            but_PunktAbsetzen.ImageOptions.Image = Management._Instance.GetImage("garvotor_RibbonImages.NeuerPunkt.png", true, 16, 16);
        }

        /// <summary>
        /// Replaces any previous connection, so values held by an earlier one are lost unless
        /// pushed again from the editors.
        /// </summary>
        private void EstablishConnection()
        {
            uiconnection = new localPointEditLine();
        }

        /// <summary>
        /// Adds this control as an application message filter and registers Escape through ghk;
        /// PreFilterMessage then reacts only while ghk reports itself registered.
        /// </summary>
        public void IF_RegisterKeys()
        {
            Application.AddMessageFilter(this);
            ghk = new KeyHandler(Keys.Escape, this);
            ghk.Register();
        }

        private void xctrlPunktkonstruktionRelativZuLinien_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Order matters: the connection must exist before the tab index and combo index are
        /// assigned, because those assignments can raise handlers that use uiconnection.
        /// </summary>
        internal void SetData(IBaseModulePointEditInterface pointedit)
        {
            EstablishConnection();
            baseModulePointEditBaseClass.SetPointEditInterface(pointedit);
            IF_RegisterKeys();
            tabbedControlGroupMode.SelectedTabPageIndex = 0;
            comboBoxEdit_MODUS_HOEHE.SelectedIndex = 1;
            // Called explicitly so the height mode reaches the new connection even when the combo
            // already showed index 1 and no change event fires.
            uiconnection.SetCurrentHeightMode(comboBoxEdit_MODUS_HOEHE.SelectedIndex);
            // The fresh connection takes over the values the editors still show.
            textEdit_VerlaengerungLinie_Um_EditValueChanged(null, EventArgs.Empty);
            if (checkEdit_VerlaengerungLinie_WinkelAbsolut.Checked)
            {
                tb_VerlaengerungLinie_WinkelAbsolut_EditValueChanged(null, EventArgs.Empty);
            }
            else
            {
                tb_VerlaengerungLinie_WinkelRelativ_EditValueChanged(null, EventArgs.Empty);
            }
            // Of the two angle checkboxes, only one that is checked sets the angle mode; if
            // neither is checked, the connection keeps its default mode.
            checkEdit_VerlaengerungLinie_WinkelRelativ_CheckedChanged(null, EventArgs.Empty);
            checkEdit_VerlaengerungLinie_WinkelAbsolut_CheckedChanged(null, EventArgs.Empty);
            tb__LinieAnStation_Station_EditValueChanged(null, EventArgs.Empty);
            tb_LinieAnStation_WinkelRelativ_EditValueChanged(null, EventArgs.Empty);
            checkEdit_LinieAnStation_WinkelRelativ_EditValueChanged(null, EventArgs.Empty);
            tb_LinieAnStation_SeitlicherAbstand_EditValueChanged(null, EventArgs.Empty);
            textEdit_WERT_HOEHE_EditValueChanged(null, EventArgs.Empty);
            List<string> list = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointCodes();
            lookUpEdit_PunktcodeAuswahl.Properties.DataSource = list;
            // The first code becomes the initial selection, so the point code list needs at least
            // one entry here.
            lookUpEdit_PunktcodeAuswahl.EditValue = list[0];
        }

        /// <summary>
        /// Escape handling is suspended during the pick so that it cannot clear the dock panel
        /// mid-selection.
        /// </summary>
        private void but_LiniePicken_Click(object sender, EventArgs e)
        {
            bool wert = ghk.Unregister();
            uiconnection.SelectLine();
            wert = ghk.Register();
        }

        /// <summary>
        /// The text box is filled only when the measurement reports success; assigning Text raises
        /// its change handler, which pushes the parsed value into FunctionValueLength.
        /// </summary>
        private void but_VerlaengerungLinieUm_Click(object sender, EventArgs e)
        {
            bool wert = ghk.Unregister();
            double result;
            if (uiconnection.MeasureDistance(out result))
            {
                textEdit_VerlaengerungLinie_Um.Text = result.ToString();
            }
            wert = ghk.Register();
        }

        /// <summary>
        /// Writing the text feeds FunctionValueLengthAngle first; checking relative then unchecks
        /// absolute and switches the mode. For example, a measured 30 leaves the angle at 30 in
        /// relative mode.
        /// </summary>
        private void but_VerlaengerungLinie_WinkelRelativ_Click(object sender, EventArgs e)
        {
            bool wert = ghk.Unregister();
            double result;
            if (uiconnection.MeasureAngle(out result))
            {
                tb_VerlaengerungLinie_WinkelRelativ.Text = result.ToString();
                checkEdit_VerlaengerungLinie_WinkelRelativ.Checked = true;
                checkEdit_VerlaengerungLinie_WinkelAbsolut.Checked = false;
            }
            wert = ghk.Register();
        }

        /// <summary>
        /// Mirror of the relative case: both text boxes feed the same FunctionValueLengthAngle, so
        /// whichever was written last is the angle in use.
        /// </summary>
        private void but_VerlaengerungLinie_WinkelAbsolut_Click(object sender, EventArgs e)
        {
            bool wert = ghk.Unregister();
            double result;
            if (uiconnection.MeasureAngle(out result))
            {
                tb_VerlaengerungLinie_WinkelAbsolut.Text = result.ToString();
                checkEdit_VerlaengerungLinie_WinkelAbsolut.Checked = true;
                checkEdit_VerlaengerungLinie_WinkelRelativ.Checked = false;
            }
            wert = ghk.Register();
        }

        private void but_PunktcodeAuswahl_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The code is reset first so a "-" selection yields an empty code; for example, selecting
        /// "-" stores "" while selecting "A1" stores "A1". The point store view is reloaded
        /// afterwards to show the added point.
        /// </summary>
        private void but_PunktAbsetzen_Click(object sender, EventArgs e)
        {
            uiconnection.CurrentPointCode = "";
            if (lookUpEdit_PunktcodeAuswahl.EditValue.ToString() != "-")
            {
                uiconnection.CurrentPointCode = lookUpEdit_PunktcodeAuswahl.EditValue.ToString();
            }
            uiconnection.AddNewPoint();
            xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
        }

        private void lookUpEdit_VerlaengerungLinie_Hoehe_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void lookUpEdit_PunktcodeAuswahl_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Here only the relative checkbox is set; its EditValueChanged handler turns
        /// UseFunctionValueStationAngle on.
        /// </summary>
        private void but_LinieAnStation_WinkelRelativ_Click(object sender, EventArgs e)
        {
            bool wert = ghk.Unregister();
            double result;
            if (uiconnection.MeasureAngle(out result))
            {
                tb_LinieAnStation_WinkelRelativ.Text = result.ToString();
                checkEdit_LinieAnStation_WinkelRelativ.Checked = true;
            }
            wert = ghk.Register();
        }

        private void but_LinieAnStation_SeitlicherAbstand_Click(object sender, EventArgs e)
        {
            bool wert = ghk.Unregister();
            double result;
            if (uiconnection.MeasureDistance(out result))
            {
                tb_LinieAnStation_SeitlicherAbstand.Text = result.ToString();
            }
            wert = ghk.Register();
        }

        /// <summary>
        /// Each value is shown with plain "{0}" formatting; deltaZ is accepted but not displayed.
        /// </summary>
        public void DisplayLineData(InterfacePointBase LinePA, string NamePA, InterfacePointBase LinePE, string NamePE, double length2D, double length3D, double deltaX, double deltaY, double deltaZ)
        {
            lbl_NAME1.Text = NamePA;
            lbl_X1.Text = string.Format("{0}", LinePA.X);
            lbl_Y1.Text = string.Format("{0}", LinePA.Y);
            lbl_Z1.Text = string.Format("{0}", LinePA.Z);
            lbl_NAME2.Text = NamePE;
            lbl_X2.Text = string.Format("{0}", LinePE.X);
            lbl_Y2.Text = string.Format("{0}", LinePE.Y);
            lbl_Z2.Text = string.Format("{0}", LinePE.Z);
            lbl_Laenge2D.Text = string.Format("{0}", length2D);
            lbl_Laenge3D.Text = string.Format("{0}", length3D);
            lbl_DeltaX.Text = string.Format("{0}", deltaX);
            lbl_DeltaY.Text = string.Format("{0}", deltaY);
        }

        /// <summary>
        /// Fills the coordinate text boxes; they have no handler that writes back into the
        /// connection.
        /// </summary>
        public void DisplayPointData(double xc, double yc, double zc)
        {
            textEdit_POINT_X.Text = xc.ToString();
            textEdit_POINT_Y.Text = yc.ToString();
            textEdit_POINT_Z.Text = zc.ToString();
        }

        public void DisplayStation(double station)
        {
            // Assigning the text raises the station editor's change handler, which parses it back
            // into FunctionValueStation.
            tb__LinieAnStation_Station.Text = station.ToString();
        }

        /// <summary>
        /// Asks the connection for the station by perpendicular from a picked position; on failure
        /// the text box keeps its old value.
        /// </summary>
        private void but_LinieAnStation_Station_Click(object sender, EventArgs e)
        {
            bool wert = ghk.Unregister();
            if (uiconnection.GetStationByLot(out var result))
            {
                tb__LinieAnStation_Station.Text = result.ToString();
            }
            wert = ghk.Register();
        }

        /// <summary>
        /// The connection updates the station itself; any new value comes back through
        /// DisplayStation.
        /// </summary>
        private void but_LinieAnStation_MiddleValue_Click(object sender, EventArgs e)
        {
            uiconnection.SetStationValueToHalf();
        }

        /// <summary>
        /// Each EditValueChanged handler below converts the text with formatTool.ParseValue and
        /// stores it on the connection without redrawing.
        /// </summary>
        private void textEdit_VerlaengerungLinie_Um_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.FunctionValueLength = formatTool.ParseValue(textEdit_VerlaengerungLinie_Um.Text);
        }

        private void tb_VerlaengerungLinie_WinkelRelativ_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.FunctionValueLengthAngle = formatTool.ParseValue(tb_VerlaengerungLinie_WinkelRelativ.Text);
        }

        private void tb_VerlaengerungLinie_WinkelAbsolut_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.FunctionValueLengthAngle = formatTool.ParseValue(tb_VerlaengerungLinie_WinkelAbsolut.Text);
        }

        /// <summary>
        /// Tab index 0 selects construction on the line extension, any other index construction at
        /// a station; both redraw at once.
        /// </summary>
        private void tabbedControlGroupMode_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            if (tabbedControlGroupMode.SelectedTabPageIndex == 0)
            {
                uiconnection.SetPointModeOnLine();
                uiconnection.DrawCurrentData();
            }
            else
            {
                uiconnection.SetPointModeAtStation();
                uiconnection.DrawCurrentData();
            }
        }

        private void checkEdit_VerlaengerungLinie_WinkelRelativ_EditValueChanged(object sender, EventArgs e)
        {
            if (checkEdit_VerlaengerungLinie_WinkelRelativ.Checked)
            {
                uiconnection.FunctionValueLengthAngleMode = baseModulePointEditLine.FunctionValueLengthAngleModeDef.FunctionValueLengthAngleRelative;
            }
        }

        private void tb__LinieAnStation_Station_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.FunctionValueStation = formatTool.ParseValue(tb__LinieAnStation_Station.Text);
        }

        private void tb_LinieAnStation_WinkelRelativ_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.FunctionValueStationAngle = formatTool.ParseValue(tb_LinieAnStation_WinkelRelativ.Text);
        }

        private void checkEdit_LinieAnStation_WinkelRelativ_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.UseFunctionValueStationAngle = checkEdit_LinieAnStation_WinkelRelativ.Checked;
        }

        private void tb_LinieAnStation_SeitlicherAbstand_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.FunctionValueStationOffset = formatTool.ParseValue(tb_LinieAnStation_SeitlicherAbstand.Text);
        }

        /// <summary>
        /// Checking one angle checkbox unchecks the other; unchecking does not check the partner,
        /// so both may end up unchecked.
        /// </summary>
        private void checkEdit_VerlaengerungLinie_WinkelRelativ_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_VerlaengerungLinie_WinkelRelativ.Checked)
            {
                checkEdit_VerlaengerungLinie_WinkelAbsolut.Checked = false;
                uiconnection.FunctionValueLengthAngleMode = baseModulePointEditLine.FunctionValueLengthAngleModeDef.FunctionValueLengthAngleRelative;
            }
        }

        private void checkEdit_VerlaengerungLinie_WinkelAbsolut_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_VerlaengerungLinie_WinkelAbsolut.Checked)
            {
                checkEdit_VerlaengerungLinie_WinkelRelativ.Checked = false;
                uiconnection.FunctionValueLengthAngleMode = baseModulePointEditLine.FunctionValueLengthAngleModeDef.FunctionValueLengthAngleAbsolute;
            }
        }

        /// <summary>
        /// Unlike the value handlers, changing the height mode also redraws immediately.
        /// </summary>
        private void comboBoxEdit_MODUS_HOEHE_SelectedIndexChanged(object sender, EventArgs e)
        {
            uiconnection.SetCurrentHeightMode(comboBoxEdit_MODUS_HOEHE.SelectedIndex);
            uiconnection.DrawCurrentData();
        }

        private void textEdit_WERT_HOEHE_EditValueChanged(object sender, EventArgs e)
        {
            uiconnection.CurrentHeightValue = formatTool.ParseValue(textEdit_WERT_HOEHE.Text);
        }

        private void checkEdit_LinieAnStation_WinkelRelativ_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void textEdit_POINT_X_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Accepts typed codes that are not yet listed: non-empty text is appended to the project's
        /// point code list, which is then sorted, and Handled marks the value as taken.
        /// </summary>
        private void lookUpEdit_PunktcodeAuswahl_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            if (e.DisplayValue != null && !string.Empty.Equals((string)e.DisplayValue))
            {
                StringBuilder sb = new StringBuilder((string)e.DisplayValue);
                projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointCodes().Add(sb.ToString());
                projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointCodes().Sort();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Closes the panel by clearing the dock panel's controls.
        /// </summary>
        private void HandleHotkey()
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        /// <summary>
        /// Message code 786 triggers the same close as the filtered message; every message still
        /// goes on to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 786)
            {
                HandleHotkey();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Returning true consumes message 516 so no other control sees it; while ghk is
        /// unregistered during a pick, the message passes through untouched.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == 516 && ghk._Registered)
            {
                HandleHotkey();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parent becomes null when the panel is removed, which is the point where drawing, hotkey
        /// and filter are released.
        /// </summary>
        private void xctrlPunktkonstruktionRelativZuLinien_ParentChanged(object sender, EventArgs e)
        {
            if (base.Parent == null)
            {
                IF_ClearKeyRegistration();
            }
        }

        /// <summary>
        /// Drawing is cleared before the hotkey and message filter are removed.
        /// </summary>
        public void IF_ClearKeyRegistration()
        {
            uiconnection.ClearDrawing();
            bool wert = ghk.Unregister();
            Application.RemoveMessageFilter(this);
        }

        /// <summary>
        /// Refreshes the project's nodes when the hosting form closes, so points added here appear
        /// there.
        /// </summary>
        public void ICallControlEventFormClose()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
        }

        /// <summary>
        /// Connection subclass whose display overrides forward to the singleton control, letting
        /// the base class update this UI without holding a reference to it.
        /// </summary>
        public class localPointEditLine : baseModulePointEditLine
        {
            public localPointEditLine()
            {
            }

            public override void DisplayLineData(InterfacePointBase LinePA, string NamePA, InterfacePointBase LinePE, string NamePE, double length2D, double length3D, double deltaX, double deltaY, double deltaZ)
            {
                _Instance.DisplayLineData(LinePA, NamePA, LinePE, NamePE, length2D, length3D, deltaX, deltaY, deltaZ);
            }

            public override void DisplayPointData(double xc, double yc, double zc)
            {
                _Instance.DisplayPointData(xc, yc, zc);
            }

            public override void DisplayStation(double station)
            {
                _Instance.DisplayStation(station);
            }
        }
    }
}
