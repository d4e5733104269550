/*
 * A WinForms user control for defining installation part types. It shows the rows of the shared
 * Fachkonzept._Instance._dvInstallationPartTypes view in a read-only grid and edits the current
 * row through a name box, a supply pipe type combo and a catalog/symbol pair with a 2D preview. A
 * CurrencyManager over that view tracks the current row; New, Edit, Save, Cancel and Delete move
 * the control between browse mode and edit mode. The Save button's enabled state is that mode
 * flag: SetName only runs while it is enabled, and SetCurrentSymbol only syncs the catalog and
 * symbol combos while it is disabled. Chosen catalog and symbol objects sit in fields until
 * endEdit writes them into the row.
 */
namespace lorsaTra.easyVL
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid.Views.Base;
	using brisaVia;
	using torvaRel;
	using fenreNo;
	using fennoNor;
    using lorlaZa;
    using ixderen.SymbolFunctions;
    using System.Collections.Generic;
    using Bauteilspalte = brisaVia.Fachkonzept.Bauteilspalte;


    /// <summary>
    /// Needs InitializeComponent to run before anything else, because the constructor and every
    /// handler reach designer-created controls.
    /// </summary>
    public class xctrlInstallationPartTypeDefinition : DevExpress.XtraEditors.XtraUserControl
	{
        public graphicDataSourceModule GI;
        /// <summary>
        /// Position manager for the part-type view, taken from this control's BindingContext in
        /// SetBindings; it is null until then.
        /// </summary>
        System.Windows.Forms.CurrencyManager cm;
		/// <summary>
		/// False after New, so Cancel removes the row and Save passes false to
		/// saveInstallationPartType; true after Edit, so Cancel reverts the row instead.
		/// </summary>
		bool editMode;
        /// <summary>
        /// Last catalog and symbol chosen in the combos. The symbol handler sets both, and endEdit
        /// writes their names into the row, so a symbol must have been selected before saving.
        /// </summary>
        CommonDataSymbolCatalogSelection catalog;
        CommonDataSymbolSelection symbol;

        private System.ComponentModel.IContainer components;
		new private DevExpress.XtraLayout.LayoutControl layoutControl1;
		new private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraGrid.GridControl gridControlEinbauteile;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewEinbauteile;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private CheckedListBoxControl checkedListBoxControlPositionen;
		private DevExpress.XtraEditors.TextEdit textEditName;
		private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
		private DevExpress.XtraLayout.LayoutControlItem lc_checkedListBoxControlPositionen;
        private DevExpress.XtraLayout.LayoutControlItem lc_gridControlEinbauteile;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSave;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancel;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        private graphicControl2D graphicControl2D;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSymbol;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditSymbol;
        private DevExpress.XtraLayout.LayoutControlItem lc_graphicControl2D;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditCatalog;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditCatalog;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLeitung;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditLeitung;

        public xctrlInstallationPartTypeDefinition()
		{
			InitializeComponent();
            // The preview control is attached to the symbol tool's graphic connection, where the
            // combo handlers later draw previews through baseModuleSymboleTool._Instance.GI.
            graphicControl2D.InitLocalGraphicModule(baseModuleSymboleTool._Instance.GraphicConnection);
            setIcons();
		}

        private void setIcons()
        {
            barButtonItemNew.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("new.png", true, 24, 24);
            barButtonItemOpen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("open.png", true, 24, 24);
            barButtonItemSave.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("save.png", true, 24, 24);
            barButtonItemCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel.png", true, 24, 24);
            barButtonItemDelete.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delete.png", true, 24, 24);
        }
		#region Bindings, Data, Controls
        private void xctrlInstallationPartTypeDefinition_Load(object sender, EventArgs e)
        {
            IniData();
        }

        /// <summary>
        /// The order matters. Bindings must exist before LoadData fills the combos, because
        /// selecting the first catalog triggers the catalog and symbol handlers. Controls are
        /// disabled before SetCurrentSymbol, because that method only syncs the combos while Save
        /// is disabled.
        /// </summary>
        public void IniData()
        {
            SetBindings();
            LoadData();
            DisableControls();
            SetCurrentSymbol();
        }

        public void LoadData()
        {
            comboBoxEditLeitung.Properties.Items.Clear();
            // With no supply pipe types, the combo stays empty and only a notice is shown;
            // ValidateInput then rejects every save, because the pipe text stays empty.
            if (Fachkonzept._Instance._SPT.SupplyPipeTypeList.Count>0)
            {
                foreach (SupplyPipeType spt in Fachkonzept._Instance._SPT.SupplyPipeTypeList.Values)
                {
                    comboBoxEditLeitung.Properties.Items.Add(spt._Name);
                }
            }
            else
            {
                MessageBox.Show("Sie müssen zuerst einen Leitungstyp anlegen!", "Hinweis");
            }
            
            comboBoxEditCatalog.Properties.Items.Clear();
            foreach (CommonDataSymbolCatalogSelection selection in CommonDataSymbolCatalogSelectionTool._Instance.GetUICatalogList(false))
            {
                comboBoxEditCatalog.Properties.Items.Add(selection);
            }
            if (comboBoxEditCatalog.Properties.Items.Count > 0)
            {
                // Setting index 0 raises comboBoxEditCatalog_SelectedIndexChanged, which fills the
                // symbol combo and selects its first symbol, drawing the preview.
                comboBoxEditCatalog.SelectedIndex = 0;
            }
        }

        public void SetBindings()
        {
            // The grid, the name binding and cm all share this one DataView, so re-sorting it
            // reorders what the grid shows and what cm.Position counts.
            Fachkonzept._Instance._dvInstallationPartTypes.Sort =  Bauteilspalte.Name.ToString();
            cm = (System.Windows.Forms.CurrencyManager)this.BindingContext[Fachkonzept._Instance._dvInstallationPartTypes];
            gridViewEinbauteile.GridControl.DataSource = Fachkonzept._Instance._dvInstallationPartTypes;

            Binding bindingPartName = this.textEditName.DataBindings.Add("Text", Fachkonzept._Instance._dvInstallationPartTypes, Bauteilspalte.Name.ToString());
            
            // Hides internal key and catalog columns; a missing column name here would fail with a
            // null column reference.
            gridViewEinbauteile.Columns[Bauteilspalte.GuiD.ToString()].Visible = false;
            gridViewEinbauteile.Columns[Bauteilspalte.LeitungID.ToString()].Visible = false;
            gridViewEinbauteile.Columns[Bauteilspalte.LeitungName.ToString()].Caption = "Leitungstyp";
            gridViewEinbauteile.Columns[Bauteilspalte.SymbolCatalog.ToString()].Visible = false;
        }

        /// <summary>
        /// The grid is locked while editing so the focused row, and with it cm's current row,
        /// cannot change under an open edit.
        /// </summary>
        private void SetControlEnableStatusForEdit(Boolean edit)
        {  
            gridControlEinbauteile.Enabled = (!edit);
            barButtonItemNew.Enabled = !edit;
            barButtonItemOpen.Enabled = !edit;
            barButtonItemSave.Enabled = edit;
            barButtonItemCancel.Enabled = edit;
            barButtonItemDelete.Enabled = !edit;

            comboBoxEditLeitung.Enabled =edit;
            textEditName.Enabled = edit;
            comboBoxEditCatalog.Enabled =edit;
            comboBoxEditSymbol.Enabled = edit;
            checkedListBoxControlPositionen.Enabled = edit;
        }

        public void EnableControls()
        {
            SetControlEnableStatusForEdit(true);
        }

        public void DisableControls()
        {
            SetControlEnableStatusForEdit(false);
        }

        private Boolean ValidateInput()
        {
            //Pflichtangaben Typ.Name und Typ.Leitungstyp
            if ((this.textEditName.Text == "")|| (this.comboBoxEditLeitung.Text==""))
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Geben Sie die Typbezeichnung sowie die Verlegeart ein.", "Pflichtangeben", null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the DataRow behind cm's current item. Any exception is swallowed; reading
        /// Current with no row or before cm is set throws, so the result is null in those cases,
        /// and callers check for null.
        /// </summary>
        public DataRow getCurrentRow()
        {
            DataRow xDataRow = null;
            try
            {
                xDataRow = ((System.Data.DataRowView)this.cm.Current).Row;
                string test = xDataRow[0].ToString();
            }
            catch
            {

            }
            return xDataRow;
        }

        /// <summary>
        /// Copies the combo state into the current row and commits the pending binding edit. The
        /// pipe text must name an existing supply pipe type, and the catalog and symbol fields must
        /// already hold selections, or the lookups here throw.
        /// </summary>
        public DataRow endEdit()
        {
            DataRow xDataRow = getCurrentRow();

            xDataRow[Bauteilspalte.LeitungID.ToString()] = Fachkonzept._Instance.GetSupplyPipeTypeByName(comboBoxEditLeitung.Text)._GuiD;
            xDataRow[Bauteilspalte.LeitungName.ToString()] = comboBoxEditLeitung.Text;
            xDataRow[Bauteilspalte.SymbolCatalog.ToString()] = catalog.CatalogName;
            xDataRow[Bauteilspalte.Symbol.ToString()] = symbol.SymbolName;

            cm.EndCurrentEdit();
            return xDataRow;
        }
        #endregion
        #region Tool
        #region Navigation

        private void barButtonItemNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.editMode = false;
            // newInstallationPartType adds the new row to the shared data; the descending re-sort
            // plus a position past the end puts cm on the last row of the view.
            Fachkonzept._Instance.newInstallationPartType();
            Fachkonzept._Instance._dvInstallationPartTypes.Sort = Bauteilspalte.Name.ToString() + " desc";
            cm.Position = cm.Count;
            EnableControls();
        }

        private void barButtonItemOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            editMode = true;
            EnableControls();
        }

        private void barButtonItemSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Focus goes to the name box before validation reads the texts.
            textEditName.Select();
            DataRow row = null;
            
            if (ValidateInput())
            {
                // Disabling first makes Save report disabled while endEdit commits, so any SetName
                // triggered during the commit leaves the typed name alone.
                DisableControls();
                row= getCurrentRow();
                row = endEdit();

                // If the store rejects the row, edit mode is restored and the sort and position
                // are left unchanged so the user can correct the input.
                if (!Fachkonzept._Instance. saveInstallationPartType(row, editMode))
                {
                    EnableControls();
                    return;
                }
            }
            else
            {
                return;
            }
            editMode = false;
            // Restoring the name sort moves the saved row, so it is found again by its GuiD, read
            // from the row before the sort.
            Fachkonzept._Instance._dvInstallationPartTypes.Sort = Bauteilspalte.Name.ToString();
            SetPositionByGuiD(row[Bauteilspalte.GuiD.ToString()].ToString());
        }

        private void barButtonItemCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataRow row = getCurrentRow();
            DisableControls();
            // In new mode the unsaved row is removed from the underlying table; in edit mode the
            // row's pending changes are cancelled. The sort is reset afterwards either way,
            // undoing New's descending sort.
            if (!editMode)
            {
                Fachkonzept._Instance._dvInstallationPartTypes.Table.Rows.Remove(getCurrentRow());
            }
            else
            {
                if(row!=null)
                {
                    row.CancelEdit();
                    editMode = false;
                }
            }
            Fachkonzept._Instance._dvInstallationPartTypes.Sort = Bauteilspalte.Name.ToString();
            // Runs after DisableControls so the catalog and symbol combos are resynced to the row
            // now current.
            SetCurrentSymbol();
        }

        private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataRow row = getCurrentRow();
            if (row == null)
            {
                return;
            }

            // A part type still in use is refused with a warning; only unused ones reach the
            // yes/no confirmation.
            if (!(Fachkonzept._Instance.IsInstallationPartDeletable(row[Bauteilspalte.GuiD.GetDescription()].ToString())))
            {
                DialogResult result = global::garvotorMessageBox.ShowMessage(string.Format("Der Einbauteiltyp {0} kann nicht gelöscht werden, da er noch verwendet wird.", row[Bauteilspalte.Name.GetDescription()]), "Hinweis", IconTypes.Warnung, this.ParentForm);
                return;
            }
            else
            {
                if(garvotorMessageBox.ShowMessageYesNo(string.Format("Möchten Sie den Einbauteiltyp {0} löschen?", row[Bauteilspalte.Name.GetDescription()]), "Löschen", this.ParentForm)==DialogResult.Yes)
                {
                    // The GuiD is captured while the row is still in the table, then the row
                    // leaves the view and the store deletes by that id.
                    string guiD = row[Bauteilspalte.GuiD.ToString()].ToString();
                    Fachkonzept._Instance._dvInstallationPartTypes.Table.Rows.Remove(row);
                    Fachkonzept._Instance.deleteInstallationPartType(guiD);
                    SetCurrentSymbol();
                }
            }
        }

        /// <summary>
        /// Walks the grid rows and moves cm to the row whose GuiD matches; this relies on the grid
        /// and cm sharing the same sorted view, so grid index i is view position i. Without a
        /// match, the position stays put.
        /// </summary>
        private void SetPositionByGuiD(string id)
        {
            for (int i = 0; i < this.gridViewEinbauteile.RowCount; i++)
            {
                if (this.gridViewEinbauteile.GetRowCellValue(i, Bauteilspalte.GuiD.ToString()).ToString().Equals(id))
                {
                    this.cm.Position = i;
                }
            }
        }
        #endregion
        #endregion
        private void comboBoxEditCatalog_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Vorhandene Eintrage löschen
            comboBoxEditSymbol.Properties.Items.Clear();
            try
            {
                //Ausgewählter Symbolkatalog
                catalog = (CommonDataSymbolCatalogSelection)comboBoxEditCatalog.SelectedItem;

                if (catalog == null)
                {
                    catalog = (CommonDataSymbolCatalogSelection)comboBoxEditCatalog.Properties.Items[0];
                }

                //Symbolnamen des ausgewählten Kataloges holen
                Fachkonzept._Instance._SymbolSelection = catalog.GetSymbolNames();

                //Combobox mit Datensätzen ( Symbol) füllen
                foreach (CommonDataSymbolSelection selection in Fachkonzept._Instance._SymbolSelection)
                {
                    comboBoxEditSymbol.Properties.Items.Add(selection);
                }
            }
            catch { }
            //erstes Element anzeigen
            if (comboBoxEditSymbol.Properties.Items.Count > 0)
            {
                // Selecting the first symbol raises the symbol handler, which redraws the preview
                // and, in edit mode, proposes a name.
                comboBoxEditSymbol.SelectedIndex = 0;
            }
        }

        private void comboBoxEditSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Vorwschlag für Dialog Name angeben
            SetName();

            //Thumbnail anzeigen
            try
            {
                
                //Ausgewählter Symbolkatalog
                catalog = (CommonDataSymbolCatalogSelection)comboBoxEditCatalog.SelectedItem;

                if (catalog == null)
                {
                    catalog = (CommonDataSymbolCatalogSelection)comboBoxEditCatalog.Properties.Items[0];
                }

                //Ausgewähltes Symbol
                symbol = (CommonDataSymbolSelection)comboBoxEditSymbol.SelectedItem;

                if (symbol == null)
                {
                    symbol = (CommonDataSymbolSelection)comboBoxEditSymbol.Properties.Items[0];
                }

                // ausgewähltes Symbol zeichnen
                catalog.DrawPreview(symbol, baseModuleSymboleTool._Instance.GI.GL);
                // The preview is drawn into the symbol tool's graphic layer, then redrawn and
                // zoomed to fit before this control zooms out one step.
                baseModuleSymboleTool._Instance.GI.RedrawNew();
                baseModuleSymboleTool._Instance.GI.ZoomAll();
                this.graphicControl2D.ZoomOUT();
            }
            catch 
            { }

        }

        private void gridViewEinbauteile_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SetCurrentSymbol();
        }

        /// <summary>
        /// Syncs the editors to the current row. The pipe type text is always copied. The catalog
        /// and symbol combos are only driven in browse mode, so they do not overwrite choices being
        /// edited. A row with no catalog or symbol values yields empty ids, and the lookups below
        /// run with those.
        /// </summary>
        private void SetCurrentSymbol()
        {
            DataRow row = getCurrentRow();

            //Leitungstyp
            if (row != null)
            {
                comboBoxEditLeitung.Text = row[Bauteilspalte.LeitungName.ToString()].ToString();
            }

            if (barButtonItemSave.Enabled == false)
            {
                string KatalogId = "";
                string SymbolId = "";
                try
                {
                    KatalogId = gridViewEinbauteile.GetFocusedDataRow()[Bauteilspalte.SymbolCatalog.ToString()].ToString();
                    SymbolId = gridViewEinbauteile.GetFocusedDataRow()[Bauteilspalte.Symbol.ToString()].ToString();
                }
                catch { }


                
                // These locals shadow the catalog and symbol fields, so this method changes the
                // combos but not the fields endEdit uses, except through the combo handlers it
                // triggers.
                CommonDataSymbolCatalogSelection catalog = Fachkonzept._Instance.getCatalogSelectionByName(KatalogId);
                int symbolIndex = Fachkonzept._Instance.getSymbolIndexByNameAndCatalog(SymbolId, catalog);
                bool katalogIndex = false;

                //Katalog vorhanden? Suche nach dem gleichen Namen
                if (catalog == null)
                {
                    comboBoxEditCatalog.SelectedIndex = 0;
                }
                else
                {
                    // Catalogs are matched by CatalogName, not by reference; katalogIndex stays
                    // false when the row's catalog is not among the combo's entries.
                    foreach (CommonDataSymbolCatalogSelection cat in this.comboBoxEditCatalog.Properties.Items)
                    {
                        if (cat.CatalogName == catalog.CatalogName)
                        {
                            katalogIndex = true;
                            break;
                        }
                    }
                    // Katalogeintrag in der Combobox gefunden, Index des gleichen Namens einfügen
                    if (katalogIndex)
                    {
                        // Setting the catalog raises its handler, which reloads the symbol list
                        // and selects symbol 0 before the row's own symbol index is applied below.
                        this.comboBoxEditCatalog.SelectedItem = catalog;
                    }
                }

                // Index des Katalogeintrages vorhanden
                if (katalogIndex)
                {
                    //Index des Symboleintrages nicht gefunden
                    if (symbolIndex < 0)
                    {
                        // A symbol name not found in the catalog (index below zero) falls back to
                        // the first symbol.
                        this.comboBoxEditSymbol.SelectedIndex = 0;
                        return;
                    }
                    //Index des Symboleintrages gefunden, diese im Fenster anzeigen
                    else
                    {
                        this.comboBoxEditSymbol.SelectedIndex = symbolIndex;
                    }
                }
                // katalog ist nicht vorhanden
                else
                {
                    // The catalog exists in the data but not in the combo list, so the texts are
                    // set directly and the preview is drawn without going through the combo
                    // handlers.
                    if (catalog != null)
                    {
                        //Symbol des Syslogeintrages holen , sicht nach dem gleichen Namen
                        CommonDataSymbolSelection symbol = Fachkonzept._Instance.getSymbolSelectionByNameAndCatalog(SymbolId, catalog);

                        //Text der Combobox einstellen
                        this.comboBoxEditCatalog.Text = catalog.CatalogName;
                        this.comboBoxEditSymbol.Text = symbol.SymbolName;
                        
                        //Symbol über DrawPreview anstossen
                        catalog.DrawPreview(symbol, baseModuleSymboleTool._Instance.GI.GL);

                        baseModuleSymboleTool._Instance.GI.RedrawNew();
                        baseModuleSymboleTool._Instance.GI.ZoomAll();
                        this.graphicControl2D.ZoomOUT();
                        return;
                    }
                    //Daten  Syslog sind nicht vorhanden
                    else
                    {
                        // With no known catalog, the catalog combo was already reset to index 0;
                        // the symbol combo is also reset to its first entry.
                        comboBoxEditSymbol.SelectedIndex = 0;
                    }
                }
            }

        }

        /// <summary>
        /// Proposes a name in edit mode only: each space-separated word of the symbol text is
        /// lowercased with its first letter capitalized, then "DN", the pipe type's inner diameter
        /// and its material abbreviation are appended. Example: symbol "GATE  VALVE", diameter 100,
        /// abbreviation A gives "Gate Valve DN 100 A"; the empty piece between the two spaces is
        /// skipped. This overwrites any name typed before.
        /// </summary>
        private void SetName()
        {
            if (barButtonItemSave.Enabled == true)
            {
                textEditName.Text = "";

                if (comboBoxEditSymbol.Text != "")
                {
                    foreach (string s in comboBoxEditSymbol.Text.Split(' '))
                    {
                        if (s.Length == 0)
                            continue;
                        string ss = s.ToLower();
                        string f = ss[0].ToString().ToUpper();
                        ss = ss.Remove(0, 1);
                        ss = f + ss;
                        textEditName.Text = textEditName.Text + ss + " ";
                    }
                }
                SupplyPipeType spt = Fachkonzept._Instance.GetSupplyPipeTypeByName(comboBoxEditLeitung.Text);
                // Without a matching pipe type, only the symbol words are kept; TrimEnd drops the
                // trailing space either way.
                if (spt != null)
                {
                    textEditName.Text = textEditName.Text + "DN " + spt._Innendurchmesser.ToString() + " ";
                    textEditName.Text = textEditName.Text + Fachkonzept._Instance._Materials.GetAbbreviationByMaterialID(spt._MaterialID);
                }
                textEditName.Text = textEditName.Text.TrimEnd(' ');
            }
        }

        private void comboBoxEditLeitung_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetName();
        }

        /// <summary>
        /// Disposes designer components, which include the bar manager created with this container.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
				components.Dispose();

			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Creates and places the controls and wires their events. The three combos disable free
		/// text, so their text always comes from their item lists. The grid is read-only, so all
		/// edits go through the editors above it.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditLeitung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.comboBoxEditCatalog = new DevExpress.XtraEditors.ComboBoxEdit();
            this.graphicControl2D = new lorlaZa.graphicControl2D();
            this.comboBoxEditSymbol = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControlEinbauteile = new DevExpress.XtraGrid.GridControl();
            this.gridViewEinbauteile = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.checkedListBoxControlPositionen = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkedListBoxControlPositionen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_gridControlEinbauteile = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditSymbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_graphicControl2D = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditCatalog = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditLeitung = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLeitung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCatalog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEinbauteile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEinbauteile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlEinbauteile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_graphicControl2D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLeitung)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEditLeitung);
            this.layoutControl1.Controls.Add(this.comboBoxEditCatalog);
            this.layoutControl1.Controls.Add(this.graphicControl2D);
            this.layoutControl1.Controls.Add(this.comboBoxEditSymbol);
            this.layoutControl1.Controls.Add(this.gridControlEinbauteile);
            this.layoutControl1.Controls.Add(this.checkedListBoxControlPositionen);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 20);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1182, 288, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(691, 560);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditLeitung
            // 
            this.comboBoxEditLeitung.Location = new System.Drawing.Point(64, 12);
            this.comboBoxEditLeitung.MenuManager = this.barManager1;
            this.comboBoxEditLeitung.Name = "comboBoxEditLeitung";
            this.comboBoxEditLeitung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLeitung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLeitung.Size = new System.Drawing.Size(615, 20);
            this.comboBoxEditLeitung.StyleController = this.layoutControl1;
            this.comboBoxEditLeitung.TabIndex = 15;
            this.comboBoxEditLeitung.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditLeitung_SelectedIndexChanged);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemNew,
            this.barButtonItemOpen,
            this.barButtonItemSave,
            this.barButtonItemCancel,
            this.barButtonItemDelete});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 7;
            this.barManager1.OptionsLayout.AllowAddNewItems = false;
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Tools";
            // 
            // barButtonItemNew
            // 
            this.barButtonItemNew.Caption = "Neue Position";
            this.barButtonItemNew.Id = 0;
            this.barButtonItemNew.Name = "barButtonItemNew";
            this.barButtonItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNew_ItemClick);
            // 
            // barButtonItemOpen
            // 
            this.barButtonItemOpen.Caption = "Bearbeiten";
            this.barButtonItemOpen.Id = 1;
            this.barButtonItemOpen.Name = "barButtonItemOpen";
            this.barButtonItemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpen_ItemClick);
            // 
            // barButtonItemSave
            // 
            this.barButtonItemSave.Caption = "Speichern";
            this.barButtonItemSave.Id = 2;
            this.barButtonItemSave.Name = "barButtonItemSave";
            this.barButtonItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSave_ItemClick);
            // 
            // barButtonItemCancel
            // 
            this.barButtonItemCancel.Caption = "Abbrechen";
            this.barButtonItemCancel.Id = 3;
            this.barButtonItemCancel.Name = "barButtonItemCancel";
            this.barButtonItemCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCancel_ItemClick);
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "Löschen";
            this.barButtonItemDelete.Id = 4;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(691, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 580);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(691, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 560);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(691, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 560);
            // 
            // comboBoxEditCatalog
            // 
            this.comboBoxEditCatalog.Location = new System.Drawing.Point(404, 36);
            this.comboBoxEditCatalog.MenuManager = this.barManager1;
            this.comboBoxEditCatalog.Name = "comboBoxEditCatalog";
            this.comboBoxEditCatalog.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditCatalog.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditCatalog.Size = new System.Drawing.Size(275, 20);
            this.comboBoxEditCatalog.StyleController = this.layoutControl1;
            this.comboBoxEditCatalog.TabIndex = 12;
            this.comboBoxEditCatalog.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditCatalog_SelectedIndexChanged);
            // 
            // graphicControl2D
            // 
            this.graphicControl2D.Location = new System.Drawing.Point(352, 84);
            this.graphicControl2D.Margin = new System.Windows.Forms.Padding(4);
            this.graphicControl2D.Name = "graphicControl2D";
            this.graphicControl2D.Size = new System.Drawing.Size(327, 192);
            this.graphicControl2D.TabIndex = 11;
            // 
            // comboBoxEditSymbol
            // 
            this.comboBoxEditSymbol.Location = new System.Drawing.Point(404, 60);
            this.comboBoxEditSymbol.MenuManager = this.barManager1;
            this.comboBoxEditSymbol.Name = "comboBoxEditSymbol";
            this.comboBoxEditSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSymbol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditSymbol.Size = new System.Drawing.Size(275, 20);
            this.comboBoxEditSymbol.StyleController = this.layoutControl1;
            this.comboBoxEditSymbol.TabIndex = 10;
            this.comboBoxEditSymbol.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSymbol_SelectedIndexChanged);
            // 
            // gridControlEinbauteile
            // 
            this.gridControlEinbauteile.Location = new System.Drawing.Point(12, 304);
            this.gridControlEinbauteile.MainView = this.gridViewEinbauteile;
            this.gridControlEinbauteile.MenuManager = this.barManager1;
            this.gridControlEinbauteile.Name = "gridControlEinbauteile";
            this.gridControlEinbauteile.Size = new System.Drawing.Size(667, 244);
            this.gridControlEinbauteile.TabIndex = 8;
            this.gridControlEinbauteile.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEinbauteile});
            // 
            // gridViewEinbauteile
            // 
            this.gridViewEinbauteile.GridControl = this.gridControlEinbauteile;
            this.gridViewEinbauteile.Name = "gridViewEinbauteile";
            this.gridViewEinbauteile.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEinbauteile.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEinbauteile.OptionsBehavior.Editable = false;
            this.gridViewEinbauteile.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewEinbauteile.OptionsCustomization.AllowFilter = false;
            this.gridViewEinbauteile.OptionsMenu.EnableColumnMenu = false;
            this.gridViewEinbauteile.OptionsView.ShowGroupPanel = false;
            this.gridViewEinbauteile.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewEinbauteile_FocusedRowChanged);
            // 
            // checkedListBoxControlPositionen
            // 
            this.checkedListBoxControlPositionen.CheckOnClick = true;
            this.checkedListBoxControlPositionen.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControlPositionen.Location = new System.Drawing.Point(12, 36);
            this.checkedListBoxControlPositionen.Name = "checkedListBoxControlPositionen";
            this.checkedListBoxControlPositionen.Size = new System.Drawing.Size(336, 240);
            this.checkedListBoxControlPositionen.StyleController = this.layoutControl1;
            this.checkedListBoxControlPositionen.TabIndex = 7;
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(64, 280);
            this.textEditName.MenuManager = this.barManager1;
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(615, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkedListBoxControlPositionen,
            this.lc_gridControlEinbauteile,
            this.lc_comboBoxEditSymbol,
            this.lc_graphicControl2D,
            this.lc_comboBoxEditCatalog,
            this.lc_textEditName,
            this.lc_comboBoxEditLeitung});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(691, 560);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_checkedListBoxControlPositionen
            // 
            this.lc_checkedListBoxControlPositionen.Control = this.checkedListBoxControlPositionen;
            this.lc_checkedListBoxControlPositionen.CustomizationFormText = "lc_checkedListBoxControlPositionen";
            this.lc_checkedListBoxControlPositionen.Location = new System.Drawing.Point(0, 24);
            this.lc_checkedListBoxControlPositionen.Name = "lc_checkedListBoxControlPositionen";
            this.lc_checkedListBoxControlPositionen.Size = new System.Drawing.Size(340, 244);
            this.lc_checkedListBoxControlPositionen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkedListBoxControlPositionen.TextVisible = false;
            // 
            // lc_gridControlEinbauteile
            // 
            this.lc_gridControlEinbauteile.Control = this.gridControlEinbauteile;
            this.lc_gridControlEinbauteile.CustomizationFormText = "lc_gridControlEinbauteile";
            this.lc_gridControlEinbauteile.Location = new System.Drawing.Point(0, 292);
            this.lc_gridControlEinbauteile.Name = "lc_gridControlEinbauteile";
            this.lc_gridControlEinbauteile.Size = new System.Drawing.Size(671, 248);
            this.lc_gridControlEinbauteile.TextSize = new System.Drawing.Size(0, 0);
            this.lc_gridControlEinbauteile.TextVisible = false;
            // 
            // lc_comboBoxEditSymbol
            // 
            this.lc_comboBoxEditSymbol.Control = this.comboBoxEditSymbol;
            this.lc_comboBoxEditSymbol.CustomizationFormText = "Symbol";
            this.lc_comboBoxEditSymbol.Location = new System.Drawing.Point(340, 48);
            this.lc_comboBoxEditSymbol.Name = "lc_comboBoxEditSymbol";
            this.lc_comboBoxEditSymbol.Size = new System.Drawing.Size(331, 24);
            this.lc_comboBoxEditSymbol.Text = "Symbol";
            this.lc_comboBoxEditSymbol.TextSize = new System.Drawing.Size(40, 13);
            // 
            // lc_graphicControl2D
            // 
            this.lc_graphicControl2D.Control = this.graphicControl2D;
            this.lc_graphicControl2D.CustomizationFormText = "layoutControlItem1";
            this.lc_graphicControl2D.Location = new System.Drawing.Point(340, 72);
            this.lc_graphicControl2D.Name = "layoutControlItem1";
            this.lc_graphicControl2D.Size = new System.Drawing.Size(331, 196);
            this.lc_graphicControl2D.TextSize = new System.Drawing.Size(0, 0);
            this.lc_graphicControl2D.TextVisible = false;
            // 
            // lc_comboBoxEditCatalog
            // 
            this.lc_comboBoxEditCatalog.Control = this.comboBoxEditCatalog;
            this.lc_comboBoxEditCatalog.CustomizationFormText = "Symbolkatalog";
            this.lc_comboBoxEditCatalog.Location = new System.Drawing.Point(340, 24);
            this.lc_comboBoxEditCatalog.Name = "lc_comboBoxEditCatalog";
            this.lc_comboBoxEditCatalog.Size = new System.Drawing.Size(331, 24);
            this.lc_comboBoxEditCatalog.Text = "Symbolkatalog";
            this.lc_comboBoxEditCatalog.TextSize = new System.Drawing.Size(40, 13);
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Dialogname";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 268);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(671, 24);
            this.lc_textEditName.Text = "Dialogname";
            this.lc_textEditName.TextSize = new System.Drawing.Size(40, 13);
            // 
            // lc_comboBoxEditLeitung
            // 
            this.lc_comboBoxEditLeitung.Control = this.comboBoxEditLeitung;
            this.lc_comboBoxEditLeitung.CustomizationFormText = "Verlegeart";
            this.lc_comboBoxEditLeitung.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditLeitung.Name = "lc_comboBoxEditLeitung";
            this.lc_comboBoxEditLeitung.Size = new System.Drawing.Size(671, 24);
            this.lc_comboBoxEditLeitung.Text = "Verlegeart";
            this.lc_comboBoxEditLeitung.TextSize = new System.Drawing.Size(40, 13);
            // 
            // xctrlInstallationPartTypeDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlInstallationPartTypeDefinition";
            this.Size = new System.Drawing.Size(691, 580);
            this.Load += new System.EventHandler(this.xctrlInstallationPartTypeDefinition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLeitung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCatalog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEinbauteile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEinbauteile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlEinbauteile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_graphicControl2D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLeitung)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
