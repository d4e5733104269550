/*
 * A single shared instance of this docked panel lets the user outline points, optionally filter
 * them, and then shift them by X/Y/Z offsets, set their point code, delete them or copy/move them
 * into a point group. All of this goes through uiconnection. SetData must run before any handler,
 * because it creates uiconnection and the Escape KeyHandler. While the panel is active, Escape or
 * a right click closes it. Removing the panel from its parent clears the drawing and releases both
 * hooks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using garvotor_Imagemanagement;

using talneRa;
using caltaBex;
using ixderen.PointDataFunctions;
using solsaBex;
using torvaRel;

namespace lorsaTra
{
    /// <summary>
    /// Auswahl von Punktgruppen
    /// </summary>
    public sealed partial class xctrlPunktkonstruktionPunktgruppen : DevExpress.XtraEditors.XtraUserControl, IMessageFilter, isl_interface_KeyRegistrationControl, MainForm.IControlFormAddToDockEvent

    {
        /// <summary>
        /// Created on first access and reused afterwards, so the connection, the filter list and
        /// the edit contents persist between dockings.
        /// </summary>
        private static xctrlPunktkonstruktionPunktgruppen _instance;
        /// <summary>
        /// Replaced by a new connection on every SetData call; it is null until the first call.
        /// </summary>
        localBaseModulePointEditGroup uiconnection;

        /// <summary>
        /// Private, so instances come only from _Instance.
        /// </summary>
        private xctrlPunktkonstruktionPunktgruppen()
        {
            InitializeComponent();

            this.setIcons();
        }

        public static xctrlPunktkonstruktionPunktgruppen _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlPunktkonstruktionPunktgruppen();
                }
                return _instance;
            }
        }
        
        #region Load Icons

        private void setIcons()
        {
            this.simpleButton_ERFASSEN.ImageOptions.Image = Management._Instance.GetImage("Clipboard1", true, 16, 16);
            this.simpleButton_DIRECTIONVECTOR.ImageOptions.Image = Management._Instance.GetImage("edit1", true, 16, 16);
            this.simpleButton_PERFORMCODE.ImageOptions.Image = Management._Instance.GetImage("in-Ebene-rechnen", true, 16, 16);
            this.simpleButton_PERFORM.ImageOptions.Image = Management._Instance.GetImage("in-Ebene-rechnen", true, 16, 16);
            this.but_DelSelectedPoints.ImageOptions.Image = Management._Instance.GetImage("del", true, 16, 16);
            this.but_MoveToPointgroup.ImageOptions.Image = Management._Instance.GetImage("getPointlists2", true, 16, 16);
        }
        #endregion

        /// <summary>
        /// Created in IF_RegisterKeys; the interactive handlers unregister it for the duration of
        /// their call and register it again afterwards.
        /// </summary>
        private KeyHandler ghk;

        void EstablishConnection()
        {
            uiconnection = new localBaseModulePointEditGroup();
            uiconnection.EstablishConnection();
        }

        /// <summary>
        /// Adds the application-wide message filter first, then registers Escape through a new
        /// KeyHandler on each call.
        /// </summary>
        public void IF_RegisterKeys()
        {
            System.Windows.Forms.Application.AddMessageFilter(this);

            ghk = new KeyHandler(Keys.Escape, this);
            bool ret_register = ghk.Register();
        }

        private void xctrlPunktkonstruktionPunktgruppen_Load(object sender, EventArgs e)
        {
            // Hides perform, perform-by-code and delete when the current point group is
            // restricted; a null group counts as unrestricted. IPrepareControlForDockPanel calls
            // this again, so the check repeats on each docking.
            var igroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
            var visibility = (igroup != null && igroup.IsRestricted) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lc_simpleButton_PERFORM.Visibility = visibility;
            lc_simpleButton_PERFORMCODE.Visibility = visibility;
            lc_but_DelSelectedPoints.Visibility = visibility;
        }

        /// <summary>
        /// Order matters: LoadFilterData sets SelectedIndex, which runs the filter handler against
        /// uiconnection, so the connection must exist first.
        /// </summary>
        internal void SetData(zendaZa.ixderen.PointDataFunctions.IBaseModulePointEditInterface pointedit)
        {
            EstablishConnection();

            baseModulePointEditBaseClass.SetPointEditInterface(pointedit);

            IF_RegisterKeys();

            LoadFilterData();

            xctrlPunktwerteAuswahl1.loadData();
            xctrlPunktwerteAuswahl1.disableCaptions();
            xctrlPunktwerteAuswahl1.disableGroup();
            xctrlPunktwerteAuswahl1.disableNumber();

            // The selection mode combo is shown only when the point edit base class reports
            // support for modes.
            lc_comboBoxEdit_SELECTIONMODE.Visibility = baseModulePointEditBaseClass.SelectPointsInsideHasModeSupport() ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        private void simpleButton_ERFASSEN_Click(object sender, EventArgs e)
        {
            // While the hotkey is unregistered, ghk._Registered is false, so PreFilterMessage does
            // not turn right clicks made during polygon drawing into a close.
            bool ret_unregister = ghk.Unregister();

            int anzahlPunkte;
            uiconnection.CallDrawPolygon(out anzahlPunkte);
            // N0 adds culture-specific grouping, e.g. 12345 shows as "Anzahl: 12,345" under an
            // English culture.
            lbl_Anzahl_Punkte.Text = String.Format("Anzahl: {0:N0}", anzahlPunkte);

            uiconnection.DrawData();


            bool ret_regiser = ghk.Register();

        }

        private void simpleButton_PERFORM_Click(object sender, EventArgs e)
        {
            // Pushes the current offsets and point code before the operation uses them.
            SendValues();
            uiconnection.CallPerformCoord();
        }


        private void but_DelSelectedPoints_Click(object sender, EventArgs e)
        {
            // Reloads and redraws so the preview no longer shows the removed points.
            uiconnection.CallRemovePoints();
            uiconnection.LoadPointData();
            uiconnection.DrawData();
        }

        private void simpleButton_PERFORMCODE_Click(object sender, EventArgs e)
        {
            SendValues();
            uiconnection.CallPerformPointcode();
        }

        /// <summary>
        /// Index 0 is always an empty filter, followed by the project's filters. After Clear,
        /// setting SelectedIndex to 0 fires the change handler and applies the empty filter.
        /// </summary>
        public void LoadFilterData()
        {
            comboBoxEdit_SELECTIONFILTER.Properties.Items.Clear();
            comboBoxEdit_SELECTIONFILTER.Properties.Items.Add(CommonDataPointFilter.CreateEmptyFilter());
            foreach (var item in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointFilterData.PointFilterList)
            {
                var cbeitem = comboBoxEdit_SELECTIONFILTER.Properties.Items.Add(item);

            }
            comboBoxEdit_SELECTIONFILTER.SelectedIndex = 0;
        }

        /// <summary>
        /// X, Y and the Z checkbox redraw live. textEdit_Z has no handler, so a typed Z takes
        /// effect at the next SendValues.
        /// </summary>
        private void textEdit_X_EditValueChanged(object sender, EventArgs e)
        {
            SendValues();
            uiconnection.DrawData();
        }

        private void textEdit_Y_EditValueChanged(object sender, EventArgs e)
        {
            SendValues();
            uiconnection.DrawData();
        }

        private void checkEdit_Z_Absolut_EditValueChanged(object sender, EventArgs e)
        {
            SendValues();
            uiconnection.DrawData();
        }

        private void SendValues()
        {
            // Each text goes through formatTool.ParseValue; all three offsets are resent on each
            // call.
            uiconnection.OffsetX = formatTool.ParseValue(textEdit_X.Text);
            uiconnection.OffsetY = formatTool.ParseValue(textEdit_Y.Text);
            uiconnection.OffsetZ = formatTool.ParseValue(textEdit_Z.Text);
            uiconnection.OffsetZabsolute = checkEdit_Z_Absolut.Checked;

            uiconnection.PointCode = xctrlPunktwerteAuswahl1.GetCurrentPointcode();
        }

        /// <summary>
        /// Copies or moves the selected points into a group picked in a dialog. The group is
        /// created if no group has that name.
        /// </summary>
        private void but_CreatePointgroup_Click(object sender, EventArgs e)
        {
            xfrmAuswahlGruppe dlg = new xfrmAuswahlGruppe(xfrmAuswahlGruppe.GroupMode.Punktgruppen);
            var ret = dlg.ShowDialog();
            if (dlg._IsCancel == false)
            {
                var groupname = dlg._Name;

                var ipointgroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroupByName(groupname, GARVOTOR_CoreVariables.GARVOTOR_FAVORITEPOINTGROUP_DEFAULT_ORDER, groupname);
                if (ipointgroup != null)
                {
                    if (dlg._IsOption1)
                    {
                        // With option 1 the points are removed from their source first, so the
                        // action acts as a move.
                        this.uiconnection.CallRemovePoints();
                    }

                    foreach (var item in uiconnection.SelectedPoints)
                    {
                        var pointnumber = "";
                        var pointcode = "";

                        // Points that are not CommonDataNamedPoint keep an empty number and code.
                        var nt = item as CommonDataNamedPoint;
                        if (nt != null)
                        {
                            pointnumber = nt.Name;
                            pointcode = nt.Code;
                        }

                        // When copying, "#" is appended to the number, e.g. "100" becomes "100#";
                        // an unnamed point becomes just "#".
                        if (!dlg._IsOption1)
                        {
                            pointnumber += "#";
                        }
                        var xitem = ipointgroup.AddNewPointWithPointnumberCheck(pointnumber, item.X, item.Y, item.Z, pointcode);
                    }

                    // Refreshes the point group UI, the project nodes and the point store so the
                    // new points appear.
                    projectManagermentUI._Instance.CallReloadPointgroup();

                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();

                    xctrlPunktspeicher._Instance.SetDataSource();
                }
            }
        }

        private void comboBoxEdit_SELECTIONFILTER_SelectedIndexChanged(object sender, EventArgs e)
        {
            var ifilter = (CommonDataPointFilter)comboBoxEdit_SELECTIONFILTER.SelectedItem;

            uiconnection.ApplyPointFilter(ifilter);

            uiconnection.DrawData();
        }

        private void comboBoxEdit_SELECTIONMODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The raw index is passed on, then the data is reloaded because the mode changes which
            // points count as selected.
            var imode = comboBoxEdit_SELECTIONMODE.SelectedIndex;
            uiconnection.Setselectionmode(imode);

            uiconnection.LoadPointData();
            uiconnection.DrawData();
        }

        private void simpleButton_DIRECTIONVECTOR_Click(object sender, EventArgs e)
        {
            bool ret_unregister = ghk.Unregister();

            double dx, dy;
            if (uiconnection.MeasureDirection(out dx, out dy))
            {
                // Three decimals, e.g. 1.5 becomes "1.500". Setting Text fires the X/Y change
                // handlers, which resend the values and redraw.
                textEdit_X.Text = String.Format("{0:F3}", dx);
                textEdit_Y.Text = String.Format("{0:F3}", dy);
            }

            bool ret_regiser = ghk.Register();
        }

        private void HandleHotkey()
        {
            // Closes the panel through MainForm; used for both Escape and right click.
            MainForm._Instance.clearControlsDockPanel(false);
        }

        protected override void WndProc(ref Message m)
        {
            // WM_HOTKEY arrives for the Escape key registered by ghk; the message still goes to
            // the base handler.
            const int WM_HOTKEY = 0x0312;

            if (m.Msg == WM_HOTKEY)
            {
                HandleHotkey();
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Sees messages for the whole application. A right mouse down anywhere closes the panel
        /// while the hotkey is registered; returning true swallows that click.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0x0204)  //WM_RBUTTONDOWN
            {
                if (ghk._Registered)
                {
                    HandleHotkey();

                    return true;
                }
            }
            return false;

        }


        private void xctrlPunktkonstruktionPunktgruppen_ParentChanged(object sender, EventArgs e)
        {
            // A null parent means the panel was removed, so the drawing, hotkey and filter are
            // released.
            if (this.Parent == null)
            {
                IF_ClearKeyRegistration();
            }
        }

        /// <summary>
        /// Clears the drawing, then unregisters the hotkey, then removes the filter added in
        /// IF_RegisterKeys.
        /// </summary>
        public void IF_ClearKeyRegistration()
        {
            this.uiconnection.ClearDrawing();

            bool ret_unregister = ghk.Unregister();
            System.Windows.Forms.Application.RemoveMessageFilter(this);
        }

        #region IControlAddToDockEvent

        public void IPrepareControlForDockPanel()
        {
            // The group button is shown only when point group selection is enabled; the Load
            // handler is then reused to refresh restricted-group visibility.
            lc_but_CreatePointgroup.SetVisibility(baseModulePointEditBaseClass.EnablePointgroupSelection());

            xctrlPunktkonstruktionPunktgruppen_Load(this, EventArgs.Empty);
        }
        #endregion


        #region class localBaseModulePointEditGroup

        /// <summary>
        /// Adds nothing beyond calling the base constructor.
        /// </summary>
        public class localBaseModulePointEditGroup : baseModulePointEditGroup
        {
            public localBaseModulePointEditGroup() : base()
            {

            }
        }
        #endregion
    }
}
