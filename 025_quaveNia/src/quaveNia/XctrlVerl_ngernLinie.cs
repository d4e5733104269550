/*
 * Provides a DevExpress user control for editing one profile point construction of type
 * Verlängern_bis_Linie. The construction has four horizon/point combo pairs and a distance
 * (Abstand) combo. An XctrlEditPoint must be assigned through PointControl before the Load event,
 * because Load attaches the buttons and point combos to that control's handlers. Choosing a
 * horizon sends the horizon/point pair to pointControl. setConstructionVisibilityAndDatasource
 * fills the lists from the dynamicCrossProfile singleton and, for an existing construction of this
 * type, shows its stored values. checkForValidInput marks empty fields, and
 * changeConstructionValues writes the point texts and distance back into a construction.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace quaveNia {
    /// <summary>
    /// Implemented as an IProfileConstructionControl, so its public methods are called from outside
    /// in a fixed order: fill the lists, validate, then write back.
    /// </summary>
    public class XctrlVerlängernLinie : DevExpress.XtraEditors.XtraUserControl, IProfileConstructionControl {
        /// <summary>
        /// Stays null until PointControl is set. Load checks it for null, but
        /// setConstructionVisibilityAndDatasource, changeConstructionValues and the horizon
        /// handlers use it without a check.
        /// </summary>
        private XctrlEditPoint pointControl;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        /// <summary>
        /// Horizon combo N is paired with point combo N (comboBoxEditVerlängernLiniePunktN).
        /// Selecting a horizon hands both combos of the pair to pointControl.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerlängernLinieHorizontPunkt1;
        /// <summary>
        /// Horizon picker for pair 1. By contrast, simpleButtonVerlängernLinieHorizontPunkt2, 3 and
        /// 4 are point pickers, as the Load wiring and setBezugsText show.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton simpleButtonVerlängernLinieHorizontPunkt1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupVerlängernLinie;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerlängernLiniePunkt1;
        public DevExpress.XtraEditors.SimpleButton simpleButtonVerlängernLiniePunkt1;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerlängernLiniePunkt4;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerlängernLinieHorizontPunkt4;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerlängernLiniePunkt3;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItemGrabenPunkt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        public DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Point picker for pair 2, despite the name: Load wires it to
        /// simpleButtonBezugspunkt_Click and setBezugsText writes into point combo 2.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton simpleButtonVerlängernLinieHorizontPunkt2;
        public DevExpress.XtraEditors.SimpleButton simpleButtonVerlängernLinieHorizontPunkt3;
        /// <summary>
        /// Horizon picker for pair 3; getHorizontComboBox maps it to horizon combo 3.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton simpleButtonVerlängernLinieHorizontHorizont3;
        /// <summary>
        /// Horizon picker for pair 2; getHorizontComboBox maps it to horizon combo 2.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton simpleButtonVerlängernLinieHorizontHorizontPunkt2;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerlängernLinieHorizontPunkt2;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerlängernLinieHorizontPunkt3;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerlängernLiniePunkt2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerlängernLinieAbstand;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        public DevExpress.XtraEditors.SimpleButton simpleButtonVerlängernLinieHorizontHorizont4;
        public DevExpress.XtraEditors.SimpleButton simpleButtonVerlängernLinieHorizontPunkt4;

        /// <summary>
        /// InitializeComponent must run before setImages, because setImages writes into the buttons
        /// and group it creates. pointControl is still null at this point.
        /// </summary>
        public XctrlVerlängernLinie() {
            InitializeComponent();
            setImages();
        }

        public XctrlEditPoint PointControl {
            get { return pointControl; }
            set { pointControl = value; }
        }

        /// <summary>
        /// Attached only in Load, not by the designer, so it fires only if pointControl was set
        /// before Load. It passes pair 1 to pointControl.setPointsComboboxFromHorizonCombobox.
        /// </summary>
        private void comboBoxEditVerlängernLinieHorizontPunkt1_SelectedIndexChanged(object sender, EventArgs e) {
            this.pointControl.setPointsComboboxFromHorizonCombobox(comboBoxEditVerlängernLinieHorizontPunkt1, comboBoxEditVerlängernLiniePunkt1);
        }

        private void comboBoxEditVerlängernLinieHorizontPunkt2_SelectedIndexChanged(object sender, EventArgs e) {
            this.pointControl.setPointsComboboxFromHorizonCombobox(comboBoxEditVerlängernLinieHorizontPunkt2, comboBoxEditVerlängernLiniePunkt2);
        }

        private void comboBoxEditVerlängernLinieHorizontPunkt3_SelectedIndexChanged(object sender, EventArgs e) {
            this.pointControl.setPointsComboboxFromHorizonCombobox(comboBoxEditVerlängernLinieHorizontPunkt3, comboBoxEditVerlängernLiniePunkt3);
        }

        private void comboBoxEditVerlängernLinieHorizontPunkt4_SelectedIndexChanged(object sender, EventArgs e) {
            this.pointControl.setPointsComboboxFromHorizonCombobox(comboBoxEditVerlängernLinieHorizontPunkt4, comboBoxEditVerlängernLiniePunkt4);
        }

        /// <summary>
        /// Gives the four horizon pickers horizon1.png and the four point pickers point1.png, each
        /// at 24x24. The group caption gets LineStart_48px.png at 48x48. All images come from the
        /// image management singleton under Constants.profileResourcePath.
        /// </summary>
        public void setImages() {
            simpleButtonVerlängernLinieHorizontPunkt1.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Constants.profileResourcePath + "horizon1.png", true, 24, 24);
            simpleButtonVerlängernLinieHorizontHorizontPunkt2.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Constants.profileResourcePath + "horizon1.png", true, 24, 24);
            simpleButtonVerlängernLinieHorizontHorizont3.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Constants.profileResourcePath + "horizon1.png", true, 24, 24);
            simpleButtonVerlängernLinieHorizontHorizont4.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Constants.profileResourcePath + "horizon1.png", true, 24, 24);

            this.simpleButtonVerlängernLiniePunkt1.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Constants.profileResourcePath + "point1.png", true, 24, 24);
            this.simpleButtonVerlängernLinieHorizontPunkt2.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Constants.profileResourcePath + "point1.png", true, 24, 24);
            this.simpleButtonVerlängernLinieHorizontPunkt3.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Constants.profileResourcePath + "point1.png", true, 24, 24);
            this.simpleButtonVerlängernLinieHorizontPunkt4.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Constants.profileResourcePath + "point1.png", true, 24, 24);
            this.layoutControlGroupVerlängernLinie.CaptionImage = garvotor_Imagemanagement.Management._Instance.GetImage(Constants.profileResourcePath + "LineStart_48px.png", true, 48, 48);
        }

        /// <summary>
        /// Must be called after PointControl is set. It first disables pointControl.cb_Seite,
        /// because this construction does not use that field.
        /// </summary>
        public void setConstructionVisibilityAndDatasource() {
            pointControl.cb_Seite.Enabled = false;

            // Each horizon combo is cleared, given an empty string at index 0, and then given
            // every active horizon in the order of _ListOfSortedActiveHorizons.
            comboBoxEditVerlängernLinieHorizontPunkt1.Properties.Items.Clear();
            comboBoxEditVerlängernLinieHorizontPunkt1.Properties.Items.Add("");
            foreach (TallaZo.GARVOTOR_Horizon ds in TallaZo.dynamicCrossProfile._Instance._ListOfSortedActiveHorizons) {
                int id = comboBoxEditVerlängernLinieHorizontPunkt1.Properties.Items.Add(ds);
            }

            comboBoxEditVerlängernLinieHorizontPunkt2.Properties.Items.Clear();
            comboBoxEditVerlängernLinieHorizontPunkt2.Properties.Items.Add("");
            foreach (TallaZo.GARVOTOR_Horizon ds in TallaZo.dynamicCrossProfile._Instance._ListOfSortedActiveHorizons) {
                int id = comboBoxEditVerlängernLinieHorizontPunkt2.Properties.Items.Add(ds);
            }

            comboBoxEditVerlängernLinieHorizontPunkt3.Properties.Items.Clear();
            comboBoxEditVerlängernLinieHorizontPunkt3.Properties.Items.Add("");
            foreach (TallaZo.GARVOTOR_Horizon ds in TallaZo.dynamicCrossProfile._Instance._ListOfSortedActiveHorizons) {
                comboBoxEditVerlängernLinieHorizontPunkt3.Properties.Items.Add(ds);
            }

            comboBoxEditVerlängernLinieHorizontPunkt4.Properties.Items.Clear();
            comboBoxEditVerlängernLinieHorizontPunkt4.Properties.Items.Add("");
            foreach (TallaZo.GARVOTOR_Horizon ds in TallaZo.dynamicCrossProfile._Instance._ListOfSortedActiveHorizons) {
                int id = this.comboBoxEditVerlängernLinieHorizontPunkt4.Properties.Items.Add(ds);
            }

            // The horizon combos are cleared and filled again with the same shape, so these items
            // are what remain. With three active horizons, each combo ends with four items: "" at
            // index 0 and the horizons at indexes 1 to 3.
            this.comboBoxEditVerlängernLinieHorizontPunkt1.Properties.Items.Clear();
            int id1 = this.comboBoxEditVerlängernLinieHorizontPunkt1.Properties.Items.Add("");
            this.comboBoxEditVerlängernLinieHorizontPunkt1.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._ListOfSortedActiveHorizons.ToArray());

            this.comboBoxEditVerlängernLinieHorizontPunkt2.Properties.Items.Clear();
            int id2 = this.comboBoxEditVerlängernLinieHorizontPunkt2.Properties.Items.Add("");
            this.comboBoxEditVerlängernLinieHorizontPunkt2.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._ListOfSortedActiveHorizons.ToArray());

            this.comboBoxEditVerlängernLinieHorizontPunkt3.Properties.Items.Clear();
            int id3 = this.comboBoxEditVerlängernLinieHorizontPunkt3.Properties.Items.Add("");
            this.comboBoxEditVerlängernLinieHorizontPunkt3.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._ListOfSortedActiveHorizons.ToArray());

            this.comboBoxEditVerlängernLinieHorizontPunkt4.Properties.Items.Clear();
            int id4 = this.comboBoxEditVerlängernLinieHorizontPunkt4.Properties.Items.Add("");
            this.comboBoxEditVerlängernLinieHorizontPunkt4.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._ListOfSortedActiveHorizons.ToArray());

            // The distance combo gets the profile's variable list with no leading blank. This list
            // remains only when no stored construction of this type is loaded below.
            this.comboBoxEditVerlängernLinieAbstand.Properties.Items.Clear();
            this.comboBoxEditVerlängernLinieAbstand.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._ListOfVariables);

            // Loads stored values only when pointControl has a current construction of type
            // Verlängern_bis_Linie. Otherwise the point combos keep whatever text they already
            // had.
            if (pointControl.currentConstruction != null) {
                if (pointControl.currentConstruction._ConstructionType == TallaZo.GARVOTOR_profilePointConstrType.Verlängern_bis_Linie) {
                    string bezugsPunkt1 = "";
                    string bezugsPunkt2 = "";
                    string bezugsPunkt3 = "";
                    string bezugsPunkt4 = "";
                    string abstand = "";

                    // The five out strings are copied into the combos as text. The horizon combos
                    // are not set from the stored construction.
                    bool valid = pointControl.currentConstruction.getElongationToLineConstruction(out bezugsPunkt1, out bezugsPunkt2, out bezugsPunkt3, out bezugsPunkt4, out abstand);
                    this.comboBoxEditVerlängernLiniePunkt1.Text = bezugsPunkt1;
                    this.comboBoxEditVerlängernLiniePunkt2.Text = bezugsPunkt2;
                    this.comboBoxEditVerlängernLiniePunkt3.Text = bezugsPunkt3;
                    this.comboBoxEditVerlängernLiniePunkt4.Text = bezugsPunkt4;

                    // Replaces the variable list with just two items so the stored distance can be
                    // selected. For a stored abstand "x", the items become ["", "x"] and index 1
                    // shows "x".
                    this.comboBoxEditVerlängernLinieAbstand.Properties.Items.Clear();
                    this.comboBoxEditVerlängernLinieAbstand.Properties.Items.Add("");
                    int id = this.comboBoxEditVerlängernLinieAbstand.Properties.Items.Add(abstand);
                    this.comboBoxEditVerlängernLinieAbstand.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// Only the four horizon combos and the distance combo are checked; the point combos are
        /// not. A text that is empty after Trim gets a fixed message key on the provider. Fields
        /// that are filled are not cleared here.
        /// </summary>
        public void checkForValidInput(DXErrorProvider provider) {
            if (comboBoxEditVerlängernLinieHorizontPunkt1.Text.Trim() == "") { provider.SetError(comboBoxEditVerlängernLinieHorizontPunkt1, "!!H_L1Il!!"); }
            if (comboBoxEditVerlängernLinieHorizontPunkt2.Text.Trim() == "") { provider.SetError(comboBoxEditVerlängernLinieHorizontPunkt2, "!!H_L2!!"); }
            if (comboBoxEditVerlängernLinieHorizontPunkt3.Text.Trim() == "") { provider.SetError(comboBoxEditVerlängernLinieHorizontPunkt3, "!!H_L3!!"); }
            if (comboBoxEditVerlängernLinieHorizontPunkt4.Text.Trim() == "") { provider.SetError(comboBoxEditVerlängernLinieHorizontPunkt4, "!!H_L4!!"); }
            if (comboBoxEditVerlängernLinieAbstand.Text.Trim() == "") { provider.SetError(comboBoxEditVerlängernLinieAbstand, "!!H_L5!!"); }
        }

        /// <summary>
        /// Passes pointControl._ProfilePoint, the four point texts and the distance text to
        /// setElongationToLineConstruction. The horizon selections are not passed.
        /// </summary>
        public void changeConstructionValues(TallaZo.GARVOTOR_ProfileConstruction construction) {
            bool valid = construction.setElongationToLineConstruction(pointControl._ProfilePoint,
                                                                      comboBoxEditVerlängernLiniePunkt1.Text,
                                                                      comboBoxEditVerlängernLiniePunkt2.Text,
                                                                      comboBoxEditVerlängernLiniePunkt3.Text,
                                                                      comboBoxEditVerlängernLiniePunkt4.Text,
                                                                      comboBoxEditVerlängernLinieAbstand.Text);
        }


        /// <summary>
        /// Attached to Load in InitializeComponent. If pointControl is still null when Load fires,
        /// no button or combo handlers are attached, and clicks and selections in this control do
        /// nothing.
        /// </summary>
        private void XctrlPolarschnitt_Load(object sender, EventArgs e) {
            if (pointControl != null) {
                // The four horizon pickers share pointControl.simpleButtonSelectHorizon_Click.
                // That handler receives the button as sender, and getHorizontComboBox turns it
                // into a combo.
                simpleButtonVerlängernLinieHorizontPunkt1.Click += new System.EventHandler(pointControl.simpleButtonSelectHorizon_Click);
                simpleButtonVerlängernLinieHorizontHorizontPunkt2.Click += new System.EventHandler(pointControl.simpleButtonSelectHorizon_Click);
                simpleButtonVerlängernLinieHorizontHorizont3.Click += new System.EventHandler(pointControl.simpleButtonSelectHorizon_Click);
                simpleButtonVerlängernLinieHorizontHorizont4.Click += new System.EventHandler(pointControl.simpleButtonSelectHorizon_Click);

                // The four point pickers share pointControl.simpleButtonBezugspunkt_Click.
                // setBezugsText can map the sending button back to its point combo.
                this.simpleButtonVerlängernLiniePunkt1.Click += new System.EventHandler(pointControl.simpleButtonBezugspunkt_Click);
                this.simpleButtonVerlängernLinieHorizontPunkt2.Click += new System.EventHandler(pointControl.simpleButtonBezugspunkt_Click);
                this.simpleButtonVerlängernLinieHorizontPunkt3.Click += new System.EventHandler(pointControl.simpleButtonBezugspunkt_Click);
                this.simpleButtonVerlängernLinieHorizontPunkt4.Click += new System.EventHandler(pointControl.simpleButtonBezugspunkt_Click);

                // All four point combos report selection changes to the same handler on
                // pointControl.
                comboBoxEditVerlängernLiniePunkt1.SelectedIndexChanged += new System.EventHandler(pointControl.comboBoxEditPunkt_SelectedIndexChanged);
                comboBoxEditVerlängernLiniePunkt2.SelectedIndexChanged += new System.EventHandler(pointControl.comboBoxEditPunkt_SelectedIndexChanged);
                comboBoxEditVerlängernLiniePunkt3.SelectedIndexChanged += new System.EventHandler(pointControl.comboBoxEditPunkt_SelectedIndexChanged);
                comboBoxEditVerlängernLiniePunkt4.SelectedIndexChanged += new System.EventHandler(pointControl.comboBoxEditPunkt_SelectedIndexChanged);

                // Horizon combos use this control's own handlers, so each one forwards its fixed
                // partner point combo.
                comboBoxEditVerlängernLinieHorizontPunkt1.SelectedIndexChanged += new System.EventHandler(comboBoxEditVerlängernLinieHorizontPunkt1_SelectedIndexChanged);
                comboBoxEditVerlängernLinieHorizontPunkt2.SelectedIndexChanged += new System.EventHandler(comboBoxEditVerlängernLinieHorizontPunkt2_SelectedIndexChanged);
                comboBoxEditVerlängernLinieHorizontPunkt3.SelectedIndexChanged += new System.EventHandler(comboBoxEditVerlängernLinieHorizontPunkt3_SelectedIndexChanged);
                comboBoxEditVerlängernLinieHorizontPunkt4.SelectedIndexChanged += new System.EventHandler(comboBoxEditVerlängernLinieHorizontPunkt4_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Maps a horizon-picker button to its horizon combo. Any other sender, including the point
        /// pickers, returns null.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit getHorizontComboBox(object sender) {
            if (sender == simpleButtonVerlängernLinieHorizontPunkt1) { return comboBoxEditVerlängernLinieHorizontPunkt1; }
            if (sender == simpleButtonVerlängernLinieHorizontHorizontPunkt2) { return comboBoxEditVerlängernLinieHorizontPunkt2; }
            if (sender == simpleButtonVerlängernLinieHorizontHorizont3) { return comboBoxEditVerlängernLinieHorizontPunkt3; }
            if (sender == simpleButtonVerlängernLinieHorizontHorizont4) { return comboBoxEditVerlängernLinieHorizontPunkt4; }
            return null;
        }

        /// <summary>
        /// Maps a point-picker button to its point combo and sets that combo's text. An unknown
        /// sender changes nothing. At most one branch can match, since the buttons are distinct
        /// objects.
        /// </summary>
        public void setBezugsText(object sender, string text) {
            if (sender == this.simpleButtonVerlängernLiniePunkt1) { this.comboBoxEditVerlängernLiniePunkt1.Text = text; }
            if (sender == this.simpleButtonVerlängernLinieHorizontPunkt2) { this.comboBoxEditVerlängernLiniePunkt2.Text = text; }
            if (sender == this.simpleButtonVerlängernLinieHorizontPunkt3) { this.comboBoxEditVerlängernLiniePunkt3.Text = text; }
            if (sender == this.simpleButtonVerlängernLinieHorizontPunkt4) { this.comboBoxEditVerlängernLiniePunkt4.Text = text; }
        }

        /// <summary>
        /// Disposes the designer component container when it exists, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Root holds the Verlängern bis Linie group at the top and an empty space
        /// item below it. Inside the group, rows alternate horizon and point in steps of 29 px,
        /// with each combo 279 wide beside a 31 px button. The Abstand row is 26 high and spans the
        /// full 310 width. This method also attaches the Load handler.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonVerlängernLinieHorizontPunkt4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonVerlängernLinieHorizontHorizont4 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditVerlängernLinieAbstand = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonVerlängernLinieHorizontPunkt3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonVerlängernLinieHorizontHorizont3 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditVerlängernLinieHorizontPunkt3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonVerlängernLinieHorizontPunkt2 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditVerlängernLiniePunkt2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonVerlängernLinieHorizontHorizontPunkt2 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditVerlängernLinieHorizontPunkt2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonVerlängernLiniePunkt1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonVerlängernLinieHorizontPunkt1 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditVerlängernLiniePunkt4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditVerlängernLinieHorizontPunkt4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditVerlängernLiniePunkt3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditVerlängernLiniePunkt1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditVerlängernLinieHorizontPunkt1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupVerlängernLinie = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGrabenPunkt = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLinieAbstand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLinieHorizontPunkt3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLiniePunkt2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLinieHorizontPunkt2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLiniePunkt4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLinieHorizontPunkt4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLiniePunkt3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLiniePunkt1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLinieHorizontPunkt1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVerlängernLinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenPunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonVerlängernLinieHorizontPunkt4);
            this.layoutControl1.Controls.Add(this.simpleButtonVerlängernLinieHorizontHorizont4);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernLinieAbstand);
            this.layoutControl1.Controls.Add(this.simpleButtonVerlängernLinieHorizontPunkt3);
            this.layoutControl1.Controls.Add(this.simpleButtonVerlängernLinieHorizontHorizont3);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernLinieHorizontPunkt3);
            this.layoutControl1.Controls.Add(this.simpleButtonVerlängernLinieHorizontPunkt2);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernLiniePunkt2);
            this.layoutControl1.Controls.Add(this.simpleButtonVerlängernLinieHorizontHorizontPunkt2);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernLinieHorizontPunkt2);
            this.layoutControl1.Controls.Add(this.simpleButtonVerlängernLiniePunkt1);
            this.layoutControl1.Controls.Add(this.simpleButtonVerlängernLinieHorizontPunkt1);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernLiniePunkt4);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernLinieHorizontPunkt4);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernLiniePunkt3);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernLiniePunkt1);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernLinieHorizontPunkt1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1173, -1127, 812, 500);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(336, 420);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonVerlängernLinieHorizontPunkt4
            // 
            this.simpleButtonVerlängernLinieHorizontPunkt4.Location = new System.Drawing.Point(294, 244);
            this.simpleButtonVerlängernLinieHorizontPunkt4.Name = "simpleButtonVerlängernLinieHorizontPunkt4";
            this.simpleButtonVerlängernLinieHorizontPunkt4.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonVerlängernLinieHorizontPunkt4.StyleController = this.layoutControl1;
            this.simpleButtonVerlängernLinieHorizontPunkt4.TabIndex = 23;
            // 
            // simpleButtonVerlängernLinieHorizontHorizont4
            // 
            this.simpleButtonVerlängernLinieHorizontHorizont4.Location = new System.Drawing.Point(294, 215);
            this.simpleButtonVerlängernLinieHorizontHorizont4.Name = "simpleButtonVerlängernLinieHorizontHorizont4";
            this.simpleButtonVerlängernLinieHorizontHorizont4.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonVerlängernLinieHorizontHorizont4.StyleController = this.layoutControl1;
            this.simpleButtonVerlängernLinieHorizontHorizont4.TabIndex = 22;
            // 
            // comboBoxEditVerlängernLinieAbstand
            // 
            this.comboBoxEditVerlängernLinieAbstand.Location = new System.Drawing.Point(114, 273);
            this.comboBoxEditVerlängernLinieAbstand.Name = "comboBoxEditVerlängernLinieAbstand";
            this.comboBoxEditVerlängernLinieAbstand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernLinieAbstand.Size = new System.Drawing.Size(207, 22);
            this.comboBoxEditVerlängernLinieAbstand.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernLinieAbstand.TabIndex = 21;
            // 
            // simpleButtonVerlängernLinieHorizontPunkt3
            // 
            this.simpleButtonVerlängernLinieHorizontPunkt3.Location = new System.Drawing.Point(294, 186);
            this.simpleButtonVerlängernLinieHorizontPunkt3.Name = "simpleButtonVerlängernLinieHorizontPunkt3";
            this.simpleButtonVerlängernLinieHorizontPunkt3.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonVerlängernLinieHorizontPunkt3.StyleController = this.layoutControl1;
            this.simpleButtonVerlängernLinieHorizontPunkt3.TabIndex = 19;
            // 
            // simpleButtonVerlängernLinieHorizontHorizont3
            // 
            this.simpleButtonVerlängernLinieHorizontHorizont3.Location = new System.Drawing.Point(294, 157);
            this.simpleButtonVerlängernLinieHorizontHorizont3.Name = "simpleButtonVerlängernLinieHorizontHorizont3";
            this.simpleButtonVerlängernLinieHorizontHorizont3.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonVerlängernLinieHorizontHorizont3.StyleController = this.layoutControl1;
            this.simpleButtonVerlängernLinieHorizontHorizont3.TabIndex = 18;
            // 
            // comboBoxEditVerlängernLinieHorizontPunkt3
            // 
            this.comboBoxEditVerlängernLinieHorizontPunkt3.Location = new System.Drawing.Point(114, 157);
            this.comboBoxEditVerlängernLinieHorizontPunkt3.Name = "comboBoxEditVerlängernLinieHorizontPunkt3";
            this.comboBoxEditVerlängernLinieHorizontPunkt3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernLinieHorizontPunkt3.Size = new System.Drawing.Size(176, 22);
            this.comboBoxEditVerlängernLinieHorizontPunkt3.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernLinieHorizontPunkt3.TabIndex = 17;
            // 
            // simpleButtonVerlängernLinieHorizontPunkt2
            // 
            this.simpleButtonVerlängernLinieHorizontPunkt2.Location = new System.Drawing.Point(294, 128);
            this.simpleButtonVerlängernLinieHorizontPunkt2.Name = "simpleButtonVerlängernLinieHorizontPunkt2";
            this.simpleButtonVerlängernLinieHorizontPunkt2.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonVerlängernLinieHorizontPunkt2.StyleController = this.layoutControl1;
            this.simpleButtonVerlängernLinieHorizontPunkt2.TabIndex = 16;
            // 
            // comboBoxEditVerlängernLiniePunkt2
            // 
            this.comboBoxEditVerlängernLiniePunkt2.Location = new System.Drawing.Point(114, 128);
            this.comboBoxEditVerlängernLiniePunkt2.Name = "comboBoxEditVerlängernLiniePunkt2";
            this.comboBoxEditVerlängernLiniePunkt2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernLiniePunkt2.Size = new System.Drawing.Size(176, 22);
            this.comboBoxEditVerlängernLiniePunkt2.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernLiniePunkt2.TabIndex = 15;
            // 
            // simpleButtonVerlängernLinieHorizontHorizontPunkt2
            // 
            this.simpleButtonVerlängernLinieHorizontHorizontPunkt2.Location = new System.Drawing.Point(294, 99);
            this.simpleButtonVerlängernLinieHorizontHorizontPunkt2.Name = "simpleButtonVerlängernLinieHorizontHorizontPunkt2";
            this.simpleButtonVerlängernLinieHorizontHorizontPunkt2.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonVerlängernLinieHorizontHorizontPunkt2.StyleController = this.layoutControl1;
            this.simpleButtonVerlängernLinieHorizontHorizontPunkt2.TabIndex = 14;
            // 
            // comboBoxEditVerlängernLinieHorizontPunkt2
            // 
            this.comboBoxEditVerlängernLinieHorizontPunkt2.Location = new System.Drawing.Point(114, 99);
            this.comboBoxEditVerlängernLinieHorizontPunkt2.Name = "comboBoxEditVerlängernLinieHorizontPunkt2";
            this.comboBoxEditVerlängernLinieHorizontPunkt2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernLinieHorizontPunkt2.Size = new System.Drawing.Size(176, 22);
            this.comboBoxEditVerlängernLinieHorizontPunkt2.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernLinieHorizontPunkt2.TabIndex = 13;
            // 
            // simpleButtonVerlängernLiniePunkt1
            // 
            this.simpleButtonVerlängernLiniePunkt1.Location = new System.Drawing.Point(294, 70);
            this.simpleButtonVerlängernLiniePunkt1.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButtonVerlängernLiniePunkt1.Name = "simpleButtonVerlängernLiniePunkt1";
            this.simpleButtonVerlängernLiniePunkt1.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonVerlängernLiniePunkt1.StyleController = this.layoutControl1;
            this.simpleButtonVerlängernLiniePunkt1.TabIndex = 12;
            // 
            // simpleButtonVerlängernLinieHorizontPunkt1
            // 
            this.simpleButtonVerlängernLinieHorizontPunkt1.Location = new System.Drawing.Point(294, 41);
            this.simpleButtonVerlängernLinieHorizontPunkt1.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButtonVerlängernLinieHorizontPunkt1.Name = "simpleButtonVerlängernLinieHorizontPunkt1";
            this.simpleButtonVerlängernLinieHorizontPunkt1.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonVerlängernLinieHorizontPunkt1.StyleController = this.layoutControl1;
            this.simpleButtonVerlängernLinieHorizontPunkt1.TabIndex = 11;
            // 
            // comboBoxEditVerlängernLiniePunkt4
            // 
            this.comboBoxEditVerlängernLiniePunkt4.Location = new System.Drawing.Point(114, 244);
            this.comboBoxEditVerlängernLiniePunkt4.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditVerlängernLiniePunkt4.Name = "comboBoxEditVerlängernLiniePunkt4";
            this.comboBoxEditVerlängernLiniePunkt4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernLiniePunkt4.Size = new System.Drawing.Size(176, 22);
            this.comboBoxEditVerlängernLiniePunkt4.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernLiniePunkt4.TabIndex = 9;
            // 
            // comboBoxEditVerlängernLinieHorizontPunkt4
            // 
            this.comboBoxEditVerlängernLinieHorizontPunkt4.Location = new System.Drawing.Point(114, 215);
            this.comboBoxEditVerlängernLinieHorizontPunkt4.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditVerlängernLinieHorizontPunkt4.Name = "comboBoxEditVerlängernLinieHorizontPunkt4";
            this.comboBoxEditVerlängernLinieHorizontPunkt4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernLinieHorizontPunkt4.Size = new System.Drawing.Size(176, 22);
            this.comboBoxEditVerlängernLinieHorizontPunkt4.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernLinieHorizontPunkt4.TabIndex = 8;
            // 
            // comboBoxEditVerlängernLiniePunkt3
            // 
            this.comboBoxEditVerlängernLiniePunkt3.Location = new System.Drawing.Point(114, 186);
            this.comboBoxEditVerlängernLiniePunkt3.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditVerlängernLiniePunkt3.Name = "comboBoxEditVerlängernLiniePunkt3";
            this.comboBoxEditVerlängernLiniePunkt3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernLiniePunkt3.Size = new System.Drawing.Size(176, 22);
            this.comboBoxEditVerlängernLiniePunkt3.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernLiniePunkt3.TabIndex = 7;
            // 
            // comboBoxEditVerlängernLiniePunkt1
            // 
            this.comboBoxEditVerlängernLiniePunkt1.Location = new System.Drawing.Point(114, 70);
            this.comboBoxEditVerlängernLiniePunkt1.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditVerlängernLiniePunkt1.Name = "comboBoxEditVerlängernLiniePunkt1";
            this.comboBoxEditVerlängernLiniePunkt1.Properties.AutoHeight = false;
            this.comboBoxEditVerlängernLiniePunkt1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernLiniePunkt1.Size = new System.Drawing.Size(176, 25);
            this.comboBoxEditVerlängernLiniePunkt1.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernLiniePunkt1.TabIndex = 5;
            // 
            // comboBoxEditVerlängernLinieHorizontPunkt1
            // 
            this.comboBoxEditVerlängernLinieHorizontPunkt1.Location = new System.Drawing.Point(114, 41);
            this.comboBoxEditVerlängernLinieHorizontPunkt1.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditVerlängernLinieHorizontPunkt1.Name = "comboBoxEditVerlängernLinieHorizontPunkt1";
            this.comboBoxEditVerlängernLinieHorizontPunkt1.Properties.AutoHeight = false;
            this.comboBoxEditVerlängernLinieHorizontPunkt1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernLinieHorizontPunkt1.Size = new System.Drawing.Size(176, 25);
            this.comboBoxEditVerlängernLinieHorizontPunkt1.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernLinieHorizontPunkt1.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroupVerlängernLinie});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.Root.Size = new System.Drawing.Size(336, 420);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 308);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(334, 110);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupVerlängernLinie
            // 
            this.layoutControlGroupVerlängernLinie.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem4,
            this.layoutControlItem9,
            this.layoutControlItemGrabenPunkt,
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.layoutControlItem5,
            this.layoutControlItem3,
            this.layoutControlItem15});
            this.layoutControlGroupVerlängernLinie.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupVerlängernLinie.Name = "layoutControlGroupVerlängernLinie";
            this.layoutControlGroupVerlängernLinie.Size = new System.Drawing.Size(334, 308);
            this.layoutControlGroupVerlängernLinie.Text = "Verlängern bis Linie";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboBoxEditVerlängernLiniePunkt4;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 203);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItem6.Text = "Punkt 4";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(96, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.comboBoxEditVerlängernLiniePunkt3;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 145);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItem4.Text = "Punkt 3";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(96, 16);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.simpleButtonVerlängernLiniePunkt1;
            this.layoutControlItem9.Location = new System.Drawing.Point(279, 29);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(31, 29);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(31, 29);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(31, 29);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItemGrabenPunkt
            // 
            this.layoutControlItemGrabenPunkt.Control = this.comboBoxEditVerlängernLiniePunkt1;
            this.layoutControlItemGrabenPunkt.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItemGrabenPunkt.Name = "layoutControlItemGrabenPunkt";
            this.layoutControlItemGrabenPunkt.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItemGrabenPunkt.Text = "Punkt 1";
            this.layoutControlItemGrabenPunkt.TextSize = new System.Drawing.Size(96, 16);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButtonVerlängernLinieHorizontPunkt1;
            this.layoutControlItem8.Location = new System.Drawing.Point(279, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(31, 29);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(31, 29);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(31, 29);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEditVerlängernLinieHorizontPunkt1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItem1.Text = "Horizont 1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(96, 16);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEditVerlängernLinieHorizontPunkt2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItem2.Text = "Horizont 2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(96, 16);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.simpleButtonVerlängernLinieHorizontHorizontPunkt2;
            this.layoutControlItem7.Location = new System.Drawing.Point(279, 58);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(31, 29);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.comboBoxEditVerlängernLiniePunkt2;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItem10.Text = "Punkt 2";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(96, 16);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.simpleButtonVerlängernLinieHorizontPunkt2;
            this.layoutControlItem11.Location = new System.Drawing.Point(279, 87);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(31, 29);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.comboBoxEditVerlängernLinieHorizontPunkt3;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 116);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItem12.Text = "Horizont 3";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(96, 16);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.simpleButtonVerlängernLinieHorizontHorizont3;
            this.layoutControlItem13.Location = new System.Drawing.Point(279, 116);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(31, 29);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.simpleButtonVerlängernLinieHorizontPunkt3;
            this.layoutControlItem14.Location = new System.Drawing.Point(279, 145);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(31, 29);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.comboBoxEditVerlängernLinieAbstand;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 232);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(310, 26);
            this.layoutControlItem16.Text = "Abstand";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(96, 16);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboBoxEditVerlängernLinieHorizontPunkt4;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 174);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItem5.Text = "Horizont 4";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(96, 16);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonVerlängernLinieHorizontHorizont4;
            this.layoutControlItem3.Location = new System.Drawing.Point(279, 174);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(31, 29);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.simpleButtonVerlängernLinieHorizontPunkt4;
            this.layoutControlItem15.Location = new System.Drawing.Point(279, 203);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(31, 29);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // XctrlVerlängernLinie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "XctrlVerlängernLinie";
            this.Size = new System.Drawing.Size(336, 420);
            this.Load += new System.EventHandler(this.XctrlPolarschnitt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLinieAbstand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLinieHorizontPunkt3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLiniePunkt2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLinieHorizontPunkt2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLiniePunkt4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLinieHorizontPunkt4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLiniePunkt3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLiniePunkt1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernLinieHorizontPunkt1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVerlängernLinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenPunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
