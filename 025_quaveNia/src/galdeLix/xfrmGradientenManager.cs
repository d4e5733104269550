/*
 * A DevExpress ribbon form that edits one AxisGradient by hosting an xctrlGradientenManager and
 * forwarding each ribbon button to that control. The constructor stores the gradient and the axis
 * ID and name. Load builds the control from them and docks it into the panel, and Shown then has
 * it draw, so the control exists only from Load onward. Saving writes tblGradients and
 * tblGradientPoints through the DataAccess singleton and then replaces Gradient with a copy of the
 * control's gradient, which callers can read once the form has closed. Closing offers to save when
 * those two tables report changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Data.OleDb;

using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using static AchsManager.Data;
using fenreNo;


namespace galdeLix
{
    public class xfrmGradientenManager : XtraForm
    {
        private xctrlGradientenManager xctrlGradientenManager1;
        /// <summary>
        /// The new AxisGradient here is replaced in the constructor by the passed gradient;
        /// afterwards only saveGradiant assigns it within this class.
        /// </summary>
        public AxisGradient Gradient = new AxisGradient();
        /// <summary>
        /// The axis ID and name are used only to build the control in Load.
        /// </summary>
        private string _AxisID = "";
        private string _AxisName = "";

        public xfrmGradientenManager(AxisGradient gradian, string AxisID, string AxisName)
        {
            InitializeComponent();
            setIcons();
            Gradient = gradian;
            _AxisID = AxisID;
            _AxisName = AxisName;
        }
        #region setup


        /// <summary>
        /// Called from the constructor after InitializeComponent, because the ribbon items it
        /// assigns images to must already exist.
        /// </summary>
        private void setIcons()
        {
            Icon myIcon;

            Bitmap myBitmap = new Bitmap(Management._Instance.GetImage("CivilEngineering/Vertical_Alignment_048x048",
                                                       true, 24, 24));

            // Direct assignment of System.Drawing.Bitmap to System.Drawing.Icon  
            IntPtr Hicon = myBitmap.GetHicon();

            myIcon = Icon.FromHandle(Hicon);
            this.Icon = myIcon;

            iImport.ImageOptions.Image = Management._Instance.GetImage("Business%20Objects/BO_Add_Data_24x24");
            iExportDA21.ImageOptions.Image = Management._Instance.GetImage("Export/Export_To_Spreadsheet_24x24");
            iSave.ImageOptions.Image = Management._Instance.GetImage("Save/SaveAll_24x24.png");
            iGradientOutOf3DLine.ImageOptions.Image = Management._Instance.GetImage("Vertical%20Alignment/Vertical_Alignment_24x24");
            iRefresh.ImageOptions.Image = Management._Instance.GetImage("Refresh/RefreshPrimaryKey_24x24");
            iZoom.ImageOptions.Image = Management._Instance.GetImage("Zoom/Zoom_24x24");
            iPrint.ImageOptions.Image = Management._Instance.GetImage("Print/Print_24x24.png");
            iClose.ImageOptions.Image = Management._Instance.GetImage("Close/Close_24x24.png");
        }

        /// <summary>
        /// The control is created here from the Gradient reference and axis values held at this
        /// moment, then added to the panel and set to fill it.
        /// </summary>
        private void xfrmGradientenManager_Load(object sender, EventArgs e)
        {
            this.Text = "Gradientenmanager - " + Gradient.GradientName;
            xctrlGradientenManager1 = new xctrlGradientenManager(Gradient, _AxisID, _AxisName);
            panelControl1.Controls.Add(xctrlGradientenManager1);
            xctrlGradientenManager1.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Drawing waits for Shown, so it runs after Load has created and docked the control.
        /// </summary>
        private void xfrmGradientenManager_Shown(object sender, EventArgs e)
        {
            xctrlGradientenManager1.DrawCurrentData();
        }
        #endregion
        #region Import-Export

        /// <summary>
        /// Both import items call the same control method and differ only in the format key, "DA21"
        /// or "CSV".
        /// </summary>
        private void iImportDA21_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlGradientenManager1.Import("DA21");
        }

        private void iImportCSV_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlGradientenManager1.Import("CSV");
        }

        #endregion

        #region Save

        /// <summary>
        /// Writes both tables first, then takes a fresh copy of the control's gradient into
        /// Gradient.
        /// </summary>
        private void iSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataAccess._Instance.saveChanges(DataAccess._Instance.DS.Tables["tblGradients"], DataAccess._Instance.DS.Tables["tblGradientPoints"]);
            saveGradiant();
        }

        /// <summary>
        /// Gradient receives a copy from CreateCopy, so it stays as it was at the last save even
        /// while the control's gradient is edited further.
        /// </summary>
        private void saveGradiant()
        {
            Gradient = xctrlGradientenManager1.Gradient.CreateCopy();
        }

        #endregion

        #region Toolbar functions


        /// <summary>
        /// This and the other toolbar handlers use xctrlGradientenManager1, which is only set in
        /// Load.
        /// </summary>
        private void iRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlGradientenManager1.testAndRefresh(true);
        }

        private void iZoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlGradientenManager1.Zoom();
        }

        private void iPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlGradientenManager1.Print();
        }

        private void iClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Close raises FormClosing, so leaving through this button still offers to save
            // pending changes.
            this.Close();
        }

        #endregion

        private void xfrmGradientenManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question is asked only when DataAccess reports changes in the two tables;
            // otherwise the form closes without prompting.
            if (DataAccess._Instance.hasGradientChanged(DataAccess._Instance.DS.Tables["tblGradients"], DataAccess._Instance.DS.Tables["tblGradientPoints"]))
            {
                DialogResult res = garvotorMessageBox.ShowMessage("Änderungen speichern?", "Beenden",
                                                           new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
                                                           IconTypes.Frage, this);
                // Cancel keeps the form open. Yes writes both tables and refreshes Gradient from the control. No, or
                // any other result, lets the form close with nothing done.
                switch (res)
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    case DialogResult.Yes:
                        DataAccess._Instance.saveChanges(DataAccess._Instance.DS.Tables["tblGradients"], DataAccess._Instance.DS.Tables["tblGradientPoints"]);
                        saveGradiant();
                        break;
                }

            }

        }

        private void iExportDA21_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlGradientenManager1.ExportDA21();
        }

        /// <summary>
        /// The gradient built from the 3D line stays in the control; Gradient picks it up only on
        /// the next save.
        /// </summary>
        private void iGradientOutOf3DLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlGradientenManager1.createGradientBy3DLine();
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem iImport;
        private DevExpress.XtraBars.BarButtonItem iSave;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem iRefresh;
        private DevExpress.XtraBars.BarButtonItem iZoom;
        private DevExpress.XtraBars.BarButtonItem iPrint;
        private DevExpress.XtraBars.BarButtonItem iClose;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.PopupMenu popupMenuImport;
        private DevExpress.XtraBars.BarButtonItem iImportDA21;
        private DevExpress.XtraBars.BarButtonItem iImportCSV;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem iExportDA21;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarButtonItem iGradientOutOf3DLine;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns popupMenuImport, which was created with it as its container, so
            // disposing it also releases the import menu.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iImport = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuImport = new DevExpress.XtraBars.PopupMenu(this.components);
            this.iImportDA21 = new DevExpress.XtraBars.BarButtonItem();
            this.iImportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.iSave = new DevExpress.XtraBars.BarButtonItem();
            this.iRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.iZoom = new DevExpress.XtraBars.BarButtonItem();
            this.iPrint = new DevExpress.XtraBars.BarButtonItem();
            this.iClose = new DevExpress.XtraBars.BarButtonItem();
            this.iExportDA21 = new DevExpress.XtraBars.BarButtonItem();
            this.iGradientOutOf3DLine = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.iImport,
            this.iSave,
            this.iRefresh,
            this.iZoom,
            this.iPrint,
            this.iClose,
            this.iImportDA21,
            this.iImportCSV,
            this.iExportDA21,
            this.iGradientOutOf3DLine});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 12;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1400, 120);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // iImport
            // 
            this.iImport.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.iImport.Caption = "Import";
            this.iImport.DropDownControl = this.popupMenuImport;
            this.iImport.Id = 1;
            this.iImport.Name = "iImport";
            // 
            // popupMenuImport
            // 
            this.popupMenuImport.ItemLinks.Add(this.iImportDA21);
            this.popupMenuImport.ItemLinks.Add(this.iImportCSV);
            this.popupMenuImport.Name = "popupMenuImport";
            this.popupMenuImport.Ribbon = this.ribbonControl1;
            // 
            // iImportDA21
            // 
            this.iImportDA21.Caption = "DA21";
            this.iImportDA21.Id = 8;
            this.iImportDA21.Name = "iImportDA21";
            this.iImportDA21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iImportDA21_ItemClick);
            // 
            // iImportCSV
            // 
            this.iImportCSV.Caption = "CSV";
            this.iImportCSV.Id = 9;
            this.iImportCSV.Name = "iImportCSV";
            this.iImportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iImportCSV_ItemClick);
            // 
            // iSave
            // 
            this.iSave.Caption = "Speichern";
            this.iSave.Id = 2;
            this.iSave.Name = "iSave";
            this.iSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSave_ItemClick);
            // 
            // iRefresh
            // 
            this.iRefresh.Caption = "Überladen";
            this.iRefresh.Id = 3;
            this.iRefresh.Name = "iRefresh";
            this.iRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRefresh_ItemClick);
            // 
            // iZoom
            // 
            this.iZoom.Caption = "Größe automatisch einstellen";
            this.iZoom.Id = 4;
            this.iZoom.Name = "iZoom";
            this.iZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZoom_ItemClick);
            // 
            // iPrint
            // 
            this.iPrint.Caption = "Drucken";
            this.iPrint.Id = 6;
            this.iPrint.Name = "iPrint";
            this.iPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iPrint_ItemClick);
            // 
            // iClose
            // 
            this.iClose.Caption = "Schliessen";
            this.iClose.Id = 7;
            this.iClose.Name = "iClose";
            this.iClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClose_ItemClick);
            // 
            // iExportDA21
            // 
            this.iExportDA21.Caption = "Export";
            this.iExportDA21.Id = 10;
            this.iExportDA21.Name = "iExportDA21";
            this.iExportDA21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExportDA21_ItemClick);
            // 
            // iGradientOutOf3DLine
            // 
            this.iGradientOutOf3DLine.Caption = "Höhengradienten erzeugen aus 3D-Linie";
            this.iGradientOutOf3DLine.Id = 11;
            this.iGradientOutOf3DLine.Name = "iGradientOutOf3DLine";
            this.iGradientOutOf3DLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iGradientOutOf3DLine_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup5,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Hauptmenu";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.iImport);
            this.ribbonPageGroup1.ItemLinks.Add(this.iExportDA21);
            this.ribbonPageGroup1.ItemLinks.Add(this.iSave);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Daten";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.iGradientOutOf3DLine);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Bearbeiten";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.iRefresh);
            this.ribbonPageGroup5.ItemLinks.Add(this.iZoom);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "Ansichtssteuerung";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.iPrint);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Layout";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.iClose);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "System";
            // 
            // panelControl1
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 120);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1400, 609);
            this.panelControl1.TabIndex = 3;
            // 
            // xfrmGradientenManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1400, 729);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "xfrmGradientenManager";
            this.Text = "Gradientenmanager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xfrmGradientenManager_FormClosing);
            this.Load += new System.EventHandler(this.xfrmGradientenManager_Load);
            this.Shown += new System.EventHandler(this.xfrmGradientenManager_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
