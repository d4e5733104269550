/*
 * Hosts a docked panel for building a new point from a picked reference plus a length and a
 * direction, in either an absolute or a relative mode. The control is a lazily created singleton.
 * A nested subclass of baseModulePointEditPolar does the construction work and calls back into the
 * singleton to show line and point values. SetData must run before anything else: it creates that
 * connection, hands over the point-edit interface, registers the key handler and message filter,
 * fills the height-mode list and pushes the construction settings. After that, editor events feed
 * parsed values into the connection. A hotkey or a right-click closes the dock panel, and losing
 * the parent releases the key handler and the filter.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using lorsaTra;
using torvaRel;
using solsaBex;
using talneRa;
using ixderen.PointDataFunctions;
using System.ComponentModel;
using elleRix;
using bridaVik.DataStructures;
using bridaVik;
using caltaBex;
using DevExpress.XtraTreeList;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace lorsaTra
{
    public sealed class xctrlPunktkonstruktionPolar : XtraUserControl, IMessageFilter, MainForm.IControlFormAddToDockEvent, solsaBex.isl_interface_KeyRegistrationControl, zendaZa.torvaRel.ContextControlManagement.IControlFormCloseEvent
    {
        /// <summary>
        /// Backing field for the singleton. It is set once by the _Instance getter and never
        /// cleared here.
        /// </summary>
        private static xctrlPunktkonstruktionPolar _instance;
        /// <summary>
        /// Construction connection. It stays null until SetData calls EstablishConnection, so every
        /// handler that dereferences it depends on SetData having run first.
        /// </summary>
        private localPointEditLine uiconnection;

        /// <summary>
        /// Adapter that turns the base class's abstract callbacks into calls on the singleton. The
        /// construction logic can then update this panel without holding a reference to it.
        /// </summary>
        public class localPointEditLine : baseModulePointEditPolar
        {
            public localPointEditLine()
            {

            }

            /// <summary>
            /// The point number comes from the embedded point-value selection control, not from the
            /// connection's own state.
            /// </summary>
            public override string GetCurrentPointNumber()
            {
                return xctrlPunktkonstruktionPolar._Instance.xctrlPunktwerteAuswahl.GetCurrentPointnumber();
            }

            /// <summary>
            /// Forwards unchanged. The singleton decides how the start point, end point and
            /// distances are shown.
            /// </summary>
            public override void DisplayLineData(solsaBex.InterfacePointBase LinePA, string NamePA, solsaBex.InterfacePointBase LinePE, string NamePE, double length2D, double length3D, double deltaX, double deltaY, double deltaZ)
            {
                xctrlPunktkonstruktionPolar._Instance.DisplayLineData(LinePA, NamePA, LinePE, NamePE, length2D, length3D, deltaX, deltaY, deltaZ);
            }

            /// <summary>
            /// Forwards the computed coordinates of the new point to the singleton's labels.
            /// </summary>
            public override void DisplayPointData(double xc, double yc, double zc)
            {
                xctrlPunktkonstruktionPolar._Instance.DisplayPointData(xc, yc, zc);
            }
        }

        /// <summary>
        /// The constructor is private, so _Instance is the only way to get the control. setIcons
        /// must follow InitializeComponent because it writes to buttons that InitializeComponent
        /// creates.
        /// </summary>
        private xctrlPunktkonstruktionPolar()
        {
            this.InitializeComponent();

            this.setIcons();
        }



        /// <summary>
        /// Lazy creation with no locking. This relies on being used only from the UI thread, where
        /// the control is created and shown.
        /// </summary>
        public static xctrlPunktkonstruktionPolar _Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new xctrlPunktkonstruktionPolar();

                return _instance;
            }
        }

        /// <summary>
        /// The two reference-pick buttons and the two measure buttons share the pick icon. Only the
        /// set and change buttons get their own images.
        /// </summary>
        private void setIcons()
        {
            this.but_BezugsobjektPicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(ImageConstant.c_PICK_POINT, true, 16, 16);

            this.but_PunktFreiPicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(ImageConstant.c_PICK_POINT, true, 16, 16);

            this.but_VerlaengerungLinieUm.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(ImageConstant.c_PICK_POINT, true, 16, 16);

            this.but_VerlaengerungLinie_Winkel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(ImageConstant.c_PICK_POINT, true, 16, 16);

            this.but_PunktAbsetzen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(ImageConstant.ADD_POINT, true, 16, 16);

            this.but_PunktAendern.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(ImageConstant.EDIT_POINT, true, 16, 16);

        }

        /// <summary>
        /// Builds a fresh connection on every SetData call, replacing any earlier one in
        /// uiconnection.
        /// </summary>
        private void EstablishConnection()
        {

            uiconnection = new localPointEditLine();
        }

        /// <summary>
        /// Key handler created in IF_RegisterKeys. The pick and measure handlers unregister it for
        /// the length of an interactive pick and register it again afterwards.
        /// </summary>
        private KeyHandler ghk;

        #region isl_interface_KeyRegistrationControl Members

        /// <summary>
        /// Installs this control as an application-wide message filter, so that PreFilterMessage
        /// sees right-clicks. Each call builds a new KeyHandler for Escape bound to this control
        /// and stores it in ghk. The result of Register is not used.
        /// </summary>
        public void IF_RegisterKeys()
        {
            // Register hook
            Application.AddMessageFilter(this);

            ghk = new KeyHandler(Keys.Escape, (XtraUserControl)this);
            bool res = this.ghk.Register();
        }

        #endregion


        /// <summary>
        /// Runs on first load. If the current point group is restricted, the change button is
        /// hidden. A missing group leaves the designer default, which is hidden.
        /// </summary>
        private void xctrlPunktkonstruktionPolar_Load(object sender, EventArgs e)
        {

            var act_CommonDataNamedPointGroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
            if (act_CommonDataNamedPointGroup != null)
            {
                // In a restricted point group, changing points is hidden. Relative mode applies the
                // same check when it shows the button again.
                if (act_CommonDataNamedPointGroup.IsRestricted)
                    this.lc_but_PunktAendern.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            }
        }




        /// <summary>
        /// The order of steps matters. The connection must exist before the point-edit interface is
        /// set, and before LoadHeightMode and SetConstructionData read uiconnection. The height
        /// list must be filled before an index can be selected.
        /// </summary>
        internal void SetData(zendaZa.ixderen.PointDataFunctions.IBaseModulePointEditInterface pointedit)
        {
            EstablishConnection();
            baseModulePointEditBaseClass.SetPointEditInterface(pointedit);

            IF_RegisterKeys();

            this.xctrlPunktwerteAuswahl.RedrawTemp += new EventHandler(xctrlPunktwerteAuswahl1_RedrawTemp);

            LoadHeightMode();

            // LoadHeightMode clears the items, so the selection is normally gone here. Index 0
            // selects the first fixed entry. That selection raises SelectedIndexChanged, which
            // already calls SetConstructionData.
            if (comboBoxEdit_MODUS_HOEHE.SelectedIndex < 0)
            {
                this.comboBoxEdit_MODUS_HOEHE.SelectedIndex = 0;
            }

            // Called explicitly so the connection gets the settings even if no selection-change
            // event fired above.
            SetConstructionData();

            this.setButtonVisibility();

        }

        /// <summary>
        /// The measure and free-pick buttons only make sense once a reference point exists. They
        /// are enabled exactly when the connection reports a selected point.
        /// </summary>
        private void setButtonVisibility()
        {
            if (uiconnection.GetSelectedPoint() != null)
            {
                this.but_PunktFreiPicken.Enabled = true;
                this.but_VerlaengerungLinieUm.Enabled = true;
                this.but_VerlaengerungLinie_Winkel.Enabled = true;
            }
            else
            {
                this.but_PunktFreiPicken.Enabled = false;
                this.but_VerlaengerungLinieUm.Enabled = false;
                this.but_VerlaengerungLinie_Winkel.Enabled = false;
            }

        }

        /// <summary>
        /// In absolute mode the reference is a single point; in relative mode it is a line. ghk is
        /// unregistered around the pick, and PreFilterMessage only closes the panel while
        /// ghk._Registered is true. As a result, right-clicks during the pick are left to the pick
        /// instead of closing the panel.
        /// </summary>
        private void but_LiniePicken_Click(object sender, EventArgs e)
        {
            ghk.Unregister();

            if (uiconnection.CurrentPointMode == baseModulePointEditPolar.PointModeDef.PointModeAbsolute)
                uiconnection.SelectPoint();
            else
                uiconnection.SelectLine();

            // Refreshes button enabling, because the pick may have set or cleared the selected
            // point.
            setButtonVisibility();

            bool res2 = this.ghk.Register();
        }

        /// <summary>
        /// Redraws the temporary construction graphics whenever the point selection control raises
        /// RedrawTemp.
        /// </summary>
        private void xctrlPunktwerteAuswahl1_RedrawTemp(object objSender, EventArgs e)
        {
            uiconnection.DrawCurrentData();
        }

        /// <summary>
        /// Measures a distance interactively. On success the text box gets five decimals, for
        /// example 12.3456789 becomes "12.34568". That raises EditValueChanged, which parses the
        /// text back into FunctionValueLength. If the measure fails, the box keeps its old text.
        /// </summary>
        private void but_VerlaengerungLinieUm_Click(object sender, EventArgs e)
        {
            bool auto = ghk.Unregister();



            double value;
            if (uiconnection.MeasureDistance(out value))
            {
                this.textEdit_VerlaengerungLinie_Um.Text = string.Format("{0:0.00000}", value);
            }

            bool res2 = this.ghk.Register();

        }


        /// <summary>
        /// Same pattern as the distance measure, for the direction. The written text flows into
        /// FunctionValueLengthAngle through tb_VerlaengerungLinie_Winkel_EditValueChanged.
        /// </summary>
        private void but_VerlaengerungLinie_Winkel_Click(object sender, EventArgs e)
        {
            this.ghk.Unregister();

            double value;
            if (uiconnection.MeasureAngle(out value))
            {
                this.tb_VerlaengerungLinie_Winkel.Text = string.Format("{0:0.00000}", value);
            }

            bool res2 = this.ghk.Register();
        }

        /// <summary>
        /// Shows start and end point values with two decimals, for example 1234.567 becomes
        /// "1234.57". The start point is always written, and LinePA is read without a null check.
        /// When LinePE is null, every end-point, length and delta label is set to an empty string.
        /// </summary>
        public void DisplayLineData(InterfacePointBase LinePA, string NamePA, InterfacePointBase LinePE, string NamePE, double length2D, double length3D, double deltaX, double deltaY, double deltaZ)
        {

            lbl_NAME1.Text = NamePA;
            lbl_X1.Text = string.Format("{0:0.00}", LinePA.X);
            lbl_Y1.Text = string.Format("{0:0.00}", LinePA.Y);
            lbl_Z1.Text = string.Format("{0:0.00}", LinePA.Z);

            if (LinePE != null)
            {
                lbl_NAME2.Text = NamePE;
                lbl_X2.Text = string.Format("{0:0.00}", LinePE.X);
                lbl_Y2.Text = string.Format("{0:0.00}", LinePE.Y);
                lbl_Z2.Text = string.Format("{0:0.00}", LinePE.Z);

                lbl_Laenge2D.Text = string.Format("{0:0.00}", length2D);
                lbl_Laenge3D.Text = string.Format("{0:0.00}", length3D);
                lbl_DeltaX.Text = string.Format("{0:0.00}", deltaX);
                lbl_DeltaY.Text = string.Format("{0:0.00}", deltaY);

            }
            else
            {
                lbl_NAME2.Text = "";
                lbl_X2.Text = "";
                lbl_Y2.Text = "";
                lbl_Z2.Text = "";

                lbl_Laenge2D.Text = "";
                lbl_Laenge3D.Text = "";
                lbl_DeltaX.Text = "";
                lbl_DeltaY.Text = "";
            }

        }

        /// <summary>
        /// Shows the new point's coordinates with two decimals.
        /// </summary>
        public void DisplayPointData(double xc, double yc, double zc)
        {
            lbl_POINT_X.Text = string.Format("{0:0.00}", xc);
            lbl_POINT_Y.Text = string.Format("{0:0.00}", yc);
            lbl_POINT_Z.Text = string.Format("{0:0.00}", zc);
        }

        private void textEdit_VerlaengerungLinie_Um_EditValueChanged(object sender, EventArgs e)
        {
            setFunctionValueLength();
        }

        /// <summary>
        /// The connection only ever sees the length as text parsed by formatTool.ParseValue, so
        /// what it receives depends on how that parser treats the input.
        /// </summary>
        private void setFunctionValueLength()
        {

            this.uiconnection.FunctionValueLength = talneRa.formatTool.ParseValue(this.textEdit_VerlaengerungLinie_Um.Text);

        }

        private void tb_VerlaengerungLinie_Winkel_EditValueChanged(object sender, EventArgs e)
        {
            setFunctionValueLengthAngle();
        }

        /// <summary>
        /// Same as setFunctionValueLength, but for the direction value.
        /// </summary>
        private void setFunctionValueLengthAngle()
        {

            this.uiconnection.FunctionValueLengthAngle = talneRa.formatTool.ParseValue(this.tb_VerlaengerungLinie_Winkel.Text);

        }

        private void comboBoxEdit_MODUS_HOEHE_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetConstructionData();
        }

        private void comboBoxEdit_Angle_Unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetConstructionData();
        }

        /// <summary>
        /// The height list holds both fixed entries and dgmHorizon objects. Casting a fixed,
        /// non-horizon entry throws, and the empty catch turns that into null. The delta Z editor
        /// and its unit label are therefore shown only while a horizon is selected.
        /// </summary>
        private void SetConstructionData()
        {

            dgmHorizon curhorizon = null;
            try
            {
                curhorizon = (dgmHorizon)this.comboBoxEdit_MODUS_HOEHE.SelectedItem;
            }
            catch
            {
            }

            if (curhorizon == null)
            {
                this.lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {

                this.lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            }


            // Passes raw indices. The angle unit is 0 for DEG and 1 for GON, from the designer
            // items. The height-mode index is positional, so it depends on the order set in
            // LoadHeightMode.
            this.uiconnection.SetConstructionData(this.comboBoxEdit_Angle_Unit.SelectedIndex, this.comboBoxEdit_MODUS_HOEHE.SelectedIndex, curhorizon);
        }

        /// <summary>
        /// Rebuilds the height-mode list for the current point mode. Fixed entries come first, then
        /// one entry per horizon.
        /// </summary>
        private void LoadHeightMode()
        {
            comboBoxEdit_MODUS_HOEHE.Properties.Items.Clear();
            int idx = this.comboBoxEdit_MODUS_HOEHE.Properties.Items.Add(AddStandardData.c_Horizon_ohne);
            int idx2 = this.comboBoxEdit_MODUS_HOEHE.Properties.Items.Add(AddStandardData.c_Horizon_gewuenscht);
            // The two extra entries exist only in relative mode. They shift every later index by
            // two: the entry c_Horizon_OHH is index 2 in absolute mode and index 4 in relative
            // mode.
            if (uiconnection.CurrentPointMode == baseModulePointEditPolar.PointModeDef.PointModeRelative)
            {
                int idx3 = this.comboBoxEdit_MODUS_HOEHE.Properties.Items.Add(AddStandardData.c_Horizon_BZ_HH);
                int idx5 = this.comboBoxEdit_MODUS_HOEHE.Properties.Items.Add(AddStandardData.c_Horizon_BZ_HB);
            }

            int idx7 = this.comboBoxEdit_MODUS_HOEHE.Properties.Items.Add(AddStandardData.c_Horizon_OHH);
            int idx9 = this.comboBoxEdit_MODUS_HOEHE.Properties.Items.Add(AddStandardData.c_Horizon_HH);
            int idx10 = this.comboBoxEdit_MODUS_HOEHE.Properties.Items.Add(AddStandardData.c_Horizon_H2H);

            // Horizons are added as objects rather than strings. This is what makes the cast in
            // SetConstructionData succeed for them.
            foreach (dgmHorizon hor in dgmModuleInterface._Instance.GetHorizonList())
            {
                int idx13 = this.comboBoxEdit_MODUS_HOEHE.Properties.Items.Add(hor);
            }

        }

        private void textEdit_WERT_HOEHE_EditValueChanged(object sender, EventArgs e)
        {
            setFunctionValueHeight();
        }

        /// <summary>
        /// Parses the height text into CurrentHeightValue each time it changes.
        /// </summary>
        private void setFunctionValueHeight()
        {

            this.uiconnection.CurrentHeightValue = talneRa.formatTool.ParseValue(this.textEdit_WERT_HOEHE.Text);

        }

        private void textEdit_DELTAZ_EditValueChanged(object sender, EventArgs e)
        {
            setFunctionValueDeltaZ();
        }

        /// <summary>
        /// Parses the delta Z text into CurrentDeltaZ. The designer starts that text at "0".
        /// </summary>
        private void setFunctionValueDeltaZ()
        {

            this.uiconnection.CurrentDeltaZ = talneRa.formatTool.ParseValue(this.textEdit_DELTAZ.Text);

        }

        /// <summary>
        /// Unchecking the other box fires its handler too, but that handler does nothing when its
        /// box is unchecked, so there is no loop. Absolute mode hides the end-point and line-value
        /// groups and always hides the change button.
        /// </summary>
        private void checkEdit_Absolut_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_Absolut.Checked)
            {
                checkEdit_Relativ.Checked = false;
                this.uiconnection.CurrentPointMode = baseModulePointEditPolar.PointModeDef.PointModeAbsolute;

                this.but_BezugsobjektPicken.Text = "Anfangspunkt";
                this.layoutControlGroupNeupunkt.Text = "Neupunkt";
                this.but_PunktFreiPicken.Text = "Richtungspunkt";

                this.lc_Group_Richtungspunkt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lc_Group_Linienwerte.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lc_but_PunktAendern.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // The list is reloaded because relative mode has two extra entries. Clear drops
                // the selection, so index 0 is chosen again and the settings are pushed to the
                // connection.
                this.LoadHeightMode();
                if (comboBoxEdit_MODUS_HOEHE.SelectedIndex < 0)
                    this.comboBoxEdit_MODUS_HOEHE.SelectedIndex = 0;
                SetConstructionData();
            }
        }

        /// <summary>
        /// Mirror of the absolute handler. It relabels the buttons for a reference point and a
        /// distance point, and shows the end-point and line-value groups.
        /// </summary>
        private void checkEdit_Relativ_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_Relativ.Checked)
            {
                checkEdit_Absolut.Checked = false;
                this.uiconnection.CurrentPointMode = baseModulePointEditPolar.PointModeDef.PointModeRelative;


                this.but_BezugsobjektPicken.Text = "Bezugspunkt";
                this.layoutControlGroupNeupunkt.Text = "Neupunkt";
                this.but_PunktFreiPicken.Text = "Streckenpunkt";

                this.lc_Group_Richtungspunkt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lc_Group_Linienwerte.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // Uses the shared rule so that a restricted point group also keeps the change
                // button hidden in relative mode.
                setPunktAendernVisibility();

                this.LoadHeightMode();
                if (comboBoxEdit_MODUS_HOEHE.SelectedIndex < 0)
                    this.comboBoxEdit_MODUS_HOEHE.SelectedIndex = 0;
                SetConstructionData();
            }

        }

        /// <summary>
        /// Changing an existing point is offered only in relative mode and not in a restricted
        /// point group. It is applied again each time the shared panel is opened.
        /// </summary>
        private void setPunktAendernVisibility()
        {
            // A missing current group counts as unrestricted, so the change button can appear in
            // relative mode.
            var act_PointGroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
            if (checkEdit_Relativ.Checked && (act_PointGroup == null || !act_PointGroup.IsRestricted))
                this.lc_but_PunktAendern.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            else
                this.lc_but_PunktAendern.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Syncs the connection's mode with the check boxes. If neither box is checked, the mode
        /// stays at whatever it was last set to.
        /// </summary>
        private void setPointMode()
        {
            if (checkEdit_Absolut.Checked)
                this.uiconnection.CurrentPointMode = baseModulePointEditPolar.PointModeDef.PointModeAbsolute;
            else if (checkEdit_Relativ.Checked)
                this.uiconnection.CurrentPointMode = baseModulePointEditPolar.PointModeDef.PointModeRelative;
        }

        /// <summary>
        /// Picks a free point and fills both the length and the direction. Both are written with
        /// five decimals and flow back into the connection through their change handlers.
        /// </summary>
        private void but_PunktFreiPicken_Click(object sender, EventArgs e)
        {
            bool auto = ghk.Unregister();

            double vDist, vAngle;
            if (uiconnection.MeasureFreeValues(out vDist, out vAngle))
            {
                this.textEdit_VerlaengerungLinie_Um.Text = string.Format("{0:0.00000}", vDist);
                this.tb_VerlaengerungLinie_Winkel.Text = string.Format("{0:0.00000}", vAngle);
            }

            bool res2 = this.ghk.Register();
        }

        /// <summary>
        /// Creates a new point using the custom number and the current code from the selection
        /// control. The point store and the selection control are then reloaded so the new point
        /// shows up.
        /// </summary>
        private void but_PunktAbsetzen_Click(object sender, EventArgs e)
        {
            this.uiconnection.UseCustomPointNumber = true;
            this.uiconnection.CurrentPointCode = this.xctrlPunktwerteAuswahl.GetCurrentPointcode();
            uiconnection.AddNewPoint();

            xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
            this.xctrlPunktwerteAuswahl.refreshData();

        }

        /// <summary>
        /// Changes the base point instead of creating a new one, with the custom point number
        /// switched off. It refreshes the same two views as the set handler.
        /// </summary>
        private void but_PunktAendern_Click(object sender, EventArgs e)
        {
            this.uiconnection.UseCustomPointNumber = false;
            this.uiconnection.CurrentPointCode = this.xctrlPunktwerteAuswahl.GetCurrentPointcode();
            uiconnection.ChangeBasePoint();
            xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
            this.xctrlPunktwerteAuswahl.refreshData();

        }


        #region Hotkey override and IMessageFilter Implementation

        /// <summary>
        /// Closes the docked panel. This also triggers the ParentChanged cleanup when the control
        /// loses its parent.
        /// </summary>
        private void HandleHotkey()
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        /// <summary>
        /// WM_HOTKEY (0x0312) is the Win32 message for a registered hotkey. The base WndProc is
        /// still called, so normal processing continues.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_HOTKEY = 0x0312;

            switch (m.Msg)
            {
                case WM_HOTKEY:
                    HandleHotkey();
                    break;
            }

            base.WndProc(ref m);
        }

        // The PreFilterMessage function receives all messages 
        // for the entire application.
        public bool PreFilterMessage(ref Message m)
        {
            // WM_RBUTTONDOWN (0x0204) is the Win32 right-button-down message.
            const int WM_RBUTTONDOWN = 0x0204;

            // While ghk is registered, a right-click anywhere in the application closes the panel.
            // Returning true consumes the click. With ghk unregistered during a pick, the click
            // passes through.
            if (m.Msg == WM_RBUTTONDOWN && ghk._Registered)
            {
                HandleHotkey();
                return true;
            }

            return false;
        }



        #endregion

        /// <summary>
        /// A null parent means the panel was taken out of its dock. Key registration and drawing
        /// are released at that point.
        /// </summary>
        private void xctrlPunktkonstruktionPolar_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == null)
                IF_ClearKeyRegistration();
        }


        #region isl_interface_KeyRegistrationControl Members

        /// <summary>
        /// Clears the temporary graphics, unregisters the key handler and removes the application
        /// message filter. The order of IF_RegisterKeys is undone here.
        /// </summary>
        public void IF_ClearKeyRegistration()
        {
            this.uiconnection.ClearDrawing();
            bool auto = ghk.Unregister();
            Application.RemoveMessageFilter(this);
        }

        #endregion


        #region  MainForm.IControlFormAddToDockEvent Members

        /// <summary>
        /// Runs before the panel is docked. It makes the current point group the construction
        /// group, reloads the point selection and allows changing point numbers. It also applies
        /// the base class's rule for point-group selection and re-checks the change button's
        /// visibility.
        /// </summary>
        public void IPrepareControlForDockPanel()
        {
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.SetCurrentPointGroupAsConstructionGroup();



            this.xctrlPunktwerteAuswahl.loadData();
            this.xctrlPunktwerteAuswahl.AllowToChangePointNumber = true;
            this.xctrlPunktwerteAuswahl.enablePointgroup(baseModulePointEditBaseClass.EnablePointgroupSelection());
            this.setPunktAendernVisibility();
        }

        #endregion

        /// <summary>
        /// On becoming visible, pushes every editor's current value into the connection. This keeps
        /// the connection in step with the panel even if the connection was recreated or the text
        /// was changed while hidden.
        /// </summary>
        private void xctrlPunktkonstruktionPolar_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                setPointMode();
                setFunctionValueLength();
                setFunctionValueLengthAngle();
                SetConstructionData();
                setFunctionValueHeight();
                setFunctionValueDeltaZ();
            }
        }


        #region IControlFormCloseEvent Members

        /// <summary>
        /// When the hosting form closes, the project is told to refresh all of its nodes.
        /// </summary>
        public void ICallControlEventFormClose()
        {
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
        }

        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The key handler and the message filter
            // are released through IF_ClearKeyRegistration instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlPunktkonstruktionPolar));
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_DELTAZ_UNIT = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_DELTAZ = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Angle_Unit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.but_PunktAendern = new DevExpress.XtraEditors.SimpleButton();
            this.xctrlPunktwerteAuswahl = new lorsaTra.xctrlPunktwerteAuswahl();
            this.but_PunktFreiPicken = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Relativ = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Absolut = new DevExpress.XtraEditors.CheckEdit();
            this.lbl_POINT_Z = new DevExpress.XtraEditors.LabelControl();
            this.lbl_POINT_Y = new DevExpress.XtraEditors.LabelControl();
            this.lbl_POINT_X = new DevExpress.XtraEditors.LabelControl();
            this.lbl_NAME2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_NAME1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_WERT_HOEHE = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_MODUS_HOEHE = new DevExpress.XtraEditors.ComboBoxEdit();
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
            this.but_VerlaengerungLinie_Winkel = new DevExpress.XtraEditors.SimpleButton();
            this.tb_VerlaengerungLinie_Winkel = new DevExpress.XtraEditors.TextEdit();
            this.but_BezugsobjektPicken = new DevExpress.XtraEditors.SimpleButton();
            this.but_VerlaengerungLinieUm = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_VerlaengerungLinie_Um = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupLinienwerte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_label_X1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Label_Y1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Label_Z1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Group_Richtungspunkt = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_X2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_Y2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_Z2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Group_Linienwerte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_Label_2DLaenge = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Label_3DLaenge = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_label_DeltaX = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_label_DeltaY = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupNeupunkt = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_lbl_POINT_Z = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_Point_Y = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lbl_POINT_X = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_tb_VerlaengerungLinie_Winkel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_VerlaengerungLinie_Um = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_VerlaengerungLinie_Winkel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_VerlaengerungLine_Um = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_PunktFreiPicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit_Relativ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit_Absolut = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_BezugsobjektPicken = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_xctrlPunktwerteAuswahl1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_PunktAbsetzen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_PunktAendern = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEdit_Angle_Unit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_DELTAZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControl_DELTAZ_UNIT = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Angle_Unit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Relativ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Absolut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_WERT_HOEHE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MODUS_HOEHE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_VerlaengerungLinie_Winkel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_VerlaengerungLinie_Um.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLinienwerte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_X1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_Y1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_Z1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Group_Richtungspunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_X2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_Y2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_Z2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Group_Linienwerte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_2DLaenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_3DLaenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_DeltaX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_DeltaY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupNeupunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_POINT_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Point_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_POINT_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_VerlaengerungLinie_Winkel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_VerlaengerungLinie_Um)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_VerlaengerungLinie_Winkel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_VerlaengerungLine_Um)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktFreiPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_Relativ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_Absolut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_BezugsobjektPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAendern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Angle_Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_DELTAZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.labelControl_DELTAZ_UNIT);
            this.layoutControlMain.Controls.Add(this.textEdit_DELTAZ);
            this.layoutControlMain.Controls.Add(this.comboBoxEdit_Angle_Unit);
            this.layoutControlMain.Controls.Add(this.labelControl1);
            this.layoutControlMain.Controls.Add(this.but_PunktAendern);
            this.layoutControlMain.Controls.Add(this.xctrlPunktwerteAuswahl);
            this.layoutControlMain.Controls.Add(this.but_PunktFreiPicken);
            this.layoutControlMain.Controls.Add(this.checkEdit_Relativ);
            this.layoutControlMain.Controls.Add(this.checkEdit_Absolut);
            this.layoutControlMain.Controls.Add(this.lbl_POINT_Z);
            this.layoutControlMain.Controls.Add(this.lbl_POINT_Y);
            this.layoutControlMain.Controls.Add(this.lbl_POINT_X);
            this.layoutControlMain.Controls.Add(this.lbl_NAME2);
            this.layoutControlMain.Controls.Add(this.lbl_NAME1);
            this.layoutControlMain.Controls.Add(this.textEdit_WERT_HOEHE);
            this.layoutControlMain.Controls.Add(this.comboBoxEdit_MODUS_HOEHE);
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
            this.layoutControlMain.Controls.Add(this.but_VerlaengerungLinie_Winkel);
            this.layoutControlMain.Controls.Add(this.tb_VerlaengerungLinie_Winkel);
            this.layoutControlMain.Controls.Add(this.but_BezugsobjektPicken);
            this.layoutControlMain.Controls.Add(this.but_VerlaengerungLinieUm);
            this.layoutControlMain.Controls.Add(this.textEdit_VerlaengerungLinie_Um);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1111, 554, 609, 350);
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(382, 755);
            this.layoutControlMain.TabIndex = 1;
            this.layoutControlMain.Text = "layoutControl1";
            // 
            // labelControl_DELTAZ_UNIT
            // 
            this.labelControl_DELTAZ_UNIT.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_DELTAZ_UNIT.Appearance.Options.UseFont = true;
            this.labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(310, 210);
            this.labelControl_DELTAZ_UNIT.Name = "labelControl_DELTAZ_UNIT";
            this.labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(57, 20);
            this.labelControl_DELTAZ_UNIT.StyleController = this.layoutControlMain;
            this.labelControl_DELTAZ_UNIT.TabIndex = 57;
            this.labelControl_DELTAZ_UNIT.Text = "Meter";
            // 
            // textEdit_DELTAZ
            // 
            this.textEdit_DELTAZ.EditValue = "0";
            this.textEdit_DELTAZ.Location = new System.Drawing.Point(135, 210);
            this.textEdit_DELTAZ.Name = "textEdit_DELTAZ";
            this.textEdit_DELTAZ.Properties.AutoHeight = false;
            this.textEdit_DELTAZ.Size = new System.Drawing.Size(171, 20);
            this.textEdit_DELTAZ.StyleController = this.layoutControlMain;
            this.textEdit_DELTAZ.TabIndex = 56;
            this.textEdit_DELTAZ.EditValueChanged += new System.EventHandler(this.textEdit_DELTAZ_EditValueChanged);
            // 
            // comboBoxEdit_Angle_Unit
            // 
            this.comboBoxEdit_Angle_Unit.EditValue = "DEG";
            this.comboBoxEdit_Angle_Unit.Location = new System.Drawing.Point(310, 135);
            this.comboBoxEdit_Angle_Unit.Name = "comboBoxEdit_Angle_Unit";
            this.comboBoxEdit_Angle_Unit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_Angle_Unit.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_Angle_Unit.Properties.AutoHeight = false;
            this.comboBoxEdit_Angle_Unit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Angle_Unit.Properties.Items.AddRange(new object[] {
            "DEG",
            "GON"});
            this.comboBoxEdit_Angle_Unit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Angle_Unit.Size = new System.Drawing.Size(57, 20);
            this.comboBoxEdit_Angle_Unit.StyleController = this.layoutControlMain;
            this.comboBoxEdit_Angle_Unit.TabIndex = 55;
            this.comboBoxEdit_Angle_Unit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Angle_Unit_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(310, 110);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(57, 21);
            this.labelControl1.StyleController = this.layoutControlMain;
            this.labelControl1.TabIndex = 54;
            this.labelControl1.Text = "Meter";
            // 
            // but_PunktAendern
            // 
            this.but_PunktAendern.Location = new System.Drawing.Point(15, 344);
            this.but_PunktAendern.Name = "but_PunktAendern";
            this.but_PunktAendern.Size = new System.Drawing.Size(352, 22);
            this.but_PunktAendern.StyleController = this.layoutControlMain;
            this.but_PunktAendern.TabIndex = 53;
            this.but_PunktAendern.Text = "ändern";
            this.but_PunktAendern.Click += new System.EventHandler(this.but_PunktAendern_Click);
            // 
            // xctrlPunktwerteAuswahl
            // 
            this.xctrlPunktwerteAuswahl.Location = new System.Drawing.Point(13, 234);
            this.xctrlPunktwerteAuswahl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xctrlPunktwerteAuswahl.Name = "xctrlPunktwerteAuswahl";
            this.xctrlPunktwerteAuswahl.Size = new System.Drawing.Size(356, 80);
            this.xctrlPunktwerteAuswahl.TabIndex = 52;
            // 
            // but_PunktFreiPicken
            // 
            this.but_PunktFreiPicken.Location = new System.Drawing.Point(15, 85);
            this.but_PunktFreiPicken.Name = "but_PunktFreiPicken";
            this.but_PunktFreiPicken.Size = new System.Drawing.Size(352, 21);
            this.but_PunktFreiPicken.StyleController = this.layoutControlMain;
            this.but_PunktFreiPicken.TabIndex = 50;
            this.but_PunktFreiPicken.Text = "Richtungspunkt";
            this.but_PunktFreiPicken.Click += new System.EventHandler(this.but_PunktFreiPicken_Click);
            // 
            // checkEdit_Relativ
            // 
            this.checkEdit_Relativ.Location = new System.Drawing.Point(193, 36);
            this.checkEdit_Relativ.Name = "checkEdit_Relativ";
            this.checkEdit_Relativ.Properties.Caption = "Relativ";
            this.checkEdit_Relativ.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style3D;
            this.checkEdit_Relativ.Size = new System.Drawing.Size(174, 20);
            this.checkEdit_Relativ.StyleController = this.layoutControlMain;
            this.checkEdit_Relativ.TabIndex = 49;
            this.checkEdit_Relativ.CheckedChanged += new System.EventHandler(this.checkEdit_Relativ_CheckedChanged);
            // 
            // checkEdit_Absolut
            // 
            this.checkEdit_Absolut.EditValue = true;
            this.checkEdit_Absolut.Location = new System.Drawing.Point(15, 36);
            this.checkEdit_Absolut.Name = "checkEdit_Absolut";
            this.checkEdit_Absolut.Properties.Caption = "Absolut";
            this.checkEdit_Absolut.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style3D;
            this.checkEdit_Absolut.Size = new System.Drawing.Size(174, 20);
            this.checkEdit_Absolut.StyleController = this.layoutControlMain;
            this.checkEdit_Absolut.TabIndex = 48;
            this.checkEdit_Absolut.CheckedChanged += new System.EventHandler(this.checkEdit_Absolut_CheckedChanged);
            // 
            // lbl_POINT_Z
            // 
            this.lbl_POINT_Z.Appearance.Options.UseTextOptions = true;
            this.lbl_POINT_Z.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_POINT_Z.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_POINT_Z.Location = new System.Drawing.Point(98, 674);
            this.lbl_POINT_Z.Name = "lbl_POINT_Z";
            this.lbl_POINT_Z.Size = new System.Drawing.Size(257, 13);
            this.lbl_POINT_Z.StyleController = this.layoutControlMain;
            this.lbl_POINT_Z.TabIndex = 47;
            this.lbl_POINT_Z.Text = "0.000";
            // 
            // lbl_POINT_Y
            // 
            this.lbl_POINT_Y.Appearance.Options.UseTextOptions = true;
            this.lbl_POINT_Y.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_POINT_Y.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_POINT_Y.Location = new System.Drawing.Point(98, 657);
            this.lbl_POINT_Y.Name = "lbl_POINT_Y";
            this.lbl_POINT_Y.Size = new System.Drawing.Size(257, 13);
            this.lbl_POINT_Y.StyleController = this.layoutControlMain;
            this.lbl_POINT_Y.TabIndex = 46;
            this.lbl_POINT_Y.Text = "0.000";
            // 
            // lbl_POINT_X
            // 
            this.lbl_POINT_X.Appearance.Options.UseTextOptions = true;
            this.lbl_POINT_X.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_POINT_X.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_POINT_X.Location = new System.Drawing.Point(98, 640);
            this.lbl_POINT_X.Name = "lbl_POINT_X";
            this.lbl_POINT_X.Size = new System.Drawing.Size(257, 13);
            this.lbl_POINT_X.StyleController = this.layoutControlMain;
            this.lbl_POINT_X.TabIndex = 45;
            this.lbl_POINT_X.Text = "0.000";
            // 
            // lbl_NAME2
            // 
            this.lbl_NAME2.Appearance.Options.UseTextOptions = true;
            this.lbl_NAME2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_NAME2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_NAME2.Location = new System.Drawing.Point(253, 448);
            this.lbl_NAME2.Name = "lbl_NAME2";
            this.lbl_NAME2.Size = new System.Drawing.Size(102, 13);
            this.lbl_NAME2.StyleController = this.layoutControlMain;
            this.lbl_NAME2.TabIndex = 43;
            this.lbl_NAME2.Text = "0.000";
            // 
            // lbl_NAME1
            // 
            this.lbl_NAME1.Appearance.Options.UseTextOptions = true;
            this.lbl_NAME1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_NAME1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_NAME1.Location = new System.Drawing.Point(75, 448);
            this.lbl_NAME1.Name = "lbl_NAME1";
            this.lbl_NAME1.Size = new System.Drawing.Size(102, 13);
            this.lbl_NAME1.StyleController = this.layoutControlMain;
            this.lbl_NAME1.TabIndex = 42;
            this.lbl_NAME1.Text = "0.000";
            // 
            // textEdit_WERT_HOEHE
            // 
            this.textEdit_WERT_HOEHE.Location = new System.Drawing.Point(135, 185);
            this.textEdit_WERT_HOEHE.Name = "textEdit_WERT_HOEHE";
            this.textEdit_WERT_HOEHE.Properties.AutoHeight = false;
            this.textEdit_WERT_HOEHE.Size = new System.Drawing.Size(232, 21);
            this.textEdit_WERT_HOEHE.StyleController = this.layoutControlMain;
            this.textEdit_WERT_HOEHE.TabIndex = 37;
            this.textEdit_WERT_HOEHE.EditValueChanged += new System.EventHandler(this.textEdit_WERT_HOEHE_EditValueChanged);
            // 
            // comboBoxEdit_MODUS_HOEHE
            // 
            this.comboBoxEdit_MODUS_HOEHE.EditValue = "ohne";
            this.comboBoxEdit_MODUS_HOEHE.Location = new System.Drawing.Point(134, 159);
            this.comboBoxEdit_MODUS_HOEHE.Name = "comboBoxEdit_MODUS_HOEHE";
            this.comboBoxEdit_MODUS_HOEHE.Properties.AutoHeight = false;
            this.comboBoxEdit_MODUS_HOEHE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_MODUS_HOEHE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_MODUS_HOEHE.Size = new System.Drawing.Size(233, 22);
            this.comboBoxEdit_MODUS_HOEHE.StyleController = this.layoutControlMain;
            this.comboBoxEdit_MODUS_HOEHE.TabIndex = 36;
            this.comboBoxEdit_MODUS_HOEHE.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_MODUS_HOEHE_SelectedIndexChanged);
            // 
            // lbl_DeltaY
            // 
            this.lbl_DeltaY.Appearance.Options.UseTextOptions = true;
            this.lbl_DeltaY.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_DeltaY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_DeltaY.Location = new System.Drawing.Point(249, 578);
            this.lbl_DeltaY.Name = "lbl_DeltaY";
            this.lbl_DeltaY.Size = new System.Drawing.Size(106, 13);
            this.lbl_DeltaY.StyleController = this.layoutControlMain;
            this.lbl_DeltaY.TabIndex = 35;
            this.lbl_DeltaY.Text = "0.000";
            // 
            // lbl_DeltaX
            // 
            this.lbl_DeltaX.Appearance.Options.UseTextOptions = true;
            this.lbl_DeltaX.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_DeltaX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_DeltaX.Location = new System.Drawing.Point(249, 561);
            this.lbl_DeltaX.Name = "lbl_DeltaX";
            this.lbl_DeltaX.Size = new System.Drawing.Size(106, 13);
            this.lbl_DeltaX.StyleController = this.layoutControlMain;
            this.lbl_DeltaX.TabIndex = 34;
            this.lbl_DeltaX.Text = "0.000";
            // 
            // lbl_Z2
            // 
            this.lbl_Z2.Appearance.Options.UseTextOptions = true;
            this.lbl_Z2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Z2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_Z2.Location = new System.Drawing.Point(239, 499);
            this.lbl_Z2.Name = "lbl_Z2";
            this.lbl_Z2.Size = new System.Drawing.Size(116, 13);
            this.lbl_Z2.StyleController = this.layoutControlMain;
            this.lbl_Z2.TabIndex = 33;
            this.lbl_Z2.Text = "0.000";
            // 
            // lbl_Y2
            // 
            this.lbl_Y2.Appearance.Options.UseTextOptions = true;
            this.lbl_Y2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Y2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_Y2.Location = new System.Drawing.Point(260, 482);
            this.lbl_Y2.Name = "lbl_Y2";
            this.lbl_Y2.Size = new System.Drawing.Size(95, 13);
            this.lbl_Y2.StyleController = this.layoutControlMain;
            this.lbl_Y2.TabIndex = 32;
            this.lbl_Y2.Text = "0.000";
            // 
            // lbl_X2
            // 
            this.lbl_X2.Appearance.Options.UseTextOptions = true;
            this.lbl_X2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_X2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_X2.Location = new System.Drawing.Point(269, 465);
            this.lbl_X2.Name = "lbl_X2";
            this.lbl_X2.Size = new System.Drawing.Size(86, 13);
            this.lbl_X2.StyleController = this.layoutControlMain;
            this.lbl_X2.TabIndex = 31;
            this.lbl_X2.Text = "0.000";
            // 
            // lbl_Laenge3D
            // 
            this.lbl_Laenge3D.Appearance.Options.UseTextOptions = true;
            this.lbl_Laenge3D.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Laenge3D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_Laenge3D.Location = new System.Drawing.Point(81, 578);
            this.lbl_Laenge3D.Name = "lbl_Laenge3D";
            this.lbl_Laenge3D.Size = new System.Drawing.Size(96, 13);
            this.lbl_Laenge3D.StyleController = this.layoutControlMain;
            this.lbl_Laenge3D.TabIndex = 30;
            this.lbl_Laenge3D.Text = "0.000";
            // 
            // lbl_Laenge2D
            // 
            this.lbl_Laenge2D.Appearance.Options.UseTextOptions = true;
            this.lbl_Laenge2D.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Laenge2D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_Laenge2D.Location = new System.Drawing.Point(81, 561);
            this.lbl_Laenge2D.Name = "lbl_Laenge2D";
            this.lbl_Laenge2D.Size = new System.Drawing.Size(96, 13);
            this.lbl_Laenge2D.StyleController = this.layoutControlMain;
            this.lbl_Laenge2D.TabIndex = 29;
            this.lbl_Laenge2D.Text = "0.000";
            // 
            // lbl_Z1
            // 
            this.lbl_Z1.Appearance.Options.UseTextOptions = true;
            this.lbl_Z1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Z1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_Z1.Location = new System.Drawing.Point(61, 499);
            this.lbl_Z1.Name = "lbl_Z1";
            this.lbl_Z1.Size = new System.Drawing.Size(116, 13);
            this.lbl_Z1.StyleController = this.layoutControlMain;
            this.lbl_Z1.TabIndex = 28;
            this.lbl_Z1.Text = "0.000";
            // 
            // lbl_Y1
            // 
            this.lbl_Y1.Appearance.Options.UseTextOptions = true;
            this.lbl_Y1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Y1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_Y1.Location = new System.Drawing.Point(82, 482);
            this.lbl_Y1.Name = "lbl_Y1";
            this.lbl_Y1.Size = new System.Drawing.Size(95, 13);
            this.lbl_Y1.StyleController = this.layoutControlMain;
            this.lbl_Y1.TabIndex = 27;
            this.lbl_Y1.Text = "0.000";
            // 
            // lbl_X1
            // 
            this.lbl_X1.Appearance.Options.UseTextOptions = true;
            this.lbl_X1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_X1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_X1.Location = new System.Drawing.Point(91, 465);
            this.lbl_X1.Name = "lbl_X1";
            this.lbl_X1.Size = new System.Drawing.Size(86, 13);
            this.lbl_X1.StyleController = this.layoutControlMain;
            this.lbl_X1.TabIndex = 26;
            this.lbl_X1.Text = "0.000";
            // 
            // but_PunktAbsetzen
            // 
            this.but_PunktAbsetzen.Location = new System.Drawing.Point(15, 318);
            this.but_PunktAbsetzen.Name = "but_PunktAbsetzen";
            this.but_PunktAbsetzen.Size = new System.Drawing.Size(352, 22);
            this.but_PunktAbsetzen.StyleController = this.layoutControlMain;
            this.but_PunktAbsetzen.TabIndex = 14;
            this.but_PunktAbsetzen.Text = "absetzen";
            this.but_PunktAbsetzen.Click += new System.EventHandler(this.but_PunktAbsetzen_Click);
            // 
            // but_VerlaengerungLinie_Winkel
            // 
            this.but_VerlaengerungLinie_Winkel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.but_VerlaengerungLinie_Winkel.Location = new System.Drawing.Point(283, 135);
            this.but_VerlaengerungLinie_Winkel.Name = "but_VerlaengerungLinie_Winkel";
            this.but_VerlaengerungLinie_Winkel.Size = new System.Drawing.Size(23, 20);
            this.but_VerlaengerungLinie_Winkel.StyleController = this.layoutControlMain;
            this.but_VerlaengerungLinie_Winkel.TabIndex = 11;
            this.but_VerlaengerungLinie_Winkel.Click += new System.EventHandler(this.but_VerlaengerungLinie_Winkel_Click);
            // 
            // tb_VerlaengerungLinie_Winkel
            // 
            this.tb_VerlaengerungLinie_Winkel.Location = new System.Drawing.Point(135, 135);
            this.tb_VerlaengerungLinie_Winkel.Name = "tb_VerlaengerungLinie_Winkel";
            this.tb_VerlaengerungLinie_Winkel.Properties.AutoHeight = false;
            this.tb_VerlaengerungLinie_Winkel.Size = new System.Drawing.Size(144, 20);
            this.tb_VerlaengerungLinie_Winkel.StyleController = this.layoutControlMain;
            toolTipTitleItem1.Text = "Richtung";
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            toolTipItem2.ImageOptions.Alignment = DevExpress.Utils.ToolTipImageAlignment.Left;
            toolTipItem2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("toolTipItem2.ImageOptions.Image")));
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipItem2);
            this.tb_VerlaengerungLinie_Winkel.SuperTip = superToolTip1;
            this.tb_VerlaengerungLinie_Winkel.TabIndex = 9;
            this.tb_VerlaengerungLinie_Winkel.EditValueChanged += new System.EventHandler(this.tb_VerlaengerungLinie_Winkel_EditValueChanged);
            // 
            // but_BezugsobjektPicken
            // 
            this.but_BezugsobjektPicken.Location = new System.Drawing.Point(15, 60);
            this.but_BezugsobjektPicken.Name = "but_BezugsobjektPicken";
            this.but_BezugsobjektPicken.Size = new System.Drawing.Size(352, 21);
            this.but_BezugsobjektPicken.StyleController = this.layoutControlMain;
            this.but_BezugsobjektPicken.TabIndex = 6;
            this.but_BezugsobjektPicken.Text = "Anfangspunkt";
            this.but_BezugsobjektPicken.Click += new System.EventHandler(this.but_LiniePicken_Click);
            // 
            // but_VerlaengerungLinieUm
            // 
            this.but_VerlaengerungLinieUm.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.but_VerlaengerungLinieUm.Location = new System.Drawing.Point(283, 110);
            this.but_VerlaengerungLinieUm.Name = "but_VerlaengerungLinieUm";
            this.but_VerlaengerungLinieUm.Size = new System.Drawing.Size(23, 21);
            this.but_VerlaengerungLinieUm.StyleController = this.layoutControlMain;
            this.but_VerlaengerungLinieUm.TabIndex = 5;
            this.but_VerlaengerungLinieUm.Click += new System.EventHandler(this.but_VerlaengerungLinieUm_Click);
            // 
            // textEdit_VerlaengerungLinie_Um
            // 
            this.textEdit_VerlaengerungLinie_Um.Location = new System.Drawing.Point(135, 110);
            this.textEdit_VerlaengerungLinie_Um.Name = "textEdit_VerlaengerungLinie_Um";
            this.textEdit_VerlaengerungLinie_Um.Properties.AutoHeight = false;
            this.textEdit_VerlaengerungLinie_Um.Size = new System.Drawing.Size(144, 21);
            this.textEdit_VerlaengerungLinie_Um.StyleController = this.layoutControlMain;
            this.textEdit_VerlaengerungLinie_Um.TabIndex = 4;
            this.textEdit_VerlaengerungLinie_Um.EditValueChanged += new System.EventHandler(this.textEdit_VerlaengerungLinie_Um_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.emptySpaceItem2,
            this.layoutControlGroup4});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(382, 755);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Informationen";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupLinienwerte,
            this.lc_Group_Richtungspunkt,
            this.lc_Group_Linienwerte,
            this.layoutControlGroupNeupunkt});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 379);
            this.layoutControlGroup3.Name = "layoutControlGroup2";
            this.layoutControlGroup3.Size = new System.Drawing.Size(380, 333);
            this.layoutControlGroup3.Text = "Informationen";
            // 
            // layoutControlGroupLinienwerte
            // 
            this.layoutControlGroupLinienwerte.CustomizationFormText = "Linienwerte";
            this.layoutControlGroupLinienwerte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_label_X1,
            this.lc_Label_Y1,
            this.lc_Label_Z1,
            this.layoutControlItem7});
            this.layoutControlGroupLinienwerte.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupLinienwerte.Name = "layoutControlGroup3";
            this.layoutControlGroupLinienwerte.Size = new System.Drawing.Size(178, 113);
            this.layoutControlGroupLinienwerte.Text = "Anfangspunkt";
            // 
            // lc_label_X1
            // 
            this.lc_label_X1.Control = this.lbl_X1;
            this.lc_label_X1.CustomizationFormText = "Rechtswert";
            this.lc_label_X1.Location = new System.Drawing.Point(0, 17);
            this.lc_label_X1.Name = "lc_label_X1";
            this.lc_label_X1.Size = new System.Drawing.Size(154, 17);
            this.lc_label_X1.Text = "Rechtswert";
            this.lc_label_X1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_X1.TextSize = new System.Drawing.Size(59, 13);
            this.lc_label_X1.TextToControlDistance = 5;
            // 
            // lc_Label_Y1
            // 
            this.lc_Label_Y1.Control = this.lbl_Y1;
            this.lc_Label_Y1.CustomizationFormText = "Hochwert";
            this.lc_Label_Y1.Location = new System.Drawing.Point(0, 34);
            this.lc_Label_Y1.Name = "lc_Label_Y1";
            this.lc_Label_Y1.Size = new System.Drawing.Size(154, 17);
            this.lc_Label_Y1.Text = "Hochwert";
            this.lc_Label_Y1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Label_Y1.TextSize = new System.Drawing.Size(50, 13);
            this.lc_Label_Y1.TextToControlDistance = 5;
            // 
            // lc_Label_Z1
            // 
            this.lc_Label_Z1.Control = this.lbl_Z1;
            this.lc_Label_Z1.CustomizationFormText = "Hoehe";
            this.lc_Label_Z1.Location = new System.Drawing.Point(0, 51);
            this.lc_Label_Z1.Name = "lc_Label_Z1";
            this.lc_Label_Z1.Size = new System.Drawing.Size(154, 17);
            this.lc_Label_Z1.Text = "Hoehe";
            this.lc_Label_Z1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Label_Z1.TextSize = new System.Drawing.Size(29, 13);
            this.lc_Label_Z1.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.BestFitWeight = 70;
            this.layoutControlItem7.Control = this.lbl_NAME1;
            this.layoutControlItem7.CustomizationFormText = "Name";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "lc_label_NAME1";
            this.layoutControlItem7.Size = new System.Drawing.Size(154, 17);
            this.layoutControlItem7.Text = "Name";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(43, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // lc_Group_Richtungspunkt
            // 
            this.lc_Group_Richtungspunkt.CustomizationFormText = "Endpunkt";
            this.lc_Group_Richtungspunkt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.lc_label_X2,
            this.lc_label_Y2,
            this.lc_label_Z2});
            this.lc_Group_Richtungspunkt.Location = new System.Drawing.Point(178, 0);
            this.lc_Group_Richtungspunkt.Name = "lc_Group_Richtungspunkt";
            this.lc_Group_Richtungspunkt.Size = new System.Drawing.Size(178, 113);
            this.lc_Group_Richtungspunkt.Text = "Richtungspunkt";
            this.lc_Group_Richtungspunkt.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lbl_NAME2;
            this.layoutControlItem8.CustomizationFormText = "Name";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "lc_label_NAME2";
            this.layoutControlItem8.Size = new System.Drawing.Size(154, 17);
            this.layoutControlItem8.Text = "Name";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(43, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // lc_label_X2
            // 
            this.lc_label_X2.Control = this.lbl_X2;
            this.lc_label_X2.CustomizationFormText = "Rechtswert";
            this.lc_label_X2.Location = new System.Drawing.Point(0, 17);
            this.lc_label_X2.Name = "lc_label_X2";
            this.lc_label_X2.Size = new System.Drawing.Size(154, 17);
            this.lc_label_X2.Text = "Rechtswert";
            this.lc_label_X2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_X2.TextSize = new System.Drawing.Size(59, 13);
            this.lc_label_X2.TextToControlDistance = 5;
            // 
            // lc_label_Y2
            // 
            this.lc_label_Y2.Control = this.lbl_Y2;
            this.lc_label_Y2.CustomizationFormText = "Hochwert";
            this.lc_label_Y2.Location = new System.Drawing.Point(0, 34);
            this.lc_label_Y2.Name = "lc_label_Y2";
            this.lc_label_Y2.Size = new System.Drawing.Size(154, 17);
            this.lc_label_Y2.Text = "Hochwert";
            this.lc_label_Y2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_Y2.TextSize = new System.Drawing.Size(50, 13);
            this.lc_label_Y2.TextToControlDistance = 5;
            // 
            // lc_label_Z2
            // 
            this.lc_label_Z2.Control = this.lbl_Z2;
            this.lc_label_Z2.CustomizationFormText = "Hoehe";
            this.lc_label_Z2.Location = new System.Drawing.Point(0, 51);
            this.lc_label_Z2.Name = "lc_label_Z2";
            this.lc_label_Z2.Size = new System.Drawing.Size(154, 17);
            this.lc_label_Z2.Text = "Hoehe";
            this.lc_label_Z2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_Z2.TextSize = new System.Drawing.Size(29, 13);
            this.lc_label_Z2.TextToControlDistance = 5;
            // 
            // lc_Group_Linienwerte
            // 
            this.lc_Group_Linienwerte.CustomizationFormText = "Linienwerte";
            this.lc_Group_Linienwerte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_Label_2DLaenge,
            this.lc_Label_3DLaenge,
            this.emptySpaceItem1,
            this.lc_label_DeltaX,
            this.lc_label_DeltaY});
            this.lc_Group_Linienwerte.Location = new System.Drawing.Point(0, 113);
            this.lc_Group_Linienwerte.Name = "lc_Group_Linienwerte";
            this.lc_Group_Linienwerte.Size = new System.Drawing.Size(356, 79);
            this.lc_Group_Linienwerte.Text = "Linienwerte";
            this.lc_Group_Linienwerte.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_Label_2DLaenge
            // 
            this.lc_Label_2DLaenge.Control = this.lbl_Laenge2D;
            this.lc_Label_2DLaenge.CustomizationFormText = "2D-Laenge";
            this.lc_Label_2DLaenge.Location = new System.Drawing.Point(0, 0);
            this.lc_Label_2DLaenge.Name = "lc_Label_2DLaenge";
            this.lc_Label_2DLaenge.Size = new System.Drawing.Size(154, 17);
            this.lc_Label_2DLaenge.Text = "2D-Laenge";
            this.lc_Label_2DLaenge.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Label_2DLaenge.TextSize = new System.Drawing.Size(49, 13);
            this.lc_Label_2DLaenge.TextToControlDistance = 5;
            // 
            // lc_Label_3DLaenge
            // 
            this.lc_Label_3DLaenge.Control = this.lbl_Laenge3D;
            this.lc_Label_3DLaenge.CustomizationFormText = "3D-Laenge";
            this.lc_Label_3DLaenge.Location = new System.Drawing.Point(0, 17);
            this.lc_Label_3DLaenge.Name = "lc_Label_3DLaenge";
            this.lc_Label_3DLaenge.Size = new System.Drawing.Size(154, 17);
            this.lc_Label_3DLaenge.Text = "3D-Laenge";
            this.lc_Label_3DLaenge.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Label_3DLaenge.TextSize = new System.Drawing.Size(49, 13);
            this.lc_Label_3DLaenge.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(154, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(25, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(25, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(25, 34);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_label_DeltaX
            // 
            this.lc_label_DeltaX.Control = this.lbl_DeltaX;
            this.lc_label_DeltaX.CustomizationFormText = "Delta X";
            this.lc_label_DeltaX.Location = new System.Drawing.Point(179, 0);
            this.lc_label_DeltaX.Name = "lc_label_DeltaX";
            this.lc_label_DeltaX.Size = new System.Drawing.Size(153, 17);
            this.lc_label_DeltaX.Text = "Delta X";
            this.lc_label_DeltaX.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_DeltaX.TextSize = new System.Drawing.Size(38, 13);
            this.lc_label_DeltaX.TextToControlDistance = 5;
            // 
            // lc_label_DeltaY
            // 
            this.lc_label_DeltaY.Control = this.lbl_DeltaY;
            this.lc_label_DeltaY.CustomizationFormText = "Delta Y";
            this.lc_label_DeltaY.Location = new System.Drawing.Point(179, 17);
            this.lc_label_DeltaY.Name = "lc_label_DeltaY";
            this.lc_label_DeltaY.Size = new System.Drawing.Size(153, 17);
            this.lc_label_DeltaY.Text = "Delta Y";
            this.lc_label_DeltaY.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_label_DeltaY.TextSize = new System.Drawing.Size(38, 13);
            this.lc_label_DeltaY.TextToControlDistance = 5;
            // 
            // layoutControlGroupNeupunkt
            // 
            this.layoutControlGroupNeupunkt.CustomizationFormText = "Neupunkt";
            this.layoutControlGroupNeupunkt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_lbl_POINT_Z,
            this.lc_lbl_Point_Y,
            this.lc_lbl_POINT_X});
            this.layoutControlGroupNeupunkt.Location = new System.Drawing.Point(0, 192);
            this.layoutControlGroupNeupunkt.Name = "lc_Group_Neupunkt";
            this.layoutControlGroupNeupunkt.Size = new System.Drawing.Size(356, 96);
            this.layoutControlGroupNeupunkt.Text = "Neupunkt";
            // 
            // lc_lbl_POINT_Z
            // 
            this.lc_lbl_POINT_Z.Control = this.lbl_POINT_Z;
            this.lc_lbl_POINT_Z.CustomizationFormText = "Hoehe";
            this.lc_lbl_POINT_Z.Location = new System.Drawing.Point(0, 34);
            this.lc_lbl_POINT_Z.Name = "lc_label_POINT_Z";
            this.lc_lbl_POINT_Z.Size = new System.Drawing.Size(332, 17);
            this.lc_lbl_POINT_Z.Text = "Hoehe";
            this.lc_lbl_POINT_Z.TextSize = new System.Drawing.Size(59, 13);
            // 
            // lc_lbl_Point_Y
            // 
            this.lc_lbl_Point_Y.Control = this.lbl_POINT_Y;
            this.lc_lbl_Point_Y.CustomizationFormText = "Hochwert";
            this.lc_lbl_Point_Y.Location = new System.Drawing.Point(0, 17);
            this.lc_lbl_Point_Y.Name = "lc_label_POINT_Y";
            this.lc_lbl_Point_Y.Size = new System.Drawing.Size(332, 17);
            this.lc_lbl_Point_Y.Text = "Hochwert";
            this.lc_lbl_Point_Y.TextSize = new System.Drawing.Size(59, 13);
            // 
            // lc_lbl_POINT_X
            // 
            this.lc_lbl_POINT_X.Control = this.lbl_POINT_X;
            this.lc_lbl_POINT_X.CustomizationFormText = "Rechtswert";
            this.lc_lbl_POINT_X.Location = new System.Drawing.Point(0, 0);
            this.lc_lbl_POINT_X.Name = "lc_label_POINT_X";
            this.lc_lbl_POINT_X.Size = new System.Drawing.Size(332, 17);
            this.lc_lbl_POINT_X.Text = "Rechtswert";
            this.lc_lbl_POINT_X.TextSize = new System.Drawing.Size(59, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 712);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(380, 41);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Aktionen";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_tb_VerlaengerungLinie_Winkel,
            this.lc_tb_VerlaengerungLinie_Um,
            this.lc_but_VerlaengerungLinie_Winkel,
            this.lc_but_VerlaengerungLine_Um,
            this.lc_but_PunktFreiPicken,
            this.lc_checkEdit_Relativ,
            this.lc_checkEdit_Absolut,
            this.lc_but_BezugsobjektPicken,
            this.lc_xctrlPunktwerteAuswahl1,
            this.lc_but_PunktAbsetzen,
            this.lc_but_PunktAendern,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.lc_comboBoxEdit_Angle_Unit,
            this.lc_textEdit_DELTAZ,
            this.lc_labelControl_DELTAZ_UNIT});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup1";
            this.layoutControlGroup4.Size = new System.Drawing.Size(380, 379);
            this.layoutControlGroup4.Text = "Aktionen";
            // 
            // lc_tb_VerlaengerungLinie_Winkel
            // 
            this.lc_tb_VerlaengerungLinie_Winkel.Control = this.tb_VerlaengerungLinie_Winkel;
            this.lc_tb_VerlaengerungLinie_Winkel.CustomizationFormText = "Richtung";
            this.lc_tb_VerlaengerungLinie_Winkel.Location = new System.Drawing.Point(0, 99);
            this.lc_tb_VerlaengerungLinie_Winkel.MaxSize = new System.Drawing.Size(0, 24);
            this.lc_tb_VerlaengerungLinie_Winkel.MinSize = new System.Drawing.Size(180, 24);
            this.lc_tb_VerlaengerungLinie_Winkel.Name = "lc_tb_VerlaengerungLinie_Winkel";
            this.lc_tb_VerlaengerungLinie_Winkel.Size = new System.Drawing.Size(268, 24);
            this.lc_tb_VerlaengerungLinie_Winkel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_tb_VerlaengerungLinie_Winkel.Text = "Richtung";
            this.lc_tb_VerlaengerungLinie_Winkel.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_tb_VerlaengerungLinie_Winkel.TextSize = new System.Drawing.Size(109, 13);
            this.lc_tb_VerlaengerungLinie_Winkel.TextToControlDistance = 11;
            // 
            // lc_tb_VerlaengerungLinie_Um
            // 
            this.lc_tb_VerlaengerungLinie_Um.Control = this.textEdit_VerlaengerungLinie_Um;
            this.lc_tb_VerlaengerungLinie_Um.CustomizationFormText = "Länge";
            this.lc_tb_VerlaengerungLinie_Um.Location = new System.Drawing.Point(0, 74);
            this.lc_tb_VerlaengerungLinie_Um.MaxSize = new System.Drawing.Size(0, 25);
            this.lc_tb_VerlaengerungLinie_Um.MinSize = new System.Drawing.Size(180, 25);
            this.lc_tb_VerlaengerungLinie_Um.Name = "lc_tb_VerlaengerungLinie_Um";
            this.lc_tb_VerlaengerungLinie_Um.Size = new System.Drawing.Size(268, 25);
            this.lc_tb_VerlaengerungLinie_Um.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_tb_VerlaengerungLinie_Um.Text = "Länge";
            this.lc_tb_VerlaengerungLinie_Um.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_tb_VerlaengerungLinie_Um.TextSize = new System.Drawing.Size(109, 13);
            this.lc_tb_VerlaengerungLinie_Um.TextToControlDistance = 11;
            // 
            // lc_but_VerlaengerungLinie_Winkel
            // 
            this.lc_but_VerlaengerungLinie_Winkel.Control = this.but_VerlaengerungLinie_Winkel;
            this.lc_but_VerlaengerungLinie_Winkel.CustomizationFormText = "decisionButton1";
            this.lc_but_VerlaengerungLinie_Winkel.Location = new System.Drawing.Point(268, 99);
            this.lc_but_VerlaengerungLinie_Winkel.MaxSize = new System.Drawing.Size(27, 24);
            this.lc_but_VerlaengerungLinie_Winkel.MinSize = new System.Drawing.Size(27, 24);
            this.lc_but_VerlaengerungLinie_Winkel.Name = "lc_but_VerlaengerungLinie_Winkel";
            this.lc_but_VerlaengerungLinie_Winkel.Size = new System.Drawing.Size(27, 24);
            this.lc_but_VerlaengerungLinie_Winkel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_VerlaengerungLinie_Winkel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_VerlaengerungLinie_Winkel.TextVisible = false;
            // 
            // lc_but_VerlaengerungLine_Um
            // 
            this.lc_but_VerlaengerungLine_Um.Control = this.but_VerlaengerungLinieUm;
            this.lc_but_VerlaengerungLine_Um.CustomizationFormText = "lc_but_VerlaengerungLine_Um";
            this.lc_but_VerlaengerungLine_Um.Location = new System.Drawing.Point(268, 74);
            this.lc_but_VerlaengerungLine_Um.MaxSize = new System.Drawing.Size(27, 25);
            this.lc_but_VerlaengerungLine_Um.MinSize = new System.Drawing.Size(27, 25);
            this.lc_but_VerlaengerungLine_Um.Name = "lc_but_VerlaengerungLine_Um";
            this.lc_but_VerlaengerungLine_Um.Size = new System.Drawing.Size(27, 25);
            this.lc_but_VerlaengerungLine_Um.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_VerlaengerungLine_Um.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_VerlaengerungLine_Um.TextVisible = false;
            // 
            // lc_but_PunktFreiPicken
            // 
            this.lc_but_PunktFreiPicken.Control = this.but_PunktFreiPicken;
            this.lc_but_PunktFreiPicken.CustomizationFormText = "Freigabe-Button";
            this.lc_but_PunktFreiPicken.Location = new System.Drawing.Point(0, 49);
            this.lc_but_PunktFreiPicken.MinSize = new System.Drawing.Size(109, 25);
            this.lc_but_PunktFreiPicken.Name = "lc_but_FreigabePicken";
            this.lc_but_PunktFreiPicken.Size = new System.Drawing.Size(356, 25);
            this.lc_but_PunktFreiPicken.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_PunktFreiPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PunktFreiPicken.TextVisible = false;
            // 
            // lc_checkEdit_Relativ
            // 
            this.lc_checkEdit_Relativ.Control = this.checkEdit_Relativ;
            this.lc_checkEdit_Relativ.CustomizationFormText = "checkEdit_Relativ";
            this.lc_checkEdit_Relativ.Location = new System.Drawing.Point(178, 0);
            this.lc_checkEdit_Relativ.Name = "lc_checkEdit_Relativ";
            this.lc_checkEdit_Relativ.Size = new System.Drawing.Size(178, 24);
            this.lc_checkEdit_Relativ.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit_Relativ.TextVisible = false;
            // 
            // lc_checkEdit_Absolut
            // 
            this.lc_checkEdit_Absolut.Control = this.checkEdit_Absolut;
            this.lc_checkEdit_Absolut.CustomizationFormText = "checkEdit_Absolut";
            this.lc_checkEdit_Absolut.Location = new System.Drawing.Point(0, 0);
            this.lc_checkEdit_Absolut.Name = "lc_checkEdit_Absolut";
            this.lc_checkEdit_Absolut.Size = new System.Drawing.Size(178, 24);
            this.lc_checkEdit_Absolut.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit_Absolut.TextVisible = false;
            // 
            // lc_but_BezugsobjektPicken
            // 
            this.lc_but_BezugsobjektPicken.Control = this.but_BezugsobjektPicken;
            this.lc_but_BezugsobjektPicken.CustomizationFormText = "lc_but_Begx";
            this.lc_but_BezugsobjektPicken.Location = new System.Drawing.Point(0, 24);
            this.lc_but_BezugsobjektPicken.MinSize = new System.Drawing.Size(105, 25);
            this.lc_but_BezugsobjektPicken.Name = "lc_but_BezugsobjektPicken";
            this.lc_but_BezugsobjektPicken.Size = new System.Drawing.Size(356, 25);
            this.lc_but_BezugsobjektPicken.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_BezugsobjektPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_BezugsobjektPicken.TextVisible = false;
            // 
            // lc_xctrlPunktwerteAuswahl1
            // 
            this.lc_xctrlPunktwerteAuswahl1.Control = this.xctrlPunktwerteAuswahl;
            this.lc_xctrlPunktwerteAuswahl1.CustomizationFormText = "lc_xctrlPunktwerteAuswahl1";
            this.lc_xctrlPunktwerteAuswahl1.Location = new System.Drawing.Point(0, 198);
            this.lc_xctrlPunktwerteAuswahl1.MaxSize = new System.Drawing.Size(0, 84);
            this.lc_xctrlPunktwerteAuswahl1.MinSize = new System.Drawing.Size(176, 84);
            this.lc_xctrlPunktwerteAuswahl1.Name = "lc_xctrlPunktwerteAuswahl1";
            this.lc_xctrlPunktwerteAuswahl1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.lc_xctrlPunktwerteAuswahl1.Size = new System.Drawing.Size(356, 84);
            this.lc_xctrlPunktwerteAuswahl1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_xctrlPunktwerteAuswahl1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlPunktwerteAuswahl1.TextVisible = false;
            // 
            // lc_but_PunktAbsetzen
            // 
            this.lc_but_PunktAbsetzen.Control = this.but_PunktAbsetzen;
            this.lc_but_PunktAbsetzen.CustomizationFormText = "lc_but_PunktAbsetzen";
            this.lc_but_PunktAbsetzen.Location = new System.Drawing.Point(0, 282);
            this.lc_but_PunktAbsetzen.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_but_PunktAbsetzen.MinSize = new System.Drawing.Size(117, 26);
            this.lc_but_PunktAbsetzen.Name = "lc_but_PunktAbsetzen";
            this.lc_but_PunktAbsetzen.Size = new System.Drawing.Size(356, 26);
            this.lc_but_PunktAbsetzen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_PunktAbsetzen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PunktAbsetzen.TextVisible = false;
            // 
            // lc_but_PunktAendern
            // 
            this.lc_but_PunktAendern.Control = this.but_PunktAendern;
            this.lc_but_PunktAendern.CustomizationFormText = "lc_but_PunktAendern";
            this.lc_but_PunktAendern.Location = new System.Drawing.Point(0, 308);
            this.lc_but_PunktAendern.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_but_PunktAendern.MinSize = new System.Drawing.Size(150, 26);
            this.lc_but_PunktAendern.Name = "lc_but_PunktAendern";
            this.lc_but_PunktAendern.Size = new System.Drawing.Size(356, 26);
            this.lc_but_PunktAendern.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_PunktAendern.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PunktAendern.TextVisible = false;
            this.lc_but_PunktAendern.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit_MODUS_HOEHE;
            this.layoutControlItem1.CustomizationFormText = "lc_Combo_Höhenart";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 123);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(180, 26);
            this.layoutControlItem1.Name = "lc_Combo_Höhenart";
            this.layoutControlItem1.Size = new System.Drawing.Size(356, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Höhe";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(114, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_WERT_HOEHE;
            this.layoutControlItem2.CustomizationFormText = "lc_Text_WERT_HOEHE";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 149);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(180, 25);
            this.layoutControlItem2.Name = "lc_textWERT_HOEHE";
            this.layoutControlItem2.Size = new System.Drawing.Size(356, 25);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Wert";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(109, 13);
            this.layoutControlItem2.TextToControlDistance = 11;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.labelControl1;
            this.layoutControlItem3.CustomizationFormText = "lc_LabelMeter";
            this.layoutControlItem3.Location = new System.Drawing.Point(295, 74);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(61, 25);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(61, 25);
            this.layoutControlItem3.Name = "lc_LabelMeter";
            this.layoutControlItem3.Size = new System.Drawing.Size(61, 25);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // lc_comboBoxEdit_Angle_Unit
            // 
            this.lc_comboBoxEdit_Angle_Unit.Control = this.comboBoxEdit_Angle_Unit;
            this.lc_comboBoxEdit_Angle_Unit.CustomizationFormText = "Combobox Richtungsmaß";
            this.lc_comboBoxEdit_Angle_Unit.Location = new System.Drawing.Point(295, 99);
            this.lc_comboBoxEdit_Angle_Unit.MaxSize = new System.Drawing.Size(61, 24);
            this.lc_comboBoxEdit_Angle_Unit.MinSize = new System.Drawing.Size(61, 24);
            this.lc_comboBoxEdit_Angle_Unit.Name = "lc_comboBoxEdit_Angle_Unit";
            this.lc_comboBoxEdit_Angle_Unit.Size = new System.Drawing.Size(61, 24);
            this.lc_comboBoxEdit_Angle_Unit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_Angle_Unit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEdit_Angle_Unit.TextVisible = false;
            // 
            // lc_textEdit_DELTAZ
            // 
            this.lc_textEdit_DELTAZ.Control = this.textEdit_DELTAZ;
            this.lc_textEdit_DELTAZ.Location = new System.Drawing.Point(0, 174);
            this.lc_textEdit_DELTAZ.MaxSize = new System.Drawing.Size(0, 24);
            this.lc_textEdit_DELTAZ.MinSize = new System.Drawing.Size(180, 24);
            this.lc_textEdit_DELTAZ.Name = "lc_textEdit_DELTAZ";
            this.lc_textEdit_DELTAZ.Size = new System.Drawing.Size(295, 24);
            this.lc_textEdit_DELTAZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_DELTAZ.Text = "Delta Z";
            this.lc_textEdit_DELTAZ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_textEdit_DELTAZ.TextSize = new System.Drawing.Size(109, 20);
            this.lc_textEdit_DELTAZ.TextToControlDistance = 11;
            this.lc_textEdit_DELTAZ.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_labelControl_DELTAZ_UNIT
            // 
            this.lc_labelControl_DELTAZ_UNIT.Control = this.labelControl_DELTAZ_UNIT;
            this.lc_labelControl_DELTAZ_UNIT.Location = new System.Drawing.Point(295, 174);
            this.lc_labelControl_DELTAZ_UNIT.MaxSize = new System.Drawing.Size(61, 24);
            this.lc_labelControl_DELTAZ_UNIT.MinSize = new System.Drawing.Size(61, 24);
            this.lc_labelControl_DELTAZ_UNIT.Name = "lc_labelControl_DELTAZ_UNIT";
            this.lc_labelControl_DELTAZ_UNIT.Size = new System.Drawing.Size(61, 24);
            this.lc_labelControl_DELTAZ_UNIT.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControl_DELTAZ_UNIT.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControl_DELTAZ_UNIT.TextVisible = false;
            this.lc_labelControl_DELTAZ_UNIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // xctrlPunktkonstruktionPolar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Name = "xctrlPunktkonstruktionPolar";
            this.Size = new System.Drawing.Size(382, 755);
            this.Load += new System.EventHandler(this.xctrlPunktkonstruktionPolar_Load);
            this.VisibleChanged += new System.EventHandler(this.xctrlPunktkonstruktionPolar_VisibleChanged);
            this.ParentChanged += new System.EventHandler(this.xctrlPunktkonstruktionPolar_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DELTAZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Angle_Unit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Relativ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Absolut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_WERT_HOEHE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MODUS_HOEHE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_VerlaengerungLinie_Winkel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_VerlaengerungLinie_Um.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLinienwerte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_X1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_Y1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_Z1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Group_Richtungspunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_X2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_Y2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_Z2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Group_Linienwerte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_2DLaenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Label_3DLaenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_DeltaX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_label_DeltaY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupNeupunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_POINT_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_Point_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lbl_POINT_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_VerlaengerungLinie_Winkel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_VerlaengerungLinie_Um)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_VerlaengerungLinie_Winkel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_VerlaengerungLine_Um)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktFreiPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_Relativ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_Absolut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_BezugsobjektPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPunktwerteAuswahl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAbsetzen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAendern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Angle_Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_DELTAZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_DELTAZ_UNIT)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraEditors.LabelControl lbl_NAME2;
        private DevExpress.XtraEditors.LabelControl lbl_NAME1;
        private DevExpress.XtraEditors.TextEdit textEdit_WERT_HOEHE;
        /// <summary>
        /// Height-mode list. Its entries and their index positions are rebuilt by LoadHeightMode
        /// for each point mode.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MODUS_HOEHE;
        private DevExpress.XtraEditors.LabelControl lbl_DeltaY;
        private DevExpress.XtraEditors.LabelControl lbl_DeltaX;
        private DevExpress.XtraEditors.LabelControl lbl_Z2;
        private DevExpress.XtraEditors.LabelControl lbl_Y2;
        private DevExpress.XtraEditors.LabelControl lbl_X2;
        private DevExpress.XtraEditors.LabelControl lbl_Laenge3D;
        private DevExpress.XtraEditors.LabelControl lbl_Laenge2D;
        private DevExpress.XtraEditors.LabelControl lbl_Z1;
        private DevExpress.XtraEditors.LabelControl lbl_Y1;
        private DevExpress.XtraEditors.LabelControl lbl_X1;
        private DevExpress.XtraEditors.SimpleButton but_PunktAbsetzen;
        private DevExpress.XtraEditors.SimpleButton but_VerlaengerungLinie_Winkel;
        private DevExpress.XtraEditors.TextEdit tb_VerlaengerungLinie_Winkel;
        private DevExpress.XtraEditors.SimpleButton but_BezugsobjektPicken;
        private DevExpress.XtraEditors.SimpleButton but_VerlaengerungLinieUm;
        private DevExpress.XtraEditors.TextEdit textEdit_VerlaengerungLinie_Um;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_VerlaengerungLinie_Um;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_VerlaengerungLine_Um;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_VerlaengerungLinie_Winkel;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_BezugsobjektPicken;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktAbsetzen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLinienwerte;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_X1;
        private DevExpress.XtraLayout.LayoutControlItem lc_Label_Y1;
        private DevExpress.XtraLayout.LayoutControlItem lc_Label_Z1;
        private DevExpress.XtraLayout.LayoutControlItem lc_Label_2DLaenge;
        private DevExpress.XtraLayout.LayoutControlItem lc_Label_3DLaenge;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_X2;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_Y2;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_Z2;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_DeltaX;
        private DevExpress.XtraLayout.LayoutControlItem lc_label_DeltaY;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlGroup lc_Group_Richtungspunkt;
        private DevExpress.XtraLayout.LayoutControlGroup lc_Group_Linienwerte;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.LabelControl lbl_POINT_Z;
        private DevExpress.XtraEditors.LabelControl lbl_POINT_Y;
        private DevExpress.XtraEditors.LabelControl lbl_POINT_X;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_VerlaengerungLinie_Winkel;
        private DevExpress.XtraEditors.SimpleButton but_PunktFreiPicken;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Relativ;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Absolut;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_Absolut;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_Relativ;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktFreiPicken;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupNeupunkt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_POINT_Z;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_Point_Y;
        private DevExpress.XtraLayout.LayoutControlItem lc_lbl_POINT_X;
        private lorsaTra.xctrlPunktwerteAuswahl xctrlPunktwerteAuswahl;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlPunktwerteAuswahl1;
        private DevExpress.XtraEditors.SimpleButton but_PunktAendern;
        /// <summary>
        /// Layout item for the change button. It is hidden by the designer, in absolute mode and
        /// for restricted point groups, and shown only through setPunktAendernVisibility.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktAendern;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Angle unit selector. Its index, 0 for DEG and 1 for GON, is passed straight to the
        /// connection.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Angle_Unit;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_Angle_Unit;
        private DevExpress.XtraEditors.LabelControl labelControl_DELTAZ_UNIT;
        private DevExpress.XtraEditors.TextEdit textEdit_DELTAZ;
        /// <summary>
        /// Layout item for the delta Z editor. It is visible only while a dgmHorizon is selected in
        /// the height-mode list.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_DELTAZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControl_DELTAZ_UNIT;
    }
}
