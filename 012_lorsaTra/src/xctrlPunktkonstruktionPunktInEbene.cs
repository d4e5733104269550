/*
 * Runs a docked, single-instance panel that picks a level polygon and a base point, then adds new
 * points or changes the base point through a localBaseModulePointEditInLevel connection.
 * IPrepareControlForDockPanel marks the current point group as the construction group and loads
 * the selection child control. SetData must run before any button is used, because it creates the
 * connection and the Escape KeyHandler; every other handler dereferences both. The picking
 * handlers release the key while the interactive selection runs and register it again afterwards.
 * Removing the control from its parent clears the drawing, unregisters the key and removes the
 * message filter.
 */
using DevExpress.XtraEditors;
using ixderen.PointDataFunctions;
using zendaZa.ixderen.PointDataFunctions;
using static zendaZa.torvaRel.ContextControlManagement;
using torvaRel;
using solsaBex;
using garvotor_Imagemanagement;
using caltaBex;
using System;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra
{
    public sealed partial class xctrlPunktkonstruktionPunktInEbene : XtraUserControl, IMessageFilter, MainForm.IControlFormAddToDockEvent, isl_interface_KeyRegistrationControl, IControlFormCloseEvent
    {
        /// <summary>
        /// Held for the lifetime of the process; the nested adapter class reaches the control
        /// through this same instance.
        /// </summary>
        private static xctrlPunktkonstruktionPunktInEbene _instance;
        /// <summary>
        /// Replaced by a new connection on every SetData call and null before the first one.
        /// </summary>
        private localBaseModulePointEditInLevel uiconnection;
        /// <summary>
        /// PreFilterMessage reads its _Registered flag, so the right-click handling is active only
        /// while the key is registered.
        /// </summary>
        private KeyHandler ghk;

        /// <summary>
        /// Private so that instances come only from _Instance.
        /// </summary>
        private xctrlPunktkonstruktionPunktInEbene()
        {
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Created lazily on first access, with no locking, so it relies on being used from the UI
        /// thread.
        /// </summary>
        public static xctrlPunktkonstruktionPunktInEbene _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlPunktkonstruktionPunktInEbene();
                }
                return _instance;
            }
        }

        private void setIcons()
        {
            but_PickPolygon.ImageOptions.Image = Management._Instance.GetImage("civicLayer.polygon-tool", true, 16, 16);
            but_BasispunktPicken.ImageOptions.Image = Management._Instance.GetImage("civicConstructRoad.do_stake_out", true, 16, 16);
            but_PunktAbsetzen.ImageOptions.Image = Management._Instance.GetImage("civicPoints.point_add", true, 16, 16);
            but_PunktAendern.ImageOptions.Image = Management._Instance.GetImage("civicLayer.layer_vertex_edit", true, 16, 16);
        }

        private void EstablishConnection()
        {
            uiconnection = new localBaseModulePointEditInLevel();
            uiconnection.EstablishConnection();
        }

        public void IF_RegisterKeys()
        {
            Application.AddMessageFilter(this);
            ghk = new KeyHandler(Keys.Escape, this);
            ghk.Register();
        }

        private void xctrlPunktkonstruktionPunktInEbene_Load(object sender, EventArgs e)
        {
            // The group is read from the current master project every time the control loads or is
            // prepared for docking.
            CommonDataNamedPointGroupInternal act_pktgrp =projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
            // In a restricted point group the coordinate-change button is hidden; if no group
            // is current, it is visible.
            lc_but_PunktAendernCoord.Visibility = (act_pktgrp != null && act_pktgrp.IsRestricted) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        internal void SetData(IBaseModulePointEditInterface pointedit)
        {
            EstablishConnection();
            // The edit interface is passed to a static setter on the base class, not stored in
            // this control.
            baseModulePointEditBaseClass.SetPointEditInterface(pointedit);

            IF_RegisterKeys();
            xctrlPunktwerteAuswahl.RedrawTemp += xctrlPunktwerteAuswahl1_RedrawTemp;
        }

        private void but_PickPolygon_Click(object sender, EventArgs e)
        {
            // The Unregister and Register results are stored but never checked, so a failure here
            // goes unnoticed.
            var unregistersuccesful = ghk.Unregister();
            uiconnection.SelectPolygon();
            var registersuccesful = ghk.Register();
        }

        private void xctrlPunktwerteAuswahl1_RedrawTemp(object objSender, EventArgs e)
        {
            uiconnection.DrawCurrentData();
        }

        private void but_BasispunktPicken_Click(object sender, EventArgs e)
        {
            var unregistersuccesful = ghk.Unregister();
            bool pointpicked;

            Type punktart = typeof(InterfacePointBase);
            uiconnection.SelectBasePoint(punktart, out pointpicked);
            // Both change actions become available only after a base point was actually picked.
            // The first target is the layout item that wraps but_PunktAendern; the second is the
            // code-change button itself.
            lc_but_PunktAendernCoord.Enabled = pointpicked;
            lc_but_PunktAendernCode.Enabled = pointpicked;

            var registersuccesful = ghk.Register();
        }

        private void but_PunktAbsetzen_Click(object sender, EventArgs e)
        {
            // Without a level polygon no points can be placed, so the user is told and nothing
            // else runs.
            if (uiconnection.LevelPolygon == null)
            {
                DisplayMessageBox("Kein Polygon gewählt!");
                return;
            }
            var unregistersuccesful = ghk.Unregister();
            // New points use the number from the selection control, whereas both change handlers
            // turn this off.
            uiconnection.UseCustomPointNumber = true;
            // Places one point per loop pass until SelectFreeResultPoint returns false. Each pass
            // takes the code from the selection control, reloads the point storage, adds the point
            // and refreshes the selection.
            while (uiconnection.SelectFreeResultPoint())
            {
                SetCurrentPointcode();
                xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
                uiconnection.AddNewPoint();
                xctrlPunktwerteAuswahl.refreshData();
            }
            var registersuccesful = ghk.Register();
        }

        public void SetCurrentPointcode()
        {
            uiconnection.CurrentPointCode = xctrlPunktwerteAuswahl.GetCurrentPointcode();
        }

        private void but_PunktAendern_Click(object sender, EventArgs e)
        {
            uiconnection.UseCustomPointNumber = false;
            SetCurrentPointcode();
            uiconnection.ChangeBasePointCoord();
            xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
            xctrlPunktwerteAuswahl.refreshData();
        }

        private void lc_but_PunktAendernCode_Click(object sender, EventArgs e)
        {
            // Runs exactly the same steps as but_PunktAendern_Click.
            uiconnection.UseCustomPointNumber = false;
            SetCurrentPointcode();
            uiconnection.ChangeBasePointCoord();
            xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
            xctrlPunktwerteAuswahl.refreshData();
        }

        #region virtual methods for displaying change
        /// <summary>
        /// A null basePoint leaves the previous values on screen. Each value gets three decimals
        /// after a literal space, e.g. 12.3456 shows as " 12.346".
        /// </summary>
        public void DisplayBasePointData(string number, InterfacePointBase basePoint, double newValueZ)
        {
            if (basePoint != null)
            {
                lbl_Point_No.Text = number;
                lbl_Point_X.Text = string.Format("{0: 0.000}", basePoint.X);
                lbl_Point_Y.Text = string.Format("{0: 0.000}", basePoint.Y);
                lbl_Point_Z.Text = string.Format("{0: 0.000}", basePoint.Z);
                lbl_Point_NEW_Z.Text = string.Format("{0: 0.000}", newValueZ);
            }
        }
        #endregion

        public void DisplayMessageBox(string message)
        {
            DialogResult dr = MessageBox.Show(message);
        }

        // WndProc receives messages from the operating system.
        // Here we override WndProc to watch for the Hot Key.
        private void HandleHotkey()
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        protected override void WndProc(ref Message m)
        {
            // For this message code the dock panel is cleared, and every message still reaches
            // base.WndProc afterwards.
            if (m.Msg == 0x0312)
            {
                HandleHotkey();
            }
            base.WndProc(ref m);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Returning true consumes the message, so while the key is registered no other window
            // receives it. During a picking step the key is unregistered, so the message passes
            // on.
            if (m.Msg == 0x0204)
            {
                // Handles the process of the right mouse button being pressed.
                if (ghk._Registered)
                {
                    HandleHotkey();
                    return true;
                }
            }
            return false;
        }

        private void xctrlPunktkonstruktionPunktInEbene_ParentChanged(object sender, EventArgs e)
        {
            // A null Parent means the control was taken out of the dock panel, so the key
            // registration and drawing are released.
            if (this.Parent == null)
            {
                IF_ClearKeyRegistration();
            }
        }

        public void IF_ClearKeyRegistration()
        {
            // Clears the temporary drawing before releasing the key and the application-wide
            // message filter.
            uiconnection.ClearDrawing();
            var unregistersuccesful = ghk.Unregister();
            Application.RemoveMessageFilter(this);
        }

        public void IPrepareControlForDockPanel()
        {
            // This runs before loadData, so the selection control loads the group that was just
            // marked for construction.
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.SetCurrentPointGroupAsConstructionGroup();
            xctrlPunktwerteAuswahl.loadData();
            xctrlPunktwerteAuswahl.AllowToChangePointNumber = true;
            xctrlPunktwerteAuswahl.enablePointgroup(baseModulePointEditBaseClass.EnablePointgroupSelection());

            // Reruns the load handler so the coordinate-change button's visibility follows the
            // current group each time the panel is docked.
            xctrlPunktkonstruktionPunktInEbene_Load(this, EventArgs.Empty);
        }

        /// <summary>
        /// On close the project's complete node tree is refreshed once more.
        /// </summary>
        public void ICallControlEventFormClose()
        {
            // wir müssen hier noch einmal komplett aktualisieren
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
        }
    }
}
