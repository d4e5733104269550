/*
 * Shows a modal filter dialog for pipes, manholes and connectors. On Load it clears every filter
 * through kanalModuleInterface, then either opens the pipe filter dialog at once (constructor
 * flag) or only writes the info labels. After the pipe filter dialog closes, the period and KT
 * labels are updated when that dialog reports such filters, the three count labels are read from
 * clsNavigationToolPipe, and both filter buttons go to clsNavigationToolPipe.TestForFilter.
 * isCanceled turns false only through OK.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLin
{
    public class xFrmDa11Filter : XtraForm
    {
        /// <summary>
        /// Starts true and only the OK handler clears it, so closing by Cancel or by the window's
        /// close box both leave it true.
        /// </summary>
        public bool isCanceled = true;
        /// <summary>
        /// Set in the constructor and read in Load, which fires only when the form is shown, so it
        /// is always set by then.
        /// </summary>
        private bool openPipeFilterDialog;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonFilterQuant;
        private SimpleButton butFilterObj;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup lCGroupFilter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private LabelControl labelConnectors;
        private LabelControl labelManholes;
        private LabelControl labelPipes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private LabelControl labelTime;
        private LabelControl labelKT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private SimpleButton butDelFilter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

        public xFrmDa11Filter(bool doOpenPipeFilter)
        {
            InitializeComponent(); setIcons();
            openPipeFilterDialog = doOpenPipeFilter;
        }

        public void setIcons()
        {
            // The window icon reuses the OK image, converted to an icon through a bitmap handle.
            this.Icon = Icon.FromHandle(new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("Ok_24.png", true, 24, 24)).GetHicon());
            butFilterObj.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Ok_24.png", true, 24, 24);
            butDelFilter.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Delete_24.PNG", true, 24, 24);
            simpleButtonFilterQuant.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Ok_24.png", true, 24, 24);
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("apply_24.PNG", true, 24, 24);
            simpleButtonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Apps-process-stop-icon_24.PNG", true, 24, 24);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            isCanceled = false;
            this.Close();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void simpleButtonFilterObj_Click(object sender, EventArgs e)
        {
            openPipeFilter();
        }

        /// <summary>
        /// Ruft den Kanalfilter auf
        /// </summary>
        private void openPipeFilter()
        {
            frmPipeFilterDevEx v_frm = new frmPipeFilterDevEx();
            // The dialog result is ignored: the labels and buttons below are refreshed whether
            // that dialog ended with OK or not.
            var ret = v_frm.ShowDialog();
            // hasDateFilter and hasKTFilter are read after the dialog has closed; if neither is
            // set, the period and KT labels keep their previous text.
            if (v_frm.hasDateFilter)
            {
                labelTime.Text = WeldeLin.Get().printPeriod.getTimeSpan();

            }
            if (v_frm.hasKTFilter)
            {
                // Shows the name of the entry found for the currently selected KT id.
                labelKT.Text = sytaTec.Kostentraeger._Instance.FindBasis(WeldeLin.Get().SelectedKTID).Name;
            }
            setInfotext();
            // Passes both filter buttons to TestForFilter after the filter may have changed.
            clsNavigationToolPipe.TestForFilter(butFilterObj, butDelFilter);
        }

        private void simpleButtonFilterQuant_Click(object sender, EventArgs e)
        {
            frmQuantityFilterDevEx v_frm = new frmQuantityFilterDevEx();
            // The result is discarded and setInfotext is not called, so the count labels are not
            // refreshed after the quantity filter.
            var ret = v_frm.ShowDialog();
        }

        private void xFrmDa11Filter_Load(object sender, EventArgs e)
        {
            // loeschen aller Filter bei Aufruf
            kanalModuleInterface._Instance.clearFilters(true);
            // Runs after the filters are cleared, so the buttons are checked against the emptied
            // filter.
            clsNavigationToolPipe.TestForFilter(butFilterObj, butDelFilter);
            // wenn direkt do gehandelt wird
            if (openPipeFilterDialog)
            {
                openPipeFilter();
            }
            // sonst nur infos schreiben
            else
            {
                setInfotext();
            }
        }

        /// <summary>
        /// schreiben der extrahierten Objekte
        /// </summary>
        private void setInfotext()
        {
            this.labelPipes.Text = clsNavigationToolPipe.FilteredPipesDescription;
            this.labelManholes.Text = clsNavigationToolPipe.FilteredManholesDescription;
            this.labelConnectors.Text = clsNavigationToolPipe.FilteredConnectorsDescription;
        }

        private void butDelFilter_Click(object sender, EventArgs e)
        {
            // The filter type goes back to all before the pipe filter is refreshed and reset. The
            // buttons are then put back to their designer defaults, but the info labels are not
            // rewritten.
            WeldeLin.Get().ObjectFilterType = ObjectFilterTypes.all;
            clsNavigationToolPipe.RefreshPipeFilter(true);
            clsNavigationToolPipe.ResetFilter();
            butFilterObj.Text = "Anzeigefilter prüfen";
            butFilterObj.ForeColor = Color.Black;
            butDelFilter.Enabled = false;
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
        /// Builds the layout; butDelFilter starts disabled, and the Load handler that clears
        /// filters is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelTime = new LabelControl();
            this.labelKT = new LabelControl();
            this.labelConnectors = new LabelControl();
            this.labelManholes = new LabelControl();
            this.labelPipes = new LabelControl();
            this.simpleButtonCancel = new SimpleButton();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonFilterQuant = new SimpleButton();
            this.butFilterObj = new SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lCGroupFilter = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.butDelFilter = new SimpleButton();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCGroupFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.butDelFilter);
            this.layoutControl1.Controls.Add(this.labelTime);
            this.layoutControl1.Controls.Add(this.labelKT);
            this.layoutControl1.Controls.Add(this.labelConnectors);
            this.layoutControl1.Controls.Add(this.labelManholes);
            this.layoutControl1.Controls.Add(this.labelPipes);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.simpleButtonFilterQuant);
            this.layoutControl1.Controls.Add(this.butFilterObj);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(496, 10, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(406, 255);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelTime
            // 
            this.labelTime.Location = new Point(24, 184);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new Size(46, 13);
            this.labelTime.StyleController = this.layoutControl1;
            this.labelTime.TabIndex = 12;
            this.labelTime.Text = "Zeitraum:";
            // 
            // labelKT
            // 
            this.labelKT.Location = new Point(24, 167);
            this.labelKT.Name = "labelKT";
            this.labelKT.Size = new Size(63, 13);
            this.labelKT.StyleController = this.layoutControl1;
            this.labelKT.TabIndex = 11;
            this.labelKT.Text = "Kanaltyp:";
            // 
            // labelConnectors
            // 
            this.labelConnectors.Location = new Point(24, 150);
            this.labelConnectors.Name = "labelConnectors";
            this.labelConnectors.Size = new Size(4, 13);
            this.labelConnectors.StyleController = this.layoutControl1;
            this.labelConnectors.TabIndex = 10;
            this.labelConnectors.Text = "-";
            // 
            // labelManholes
            // 
            this.labelManholes.Location = new Point(24, 133);
            this.labelManholes.Name = "labelManholes";
            this.labelManholes.Size = new Size(4, 13);
            this.labelManholes.StyleController = this.layoutControl1;
            this.labelManholes.TabIndex = 9;
            this.labelManholes.Text = "-";
            // 
            // labelPipes
            // 
            this.labelPipes.Location = new Point(24, 116);
            this.labelPipes.Name = "labelPipes";
            this.labelPipes.Size = new Size(4, 13);
            this.labelPipes.StyleController = this.layoutControl1;
            this.labelPipes.TabIndex = 8;
            this.labelPipes.Text = "-";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new Point(206, 213);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new Size(188, 22);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 7;
            this.simpleButtonCancel.Text = "Abbrechen";
            this.simpleButtonCancel.Click += new EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new Point(12, 213);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new Size(190, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 6;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonFilterQuant
            // 
            this.simpleButtonFilterQuant.Location = new Point(216, 45);
            this.simpleButtonFilterQuant.Name = "simpleButtonFilterQuant";
            this.simpleButtonFilterQuant.Size = new Size(166, 22);
            this.simpleButtonFilterQuant.StyleController = this.layoutControl1;
            this.simpleButtonFilterQuant.TabIndex = 5;
            this.simpleButtonFilterQuant.Text = "Mengenfilter";
            this.simpleButtonFilterQuant.Click += new EventHandler(this.simpleButtonFilterQuant_Click);
            // 
            // butFilterObj
            // 
            this.butFilterObj.Location = new Point(24, 45);
            this.butFilterObj.Name = "butFilterObj";
            this.butFilterObj.Size = new Size(92, 22);
            this.butFilterObj.StyleController = this.layoutControl1;
            this.butFilterObj.TabIndex = 4;
            this.butFilterObj.Text = "Anzeigefilter prüfen";
            this.butFilterObj.Click += new EventHandler(this.simpleButtonFilterObj_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lCGroupFilter,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlGroupInfo});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(406, 255);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lCGroupFilter
            // 
            this.lCGroupFilter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItem10});
            this.lCGroupFilter.Location = new Point(0, 0);
            this.lCGroupFilter.Name = "lCGroupFilter";
            this.lCGroupFilter.Size = new Size(386, 71);
            this.lCGroupFilter.Text = "Filter";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonFilterQuant;
            this.layoutControlItem2.Location = new Point(192, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(170, 26);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.butFilterObj;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(96, 26);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonOK;
            this.layoutControlItem3.Location = new Point(0, 201);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(194, 34);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonCancel;
            this.layoutControlItem4.Location = new Point(194, 201);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(192, 34);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroupInfo
            // 
            this.layoutControlGroupInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroupInfo.Location = new Point(0, 71);
            this.layoutControlGroupInfo.Name = "layoutControlGroupInfo";
            this.layoutControlGroupInfo.Size = new Size(386, 130);
            this.layoutControlGroupInfo.Text = "Info";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.labelManholes;
            this.layoutControlItem6.Location = new Point(0, 17);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(362, 17);
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.labelPipes;
            this.layoutControlItem5.Location = new Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(362, 17);
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.labelConnectors;
            this.layoutControlItem7.Location = new Point(0, 34);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(362, 17);
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.labelKT;
            this.layoutControlItem8.Location = new Point(0, 51);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(362, 17);
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.labelTime;
            this.layoutControlItem9.Location = new Point(0, 68);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new Size(362, 17);
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // butDelFilter
            // 
            this.butDelFilter.Enabled = false;
            this.butDelFilter.Location = new Point(120, 45);
            this.butDelFilter.Name = "butDelFilter";
            this.butDelFilter.Size = new Size(92, 22);
            this.butDelFilter.StyleController = this.layoutControl1;
            this.butDelFilter.TabIndex = 13;
            this.butDelFilter.Text = "Filter löschen";
            this.butDelFilter.Click += new EventHandler(this.butDelFilter_Click);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.butDelFilter;
            this.layoutControlItem10.Location = new Point(96, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new Size(96, 26);
            this.layoutControlItem10.TextSize = new Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // xFrmDa11Filter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(406, 255);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "xFrmDa11Filter";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Filter";
            this.TopMost = true;
            this.Load += new EventHandler(this.xFrmDa11Filter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCGroupFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
