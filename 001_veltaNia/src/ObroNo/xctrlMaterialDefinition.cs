/*
 * Shows the materials held by the shared ObreDex.StyleManagement instance as editable rows in a
 * DevExpress tree list, with an entry group above it for creating new materials. On Load,
 * SetDataSource makes sure the instance exists, rebuilds the five columns and appends one node per
 * material, storing the material object in the node's Tag. Cell edits are copied back into that
 * material through CellValueChanged, which the NodesCanEdit flag blocks while the tree is being
 * refilled. Creating goes through the button handler, then AddMaterial and addNewMaterial, and
 * ends with a refresh. Deleting takes the focused node's material, asks for confirmation and then
 * refreshes.
 */
using DevExpress.Utils.Controls;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid;
using garvotor_Imagemanagement;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObroNo {
    public class xctrlMaterialDefinition : DevExpress.XtraEditors.XtraUserControl {

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditBezeichnung;
        private DevExpress.XtraEditors.TextEdit textEditKuerzel;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditKuerzel;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBezeichnung;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStil;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditFarbe;
        private DevExpress.XtraLayout.LayoutControlItem lc_colorPickEditFarbe;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditStil;
        private DevExpress.XtraTreeList.TreeList treeListMaterial;
        private DevExpress.XtraLayout.LayoutControlItem lc_treeListMaterial;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAnlegen;
        private DevExpress.XtraEditors.SpinEdit spinTransparency;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAnlegen;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonAnlegen;

        /// <summary>
        /// Set to false while SetDataSource refills the tree so that CellValueChanged does not
        /// write the values being loaded back into the materials; it returns to true once filling
        /// is done.
        /// </summary>
        bool NodesCanEdit = true;

        public xctrlMaterialDefinition() {

            this.InitializeComponent();
            this.setIcons();

        }
        /// <summary>
        /// Loads the create button's image from the image management singleton at 24x24 pixels.
        /// </summary>
        private void setIcons() {

            this.simpleButtonAnlegen.Image = Management._Instance.GetImage("37087", true, 24, 24);

        }
        /// <summary>
        /// The order matters. The style instance is created first because setColumns and fillData
        /// both read its lists. setColumns clears the nodes and columns, so every call rebuilds the
        /// tree instead of appending to it, and the add and delete paths rely on this.
        /// </summary>
        public void SetDataSource() {
            NodesCanEdit = false;
            if (ObreDex.StyleManagement._Instance == null)
                ObreDex.StyleManagement.SetInstance(new ObreDex.StyleManagement());
            this.setColumns();
            this.fillData();
            NodesCanEdit = true;
        }
        /// <summary>
        /// Column captions and field names must stay equal to the strings that CellValueChanged
        /// switches on, because write-back matches on Caption. The column order must also match the
        /// value array that fillData passes to AppendNode.
        /// </summary>
        private void setColumns() {

            DevExpress.XtraEditors.Repository.RepositoryItemColorEdit colorEdit = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            // Blanks the display text so a color cell shows no color name.
            colorEdit.CustomDisplayText += this.getOwnColorEditText;
            colorEdit.ShowSystemColors = true;
            colorEdit.ShowWebColors = false;

            DevExpress.XtraEditors.Repository.RepositoryItemComboBox styleComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            styleComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            styleComboBox.NullText = "";

            // This literal entry means "no style". fillData shows it for materials whose style is
            // null, and CellValueChanged turns it back into null.
            int test = styleComboBox.Items.Add("s.Bezeichnung");
            // The style objects themselves are the items, so choosing one puts the object into the
            // cell and CellValueChanged can assign it directly.
            foreach (ObreDex.GARVOTORStyleSurface s in ObreDex.StyleManagement._Instance.GarvotorSurfaceStyleListOrderByBezeichnungWithoutEmptyStyles) {
                styleComboBox.Items.Add(s);
            }

            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit transpaText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            transpaText.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // The display format adds a percent sign; the stored cell value is
            // the number.
            transpaText.Mask.EditMask = "d";
            transpaText.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            // For example, a stored value of 40 is shown as "40%".
            transpaText.DisplayFormat.FormatString = "{0}%";
            DevExpress.XtraTreeList.Columns.TreeListColumn colKuerzel, colBezeichnung, colFarbe, colTransp, colStyle;

            colKuerzel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colKuerzel.Caption = "Kürzel";
            colKuerzel.FieldName = "Kürzel";
            colKuerzel.MinWidth = 40;
            colKuerzel.Name = "colKuerzel";
            colKuerzel.Visible = true;
            colKuerzel.VisibleIndex = 0;

            colBezeichnung = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colBezeichnung.Caption = "Bezeichnung";
            colBezeichnung.FieldName = "Bezeichnung";
            colBezeichnung.MinWidth = 240;
            colBezeichnung.Name = "colBezeichnung";
            colBezeichnung.Visible = true;
            colBezeichnung.VisibleIndex = 1;

            colFarbe = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colFarbe.Caption = "Farbe";
            colFarbe.FieldName = "Farbe";
            colFarbe.MinWidth = 60;
            colFarbe.OptionsColumn.FixedWidth = true;
            colFarbe.Name = "colFarbe";
            colFarbe.Visible = true;
            colFarbe.VisibleIndex = 2;
            colFarbe.ColumnEdit = colorEdit;

            colTransp = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colTransp.Caption = "Transparenz";
            colTransp.FieldName = "Transparenz";
            colTransp.MinWidth = 60;
            colTransp.OptionsColumn.FixedWidth = true;
            colTransp.Name = "colTransp";
            colTransp.Visible = true;
            colTransp.VisibleIndex = 3;
            colTransp.ColumnEdit = transpaText;

            colStyle = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colStyle.Caption = "Stil";
            colStyle.FieldName = "Stil";
            colStyle.MinWidth = 130;
            colStyle.OptionsColumn.FixedWidth = true;
            colStyle.Name = "colStil";
            colStyle.Visible = true;
            colStyle.VisibleIndex = 4;
            colStyle.ColumnEdit = styleComboBox;

            // Nodes are cleared before columns so that rows built for the old column set do not
            // survive the rebuild.
            this.treeListMaterial.Nodes.Clear();
            this.treeListMaterial.Columns.Clear();

            this.treeListMaterial.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            colKuerzel, colBezeichnung, colFarbe, colTransp, colStyle});


           
        }
        /// <summary>
        /// Appends one root-level node per material in Bezeichnung order. The Tag keeps a reference
        /// to the material, which is how edits and deletes find the same object later.
        /// </summary>
        private void fillData() {
         
            foreach (ObreDex.GARVOTORMaterial mat in ObreDex.StyleManagement._Instance.GarvotorMaterialListOrderByBezeichnung) {
                object styleName = mat._SurfaceStyle;
                // A null style is shown as the "no style" entry of the combo column.
                if (styleName == null) styleName = "s.Bezeichnung";
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this.treeListMaterial.AppendNode(new object[] { mat._Kuerzel, mat._Bezeichnung, mat._Farbe, mat._Transparenz, styleName}, null);
                node.Tag = mat;
            }
        }
        private void getOwnColorEditText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e) {
            e.DisplayText = "";
        } 
        
        /// <summary>
        /// Resets the entry group for the next material: makes it visible, clears both texts, sets
        /// the default color and rebuilds the style list with the same leading "no style" entry.
        /// Selecting index 0 makes that entry the default choice. The transparency spin value is
        /// left as it is.
        /// </summary>
        public void SetNewDataSource() {
            this.layoutControlGroupAnlegen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.textEditKuerzel.Text = string.Empty;
            this.textEditBezeichnung.Text = string.Empty;
            this.colorPickEditFarbe.EditValue = ObreDex.GARVOTORMaterial.defaultColor;
            this.comboBoxEditStil.Properties.Items.Clear();
            int test = this.comboBoxEditStil.Properties.Items.Add("s.Bezeichnung");
            this.comboBoxEditStil.Properties.Items.AddRange(ObreDex.StyleManagement._Instance.GarvotorSurfaceStyleListOrderByBezeichnungWithoutEmptyStyles.ToList());
            this.comboBoxEditStil.SelectedIndex = 0;
        }
        /// <summary>
        /// Shows or hides the whole entry group, including the transparency field.
        /// </summary>
        public void SetCreateGroupVisibility(bool active) {
            if (active)
                this.layoutControlGroupAnlegen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            else this.layoutControlGroupAnlegen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        private void initializeGridValues() {
         

        }
        /// <summary>
        /// Despite its name, error stays true only while both text fields are non-empty. Both
        /// checks run, so two empty fields get both error texts at once.
        /// </summary>
        private void simpleButtonAnlegen_Click(object sender, EventArgs e) {
            bool error = true;
            if (this.textEditKuerzel.Text == "") {
                this.textEditKuerzel.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                this.textEditKuerzel.ErrorText = "Bitte geben Sie ein Kürzel ein";
                error = false;
            }
            if (this.textEditBezeichnung.Text == "") {
                this.textEditBezeichnung.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                this.textEditBezeichnung.ErrorText = "Bitte geben Sie eine Bezeichnung ein";
                error = false;
            }
            if (error) {
                ObreDex.GARVOTORStyleSurface style = null;
                // Choosing the literal "no style" entry is not a style object, so style stays
                // null.
                if (this.comboBoxEditStil.EditValue is ObreDex.GARVOTORStyleSurface) style = (ObreDex.GARVOTORStyleSurface)comboBoxEditStil.EditValue;
                System.Drawing.Color farbe = ObreDex.GARVOTORMaterial.defaultColor;
                // If the picker holds no Color value, the material's default color is used.
                if (this.colorPickEditFarbe.EditValue is System.Drawing.Color) farbe = (System.Drawing.Color)colorPickEditFarbe.EditValue;
                // The spin editor yields a decimal; its MaxValue of 100 is set in
                // InitializeComponent, so for example 35.0 becomes 35.
                int transparency = (int)this.spinTransparency.Value;
                this.AddMaterial(this.textEditKuerzel.Text, this.textEditBezeichnung.Text, farbe, transparency, style);
                this.SetNewDataSource();
            }
        }
        /// <summary>
        /// addNewMaterial reports through neu whether it created a material or found an existing
        /// one. Transparency is not one of its parameters, so it is assigned afterwards on the
        /// returned object. The tree is rebuilt only for a new material; otherwise the existing one
        /// is named in a message box.
        /// </summary>
        public void AddMaterial(string kuerzel, string bezeichnung, System.Drawing.Color farbe, int transparency, ObreDex.GARVOTORStyleSurface stil) {
            bool neu = true;
            ObreDex.GARVOTORMaterial material = ObreDex.StyleManagement._Instance.addNewMaterial(kuerzel, bezeichnung, farbe, stil, out neu);
           material._Transparenz = transparency;
            if (neu) {
                this.SetDataSource();
            }
            else {
               DialogResult result = MessageBox.Show("Das Material mit den Eigenschaften: " + material.ToString() + " ist bereits in der Liste vorhanden.", "Bezeichnung schon vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Deletes only after a Yes answer, then rebuilds the tree whatever value DeleteMaterial
        /// returns.
        /// </summary>
        public void DeleteMaterial(ObreDex.GARVOTORMaterial material) {

            DialogResult result = MessageBox.Show("Soll das Material: " + material.ToString() + " wirklich gelöscht werden?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes) {
                  bool done = ObreDex.StyleManagement._Instance.DeleteMaterial(material);
                this.SetDataSource();
            }
        }
        /// <summary>
        /// Does nothing when no node has focus or when the focused node's Tag is not a material.
        /// </summary>
        public void DeleteCurrentMaterial() {
           
            if (this.treeListMaterial.FocusedNode != null) {
                if (this.treeListMaterial.FocusedNode.Tag is ObreDex.GARVOTORMaterial) {
                    ObreDex.GARVOTORMaterial material = (ObreDex.GARVOTORMaterial)treeListMaterial.FocusedNode.Tag;
                    this.DeleteMaterial(material);
                }
            }
           
        }
        /// <summary>
        /// Makes Enter on the create button act like a click; the KeyEventArgs is passed on as
        /// plain EventArgs.
        /// </summary>
        private void simpleButtonAnlegen_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.Return) {
                this.simpleButtonAnlegen_Click(sender, e);
            }
        }
        /// <summary>
        /// In the entry editors wired to this handler (Kürzel, Bezeichnung, Farbe and Stil), Enter
        /// moves focus on by sending a Tab keystroke.
        /// </summary>
        private void nextTabIndexEnterKeyDownEvent(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.Return) {
                SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// The first population happens when the control loads, not in the constructor.
        /// </summary>
        private void xctrlMaterialDefinition_Load(object sender, EventArgs e) {
            this.SetDataSource();
        }
        /// <summary>
        /// Finds the edited column by its caption and copies the cell value into the material in
        /// the node's Tag. Farbe and Transparenz are skipped when the cell is null, and Transparenz
        /// is parsed from text, so "40" becomes 40. For Stil, a style object is stored, the "no
        /// style" entry clears the style, and any other value leaves it unchanged.
        /// </summary>
        private void treeListMaterial_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e) {
            if (this.NodesCanEdit) {
               
                    if (e.Node.Tag != null) {
                    if (e.Node.Tag is ObreDex.GARVOTORMaterial) {
                        ObreDex.GARVOTORMaterial mat = e.Node.Tag as ObreDex.GARVOTORMaterial;
                        string column = e.Column.Caption;
                        switch (column) {
                            case "Kürzel":
                                mat._Kuerzel = e.Node.GetValue(e.Column).ToString();
                                break;
                            case "Bezeichnung":
                                mat._Bezeichnung = e.Node.GetValue(e.Column).ToString();
                                break;
                            case "Farbe":
                                if (e.Node.GetValue(e.Column) != null)
                                    mat._Farbe =(System.Drawing.Color)e.Node.GetValue(e.Column);
                                break;
                            case "Transparenz":
                                if (e.Node.GetValue(e.Column) != null)
                                    mat._Transparenz = int.Parse(e.Node.GetValue(e.Column).ToString());
                                break;
                            case "Stil":
                                if (e.Node.GetValue(e.Column) is ObreDex.GARVOTORStyleSurface) {
                                    mat._SurfaceStyle = (ObreDex.GARVOTORStyleSurface)e.Node.GetValue(e.Column);
                                }
                                else if (e.Node.GetValue(e.Column).ToString() == "s.Bezeichnung") {
                                    mat._SurfaceStyle = null;
                                }
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Disposes the designer's component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: the entry group takes the top 72 pixels (Kürzel and Bezeichnung, then
        /// Farbe and Stil, then Transparenz beside an empty cell), the create button sits below it,
        /// and the tree list fills the rest. BeginInit and EndInit bracket the setup so the
        /// controls apply their properties together.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonAnlegen = new DevExpress.XtraEditors.SimpleButton();
            this.spinTransparency = new DevExpress.XtraEditors.SpinEdit();
            this.treeListMaterial = new DevExpress.XtraTreeList.TreeList();
            this.comboBoxEditStil = new DevExpress.XtraEditors.ComboBoxEdit();
            this.colorPickEditFarbe = new DevExpress.XtraEditors.ColorPickEdit();
            this.textEditBezeichnung = new DevExpress.XtraEditors.TextEdit();
            this.textEditKuerzel = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_treeListMaterial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupAnlegen = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditKuerzel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_colorPickEditFarbe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditBezeichnung = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditStil = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_simpleButtonAnlegen = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinTransparency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditFarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBezeichnung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKuerzel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_treeListMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAnlegen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditKuerzel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditFarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBezeichnung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditStil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonAnlegen)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonAnlegen);
            this.layoutControl1.Controls.Add(this.spinTransparency);
            this.layoutControl1.Controls.Add(this.treeListMaterial);
            this.layoutControl1.Controls.Add(this.comboBoxEditStil);
            this.layoutControl1.Controls.Add(this.colorPickEditFarbe);
            this.layoutControl1.Controls.Add(this.textEditBezeichnung);
            this.layoutControl1.Controls.Add(this.textEditKuerzel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(583, 340);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonAnlegen
            // 
            this.simpleButtonAnlegen.Location = new System.Drawing.Point(12, 84);
            this.simpleButtonAnlegen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButtonAnlegen.Name = "simpleButtonAnlegen";
            this.simpleButtonAnlegen.Size = new System.Drawing.Size(559, 22);
            this.simpleButtonAnlegen.StyleController = this.layoutControl1;
            this.simpleButtonAnlegen.TabIndex = 11;
            this.simpleButtonAnlegen.Text = "Anlegen";
            this.simpleButtonAnlegen.Click += new System.EventHandler(this.simpleButtonAnlegen_Click);
            // 
            // spinTransparency
            // 
            this.spinTransparency.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinTransparency.Location = new System.Drawing.Point(106, 60);
            this.spinTransparency.Name = "spinTransparency";
            this.spinTransparency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinTransparency.Properties.Mask.EditMask = "d";
            this.spinTransparency.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.spinTransparency.Size = new System.Drawing.Size(186, 20);
            this.spinTransparency.StyleController = this.layoutControl1;
            this.spinTransparency.TabIndex = 10;
            // 
            // treeListMaterial
            // 
            this.treeListMaterial.Location = new System.Drawing.Point(12, 110);
            this.treeListMaterial.Name = "treeListMaterial";
            this.treeListMaterial.OptionsView.ShowIndicator = false;
            this.treeListMaterial.OptionsView.ShowRoot = false;
            this.treeListMaterial.Size = new System.Drawing.Size(559, 218);
            this.treeListMaterial.TabIndex = 9;
            this.treeListMaterial.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListMaterial_CellValueChanged);
            // 
            // comboBoxEditStil
            // 
            this.comboBoxEditStil.Location = new System.Drawing.Point(390, 36);
            this.comboBoxEditStil.Name = "comboBoxEditStil";
            this.comboBoxEditStil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditStil.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditStil.Size = new System.Drawing.Size(181, 20);
            this.comboBoxEditStil.StyleController = this.layoutControl1;
            this.comboBoxEditStil.TabIndex = 7;
            this.comboBoxEditStil.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nextTabIndexEnterKeyDownEvent);
            // 
            // colorPickEditFarbe
            // 
            this.colorPickEditFarbe.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditFarbe.Location = new System.Drawing.Point(106, 36);
            this.colorPickEditFarbe.Name = "colorPickEditFarbe";
            this.colorPickEditFarbe.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditFarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditFarbe.Size = new System.Drawing.Size(186, 20);
            this.colorPickEditFarbe.StyleController = this.layoutControl1;
            this.colorPickEditFarbe.TabIndex = 6;
            this.colorPickEditFarbe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nextTabIndexEnterKeyDownEvent);
            // 
            // textEditBezeichnung
            // 
            this.textEditBezeichnung.Location = new System.Drawing.Point(390, 12);
            this.textEditBezeichnung.Name = "textEditBezeichnung";
            this.textEditBezeichnung.Size = new System.Drawing.Size(181, 20);
            this.textEditBezeichnung.StyleController = this.layoutControl1;
            this.textEditBezeichnung.TabIndex = 5;
            this.textEditBezeichnung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nextTabIndexEnterKeyDownEvent);
            // 
            // textEditKuerzel
            // 
            this.textEditKuerzel.Location = new System.Drawing.Point(106, 12);
            this.textEditKuerzel.Name = "textEditKuerzel";
            this.textEditKuerzel.Size = new System.Drawing.Size(186, 20);
            this.textEditKuerzel.StyleController = this.layoutControl1;
            this.textEditKuerzel.TabIndex = 4;
            this.textEditKuerzel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nextTabIndexEnterKeyDownEvent);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_treeListMaterial,
            this.layoutControlGroupAnlegen,
            this.lc_simpleButtonAnlegen});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(583, 340);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_treeListMaterial
            // 
            this.lc_treeListMaterial.Control = this.treeListMaterial;
            this.lc_treeListMaterial.Location = new System.Drawing.Point(0, 98);
            this.lc_treeListMaterial.Name = "lc_treeListMaterial";
            this.lc_treeListMaterial.Size = new System.Drawing.Size(563, 222);
            this.lc_treeListMaterial.TextSize = new System.Drawing.Size(0, 0);
            this.lc_treeListMaterial.TextVisible = false;
            // 
            // layoutControlGroupAnlegen
            // 
            this.layoutControlGroupAnlegen.GroupBordersVisible = false;
            this.layoutControlGroupAnlegen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditKuerzel,
            this.lc_colorPickEditFarbe,
            this.lc_textEditBezeichnung,
            this.lc_comboBoxEditStil,
            this.layoutControlItem1,
            this.emptySpaceItem1});
            this.layoutControlGroupAnlegen.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupAnlegen.Name = "layoutControlGroupAnlegen";
            this.layoutControlGroupAnlegen.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupAnlegen.Size = new System.Drawing.Size(563, 72);
            // 
            // lc_textEditKuerzel
            // 
            this.lc_textEditKuerzel.Control = this.textEditKuerzel;
            this.lc_textEditKuerzel.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditKuerzel.Name = "lc_textEditKuerzel";
            this.lc_textEditKuerzel.Size = new System.Drawing.Size(284, 24);
            this.lc_textEditKuerzel.Text = "Kürzel:";
            this.lc_textEditKuerzel.TextSize = new System.Drawing.Size(82, 13);
            // 
            // lc_colorPickEditFarbe
            // 
            this.lc_colorPickEditFarbe.Control = this.colorPickEditFarbe;
            this.lc_colorPickEditFarbe.Location = new System.Drawing.Point(0, 24);
            this.lc_colorPickEditFarbe.Name = "lc_colorPickEditFarbe";
            this.lc_colorPickEditFarbe.Size = new System.Drawing.Size(284, 24);
            this.lc_colorPickEditFarbe.Text = "Farbe:";
            this.lc_colorPickEditFarbe.TextSize = new System.Drawing.Size(82, 13);
            // 
            // lc_textEditBezeichnung
            // 
            this.lc_textEditBezeichnung.Control = this.textEditBezeichnung;
            this.lc_textEditBezeichnung.Location = new System.Drawing.Point(284, 0);
            this.lc_textEditBezeichnung.Name = "lc_textEditBezeichnung";
            this.lc_textEditBezeichnung.Size = new System.Drawing.Size(279, 24);
            this.lc_textEditBezeichnung.Text = "Bezeichnung:";
            this.lc_textEditBezeichnung.TextSize = new System.Drawing.Size(82, 13);
            // 
            // lc_comboBoxEditStil
            // 
            this.lc_comboBoxEditStil.Control = this.comboBoxEditStil;
            this.lc_comboBoxEditStil.Location = new System.Drawing.Point(284, 24);
            this.lc_comboBoxEditStil.Name = "lc_comboBoxEditStil";
            this.lc_comboBoxEditStil.Size = new System.Drawing.Size(279, 24);
            this.lc_comboBoxEditStil.Text = "Stil:";
            this.lc_comboBoxEditStil.TextSize = new System.Drawing.Size(82, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.spinTransparency;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem1.Text = "Transparenz:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(82, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(284, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(279, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_simpleButtonAnlegen
            // 
            this.lc_simpleButtonAnlegen.Control = this.simpleButtonAnlegen;
            this.lc_simpleButtonAnlegen.Location = new System.Drawing.Point(0, 72);
            this.lc_simpleButtonAnlegen.Name = "lc_simpleButtonAnlegen";
            this.lc_simpleButtonAnlegen.Size = new System.Drawing.Size(563, 26);
            this.lc_simpleButtonAnlegen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonAnlegen.TextVisible = false;
            // 
            // xctrlMaterialDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlMaterialDefinition";
            this.Size = new System.Drawing.Size(583, 340);
            this.Load += new System.EventHandler(this.xctrlMaterialDefinition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinTransparency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditFarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBezeichnung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKuerzel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_treeListMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAnlegen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditKuerzel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditFarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBezeichnung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditStil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonAnlegen)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
