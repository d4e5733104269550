/*
 * Hosts two tabs in a layout control: a 2D graphic window on the first tab and a 3D graphic
 * control on the second. The constructor stores the newest instance in a static field, which other
 * code reaches through _Instance. A tab change, made by the user or through the PerformSetMainView
 * methods, runs a handler. The handler marks the matching view active in graphicDataSource and
 * asks the project's graphic connection to redraw everything.
 */
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;
using lorlaZa;
using DevExpress.XtraTab;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using A;

namespace lorsaTra.Basis
{
    public class xctrlMainView : XtraUserControl
    {

        /// <summary>
        /// Each construction overwrites this, so it refers to the most recently created view.
        /// </summary>
        private static xctrlMainView _instance = null;

        private System.ComponentModel.IContainer components;
        private XtraTabControl xtraTabControlView;
        private XtraTabPage xtraTabPage2;
        private graphicControl3D graphicControl3D;
        private XtraTabPage xtraTabPage1;
        private xctrlGraphicWindow2D xctrlGraphicWindow2D;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItemTabControl;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        internal BarManager barManager1;

        public xctrlMainView()
        {
            InitializeComponent();
            _instance = this;
        }


        #region Properties
        public static xctrlMainView _Instance
        {
            get => _instance;
            set => _instance = value;
        }
        #endregion


        #region HelperFunction
        public xctrlGraphicWindow2D GetControlWindow2D()
        {
            return xctrlGraphicWindow2D;
        }

        /// <summary>
        /// Reaches through the 2D window control to the graphic control it holds.
        /// </summary>
        public graphicControl2D GetWindow2D()
        {
            return xctrlGraphicWindow2D.localGraphicControl2D;
        }

        public graphicControl3D GetWindow3D()
        {
            return graphicControl3D;
        }
        #endregion


        #region PerformFunction

        public void PerformSetMainView2D()
        {
            // Index 0 is the 2D tab because of the AddRange order in InitializeComponent. When the
            // index changes, the page-changed handler switches the active view.
            xtraTabControlView.SelectedTabPageIndex = 0;
        }

        public void PerformSetMainView3D()
        {
            xtraTabControlView.SelectedTabPageIndex = 1;
        }
        #endregion


        #region Events

        private void xtraTabControlView_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Any index other than 0 is treated as the 3D tab.
            if (xtraTabControlView.SelectedTabPageIndex == 0)
            {
                // Processes queued window messages before the 2D view is made active and redrawn.
                System.Windows.Forms.Application.DoEvents();
                graphicDataSource.SetCurrentActiveView2D();
                caltaBex.projectManagermentInterface._Instance.GraphicConnection.RedrawAll();
            }
            else
            {
                // The 3D clipping extents are set before the 3D view becomes active, so the redraw
                // that follows uses them.
                caltaBex.projectManagermentInterface._Instance.GraphicConnection.SetCurrentScreenExtentsForClippingMode3D();
                graphicDataSource.SetCurrentActiveView3D();
                caltaBex.projectManagermentInterface._Instance.GraphicConnection.RedrawAll();
            }
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {            
            components = new System.ComponentModel.Container();
            xtraTabControlView = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            xctrlGraphicWindow2D = new xctrlGraphicWindow2D();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            graphicControl3D = new lorlaZa.graphicControl3D();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemTabControl = new DevExpress.XtraLayout.LayoutControlItem();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)xtraTabControlView).BeginInit();
            xtraTabControlView.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemTabControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();
            // 
            // xtraTabControlView
            // 
            xtraTabControlView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            xtraTabControlView.Appearance.Font = new Font(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(137599), 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xtraTabControlView.Appearance.Options.UseFont = true;
            xtraTabControlView.AppearancePage.Header.Font = new Font(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(137599), 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xtraTabControlView.AppearancePage.Header.Options.UseFont = true;
            xtraTabControlView.AppearancePage.HeaderActive.Font = new Font(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(302024), 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xtraTabControlView.AppearancePage.HeaderActive.Options.UseFont = true;
            xtraTabControlView.Location = new System.Drawing.Point(2, 2);
            xtraTabControlView.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(644239);
            xtraTabControlView.SelectedTabPage = xtraTabPage1;
            xtraTabControlView.Size = new System.Drawing.Size(878, 534);
            xtraTabControlView.TabIndex = 0;
            xtraTabControlView.TabPages.AddRange(new XtraTabPage[] {
            xtraTabPage1,
            xtraTabPage2});
            xtraTabControlView.SelectedPageChanged += xtraTabControlView_SelectedPageChanged;
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(xctrlGraphicWindow2D);
            xtraTabPage1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(60567);
            xtraTabPage1.Size = new System.Drawing.Size(876, 495);
            xtraTabPage1.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(644276);
            // 
            // xctrlGraphicWindow2D
            // 
            xctrlGraphicWindow2D.Dock = System.Windows.Forms.DockStyle.Fill;
            xctrlGraphicWindow2D.Location = new System.Drawing.Point(0, 0);
            xctrlGraphicWindow2D.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            xctrlGraphicWindow2D.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(396534);
            xctrlGraphicWindow2D.Size = new System.Drawing.Size(1095, 619);
            xctrlGraphicWindow2D.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Controls.Add(graphicControl3D);
            xtraTabPage2.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(60652);
            xtraTabPage2.Size = new System.Drawing.Size(876, 495);
            xtraTabPage2.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(644297);
            // 
            // graphicControl3D
            // 
            graphicControl3D.Dock = System.Windows.Forms.DockStyle.Fill;
            graphicControl3D.Location = new System.Drawing.Point(0, 0);
            graphicControl3D.Margin = new System.Windows.Forms.Padding(5);
            graphicControl3D.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(538012);
            graphicControl3D.Size = new System.Drawing.Size(1095, 619);
            graphicControl3D.TabIndex = 0;
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(xtraTabControlView);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(356);
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(226, -941, 250, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(882, 538);
            layoutControl1.TabIndex = 1;
            layoutControl1.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(356);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(2604);
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItemTabControl });
            layoutControlGroup1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(977);
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(882, 538);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemTabControl
            // 
            layoutControlItemTabControl.Control = xtraTabControlView;
            layoutControlItemTabControl.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(644318);
            layoutControlItemTabControl.Location = new System.Drawing.Point(0, 0);
            layoutControlItemTabControl.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(644318);
            layoutControlItemTabControl.Size = new System.Drawing.Size(882, 538);
            layoutControlItemTabControl.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemTabControl.TextVisible = false;
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(882, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 538);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(882, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 538);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(882, 0);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 538);
            // 
            // xctrlMainView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(390112);
            Size = new System.Drawing.Size(882, 538);
            ((System.ComponentModel.ISupportInitialize)xtraTabControlView).EndInit();
            xtraTabControlView.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemTabControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
