/*
 * Hosts an editor for one profile line: the form builds an inner editing control on Load, draws it
 * on Shown, and routes ribbon and popup commands either to that control (save, zoom) or to an edit
 * tool resolved at construction (station marking, heights, simplifying, DXF export). On closing it
 * asks whether to save a changed line and, unless the close is cancelled, tells the tool to
 * refresh and re-enable its functions. It also lets callers place user controls in a dock panel,
 * and it forwards start and end station requests to the right-hand control when that control
 * implements the function-control interface.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using torvaRel;
using ixderen.LineDataFunctions;
using solsaBex;
using privanex;
using fennoNor;
using fennoNor.fenreNo;
using fenreNo;
using DevExpress.XtraEditors;
using DevExpress.Utils.Extensions;
using garvotor_Imagemanagement;

namespace lorsaTra
{
    public partial class xfrmLaengsschnittBearbeiten :
        XtraForm, isl_interface_LaengsschnittForm
    {
        #region fields

        /// <summary>
        /// Resolved in SetInternalTool during construction, so every constructor has it before any
        /// handler can run; it serves the marking, height, smoothing and export buttons as well as
        /// the refresh done on close.
        /// </summary>
        protected baseModuleProfileEdit _profileLineTool;
        /// <summary>
        /// Stays null until Load runs LoadInternalControl. Shown checks for null, but the save,
        /// zoom and closing handlers use it directly, so they rely on Load having completed.
        /// </summary>
        protected xctrlLaengsschnittBearbeiten _controlLaengsschnittBearbeiten;
        /// <summary>
        /// Set only by the line constructor; with the parameterless constructor it stays null,
        /// SetFormCaption adds nothing and the inner control is created with null.
        /// </summary>
        protected CommonDataProfileLine _currentProfileLine;
        public XtraUserControl _LeftUserControl;
        /// <summary>
        /// Holds the last control passed with isLeft false; GetStartStation, GetEndStation and the
        /// Apply methods forward to it.
        /// </summary>
        public XtraUserControl _RightUserControl;

        #endregion

        #region constructors

        public xfrmLaengsschnittBearbeiten()
        {
            // The line constructor chains here first, so the tool is resolved before the line is
            // assigned; this works because the line is only read later, in Load.
            InitializeComponent();
            this.SetInternalTool();
        }

        public xfrmLaengsschnittBearbeiten(CommonDataProfileLine line) : this()
        {
            this._currentProfileLine = line;
        }

        #endregion

        #region supporting methods

        protected void setIcons()
        {
            // The window icon is made by rendering the 24x24 image to a bitmap and wrapping its
            // icon handle.
            var bitmap1 = new System.Drawing.Bitmap(Management._Instance.GetImage(garvotor_Icons.Management._Instance.Icon_ProfileSectionedit, true, 24, 24));
            var iconHandle = bitmap1.GetHicon();
            Icon = System.Drawing.Icon.FromHandle(iconHandle);

            iSave.ImageOptions.Image = Management._Instance.GetImage(garvotor_Icons.Management._Instance.Icon_Save, true, 24, 24);
            iZoom.ImageOptions.Image = Management._Instance.GetImage(garvotor_Icons.Management._Instance._Zoom_Extents, true, 24, 24);
            iClose.ImageOptions.Image = Management._Instance.GetImage(garvotor_Icons.Management._Instance.Icon_Close, true, 24, 24);
            iCalculateHeights.ImageOptions.Image = Management._Instance.GetImage(garvotor_Icons.Management._Instance.Icon_ProfileSection, true, 24, 24);
            barButtonItemSmooth.ImageOptions.Image = Management._Instance.GetImage(garvotor_Icons.Management._Instance.Icon_ProfileSectionWizzard, true, 24, 24);
            iDXFExport.ImageOptions.Image = Management._Instance.GetImage(garvotor_Icons.Management._Instance.Icon_ExportDXF, true, 24, 24);
        }

        /// <summary>
        /// Virtual, so derived forms can supply another tool; because the base constructor calls
        /// it, an override runs before the derived constructor body.
        /// </summary>
        protected virtual void SetInternalTool()
        {
            this._profileLineTool =
                ImplementationContainer<ProfileLineEditTool>.Instance.Implementation;
        }

        private void xfrmLaengsschnittBearbeiten_Load(object sender, EventArgs e)
        {
            // In the designer none of the runtime objects exist, so icons, caption and the inner
            // control are skipped.
            if (this.DesignMode) return;
            this.setIcons();

            this.SetFormCaption();

            this.LoadInternalControl();
        }

        protected virtual void SetFormCaption()
        {
            // Only a null line is guarded, so OriginalLink must be non-null whenever a line is
            // set. For example, a caption "Edit" and a line named "A1" give "Edit - A1".
            var line = this._currentProfileLine?.OriginalLink.GetOriginal();

            if (line != null)
            {
                this.Text += " - " + line.Name;
            }
        }

        protected void LoadInternalControl()
        {
            // The control is created, added to the panel and then docked to fill it, so it takes
            // the panel's whole client area.
            this._controlLaengsschnittBearbeiten = this.CreateInternalControl();
            this.panelControl1.Controls.Add(this._controlLaengsschnittBearbeiten);
            this._controlLaengsschnittBearbeiten.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Factory hook for derived forms that need a different editing control; it receives the
        /// current line, possibly null.
        /// </summary>
        protected virtual xctrlLaengsschnittBearbeiten CreateInternalControl()
        {
            return new xctrlLaengsschnittBearbeiten(this._currentProfileLine);
        }

        #endregion

        #region control methods

        private void xfrmLaengsschnittBearbeiten_Shown(object sender, EventArgs e)
        {
            // Drawing waits until Shown, when Load has already placed the control in the panel.
            if (this._controlLaengsschnittBearbeiten != null)
                this._controlLaengsschnittBearbeiten.DrawCurrentData();
        }

        private void iSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._controlLaengsschnittBearbeiten.Save();
        }

        private void iMarkStation_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._profileLineTool.MarkStationsLocal();
        }

        private void iMarkFromToStation_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._profileLineTool.MarkStationListLocal();
        }

        private void iDemarkFromToStation_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._profileLineTool.DemarkStationListLocal();
        }

        private void iReverseMarkFromToStation_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._profileLineTool.ReverseMarkStationListLocal();
        }

        private void iCalculateHeights_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._profileLineTool.EditStationHeights();
        }

        private void barButtonItemSmooth_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._profileLineTool.SimplifyProfileLine();
        }

        private void iDXFExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._profileLineTool.CallExportDXF();
        }

        private void iZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._controlLaengsschnittBearbeiten.Zoom();
        }

        private void iClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        private void xfrmLaengsschnittBearbeiten_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel keeps the form open and skips the refresh below; Yes saves and then closes;
            // No closes without saving. An unchanged line closes with no prompt.
            if (this._controlLaengsschnittBearbeiten.HasLineChanged())
            {
                var result = garvotorMessageBox.ShowMessage("Soll die Änderung des Längsschnitts gespeichert werden?",
                    "Speichern?",
                    new DialogResult[]
                    {
                        DialogResult.Yes,
                        DialogResult.No,
                        DialogResult.Cancel
                    }, IconTypes.Frage, null);

                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (result == DialogResult.Yes)
                {
                    this._controlLaengsschnittBearbeiten.Save();
                }
            }

            // The tool is refreshed and its functions re-enabled only when the close really goes
            // ahead, including when nothing changed.
            if (e.Cancel == false)
            {
                this._profileLineTool.RefreshEditFunction();
                this._profileLineTool.CheckAndSetFunctionsEnabled(true);
            }
        }

        #endregion

        public isl_interface_LaengsschnittControl GetInternalControl()
        {
            // The as cast yields null when the inner control is not created or does not implement
            // the interface.
            return this._controlLaengsschnittBearbeiten as isl_interface_LaengsschnittControl;
        }

        public void AddControlToDockPanel(string title, bool isLeft, XtraUserControl UserControl)
        {
            // Defaults: existing controls are hidden and the new one fills the panel.
            this.AddControlToDockPanel(title, isLeft, true, true, UserControl);        
        }

        public void AddControlToDockPanel(string title, bool isLeft, bool clearControls, bool fillMode, XtraUserControl UserControl)
        {           
            var dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            if (isLeft)
            {
                this._LeftUserControl = UserControl;               
            }
            else
            {
                dockPanel = this.dockPanelRight;
                this._RightUserControl = UserControl;
                // The panel is five pixels wider than the control: a control 300 wide gives a
                // container width of 300 and a panel width of 305.
                var width = UserControl.Width + 5;
                dockPanel.ControlContainer.Width = UserControl.Width;
                dockPanel.Width = width;
            }

            if (fillMode)
            {
                UserControl.Dock = DockStyle.Fill;
            }
            dockPanel.Text = title;
            if (clearControls == true)
            {
                // Earlier controls are hidden, not removed, so they stay in the container and a
                // later call with the same control can show it again.
                foreach (var c in dockPanel.ControlContainer.Controls)
                {
                    ((Control)c).Hide();
                }
            }

            // The Contains check stops the same control from being added twice; the IndexOf lookup
            // then finds it whether it was just added or already present.
            if (!dockPanel.ControlContainer.Controls.Contains(UserControl))
            {
                dockPanel.ControlContainer.Controls.Add(UserControl);
            }
            int index = dockPanel.ControlContainer.Controls.IndexOf(UserControl);
            dockPanel.ControlContainer.Controls[index].Show();
            dockPanel.Show();
        }

        public void ClearControlsDockPanel(bool isLeft)
        {
            if (isLeft)
            {
                var dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
                dockPanel.ControlContainer.Controls.Clear();
            }
            else
            {
                // Removes every control from the right panel and hides it at once, without any
                // hide animation.
                this.dockPanelRight.ControlContainer.Controls.Clear();
                this.dockPanelRight.HideImmediately();
            }
        }

        public double GetStartStation()
        {

            // Returns 0.0 when the right-hand control is missing or does not implement the
            // function-control interface.
            return (this._RightUserControl is isl_interface_LaengsschnittFunctionControl functionControl) ? functionControl.GetStartStation() : 0.0;
        }

        public double GetEndStation()
        {
            return (this._RightUserControl is isl_interface_LaengsschnittFunctionControl functionControl) ? functionControl.GetEndStation() : 0.0;
        }

        public void ApplySelectedStartStation(bool result, IStation station)
        {
            // Does nothing when the right-hand control does not implement the function-control
            // interface.
            if (this._RightUserControl is isl_interface_LaengsschnittFunctionControl functionControl)
                functionControl.ApplySelectedStartStation(result, station);
        }

        public void ApplySelectedEndStation(bool result, IStation station)
        {
            if (this._RightUserControl is isl_interface_LaengsschnittFunctionControl functionControl)
                functionControl.ApplySelectedEndStation(result, station);
        }

        public void ShowForm()
        {
            this.Show();
        }

        public void CloseForm()
        {
            this.Close();
        }

        public bool IsFocused()
        {
            // Control.Focused is true only when the form itself has input focus, not when one of
            // its child controls has it.
            return this.Focused;
        }
    }
}
