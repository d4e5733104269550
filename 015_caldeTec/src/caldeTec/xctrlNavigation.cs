/*
 * Hosts a navigation pane with four groups, Punkte, Variablen, Flaechen and Segmente, each backed
 * by its own control container. When the active group changes, the handler swaps the main form's
 * ribbon: it removes the last added ribbon key, merges in the ribbon of the matching xRibbon
 * field, and redraws that section's selected object through Graphic. setActiveGroup lets callers
 * re-run this switch on demand.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using System.Drawing;
using System.Windows.Forms;
using caldeTec.Properties;

namespace caldeTec
{
    public class xctrlNavigation : XtraUserControl
    {
        #region Private-Members

        private System.ComponentModel.IContainer components;


        #endregion

        #region Public-Members

        public NavBarGroupControlContainer controlContainerPunkte;
        public NavBarGroupControlContainer controlContainerVariablen;
        public NavBarGroupControlContainer controlContainerFlaechen;
        public NavBarGroupControlContainer controlContainerSegmente;
        public NavBarGroup navBarGroupPunkte;
        public NavBarGroup navBarGroupVariablen;
        public NavBarGroup navBarGroupFlaechen;
        public NavBarGroup navBarGroupSegmente;
        public garvotorNavbar navBarControlMain;

        /// <summary>
        /// One ribbon per group; the handler merges their _ribbonControl into the main form's
        /// ribbon when the group is activated.
        /// </summary>
        public xRibbonFlaechen flaechenRibbon = new xRibbonFlaechen();
        public xRibbonPunkte punkteRibbon = new xRibbonPunkte();
        public xRibbonVariablen variablenRibbon = new xRibbonVariablen();
        public xRibbonSegmente segmenteRibbon = new xRibbonSegmente();
        #endregion

        public xctrlNavigation()
        {
            InitializeComponent();
        }


        public void setActiveGroup(NavBarGroup group)
        {
            this.navBarControlMain.BeginUpdate();

            // Clearing first makes the next assignment a real change even when group is already
            // active, so the handler runs again; the null step itself is ignored by the handler's
            // early return.
            this.navBarControlMain.ActiveGroup = null;
            this.navBarControlMain.ActiveGroup = group;

            this.navBarControlMain.EndUpdate();
        }

        private void navBarControlMain_ActiveGroupChanged(object sender, NavBarGroupEventArgs e)
        {
            // The null group comes from setActiveGroup's clearing step; returning here keeps the
            // current ribbon untouched.
            if (e.Group == null)
                return;

            // Runs before the group is matched, so a group matching none of the four branches
            // still loses the previously added ribbon key.
            MainForm._Instance._RibbonManagement.RemoveLastAddedRibbonKey();
            if (e.Group == this.navBarGroupPunkte)
            {
                MainForm._Instance._RibbonManagement.AddFromAnotherRibbon(Resources.Punkte, this.punkteRibbon._ribbonControl, 0, 0);
                Graphic._Instance.drawSelectedObject(MainForm._Instance._ctrlPunkte._SelectedPunkt);
            }
            else if (e.Group == this.navBarGroupFlaechen)
            {
                MainForm._Instance._RibbonManagement.AddFromAnotherRibbon(Resources.Flaechen, this.flaechenRibbon._ribbonControl, 0, 0);
                Graphic._Instance.drawSelectedObject(MainForm._Instance._ctrlFlaechen._SelectedFlaeche);
            }
            else if (e.Group == this.navBarGroupVariablen)
            {
                MainForm._Instance._RibbonManagement.AddFromAnotherRibbon(Resources.Variablen, this.variablenRibbon._ribbonControl, 0, 0);
                Graphic._Instance.drawSelectedObject(MainForm._Instance._ctrlVariablen._SelectedVariable);
            }
            else if (e.Group == this.navBarGroupSegmente)
            {
                MainForm._Instance._RibbonManagement.AddFromAnotherRibbon(Resources.Segmente, this.segmenteRibbon._ribbonControl, 0, 0);
                Graphic._Instance.drawSelectedObject(MainForm._Instance._ctrlSegmente._SelectedSegment);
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

        /// <summary>
        /// ActiveGroup is set to Punkte before ActiveGroupChanged is subscribed, so building the
        /// control does not run the ribbon-switching handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControlMain = new caldeTec.garvotorNavbar();
            this.navBarGroupPunkte = new DevExpress.XtraNavBar.NavBarGroup();
            this.controlContainerPunkte = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.controlContainerVariablen = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.controlContainerFlaechen = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.controlContainerSegmente = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupVariablen = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupFlaechen = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupSegmente = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControlMain)).BeginInit();
            this.navBarControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarControlMain
            // 
            this.navBarControlMain.ActiveGroup = this.navBarGroupPunkte;
            this.navBarControlMain.Appearance.NavigationPaneHeader.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.navBarControlMain.Appearance.NavigationPaneHeader.Options.UseFont = true;
            this.navBarControlMain.Controls.Add(this.controlContainerVariablen);
            this.navBarControlMain.Controls.Add(this.controlContainerFlaechen);
            this.navBarControlMain.Controls.Add(this.controlContainerSegmente);
            this.navBarControlMain.Controls.Add(this.controlContainerPunkte);
            this.navBarControlMain.Dock = DockStyle.Fill;
            this.navBarControlMain.Groups.AddRange(new NavBarGroup[] {
            this.navBarGroupPunkte,
            this.navBarGroupVariablen,
            this.navBarGroupFlaechen,
            this.navBarGroupSegmente});
            this.navBarControlMain.Location = new Point(0, 0);
            this.navBarControlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.navBarControlMain.Name = "navBarControlMain";
            this.navBarControlMain.OptionsNavPane.ExpandedWidth = 369;
            this.navBarControlMain.OptionsNavPane.ShowExpandButton = false;
            this.navBarControlMain.OptionsNavPane.ShowOverflowButton = false;
            this.navBarControlMain.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControlMain.Size = new Size(369, 630);
            this.navBarControlMain.TabIndex = 0;
            this.navBarControlMain.Text = "navBarControlMain";
            this.navBarControlMain.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            this.navBarControlMain.ActiveGroupChanged += this.navBarControlMain_ActiveGroupChanged;
            // 
            // navBarGroupPunkte
            // 
            this.navBarGroupPunkte.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.navBarGroupPunkte.Appearance.Options.UseFont = true;
            this.navBarGroupPunkte.Caption = Resources.Punkte;
            this.navBarGroupPunkte.ControlContainer = this.controlContainerPunkte;
            this.navBarGroupPunkte.Expanded = true;
            this.navBarGroupPunkte.GroupClientHeight = 100;
            this.navBarGroupPunkte.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupPunkte.Name = "navBarGroupPunkte";
            this.navBarGroupPunkte.NavigationPaneVisible = false;
            // 
            // controlContainerPunkte
            // 
            this.controlContainerPunkte.Name = "controlContainerPunkte";
            this.controlContainerPunkte.Size = new Size(316, 410);
            this.controlContainerPunkte.TabIndex = 3;
            // 
            // controlContainerVariablen
            // 
            this.controlContainerVariablen.Name = "controlContainerVariablen";
            this.controlContainerVariablen.Size = new Size(316, 410);
            this.controlContainerVariablen.TabIndex = 0;
            // 
            // controlContainerFlaechen
            // 
            this.controlContainerFlaechen.Name = "controlContainerFlaechen";
            this.controlContainerFlaechen.Size = new Size(316, 412);
            this.controlContainerFlaechen.TabIndex = 1;
            // 
            // controlContainerSegmente
            // 
            this.controlContainerSegmente.Name = "controlContainerSegmente";
            this.controlContainerSegmente.Size = new Size(316, 412);
            this.controlContainerSegmente.TabIndex = 2;
            // 
            // navBarGroupVariablen
            // 
            this.navBarGroupVariablen.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.navBarGroupVariablen.Appearance.Options.UseFont = true;
            this.navBarGroupVariablen.Caption = Resources.Variablen;
            this.navBarGroupVariablen.ControlContainer = this.controlContainerVariablen;
            this.navBarGroupVariablen.GroupClientHeight = 100;
            this.navBarGroupVariablen.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupVariablen.Name = "navBarGroupVariablen";
            // 
            // navBarGroupFlaechen
            // 
            this.navBarGroupFlaechen.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.navBarGroupFlaechen.Appearance.Options.UseFont = true;
            this.navBarGroupFlaechen.Caption = Resources.Flaechen;
            this.navBarGroupFlaechen.ControlContainer = this.controlContainerFlaechen;
            this.navBarGroupFlaechen.GroupClientHeight = 100;
            this.navBarGroupFlaechen.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupFlaechen.Name = "navBarGroupFlaechen";
            // 
            // navBarGroupSegmente
            // 
            this.navBarGroupSegmente.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.navBarGroupSegmente.Appearance.Options.UseFont = true;
            this.navBarGroupSegmente.Caption = Resources.Segmente;
            this.navBarGroupSegmente.ControlContainer = this.controlContainerSegmente;
            this.navBarGroupSegmente.GroupClientHeight = 100;
            this.navBarGroupSegmente.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupSegmente.Name = "navBarGroupSegmente";
            // 
            // xctrlNavigation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.navBarControlMain);
            this.Name = "xctrlNavigation";
            this.Size = new Size(316, 558);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControlMain)).EndInit();
            this.navBarControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
