/*
 * Edits the LV held in the Leistungsverzeichnis.Instance singleton inside a DevExpress ribbon
 * form. The tree shows its PositionsStufen, an input row adds new positions, cells are edited in
 * place, stufen can be deleted with undo or dragged one level up, and GAEB files and templates can
 * be imported, saved and exported. Nearly every change goes through the singleton and ends in
 * SetDataSource, which rebuilds the tree's columns and nodes from it. The handlers share state
 * through _currentPosition, the undo cache and its flag, _currentImportLV, and _nodesCanEdit,
 * which mutes cell writes during a rebuild.
 */
using DevExpress.XtraBars;

using ObreDex;

using garvotor_Imagemanagement;

using sytaTec;

using solvino;

using veltaNia.Properties;

using fennoNor;

using System;
using System.Drawing;
using System.Windows.Forms;
using WelvaNix;
using caltaBex;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using veltaNia;

namespace pelveNo
{
    /// <summary>
    /// The form keeps no copy of the LV data. Each tree node carries its PositionStufe in Tag, and
    /// the handlers read and write those objects directly, so an edit in a cell changes the
    /// singleton's stufe at once.
    /// </summary>
    public class GaebForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Each of these constants equals a FieldName that SetDataSource gives a tree column and
        /// that treeListOZ_CellValueChanged switches on, with the same literals written out there.
        /// The exception is WEIGHT_CAPTION_IDENT, which equals the weight column's Caption rather
        /// than its FieldName.
        /// </summary>
        private const string OZ_IDENT = "OZ";
        private const string SHORT_TEXT_IDENT = "Kurztext";
        private const string QUANTITY_IDENT = "Menge";
        private const string UNIT_IDENT = "ME";
        private const string PRICE_IDENT = "EP";
        private const string TOTAL_PRICE_IDENT = "GP";
        private const string COLOR_IDENT = "Farbe";
        private const string STYLE_IDENT = "Stil";
        private const string WEIGHT_CAPTION_IDENT = "Spez.Gew.";
        private const string WEIGHT_IDENT = "weight";

        /// <summary>
        /// True after all positions were deleted, false after a single delete.
        /// but_UndoDelete_ItemClick reads it to decide whether to restore the whole cache at once
        /// or only its last entry.
        /// </summary>
        private bool _lastDeleteActionAllPositions;
        /// <summary>
        /// The stufe of the most recently focused node whose Tag was a PositionStufe.
        /// SaveDescription writes the memo text into its Langtext, and butDelCurrent and
        /// butEditText act on it.
        /// </summary>
        private PositionStufe _currentPosition;
        /// <summary>
        /// The LV returned by the last ImportFromFile call. The import path applies it to the
        /// singleton, and but_DBD_ItemClick applies it once more and then sets it to null.
        /// </summary>
        private Leistungsverzeichnis _currentImportLV;
        /// <summary>
        /// Reset to false at the start of importGaebFile and read there before the import runs.
        /// </summary>
        private bool _isCancel;

        /// <summary>
        /// The container for appMenu, delPositionsMenu and dxErrorProviderGAEB, which
        /// InitializeComponent creates with it as owner. Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarButtonItem but_Import;
        private DevExpress.XtraBars.BarButtonItem but_Save;
        private DevExpress.XtraBars.BarButtonItem but_Exit;
        private DevExpress.XtraBars.Ribbon.RibbonPage homeRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup LVRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ApplikationRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton but_PositionAnlegen;
        private DevExpress.XtraEditors.TextEdit tb_Kurztext;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Einheit;
        /// <summary>
        /// Input for the number of a new position. Its regex mask comes from OZMask.GetRegexMask
        /// and follows MaskChanged, and on Leave its text is reformatted through
        /// TryFormatPositionNr.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit tb_PosNr;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_PosNr_tb;
        private DevExpress.XtraLayout.LayoutControlItem lc_Einheit_cb;
        private DevExpress.XtraLayout.LayoutControlItem lc_Kurztext_tb;
        private DevExpress.XtraLayout.LayoutControlItem lc_PositionAnlegen_but;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        /// <summary>
        /// A read-only ribbon edit showing the current mask. When its EditValue renders as an empty
        /// string, but_PositionAnlegen_Click and tb_PosNr_Leave take that to mean no mask is
        /// defined and start changeOZ.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem tb_OZMask;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem but_OZAendern;
        private DevExpress.XtraBars.BarButtonItem but_delAllPositions;
        private DevExpress.XtraBars.PopupMenu delPositionsMenu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.BarButtonItem but_Settings;
        /// <summary>
        /// Shows the validation messages for tb_PosNr and tb_Einzelpreis. TextChanged on either
        /// editor clears every error, including the other editor's.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderGAEB;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Stil;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit tb_Einzelpreis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Hidden by the designer. setRibbonButtons shows it while the focused stufe IsPosition and
        /// hides it for other stufen.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem but_Teilleistungen;
        /// <summary>
        /// Read-only unless butEditText unlocks it. SaveDescription writes its text back into
        /// _currentPosition.Langtext and locks it again.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit memoEdit_Langtext;
        private DevExpress.XtraLayout.LayoutControlItem lc_memoEdit_Langtext;
        /// <summary>
        /// Disabled by the designer. It becomes enabled after either kind of delete and is disabled
        /// again once the undo cache runs empty.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem but_UndoDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItemKostentraeger;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupKostenträger;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSchliessen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVorlageLaden;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVorlageSpeichern;
        private DevExpress.XtraEditors.ColorEdit colorEdit_Farbe;
        private DevExpress.XtraLayout.LayoutControlItem lc_Farbe_colorEdit;
        public DevExpress.XtraTreeList.TreeList treeListOZ;
        private DevExpress.XtraBars.BarButtonItem butDelCurrent;
        private DevExpress.XtraBars.BarButtonItem barButtonInfo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLocation;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExport;
        private DevExpress.XtraBars.BarButtonItem butEditText;

        /// <summary>
        /// The undo cache of deleted stufen. Deleting all replaces its content with the whole list,
        /// while each single delete appends one entry, so single deletes are undone last-in
        /// first-out. A successful import clears it, because the cached stufen belong to the LV as
        /// it was before the import.
        /// </summary>
        public System.Collections.Generic.List<PositionStufe> _lastDeletedPositions = new System.Collections.Generic.List<PositionStufe>();

        /// <summary>
        /// SetDataSource sets this to false while it rebuilds the tree. Any CellValueChanged raised
        /// while nodes are filled is then ignored and does not write into the stufen.
        /// </summary>
        private bool _nodesCanEdit = true;
        xctrlSimplePositionsauswahl posAuswahl = new xctrlSimplePositionsauswahl();

        /// <summary>
        /// The path is stored in the SerializationContainer singleton rather than in the form, and
        /// GaebForm_Load reads it back from there.
        /// </summary>
        public GaebForm(string filePath)
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            InitializeComponent();

