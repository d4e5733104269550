using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using System.Linq;
using fennoNor;
using garvotor_Imagemanagement;
using fenreNo;
using WelvaNix;
using Version = WelvaNix.Version;

namespace synoNix
{
    public partial class MainForm : RibbonForm
    {
        private static MainForm _instance = null;

        private xctrlDatentransfer _ctrl;

        public class localDatentransferTool : datentransferTool
        {
            public localDatentransferTool()
            {
            }
            protected override void BeginInvoke(Delegate method, params object[] args)
            {
                IAsyncResult result = MainForm._Instance.BeginInvoke(method, args);
            }
            protected override void Invoke(Delegate method, params object[] args)
            {
                MainForm._Instance.Invoke(method, args);
            }
            protected override void ChangeProgressValue(int value)
            {
                MainForm._Instance.ChangeProgressValue(value);
            }
            protected override void ChangeUI(bool docopy)
            {
                MainForm._Instance.ChangeTransferUI(docopy);
            }
        }

        private localDatentransferTool _localDatentransferTool;

        // singelton pattern 
        public static MainForm _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MainForm();
                }
                return _instance;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SetupForm()
        {
            _instance = this;
            ConnectAndManageControls();
        }

        private void ConnectAndManageControls()
        {
            SetupLocalTransferTool();
        }

        private void SetupImages()
        {
            barButtonItemDataTransfer.LargeGlyph = Management._Instance.GetImage(_resourcelocations.imagepath_48 + "exchange.png", true, 48, 48);
            barButtonItem_Close.LargeGlyph = Management._Instance.GetImage(_resourcelocations.imagepath_48 + "close_r.png", true, 48, 48);
        }

        private void SetupLocalTransferTool()
        {
            _localDatentransferTool = new localDatentransferTool();
            _localDatentransferTool.EstablishConnection();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                Text = "Datentransfer Version " + (Version._Instance._SetupVersionNumber - 1).ToString() + " nach Version " + Version._Instance._SetupVersionNumber.ToString();

                barButtonItemDataTransfer.SuperTip.Items.Clear();

                ToolTipTitleItem toolTipTitle = new ToolTipTitleItem { Text = "Daten kopieren" };
                int resulttoolTipTitle = barButtonItemDataTransfer.SuperTip.Items.Add(toolTipTitle);

                ToolTipItem toolTipItem = new ToolTipItem
                {
                    Text = "Achtung Änderungen und Ergänzungen die in Datenbasis Version " + (Version._Instance._SetupVersionNumber - 1).ToString() + " durchgeführt wurden gehen dabei verloren, wenn diese nicht im System "
                                        + "Version " + Version._Instance._SetupVersionNumber.ToString() + " nachgetragen werden. "
                                        + "Es gehen bereits erfasste Daten im System " + Version._Instance._SetupVersionNumber.ToString() + " dabei hingegen nicht verloren."
                };
                int resulttoolTipItem = barButtonItemDataTransfer.SuperTip.Items.Add(toolTipItem);
            }
            catch
            {

            }

            SetupImages();

            PanelControlPanel.Controls.Clear();

            _ctrl = new xctrlDatentransfer();
            _ctrl.Dock = DockStyle.Fill;
            PanelControlPanel.Controls.Add(_ctrl);

