/*
 * A DevExpress user control that edits a profile point's elongation construction through two
 * horizon/point editor pairs and one value editor. It is hosted by an XctrlEditPoint, given
 * through PointControl. The Load handler and the horizon combos' handlers pass button clicks and
 * selections on to that host. The host sets the construction type, then calls
 * setConstructionVisibilityAndDatasource to fill the lists from the dynamicCrossProfile singleton
 * and reload a stored construction of the same type. checkForValidInput flags empty fields and
 * changeConstructionValues writes the texts back. getHorizontComboBox and setBezugsText map a
 * clicked button back to its editor.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using TallaZo;
using garvotor_Imagemanagement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

namespace quaveNia
{
    /// <summary>
    /// One instance serves both construction types; konstruktionstyp decides the captions and which
    /// stored construction is reloaded.
    /// </summary>
    public class XctrlVerlängern : DevExpress.XtraEditors.XtraUserControl, IProfileConstructionControl
    {
        /// <summary>
        /// Host editor; null until PointControl is assigned. Only the Load handler checks it for
        /// null; the other methods that use it dereference it directly.
        /// </summary>
        private XctrlEditPoint pointControl;
        //::------------------------------------------------------------



        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Its caption is rewritten by setConstructionVisibilityAndDatasource depending on the
        /// construction type.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVerlängernWert;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerlängernHorizontPunkt1;
        public SimpleButton simpleButtonVerlängernHorizontHorizont1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupVerlängern;
        public ComboBoxEdit comboBoxEditVerlängernPunkt1;
        public SimpleButton simpleButtonVerlängernPunkt1;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerlängernWert;
        /// <summary>
        /// Wraps comboBoxEditVerlängernPunkt1, the first point editor.
        /// </summary>
        public LayoutControlItem layoutControlItemGrabenPunkt;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        public LayoutControlItem layoutControlItem7;
        public SimpleButton simpleButtonVerlängernPunkt2;
        public SimpleButton simpleButtonVerlängernHorizontHorizont2;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerlängernHorizontPunkt2;
        public ComboBoxEdit comboBoxEditVerlängernPunkt2;

        /// <summary>
        /// Starts as Verlängern until setConstructinType changes it; read by
        /// setConstructionVisibilityAndDatasource and changeConstructionValues.
        /// </summary>
        TallaZo.GARVOTOR_profilePointConstrType konstruktionstyp = TallaZo.GARVOTOR_profilePointConstrType.Verlängern;
        //::------------------------------------------------------------

        //::------------------------------------------------------------
        //::------------------------------------------------------------
        public XctrlVerlängern()
        {
            // InitializeComponent must run first because setImages writes to buttons it creates.
            InitializeComponent();
            this.setImages();
        }
        //::------------------------------------------------------------
        //::------------------------------------------------------------
        public XctrlEditPoint PointControl
        {
            get
            {
                return pointControl;
            }
            set
            {
                pointControl = value;
            }
        }
        //::------------------------------------------------------------
        private void comboBoxEditVerlängernHorizontPunkt1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pairs are fixed: horizon combo 1 drives point combo 1, and horizon combo 2 drives
            // point combo 2. The designer attaches both handlers.
            pointControl.setPointsComboboxFromHorizonCombobox(comboBoxEditVerlängernHorizontPunkt1, comboBoxEditVerlängernPunkt1);
        }
        private void comboBoxEditVerlängernHorizontPunkt2_SelectedIndexChanged(object sender, EventArgs e)
        {
            pointControl.setPointsComboboxFromHorizonCombobox(comboBoxEditVerlängernHorizontPunkt2, comboBoxEditVerlängernPunkt2);
        }

        //::--------------------------------------------------------------------------------
        public void setImages()
        {
            // Both horizon-pick buttons use one image key at 24x24.
            simpleButtonVerlängernHorizontHorizont1.ImageOptions.Image = Management._Instance.GetImage("02_systembase.selectobject", true, 24, 24);
            simpleButtonVerlängernHorizontHorizont2.ImageOptions.Image = Management._Instance.GetImage("02_systembase.selectobject", true, 24, 24);

            // Both point-pick buttons share a second key, set through the older Image property.
            this.simpleButtonVerlängernPunkt1.Image = garvotor_Imagemanagement.Management._Instance.GetImage("systembase.pickMousePoint", true, 24, 24);
            this.simpleButtonVerlängernPunkt2.Image = garvotor_Imagemanagement.Management._Instance.GetImage("systembase.pickMousePoint", true, 24, 24);

        }
        //::--------------------------------------------------------------------------------
        #region construct

        //::--------------------------------------------------------------------------------
        public void setConstructinType(TallaZo.GARVOTOR_profilePointConstrType cType)
        {
            // Only stores the type; nothing visible changes until
            // setConstructionVisibilityAndDatasource runs again.
            this.konstruktionstyp = cType;
        }
        //::--------------------------------------------------------------------------------
        public void setConstructionVisibilityAndDatasource()
        {
            // The host's side combo is disabled for either construction type.
            this.pointControl.cb_Seite.Enabled = false;
            // The else branch takes every type other than Verlängern, not only
            // Verlängern_Achsabstand; captions and labels are set to key strings.
            if (this.konstruktionstyp == TallaZo.GARVOTOR_profilePointConstrType.Verlängern)
            {
                this.layoutControlGroupVerlängern.CaptionImage = garvotor_Imagemanagement.Management._Instance.GetImage("procedu.extend_angle", true, 48, 48);
                this.layoutControlGroupVerlängern.Text = "procedu.extend";
                this.layoutControlItemVerlängernWert.Text = "menue.softdepth"; // Breite-Tiefe
            }
            else
            {
                this.layoutControlGroupVerlängern.CaptionImage = garvotor_Imagemanagement.Management._Instance.GetImage("procedu.extend_axisareaLR", true, 48, 48);
                this.layoutControlGroupVerlängern.Text = "procedu.extend_axisarea";
                this.layoutControlItemVerlängernWert.Text = "menue.axisdistb"; // Achsabstand
            }
            // Each list is cleared before refilling, so repeated calls don't pile up items. An
            // empty entry is put at index 0 first; with three reference points the combo ends with
            // four items.
            this.comboBoxEditVerlängernPunkt1.Properties.Items.Clear();
            int i = this.comboBoxEditVerlängernPunkt1.Properties.Items.Add("");
            this.comboBoxEditVerlängernPunkt1.Properties.Items.AddRange(dynamicCrossProfile._Instance._ListOfRefPoints.ToArray());

            this.comboBoxEditVerlängernPunkt2.Properties.Items.Clear();
            int ii = this.comboBoxEditVerlängernPunkt2.Properties.Items.Add("");
            this.comboBoxEditVerlängernPunkt2.Properties.Items.AddRange(dynamicCrossProfile._Instance._ListOfRefPoints.ToArray());

            this.comboBoxEditVerlängernHorizontPunkt1.Properties.Items.Clear();
            int h = this.comboBoxEditVerlängernHorizontPunkt1.Properties.Items.Add("");
            // Horizons are added as objects rather than strings, so the host's horizon handler
            // receives the object as the selected item.
            foreach (GARVOTOR_Horizon hor in dynamicCrossProfile._Instance._ListOfSortedActiveHorizons)
            {
                int ret = this.comboBoxEditVerlängernHorizontPunkt1.Properties.Items.Add(hor);

            }

            this.comboBoxEditVerlängernHorizontPunkt2.Properties.Items.Clear();
            int h2 = this.comboBoxEditVerlängernHorizontPunkt2.Properties.Items.Add("");
            foreach (GARVOTOR_Horizon hor in dynamicCrossProfile._Instance._ListOfSortedActiveHorizons)
            {
                int ret = this.comboBoxEditVerlängernHorizontPunkt2.Properties.Items.Add(hor);
            }
            this.layoutControlGroupVerlängern.Visibility = LayoutVisibility.Always;
            // Unlike the four point and horizon lists, the value list gets no blank first entry.
            this.comboBoxEditVerlängernWert.Properties.Items.Clear();
            this.comboBoxEditVerlängernWert.Properties.Items.AddRange(TallaZo.dynamicCrossProfile._Instance._ListOfVariables);
            // A reload happens only when the stored construction's type equals this panel's type.
            // For example, a panel set to Verlängern_Achsabstand with a stored Verlängern
            // construction leaves its editors unfilled from it.
            if (this.pointControl.currentConstruction != null)
            {
                if ((this.konstruktionstyp == TallaZo.GARVOTOR_profilePointConstrType.Verlängern && pointControl.currentConstruction._ConstructionType == TallaZo.GARVOTOR_profilePointConstrType.Verlängern)
                    || (this.konstruktionstyp == TallaZo.GARVOTOR_profilePointConstrType.Verlängern_Achsabstand && pointControl.currentConstruction._ConstructionType == TallaZo.GARVOTOR_profilePointConstrType.Verlängern_Achsabstand))
                {
                    TallaZo.GARVOTOR_profilePointConstrType t;
                    string refPoint1 = "";
                    string refPoint2 = "";
                    string wert = "";
                    // Only the two point texts and the value are restored; the horizon combos are
                    // not set from the stored construction.
                    bool ret = this.pointControl.currentConstruction.getElongationConstruction(out t, out refPoint1, out refPoint2, out wert);
                    this.comboBoxEditVerlängernWert.Text = wert;
                    this.comboBoxEditVerlängernPunkt1.Text = refPoint1;
                    this.comboBoxEditVerlängernPunkt2.Text = refPoint2;
                }
                
            }
        }
        /// <summary>
        /// Only sets errors and never clears one, and it returns nothing, so the caller reads the
        /// outcome from the provider.
        /// </summary>
        public void checkForValidInput(DXErrorProvider provider)
        {
            // Text is trimmed first, so a point entered as "  " counts as empty and gets the
            // error.
            if (this.comboBoxEditVerlängernPunkt1.Text.Trim() == "") provider.SetError(this.comboBoxEditVerlängernPunkt1, "menue.error.novalidbasepoint");
            if (this.comboBoxEditVerlängernPunkt2.Text.Trim() == "") provider.SetError(this.comboBoxEditVerlängernPunkt2, "menue.error.novalidbasepoint");
            if (this.comboBoxEditVerlängernWert.Text.Trim() == "") provider.SetError(this.comboBoxEditVerlängernWert, "menue.dim");
        }
        public void changeConstructionValues(GARVOTOR_ProfileConstruction construction)
        {
            // Needs PointControl to be set. The construction type written is the type this
            // panel was configured with, and the three editor texts are passed as they stand.
            construction.setElongationConstruction(this.pointControl._ProfilePoint, this.konstruktionstyp, this.comboBoxEditVerlängernPunkt1.Text, this.comboBoxEditVerlängernPunkt2.Text, this.comboBoxEditVerlängernWert.Text);
        }
        #endregion construct



        #region "Controls für die Konstruktion"
        //:::::::::::::::::::::::::::::::::::::::::::::::



        private void XctrlVerlängern_Load(object sender, EventArgs e)
        {
            // Handlers attach only if PointControl was set before Load fires; if it is assigned
            // later, the four buttons and the point combos stay unconnected.
            if (this.pointControl != null)
            {
                // Both buttons of each kind share one host handler, so the sender is all that
                // tells them apart. getHorizontComboBox and setBezugsText map that sender back to
                // the matching editor.
                this.simpleButtonVerlängernHorizontHorizont1.Click += this.pointControl.simpleButtonSelectHorizon_Click;
                this.simpleButtonVerlängernHorizontHorizont2.Click += this.pointControl.simpleButtonSelectHorizon_Click;
                this.simpleButtonVerlängernPunkt1.Click += this.pointControl.simpleButtonBezugspunkt_Click;
                this.simpleButtonVerlängernPunkt2.Click += this.pointControl.simpleButtonBezugspunkt_Click;

                // Point-combo selection changes are also reported to the host.
                this.comboBoxEditVerlängernPunkt1.SelectedIndexChanged += this.pointControl.comboBoxEditPunkt_SelectedIndexChanged;
                this.comboBoxEditVerlängernPunkt2.SelectedIndexChanged += this.pointControl.comboBoxEditPunkt_SelectedIndexChanged;
            }
        }
        //::------------------------------------------------------------
        public DevExpress.XtraEditors.ComboBoxEdit getHorizontComboBox(object sender)
        {
            //::-------
            if (sender == this.simpleButtonVerlängernHorizontHorizont1) return this.comboBoxEditVerlängernHorizontPunkt1;
            //::-------
            if (sender == this.simpleButtonVerlängernHorizontHorizont2) return this.comboBoxEditVerlängernHorizontPunkt2;
            // Any other sender, including the point-pick buttons, gives null.
            return null;
        }
        //::------------------------------------------------------------
        public void setBezugsText(object sender, string text)
        {
            // The text goes into the point combo beside the clicked button; any other sender is
            // ignored without error.
            if (sender == this.simpleButtonVerlängernPunkt1)
            {
                this.comboBoxEditVerlängernPunkt1.Text = text;
                return;
            }
            if (sender == this.simpleButtonVerlängernPunkt2)
            {
                this.comboBoxEditVerlängernPunkt2.Text = text;
                return;
            }
        }
        //::------------------------------------------------------------


        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonVerlängernPunkt2 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditVerlängernPunkt2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonVerlängernHorizontHorizont2 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditVerlängernHorizontPunkt2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonVerlängernPunkt1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonVerlängernHorizontHorizont1 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditVerlängernWert = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditVerlängernPunkt1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditVerlängernHorizontPunkt1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupVerlängern = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGrabenPunkt = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemVerlängernWert = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernPunkt2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernHorizontPunkt2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernWert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernPunkt1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernHorizontPunkt1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVerlängern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenPunkt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVerlängernWert)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonVerlängernPunkt2);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernPunkt2);
            this.layoutControl1.Controls.Add(this.simpleButtonVerlängernHorizontHorizont2);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernHorizontPunkt2);
            this.layoutControl1.Controls.Add(this.simpleButtonVerlängernPunkt1);
            this.layoutControl1.Controls.Add(this.simpleButtonVerlängernHorizontHorizont1);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernWert);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernPunkt1);
            this.layoutControl1.Controls.Add(this.comboBoxEditVerlängernHorizontPunkt1);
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
            // simpleButtonVerlängernPunkt2
            // 
            this.simpleButtonVerlängernPunkt2.Location = new System.Drawing.Point(294, 128);
            this.simpleButtonVerlängernPunkt2.Name = "simpleButtonVerlängernPunkt2";
            this.simpleButtonVerlängernPunkt2.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonVerlängernPunkt2.StyleController = this.layoutControl1;
            this.simpleButtonVerlängernPunkt2.TabIndex = 16;
            // 
            // comboBoxEditVerlängernPunkt2
            // 
            this.comboBoxEditVerlängernPunkt2.Location = new System.Drawing.Point(111, 128);
            this.comboBoxEditVerlängernPunkt2.Name = "comboBoxEditVerlängernPunkt2";
            this.comboBoxEditVerlängernPunkt2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernPunkt2.Size = new System.Drawing.Size(179, 22);
            this.comboBoxEditVerlängernPunkt2.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernPunkt2.TabIndex = 15;
            // 
            // simpleButtonVerlängernHorizontHorizont2
            // 
            this.simpleButtonVerlängernHorizontHorizont2.Location = new System.Drawing.Point(294, 99);
            this.simpleButtonVerlängernHorizontHorizont2.Name = "simpleButtonVerlängernHorizontHorizont2";
            this.simpleButtonVerlängernHorizontHorizont2.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonVerlängernHorizontHorizont2.StyleController = this.layoutControl1;
            this.simpleButtonVerlängernHorizontHorizont2.TabIndex = 14;
            // 
            // comboBoxEditVerlängernHorizontPunkt2
            // 
            this.comboBoxEditVerlängernHorizontPunkt2.Location = new System.Drawing.Point(111, 99);
            this.comboBoxEditVerlängernHorizontPunkt2.Name = "comboBoxEditVerlängernHorizontPunkt2";
            this.comboBoxEditVerlängernHorizontPunkt2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernHorizontPunkt2.Size = new System.Drawing.Size(179, 22);
            this.comboBoxEditVerlängernHorizontPunkt2.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernHorizontPunkt2.TabIndex = 13;
            this.comboBoxEditVerlängernHorizontPunkt2.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditVerlängernHorizontPunkt2_SelectedIndexChanged);
            // 
            // simpleButtonVerlängernPunkt1
            // 
            this.simpleButtonVerlängernPunkt1.Location = new System.Drawing.Point(294, 70);
            this.simpleButtonVerlängernPunkt1.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButtonVerlängernPunkt1.Name = "simpleButtonVerlängernPunkt1";
            this.simpleButtonVerlängernPunkt1.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonVerlängernPunkt1.StyleController = this.layoutControl1;
            this.simpleButtonVerlängernPunkt1.TabIndex = 12;
            // 
            // simpleButtonVerlängernHorizontHorizont1
            // 
            this.simpleButtonVerlängernHorizontHorizont1.Location = new System.Drawing.Point(294, 41);
            this.simpleButtonVerlängernHorizontHorizont1.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButtonVerlängernHorizontHorizont1.Name = "simpleButtonVerlängernHorizontHorizont1";
            this.simpleButtonVerlängernHorizontHorizont1.Size = new System.Drawing.Size(27, 25);
            this.simpleButtonVerlängernHorizontHorizont1.StyleController = this.layoutControl1;
            this.simpleButtonVerlängernHorizontHorizont1.TabIndex = 11;
            // 
            // comboBoxEditVerlängernWert
            // 
            this.comboBoxEditVerlängernWert.Location = new System.Drawing.Point(111, 157);
            this.comboBoxEditVerlängernWert.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditVerlängernWert.Name = "comboBoxEditVerlängernWert";
            this.comboBoxEditVerlängernWert.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernWert.Size = new System.Drawing.Size(210, 22);
            this.comboBoxEditVerlängernWert.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernWert.TabIndex = 8;
            // 
            // comboBoxEditVerlängernPunkt1
            // 
            this.comboBoxEditVerlängernPunkt1.Location = new System.Drawing.Point(111, 70);
            this.comboBoxEditVerlängernPunkt1.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditVerlängernPunkt1.Name = "comboBoxEditVerlängernPunkt1";
            this.comboBoxEditVerlängernPunkt1.Properties.AutoHeight = false;
            this.comboBoxEditVerlängernPunkt1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernPunkt1.Size = new System.Drawing.Size(179, 25);
            this.comboBoxEditVerlängernPunkt1.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernPunkt1.TabIndex = 5;
            // 
            // comboBoxEditVerlängernHorizontPunkt1
            // 
            this.comboBoxEditVerlängernHorizontPunkt1.Location = new System.Drawing.Point(111, 41);
            this.comboBoxEditVerlängernHorizontPunkt1.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditVerlängernHorizontPunkt1.Name = "comboBoxEditVerlängernHorizontPunkt1";
            this.comboBoxEditVerlängernHorizontPunkt1.Properties.AutoHeight = false;
            this.comboBoxEditVerlängernHorizontPunkt1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerlängernHorizontPunkt1.Size = new System.Drawing.Size(179, 25);
            this.comboBoxEditVerlängernHorizontPunkt1.StyleController = this.layoutControl1;
            this.comboBoxEditVerlängernHorizontPunkt1.TabIndex = 4;
            this.comboBoxEditVerlängernHorizontPunkt1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditVerlängernHorizontPunkt1_SelectedIndexChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroupVerlängern});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.Root.Size = new System.Drawing.Size(336, 420);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 192);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(334, 226);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupVerlängern
            // 
            this.layoutControlGroupVerlängern.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItemGrabenPunkt,
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItemVerlängernWert});
            this.layoutControlGroupVerlängern.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupVerlängern.Name = "layoutControlGroupVerlängern";
            this.layoutControlGroupVerlängern.Size = new System.Drawing.Size(334, 192);
            this.layoutControlGroupVerlängern.Text = "layoutControlGroupVerlängern";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.simpleButtonVerlängernPunkt1;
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
            this.layoutControlItemGrabenPunkt.Control = this.comboBoxEditVerlängernPunkt1;
            this.layoutControlItemGrabenPunkt.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItemGrabenPunkt.Name = "layoutControlItemGrabenPunkt";
            this.layoutControlItemGrabenPunkt.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItemGrabenPunkt.Text = "Punkt 1";
            this.layoutControlItemGrabenPunkt.TextSize = new System.Drawing.Size(93, 16);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButtonVerlängernHorizontHorizont1;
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
            this.layoutControlItem1.Control = this.comboBoxEditVerlängernHorizontPunkt1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItem1.Text = "Horizont 1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(93, 16);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEditVerlängernHorizontPunkt2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItem2.Text = "Horizont 2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(93, 16);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.simpleButtonVerlängernHorizontHorizont2;
            this.layoutControlItem7.Location = new System.Drawing.Point(279, 58);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(31, 29);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.comboBoxEditVerlängernPunkt2;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(279, 29);
            this.layoutControlItem10.Text = "Punkt 2";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(93, 16);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.simpleButtonVerlängernPunkt2;
            this.layoutControlItem11.Location = new System.Drawing.Point(279, 87);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(31, 29);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItemVerlängernWert
            // 
            this.layoutControlItemVerlängernWert.Control = this.comboBoxEditVerlängernWert;
            this.layoutControlItemVerlängernWert.Location = new System.Drawing.Point(0, 116);
            this.layoutControlItemVerlängernWert.Name = "layoutControlItemVerlängernWert";
            this.layoutControlItemVerlängernWert.Size = new System.Drawing.Size(310, 26);
            this.layoutControlItemVerlängernWert.Text = "Breite";
            this.layoutControlItemVerlängernWert.TextSize = new System.Drawing.Size(93, 16);
            // 
            // XctrlVerlängern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "XctrlVerlängern";
            this.Size = new System.Drawing.Size(336, 420);
            this.Load += new System.EventHandler(this.XctrlVerlängern_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernPunkt2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernHorizontPunkt2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernWert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernPunkt1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerlängernHorizontPunkt1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupVerlängern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrabenPunkt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVerlängernWert)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
