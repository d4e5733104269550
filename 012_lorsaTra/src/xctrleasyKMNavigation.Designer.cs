namespace lorsaTra
{
    partial class xctrleasyKMNavigation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrleasyKMNavigation));
            this.navBarGroupUnionPit = new DevExpress.XtraNavBar.NavBarGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.accordionControlKMNavigation = new garvotorAccordionControl();
            this.acgSchacht = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceSchachtToolbar = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceSchacht = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acgHaltung = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceHaltungToolbar = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceHaltung = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acgAnschlüsse = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceConnectorToolbar = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceAnschlüsse = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acgDoppelgräben = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceDoppelgräben = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acgMehrfachgraben = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceMehrfachgräben = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acgAufbruchflächen = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceAufbruchflächen = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acgLängsschnitte = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceLängsschnitte = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acgSichtbarkeit = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceSichtbarkeit = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControlKMNavigation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarGroupUnionPit
            // 
            this.navBarGroupUnionPit.Appearance.Font = new System.Drawing.Font(StringTable.GetString(137599), 12F, System.Drawing.FontStyle.Bold);
            this.navBarGroupUnionPit.Appearance.Options.UseFont = true;
            this.navBarGroupUnionPit.Caption = StringTable.GetString(338726);
            this.navBarGroupUnionPit.Expanded = true;
            this.navBarGroupUnionPit.Name = StringTable.GetString(338751);
            this.navBarGroupUnionPit.NavigationPaneVisible = false;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.accordionControlKMNavigation);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.layoutControl1.Name = StringTable.GetString(356);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(494, 952);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringTable.GetString(356);
            // 
            // accordionControlKMNavigation
            // 
            this.accordionControlKMNavigation.AnimationType = DevExpress.XtraBars.Navigation.AnimationType.None;
            this.accordionControlKMNavigation.DistanceBetweenRootGroups = 0;
            this.accordionControlKMNavigation.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acgSchacht,
            this.acgHaltung,
            this.acgAnschlüsse,
            this.acgDoppelgräben,
            this.acgMehrfachgraben,
            this.acgAufbruchflächen,
            this.acgLängsschnitte,
            this.acgSichtbarkeit});
            this.accordionControlKMNavigation.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Multiple;
            this.accordionControlKMNavigation.GroupHeight = 1;
            this.accordionControlKMNavigation.ItemHeight = 1;
            this.accordionControlKMNavigation.Location = new System.Drawing.Point(5, 6);
            this.accordionControlKMNavigation.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.accordionControlKMNavigation.Name = StringTable.GetString(338790);
            this.accordionControlKMNavigation.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
            this.accordionControlKMNavigation.Size = new System.Drawing.Size(484, 940);
            this.accordionControlKMNavigation.StyleController = this.layoutControl1;
            this.accordionControlKMNavigation.TabIndex = 4;
            this.accordionControlKMNavigation.ElementClick += new DevExpress.XtraBars.Navigation.ElementClickEventHandler(this.accordionControlKMNavigation_ElementClick);
            // 
            // acgSchacht
            // 
            this.acgSchacht.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceSchachtToolbar,
            this.aceSchacht});
            this.acgSchacht.Expanded = true;
            this.acgSchacht.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(StringTable.GetString(338847))));
            this.acgSchacht.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.acgSchacht.Name = StringTable.GetString(338912);
            this.acgSchacht.Text = StringTable.GetString(338557);
            // 
            // aceSchachtToolbar
            // 
            this.aceSchachtToolbar.Expanded = true;
            this.aceSchachtToolbar.HeaderVisible = false;
            this.aceSchachtToolbar.Name = StringTable.GetString(338933);
            this.aceSchachtToolbar.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // aceSchacht
            // 
            this.aceSchacht.Expanded = true;
            this.aceSchacht.HeaderVisible = false;
            this.aceSchacht.Name = StringTable.GetString(338968);
            this.aceSchacht.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceSchacht.Text = StringTable.GetString(338989);
            // 
            // acgHaltung
            // 
            this.acgHaltung.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceHaltungToolbar,
            this.aceHaltung});
            this.acgHaltung.Expanded = true;
            this.acgHaltung.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(StringTable.GetString(339006))));
            this.acgHaltung.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.acgHaltung.Name = StringTable.GetString(339071);
            this.acgHaltung.Text = StringTable.GetString(338620);
            // 
            // aceHaltungToolbar
            // 
            this.aceHaltungToolbar.Expanded = true;
            this.aceHaltungToolbar.HeaderVisible = false;
            this.aceHaltungToolbar.Name = StringTable.GetString(339092);
            this.aceHaltungToolbar.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceHaltungToolbar.Text = StringTable.GetString(338989);
            // 
            // aceHaltung
            // 
            this.aceHaltung.Expanded = true;
            this.aceHaltung.HeaderVisible = false;
            this.aceHaltung.Name = StringTable.GetString(339127);
            this.aceHaltung.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceHaltung.Text = StringTable.GetString(339148);
            // 
            // acgAnschlüsse
            // 
            this.acgAnschlüsse.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceConnectorToolbar,
            this.aceAnschlüsse});
            this.acgAnschlüsse.Expanded = true;
            this.acgAnschlüsse.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(StringTable.GetString(339165))));
            this.acgAnschlüsse.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.acgAnschlüsse.Name = StringTable.GetString(339236);
            this.acgAnschlüsse.Text = StringTable.GetString(338574);
            // 
            // aceConnectorToolbar
            // 
            this.aceConnectorToolbar.Expanded = true;
            this.aceConnectorToolbar.HeaderVisible = false;
            this.aceConnectorToolbar.Name = StringTable.GetString(339263);
            this.aceConnectorToolbar.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceConnectorToolbar.Text = StringTable.GetString(338989);
            // 
            // aceAnschlüsse
            // 
            this.aceAnschlüsse.Expanded = true;
            this.aceAnschlüsse.HeaderVisible = false;
            this.aceAnschlüsse.Name = StringTable.GetString(339302);
            this.aceAnschlüsse.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceAnschlüsse.Text = StringTable.GetString(207249);
            // 
            // acgDoppelgräben
            // 
            this.acgDoppelgräben.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceDoppelgräben});
            this.acgDoppelgräben.Expanded = true;
            this.acgDoppelgräben.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(StringTable.GetString(339329))));
            this.acgDoppelgräben.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.acgDoppelgräben.Name = StringTable.GetString(339404);
            this.acgDoppelgräben.Text = StringTable.GetString(338595);
            // 
            // aceDoppelgräben
            // 
            this.aceDoppelgräben.Expanded = true;
            this.aceDoppelgräben.HeaderVisible = false;
            this.aceDoppelgräben.Name = StringTable.GetString(339435);
            this.aceDoppelgräben.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceDoppelgräben.Text = StringTable.GetString(207134);
            // 
            // acgMehrfachgraben
            // 
            this.acgMehrfachgraben.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceMehrfachgräben});
            this.acgMehrfachgraben.Expanded = true;
            this.acgMehrfachgraben.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(StringTable.GetString(339466))));
            this.acgMehrfachgraben.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.acgMehrfachgraben.Name = StringTable.GetString(339545);
            this.acgMehrfachgraben.Text = StringTable.GetString(338697);
            // 
            // aceMehrfachgräben
            // 
            this.aceMehrfachgräben.Expanded = true;
            this.aceMehrfachgräben.HeaderVisible = false;
            this.aceMehrfachgräben.Name = StringTable.GetString(339580);
            this.aceMehrfachgräben.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceMehrfachgräben.Text = StringTable.GetString(339615);
            // 
            // acgAufbruchflächen
            // 
            this.acgAufbruchflächen.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceAufbruchflächen});
            this.acgAufbruchflächen.Expanded = true;
            this.acgAufbruchflächen.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(StringTable.GetString(339632))));
            this.acgAufbruchflächen.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.acgAufbruchflächen.Name = StringTable.GetString(339713);
            this.acgAufbruchflächen.Text = StringTable.GetString(338639);
            // 
            // aceAufbruchflächen
            // 
            this.aceAufbruchflächen.Expanded = true;
            this.aceAufbruchflächen.HeaderVisible = false;
            this.aceAufbruchflächen.Name = StringTable.GetString(339750);
            this.aceAufbruchflächen.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceAufbruchflächen.Text = StringTable.GetString(339787);
            // 
            // acgLängsschnitte
            // 
            this.acgLängsschnitte.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceLängsschnitte});
            this.acgLängsschnitte.Expanded = true;
            this.acgLängsschnitte.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(StringTable.GetString(339804))));
            this.acgLängsschnitte.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.acgLängsschnitte.Name = StringTable.GetString(339881);
            this.acgLängsschnitte.Text = StringTable.GetString(338670);
            // 
            // aceLängsschnitte
            // 
            this.aceLängsschnitte.Expanded = true;
            this.aceLängsschnitte.HeaderVisible = false;
            this.aceLängsschnitte.Name = StringTable.GetString(339914);
            this.aceLängsschnitte.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceLängsschnitte.Text = StringTable.GetString(339947);
            // 
            // acgSichtbarkeit
            // 
            this.acgSichtbarkeit.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceSichtbarkeit});
            this.acgSichtbarkeit.Expanded = true;
            this.acgSichtbarkeit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(StringTable.GetString(339964))));
            this.acgSichtbarkeit.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.acgSichtbarkeit.Name = StringTable.GetString(340039);
            this.acgSichtbarkeit.Text = StringTable.GetString(340070);
            // 
            // aceSichtbarkeit
            // 
            this.aceSichtbarkeit.Expanded = true;
            this.aceSichtbarkeit.HeaderVisible = false;
            this.aceSichtbarkeit.Name = StringTable.GetString(340101);
            this.aceSichtbarkeit.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceSichtbarkeit.Text = StringTable.GetString(340132);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = StringTable.GetString(2604);
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(494, 952);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.accordionControlKMNavigation;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = StringTable.GetString(986);
            this.layoutControlItem1.Size = new System.Drawing.Size(494, 952);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrleasyKMNavigation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.Name = StringTable.GetString(340149);
            this.Size = new System.Drawing.Size(494, 952);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControlKMNavigation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraNavBar.NavBarGroup navBarGroupUnionPit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private garvotorAccordionControl accordionControlKMNavigation;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acgSchacht;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceSchacht;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acgHaltung;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceHaltung;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acgAnschlüsse;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceAnschlüsse;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acgDoppelgräben;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceDoppelgräben;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acgMehrfachgraben;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceMehrfachgräben;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acgAufbruchflächen;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceAufbruchflächen;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acgLängsschnitte;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceLängsschnitte;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceSchachtToolbar;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceHaltungToolbar;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceConnectorToolbar;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acgSichtbarkeit;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceSichtbarkeit;
    }
}