            if(_ctrl.GetSelectedCategoryNodes().Sum(x => x.Count) == 0)
            {
                garvotorMessageBox.ShowMessage(String.Format("Es sind in Version {0} keine Kategorien mit Daten im System vorhanden.", Version._Instance._SetupVersionNumber - 1),
                    "Datentransfer", new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK });
                Close();
            }
        }

        public void ChangeTransferButtonEnabled()
        {
            barButtonItemDataTransfer.Enabled = _ctrl.GetSelectedCategoryNodes().Sum(x => x.Count)>0;
        }

        private void ChangeProgressValue(int value)
        {
            barEditItem_Progress.EditValue = value;
        }

        private void ChangeTransferUI(bool copy)
        {
            if (copy)
            {
                barEditItem_Progress.Visibility = BarItemVisibility.Always;
            }
            else
            {
                barEditItem_Progress.Visibility = BarItemVisibility.Never;
            }
            barEditItem_Progress.EditValue = 0;
        }

        private void barButtonItemDataTransfer_ItemClick(object sender, ItemClickEventArgs e)
        {
            _localDatentransferTool.PerformCopyData(_ctrl.GetSelectedCategories());
        }

        private void barButtonItem_Close_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void MainForm_ResizeBegin(object sender, EventArgs e)
        {
            _ctrl.BeginUpdate();
        }

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            _ctrl.EndUpdate();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTipDataTransfer = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemDataTransfer = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemDataTransfer = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipClose = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemClose = new DevExpress.Utils.ToolTipItem();
            ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItemDataTransfer = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Close = new DevExpress.XtraBars.BarButtonItem();
            barEditItem_Progress = new DevExpress.XtraBars.BarEditItem();
            repositoryItemProgressBar_Progress = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroupTransfer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupClose = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            defaultBarAndDockingController = new DevExpress.XtraBars.DefaultBarAndDockingController(components);
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            PanelControlPanel = new DevExpress.XtraEditors.PanelControl();
            layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemPanel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)ribbonControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemProgressBar_Progress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)defaultBarAndDockingController.Controller).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PanelControlPanel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupRoot).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPanel).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl
            // 
            ribbonControl.AllowMdiChildButtons = false;
            ribbonControl.AllowMinimizeRibbon = false;
            ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(77, 89, 77, 89);
            ribbonControl.ExpandCollapseItem.Id = 0;
            ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            ribbonControl.ExpandCollapseItem,
            barButtonItemDataTransfer,
            barButtonItem_Close,
            barEditItem_Progress});
            ribbonControl.Location = new System.Drawing.Point(0, 0);
            ribbonControl.Margin = new System.Windows.Forms.Padding(9);
            ribbonControl.MaxItemId = 5;
            ribbonControl.Name = "ribbonControl";
            ribbonControl.OptionsMenuMinWidth = 859;
            ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            ribbonPage});
            ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemProgressBar_Progress});
            ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbonControl.Size = new System.Drawing.Size(728, 233);
            ribbonControl.StatusBar = ribbonStatusBar;
            ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItemDataTransfer
            // 
            barButtonItemDataTransfer.Caption = "Daten kopieren";
            barButtonItemDataTransfer.Enabled = false;
            barButtonItemDataTransfer.Id = 1;
            barButtonItemDataTransfer.Name = "barButtonItemDataTransfer";
            toolTipTitleItemDataTransfer.Text = "Daten kopieren";
            toolTipItemDataTransfer.Text = "Kopiert die ausgewählten Kategorien in die aktuelle Version.";
            superToolTipDataTransfer.Items.Add(toolTipTitleItemDataTransfer);
            superToolTipDataTransfer.Items.Add(toolTipItemDataTransfer);
            barButtonItemDataTransfer.SuperTip = superToolTipDataTransfer;
            barButtonItemDataTransfer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItemDataTransfer_ItemClick);
            // 
            // barButtonItem_Close
            // 
            barButtonItem_Close.Caption = "Schließen";
            barButtonItem_Close.Id = 2;
            barButtonItem_Close.Name = "barButtonItem_Close";
            toolTipItemClose.Text = "Datentransfer beenden";
            superToolTipClose.Items.Add(toolTipItemClose);
            barButtonItem_Close.SuperTip = superToolTipClose;
            barButtonItem_Close.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Close_ItemClick);
            // 
            // barEditItem_Progress
            // 
            barEditItem_Progress.Edit = repositoryItemProgressBar_Progress;
            barEditItem_Progress.EditWidth = 375;
            barEditItem_Progress.Id = 4;
            barEditItem_Progress.Name = "barEditItem_Progress";
            // 
            // repositoryItemProgressBar_Progress
            // 
            repositoryItemProgressBar_Progress.Name = "repositoryItemProgressBar_Progress";
            repositoryItemProgressBar_Progress.ShowTitle = true;
            // 
            // ribbonPage
            // 
            ribbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            ribbonPageGroupTransfer,
            ribbonPageGroupClose});
            ribbonPage.Name = "ribbonPage";
            ribbonPage.Text = "Datentransfer";
            // 
            // ribbonPageGroupTransfer
            // 
            ribbonPageGroupTransfer.AllowTextClipping = false;
            ribbonPageGroupTransfer.ItemLinks.Add(barButtonItemDataTransfer);
            ribbonPageGroupTransfer.Name = "ribbonPageGroupTransfer";
            ribbonPageGroupTransfer.Text = "Transfer";
            // 
            // ribbonPageGroupClose
            // 
            ribbonPageGroupClose.AllowTextClipping = false;
            ribbonPageGroupClose.ItemLinks.Add(barButtonItem_Close);
            ribbonPageGroupClose.Name = "ribbonPageGroupClose";
            ribbonPageGroupClose.Text = "Fenster";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.ItemLinks.Add(barEditItem_Progress);
            ribbonStatusBar.Location = new System.Drawing.Point(0, 592);
            ribbonStatusBar.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbonControl;
            ribbonStatusBar.Size = new System.Drawing.Size(728, 45);
            // 
            // defaultBarAndDockingController
            // 
            defaultBarAndDockingController.Controller.AppearancesRibbon.PageCategory.Font = new System.Drawing.Font("Tahoma", 9F);
            defaultBarAndDockingController.Controller.AppearancesRibbon.PageCategory.ForeColor = System.Drawing.Color.FromArgb(101, 179, 58);
            defaultBarAndDockingController.Controller.AppearancesRibbon.PageCategory.Options.UseFont = true;
            defaultBarAndDockingController.Controller.AppearancesRibbon.PageCategory.Options.UseForeColor = true;
            defaultBarAndDockingController.Controller.AppearancesRibbon.PageGroupCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            defaultBarAndDockingController.Controller.AppearancesRibbon.PageGroupCaption.ForeColor = System.Drawing.Color.FromArgb(101, 179, 58);
            defaultBarAndDockingController.Controller.AppearancesRibbon.PageGroupCaption.Options.UseFont = true;
            defaultBarAndDockingController.Controller.AppearancesRibbon.PageGroupCaption.Options.UseForeColor = true;
            defaultBarAndDockingController.Controller.AppearancesRibbon.PageHeader.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            defaultBarAndDockingController.Controller.AppearancesRibbon.PageHeader.Options.UseFont = true;
            defaultBarAndDockingController.Controller.AppearancesRibbon.PageHeaderSelected.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            defaultBarAndDockingController.Controller.AppearancesRibbon.PageHeaderSelected.Options.UseFont = true;
            defaultBarAndDockingController.Controller.PropertiesRibbon.DefaultGlyphSize = 24;
            defaultBarAndDockingController.Controller.PropertiesRibbon.DefaultLargeGlyphSize = 48;
            defaultBarAndDockingController.Controller.PropertiesRibbon.ScaleGalleryItems = false;
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(PanelControlPanel);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 233);
            layoutControl.Margin = new System.Windows.Forms.Padding(6);
            layoutControl.Name = "layoutControl";
            layoutControl.Root = layoutControlGroupRoot;
            layoutControl.Size = new System.Drawing.Size(728, 359);
            layoutControl.TabIndex = 2;
            layoutControl.Text = "layoutControl";
            // 
            // PanelControlPanel
            // 
            PanelControlPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            PanelControlPanel.Location = new System.Drawing.Point(3, 3);
            PanelControlPanel.Margin = new System.Windows.Forms.Padding(6);
            PanelControlPanel.Name = "PanelControlPanel";
            PanelControlPanel.Size = new System.Drawing.Size(722, 353);
            PanelControlPanel.TabIndex = 4;
            // 
            // layoutControlGroupRoot
            // 
            layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupRoot.GroupBordersVisible = false;
            layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItemPanel});
            layoutControlGroupRoot.Name = "layoutControlGroupRoot";
            layoutControlGroupRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupRoot.Size = new System.Drawing.Size(728, 359);
            layoutControlGroupRoot.TextVisible = false;
            // 
            // layoutControlItemPanel
            // 
            layoutControlItemPanel.Control = PanelControlPanel;
            layoutControlItemPanel.Location = new System.Drawing.Point(0, 0);
            layoutControlItemPanel.Name = "layoutControlItemPanel";
            layoutControlItemPanel.Size = new System.Drawing.Size(728, 359);
            layoutControlItemPanel.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemPanel.TextVisible = false;
            // 
            // MainForm
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(728, 637);
            Controls.Add(layoutControl);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbonControl);
            Margin = new System.Windows.Forms.Padding(6);
            Name = "MainForm";
            Ribbon = ribbonControl;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            StatusBar = ribbonStatusBar;
            Text = "Datentransfer";
            Load += new System.EventHandler(MainForm_Load);
            ResizeBegin += new System.EventHandler(MainForm_ResizeBegin);
            ResizeEnd += new System.EventHandler(MainForm_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)ribbonControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemProgressBar_Progress).EndInit();
            ((System.ComponentModel.ISupportInitialize)defaultBarAndDockingController.Controller).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PanelControlPanel).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupRoot).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPanel).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTransfer;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.DefaultBarAndDockingController defaultBarAndDockingController;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
        private DevExpress.XtraEditors.PanelControl PanelControlPanel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPanel;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDataTransfer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Close;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupClose;
        private DevExpress.XtraBars.BarEditItem barEditItem_Progress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar_Progress;
    }
}