            SerializationContainer._Instance._FilePath = filePath;
        }

        /// <summary>
        /// Leaves the SerializationContainer path as it is, so Load starts from whatever path is
        /// already stored there.
        /// </summary>
        public GaebForm()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds every view of the singleton: the unit and style combos, the mask text, the
        /// tree's editors and nine columns, and finally the nodes. Node states are recorded under
        /// the key "OZ" before the nodes are cleared and re-applied after setTreeListData refills
        /// them. This lets repeated refreshes carry the states of the old nodes over to the new
        /// ones. Most handlers call it after changing data, so it runs often.
        /// </summary>
        private void SetDataSource()
        {
            _nodesCanEdit = false;

            cb_Einheit.Properties.Items.Clear();
            // The items are the boxed Einheit enum values, so SelectedItem compares against values
            // such as Einheiten.Einheit.keine, which clearInputControls assigns.
            cb_Einheit.Properties.Items.AddRange(Enum.GetValues(typeof(solvino.Einheiten.Einheit)));

            var stylingModuleLoaded = true;

            // With no StyleManagement instance, an empty one is installed and stylingModuleLoaded
            // becomes false. The flag later hides the Stil column and gives it VisibleIndex -1.
            if (ObreDex.StyleManagement._Instance == null)
            {
                StyleManagement.SetInstance(new StyleManagement());

                stylingModuleLoaded = false;
            }

            // One style list feeds both cb_Stil and the tree's style editor, so the input row and
            // the Stil cells offer the same entries.
            var styleList = torvaRel.CommonDataStyleConnection._Instance.GetGMStyles();
            {
                cb_Stil.Properties.Items.Clear();
                for (var i = 0; i < styleList.Count; i++)
                {
                    // cb_Stil.Properties.Items is cleared first, because SetDataSource runs after
                    // every change.
                    var x = cb_Stil.Properties.Items.Add(styleList[i]);
                }
            }

            // EditValue holds the OZMask object here, while changeOZ stores its ToString text. The
            // empty-mask checks call ToString on EditValue and so work with either form.
            tb_OZMask.EditValue = Leistungsverzeichnis.Instance.OZMask;

            // Forces the tree to finish initializing before its repository items and columns are
            // replaced below.
            treeListOZ.ForceInitialize();

            var itemComboBoxUnitRep = new RepositoryItemComboBox();
            itemComboBoxUnitRep.Items.AddRange(Enum.GetValues(typeof(solvino.Einheiten.Einheit)));
            // DisableTextEditor lets ME cells take only a value picked from the enum list, never
            // free text.
            itemComboBoxUnitRep.TextEditStyle = TextEditStyles.DisableTextEditor;
            var itemComboBoxUnitRepIndex = this.treeListOZ.RepositoryItems.Add(itemComboBoxUnitRep);

            var itemColorEdit = new RepositoryItemColorEdit();

            // getOwnColorEditText blanks the display text, so a Farbe cell shows no color name
            // next to the color.
            itemColorEdit.CustomDisplayText += getOwnColorEditText;
            // The color picker offers system colors but no web colors.
            itemColorEdit.ShowSystemColors = true;
            itemColorEdit.ShowWebColors = false;
            var itemColorEditIndex = this.treeListOZ.RepositoryItems.Add(itemColorEdit);

            var itemStyleEdit = new RepositoryItemComboBox();
            itemStyleEdit.TextEditStyle = TextEditStyles.DisableTextEditor;

            // An empty NullText leaves the Stil cell blank for a stufe that has no style linked.
            itemStyleEdit.NullText = "";

            var itemStyleEditIndex = this.treeListOZ.RepositoryItems.Add(itemStyleEdit);
            {
                for (var i = 0; i < styleList.Count; i++)
                {
                    var x = itemStyleEdit.Items.Add(styleList[i]);
                }
            }
            // This must run while the old nodes still exist, before treeListOZ.Nodes.Clear further
            // down, or there is nothing left to record.
            Functions._Instance.saveNodeStates(this.treeListOZ.Nodes, "OZ", true);

            // VisibleIndex, not the order of the AddRange array, decides the order on screen: OZ
            // 0, ME 1, Kurztext 2, EP 3, GP 4, Menge 5, Farbe 6, Stil 7 (only when styling is
            // loaded), weight 8.
            var OZColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn
            {
                Caption = "OZ",
                FieldName = "OZ",
                Width = 230,
                OptionsColumn = { FixedWidth = true },
                Name = "OZColumn",
                Visible = true,
                VisibleIndex = 0
            };

            var KurztextColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn
            {
                Caption = "Kurztext",
                FieldName = "Kurztext",
                MinWidth = 40,
                Name = "KurztextColumn",
                Visible = true,
                VisibleIndex = 2
            };

            var Einheitcolumn = new DevExpress.XtraTreeList.Columns.TreeListColumn
            {
                Caption = "ME",
                FieldName = "ME",
                Width = 45,
                OptionsColumn = { FixedWidth = true },
                Name = "Einheitcolumn",
                Visible = true,
                VisibleIndex = 1,
                ColumnEdit = itemComboBoxUnitRep
            };

            var EPcolumn = new DevExpress.XtraTreeList.Columns.TreeListColumn
            {
                Caption = "EP",
                FieldName = "EP",
                Width = 45,
                OptionsColumn = { FixedWidth = true },
                Name = "EPcolumn",
                Visible = true,
                VisibleIndex = 3
            };

            var MengeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn
            {
                Caption = "Menge",
                FieldName = "Menge",
                Width = 65,
                OptionsColumn = { FixedWidth = true },
                Name = "MengeColumn",
                Visible = true,
                VisibleIndex = 5
            };

            // GP is read-only for the user. The EP and Menge branches of
            // treeListOZ_CellValueChanged write it as EP times Menge.
            var GPcolumn = new DevExpress.XtraTreeList.Columns.TreeListColumn
            {
                Caption = "GP",
                FieldName = "GP",
                Width = 45,
                OptionsColumn = { FixedWidth = true, ReadOnly = true },
                Name = "GPcolumn",
                Visible = true,
                VisibleIndex = 4
            };

            var Farbecolumn = new DevExpress.XtraTreeList.Columns.TreeListColumn
            {
                Caption = "Farbe",
                FieldName = "Farbe",
                MinWidth = 15,
                OptionsColumn = { FixedWidth = true },
                Name = "Farbecolumn",
                Visible = true,
                VisibleIndex = 6,
                ColumnEdit = itemColorEdit
            };

            // The Stil column is visible only when a StyleManagement instance already existed.
            // Otherwise VisibleIndex -1 keeps it off screen.
            var Stilcolumn = new DevExpress.XtraTreeList.Columns.TreeListColumn
            {
                Caption = "Stil",
                FieldName = "Stil",
                MinWidth = 40,
                OptionsColumn = { FixedWidth = true },
                Name = "Stilcolumn",
                Visible = stylingModuleLoaded,
                VisibleIndex = stylingModuleLoaded ? 7 : -1,
                ColumnEdit = itemStyleEdit
            };

            // The FieldName is "weight" while the caption reads differently, and
            // treeListOZ_CellValueChanged switches on the FieldName.
            var WeightColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn
            {
                Caption = "Spez.Gew.",
                FieldName = "weight",
                MinWidth = 20,
                OptionsColumn = { FixedWidth = true },
                Name = "Weightcolumn",
                Visible = true,
                VisibleIndex = 8
            };

            // The old nodes and columns are removed first. Otherwise every refresh would add
            // another set of nine columns next to the existing ones.
            this.treeListOZ.Nodes.Clear();
            this.treeListOZ.Columns.Clear();
            this.treeListOZ.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[]
            {
            OZColumn,
            Einheitcolumn,
            KurztextColumn,
            EPcolumn,
            GPcolumn,
            MengeColumn,
            Farbecolumn,
            Stilcolumn,
            WeightColumn
            });

            // setTreeListData fills treeListOZ from the singleton's PositionsStufen and receives
            // the tree by ref.
            Functions._Instance.setTreeListData(Leistungsverzeichnis.Instance.PositionsStufen, ref treeListOZ);

            // This restores the states recorded above onto the nodes that were just created.
            Functions._Instance.loadNodeStates(this.treeListOZ.Nodes, "OZ");

            // Wrapping the change in BeginSort and EndSort applies the ascending sort on the OZ
            // column in a single pass after the refill.
            treeListOZ.BeginSort();
            treeListOZ.Columns["OZ"].SortOrder = SortOrder.Ascending;
            treeListOZ.EndSort();

            // Runs after the rebuild so that but_Teilleistungen matches whichever node now has
            // focus.
            this.setRibbonButtons();

            _nodesCanEdit = true;
        }

        /// <summary>
        /// Returns an empty display text for every color value of the tree's Farbe editor.
        /// </summary>
        private void getOwnColorEditText(object sender, CustomDisplayTextEventArgs e)
        {
            e.DisplayText = "";
        }

        /// <summary>
        /// Shows but_Teilleistungen when the focused node's Tag is a PositionStufe with IsPosition
        /// set, and hides it for any other PositionStufe. The button keeps its current state when
        /// no node has focus, the Tag is null, or the Tag holds another type.
        /// </summary>
        private void setRibbonButtons()
        {
            if (treeListOZ.FocusedNode != null)
            {
                if (treeListOZ.FocusedNode.Tag != null)
                {
                    if (treeListOZ.FocusedNode.Tag is PositionStufe)
                    {
                        if ((treeListOZ.FocusedNode.Tag as PositionStufe).IsPosition)
                        {
                            but_Teilleistungen.Visibility = BarItemVisibility.Always;
                            return;
                        }
                        but_Teilleistungen.Visibility = BarItemVisibility.Never;
                        return;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Prepares the input row for the next entry. tb_PosNr keeps everything up to and including
        /// its last dot, so "01.02.0030" becomes "01.02." with the caret after the dot. Text with
        /// no dot, or with its only dot at index 0, is cleared. The unit goes to keine, Kurztext is
        /// emptied and the color becomes gray 128,128,128. EP and Stil keep their values.
        /// </summary>
        private void clearInputControls()
        {
            if (tb_PosNr.Text != "")
            {
                var lastPointIndex = tb_PosNr.Text.LastIndexOf('.');

                // LastIndexOf returns -1 when there is no dot, which fails the first test. The
                // second test always holds for any index that was found.
                if ((lastPointIndex > 0) && (lastPointIndex < tb_PosNr.Text.Length))
                {
                    tb_PosNr.Text = tb_PosNr.Text.Substring(0, lastPointIndex + 1);

                    tb_PosNr.SelectionStart = lastPointIndex + 1;
                }
                else
                {
                    tb_PosNr.Text = "";
                }
            }

            cb_Einheit.SelectedItem = Einheiten.Einheit.keine;

            tb_Kurztext.Text = string.Empty;

            var defaultColor = Color.FromArgb(128, 128, 128);

            // An exception while setting the color is swallowed, and the editor keeps its previous
            // color.
            try
            {
                colorEdit_Farbe.Color = defaultColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the ribbon glyphs from the Management singleton at 48 by 48 pixels, and the form
        /// icon from a 24 by 24 image.
        /// </summary>
        private void SetIcons()
        {
            var man = Management._Instance;

            but_Import.Glyph = man.GetImage(GARVOTORPictureManager.titelbild, true, 48, 48);
            barButtonItemExport.Glyph = man.GetImage((GARVOTORPictureManager.titelbildwechseln), true, 48, 48);

            barButtonItemVorlageLaden.Glyph = man.GetImage((GARVOTORPictureManager.GARVOTOR_Datei_Importieren), true, 48, 48);
            barButtonItemVorlageSpeichern.Glyph = man.GetImage((GARVOTORPictureManager.Westernpost), true, 48, 48);

            but_Save.Glyph = man.GetImage((GARVOTORPictureManager.titelbildwechseln), true, 48, 48);

            but_delAllPositions.Glyph = man.GetImage((GARVOTORPictureManager.Entf), true, 48, 48);
            butDelCurrent.Glyph = man.GetImage((GARVOTORPictureManager.Entf), true, 48, 48);
            but_UndoDelete.Glyph = man.GetImage((GARVOTORPictureManager.rueckgaengig), true, 48, 48);

            barButtonInfo.Glyph = man.GetImage((GARVOTORPictureManager.Hinweis1_black), true, 48, 48);

            but_Settings.Glyph = man.GetImage(GARVOTORPictureManager.logo5, true, 48, 48);

            but_Exit.Glyph = man.GetImage(GARVOTORPictureManager.tooltipp, true, 48, 48);

            barButtonItemKostentraeger.Glyph = man.GetImage(GARVOTORPictureManager.Kostentraeger, true, 48, 48);
            barButtonItemLocation.Glyph = man.GetImage(GARVOTORPictureManager.achtung, true, 48, 48);

            but_Teilleistungen.Glyph = man.GetImage(GARVOTORPictureManager.balken, true, 48, 48);

            but_OZAendern.Glyph = man.GetImage(GARVOTORPictureManager.Auswahl_farbe, true, 48, 48);

            // If the image cannot be turned into an icon, the form silently keeps its current
            // icon.
            try
            {
                var bitmap = new Bitmap(man.GetImage(GARVOTORPictureManager.gebaudeflaeche, true, 24, 24));
                bitmap.SetResolution(16, 16); // change resolution to fix size (not streched)
                base.Icon = Icon.FromHandle(bitmap.GetHicon());
            }
            catch { }
        }

        /// <summary>
        /// The order of steps matters. The tb_PosNr mask is set first. The LV file is resolved and
        /// loaded only while the singleton is empty. Then the title, tree and input row are built.
        /// Only after that may a dialog start an import, a template load or a mask definition, and
        /// import and template load refresh the tree themselves. Langtext visibility is applied
        /// last.
        /// </summary>
        private void GaebForm_Load(object sender, EventArgs e)
        {
            tb_PosNr.Properties.MaskSettings.MaskExpression = Leistungsverzeichnis.Instance.OZMask.GetRegexMask(false);

            // Keeps the tb_PosNr mask in step whenever the singleton raises MaskChanged with a new
            // mask.
            Leistungsverzeichnis.Instance.MaskChanged +=
                m => { tb_PosNr.Properties.MaskSettings.MaskExpression = m.GetRegexMask(false); };

            SetIcons();

            Functions._Instance.setGUIModuleConnection();

            //try loading last opened gaeb

            var path = "";

            // A file path that already points into the project's Data\Alnoren folder is kept. Any
            // other path is replaced by the project's default Leistungsverzeichnis.xml.
            if (SerializationContainer._Instance._FilePath.Contains(@"Data\Alnoren\"))
            {
                path = SerializationContainer._Instance._FilePath;
            }
            else
            {
                path = Projekt._Instance._Projektpfad + @"Data\Alnoren\Leistungsverzeichnis.xml";
            }

            // The resolved path is written back to the shared container. The template handlers
            // later apply the same check to this value.
            SerializationContainer._Instance._FilePath = path;

            if (!String.IsNullOrEmpty(path))
            {
                // Reading happens only when the singleton holds no stufen. Reopening the form
                // while positions are still in memory therefore keeps them instead of reading the
                // file again.
                if (Leistungsverzeichnis.Instance.PositionsStufen.Count == 0)
                {
                    if (System.IO.File.Exists(path))
                    {
                        try
                        {
                            SerializationContainer._Instance.Laden();
                        }
                        catch (Exception ex)
                        {
                            // A load error is shown, and Load carries on with whatever the
                            // singleton already holds.
                            var dr = garvotorMessageBox.ShowMessage(ex.Message, ex.Source, SystemIcons.Error);
                        }
                    }
                }
            }

            Setlabel();

            SetDataSource();

            clearInputControls();

            //view dialog
            if (Leistungsverzeichnis.Instance.PositionsStufen.Count == 0)
            {
                // The start dialog appears only for an empty LV outside a new project. Cancelling
                // it, leaving its mode Undefiniert, or setting its _IsCancel closes the form from
                // inside Load.
                if (GaebFormConnector.IsNewProject == false)
                {
                    //Fenster für LV

                    xctrlStartLV c1 = new xctrlStartLV();

                    c1.Dock = DockStyle.Fill;

                    frmDialog uebersicht = new frmDialog(Resources.Leistungsverzeichnisdialog_Caption);

                    uebersicht.AddControl(c1);

                    var uebersichtResult = uebersicht.ShowDialog();

                    // The chosen mode decides the next step: Manuell runs changeOZ, Import runs
                    // importGaebFile, Vorlage runs loadTemplate.
                    if (uebersichtResult != DialogResult.Cancel && c1._Modus != xctrlStartLV.Modus.Undefiniert && c1._IsCancel == false)
                    {
                        if (c1._Modus == xctrlStartLV.Modus.Manuell)
                        {
                            changeOZ();
                        }
                        else
                        {
                            if (c1._Modus == xctrlStartLV.Modus.Import)
                            {
                                importGaebFile();
                            }
                            else
                            {
                                if (c1._Modus == xctrlStartLV.Modus.Vorlage)
                                {
                                    loadTemplate();
                                }
                            }
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }

            //from new project model dialog

            if (GaebFormConnector.IsNewProject == true)
            {
                // In a new project the same three modes come from
                // xctrlNewProjectAssistant.Instance.LvMode without any dialog. This only happens
                // while the LV is still empty, and this branch and the one above never both run.
                if (Leistungsverzeichnis.Instance.PositionsStufen.Count == 0)
                {
                    if (xctrlNewProjectAssistant.Instance.LvMode == xctrlNewProjectAssistant.ModusLV.Manuell)
                    {
                        changeOZ();
                    }
                    else
                    {
                        if (xctrlNewProjectAssistant.Instance.LvMode == xctrlNewProjectAssistant.ModusLV.Import)
                        {
                            importGaebFile();
                        }
                        else
                        {
                            if (xctrlNewProjectAssistant.Instance.LvMode == xctrlNewProjectAssistant.ModusLV.Vorlage)
                            {
                                loadTemplate();
                            }
                        }
                    }
                }
            }

            // The memo row's visibility follows the _ShowLangtext setting.
            // treeListOZ_FocusedNodeChanged may change it again for each focused stufe.
            switch (Data.Settings._Instance._ShowLangtext)
            {
                case true:
                    this.lc_memoEdit_Langtext.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    break;
                case false:
                    this.lc_memoEdit_Langtext.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
            }
        }

        /// <summary>
        /// Builds one PositionStufe from the input row and adds it through AddPosition. It refuses
        /// when the project's _ProjectBRZNr is not blank. An empty mask first runs changeOZ, after
        /// which the number is still checked against whatever mask now exists. An empty or rejected
        /// number adds nothing, but tb_PosNr still gets focus back.
        /// </summary>
        private void but_PositionAnlegen_Click(object sender, EventArgs e)
        {
            if (Projekt._Instance._Projektinformationen._ProjectBRZNr.Trim() != "")
            {
                var dle = garvotorMessageBox.ShowMessage(
                    "Dieses LV wurde von OwnerCAD importiert und kann nicht in CALDEVEL bearbeitet werden", @"Hinweis");
                return;
            }

            if (tb_OZMask.EditValue.ToString().Length == 0)
            {
                var r = garvotorMessageBox.ShowMessage(
                    "Bitte erst OZ definieren!", "Hinweis",
                    SystemIcons.Exclamation);
                changeOZ();
            }

            if (tb_PosNr.Text != string.Empty)
            {
                if (Functions._Instance.isPosNrOK(tb_PosNr.Text, Leistungsverzeichnis.Instance.OZMask, false))
                {
                    // The unit is resolved from the combo text through
                    // EinheitenZuweisung.AddEinheit, the same call the ME cell handler uses.
                    var neueEinheit = Leistungsverzeichnis.Instance.EinheitenZuweisung.AddEinheit(cb_Einheit.Text);

                    var ps = new PositionStufe
                    {
                        OZMask = Leistungsverzeichnis.Instance.OZMask,
                        ValueOZ = tb_PosNr.Text,
                        Einheit = neueEinheit
                    };

                    // An empty or unparsable price leaves Einzelpreis unset on the new stufe.
                    // tb_Einzelpreis_Leave only marks such text and does not block the add.
                    if (double.TryParse(tb_Einzelpreis.Text, out var result))
                    {
                        ps.Einzelpreis = result;
                    }

                    ps.Kurztext = tb_Kurztext.Text;
                    ps.Color = colorEdit_Farbe.Color;

                    // A style link is set only when the selected item is a GARVOTORStyle.
                    // Otherwise the stufe keeps its StyleLink untouched.
                    if (cb_Stil.SelectedItem is GARVOTORStyle)
                    {
                        ps.StyleLink.SetLink(cb_Stil.SelectedItem as GARVOTORStyle);
                    }

                    // A non-empty result is reported by showing only its first entry, and the
                    // input row is then left as it is instead of being cleared.
                    var returnValueAddedPositions = Leistungsverzeichnis.Instance.AddPosition(ps);

                    if (returnValueAddedPositions.Count > 0)
                    {
                        var dr = garvotorMessageBox.ShowMessage(
                            "Beim erstellen von Ordnungszahlen wurde für folgende Position keine Langtexte gefunden > " +
                            returnValueAddedPositions[0] + " < Der Langtext kann über den entsprechenden Stamm nachgetragen werden", "Hinweis",
                            SystemIcons.Information);
                    }

                    SetDataSource();

                    // The node is looked up by tb_PosNr.Text before clearInputControls shortens
                    // that text to its last dot, and expanding the found node shows the new
                    // stufe's branch.
                    treeListOZ.FocusedNode = Functions._Instance.getNodeFromPosNr(tb_PosNr.Text, treeListOZ.Nodes);

                    if (treeListOZ.FocusedNode != null)
                    {
                        treeListOZ.FocusedNode.Expanded = true;
                    }

                    if (returnValueAddedPositions.Count == 0)
                    {
                        clearInputControls();
                    }


                    // Re-selects the new stufe's unit after clearInputControls reset the combo to
                    // keine, so the next position starts with the unit just used.
                    cb_Einheit.SelectedItem = ps.Einheit._GARVOTOR_Einheit;
                }
            }

            tb_PosNr.Focus();

            // Puts the caret at the end, after the prefix that clearInputControls kept.
            tb_PosNr.SelectionStart = tb_PosNr.Text.Length;
        }

        /// <summary>
        /// Pressing Enter while the button has focus acts like a click.
        /// </summary>
        private void but_PositionAnlegen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                but_PositionAnlegen_Click(sender, e);
            }
        }

        /// <summary>
        /// Enter moves focus to the next control by sending a Tab key. tb_PosNr, cb_Einheit,
        /// tb_Einzelpreis, tb_Kurztext, cb_Stil and colorEdit_Farbe all use this handler.
        /// </summary>
        private void nextTabIndexEnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void but_Import_ItemClick(object sender, ItemClickEventArgs e)
        {
            importGaebFile();
        }

        /// <summary>
        /// Imports a GAEB file in stages. It decides between replacing and adding when positions
        /// exist, picks a file, and runs ImportFromFile into _currentImportLV. It then optionally
        /// lists the import errors, shows the unit mapping dialog when unknown units remain, and
        /// shows the xctrlEditLeistungsverzeichnis dialog, which applies the LV to the singleton.
        /// File names ending in .x80 (case-sensitive) skip everything between the file choice and
        /// the final SetDataSource.
        /// </summary>
        private void importGaebFile()
        {
            // Clearing FileName makes the file dialog below open on every call.
            GaebFormConnector.FileName = "";

            _isCancel = false;

            memoEdit_Langtext.Text = "";

            // The same refusal applies as when adding a position by hand, for projects whose
            // _ProjectBRZNr is not blank.
            if (Projekt._Instance._Projektinformationen._ProjectBRZNr.Trim() != "")
            {
                garvotorMessageBox.ShowMessage(
                    "Dieses LV wurde von OwnerCAD importiert und kann nicht in CALDEVEL bearbeitet werden", @"Hinweis");
                return;
            }


            // The shared error list is cleared so that hasErrors afterwards reports only what this
            // import collected.
            GARVOTOR_errorList._Instance.clearErrors();

            bool fortsetzenPositionsSet = false;
            bool bearbeitenPositionsSet = false;

            // An empty LV is treated like adding to the existing data, and the stufen handed to
            // the edit dialog below then form an empty list.
            if (Leistungsverzeichnis.Instance.PositionsStufen.Count == 0)
            {
                fortsetzenPositionsSet = true;
            }
            else
            {
                if (Leistungsverzeichnis.Instance.PositionsStufen.Count != 0)
                {
                    var lvOptionDialog = new frmMessageLVImport();

                    lvOptionDialog.StartPosition = FormStartPosition.CenterParent;

                    var resultOptionDialog = lvOptionDialog.ShowDialog();

                    // Ersetzen clears the positions right away, before a file is chosen. If the
                    // file dialog is cancelled afterwards, the LV stays empty and the tree is
                    // refreshed to show that.
                    if (lvOptionDialog._SelectedValue == frmMessageLVImport.ReturnValue.Ersetzen)
                    {
                        Leistungsverzeichnis.Instance.ClearPositions();
                        bearbeitenPositionsSet = true;
                    }
                    else
                    {
                        if (lvOptionDialog._SelectedValue == frmMessageLVImport.ReturnValue.Ergaenzen)
                        {
                            fortsetzenPositionsSet = true;
                        }
                        else
                        {
                            // Abbruch ends the import. Any other value sets neither flag, so the
                            // file dialog below is skipped.
                            if (lvOptionDialog._SelectedValue == frmMessageLVImport.ReturnValue.Abbruch)
                            {
                                return;
                            }
                        }
                    }
                }
            }

            // The file dialog appears only when replacing or adding was chosen and no file name is
            // set yet.
            if ((bearbeitenPositionsSet || fortsetzenPositionsSet) && GaebFormConnector.FileName == String.Empty)
            {
                OpenFileDialog openFileDialog2 = new OpenFileDialog();
                openFileDialog2.Filter = @"gaeb Files (.d8*)|*.D8*|gaeb x Files (.x8*)|*.X8*";
                openFileDialog2.Title = @"GAEB-Datei Importieren";

                if (openFileDialog2.ShowDialog() == DialogResult.OK)
                {
                    GaebFormConnector.FileName = openFileDialog2.FileName.ToString();
                }
                else
                {
                    this.SetDataSource();
                    return;
                }
            }

            if (!_isCancel)
            {
                // The character is chosen from GaebFormConnector.IsFillSet and passed on to
                // ImportFromFile unchanged.
                var replaceGaebCommand = GaebFormConnector.IsFillSet ? '0' : ' ';


                if (GaebFormConnector.FileName.EndsWith(".x80") == false)
                {
                    var errorAccured = false;
                    Exception importException = null;
                    var errorMessages = new System.Collections.Generic.List<string>();
                    try
                    {
                        // When adding, this holds a copy of the current stufen, which the edit
                        // dialog receives through SetAdditionalPositionStufen. When replacing it
                        // stays empty, because the positions were already cleared. Its capacity is
                        // preset to the current count.
                        var additionalPosStufen =
                            new System.Collections.Generic.List<PositionStufe>
                            (Leistungsverzeichnis.Instance.PositionsStufen.Count);

                        if (fortsetzenPositionsSet)
                        {
                            additionalPosStufen.AddRange(Leistungsverzeichnis.Instance.PositionsStufen);
                        }

                        _currentImportLV =
                           Leistungsverzeichnis.Import.ImportFromFile(GaebFormConnector.FileName, out var gaebErrors,
                                replaceGaebCommand);

                        errorMessages.AddRange(gaebErrors);

                        // When import errors exist, the user may view them. A null LV then ends
                        // the method at once, with no error dialog and no tree refresh. Otherwise
                        // the user is asked whether to look at the file first, and Yes sets
                        // errorAccured. That skips unit mapping and editing and ends with the
                        // file-access message below.
                        if (errorMessages.Count > 0)
                        {
                            var dr = garvotorMessageBox.ShowMessage(
                                "Der Gaeb Import wurde mit Fehlern beendet. Gaeb-Datei: " + "\r\n" +
                                GaebFormConnector.FileName + "\r\n" +  
                                         "Es wurden " + errorMessages.Count + " Fehler im Import erkannt, möchten Sie diese sehen?", "Dateiimport",
                            new[] { DialogResult.Yes, DialogResult.No }, SystemIcons.Information);


                            if (dr == DialogResult.Yes)
                            {
                                var MessageGaebFile = new xctrlErrors(errorMessages);

                                var GaebFormMessageBox = new frmDialog("Fehlermeldungen aus dem LV-Import");

                                GaebFormMessageBox.AddControl(MessageGaebFile);

                                var GaebFormMessageBoxResult = GaebFormMessageBox.ShowDialog();
                            }

                            if (_currentImportLV == null)
                            {
                                return;
                            }

                            var drEdit = garvotorMessageBox.ShowMessage(
                                "Möchten Sie den importierten LV Vor dem Zuordnen der Einheiten und abschliessendem Import noch als .gaeb Datei anschauen?", "Datei exportieren",
                                new[] { DialogResult.Yes, DialogResult.No }, SystemIcons.Question);

                            if (drEdit == DialogResult.Yes )
                            {
                                errorAccured = true;
                            }
                        }

                        if (!errorAccured)
                        {
                            // The unit mapping dialog opens only when the imported LV still lists
                            // unknown unit assignments.
                            if (_currentImportLV.EinheitenZuweisung._UnknownEinheitZuweisungen.Count > 0)
                            {
                                xctrlEinheitenZuordnen g = new xctrlEinheitenZuordnen(_currentImportLV);

                                frmDialog _EinheitenZuordnen = new frmDialog("Einheiten zuordnen");

                                _EinheitenZuordnen.AddControl(g);

                                var dr = _EinheitenZuordnen.ShowDialog();
                            }

                            // The edit dialog gets the imported LV and, when adding, the stufen
                            // that were there before.
                            xctrlEditLeistungsverzeichnis EditLv = new xctrlEditLeistungsverzeichnis(_currentImportLV);

                            EditLv.SetAdditionalPositionStufen(additionalPosStufen);

                            frmDialog _EditLVDialog = new frmDialog("LV Editieren");

                            _EditLVDialog.AddControl(EditLv);

                            _EditLVDialog.StartPosition = FormStartPosition.CenterScreen;

                            // ApplyLV runs both from Accepted and after the dialog when it did not
                            // close with Cancel. ApplyLV replaces the positions rather than adding
                            // to them, so applying the same LV twice leaves one copy.
                            EditLv.Accepted += () =>
                            {
                                var applyResult =
                                    Leistungsverzeichnis.Instance.ApplyLV(_currentImportLV, false);
                            };

                            var drEditLV = _EditLVDialog.ShowDialog();

                            // Cancelling the edit dialog counts as errorAccured, so nothing is
                            // applied and the same file-access message appears as on the other
                            // errorAccured paths.
                            if (drEditLV == DialogResult.Cancel)
                            {
                                errorAccured = true;
                            }
                            else
                            {
                                var applyResult =
                                    Leistungsverzeichnis.Instance.ApplyLV(_currentImportLV, false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        errorAccured = true;
                        importException = ex;
                    }

                    // The shared error list dialog appears whenever this import added entries,
                    // whatever the outcome was, and it has no cancel button.
                    if (GARVOTOR_errorList._Instance.hasErrors)
                    {
                        var a = new talneRa.frmErrorMessg(
                            "Während des LV-Imports kam es folgende Fehler:",
                             "Dateiimport", true);

                        a.SetCancelButtonInvisible();

                        var dr = a.ShowDialog();
                    }

                    // Only one message is reported, in this order: the caught exception first,
                    // then the errorAccured message, and otherwise success. Success clears the
                    // undo cache and updates the title.
                    if (importException != null)
                    {
                        garvotorMessageBox.ShowMessage(importException.Message, importException.Source, SystemIcons.Error);
                    }
                    else if (errorAccured == true)
                    {

                        var dr = garvotorMessageBox.ShowMessage("Es konnte keine Verbindung zur Datei : " +
                                                           GaebFormConnector.FileName + " hergestellt werden" + "\r\n" +
                                                           " Möglicherweise wird diese von einem anderen Programm verwendet."
                                                            + "\r\n" + " Bitte wählen Sie eine andere neutrale Gaebdatei aus"
                            , "Geänderte Datei", new[] { DialogResult.OK },
                            SystemIcons.Error);
                    }
                    else
                    {
                        _lastDeletedPositions.Clear();

                        Setlabel();
                    }
                }

                // Both the .x80 path and the full import path end here with a rebuild of the tree.
                this.SetDataSource();
            }
        }

        /// <summary>
        /// For GAEB_XML masks the title shows the description of the singleton's GaebPhase. For any
        /// other type it shows the description of the mask's GAEBType.
        /// </summary>
        private void Setlabel()
        {
            if (Leistungsverzeichnis.Instance.OZMask.GAEBType == Leistungsverzeichnis.GAEBType.GAEB_XML)
            {
                this.Text = @"Leistungsverzeichnis [" +
                            Leistungsverzeichnis.Instance.GaebPhase.GetDescription();
            }
            else
            {
                this.Text = @"Leistungsverzeichnis [" +
                            Leistungsverzeichnis.Instance.OZMask.GAEBType.GetDescription();
            }
        }
        /// <summary>
        /// Focuses the node whose number is in tb_PosNr, then saves through SerializationContainer.
        /// The designer hides this button in the ribbon, but it is still linked into the quick
        /// toolbar and the application menu.
        /// </summary>
        private void but_Save_ItemClick(object sender, ItemClickEventArgs e)
        {
            treeListOZ.FocusedNode = Functions._Instance.getNodeFromPosNr(tb_PosNr.Text, treeListOZ.Nodes); //focus ist weeg bei speichern

            var x = SerializationContainer._Instance.Speichern();
        }

        private void but_OZAendern_ItemClick(object sender, ItemClickEventArgs e)
        {
            changeOZ();
        }

        /// <summary>
        /// Redefines the mask through the shared frmCreateOZMask dialog. If positions exist, the
        /// user must first agree to delete them all, and No or Cancel restores tb_OZMask and
        /// changes nothing. When the dialog sets a mask and the data-loss warning is confirmed, the
        /// new mask replaces OZMask. Declining shows the dialog again when the previous mask had no
        /// steps, or otherwise restores the old GAEBType. The tree is not rebuilt here.
        /// </summary>
        private void changeOZ()
        {
            if (Leistungsverzeichnis.Instance.PositionsStufen.Count != 0)
            {
                var result = garvotorMessageBox.ShowMessage("Wenn Sie die OrdnungsZahl erneut definieren\r\n" +
                                                       "werden alle definierten Positionen gelöscht!\r\n" +
                                                       "Trotzdem erneut definieren?", @"Achtung",
                    new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, SystemIcons.Question);

                if (result == DialogResult.Yes)
                {
                    // The stufen are cleared in the singleton and their nodes in the tree, so both
                    // agree before the new mask is chosen.
                    Leistungsverzeichnis.Instance.ClearPositions();
                    treeListOZ.Nodes.Clear();
                }
                else
                {
                    tb_OZMask.EditValue = Leistungsverzeichnis.Instance.OZMask;
                    return;
                }
            }

            //erstmal die alte Type speichern.
            var oldType = Leistungsverzeichnis.Instance.OZMask.GAEBType;

            var types = frmCreateOZMask._Instance.ShowDialog();

            if (frmCreateOZMask._Instance._SetMask)
            {
                var dr = garvotorMessageBox.ShowMessage(
                    "Sie sind dabei nach " +
                    frmCreateOZMask._Instance._newMask +
                    " zu wechseln. \r\nDies bedeutet, dass es beim Wechsel der OZStruktur Datenverluste geben kann.\r\n" +
                    "Trotzdem Fortfahren?", "Datenverlust!", new[] { DialogResult.Yes, DialogResult.No },
                    SystemIcons.Question);

                if (dr == DialogResult.Yes)
                {
                    Leistungsverzeichnis.Instance.OZMask = frmCreateOZMask._Instance._newMask;
                    // From here on tb_OZMask holds the mask's string form instead of the object
                    // that SetDataSource stores.
                    tb_OZMask.EditValue = (Leistungsverzeichnis.Instance.OZMask).ToString();
                }
                else
                {
                    if (frmCreateOZMask._Instance._oldMask.GAEBSteps.Count == 0)
                    {
                        var typesAgain = frmCreateOZMask._Instance.ShowDialog();
                    }
                    else
                    {
                        Leistungsverzeichnis.Instance.OZMask.GAEBType = oldType;
                    }
                }
            }
        }

        /// <summary>
        /// Saves and closes. Any open Langtext edit is written back first, and the tree editor's
        /// pending value is posted. If the input row still holds a unit other than the first list
        /// entry, a Kurztext and a number the mask accepts, the user may add it as a position
        /// first.
        /// </summary>
        private void but_Exit_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveDescription();

            treeListOZ.PostEditor();

            if (cb_Einheit.SelectedIndex > 0)
            {
                if (tb_Kurztext.Text != string.Empty)
                {
                    if (tb_PosNr.Text != string.Empty)
                    {
                        if (Functions._Instance.isPosNrOK(tb_PosNr.Text, Leistungsverzeichnis.Instance.OZMask, true))
                        {
                            if (garvotorMessageBox.ShowMessage(Resources.LV_Dateneintrag) ==
                                DialogResult.Yes)
                            {
                                but_PositionAnlegen_Click(but_PositionAnlegen, EventArgs.Empty);
                            }
                        }
                    }

                    // Runs whenever a unit and a Kurztext are present, even when the number is
                    // empty or rejected.
                    treeListOZ.FocusedNode = Functions._Instance.getNodeFromPosNr(tb_PosNr.Text, treeListOZ.Nodes);
                }
            }

            // Saving happens on every exit, whether or not the pending row was added.
            SerializationContainer._Instance.Speichern();

            Close();
        }

        /// <summary>
        /// Shows the product version from Application.ProductVersion in a message box.
        /// </summary>
        private void butUeber_ItemClick(object sender, ItemClickEventArgs e)
        {
            var r = garvotorMessageBox.ShowMessage("Owner-CAD GARVOTOR-LV\r\nVersion: " + Application.ProductVersion + "\r\n\r\nCALDEVELOST",
                @"Speed Control Client", SystemIcons.Information);
        }

        /// <summary>
        /// Asks first, and only the answer No stops it. It then copies every stufe into the undo
        /// cache, replacing older entries, clears the LV, rebuilds the tree and marks the cache as
        /// a full delete.
        /// </summary>
        private void but_delAllPositions_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (garvotorMessageBox.ShowMessage(Resources.LV_PositionenLoeschen) ==
                DialogResult.No)
            {
                return;
            }

            _lastDeletedPositions.Clear();
            _lastDeletedPositions.AddRange(Leistungsverzeichnis.Instance.PositionsStufen);

            Leistungsverzeichnis.Instance.ClearPositions();

            SetDataSource();

            _lastDeleteActionAllPositions = true;
            but_UndoDelete.Enabled = true;
        }

        /// <summary>
        /// Writes an edited cell back into the node's PositionStufe, picking the field by the
        /// column's FieldName, and does nothing while SetDataSource rebuilds the tree. OZ edits
        /// pass through a chain of checks in which the first matching branch decides. A rejected
        /// value is restored from the stufe's earlier ValueStufe into both the cell and the stufe.
        /// Numbers are parsed with double.TryParse under the current culture.
        /// </summary>
        private void treeListOZ_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            if (_nodesCanEdit)
            {
                if (e.Node.Tag != null)
                {
                    if (e.Node.Tag is PositionStufe)
                    {
                        var ps = e.Node.Tag as PositionStufe;

                        switch (e.Column.FieldName)
                        {
                            case "OZ":
                                {
                                    // The old value is captured before any change, so that a
                                    // rejection can restore it.
                                    var oldValueOZ = ps.ValueStufe.ToString();

                                    // Despite its name, true means the new value is kept. Every
                                    // rejecting branch below sets it to false.
                                    var setToOldValueOZ = true;

                                    // This branch handles a position whose new text contains a dot
                                    // and differs in length from ps.Length, which is the index
                                    // case.
                                    if (e.Value.ToString().Length != ps.Length && e.Value.ToString().Contains(".") && ps.IsPosition)
                                    {
                                        string[] splitStrings = null;

                                        if (Leistungsverzeichnis.Instance.OZMask.HasIndex
                                            && e.Value.ToString().Length > ps.Length
                                            && (splitStrings = e.Value.ToString().Split('.')).Length > 1)
                                        {
                                            // The value is accepted only as exactly one
                                            // stufe-length part plus a one-character index. With
                                            // ps.Length 3, "012.1" splits into "012" and "1" and
                                            // passes, while "012.12" or "01.2" is rejected.
                                            if (splitStrings.Length == 2 && splitStrings[1].Length == 1 && splitStrings[0].Length == ps.Length)
                                            {
                                                if (ps.Children.Count == 0)
                                                {
                                                    var newPosStufe = new PositionStufe();

                                                    if (ps.Parent != null)
                                                    {
                                                        newPosStufe.ValueOZ =
                                                            ps.Parent.ValueOZ + "." + e.Value.ToString();
                                                    }
                                                    else
                                                    {
                                                        newPosStufe.ValueOZ =
                                                            e.Value.ToString();
                                                    }

                                                    var addedPositions =
                                                        Leistungsverzeichnis.Instance.AddPosition(
                                                            newPosStufe);
                                                }
                                            }
                                            else
                                            {
                                                var dle11 = garvotorMessageBox.ShowMessage(
                                                    "Die Inputvalidierung  hat gegriffen...", Resources.Hinweis,
                                                    SystemIcons.Information);
                                                setToOldValueOZ = false;
                                            }
                                        }
                                        else
                                        {
                                            garvotorMessageBox.ShowMessage(
                                                "Die Inputvalidierung  hat gegriffen...", Resources.Hinweis,
                                                SystemIcons.Information);
                                            setToOldValueOZ = false;
                                        }
                                    }
                                    else if (ps.IsPosition && !e.Value.ToString().Contains(".") && e.Value.ToString().Length != ps.Length)
                                    {
                                        setToOldValueOZ = false;

                                        var dr = garvotorMessageBox.ShowMessage(string.Format(
                                            "Die Inputvalidierung hat gegriffen... (Positionen müssen den selben Schrittwert wie den Parent (z.B.3) haben, in dem Fall was ist der Stufenschritt, muss auch der Length sein, deswegen längster Schrittwert nehmen, hier im Bsp nehmen wegen den 3-stelligen Loslängen",
                                            ps.Length),
                                        "Hinweis", SystemIcons.Information);
                                    }
                                    else if (e.Value.ToString().Length == ps.Length && ps.GetIndexPositionStufe() != null)
                                    {
                                        ps.ClearChildren();
                                    }
                                    else if (ps.Type == Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position && !ps.IsOzMaskConform())
                                    {
                                        var dle111 = garvotorMessageBox.ShowMessage(
                                            "Die stufe einge stimmt nicht mit den Stufen der Ordnungszahlmaske überein",
                                            Resources.Hinweis,
                                            SystemIcons.Information);
                                        setToOldValueOZ = false;
                                    }
                                    //if it is a Ordnungszahl Prevent of setting equal oz Number
                                    else if (ps.Parent != null &&
                                             Leistungsverzeichnis.Instance.ContainsStufe(
                                                 ps.Parent.ValueOZ + "." + e.Value.ToString()))
                                    {
                                        var dle2 = garvotorMessageBox.ShowMessage(
                                            "Es darf keine doppelten Ordnungszahlen (OZ) geben",
                                            Resources.Hinweis,
                                            SystemIcons.Information);
                                        setToOldValueOZ = false;
                                    }
                                    else if (ps.Parent == null)
                                    {
                                        try
                                        {
                                            for (int i = 0;
                                                 i < Leistungsverzeichnis.Instance.PositionsStufen.Count;
                                                 i++)
                                            {
                                                if (Convert.ToInt32(
                                                        Leistungsverzeichnis.Instance.PositionsStufen[i].ValueStufe) ==
                                                    Convert.ToInt32(e.Value))
                                                {
                                                    var dle2 = garvotorMessageBox.ShowMessage(
                                                        "Es darf keine doppelten Ordnungszahlen (OZ) geben",
                                                        Resources.Hinweis,
                                                        SystemIcons.Information);
                                                    setToOldValueOZ = false;
                                                    break;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            var dle1 = garvotorMessageBox.ShowMessage(
                                                "Die OZ Stufe kann nicht im Input erkannt werden" + "\r\n" +
                                                "Bitte obige Warnung beachten." + "\r\n" +
                                                "Dieses OZ wird verworfen.", Resources.Hinweis,
                                                SystemIcons.Information);
                                            setToOldValueOZ = false;
                                        }
                                    }
                                    else if (ps.Type ==
                                             Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Gruppenstufe)
                                    {
                                        if (e.Value.ToString().Length != ps.Length)
                                        {
                                            garvotorMessageBox.ShowMessage(
                                                string.Format(
                                                    "Die Inputvalidierung  hat gegriffen... (Ordnungszahlen müssen {0}-stellige Zahlen sein!)",
                                                    ps.Length), Resources.Hinweis, SystemIcons.Information);
                                            setToOldValueOZ = false;
                                        }
                                        else if (!Leistungsverzeichnis.Instance.OZMask.IsOZStepSet(
                                                     e.Value.ToString()) && !ps.WasEmptyOnImport)
                                        {
                                            setToOldValueOZ = false;
                                            garvotorMessageBox.ShowMessage(
                                                "Positionsstufen sind nur am Ende der Hierarchien, nicht in der Mitte erlaubt",
                                                Resources.Hinweis, SystemIcons.Information);
                                        }
                                        else if (Leistungsverzeichnis.Instance.OZMask.IsOZStepSet(
                                                     e.Value.ToString()) && ps.WasEmptyOnImport)
                                        {
                                            // For a stufe marked WasEmptyOnImport whose value is a
                                            // set mask step, only the answer No rejects the value.
                                            var dre = garvotorMessageBox.ShowMessage(
                                                "Möchten Sie diese Position vorher löschen?" +
                                                Environment.NewLine + "Dafür wählen Sie bitte \"Ja\"");

                                            if (dre == DialogResult.No)
                                            {
                                                setToOldValueOZ = false;
                                            }
                                        }
                                    }

                                    // When the value is kept on a position that has children and
                                    // the text is longer than ps.Length, the last two characters
                                    // are dropped for the position and the last character goes to
                                    // the index stufe. "012.1" gives "012" and "1", then the tree
                                    // is rebuilt and focus moves to the index stufe.
                                    if (setToOldValueOZ)
                                    {
                                        var newValue1 = e.Node.GetValue(e.Column).ToString();
                                        var newValue2 = e.Node.GetValue(e.Column).ToString();

                                        // The index stufe is looked up before ps.ValueStufe
                                        // changes, so it is found under the position's current
                                        // value.
                                        var positionOwnerStufe = ps.GetIndexPositionStufe();

                                        if (ps.IsPosition)
                                        {
                                            if (ps.Children.Count > 0)
                                            {
                                                if (newValue1.Length > ps.Length)
                                                {
                                                    newValue2 = newValue1.Remove(newValue1.Length - 2);
                                                }
                                            }
                                        }

                                        ps.ValueStufe = newValue2;

                                        if (positionOwnerStufe != null)
                                        {
                                            positionOwnerStufe.ValueStufe = (newValue1.Substring(newValue1.Length - 1));

                                            SetDataSource();

                                            treeListOZ.FocusedNode =
                                                Functions._Instance.getNodeFromPosNr(
                                                    positionOwnerStufe.ValueOZ,
                                                    treeListOZ.Nodes);
                                        }
                                    }
                                    else
                                    {
                                        // The rejected text is replaced in the cell as well as in
                                        // the stufe, so the tree and the data agree again.
                                        e.Node.SetValue(e.Column, oldValueOZ);
                                        ps.ValueStufe = oldValueOZ;
                                    }
                                }
                                break;

                            case "Kurztext":
                                ps.Kurztext = e.Node.GetValue(e.Column).ToString();
                                break;

                            case "Farbe":
                                // A null color from the cell is ignored, and the stufe keeps its
                                // color.
                                if (e.Node.GetValue(e.Column) != null)
                                {
                                    ps.Color = (Color)e.Node.GetValue(e.Column);
                                }
                                break;

                            // On success EP is stored and GP is set to EP times Menge, passed
                            // through CommercialRound with 2 digits, for example 12.5 and 3 give
                            // 37.5. On failure the old EP goes back into the cell.
                            case "EP":
                                {
                                    var oldEP = ps.Einzelpreis;
                                    if (double.TryParse(e.Node.GetValue(e.Column).ToString(),
                                        out var result))
                                    {
                                        ps.Einzelpreis = result;
                                        // GP has no case in this switch, so any CellValueChanged
                                        // raised for it falls through without effect.
                                        e.Node.SetValue("GP", talneRa.IF.CommercialRound(result * ps.Menge, 2));
                                    }
                                    else
                                    {
                                        var dle2 =
                                            garvotorMessageBox.ShowMessage(
                                                "Die Inputvalidierung  hat gegriffen...",
                                                Resources.Hinweis, SystemIcons.Information);
                                        e.Node.SetValue(e.Column, oldEP);
                                    }
                                }
                                break;

                            case "Menge":

                                // Unparsable text sets Menge to 0 instead of restoring the old
                                // quantity, and GP is recalculated in both cases, so "abc" leaves
                                // GP at 0.
                                if (double.TryParse(e.Node.GetValue(e.Column).ToString(),
                                    out var resultM))
                                {
                                    ps.Menge =
                                        resultM;
                                }
                                else
                                {
                                    ps.Menge =
                                        0;
                                }

                                e.Node.SetValue("GP", talneRa.IF.CommercialRound(ps.Einzelpreis * ps.Menge, 2));

                                break;

                            case "ME":
                                // The unit is resolved from the cell text through
                                // EinheitenZuweisung.AddEinheit, just as the input row does.
                                ps.Einheit = Leistungsverzeichnis.Instance.EinheitenZuweisung.AddEinheit(e.Node.GetValue(e.Column).ToString());
                                break;

                            case "Stil":

                                // A null value, or a value that is not a GARVOTORStyle, removes
                                // the style link.
                                var newValue = e.Node.GetValue(e.Column) as GARVOTORStyle;

                                if (newValue != null)
                                {
                                    ps.StyleLink.SetLink(newValue);
                                }
                                else
                                {
                                    ps.StyleLink.RemoveLink();
                                }

                                break;

                            case "weight":

                                // Unparsable text sets SpezifischesGewicht to 0.
                                if (double.TryParse(e.Node.GetValue(e.Column).ToString(), out var resultP))
                                {
                                    ps.SpezifischesGewicht = resultP;
                                }
                                else
                                {
                                    ps.SpezifischesGewicht = 0;
                                }

                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reformats the number against the mask when focus leaves tb_PosNr. On failure, every
        /// message is joined with CRLF into the error icon, or a fixed text is used when none came
        /// back. The empty-mask check runs on every leave, even when the field is empty.
        /// </summary>
        private void tb_PosNr_Leave(object sender, EventArgs e)
        {
            var formattedPosNr = "";

            if (!string.IsNullOrEmpty(tb_PosNr.Text))
            {
                var errorMessages = new System.Collections.Generic.List<string>();

                if (Leistungsverzeichnis.TryFormatPositionNr(tb_PosNr.Text,
                        Leistungsverzeichnis.Instance.OZMask, out formattedPosNr, out errorMessages))
                {
                    tb_PosNr.Text = formattedPosNr;
                }
                else
                {
                    string error = "";

                    if (errorMessages != null && errorMessages.Count > 0)
                    {
                        errorMessages.ForEach(errorMessage => { error += errorMessage + "\r\n"; });
                    }
                    else
                    {
                        error = "Unbekannter Eingabefehler";
                    }

                    dxErrorProviderGAEB.SetError(tb_PosNr, error);
                }
            }

            if (tb_OZMask.EditValue.ToString().Length == 0)
            {
                var r = garvotorMessageBox.ShowMessage(
                    "Bitte erst OZ definieren!", "Hinweis",
                    SystemIcons.Exclamation);
                changeOZ();
            }
        }

        /// <summary>
        /// Applies the last imported LV after a warning, then sets _currentImportLV to null, so a
        /// second click reports that no import has been made.
        /// </summary>
        private void but_DBD_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_currentImportLV == null)
            {
                var res = garvotorMessageBox.ShowMessage("Ein Import wurde noch nicht vorgenommen!\r\n" +
                                                    "Bitte zuerst eine .D83/.X83-Datei importieren!", "Import", this);
                return;
            }

            var dr = garvotorMessageBox.ShowMessage("Es wurde keine Vorabprüfung des neuen LVs vorgenommen!\r\n" +
                                               "Datenverluste im aktellen LV könnten die Folge sein!\r\nDennoch fortfahren?", "Prüfen!", new[] { DialogResult.Yes, DialogResult.No }, SystemIcons.Question);

            if (dr != DialogResult.Yes)
            {
                return;
            }

            var applyResult = Leistungsverzeichnis.Instance.ApplyLV(_currentImportLV, false);

            _currentImportLV = null;

            SetDataSource();
        }

        /// <summary>
        /// Opens the options dialog. Unless it was cancelled, StepWidth and FirstOZ are copied to
        /// the singleton and Langtext visibility is read again from Data.Settings. The tree and
        /// title are refreshed in either case.
        /// </summary>
        private void but_Settings_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlOptions newXctrloptions = new xctrlOptions();

            frmDialog dialogOption = new frmDialog("OrdnungsZahlen Optionen");

            dialogOption.AddControl(newXctrloptions);

            dialogOption.ShowDialog();

            if (!newXctrloptions._isCancel)
            {
                Leistungsverzeichnis
                    .Instance
                    .StepWidth = newXctrloptions._Schrittweite;

                Leistungsverzeichnis
                    .Instance
                    .FirstOZ = newXctrloptions._FirstOZString;

                //load aktual state
                switch (Data.Settings._Instance._ShowLangtext)
                {
                    case true:
                        this.lc_memoEdit_Langtext.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        break;
                    case false:
                        this.lc_memoEdit_Langtext.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        break;
                }
            }
            SetDataSource();
            Setlabel();
        }

        /// <summary>
        /// Moves the dragged stufe under the stufe it was dropped on, but only when the target's
        /// hierarchy index is exactly one below the dragged one's, for example 3 and 2, and neither
        /// is -1.
        /// </summary>
        private void treeListOZ_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Effect == DragDropEffects.Move)
            {
                var tree = sender as DevExpress.XtraTreeList.TreeList;

                var pt = tree.PointToClient(new Point(e.X, e.Y));

                var draggedNode = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;

                var dropNode = tree.CalcHitInfo(pt).Node;

                var dps = draggedNode.Tag as PositionStufe;

                var dpv = dropNode.Tag as PositionStufe;

                var dropIndex1 = dps.GetIndexInHierarchy();

                var dropIndex2 = dpv.GetIndexInHierarchy();

                if (dropIndex1 != -1 && dropIndex2 != -1 && dropIndex1 - 1 == dropIndex2)
                {
                    // The stufe leaves its old parent before it is added to the new one, so it is
                    // never held by two parents at once.
                    var removed = dps.Parent.Remove(dps);

                    var added = dpv.Add(dps);
                }
            }
        }

        /// <summary>
        /// Allows Move only when the drag carries a tree node whose stufe has a Parent, so
        /// top-level stufen cannot be dropped. Without any data the effect is left unchanged.
        /// </summary>
        private void treeListOZ_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data != null)
            {
                var draggedNode = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;

                var dragContent = (draggedNode?.Tag as PositionStufe)?.Parent;

                if (dragContent != null)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// Applies the same rule as DragEnter: only stufen with a Parent can be dragged, and nodes
        /// without a Tag keep the default.
        /// </summary>
        private void treeListOZ_BeforeDragNode(object sender, DevExpress.XtraTreeList.BeforeDragNodeEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                var dragContent = (e.Node.Tag as PositionStufe).Parent;

                if (dragContent != null)
                {
                    e.CanDrag = true;
                }
                else
                {
                    e.CanDrag = false;
                }
            }
        }

        /// <summary>
        /// Shows Move only over a different stufe exactly one level above that has no child at the
        /// same path. Target "01.02" with dragged ValueStufe "0030" looks up "01.02.0030", and
        /// finding it gives None. Any exception, such as hovering over empty space with no node,
        /// also gives None.
        /// </summary>
        private void treeListOZ_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                var pt = treeListOZ.PointToClient(new Point(e.X, e.Y));

                var draggedNode = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;

                var dropNode = treeListOZ.CalcHitInfo(pt).Node;

                var dps = draggedNode.Tag as PositionStufe;

                var dpv = dropNode.Tag as PositionStufe;

                if (dps != dpv)
                {
                    var dropIndex1 = dps.GetIndexInHierarchy();

                    var dropIndex2 = dpv.GetIndexInHierarchy();

                    if (dropIndex1 != -1 && dropIndex2 != -1 && dropIndex1 - 1 == dropIndex2)
                    {
                        e.Effect = DragDropEffects.Move;

                        if (dpv.GetStufe(dpv.ValueOZ + "." + dps.ValueStufe) == null)
                        {
                            return;
                        }
                    }
                }

                e.Effect = DragDropEffects.None;
            }

            catch
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// The background darkens by depth: the percentage is ten times the node level, so level 0
        /// gives 0 and level 2 gives 20.
        /// </summary>
        private void treeListOZ_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            e.Appearance.BackColor = Functions._Instance.getGrayColorByPercentValue(e.Node.Level * 10);
        }

        /// <summary>
        /// Clears every error on the provider, not only the one on the editor that raised the
        /// event.
        /// </summary>
        private void clearEditorErrorBy_TextChanged(object sender, EventArgs e)
        {
            dxErrorProviderGAEB.ClearErrors();
        }

        /// <summary>
        /// Rebuilds the tree and focuses the moved stufe again by its ValueOZ.
        /// </summary>
        private void treeListOZ_AfterDragNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            SetDataSource();

            treeListOZ.FocusedNode = Functions._Instance.getNodeFromPosNr((e.Node.Tag as PositionStufe).ValueOZ, treeListOZ.Nodes);
        }

        /// <summary>
        /// Group stufen cannot open editors for ME, Farbe or Stil. Other columns, and all columns
        /// on positions, stay editable.
        /// </summary>
        private void treeListOZ_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (treeListOZ.FocusedNode != null)
            {
                if (treeListOZ.FocusedNode.Tag != null)
                {
                    if (treeListOZ.FocusedNode.Tag is PositionStufe)
                    {
                        if ((treeListOZ.FocusedNode.Tag as PositionStufe).Type == Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Gruppenstufe)
                        {
                            if (treeListOZ.FocusedColumn.FieldName == "ME" || treeListOZ.FocusedColumn.FieldName == "Farbe" || treeListOZ.FocusedColumn.FieldName == "Stil")
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only marks unparsable text. but_PositionAnlegen_Click ignores such a price anyway.
        /// </summary>
        private void tb_Einzelpreis_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(tb_Einzelpreis.Text))
            {
                //check on double values

                double result = 0;

                if (!double.TryParse(tb_Einzelpreis.Text, out result))
                {
                    dxErrorProviderGAEB.SetError(tb_Einzelpreis, "Einzelpreis konnte nicht richtig gelesen werden");
                }
            }
        }

        private void but_Teilleistungen_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Ends Langtext editing. If the memo was unlocked, its text goes into
        /// _currentPosition.Langtext and the memo is locked again, and in every case the memo is
        /// emptied. It must run before _currentPosition changes, so the text lands on the stufe it
        /// was typed for.
        /// </summary>
        private void SaveDescription()
        {
            if (memoEdit_Langtext.ReadOnly == false)
            {
                if (_currentPosition != null)
                {
                    _currentPosition.Langtext = memoEdit_Langtext.Text;
                }
                memoEdit_Langtext.ReadOnly = true;
            }
            memoEdit_Langtext.Text = "";
        }


        /// <summary>
        /// First updates the ribbon, then saves the previous stufe's text, and only then switches
        /// _currentPosition. The memo appears only when the setting allows it and the new stufe has
        /// a non-empty Langtext. When the new node is null, has no Tag or holds another type,
        /// _currentPosition keeps the previous stufe.
        /// </summary>
        private void treeListOZ_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            this.setRibbonButtons();

            SaveDescription();

            if (e.Node != null)
            {
                if (e.Node.Tag != null)
                {
                    if (e.Node.Tag is PositionStufe)
                    {
                        var currentPositionStufe = e.Node.Tag as PositionStufe;

                        if (currentPositionStufe != null)
                        {
                            _currentPosition = currentPositionStufe;

                            if (_currentPosition != null)
                            {
                                if (Data.Settings._Instance._ShowLangtext == true)
                                {
                                    if (!String.IsNullOrEmpty(_currentPosition.Langtext))
                                    {
                                        lc_memoEdit_Langtext.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                        memoEdit_Langtext.Text = _currentPosition.Langtext;
                                        return;
                                    }
                                }
                            }
                            lc_memoEdit_Langtext.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            return;
                        }
                        _currentPosition = null;
                    }
                }
            }
        }

        /// <summary>
        /// Closing is never cancelled. Project links are refreshed when a project interface exists,
        /// and otherwise a warning is shown.
        /// </summary>
        private void GaebForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (projectManagermentInterface._Instance != null)
            {
                projectManagermentInterface._Instance.RefreshLVLinks();
            }
            else
            {
                var x = garvotorMessageBox.ShowMessage(
                    "Sie befinden sich im Fenster LV Import/Bearbeitung." + "\r\n" +
                    "Da Sie sich nicht im Kontext einer Projekt/Maßnahme befinden," + "\r\n" +
                    "wird keine Verknüpfung der neuen neuen LV-Daten zu den anderen Modulen vorgenommen.", "Warnung");

            }
        }

        /// <summary>
        /// After a full delete, the whole cache goes back through AddPositionRange and the cache is
        /// emptied. After single deletes, only the last entry is re-added per click. An empty cache
        /// reports that and disables the button, and the tree is rebuilt on every path.
        /// </summary>
        private void but_UndoDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_lastDeletedPositions.Count > 0)
            {
                if (_lastDeleteActionAllPositions)
                {
                    Leistungsverzeichnis.Instance.AddPositionRange(_lastDeletedPositions);
                    _lastDeletedPositions.Clear();

                    but_UndoDelete.Enabled = false;
                }
                else
                {
                    var index = _lastDeletedPositions.Count - 1;

                    var addedPositions =
                        Leistungsverzeichnis.Instance.AddPosition(_lastDeletedPositions[index]);

                    // AddPosition returns messages for a position it could not add (its OZ
                    // already exists or does not fit the mask). Such an entry stays in the cache,
                    // so undo can be retried.
                    if (addedPositions.Count == 0)
                    {
                        _lastDeletedPositions.RemoveAt(index);

                        if (_lastDeletedPositions.Count == 0)
                        {
                            but_UndoDelete.Enabled = false;
                        }
                    }
                    else
                    {
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();

                        foreach (var addedPosition in addedPositions)
                        {
                            // Each entry returned by AddPosition is listed on its own line.
                            sb.Append(addedPosition + @" ist identisch" + Environment.NewLine);
                        }

                        var dr = garvotorMessageBox.ShowMessage(sb.ToString(), @"Keine Position rückgängig gemacht!");
                    }
                }
            }
            else
            {
                garvotorMessageBox.ShowMessage(
                    "Derzeit befinden sich keine Ordnungszahlen im Undo-Cache", Resources.Hinweis);
                but_UndoDelete.Enabled = false;
            }

            SetDataSource();
        }

        /// <summary>
        /// Double-clicking the empty layout area opens xctrlPositionsauswahl in a dialog, and its
        /// result is not used.
        /// </summary>
        private void emptySpaceItem1_DoubleClick(object sender, EventArgs e)
        {
            var abc = new xctrlPositionsauswahl(true);

            var dialog = new frmDialog("");

            dialog.AddControl(abc);

            var res = dialog.ShowDialog();
        }

        /// <summary>
        /// Each time a node with children expands, its child nodes are removed and rebuilt from the
        /// stufe's Children, so the branch shows the current data.
        /// </summary>
        private void treeListOZ_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            if (e.Node != null)
            {
                if ((e.Node).HasChildren)
                {
                    if ((e.Node).Tag != null)
                    {
                        if ((e.Node).Tag is PositionStufe)
                        {
                            var currentPosition = (e.Node).Tag as PositionStufe;

                            (e.Node).Nodes.Clear();

                            for (int i = 0; i < currentPosition.Children.Count; i++)
                            {
                                Functions._Instance.setTreeNodeFromStufe(currentPosition.Children[i],
                                    ref treeListOZ, e.Node);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the Kostentraeger dialog modally.
        /// </summary>
        private void barButtonItemKostentraeger_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmKostentraeger kosten = new frmKostentraeger();

            kosten.ShowDialog();
        }

        /// <summary>
        /// Saves the LV, then resolves the Data\Alnoren path in the same way as Load does, and
        /// copies that file under the chosen name, overwriting it. The copy is byte for byte, so
        /// the extension picked in the filter does not change the content.
        /// </summary>
        private void barButtonItemVorlageSpeichern_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (SaveFileDialog _saveDialog = new SaveFileDialog())
            {
                _saveDialog.Title = "GAEB-Datei exportieren";
                _saveDialog.Filter =
                    @"gaeb Files (*.d92)|*.D92|gaeb Files (*.d93)|*.D93|gaeb Files (*.d85)|*.D85|gaeb Files (*.d82)|*.D82|gaeb x91 Files (*.x91)|*.X91|gaeb x81 Files (*.x81)|*.X81|gaeb x83 Files (*.x83)|*.X83|gaeb x85 Files (*.x85)|*.X85";

                if (_saveDialog.ShowDialog() == DialogResult.OK)
                {
                    treeListOZ.FocusedNode = Functions._Instance.getNodeFromPosNr(tb_PosNr.Text, treeListOZ.Nodes); //focus ist weeg bei speichern

                    var x = SerializationContainer._Instance.Speichern();

                    string path = "";

                    if (SerializationContainer._Instance._FilePath.Contains(@"Data\Alnoren\"))
                    {
                        path = SerializationContainer._Instance._FilePath;
                    }
                    else
                    {
                        path = Projekt._Instance._Projektpfad + @"Data\Alnoren\Leistungsverzeichnis.xml";
                    }

                    SerializationContainer._Instance._FilePath = path;

                    System.IO.File.Copy(path, _saveDialog.FileName, true);
                }
            }
        }

        private void barButtonItemVorlageLaden_ItemClick(object sender, ItemClickEventArgs e)
        {
            loadTemplate();
        }

        /// <summary>
        /// Copies the chosen template over the project's LV file at the resolved path, overwriting
        /// it without a backup. It then reads that file into the singleton with Laden, rebuilds the
        /// tree and clears the input row. Cancelling the file dialog changes nothing.
        /// </summary>
        private void loadTemplate()
        {
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.InitialDirectory =
                    WelvaNix.Pfade._Instance._Konfigurationspfad;

                openFileDialog1.Filter =
                    @"gaeb Files (*.d92)|*.D92|gaeb Files (*.d93)|*.D93|gaeb Files (*.d85)|*.D85|gaeb Files (*.d82)|*.D82|gaeb x91 Files (*.x91)|*.X91|gaeb x81 Files (*.x81)|*.X81|gaeb x83 Files (*.x83)|*.X83|gaeb x85 Files (*.x85)|*.X85";

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string path = "";

                    if (SerializationContainer._Instance._FilePath.Contains(@"Data\Alnoren\"))
                    {
                        path = SerializationContainer._Instance._FilePath;
                    }
                    else
                    {
                        path = Projekt._Instance._Projektpfad + @"Data\Alnoren\Leistungsverzeichnis.xml";
                    }

                    SerializationContainer._Instance._FilePath = path;

                    System.IO.File.Copy(openFileDialog1.FileName, path, true);

                    if (!String.IsNullOrEmpty(path))
                    {
                        if (System.IO.File.Exists(path))
                        {
                            try
                            {
                                SerializationContainer._Instance.Laden();
                            }
                            catch (Exception ex)
                            {
                                var dr = garvotorMessageBox.ShowMessage(ex.Message, ex.Source, SystemIcons.Error);
                            }
                        }
                    }
                    SetDataSource();

                    clearInputControls();
                }
            }
        }

        private void treeListOZ_AfterDragNode(object sender, DevExpress.XtraTreeList.AfterDragNodeEventArgs e)
        {
        }

        /// <summary>
        /// Removes _currentPosition by its ValueOZ, pushes it onto the undo cache as a single
        /// delete, and removes only the focused node instead of rebuilding the tree. Nothing
        /// happens when the tree is empty or no node has focus.
        /// </summary>
        private void butDelCurrent_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (treeListOZ.Nodes.Count > 0)
            {
                if (treeListOZ.FocusedNode != null)
                {
                    if (_currentPosition == null)
                    {
                        garvotorMessageBox.ShowMessage(
                            "In der Liste, ist derzeit kein Löschwürdiges Element ausgwählt!" + Environment.NewLine +
                            "Die verwendete Programmfunktion entfernt die von Ihnen in der Liste ausgewählte OZ!",
                            Resources.Hinweis);
                        return;
                    }

                    if (garvotorMessageBox.ShowMessage(_currentPosition.ValueOZ + " wirklich löschen?") ==
                        DialogResult.No)
                    {
                        return;
                    }

                    var removeIndex = Leistungsverzeichnis.Instance.RemovePosition(_currentPosition.ValueOZ);

                    _lastDeletedPositions.Add(_currentPosition);
                    _lastDeleteActionAllPositions = false;
                    but_UndoDelete.Enabled = true;

                    treeListOZ.Nodes.Remove(treeListOZ.FocusedNode);
                }
            }
        }

        /// <summary>
        /// Reports the number that GetPositionCount returns for the singleton.
        /// </summary>
        private void barButtonInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            var res = garvotorMessageBox.ShowMessage(
                "In diesem Leistungsverzeichnis befinden sich " +
                Leistungsverzeichnis.Instance.GetPositionCount() + " Positionen",
                "Informationen");
        }

        /// <summary>
        /// Opens the frmLocations dialog modally.
        /// </summary>
        private void barButtonItemLocation_ItemClick(object sender, ItemClickEventArgs e)
        {
            var diallog = new pelveNo.frmLocations();

            var res = diallog.ShowDialog();
        }

        /// <summary>
        /// Works on a DeepClone, so edits in the dialog reach the export but never the singleton.
        /// The clone is converted once with ToGaeb(Item83), and the file extension then picks the
        /// TgDp passed to Serialize: .d80 Item80, .d81 Item81, .d82 Item82, .d83 and .x83 Item83,
        /// .x85 Item85. Any other extension shows a message and writes nothing.
        /// </summary>
        private void barButtonItemExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            var tempLV = Leistungsverzeichnis.Instance.DeepClone();

            using (var editControl = new xctrlEditLeistungsverzeichnis(tempLV))
            {
                using (var dia = new garvotorForm(
                              "Dieser Dialog dienst hier nur zum Exportieren in den Gaeb-Kontext, Änderungen werden nicht übernommen. Dafür den Gaeb-Import nutzen",
                              true,
                              true,
                              editControl)
                { TopMost = false, FormBorderStyle = FormBorderStyle.Sizable })
                {
                    dia.ShowDialog(this);
                }
            }

            var ausgabeVersion = tempLV.ToGaeb(solvino.GAEB.TgDp.Item83);

            var sfd = "GAEB Datei (.d8x)|*.d8*|GAEB Datei neu(.x8x)|*.x8*";

            using (var dlg = new SaveFileDialog() { Filter = sfd })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                solvino.GAEB.TgDp selectedGaebVersion;

                // The extension is lowered first, so ".D83" matches the same case as ".d83".
                switch (System.IO.Path.GetExtension(dlg.FileName).ToLower())
                {
                    case ".d80":
                        selectedGaebVersion = solvino.GAEB.TgDp.Item80;
                        break;

                    case ".d81":
                        selectedGaebVersion = solvino.GAEB.TgDp.Item81;
                        break;

                    case ".d82":
                        selectedGaebVersion = solvino.GAEB.TgDp.Item82;
                        break;

                    case ".d83":
                        selectedGaebVersion = solvino.GAEB.TgDp.Item83;
                        break;

                    case ".x85":
                        selectedGaebVersion = solvino.GAEB.TgDp.Item85;
                        break;

                    case ".x83":
                        selectedGaebVersion = solvino.GAEB.TgDp.Item83;
                        break;

                    default:
                        var result9 = garvotorMessageBox.ShowMessage(
                            "Der gewählte Dateityp ist zur Zeit noch nicht implementiert, bitte Herrn Mustermann kontaktieren",
                            "Dateifehler",
                            this);

                        return;
                }

                ausgabeVersion.Serialize(dlg.FileName, selectedGaebVersion);

            }

        }

        /// <summary>
        /// Unlocks the memo for the current stufe when it is a Position, filling an empty memo with
        /// its Kurztext. The text reaches Langtext only through SaveDescription, when focus changes
        /// or the form exits.
        /// </summary>
        private void butEditText_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_currentPosition == null)
            {
                return;
            }

            if (_currentPosition.Type != Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position)
            {
                return;
            }

            if (string.IsNullOrEmpty(memoEdit_Langtext.Text))
            {
                memoEdit_Langtext.Text = _currentPosition.Kurztext;
            }

            this.lc_memoEdit_Langtext.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            if (this.memoEdit_Langtext.ReadOnly == true)
            {
                this.memoEdit_Langtext.ReadOnly = false;
            }
        }

        /// <summary>
        /// Releases the components created with the container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon, status bar, layout and tree, and wires every event handler used
        /// above. It sets StartPosition to CenterParent after the constructors' CenterScreen, so
        /// that value is the one in effect, and it makes the form TopMost. It also leaves the
        /// tb_PosNr regex mask empty until Load, hides but_Save and but_Teilleistungen, disables
        /// but_UndoDelete and makes the memo read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GaebForm));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.but_Import = new DevExpress.XtraBars.BarButtonItem();
            this.but_Save = new DevExpress.XtraBars.BarButtonItem();
            this.but_Exit = new DevExpress.XtraBars.BarButtonItem();
            this.tb_OZMask = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.but_OZAendern = new DevExpress.XtraBars.BarButtonItem();
            this.but_delAllPositions = new DevExpress.XtraBars.BarButtonItem();
            this.but_Settings = new DevExpress.XtraBars.BarButtonItem();
            this.but_Teilleistungen = new DevExpress.XtraBars.BarButtonItem();
            this.but_UndoDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemKostentraeger = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVorlageLaden = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVorlageSpeichern = new DevExpress.XtraBars.BarButtonItem();
            this.butDelCurrent = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonInfo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLocation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExport = new DevExpress.XtraBars.BarButtonItem();
            this.butEditText = new DevExpress.XtraBars.BarButtonItem();
            this.homeRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.LVRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupKostenträger = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ApplikationRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSchliessen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.delPositionsMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.colorEdit_Farbe = new DevExpress.XtraEditors.ColorEdit();
            this.memoEdit_Langtext = new DevExpress.XtraEditors.MemoEdit();
            this.tb_Einzelpreis = new DevExpress.XtraEditors.TextEdit();
            this.cb_Stil = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_PositionAnlegen = new DevExpress.XtraEditors.SimpleButton();
            this.tb_Kurztext = new DevExpress.XtraEditors.TextEdit();
            this.cb_Einheit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.treeListOZ = new DevExpress.XtraTreeList.TreeList();
            this.tb_PosNr = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_PosNr_tb = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Einheit_cb = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Kurztext_tb = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_PositionAnlegen_but = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_memoEdit_Langtext = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Farbe_colorEdit = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProviderGAEB = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.delPositionsMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit_Farbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Langtext.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Einzelpreis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Stil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Kurztext.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Einheit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListOZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_PosNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_PosNr_tb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Einheit_cb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Kurztext_tb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_PositionAnlegen_but)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_memoEdit_Langtext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Farbe_colorEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderGAEB)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonDropDownControl = this.appMenu;
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.ColorScheme = (DevExpress.XtraBars.Ribbon.RibbonControlColorScheme)3;
            this.ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(38, 37, 38, 37);
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.but_Import,
            this.but_Save,
            this.but_Exit,
            this.tb_OZMask,
            this.but_OZAendern,
            this.but_delAllPositions,
            this.but_Settings,
            this.but_Teilleistungen,
            this.but_UndoDelete,
            this.barButtonItemKostentraeger,
            this.barButtonItemVorlageLaden,
            this.barButtonItemVorlageSpeichern,
            this.butDelCurrent,
            this.barButtonInfo,
            this.barButtonItemLocation,
            this.barButtonItemExport,
            this.butEditText});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 80;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.OptionsMenuMinWidth = 412;
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.homeRibbonPage});
            this.ribbonControl.QuickToolbarItemLinks.Add(this.but_Save);
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemColorEdit1,
            this.repositoryItemTextEdit1});
            this.ribbonControl.RibbonStyle = (DevExpress.XtraBars.Ribbon.RibbonControlStyle)8;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1105, 158);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // appMenu
            // 
            this.appMenu.ItemLinks.Add(this.but_Import);
            this.appMenu.ItemLinks.Add(this.but_Save);
            this.appMenu.ItemLinks.Add(this.but_Exit);
            this.appMenu.Name = "appMenu";
            this.appMenu.Ribbon = this.ribbonControl;
            this.appMenu.ShowRightPane = true;
            // 
            // but_Import
            // 
            this.but_Import.Caption = "GAEB Import";
            this.but_Import.Description = "GAEB-Datei importieren";
            this.but_Import.Hint = "Importiert eine GAEB-Datei in das Leistungsverzeichnis";
            this.but_Import.Id = 3;
            this.but_Import.Name = "but_Import";
            this.but_Import.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_Import.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Import_ItemClick);
            // 
            // but_Save
            // 
            this.but_Save.Caption = "Speichern";
            this.but_Save.Description = "Leistungsverzeichnis speichern";
            this.but_Save.Hint = "Speichert das Leistungsverzeichnis";
            this.but_Save.Id = 16;
            this.but_Save.Name = "but_Save";
            this.but_Save.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_Save.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.but_Save.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Save_ItemClick);
            // 
            // but_Exit
            // 
            this.but_Exit.Caption = "Schließen";
            this.but_Exit.Description = "Fenster schließen";
            this.but_Exit.Hint = "Speichert das Leistungsverzeichnis und schließt das Fenster";
            this.but_Exit.Id = 20;
            this.but_Exit.LargeWidth = 80;
            this.but_Exit.Name = "but_Exit";
            this.but_Exit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_Exit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Exit_ItemClick);
            // 
            // tb_OZMask
            // 
            this.tb_OZMask.Caption = "OZ-Maske:";
            this.tb_OZMask.Edit = this.repositoryItemTextEdit1;
            this.tb_OZMask.EditWidth = 100;
            this.tb_OZMask.Id = 63;
            this.tb_OZMask.Name = "tb_OZMask";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.ReadOnly = true;
            // 
            // but_OZAendern
            // 
            this.but_OZAendern.Caption = "OZ ändern";
            this.but_OZAendern.Id = 64;
            this.but_OZAendern.ImageOptions.ImageIndex = 1;
            this.but_OZAendern.ImageOptions.LargeImageIndex = 10;
            this.but_OZAendern.Name = "but_OZAendern";
            this.but_OZAendern.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            toolTipItem1.Text = "Ordnungszahlmaske neu definieren";
            superToolTip1.Items.Add(toolTipItem1);
            this.but_OZAendern.SuperTip = superToolTip1;
            this.but_OZAendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_OZAendern_ItemClick);
            // 
            // but_delAllPositions
            // 
            this.but_delAllPositions.Caption = "Alle löschen";
            this.but_delAllPositions.Id = 65;
            this.but_delAllPositions.Name = "but_delAllPositions";
            this.but_delAllPositions.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_delAllPositions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_delAllPositions_ItemClick);
            // 
            // but_Settings
            // 
            this.but_Settings.Caption = "OrdnungsZahlen Optionen";
            this.but_Settings.Hint = "OrdnungsZahlen Optionen";
            this.but_Settings.Id = 67;
            this.but_Settings.Name = "but_Settings";
            this.but_Settings.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_Settings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Settings_ItemClick);
            // 
            // but_Teilleistungen
            // 
            this.but_Teilleistungen.Caption = "Teilleistungen";
            this.but_Teilleistungen.Id = 68;
            this.but_Teilleistungen.Name = "but_Teilleistungen";
            this.but_Teilleistungen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_Teilleistungen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.but_Teilleistungen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Teilleistungen_ItemClick);
            // 
            // but_UndoDelete
            // 
            this.but_UndoDelete.Caption = "Rückgängig";
            this.but_UndoDelete.Enabled = false;
            this.but_UndoDelete.Id = 69;
            this.but_UndoDelete.Name = "but_UndoDelete";
            this.but_UndoDelete.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_UndoDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_UndoDelete_ItemClick);
            // 
            // barButtonItemKostentraeger
            // 
            this.barButtonItemKostentraeger.Caption = "Kostenträger";
            this.barButtonItemKostentraeger.Id = 71;
            this.barButtonItemKostentraeger.Name = "barButtonItemKostentraeger";
            this.barButtonItemKostentraeger.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemKostentraeger.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemKostentraeger_ItemClick);
            // 
            // barButtonItemVorlageLaden
            // 
            this.barButtonItemVorlageLaden.Caption = "Vorlage laden";
            this.barButtonItemVorlageLaden.Id = 72;
            this.barButtonItemVorlageLaden.Name = "barButtonItemVorlageLaden";
            this.barButtonItemVorlageLaden.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemVorlageLaden.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVorlageLaden_ItemClick);
            // 
            // barButtonItemVorlageSpeichern
            // 
            this.barButtonItemVorlageSpeichern.Caption = "Vorlage speichern";
            this.barButtonItemVorlageSpeichern.Id = 73;
            this.barButtonItemVorlageSpeichern.Name = "barButtonItemVorlageSpeichern";
            this.barButtonItemVorlageSpeichern.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemVorlageSpeichern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVorlageSpeichern_ItemClick);
            // 
            // butDelCurrent
            // 
            this.butDelCurrent.Caption = "Position löschen";
            this.butDelCurrent.Id = 74;
            this.butDelCurrent.Name = "butDelCurrent";
            this.butDelCurrent.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.butDelCurrent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butDelCurrent_ItemClick);
            // 
            // barButtonInfo
            // 
            this.barButtonInfo.Caption = "Informationen";
            this.barButtonInfo.Id = 75;
            this.barButtonInfo.Name = "barButtonInfo";
            this.barButtonInfo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem1.Text = "Informationen";
            toolTipItem2.Text = "Zeigt die Anzahl der Positionen im Leistungsverzeichnis an";
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonInfo.SuperTip = superToolTip2;
            this.barButtonInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonInfo_ItemClick);
            // 
            // barButtonItemLocation
            // 
            this.barButtonItemLocation.Caption = "Orte";
            this.barButtonItemLocation.Id = 76;
            this.barButtonItemLocation.Name = "barButtonItemLocation";
            this.barButtonItemLocation.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemLocation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLocation_ItemClick);
            // 
            // barButtonItemExport
            // 
            this.barButtonItemExport.Caption = "GAEB Export";
            this.barButtonItemExport.Id = 77;
            this.barButtonItemExport.Name = "barButtonItemExport";
            this.barButtonItemExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExport_ItemClick);
            // 
            // butEditText
            // 
            this.butEditText.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.butEditText.Id = 79;
            this.butEditText.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("butEditText.ImageOptions.Image")));
            this.butEditText.Name = "butEditText";
            toolTipItem3.Text = "Langtext bearbeiten";
            superToolTip3.Items.Add(toolTipItem3);
            this.butEditText.SuperTip = superToolTip3;
            this.butEditText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butEditText_ItemClick);
            // 
            // homeRibbonPage
            // 
            this.homeRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.LVRibbonPageGroup,
            this.ribbonPageGroup1,
            this.ribbonPageGroupKostenträger,
            this.ApplikationRibbonPageGroup,
            this.ribbonPageGroupSchliessen});
            this.homeRibbonPage.Name = "homeRibbonPage";
            this.homeRibbonPage.Text = "Start";
            // 
            // LVRibbonPageGroup
            // 
            this.LVRibbonPageGroup.ItemLinks.Add(this.but_Import);
            this.LVRibbonPageGroup.ItemLinks.Add(this.barButtonItemExport);
            this.LVRibbonPageGroup.ItemLinks.Add(this.but_Save);
            this.LVRibbonPageGroup.ItemLinks.Add(this.barButtonItemVorlageLaden);
            this.LVRibbonPageGroup.ItemLinks.Add(this.barButtonItemVorlageSpeichern);
            this.LVRibbonPageGroup.Name = "LVRibbonPageGroup";
            this.LVRibbonPageGroup.Text = Resources.Leistungsverzeichnisdialog_Caption;
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.but_delAllPositions);
            this.ribbonPageGroup1.ItemLinks.Add(this.butDelCurrent);
            this.ribbonPageGroup1.ItemLinks.Add(this.but_UndoDelete);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonInfo);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Positionen";
            // 
            // ribbonPageGroupKostenträger
            // 
            this.ribbonPageGroupKostenträger.AllowTextClipping = false;
            this.ribbonPageGroupKostenträger.ItemLinks.Add(this.barButtonItemKostentraeger);
            this.ribbonPageGroupKostenträger.ItemLinks.Add(this.barButtonItemLocation);
            this.ribbonPageGroupKostenträger.Name = "ribbonPageGroupKostenträger";
            this.ribbonPageGroupKostenträger.Text = "Zuordnungen";
            // 
            // ApplikationRibbonPageGroup
            // 
            this.ApplikationRibbonPageGroup.AllowTextClipping = false;
            this.ApplikationRibbonPageGroup.ItemLinks.Add(this.but_Settings);
            this.ApplikationRibbonPageGroup.Name = "ApplikationRibbonPageGroup";
            this.ApplikationRibbonPageGroup.Text = "OrdnungsZahlen Optionen";
            // 
            // ribbonPageGroupSchliessen
            // 
            this.ribbonPageGroupSchliessen.AllowTextClipping = false;
            this.ribbonPageGroupSchliessen.ItemLinks.Add(this.but_Exit);
            this.ribbonPageGroupSchliessen.Name = "ribbonPageGroupSchliessen";
            this.ribbonPageGroupSchliessen.Text = "Schließen";
            // 
            // repositoryItemColorEdit1
            // 
            this.repositoryItemColorEdit1.AutoHeight = false;
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            this.repositoryItemColorEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.tb_OZMask);
            this.ribbonStatusBar.ItemLinks.Add(this.but_OZAendern);
            this.ribbonStatusBar.ItemLinks.Add(this.butEditText);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 567);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1105, 24);
            // 
            // delPositionsMenu
            // 
            this.delPositionsMenu.ItemLinks.Add(this.but_delAllPositions);
            this.delPositionsMenu.ItemLinks.Add(this.but_UndoDelete);
            this.delPositionsMenu.Name = "delPositionsMenu";
            this.delPositionsMenu.Ribbon = this.ribbonControl;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.colorEdit_Farbe);
            this.layoutControl1.Controls.Add(this.memoEdit_Langtext);
            this.layoutControl1.Controls.Add(this.tb_Einzelpreis);
            this.layoutControl1.Controls.Add(this.cb_Stil);
            this.layoutControl1.Controls.Add(this.but_PositionAnlegen);
            this.layoutControl1.Controls.Add(this.tb_Kurztext);
            this.layoutControl1.Controls.Add(this.cb_Einheit);
            this.layoutControl1.Controls.Add(this.treeListOZ);
            this.layoutControl1.Controls.Add(this.tb_PosNr);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 158);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1105, 409);
            this.layoutControl1.TabIndex = 5;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // colorEdit_Farbe
            // 
            this.colorEdit_Farbe.EditValue = System.Drawing.Color.Empty;
            this.colorEdit_Farbe.Location = new System.Drawing.Point(78, 38);
            this.colorEdit_Farbe.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.colorEdit_Farbe.MenuManager = this.ribbonControl;
            this.colorEdit_Farbe.Name = "colorEdit_Farbe";
            this.colorEdit_Farbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEdit_Farbe.Size = new System.Drawing.Size(124, 20);
            this.colorEdit_Farbe.StyleController = this.layoutControl1;
            this.colorEdit_Farbe.TabIndex = 12;
            this.colorEdit_Farbe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nextTabIndexEnterKeyDownEvent);
            // 
            // memoEdit_Langtext
            // 
            this.memoEdit_Langtext.Location = new System.Drawing.Point(12, 332);
            this.memoEdit_Langtext.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.memoEdit_Langtext.MenuManager = this.ribbonControl;
            this.memoEdit_Langtext.Name = "memoEdit_Langtext";
            this.memoEdit_Langtext.Properties.ReadOnly = true;
            this.memoEdit_Langtext.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit_Langtext.Size = new System.Drawing.Size(1081, 65);
            this.memoEdit_Langtext.StyleController = this.layoutControl1;
            this.memoEdit_Langtext.TabIndex = 11;
            // 
            // tb_Einzelpreis
            // 
            this.tb_Einzelpreis.Location = new System.Drawing.Point(459, 12);
            this.tb_Einzelpreis.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_Einzelpreis.MenuManager = this.ribbonControl;
            this.tb_Einzelpreis.Name = "tb_Einzelpreis";
            this.tb_Einzelpreis.Properties.AutoHeight = false;
            this.tb_Einzelpreis.Size = new System.Drawing.Size(100, 22);
            this.tb_Einzelpreis.StyleController = this.layoutControl1;
            this.tb_Einzelpreis.TabIndex = 6;
            this.tb_Einzelpreis.TextChanged += new System.EventHandler(this.clearEditorErrorBy_TextChanged);
            this.tb_Einzelpreis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nextTabIndexEnterKeyDownEvent);
            this.tb_Einzelpreis.Leave += new System.EventHandler(this.tb_Einzelpreis_Leave);
            // 
            // cb_Stil
            // 
            this.cb_Stil.Location = new System.Drawing.Point(282, 38);
            this.cb_Stil.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cb_Stil.MenuManager = this.ribbonControl;
            this.cb_Stil.Name = "cb_Stil";
            this.cb_Stil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_Stil.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_Stil.Size = new System.Drawing.Size(277, 20);
            this.cb_Stil.StyleController = this.layoutControl1;
            this.cb_Stil.TabIndex = 10;
            this.cb_Stil.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nextTabIndexEnterKeyDownEvent);
            // 
            // but_PositionAnlegen
            // 
            this.but_PositionAnlegen.Location = new System.Drawing.Point(946, 12);
            this.but_PositionAnlegen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.but_PositionAnlegen.Name = "but_PositionAnlegen";
            this.but_PositionAnlegen.Size = new System.Drawing.Size(147, 22);
            this.but_PositionAnlegen.StyleController = this.layoutControl1;
            this.but_PositionAnlegen.TabIndex = 8;
            this.but_PositionAnlegen.Text = "Position anlegen";
            this.but_PositionAnlegen.Click += new System.EventHandler(this.but_PositionAnlegen_Click);
            this.but_PositionAnlegen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.but_PositionAnlegen_KeyDown);
            // 
            // tb_Kurztext
            // 
            this.tb_Kurztext.Location = new System.Drawing.Point(623, 12);
            this.tb_Kurztext.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_Kurztext.MenuManager = this.ribbonControl;
            this.tb_Kurztext.Name = "tb_Kurztext";
            this.tb_Kurztext.Properties.AutoHeight = false;
            this.tb_Kurztext.Size = new System.Drawing.Size(319, 22);
            this.tb_Kurztext.StyleController = this.layoutControl1;
            this.tb_Kurztext.TabIndex = 7;
            this.tb_Kurztext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nextTabIndexEnterKeyDownEvent);
            // 
            // cb_Einheit
            // 
            this.cb_Einheit.Location = new System.Drawing.Point(282, 12);
            this.cb_Einheit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cb_Einheit.MenuManager = this.ribbonControl;
            this.cb_Einheit.Name = "cb_Einheit";
            this.cb_Einheit.Properties.AutoHeight = false;
            this.cb_Einheit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_Einheit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_Einheit.Size = new System.Drawing.Size(97, 22);
            this.cb_Einheit.StyleController = this.layoutControl1;
            this.cb_Einheit.TabIndex = 5;
            this.cb_Einheit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nextTabIndexEnterKeyDownEvent);
            // 
            // treeListOZ
            // 
            this.treeListOZ.AllowDrop = true;
            this.treeListOZ.Location = new System.Drawing.Point(12, 62);
            this.treeListOZ.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.treeListOZ.Name = "treeListOZ";
            this.treeListOZ.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeListOZ.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
            this.treeListOZ.OptionsView.ShowIndicator = false;
            this.treeListOZ.Size = new System.Drawing.Size(1081, 266);
            this.treeListOZ.TabIndex = 9;
            this.treeListOZ.TreeLevelWidth = 24;
            this.treeListOZ.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListOZ_NodeCellStyle);
            this.treeListOZ.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.treeListOZ_BeforeExpand);
            this.treeListOZ.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeListOZ_BeforeDragNode);
            this.treeListOZ.AfterDragNode += new DevExpress.XtraTreeList.AfterDragNodeEventHandler(this.treeListOZ_AfterDragNode);
            this.treeListOZ.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListOZ_FocusedNodeChanged);
            this.treeListOZ.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListOZ_CellValueChanged);
            this.treeListOZ.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeListOZ_ShowingEditor);
            this.treeListOZ.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListOZ_DragDrop);
            this.treeListOZ.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeListOZ_DragEnter);
            this.treeListOZ.DragOver += new System.Windows.Forms.DragEventHandler(this.treeListOZ_DragOver);
            // 
            // tb_PosNr
            // 
            this.tb_PosNr.Location = new System.Drawing.Point(78, 12);
            this.tb_PosNr.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_PosNr.MenuManager = this.ribbonControl;
            this.tb_PosNr.Name = "tb_PosNr";
            this.tb_PosNr.Properties.AutoHeight = false;
            this.tb_PosNr.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.tb_PosNr.Properties.MaskSettings.Set("mask", "");
            this.tb_PosNr.Size = new System.Drawing.Size(124, 22);
            this.tb_PosNr.StyleController = this.layoutControl1;
            this.tb_PosNr.TabIndex = 4;
            this.tb_PosNr.TextChanged += new System.EventHandler(this.clearEditorErrorBy_TextChanged);
            this.tb_PosNr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nextTabIndexEnterKeyDownEvent);
            this.tb_PosNr.Leave += new System.EventHandler(this.tb_PosNr_Leave);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AllowCustomizeChildren = false;
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_PosNr_tb,
            this.lc_Einheit_cb,
            this.lc_Kurztext_tb,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.lc_PositionAnlegen_but,
            this.lc_memoEdit_Langtext,
            this.lc_Farbe_colorEdit});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1105, 409);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_PosNr_tb
            // 
            this.lc_PosNr_tb.Control = this.tb_PosNr;
            this.lc_PosNr_tb.CustomizationFormText = "Pos.-Nr.:";
            this.lc_PosNr_tb.Location = new System.Drawing.Point(0, 0);
            this.lc_PosNr_tb.Name = "lc_PosNr_tb";
            this.lc_PosNr_tb.Size = new System.Drawing.Size(194, 26);
            this.lc_PosNr_tb.Text = "Pos.-Nr.:";
            this.lc_PosNr_tb.TextSize = new System.Drawing.Size(54, 13);
            // 
            // lc_Einheit_cb
            // 
            this.lc_Einheit_cb.Control = this.cb_Einheit;
            this.lc_Einheit_cb.CustomizationFormText = "Einheit:";
            this.lc_Einheit_cb.Location = new System.Drawing.Point(194, 0);
            this.lc_Einheit_cb.Name = "lc_Einheit_cb";
            this.lc_Einheit_cb.Size = new System.Drawing.Size(177, 26);
            this.lc_Einheit_cb.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.lc_Einheit_cb.Text = "Einheit:";
            this.lc_Einheit_cb.TextSize = new System.Drawing.Size(54, 13);
            // 
            // lc_Kurztext_tb
            // 
            this.lc_Kurztext_tb.Control = this.tb_Kurztext;
            this.lc_Kurztext_tb.CustomizationFormText = "Kurztext:";
            this.lc_Kurztext_tb.Location = new System.Drawing.Point(551, 0);
            this.lc_Kurztext_tb.Name = "lc_Kurztext_tb";
            this.lc_Kurztext_tb.Size = new System.Drawing.Size(383, 26);
            this.lc_Kurztext_tb.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.lc_Kurztext_tb.Text = "Kurztext:";
            this.lc_Kurztext_tb.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lc_Kurztext_tb.TextSize = new System.Drawing.Size(45, 13);
            this.lc_Kurztext_tb.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.treeListOZ;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1085, 270);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.tb_Einzelpreis;
            this.layoutControlItem3.CustomizationFormText = "EP:";
            this.layoutControlItem3.Location = new System.Drawing.Point(371, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(180, 26);
            this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItem3.Text = "EP:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(54, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cb_Stil;
            this.layoutControlItem1.CustomizationFormText = "Stil:";
            this.layoutControlItem1.Location = new System.Drawing.Point(194, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(357, 24);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItem1.Text = "Stil:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(54, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(551, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(534, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem1.DoubleClick += new System.EventHandler(this.emptySpaceItem1_DoubleClick);
            // 
            // lc_PositionAnlegen_but
            // 
            this.lc_PositionAnlegen_but.Control = this.but_PositionAnlegen;
            this.lc_PositionAnlegen_but.CustomizationFormText = "lc_PositionAnlegen_but";
            this.lc_PositionAnlegen_but.Location = new System.Drawing.Point(934, 0);
            this.lc_PositionAnlegen_but.Name = "lc_PositionAnlegen_but";
            this.lc_PositionAnlegen_but.Size = new System.Drawing.Size(151, 26);
            this.lc_PositionAnlegen_but.TextSize = new System.Drawing.Size(0, 0);
            this.lc_PositionAnlegen_but.TextVisible = false;
            // 
            // lc_memoEdit_Langtext
            // 
            this.lc_memoEdit_Langtext.Control = this.memoEdit_Langtext;
            this.lc_memoEdit_Langtext.CustomizationFormText = "lc_memoEdit_Langtext";
            this.lc_memoEdit_Langtext.Location = new System.Drawing.Point(0, 320);
            this.lc_memoEdit_Langtext.Name = "lc_memoEdit_Langtext";
            this.lc_memoEdit_Langtext.Size = new System.Drawing.Size(1085, 69);
            this.lc_memoEdit_Langtext.TextSize = new System.Drawing.Size(0, 0);
            this.lc_memoEdit_Langtext.TextVisible = false;
            // 
            // lc_Farbe_colorEdit
            // 
            this.lc_Farbe_colorEdit.Control = this.colorEdit_Farbe;
            this.lc_Farbe_colorEdit.Location = new System.Drawing.Point(0, 26);
            this.lc_Farbe_colorEdit.Name = "lc_Farbe_colorEdit";
            this.lc_Farbe_colorEdit.Size = new System.Drawing.Size(194, 24);
            this.lc_Farbe_colorEdit.Text = "Farbe:";
            this.lc_Farbe_colorEdit.TextSize = new System.Drawing.Size(54, 13);
            // 
            // dxErrorProviderGAEB
            // 
            this.dxErrorProviderGAEB.ContainerControl = this;
            // 
            // GaebForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1105, 591);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "GaebForm";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = Resources.Leistungsverzeichnisdialog_Caption;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GaebForm_FormClosing);
            this.Load += new System.EventHandler(this.GaebForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.delPositionsMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit_Farbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Langtext.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Einzelpreis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Stil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Kurztext.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Einheit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListOZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_PosNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_PosNr_tb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Einheit_cb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Kurztext_tb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_PositionAnlegen_but)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_memoEdit_Langtext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Farbe_colorEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderGAEB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
