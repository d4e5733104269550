/*
 * Lets the user pick two lines, either two straight lines or a straight line and a circular arc,
 * shows their end points, computes where they cut, and places a new point at that spot. The nested
 * subclass of baseModulePointEditCutLine does the construction work and reports back by calling
 * the single control instance through _Instance, which fills the coordinate labels and radio
 * buttons. SetData must run before any button is used, because it creates the connection object
 * that every handler dereferences. While the panel is open, an Escape key registration and an
 * application-wide message filter let the user close it. Both are released again when the control
 * loses its parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using valtenia.VectorGeometry;
using ixderen.PointDataFunctions;
using zendaZa.ixderen.PointDataFunctions;
using static zendaZa.torvaRel.ContextControlManagement;
using solsaBex;
using torvaRel;
using bridaVik.DataStructures;
using garvotor_Imagemanagement;
using talneRa;

namespace lorsaTra
{
    /// <summary>
    /// Only one instance exists, because the constructor is private and every access goes through
    /// _Instance.
    /// </summary>
    public sealed class xctrlPunktkonstruktionSchnittpunkt : 
        DevExpress.XtraEditors.XtraUserControl,
        IMessageFilter, 
        MainForm.IControlFormAddToDockEvent,
        isl_interface_KeyRegistrationControl, 
        IControlFormCloseEvent
    {
        /// <summary>
        /// Forwards the base class's callbacks to the control. It reaches the control through the
        /// static _Instance property, so a callback that runs before anyone has touched _Instance
        /// would create the control at that moment.
        /// </summary>
        public class localBaseModulePointEditCutLine : 
            ixderen.PointDataFunctions.baseModulePointEditCutLine
        {
            public localBaseModulePointEditCutLine() : base()
            {

            }

            /// <summary>
            /// Returns whatever point number the embedded point-values selector currently holds.
            /// </summary>
            public override string GetCurrentPointNumber()
            {
                return xctrlPunktkonstruktionSchnittpunkt._Instance.xctrlPunktwerteAuswahl.GetCurrentPointnumber();
            }

            public override void DisplayBaseLineData(CommonDataNamedLine line1, CommonDataNamedLine line2)
            {
                xctrlPunktkonstruktionSchnittpunkt._Instance.DisplayBaseLineData(line1, line2);
            }

            public override void DisplayCutPointData(InterfacePointBase cutPoint, double zValue)
            {
                xctrlPunktkonstruktionSchnittpunkt._Instance.DisplayCutPointData(cutPoint, zValue);
            }

            /// <summary>
            /// A mode other than the two listed leaves both radio buttons as they are. Setting
            /// Checked fires the matching CheckedChanged handler, which clears the other button and
            /// relabels the layout.
            /// </summary>
            public override void DisplayLineMode(LineModeDef lineMode)
            {
                if(lineMode == LineModeDef.LineModeGerade)
                {
                    xctrlPunktkonstruktionSchnittpunkt._Instance.checkEdit_Gerade.Checked = true;
                }
                else if (lineMode == LineModeDef.LineModeKreis)
                {
                    xctrlPunktkonstruktionSchnittpunkt._Instance.checkEdit_Kreis.Checked = true;
                }
            }

            /// <summary>
            /// Shows a plain message box with no caption and no owner window.
            /// </summary>
            public override void DisplayMessageBox(string message)
            {
                System.Windows.Forms.MessageBox.Show(message);
            }
        }

        /// <summary>
        /// Stays null until SetData calls EstablishConnection. Almost every handler below uses it
        /// without a check, so SetData has to run first.
        /// </summary>
        private localBaseModulePointEditCutLine uiconnection;
        /// <summary>
        /// Stays null when SetData is called with registerKeys false. The null-conditional calls on
        /// it let the buttons work without key handling.
        /// </summary>
        private KeyHandler ghk;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private xctrlPunktwerteAuswahl xctrlPunktwerteAuswahl;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MODUS_HOEHE;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Kreis;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Gerade;
        private DevExpress.XtraEditors.SimpleButton but_Pick_Line2;
        private DevExpress.XtraEditors.SimpleButton but_Pick_Line1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Pick_Line1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Pick_Line2;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_Gerade;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_Kreis;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_MODUS_HOEHE;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlPunktwerteAuswahl1;
        private DevExpress.XtraEditors.SimpleButton but_PunktAbsetzen;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktAbsetzen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.LabelControl lbl_L1_P1_Z;
        private DevExpress.XtraEditors.LabelControl lbl_L1_P1_Y;
        private DevExpress.XtraEditors.LabelControl lbl_L2_Radius;
        private DevExpress.XtraEditors.LabelControl lbl_L2_P2_Z;
        private DevExpress.XtraEditors.LabelControl lbl_L2_P2_Y;
        private DevExpress.XtraEditors.LabelControl lbl_L2_P2_X;
        private DevExpress.XtraEditors.LabelControl lbl_L2_P1_Z;
        private DevExpress.XtraEditors.LabelControl lbl_L2_P1_Y;
        private DevExpress.XtraEditors.LabelControl lbl_L2_P1_X;
        private DevExpress.XtraEditors.LabelControl lbl_L1_P2_Z;
        private DevExpress.XtraEditors.LabelControl lbl_L1_P2_Y;
        private DevExpress.XtraEditors.LabelControl lbl_L1_P2_X;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Line1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Line1_Point1;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_L1_P1_X;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_L1_P1_Y;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_L1_P1_Z;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Line1_Point2;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_L1_P2_X;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_L1_P2_Y;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_L1_P2_Z;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Line2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Line2_Point1;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_L2_P1_X;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_L2_P1_Y;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_L2_P1_Z;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Line2_Point2;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_L2_P2_Z;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_L2_P2_Y;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_L2_P2_X;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_L2_Radius;
        private DevExpress.XtraEditors.LabelControl lbl_CutPoint_Z;
        private DevExpress.XtraEditors.LabelControl lbl_CutPoint_Y;
        private DevExpress.XtraEditors.LabelControl lbl_CutPoint_X;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_CutPoint;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_CutPoint_X;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_CutPoint_Y;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_CutPoint_Z;
        private DevExpress.XtraEditors.SimpleButton but_Calc;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Calc;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraEditors.LabelControl lbl_L1_P1_X;
        private DevExpress.XtraEditors.LabelControl labelControl_DELTAZ_UNIT;
        private DevExpress.XtraEditors.TextEdit textEdit_DELTAZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_DELTAZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControl_DELTAZ_UNIT;

        // ----------------- Singalton ---------------------------------
        private static xctrlPunktkonstruktionSchnittpunkt _instance = null;

        /// <summary>
        /// The first access builds the whole control, including its layout and icons. Every later
        /// access returns that same object.
        /// </summary>
        public static xctrlPunktkonstruktionSchnittpunkt _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlPunktkonstruktionSchnittpunkt();
                }
                return _instance;
            }
        }

        private xctrlPunktkonstruktionSchnittpunkt()
        {
            InitializeComponent();
            setIcons();
        }

        private void setIcons()
        {
            // Both pick buttons get the same 16x16 icon, fetched by name from the image manager.
            this.but_Pick_Line1.ImageOptions.Image = Management._Instance.GetImage("SelectNew", true, 16, 16);
            this.but_Pick_Line2.ImageOptions.Image = Management._Instance.GetImage("SelectNew", true, 16, 16);
            this.but_PunktAbsetzen.ImageOptions.Image = Management._Instance.GetImage("Kartierung", true, 16, 16);
        }

        /// <summary>
        /// Each call replaces any earlier connection object, so every SetData starts from a new
        /// one.
        /// </summary>
        private void EstablishConnection()
        {
            this.uiconnection = new localBaseModulePointEditCutLine();
            this.uiconnection.EstablishConnection();
        }

        /// <summary>
        /// Installs this control as a filter for all messages of the application's message loop and
        /// registers Escape through KeyHandler. IF_ClearKeyRegistration undoes both steps.
        /// </summary>
        public void IF_RegisterKeys()
        {
            Application.AddMessageFilter(this);
            this.ghk = new KeyHandler(Keys.Escape, this);
            this.ghk.Register();
        }

        private void xctrlPunktkonstruktionSchnittpunkt_Load(object sender, EventArgs e)
        {

        }

        public void SetData(IBaseModulePointEditInterface pointedit, bool registerKeys = true)
        {
            // The connection has to exist before the point-edit interface is handed on and before
            // the height and offset steps below write into it.
            this.EstablishConnection();
            baseModulePointEditBaseClass.SetPointEditInterface(pointedit);

            if(registerKeys)
            {
                this.IF_RegisterKeys();
            }

            // The selector's redraw requests are routed to the connection, which draws its current
            // data again.
            this.xctrlPunktwerteAuswahl.RedrawTemp += xctrlPunktwerteAuswahl1_RedrawTemp;
            // The fresh connection takes over the offset the editor still shows.
            this.textEdit_DELTAZ_EditValueChanged(null, EventArgs.Empty);
            // The height list is filled and reset to no selection first, so SetConstructionData
            // below starts in input mode with height 0 unless the combo text parses as a number.
            this.SetDataHeightSelection();
            this.SetConstructionData();
        }

        private void SetDataHeightSelection()
        {
            // The list order is fixed: index 0 is free height, index 1 is from DGM, and any
            // horizons start at index 2. SetConstructionData passes the raw index on, so this
            // order must stay as it is.
            this.comboBoxEdit_MODUS_HOEHE.Properties.Items.Clear();
            this.comboBoxEdit_MODUS_HOEHE.Properties.Items.AddRange(new object[] { "Freie Höhe", "Aus DGM" });
            try
            {
                // If fetching the horizons throws, the exception is swallowed and the list keeps
                // only the two fixed entries.
                foreach(dgmHorizon locHorizon in bridaVik.dgmModuleInterface._Instance.GetHorizonList())
                {
                    this.comboBoxEdit_MODUS_HOEHE.Properties.Items.Add(locHorizon);
                }
            }
            catch
            {

            }
            this.comboBoxEdit_MODUS_HOEHE.SelectedIndex = -1;
        }

        private void xctrlPunktwerteAuswahl1_RedrawTemp(object objSender, EventArgs e)
        {
            this.uiconnection.DrawCurrentData();
        }

        /// <summary>
        /// Escape is unregistered while the user picks interactively. This also makes
        /// PreFilterMessage stop intercepting while _Registered is false. It is registered again
        /// after the pick returns.
        /// </summary>
        private void but_Pick_Line1_Click(object sender, System.EventArgs e)
        {
            this.ghk?.Unregister();
            this.uiconnection.SelectLine(true);
            this.ghk?.Register();
        }

        private void but_Pick_Line2_Click(object sender, EventArgs e)
        {
            this.ghk?.Unregister();

            // The mode is taken from the radio buttons just before the second pick, so the
            // connection knows whether to expect a straight line or an arc.
            if (this.checkEdit_Gerade.Checked)
            {
                this.uiconnection.CurrentLineMode = (localBaseModulePointEditCutLine.LineModeDef)localBaseModulePointEditCutLine.LineModeDef.LineModeGerade;
            }
            else
            {
                this.uiconnection.CurrentLineMode = (localBaseModulePointEditCutLine.LineModeDef)localBaseModulePointEditCutLine.LineModeDef.LineModeKreis;
            }

            this.uiconnection.SelectLine(false);
            this.ghk?.Register();
        }

        private void but_Calc_Click(object sender, EventArgs e)
        {
            // The labels serve as the record of what has been picked: an empty X label means that
            // line was never displayed.
            if(this.lbl_L1_P1_X.Text == "" || this.lbl_L1_P2_X.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("Zeichnen Sie zuerst die 1. Schnittlinie!", "Achtung!");
                return;
            }

            // The check uses the mode stored at the last second-line pick, not the current radio
            // state. Switching the radio after picking does not change which fields are required.
            if (this.uiconnection.CurrentLineMode == localBaseModulePointEditCutLine.LineModeDef.LineModeGerade)
            {
                if(this.lbl_L2_P1_X.Text == "" || this.lbl_L2_P2_X.Text == "")
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show("Zeichnen Sie zuerst die 2. Schnittlinie!", "Achtung!");
                    return;
                }
            }
            else
            {
                // In arc mode the radius label must also be filled.
                if (this.lbl_L2_P1_X.Text == "" || this.lbl_L2_P2_X.Text == "" || this.lbl_L2_Radius.Text == "")
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show("Zeichnen Sie zuerst die 2. Schnittlinie!", "Achtung!");
                    return;
                }
            }

            // The result of findPointByCut comes back through DisplayCutPointData. Escape stays
            // unregistered during the call.
            this.ghk?.Unregister();
            this.uiconnection.findPointByCut();
            this.ghk?.Register();
        }

        private void but_PunktAbsetzen_Click(object sender, EventArgs e)
        {
            // The point is added with the number and code from the selector. The point store group
            // is then reloaded and the selector refreshed, so both show the new state.
            this.uiconnection.UseCustomPointNumber = true;
            this.SetCurrentPointcode();
            this.uiconnection.AddNewPoint();
            xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
            this.xctrlPunktwerteAuswahl.refreshData();
        }

        public void SetCurrentPointcode()
        {
            // Copies the selector's point code into the connection. It must run before
            // AddNewPoint, which is why the place-point handler calls it first.
            this.uiconnection.CurrentPointCode = this.xctrlPunktwerteAuswahl.GetCurrentPointcode();
        }

        // -------------------- Display Data -----------------------------------------------------------------

        public void DisplayBaseLineData(CommonDataNamedLine line1, CommonDataNamedLine line2)
        {
            // A null line leaves its labels untouched, so a callback can update just one of the
            // two lines.
            if (line1 != null)
            {
                // The first vertex fills Point1 and the last vertex fills Point2, and vertices in
                // between are ignored. For example, with three vertices it shows indices 0 and 2,
                // and with one vertex both groups show the same point. Each value is cast to Point
                // and formatted with three decimals, so 12.3456 becomes 12.346 in the current
                // culture's format.
                this.lbl_L1_P1_X.Text = String.Format("{0:f3}", ((valtenia.VectorGeometry.Point)line1.VertexList[0]).X);
                this.lbl_L1_P1_Y.Text = String.Format("{0:f3}", ((valtenia.VectorGeometry.Point)line1.VertexList[0]).Y);
                this.lbl_L1_P1_Z.Text = String.Format("{0:f3}", ((valtenia.VectorGeometry.Point)line1.VertexList[0]).Z);

                this.lbl_L1_P2_X.Text = String.Format("{0:f3}", ((valtenia.VectorGeometry.Point)line1.VertexList[line1.VertexList.Count - 1]).X);
                this.lbl_L1_P2_Y.Text = String.Format("{0:f3}", ((valtenia.VectorGeometry.Point)line1.VertexList[line1.VertexList.Count - 1]).Y);
                this.lbl_L1_P2_Z.Text = String.Format("{0:f3}", ((valtenia.VectorGeometry.Point)line1.VertexList[line1.VertexList.Count - 1]).Z);
            }

            if (line2 != null)
            {
                this.lbl_L2_P1_X.Text = String.Format("{0:f3}", ((valtenia.VectorGeometry.Point)line2.VertexList[0]).X);
                this.lbl_L2_P1_Y.Text = String.Format("{0:f3}", ((valtenia.VectorGeometry.Point)line2.VertexList[0]).Y);
                this.lbl_L2_P1_Z.Text = String.Format("{0:f3}", ((valtenia.VectorGeometry.Point)line2.VertexList[0]).Z);

                this.lbl_L2_P2_X.Text = String.Format("{0:f3}", ((valtenia.VectorGeometry.Point)line2.VertexList[line2.VertexList.Count - 1]).X);
                this.lbl_L2_P2_Y.Text = String.Format("{0:f3}", ((valtenia.VectorGeometry.Point)line2.VertexList[line2.VertexList.Count - 1]).Y);
                this.lbl_L2_P2_Z.Text = String.Format("{0:f3}", ((valtenia.VectorGeometry.Point)line2.VertexList[line2.VertexList.Count - 1]).Z);
                this.lbl_L2_Radius.Text = String.Format("{0:f3}", line2.VertexList[0].Radius);
            }
        }

        public void DisplayCutPointData(InterfacePointBase cutPoint, double zValue)
        {
            // A null cut point leaves the previous values on screen.
            if (cutPoint != null)
            {
                this.lbl_CutPoint_X.Text = String.Format("{0:f3}", cutPoint.X);
                this.lbl_CutPoint_Y.Text = String.Format("{0:f3}", cutPoint.Y);
                // Z shows the zValue passed in, not cutPoint.Z, so the height from the chosen
                // height mode is what appears.
                this.lbl_CutPoint_Z.Text = String.Format("{0:f3}", zValue);
            }
        }

        // --------------------- Construction Data -----------------------------------------------------------

        private void SetConstructionData() 
        {
            // Three cases. If the combo text parses as a number, for example 245.5, it becomes a
            // typed height. With no selection and non-numeric text, the height is 0. Otherwise the
            // selected index goes to SetCurrentHeightMode, so "Freie Höhe" arrives as index 0.
            // Parsing uses the current culture.
            double zVal = 0.0;
            if(double.TryParse(this.comboBoxEdit_MODUS_HOEHE.Text, out zVal))
            {
                this.uiconnection.CurrentHeightMode = baseModulePointEditCutLine.ZModeDef.ByInput;
                this.uiconnection.CurrentHeightValue = zVal;
            }
            else if(this.comboBoxEdit_MODUS_HOEHE.SelectedIndex < 0)
            {
                this.uiconnection.CurrentHeightMode = baseModulePointEditCutLine.ZModeDef.ByInput;
                this.uiconnection.CurrentHeightValue = 0.0;
            }
            else
            {
                this.uiconnection.SetCurrentHeightMode(this.comboBoxEdit_MODUS_HOEHE.SelectedIndex);
            }

            // The cast relies on horizon mode being chosen only when the selected item is a
            // dgmHorizon. The offset editor and its unit label are shown only in this mode.
            if(this.uiconnection.CurrentHeightMode == baseModulePointEditCutLine.ZModeDef.ByHorizon)
            {
                this.uiconnection.Horizon = (dgmHorizon)this.comboBoxEdit_MODUS_HOEHE.SelectedItem;
                this.lc_textEdit_DELTAZ.Visibility = LayoutVisibility.Always;
                this.lc_labelControl_DELTAZ_UNIT.Visibility = LayoutVisibility.Always;
            }
            else
            {
                this.lc_textEdit_DELTAZ.Visibility = LayoutVisibility.Never;
                this.lc_labelControl_DELTAZ_UNIT.Visibility = LayoutVisibility.Never;
            }

            // Recomputes the height with the settings just applied.
            this.uiconnection.refreshHeight();
        }

        private void comboBoxEdit_MODUS_HOEHE_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every change of the edit value, typed text included, so the height mode is
            // updated on each keystroke.
            this.SetConstructionData();
        }

        private void textEdit_DELTAZ_EditValueChanged(object sender, EventArgs e)
        {
            // The offset is stored even while its editor is hidden, so it is still set when
            // horizon mode is chosen later.
            this.uiconnection.CurrentDeltaZ = formatTool.ParseValue(this.textEdit_DELTAZ.Text);
            this.uiconnection.refreshHeight();
        }

        // -------------------------- Pick Buttons -----------------------------------------
        private void checkEdit_Gerade_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button that became checked acts. Clearing the other one fires that button's
            // handler, which does nothing because its Checked is now false. Straight mode hides
            // the radius row.
            if(this.checkEdit_Gerade.Checked)
            {
                this.checkEdit_Kreis.Checked = false;
                this.but_Pick_Line2.Text = "2. Linie wählen";
                this.layoutControlGroup_Line1.Text="1. Linie";
                this.layoutControlGroup_Line2.Text = "2. Linie";
                this.lc_lbl_L2_Radius.Visibility = LayoutVisibility.Never;
            }
        }

        private void checkEdit_Kreis_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit_Kreis.Checked)
            {
                // Arc mode retitles the groups to Gerade and Kreisbogen and shows the radius row.
                this.checkEdit_Gerade.Checked = false;
                this.but_Pick_Line2.Text = "Kreis wählen";
                this.layoutControlGroup_Line1.Text = "Gerade";
                this.layoutControlGroup_Line2.Text = "Kreisbogen";
                this.lc_lbl_L2_Radius.Visibility = LayoutVisibility.Always;
            }
        }

        // ----------------------------------- Message Filter ------------------------------------------
        private void HandleHotkey()
        {
            // Clears the main form's dock panel, passing false on unchanged.
            MainForm._Instance.clearControlsDockPanel(false);
        }

        protected override void WndProc(ref Message m)
        {
            // A message with code 0x0312 that reaches this control's window closes the panel.
            // Every message, this one included, is still passed on to base.WndProc.
            if (m.Msg == 0x0312)
            {
                HandleHotkey();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// The filter sees messages for the whole application thread, not only this control.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // A message with code 0x0204 closes the panel only while the key handler is
            // registered. Returning true stops it from being dispatched. All other messages, and
            // this one during picking, pass through because the method returns false.
            if (m.Msg == 0x0204)
            {

                if (this.ghk != null)
                {
                    if (this.ghk._Registered)
                    {
                        this.HandleHotkey();
                        return true;
                    }
                }
            }
            return false;
        }
        // ------------------------------ UnSubscribe to form-Buttons  --------------------------
        private void xctrlPunktkonstruktionSchnittpunkt_ParentChanged(object sender, EventArgs e)
        {
            // Only removal, where Parent becomes null, releases the registrations. Moving the
            // control to another parent keeps them.
            if (Parent == null)
            {
                this.IF_ClearKeyRegistration();
            }
        }

        public void IF_ClearKeyRegistration()
        {
            // Expects the connection created by SetData. The drawing is cleared first, then the
            // Escape registration and the message filter are removed.
            this.uiconnection.ClearDrawing();
            this.ghk?.Unregister();
            Application.RemoveMessageFilter(this);
        }

        public void IPrepareControlForDockPanel()
        {
            // Sets the current point group as the construction group before the selector loads its
            // data and allows point number changes.
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.SetCurrentPointGroupAsConstructionGroup();
            this.xctrlPunktwerteAuswahl.loadData();
            this.xctrlPunktwerteAuswahl.AllowToChangePointNumber = true;

            // The base class decides whether the point group may be chosen.
            this.xctrlPunktwerteAuswahl.enablePointgroup(baseModulePointEditBaseClass.EnablePointgroupSelection());
        }

        public void ICallControlEventFormClose()
        {
            // Refreshes the project's nodes when the hosting form closes.
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout built in code. The offset editor starts at "0", Gerade starts checked, and the
        /// offset row and its unit label start hidden until horizon mode shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_DELTAZ_UNIT = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_DELTAZ = new DevExpress.XtraEditors.TextEdit();
            this.but_Calc = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_CutPoint_Z = new DevExpress.XtraEditors.LabelControl();
            this.lbl_CutPoint_Y = new DevExpress.XtraEditors.LabelControl();
            this.lbl_CutPoint_X = new DevExpress.XtraEditors.LabelControl();
            this.lbl_L2_Radius = new DevExpress.XtraEditors.LabelControl();
            this.lbl_L2_P2_Z = new DevExpress.XtraEditors.LabelControl();
            this.lbl_L2_P2_Y = new DevExpress.XtraEditors.LabelControl();
            this.lbl_L2_P2_X = new DevExpress.XtraEditors.LabelControl();
            this.lbl_L2_P1_Z = new DevExpress.XtraEditors.LabelControl();
            this.lbl_L2_P1_Y = new DevExpress.XtraEditors.LabelControl();
            this.lbl_L2_P1_X = new DevExpress.XtraEditors.LabelControl();
            this.lbl_L1_P2_Z = new DevExpress.XtraEditors.LabelControl();
            this.lbl_L1_P2_Y = new DevExpress.XtraEditors.LabelControl();
            this.lbl_L1_P2_X = new DevExpress.XtraEditors.LabelControl();
            this.lbl_L1_P1_Z = new DevExpress.XtraEditors.LabelControl();
            this.lbl_L1_P1_Y = new DevExpress.XtraEditors.LabelControl();
            this.lbl_L1_P1_X = new DevExpress.XtraEditors.LabelControl();
            this.but_PunktAbsetzen = new DevExpress.XtraEditors.SimpleButton();
            this.xctrlPunktwerteAuswahl = new xctrlPunktwerteAuswahl();
            this.comboBoxEdit_MODUS_HOEHE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Kreis = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Gerade = new DevExpress.XtraEditors.CheckEdit();
            this.but_Pick_Line2 = new DevExpress.XtraEditors.SimpleButton();
            this.but_Pick_Line1 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Line1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Line1_Point1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_lbl_L1_P1_X = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_L1_P1_Y = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_L1_P1_Z = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Line1_Point2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_lbl_L1_P2_X = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_L1_P2_Y = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_L1_P2_Z = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Line2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Line2_Point1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_lbl_L2_P1_X = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_L2_P1_Y = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_L2_P1_Z = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Line2_Point2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_lbl_L2_P2_Z = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_L2_P2_Y = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_L2_P2_X = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_L2_Radius = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_CutPoint = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_lbl_CutPoint_X = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_CutPoint_Y = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_CutPoint_Z = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_but_Pick_Line2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit_Gerade = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit_Kreis = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Calc = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEdit_MODUS_HOEHE = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_xctrlPunktwerteAuswahl1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_PunktAbsetzen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_but_Pick_Line1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_DELTAZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControl_DELTAZ_UNIT = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MODUS_HOEHE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Kreis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gerade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Line1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Line1_Point1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L1_P1_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L1_P1_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L1_P1_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Line1_Point2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L1_P2_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L1_P2_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L1_P2_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Line2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Line2_Point1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_P1_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_P1_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_P1_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Line2_Point2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_P2_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_P2_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_P2_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_Radius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_CutPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_CutPoint_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_CutPoint_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_CutPoint_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Pick_Line2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_Gerade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_Kreis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Calc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_MODUS_HOEHE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Pick_Line1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_DELTAZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelControl_DELTAZ_UNIT);
            this.layoutControl1.Controls.Add(this.textEdit_DELTAZ);
            this.layoutControl1.Controls.Add(this.but_Calc);
            this.layoutControl1.Controls.Add(this.lbl_CutPoint_Z);
            this.layoutControl1.Controls.Add(this.lbl_CutPoint_Y);
            this.layoutControl1.Controls.Add(this.lbl_CutPoint_X);
            this.layoutControl1.Controls.Add(this.lbl_L2_Radius);
            this.layoutControl1.Controls.Add(this.lbl_L2_P2_Z);
            this.layoutControl1.Controls.Add(this.lbl_L2_P2_Y);
            this.layoutControl1.Controls.Add(this.lbl_L2_P2_X);
            this.layoutControl1.Controls.Add(this.lbl_L2_P1_Z);
            this.layoutControl1.Controls.Add(this.lbl_L2_P1_Y);
            this.layoutControl1.Controls.Add(this.lbl_L2_P1_X);
            this.layoutControl1.Controls.Add(this.lbl_L1_P2_Z);
            this.layoutControl1.Controls.Add(this.lbl_L1_P2_Y);
            this.layoutControl1.Controls.Add(this.lbl_L1_P2_X);
            this.layoutControl1.Controls.Add(this.lbl_L1_P1_Z);
            this.layoutControl1.Controls.Add(this.lbl_L1_P1_Y);
            this.layoutControl1.Controls.Add(this.lbl_L1_P1_X);
            this.layoutControl1.Controls.Add(this.but_PunktAbsetzen);
            this.layoutControl1.Controls.Add(this.xctrlPunktwerteAuswahl);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_MODUS_HOEHE);
            this.layoutControl1.Controls.Add(this.checkEdit_Kreis);
            this.layoutControl1.Controls.Add(this.checkEdit_Gerade);
            this.layoutControl1.Controls.Add(this.but_Pick_Line2);
            this.layoutControl1.Controls.Add(this.but_Pick_Line1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1277, 467, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(439, 1121);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_DELTAZ_UNIT
            // 
            this.labelControl_DELTAZ_UNIT.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_DELTAZ_UNIT.Appearance.Options.UseFont = true;
            this.labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(400, 283);
            this.labelControl_DELTAZ_UNIT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl_DELTAZ_UNIT.Name = "labelControl_DELTAZ_UNIT";
            this.labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(25, 28);
            this.labelControl_DELTAZ_UNIT.StyleController = this.layoutControl1;
            this.labelControl_DELTAZ_UNIT.TabIndex = 31;
            this.labelControl_DELTAZ_UNIT.Text = "labelControl_DELTAZ_UNIT";
            // 
            // textEdit_DELTAZ
            // 
            this.textEdit_DELTAZ.EditValue = "0";
            this.textEdit_DELTAZ.Location = new System.Drawing.Point(159, 283);
            this.textEdit_DELTAZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_DELTAZ.Name = "textEdit_DELTAZ";
            this.textEdit_DELTAZ.Properties.AutoHeight = false;
            this.textEdit_DELTAZ.Size = new System.Drawing.Size(237, 28);
            this.textEdit_DELTAZ.StyleController = this.layoutControl1;
            this.textEdit_DELTAZ.TabIndex = 30;
            this.textEdit_DELTAZ.EditValueChanged += new System.EventHandler(this.textEdit_DELTAZ_EditValueChanged);
            // 
            // but_Calc
            // 
            this.but_Calc.Location = new System.Drawing.Point(14, 219);
            this.but_Calc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Calc.Name = "but_Calc";
            this.but_Calc.Size = new System.Drawing.Size(411, 28);
            this.but_Calc.StyleController = this.layoutControl1;
            this.but_Calc.TabIndex = 29;
            this.but_Calc.Text = "but_Calc";
            this.but_Calc.Click += new System.EventHandler(this.but_Calc_Click);
            // 
            // lbl_CutPoint_Z
            // 
            this.lbl_CutPoint_Z.Appearance.Options.UseTextOptions = true;
            this.lbl_CutPoint_Z.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_CutPoint_Z.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_CutPoint_Z.Location = new System.Drawing.Point(102, 900);
            this.lbl_CutPoint_Z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_CutPoint_Z.Name = "lbl_CutPoint_Z";
            this.lbl_CutPoint_Z.Size = new System.Drawing.Size(316, 16);
            this.lbl_CutPoint_Z.StyleController = this.layoutControl1;
            this.lbl_CutPoint_Z.TabIndex = 28;
            this.lbl_CutPoint_Z.Text = "";
            // 
            // lbl_CutPoint_Y
            // 
            this.lbl_CutPoint_Y.Appearance.Options.UseTextOptions = true;
            this.lbl_CutPoint_Y.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_CutPoint_Y.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_CutPoint_Y.Location = new System.Drawing.Point(102, 880);
            this.lbl_CutPoint_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_CutPoint_Y.Name = "lbl_CutPoint_Y";
            this.lbl_CutPoint_Y.Size = new System.Drawing.Size(316, 16);
            this.lbl_CutPoint_Y.StyleController = this.layoutControl1;
            this.lbl_CutPoint_Y.TabIndex = 27;
            this.lbl_CutPoint_Y.Text = "";
            // 
            // lbl_CutPoint_X
            // 
            this.lbl_CutPoint_X.Appearance.Options.UseTextOptions = true;
            this.lbl_CutPoint_X.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_CutPoint_X.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_CutPoint_X.Location = new System.Drawing.Point(102, 860);
            this.lbl_CutPoint_X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_CutPoint_X.Name = "lbl_CutPoint_X";
            this.lbl_CutPoint_X.Size = new System.Drawing.Size(316, 16);
            this.lbl_CutPoint_X.StyleController = this.layoutControl1;
            this.lbl_CutPoint_X.TabIndex = 26;
            this.lbl_CutPoint_X.Text = "";
            // 
            // lbl_L2_Radius
            // 
            this.lbl_L2_Radius.Appearance.Options.UseTextOptions = true;
            this.lbl_L2_Radius.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_L2_Radius.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_L2_Radius.Location = new System.Drawing.Point(102, 800);
            this.lbl_L2_Radius.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_L2_Radius.Name = "lbl_L2_Radius";
            this.lbl_L2_Radius.Size = new System.Drawing.Size(316, 16);
            this.lbl_L2_Radius.StyleController = this.layoutControl1;
            this.lbl_L2_Radius.TabIndex = 23;
            this.lbl_L2_Radius.Text = "";
            // 
            // lbl_L2_P2_Z
            // 
            this.lbl_L2_P2_Z.Appearance.Options.UseTextOptions = true;
            this.lbl_L2_P2_Z.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_L2_P2_Z.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_L2_P2_Z.Location = new System.Drawing.Point(313, 768);
            this.lbl_L2_P2_Z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_L2_P2_Z.Name = "lbl_L2_P2_Z";
            this.lbl_L2_P2_Z.Size = new System.Drawing.Size(93, 16);
            this.lbl_L2_P2_Z.StyleController = this.layoutControl1;
            this.lbl_L2_P2_Z.TabIndex = 22;
            this.lbl_L2_P2_Z.Text = "";
            // 
            // lbl_L2_P2_Y
            // 
            this.lbl_L2_P2_Y.Appearance.Options.UseTextOptions = true;
            this.lbl_L2_P2_Y.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_L2_P2_Y.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_L2_P2_Y.Location = new System.Drawing.Point(313, 748);
            this.lbl_L2_P2_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_L2_P2_Y.Name = "lbl_L2_P2_Y";
            this.lbl_L2_P2_Y.Size = new System.Drawing.Size(93, 16);
            this.lbl_L2_P2_Y.StyleController = this.layoutControl1;
            this.lbl_L2_P2_Y.TabIndex = 21;
            this.lbl_L2_P2_Y.Text = "";
            // 
            // lbl_L2_P2_X
            // 
            this.lbl_L2_P2_X.Appearance.Options.UseTextOptions = true;
            this.lbl_L2_P2_X.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_L2_P2_X.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_L2_P2_X.Location = new System.Drawing.Point(313, 728);
            this.lbl_L2_P2_X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_L2_P2_X.Name = "lbl_L2_P2_X";
            this.lbl_L2_P2_X.Size = new System.Drawing.Size(93, 16);
            this.lbl_L2_P2_X.StyleController = this.layoutControl1;
            this.lbl_L2_P2_X.TabIndex = 20;
            this.lbl_L2_P2_X.Text = "";
            // 
            // lbl_L2_P1_Z
            // 
            this.lbl_L2_P1_Z.Appearance.Options.UseTextOptions = true;
            this.lbl_L2_P1_Z.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_L2_P1_Z.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_L2_P1_Z.Location = new System.Drawing.Point(114, 768);
            this.lbl_L2_P1_Z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_L2_P1_Z.Name = "lbl_L2_P1_Z";
            this.lbl_L2_P1_Z.Size = new System.Drawing.Size(90, 16);
            this.lbl_L2_P1_Z.StyleController = this.layoutControl1;
            this.lbl_L2_P1_Z.TabIndex = 19;
            this.lbl_L2_P1_Z.Text = "";
            // 
            // lbl_L2_P1_Y
            // 
            this.lbl_L2_P1_Y.Appearance.Options.UseTextOptions = true;
            this.lbl_L2_P1_Y.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_L2_P1_Y.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_L2_P1_Y.Location = new System.Drawing.Point(114, 748);
            this.lbl_L2_P1_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_L2_P1_Y.Name = "lbl_L2_P1_Y";
            this.lbl_L2_P1_Y.Size = new System.Drawing.Size(90, 16);
            this.lbl_L2_P1_Y.StyleController = this.layoutControl1;
            this.lbl_L2_P1_Y.TabIndex = 18;
            this.lbl_L2_P1_Y.Text = "";
            // 
            // lbl_L2_P1_X
            // 
            this.lbl_L2_P1_X.Appearance.Options.UseTextOptions = true;
            this.lbl_L2_P1_X.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_L2_P1_X.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_L2_P1_X.Location = new System.Drawing.Point(114, 728);
            this.lbl_L2_P1_X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_L2_P1_X.Name = "lbl_L2_P1_X";
            this.lbl_L2_P1_X.Size = new System.Drawing.Size(90, 16);
            this.lbl_L2_P1_X.StyleController = this.layoutControl1;
            this.lbl_L2_P1_X.TabIndex = 17;
            this.lbl_L2_P1_X.Text = "";
            // 
            // lbl_L1_P2_Z
            // 
            this.lbl_L1_P2_Z.Appearance.Options.UseTextOptions = true;
            this.lbl_L1_P2_Z.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_L1_P2_Z.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_L1_P2_Z.Location = new System.Drawing.Point(313, 618);
            this.lbl_L1_P2_Z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_L1_P2_Z.Name = "lbl_L1_P2_Z";
            this.lbl_L1_P2_Z.Size = new System.Drawing.Size(93, 16);
            this.lbl_L1_P2_Z.StyleController = this.layoutControl1;
            this.lbl_L1_P2_Z.TabIndex = 16;
            this.lbl_L1_P2_Z.Text = "";
            // 
            // lbl_L1_P2_Y
            // 
            this.lbl_L1_P2_Y.Appearance.Options.UseTextOptions = true;
            this.lbl_L1_P2_Y.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_L1_P2_Y.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_L1_P2_Y.Location = new System.Drawing.Point(313, 598);
            this.lbl_L1_P2_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_L1_P2_Y.Name = "lbl_L1_P2_Y";
            this.lbl_L1_P2_Y.Size = new System.Drawing.Size(93, 16);
            this.lbl_L1_P2_Y.StyleController = this.layoutControl1;
            this.lbl_L1_P2_Y.TabIndex = 15;
            this.lbl_L1_P2_Y.Text = "";
            // 
            // lbl_L1_P2_X
            // 
            this.lbl_L1_P2_X.Appearance.Options.UseTextOptions = true;
            this.lbl_L1_P2_X.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_L1_P2_X.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_L1_P2_X.Location = new System.Drawing.Point(313, 578);
            this.lbl_L1_P2_X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_L1_P2_X.Name = "lbl_L1_P2_X";
            this.lbl_L1_P2_X.Size = new System.Drawing.Size(93, 16);
            this.lbl_L1_P2_X.StyleController = this.layoutControl1;
            this.lbl_L1_P2_X.TabIndex = 14;
            this.lbl_L1_P2_X.Text = "";
            // 
            // lbl_L1_P1_Z
            // 
            this.lbl_L1_P1_Z.Appearance.Options.UseTextOptions = true;
            this.lbl_L1_P1_Z.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_L1_P1_Z.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_L1_P1_Z.Location = new System.Drawing.Point(114, 618);
            this.lbl_L1_P1_Z.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_L1_P1_Z.Name = "lbl_L1_P1_Z";
            this.lbl_L1_P1_Z.Size = new System.Drawing.Size(90, 16);
            this.lbl_L1_P1_Z.StyleController = this.layoutControl1;
            this.lbl_L1_P1_Z.TabIndex = 13;
            this.lbl_L1_P1_Z.Text = "";
            // 
            // lbl_L1_P1_Y
            // 
            this.lbl_L1_P1_Y.Appearance.Options.UseTextOptions = true;
            this.lbl_L1_P1_Y.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_L1_P1_Y.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_L1_P1_Y.Location = new System.Drawing.Point(114, 598);
            this.lbl_L1_P1_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_L1_P1_Y.Name = "lbl_L1_P1_Y";
            this.lbl_L1_P1_Y.Size = new System.Drawing.Size(90, 16);
            this.lbl_L1_P1_Y.StyleController = this.layoutControl1;
            this.lbl_L1_P1_Y.TabIndex = 12;
            this.lbl_L1_P1_Y.Text = "";
            // 
            // lbl_L1_P1_X
            // 
            this.lbl_L1_P1_X.Appearance.Options.UseTextOptions = true;
            this.lbl_L1_P1_X.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_L1_P1_X.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_L1_P1_X.Location = new System.Drawing.Point(114, 578);
            this.lbl_L1_P1_X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_L1_P1_X.Name = "lbl_L1_P1_X";
            this.lbl_L1_P1_X.Size = new System.Drawing.Size(90, 16);
            this.lbl_L1_P1_X.StyleController = this.layoutControl1;
            this.lbl_L1_P1_X.TabIndex = 11;
            this.lbl_L1_P1_X.Text = "";
            // 
            // but_PunktAbsetzen
            // 
            this.but_PunktAbsetzen.Location = new System.Drawing.Point(14, 427);
            this.but_PunktAbsetzen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_PunktAbsetzen.Name = "but_PunktAbsetzen";
            this.but_PunktAbsetzen.Size = new System.Drawing.Size(411, 28);
            this.but_PunktAbsetzen.StyleController = this.layoutControl1;
            this.but_PunktAbsetzen.TabIndex = 10;
            this.but_PunktAbsetzen.Text = "but_PunktAbsetzen";
            this.but_PunktAbsetzen.Click += new System.EventHandler(this.but_PunktAbsetzen_Click);
            // 
            // xctrlPunktwerteAuswahl
            // 
            this.xctrlPunktwerteAuswahl.Location = new System.Drawing.Point(12, 315);
            this.xctrlPunktwerteAuswahl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.xctrlPunktwerteAuswahl.Name = "xctrlPunktwerteAuswahl";
            this.xctrlPunktwerteAuswahl.Size = new System.Drawing.Size(415, 108);
            this.xctrlPunktwerteAuswahl.TabIndex = 9;
            // 
            // comboBoxEdit_MODUS_HOEHE
            // 
            this.comboBoxEdit_MODUS_HOEHE.EditValue = "";
            this.comboBoxEdit_MODUS_HOEHE.Location = new System.Drawing.Point(159, 251);
            this.comboBoxEdit_MODUS_HOEHE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEdit_MODUS_HOEHE.Name = "comboBoxEdit_MODUS_HOEHE";
            this.comboBoxEdit_MODUS_HOEHE.Properties.AutoHeight = false;
            this.comboBoxEdit_MODUS_HOEHE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_MODUS_HOEHE.Size = new System.Drawing.Size(266, 28);
            this.comboBoxEdit_MODUS_HOEHE.StyleController = this.layoutControl1;
            this.comboBoxEdit_MODUS_HOEHE.TabIndex = 8;
            this.comboBoxEdit_MODUS_HOEHE.EditValueChanged += new System.EventHandler(this.comboBoxEdit_MODUS_HOEHE_EditValueChanged);
            // 
            // checkEdit_Kreis
            // 
            this.checkEdit_Kreis.Location = new System.Drawing.Point(220, 144);
            this.checkEdit_Kreis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit_Kreis.Name = "checkEdit_Kreis";
            this.checkEdit_Kreis.Properties.Caption = "Kreisbogen";
            this.checkEdit_Kreis.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Kreis.Size = new System.Drawing.Size(199, 24);
            this.checkEdit_Kreis.StyleController = this.layoutControl1;
            this.checkEdit_Kreis.TabIndex = 7;
            this.checkEdit_Kreis.CheckedChanged += new System.EventHandler(this.checkEdit_Kreis_CheckedChanged);
            // 
            // checkEdit_Gerade
            // 
            this.checkEdit_Gerade.EditValue = true;
            this.checkEdit_Gerade.Location = new System.Drawing.Point(20, 144);
            this.checkEdit_Gerade.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit_Gerade.Name = "checkEdit_Gerade";
            this.checkEdit_Gerade.Properties.Caption = "Gerade";
            this.checkEdit_Gerade.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Gerade.Size = new System.Drawing.Size(196, 24);
            this.checkEdit_Gerade.StyleController = this.layoutControl1;
            this.checkEdit_Gerade.TabIndex = 6;
            this.checkEdit_Gerade.CheckedChanged += new System.EventHandler(this.checkEdit_Gerade_CheckedChanged);
            // 
            // but_Pick_Line2
            // 
            this.but_Pick_Line2.Location = new System.Drawing.Point(20, 180);
            this.but_Pick_Line2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Pick_Line2.Name = "but_Pick_Line2";
            this.but_Pick_Line2.Size = new System.Drawing.Size(399, 28);
            this.but_Pick_Line2.StyleController = this.layoutControl1;
            this.but_Pick_Line2.TabIndex = 5;
            this.but_Pick_Line2.Text = "but_Pick_Line";
            this.but_Pick_Line2.Click += new System.EventHandler(this.but_Pick_Line2_Click);
            // 
            // but_Pick_Line1
            // 
            this.but_Pick_Line1.Location = new System.Drawing.Point(20, 72);
            this.but_Pick_Line1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Pick_Line1.Name = "but_Pick_Line1";
            this.but_Pick_Line1.Size = new System.Drawing.Size(399, 28);
            this.but_Pick_Line1.StyleController = this.layoutControl1;
            this.but_Pick_Line1.TabIndex = 4;
            this.but_Pick_Line1.Text = "but_Pick_Line";
            this.but_Pick_Line1.Click += new System.EventHandler(this.but_Pick_Line1_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup5,
            this.emptySpaceItem1,
            this.layoutControlGroup6});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(439, 1121);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "layoutControlGroup5";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Line1,
            this.layoutControlGroup_Line2,
            this.layoutControlGroup_CutPoint});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 466);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(437, 470);
            this.layoutControlGroup5.Text = "layoutControlGroup5";
            // 
            // layoutControlGroup_Line1
            // 
            this.layoutControlGroup_Line1.CustomizationFormText = "1. Linie";
            this.layoutControlGroup_Line1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Line1_Point1,
            this.layoutControlGroup_Line1_Point2});
            this.layoutControlGroup_Line1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Line1.Name = "layoutControlGroup_Line1";
            this.layoutControlGroup_Line1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroup_Line1.Size = new System.Drawing.Size(413, 150);
            this.layoutControlGroup_Line1.Text = "1. Linie";
            // 
            // layoutControlGroup_Line1_Point1
            // 
            this.layoutControlGroup_Line1_Point1.CustomizationFormText = "layoutControlGroup_Point1";
            this.layoutControlGroup_Line1_Point1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_lbl_L1_P1_X,
            this.lc_lbl_L1_P1_Y,
            this.lc_lbl_L1_P1_Z});
            this.layoutControlGroup_Line1_Point1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Line1_Point1.Name = "layoutControlGroup_Line1_Point1";
            this.layoutControlGroup_Line1_Point1.Size = new System.Drawing.Size(199, 110);
            this.layoutControlGroup_Line1_Point1.Text = "Point1";
            // 
            // lc_lbl_L1_P1_X
            // 
            this.lc_lbl_L1_P1_X.Control = this.lbl_L1_P1_X;
            this.lc_lbl_L1_P1_X.CustomizationFormText = "X";
            this.lc_lbl_L1_P1_X.Location = new System.Drawing.Point(0, 0);
            this.lc_lbl_L1_P1_X.Name = "lc_lbl_L1_P1_X";
            this.lc_lbl_L1_P1_X.Size = new System.Drawing.Size(175, 20);
            this.lc_lbl_L1_P1_X.Text = "X";
            this.lc_lbl_L1_P1_X.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_L1_P1_Y
            // 
            this.lc_lbl_L1_P1_Y.Control = this.lbl_L1_P1_Y;
            this.lc_lbl_L1_P1_Y.CustomizationFormText = "Y";
            this.lc_lbl_L1_P1_Y.Location = new System.Drawing.Point(0, 20);
            this.lc_lbl_L1_P1_Y.Name = "lc_lbl_L1_P1_Y";
            this.lc_lbl_L1_P1_Y.Size = new System.Drawing.Size(175, 20);
            this.lc_lbl_L1_P1_Y.Text = "Y";
            this.lc_lbl_L1_P1_Y.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_L1_P1_Z
            // 
            this.lc_lbl_L1_P1_Z.Control = this.lbl_L1_P1_Z;
            this.lc_lbl_L1_P1_Z.CustomizationFormText = "Z";
            this.lc_lbl_L1_P1_Z.Location = new System.Drawing.Point(0, 40);
            this.lc_lbl_L1_P1_Z.Name = "lc_lbl_L1_P1_Z";
            this.lc_lbl_L1_P1_Z.Size = new System.Drawing.Size(175, 20);
            this.lc_lbl_L1_P1_Z.Text = "Z";
            this.lc_lbl_L1_P1_Z.TextSize = new System.Drawing.Size(69, 16);
            // 
            // layoutControlGroup_Line1_Point2
            // 
            this.layoutControlGroup_Line1_Point2.CustomizationFormText = "layoutControlGroup_Point2";
            this.layoutControlGroup_Line1_Point2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_lbl_L1_P2_X,
            this.lc_lbl_L1_P2_Y,
            this.lc_lbl_L1_P2_Z});
            this.layoutControlGroup_Line1_Point2.Location = new System.Drawing.Point(199, 0);
            this.layoutControlGroup_Line1_Point2.Name = "layoutControlGroup_Line1_Point2";
            this.layoutControlGroup_Line1_Point2.Size = new System.Drawing.Size(202, 110);
            this.layoutControlGroup_Line1_Point2.Text = "Point2";
            // 
            // lc_lbl_L1_P2_X
            // 
            this.lc_lbl_L1_P2_X.Control = this.lbl_L1_P2_X;
            this.lc_lbl_L1_P2_X.CustomizationFormText = "X";
            this.lc_lbl_L1_P2_X.Location = new System.Drawing.Point(0, 0);
            this.lc_lbl_L1_P2_X.Name = "lc_lbl_L1_P2_X";
            this.lc_lbl_L1_P2_X.Size = new System.Drawing.Size(178, 20);
            this.lc_lbl_L1_P2_X.Text = "X";
            this.lc_lbl_L1_P2_X.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_L1_P2_Y
            // 
            this.lc_lbl_L1_P2_Y.Control = this.lbl_L1_P2_Y;
            this.lc_lbl_L1_P2_Y.CustomizationFormText = "Y";
            this.lc_lbl_L1_P2_Y.Location = new System.Drawing.Point(0, 20);
            this.lc_lbl_L1_P2_Y.Name = "lc_lbl_L1_P2_Y";
            this.lc_lbl_L1_P2_Y.Size = new System.Drawing.Size(178, 20);
            this.lc_lbl_L1_P2_Y.Text = "Y";
            this.lc_lbl_L1_P2_Y.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_L1_P2_Z
            // 
            this.lc_lbl_L1_P2_Z.Control = this.lbl_L1_P2_Z;
            this.lc_lbl_L1_P2_Z.CustomizationFormText = "Z";
            this.lc_lbl_L1_P2_Z.Location = new System.Drawing.Point(0, 40);
            this.lc_lbl_L1_P2_Z.Name = "lc_lbl_L1_P2_Z";
            this.lc_lbl_L1_P2_Z.Size = new System.Drawing.Size(178, 20);
            this.lc_lbl_L1_P2_Z.Text = "Z";
            this.lc_lbl_L1_P2_Z.TextSize = new System.Drawing.Size(69, 16);
            // 
            // layoutControlGroup_Line2
            // 
            this.layoutControlGroup_Line2.CustomizationFormText = "2. Linie";
            this.layoutControlGroup_Line2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Line2_Point1,
            this.layoutControlGroup_Line2_Point2,
            this.lc_lbl_L2_Radius});
            this.layoutControlGroup_Line2.Location = new System.Drawing.Point(0, 150);
            this.layoutControlGroup_Line2.Name = "layoutControlGroup_Line2";
            this.layoutControlGroup_Line2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroup_Line2.Size = new System.Drawing.Size(413, 170);
            this.layoutControlGroup_Line2.Text = "2. Linie";
            // 
            // layoutControlGroup_Line2_Point1
            // 
            this.layoutControlGroup_Line2_Point1.CustomizationFormText = "layoutControlGroup_Point1";
            this.layoutControlGroup_Line2_Point1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_lbl_L2_P1_X,
            this.lc_lbl_L2_P1_Y,
            this.lc_lbl_L2_P1_Z});
            this.layoutControlGroup_Line2_Point1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Line2_Point1.Name = "layoutControlGroup_Line2_Point1";
            this.layoutControlGroup_Line2_Point1.Size = new System.Drawing.Size(199, 110);
            this.layoutControlGroup_Line2_Point1.Text = "Point1";
            // 
            // lc_lbl_L2_P1_X
            // 
            this.lc_lbl_L2_P1_X.Control = this.lbl_L2_P1_X;
            this.lc_lbl_L2_P1_X.CustomizationFormText = "X";
            this.lc_lbl_L2_P1_X.Location = new System.Drawing.Point(0, 0);
            this.lc_lbl_L2_P1_X.Name = "lc_lbl_L2_P1_X";
            this.lc_lbl_L2_P1_X.Size = new System.Drawing.Size(175, 20);
            this.lc_lbl_L2_P1_X.Text = "X";
            this.lc_lbl_L2_P1_X.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_L2_P1_Y
            // 
            this.lc_lbl_L2_P1_Y.Control = this.lbl_L2_P1_Y;
            this.lc_lbl_L2_P1_Y.CustomizationFormText = "Y";
            this.lc_lbl_L2_P1_Y.Location = new System.Drawing.Point(0, 20);
            this.lc_lbl_L2_P1_Y.Name = "lc_lbl_L2_P1_Y";
            this.lc_lbl_L2_P1_Y.Size = new System.Drawing.Size(175, 20);
            this.lc_lbl_L2_P1_Y.Text = "Y";
            this.lc_lbl_L2_P1_Y.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_L2_P1_Z
            // 
            this.lc_lbl_L2_P1_Z.Control = this.lbl_L2_P1_Z;
            this.lc_lbl_L2_P1_Z.CustomizationFormText = "Z";
            this.lc_lbl_L2_P1_Z.Location = new System.Drawing.Point(0, 40);
            this.lc_lbl_L2_P1_Z.Name = "lc_lbl_L2_P1_Z";
            this.lc_lbl_L2_P1_Z.Size = new System.Drawing.Size(175, 20);
            this.lc_lbl_L2_P1_Z.Text = "Z";
            this.lc_lbl_L2_P1_Z.TextSize = new System.Drawing.Size(69, 16);
            // 
            // layoutControlGroup_Line2_Point2
            // 
            this.layoutControlGroup_Line2_Point2.CustomizationFormText = "layoutControlGroup_Point2";
            this.layoutControlGroup_Line2_Point2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_lbl_L2_P2_Z,
            this.lc_lbl_L2_P2_Y,
            this.lc_lbl_L2_P2_X});
            this.layoutControlGroup_Line2_Point2.Location = new System.Drawing.Point(199, 0);
            this.layoutControlGroup_Line2_Point2.Name = "layoutControlGroup_Line2_Point2";
            this.layoutControlGroup_Line2_Point2.Size = new System.Drawing.Size(202, 110);
            this.layoutControlGroup_Line2_Point2.Text = "Point2";
            // 
            // lc_lbl_L2_P2_Z
            // 
            this.lc_lbl_L2_P2_Z.Control = this.lbl_L2_P2_Z;
            this.lc_lbl_L2_P2_Z.CustomizationFormText = "Z";
            this.lc_lbl_L2_P2_Z.Location = new System.Drawing.Point(0, 40);
            this.lc_lbl_L2_P2_Z.Name = "lc_lbl_L2_P2_Z";
            this.lc_lbl_L2_P2_Z.Size = new System.Drawing.Size(178, 20);
            this.lc_lbl_L2_P2_Z.Text = "Z";
            this.lc_lbl_L2_P2_Z.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_L2_P2_Y
            // 
            this.lc_lbl_L2_P2_Y.Control = this.lbl_L2_P2_Y;
            this.lc_lbl_L2_P2_Y.CustomizationFormText = "Y";
            this.lc_lbl_L2_P2_Y.Location = new System.Drawing.Point(0, 20);
            this.lc_lbl_L2_P2_Y.Name = "lc_lbl_L2_P2_Y";
            this.lc_lbl_L2_P2_Y.Size = new System.Drawing.Size(178, 20);
            this.lc_lbl_L2_P2_Y.Text = "Y";
            this.lc_lbl_L2_P2_Y.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_L2_P2_X
            // 
            this.lc_lbl_L2_P2_X.Control = this.lbl_L2_P2_X;
            this.lc_lbl_L2_P2_X.CustomizationFormText = "X";
            this.lc_lbl_L2_P2_X.Location = new System.Drawing.Point(0, 0);
            this.lc_lbl_L2_P2_X.Name = "lc_lbl_L2_P2_X";
            this.lc_lbl_L2_P2_X.Size = new System.Drawing.Size(178, 20);
            this.lc_lbl_L2_P2_X.Text = "X";
            this.lc_lbl_L2_P2_X.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_L2_Radius
            // 
            this.lc_lbl_L2_Radius.Control = this.lbl_L2_Radius;
            this.lc_lbl_L2_Radius.CustomizationFormText = "X";
            this.lc_lbl_L2_Radius.Location = new System.Drawing.Point(0, 110);
            this.lc_lbl_L2_Radius.Name = "lc_lbl_L2_Radius";
            this.lc_lbl_L2_Radius.Size = new System.Drawing.Size(401, 20);
            this.lc_lbl_L2_Radius.Text = "Radius";
            this.lc_lbl_L2_Radius.TextSize = new System.Drawing.Size(69, 16);
            // 
            // layoutControlGroup_CutPoint
            // 
            this.layoutControlGroup_CutPoint.CustomizationFormText = "layoutControlGroup_CutPoint";
            this.layoutControlGroup_CutPoint.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_lbl_CutPoint_X,
            this.lc_lbl_CutPoint_Y,
            this.lc_lbl_CutPoint_Z});
            this.layoutControlGroup_CutPoint.Location = new System.Drawing.Point(0, 320);
            this.layoutControlGroup_CutPoint.Name = "layoutControlGroup_CutPoint";
            this.layoutControlGroup_CutPoint.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroup_CutPoint.Size = new System.Drawing.Size(413, 100);
            this.layoutControlGroup_CutPoint.Text = "layoutControlGroup_CutPoint";
            // 
            // lc_lbl_CutPoint_X
            // 
            this.lc_lbl_CutPoint_X.Control = this.lbl_CutPoint_X;
            this.lc_lbl_CutPoint_X.CustomizationFormText = "X";
            this.lc_lbl_CutPoint_X.Location = new System.Drawing.Point(0, 0);
            this.lc_lbl_CutPoint_X.Name = "lc_lbl_CutPoint_X";
            this.lc_lbl_CutPoint_X.Size = new System.Drawing.Size(401, 20);
            this.lc_lbl_CutPoint_X.Text = "X";
            this.lc_lbl_CutPoint_X.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_CutPoint_Y
            // 
            this.lc_lbl_CutPoint_Y.Control = this.lbl_CutPoint_Y;
            this.lc_lbl_CutPoint_Y.CustomizationFormText = "Y";
            this.lc_lbl_CutPoint_Y.Location = new System.Drawing.Point(0, 20);
            this.lc_lbl_CutPoint_Y.Name = "lc_lbl_CutPoint_Y";
            this.lc_lbl_CutPoint_Y.Size = new System.Drawing.Size(401, 20);
            this.lc_lbl_CutPoint_Y.Text = "Y";
            this.lc_lbl_CutPoint_Y.TextSize = new System.Drawing.Size(69, 16);
            // 
            // lc_lbl_CutPoint_Z
            // 
            this.lc_lbl_CutPoint_Z.Control = this.lbl_CutPoint_Z;
            this.lc_lbl_CutPoint_Z.CustomizationFormText = "Z";
            this.lc_lbl_CutPoint_Z.Location = new System.Drawing.Point(0, 40);
            this.lc_lbl_CutPoint_Z.Name = "lc_lbl_CutPoint_Z";
            this.lc_lbl_CutPoint_Z.Size = new System.Drawing.Size(401, 20);
            this.lc_lbl_CutPoint_Z.Text = "Z";
            this.lc_lbl_CutPoint_Z.TextSize = new System.Drawing.Size(69, 16);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 936);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(437, 183);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CustomizationFormText = "layoutControlGroup6";
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.lc_but_Calc,
            this.lc_comboBoxEdit_MODUS_HOEHE,
            this.lc_xctrlPunktwerteAuswahl1,
            this.lc_but_PunktAbsetzen,
            this.layoutControlGroup2,
            this.lc_textEdit_DELTAZ,
            this.lc_labelControl_DELTAZ_UNIT});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 7, 7);
            this.layoutControlGroup6.Size = new System.Drawing.Size(437, 466);
            this.layoutControlGroup6.Text = "layoutControlGroup6";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_but_Pick_Line2,
            this.lc_checkEdit_Gerade,
            this.lc_checkEdit_Kreis});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 72);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroup3.Size = new System.Drawing.Size(415, 108);
            this.layoutControlGroup3.Text = "layoutControlGroup3";
            // 
            // lc_but_Pick_Line2
            // 
            this.lc_but_Pick_Line2.Control = this.but_Pick_Line2;
            this.lc_but_Pick_Line2.CustomizationFormText = "lc_but_Pick_Line2";
            this.lc_but_Pick_Line2.Location = new System.Drawing.Point(0, 36);
            this.lc_but_Pick_Line2.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_but_Pick_Line2.MinSize = new System.Drawing.Size(150, 32);
            this.lc_but_Pick_Line2.Name = "lc_but_Pick_Line2";
            this.lc_but_Pick_Line2.Size = new System.Drawing.Size(403, 32);
            this.lc_but_Pick_Line2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Pick_Line2.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Pick_Line2.TextVisible = false;
            // 
            // lc_checkEdit_Gerade
            // 
            this.lc_checkEdit_Gerade.Control = this.checkEdit_Gerade;
            this.lc_checkEdit_Gerade.CustomizationFormText = "lc_checkEdit_Gerade";
            this.lc_checkEdit_Gerade.Location = new System.Drawing.Point(0, 0);
            this.lc_checkEdit_Gerade.MaxSize = new System.Drawing.Size(0, 36);
            this.lc_checkEdit_Gerade.MinSize = new System.Drawing.Size(73, 36);
            this.lc_checkEdit_Gerade.Name = "lc_checkEdit_Gerade";
            this.lc_checkEdit_Gerade.Size = new System.Drawing.Size(200, 36);
            this.lc_checkEdit_Gerade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEdit_Gerade.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit_Gerade.TextVisible = false;
            // 
            // lc_checkEdit_Kreis
            // 
            this.lc_checkEdit_Kreis.Control = this.checkEdit_Kreis;
            this.lc_checkEdit_Kreis.CustomizationFormText = "lc_checkEdit_Kreis";
            this.lc_checkEdit_Kreis.Location = new System.Drawing.Point(200, 0);
            this.lc_checkEdit_Kreis.MaxSize = new System.Drawing.Size(0, 36);
            this.lc_checkEdit_Kreis.MinSize = new System.Drawing.Size(95, 36);
            this.lc_checkEdit_Kreis.Name = "lc_checkEdit_Kreis";
            this.lc_checkEdit_Kreis.Size = new System.Drawing.Size(203, 36);
            this.lc_checkEdit_Kreis.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEdit_Kreis.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit_Kreis.TextVisible = false;
            // 
            // lc_but_Calc
            // 
            this.lc_but_Calc.Control = this.but_Calc;
            this.lc_but_Calc.CustomizationFormText = "lc_but_Calc";
            this.lc_but_Calc.Location = new System.Drawing.Point(0, 180);
            this.lc_but_Calc.MinSize = new System.Drawing.Size(60, 31);
            this.lc_but_Calc.Name = "lc_but_Calc";
            this.lc_but_Calc.Size = new System.Drawing.Size(415, 32);
            this.lc_but_Calc.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Calc.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Calc.TextVisible = false;
            // 
            // lc_comboBoxEdit_MODUS_HOEHE
            // 
            this.lc_comboBoxEdit_MODUS_HOEHE.Control = this.comboBoxEdit_MODUS_HOEHE;
            this.lc_comboBoxEdit_MODUS_HOEHE.CustomizationFormText = "Z";
            this.lc_comboBoxEdit_MODUS_HOEHE.Location = new System.Drawing.Point(0, 212);
            this.lc_comboBoxEdit_MODUS_HOEHE.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_comboBoxEdit_MODUS_HOEHE.MinSize = new System.Drawing.Size(211, 32);
            this.lc_comboBoxEdit_MODUS_HOEHE.Name = "lc_comboBoxEdit_MODUS_HOEHE";
            this.lc_comboBoxEdit_MODUS_HOEHE.Size = new System.Drawing.Size(415, 32);
            this.lc_comboBoxEdit_MODUS_HOEHE.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_MODUS_HOEHE.Text = "Z";
            this.lc_comboBoxEdit_MODUS_HOEHE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_comboBoxEdit_MODUS_HOEHE.TextSize = new System.Drawing.Size(127, 25);
            this.lc_comboBoxEdit_MODUS_HOEHE.TextToControlDistance = 18;
            // 
            // lc_xctrlPunktwerteAuswahl1
            // 
            this.lc_xctrlPunktwerteAuswahl1.Control = this.xctrlPunktwerteAuswahl;
            this.lc_xctrlPunktwerteAuswahl1.CustomizationFormText = "lc_xctrlPunktwerteAuswahl1";
            this.lc_xctrlPunktwerteAuswahl1.Location = new System.Drawing.Point(0, 276);
            this.lc_xctrlPunktwerteAuswahl1.MaxSize = new System.Drawing.Size(0, 112);
            this.lc_xctrlPunktwerteAuswahl1.MinSize = new System.Drawing.Size(202, 112);
            this.lc_xctrlPunktwerteAuswahl1.Name = "lc_xctrlPunktwerteAuswahl1";
            this.lc_xctrlPunktwerteAuswahl1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.lc_xctrlPunktwerteAuswahl1.Size = new System.Drawing.Size(415, 112);
            this.lc_xctrlPunktwerteAuswahl1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_xctrlPunktwerteAuswahl1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlPunktwerteAuswahl1.TextVisible = false;
            // 
            // lc_but_PunktAbsetzen
            // 
            this.lc_but_PunktAbsetzen.Control = this.but_PunktAbsetzen;
            this.lc_but_PunktAbsetzen.CustomizationFormText = "lc_but_PunktAbsetzen";
            this.lc_but_PunktAbsetzen.Location = new System.Drawing.Point(0, 388);
            this.lc_but_PunktAbsetzen.MinSize = new System.Drawing.Size(97, 31);
            this.lc_but_PunktAbsetzen.Name = "lc_but_PunktAbsetzen";
            this.lc_but_PunktAbsetzen.Size = new System.Drawing.Size(415, 32);
            this.lc_but_PunktAbsetzen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_PunktAbsetzen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PunktAbsetzen.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_but_Pick_Line1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
            this.layoutControlGroup2.Size = new System.Drawing.Size(415, 72);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            // 
            // lc_but_Pick_Line1
            // 
            this.lc_but_Pick_Line1.Control = this.but_Pick_Line1;
            this.lc_but_Pick_Line1.CustomizationFormText = "lc_but_Pick_Line1";
            this.lc_but_Pick_Line1.Location = new System.Drawing.Point(0, 0);
            this.lc_but_Pick_Line1.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_but_Pick_Line1.MinSize = new System.Drawing.Size(149, 32);
            this.lc_but_Pick_Line1.Name = "lc_but_Pick_Line1";
            this.lc_but_Pick_Line1.Size = new System.Drawing.Size(403, 32);
            this.lc_but_Pick_Line1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Pick_Line1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Pick_Line1.TextVisible = false;
            // 
            // lc_textEdit_DELTAZ
            // 
            this.lc_textEdit_DELTAZ.Control = this.textEdit_DELTAZ;
            this.lc_textEdit_DELTAZ.Location = new System.Drawing.Point(0, 244);
            this.lc_textEdit_DELTAZ.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_textEdit_DELTAZ.MinSize = new System.Drawing.Size(211, 32);
            this.lc_textEdit_DELTAZ.Name = "lc_textEdit_DELTAZ";
            this.lc_textEdit_DELTAZ.Size = new System.Drawing.Size(386, 32);
            this.lc_textEdit_DELTAZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_DELTAZ.Text = "lc_textEdit_DELTAZ";
            this.lc_textEdit_DELTAZ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_textEdit_DELTAZ.TextSize = new System.Drawing.Size(127, 25);
            this.lc_textEdit_DELTAZ.TextToControlDistance = 18;
            this.lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_labelControl_DELTAZ_UNIT
            // 
            this.lc_labelControl_DELTAZ_UNIT.Control = this.labelControl_DELTAZ_UNIT;
            this.lc_labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(386, 244);
            this.lc_labelControl_DELTAZ_UNIT.MaxSize = new System.Drawing.Size(29, 32);
            this.lc_labelControl_DELTAZ_UNIT.MinSize = new System.Drawing.Size(29, 32);
            this.lc_labelControl_DELTAZ_UNIT.Name = "lc_labelControl_DELTAZ_UNIT";
            this.lc_labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(29, 32);
            this.lc_labelControl_DELTAZ_UNIT.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControl_DELTAZ_UNIT.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControl_DELTAZ_UNIT.TextVisible = false;
            this.lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup5";
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 385);
            this.layoutControlGroup4.Name = "layoutControlGroup3";
            this.layoutControlGroup4.Size = new System.Drawing.Size(370, 325);
            this.layoutControlGroup4.Text = "layoutControlGroup5";
            // 
            // xctrlPunktkonstruktionSchnittpunkt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlPunktkonstruktionSchnittpunkt";
            this.Size = new System.Drawing.Size(439, 1121);
            this.Load += new System.EventHandler(this.xctrlPunktkonstruktionSchnittpunkt_Load);
            this.ParentChanged += new System.EventHandler(this.xctrlPunktkonstruktionSchnittpunkt_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MODUS_HOEHE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Kreis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gerade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Line1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Line1_Point1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L1_P1_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L1_P1_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L1_P1_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Line1_Point2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L1_P2_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L1_P2_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L1_P2_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Line2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Line2_Point1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_P1_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_P1_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_P1_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Line2_Point2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_P2_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_P2_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_P2_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_L2_Radius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_CutPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_CutPoint_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_CutPoint_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_CutPoint_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Pick_Line2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_Gerade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_Kreis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Calc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_MODUS_HOEHE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Pick_Line1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_DELTAZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
