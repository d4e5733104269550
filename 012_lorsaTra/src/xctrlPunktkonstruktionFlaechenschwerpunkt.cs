/*
 * Lets the user pick an area, shows the coordinates the area connection reports, and places a new
 * point there with the chosen number and code. One instance is shared through _Instance. SetData
 * builds a fresh localPointEditAreaCenter connection, registers Escape and an application-wide
 * message filter, and pushes the offset and height reference into it. It must run before any edit
 * handler fires, since those handlers write into uiconnection. Removing the control from its
 * parent undoes the drawing, the key registration and the filter through IF_ClearKeyRegistration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using static zendaZa.torvaRel.ContextControlManagement;
using talneRa;
using solsaBex;
using bridaVik;
using bridaVik.DataStructures;
using caltaBex;


namespace lorsaTra
{
    public sealed partial class xctrlPunktkonstruktionFlaechenschwerpunkt : DevExpress.XtraEditors.XtraUserControl, IMessageFilter, MainForm.IControlFormAddToDockEvent, isl_interface_KeyRegistrationControl, IControlFormCloseEvent
    {
        /// <summary>
        /// Routes the base class callbacks back to the shared control: the point number is read
        /// from the selection control, and computed coordinates are written into the X/Y edits.
        /// </summary>
        public class localPointEditAreaCenter : ixderen.PointDataFunctions.baseModulePointEditAreaCenter
        {
            public localPointEditAreaCenter() : base() { }

            public override string GetCurrentPointNumber()
            {
                return xctrlPunktkonstruktionFlaechenschwerpunkt._Instance.xctrlPunktwerteAuswahl.GetCurrentPointnumber();
            }

            public override void DisplayPointData(double xc, double yc)
            {
                xctrlPunktkonstruktionFlaechenschwerpunkt._Instance.DisplayPointData(xc, yc);
            }            
        }

        /// <summary>
        /// Created lazily by _Instance; the constructor is private, so every caller gets this one
        /// object.
        /// </summary>
        private static xctrlPunktkonstruktionFlaechenschwerpunkt _instance = null;
        /// <summary>
        /// Replaced on each SetData call and null until the first one.
        /// </summary>
        private xctrlPunktkonstruktionFlaechenschwerpunkt.localPointEditAreaCenter uiconnection = null;
        KeyHandler ghk;

        private xctrlPunktkonstruktionFlaechenschwerpunkt()
        {
            InitializeComponent();
            setIcons();
        }

        public static xctrlPunktkonstruktionFlaechenschwerpunkt _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlPunktkonstruktionFlaechenschwerpunkt();
                }
                return _instance;
            }
        }

        private void setIcons()
        {
            this.but_PickArea.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("openFile.png", true, 16, 16);
            this.but_PunktAbsetzen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("yellowarrow_highlight.png", true, 24, 24);
        }

        private void EstablishConnection()
        {
            uiconnection = new xctrlPunktkonstruktionFlaechenschwerpunkt.localPointEditAreaCenter();
            uiconnection.EstablishConnection();
        }

        /// <summary>
        /// The message filter and KeyHandler added here are removed again in
        /// IF_ClearKeyRegistration.
        /// </summary>
        public void IF_RegisterKeys()
        {
            Application.AddMessageFilter(this);
            ghk = new KeyHandler(Keys.Escape, this);
            bool _result = ghk.Register();
        }

        private void xctrlPunktkonstruktionFlaechenschwerpunkt_Load(object sender, EventArgs e)
        {
        }

        internal void SetData(zendaZa.ixderen.PointDataFunctions.IBaseModulePointEditInterface pointedit)
        {
            EstablishConnection();
            ixderen.PointDataFunctions.baseModulePointEditBaseClass.SetPointEditInterface(pointedit);
            this.IF_RegisterKeys();
            this.xctrlPunktwerteAuswahl.RedrawTemp += new EventHandler(xctrlPunktwerteAuswahl1_RedrawTemp);
            // The fresh connection takes over the offset the editor still shows.
            this.textEdit_DELTAZ_EditValueChanged(null, EventArgs.Empty);
            this.SetDataHeightSelection();
            this.SetConstructionData();
        }

        /// <summary>
        /// Starts with no horizon selected, so SetConstructionData hides the height offset row
        /// until the user picks one.
        /// </summary>
        private void SetDataHeightSelection()
        {
            this.comboBoxEdit_Modus_Z.Properties.Items.Clear();
            foreach (bridaVik.DataStructures.dgmHorizon h in bridaVik.dgmModuleInterface._Instance.GetHorizonList())
            {
                int index = this.comboBoxEdit_Modus_Z.Properties.Items.Add(h);
            }
            this.comboBoxEdit_Modus_Z.SelectedIndex = -1;
        }

        private void xctrlPunktwerteAuswahl1_RedrawTemp(Object objSender, EventArgs e)
        {
            this.uiconnection.DrawCurrentData();
        }

        /// <summary>
        /// The key registration is lifted while SelectArea runs and restored afterwards.
        /// PreFilterMessage only swallows right-clicks while ghk reports itself registered. The
        /// place-point button starts disabled and is enabled only after an area has been picked.
        /// </summary>
        private void but_PickArea_Click(object sender, EventArgs e)
        {
            bool removeresult = ghk.Unregister();
            this.uiconnection.SelectArea();
            ghk.Register();
            this.but_PunktAbsetzen.Enabled = true;
        }

        /// <summary>
        /// After AddNewPoint, the point storage group and the selection control are reloaded so
        /// their lists include the new point.
        /// </summary>
        private void but_PunktAbsetzen_Click(object sender, EventArgs e)
        {
            this.uiconnection.UseCustomPointNumber = true;
            this.uiconnection.CurrentPointCode = this.xctrlPunktwerteAuswahl.GetCurrentPointcode();
            this.uiconnection.AddNewPoint();
            xctrlPunktspeicher._Instance.ReloadCurrentGroupdata();
            this.xctrlPunktwerteAuswahl.refreshData();
        }

        /// <summary>
        /// Three decimals, e.g. 1234.56789 is shown as 1234.568 with the current culture's
        /// separator. Setting Text triggers the edits' change handlers, so the rounded values are
        /// parsed back into NewValueX/NewValueY.
        /// </summary>
        public void DisplayPointData(double xc, double yc)
        {
            this.textEdit_X.Text = string.Format("{0:0.000}", xc);
            this.textEdit_Y.Text = string.Format("{0:0.000}", yc);
        }

        private void textEdit_X_EditValueChanged(object sender, EventArgs e)
        {
            this.uiconnection.NewValueX = formatTool.ParseValue(this.textEdit_X.Text); 
        }

        private void textEdit_Y_EditValueChanged(object sender, EventArgs e)
        {
            this.uiconnection.NewValueY = formatTool.ParseValue(this.textEdit_Y.Text); 
        }

        /// <summary>
        /// A failed cast or an empty selection leaves currenthorizon null, which hides the height
        /// offset edit and its unit label. Any horizon shows both. The connection then receives the
        /// text, the index (-1 when nothing is selected) and the horizon.
        /// </summary>
        private void SetConstructionData()
        {
            dgmHorizon currenthorizon = null;
            try
            {
                currenthorizon = (dgmHorizon)comboBoxEdit_Modus_Z.SelectedItem;
            }
            catch { }
            if (currenthorizon == null)
            {
                this.lc_textEdit_DELTAZ.Visibility = LayoutVisibility.Never;
                this.lc_labelControl_DELTAZ_UNIT.Visibility = LayoutVisibility.Never;
            }
            else
            {
                this.lc_textEdit_DELTAZ.Visibility = LayoutVisibility.Always;
                this.lc_labelControl_DELTAZ_UNIT.Visibility = LayoutVisibility.Always;
            }
            // calling interface functions
            this.uiconnection.SetConstructionData(this.comboBoxEdit_Modus_Z.Text, this.comboBoxEdit_Modus_Z.SelectedIndex, currenthorizon);
        }

        private void comboBoxEdit_Modus_Z_EditValueChanged(object sender, EventArgs e)
        {
            SetConstructionData();
        }

        private void textEdit_DELTAZ_EditValueChanged(object sender, EventArgs e)
        {
            this.uiconnection.CurrentDeltaZ = formatTool.ParseValue(this.textEdit_DELTAZ.Text); 
        }

        #region verarbeiten KEY

        private void HandleHotkey()
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        /// <summary>
        /// A message with this number closes the dock panel before the base handling runs.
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
        /// Application-wide filter: while the hotkey is registered, a right-click anywhere in the
        /// application closes the panel. Returning true keeps the click from reaching its target.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0x0204) // WM_RBUTTONDOWN
            {
                if (ghk._Registered)
                {
                    HandleHotkey();
                    return true;
                }
            }
            return false;    // do nothing in all other cases 
        }


        #endregion




        #region IMPLEMENTING IControlFormAddToDockEvent

        /// <summary>
        /// A null parent means the control was taken out of the dock panel, so drawing and key
        /// handling are released.
        /// </summary>
        private void xctrlPunktkonstruktionFlaechenschwerpunkt_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                this.IF_ClearKeyRegistration();
            }
        }

        #region Clear Keyboard-Registration




        public void IF_ClearKeyRegistration()
        {
            this.uiconnection.ClearDrawing();
            bool removeresult = ghk.Unregister();
            Application.RemoveMessageFilter(this);
        }


        #endregion // Clear Keyboard-Registration


        /// <summary>
        /// Makes the current point group the construction group before loading the selection
        /// control. Point numbers may be edited, and group selection follows the base class
        /// setting.
        /// </summary>
        public void IPrepareControlForDockPanel()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.SetCurrentPointGroupAsConstructionGroup();
            this.xctrlPunktwerteAuswahl.loadData();
            this.xctrlPunktwerteAuswahl.AllowToChangePointNumber = true;
            this.xctrlPunktwerteAuswahl.enablePointgroup(ixderen.PointDataFunctions.baseModulePointEditBaseClass.EnablePointgroupSelection());
        }

        #endregion // IMPLEMENTING IControlFormAddToDockEvent




        #region IControlFormCloseEvent Members

        /// <summary>
        /// Closing the form refreshes all nodes of the current master project.
        /// </summary>
        public void ICallControlEventFormClose()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
        }

        #endregion
    }
}
