/*
 * A user control for picking a symbol catalog, a 2D symbol, a 3D symbol file and a component type,
 * with a preview of the 2D symbol and a button that creates point symbols. On Load the graphic
 * module is set up once and LoadData fills the catalogs. Choosing a catalog refills the 2D
 * symbols, and choosing a symbol redraws the preview, auto-picks a matching 3D file and raises the
 * static SelectionChanged event. SetSymbolByName only stores a preselection, which the next
 * LoadData and the catalog handler apply. The create button first offers CreatingSymbol to
 * subscribers and falls back to interactive creation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using lorsaTra.easyGM;
using ixderen.SymbolFunctions;
using torvaRel;
using solvino;
using lorlaZa;
using calvaTec;
using calvaTec.DataStructures;
using veltaNia.garvotor_commonUI.Editors;

namespace lorsaTra
{
    public partial class xctrlKonstruktionSymboleSelektion : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Subscribers set Handled to true to skip the default interactive creation in
        /// simpleButtonFrei_Click; the other values are taken from the editors when the button is
        /// pressed.
        /// </summary>
        public sealed class CreatingSymbolEventArgs : EventArgs
        {
            public bool Handled { get; set; }
            public solvino.zalroRia.garvotor_ComponentType ComponentType { get; }
            public FileInfo Symbol3D { get; }
            public CommonDataSymbolCatalogSelection Catalog { get; }
            public CommonDataSymbolSelection Symbol { get; }

            public CreatingSymbolEventArgs(solvino.zalroRia.garvotor_ComponentType componentType, FileInfo symbol3D, CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol)
            {
                this.Handled = false;
                this.ComponentType = componentType;
                this.Symbol3D = symbol3D;
                this.Catalog = catalog;
                this.Symbol = symbol;
            }
        }

        public delegate void SelectionChangedEventHandler(CommonDataSymbolCatalogSelection catalog, CommonDataSymbolSelection symbol, FileInfo symbol3D, solvino.zalroRia.garvotor_ComponentType componentType);

        public event EventHandler<CreatingSymbolEventArgs> CreatingSymbol;

        private torvaRel.CommonDataNamedPointGroupInternal CurrentPointgroup;
        private string CurrentPointCode = String.Empty;

        public CommonDataSymbolCatalogSelection Catalog { get; private set; }
        public CommonDataSymbolSelection Symbol2D { get; private set; }

        /// <summary>
        /// Written only by SetSymbolByName, which sets both or clears both, and read by LoadData
        /// and comboBoxEditCatalog_SelectedIndexChanged.
        /// </summary>
        CommonDataSymbolCatalogSelection preselectedCatalog;
        string preselectedSymbolName = string.Empty;

        /// <summary>
        /// Set during the first Load, before LoadData, so the selection handlers ignore events
        /// raised earlier and react to the ones LoadData causes.
        /// </summary>
        bool IsInitialized;

        public xctrlKonstruktionSymboleSelektion()
        {
            InitializeComponent();
        }

        private void xctrlKonstruktionSymbole_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;

            if (!this.IsInitialized)
            {
                // The flag is set right after, so the local graphic module is created only once.
                graphicDataSourceModule g =  graphicControl2D.InitLocalGraphicModule(baseModuleSymboleTool._Instance.GraphicConnection);
                this.IsInitialized = true;
            }

            // Selecting a catalog here cascades: the catalog handler fills the 2D symbols and
            // selects one, which fires the symbol handler.
            LoadData();

            // Read back from the editors so the properties match what LoadData and the cascade
            // left selected.
            this.Catalog = (torvaRel.CommonDataSymbolCatalogSelection)this.comboBoxEditCatalog.SelectedItem;
            this.Symbol2D = (torvaRel.CommonDataSymbolSelection)this.comboBoxEditSymbol2D.SelectedItem;

            this.Catalog?.DrawPreview(this.Symbol2D, baseModuleSymboleTool._Instance.GI.GL);
            baseModuleSymboleTool._Instance.GI.RedrawNew();
            baseModuleSymboleTool._Instance.GI.ZoomAll();
            graphicControl2D.ZoomOUT();

            // The list is kept in step with the shared component type registry, and the handlers
            // are removed on Disposed so the registry no longer calls into a disposed control.
            comboBoxEditComponentType.Properties.Items.AddRange(garvotor_ComponentTypes._Instance.ComponentTypeList);
            solvino.garvotor_ComponentTypes._Instance.ComponentTypeAdded += OnComponentTypeAdded;
            solvino.garvotor_ComponentTypes._Instance.ComponentTypeRemoving += OnComponentTypeRemoving;
            this.Disposed += (s, a) =>
            {
                solvino.garvotor_ComponentTypes._Instance.ComponentTypeAdded -= OnComponentTypeAdded;
                solvino.garvotor_ComponentTypes._Instance.ComponentTypeRemoving -= OnComponentTypeRemoving;
            };
            // The 3D editor gets its tree repository here; afterwards each change of its value
            // re-reads the selection and raises SelectionChanged.
            treeListLookUpEditSymbol3D.Properties.Assign(PrefabSelection.GetRepositoryItemTreeList(() => treeListLookUpEditSymbol3D.EditValue as FileInfo, progressBarOwnerForm: this.ParentForm));
            treeListLookUpEditSymbol3D.EditValueChanged += (x, y) =>
            {
                UpdateSelection();
            };
        }

        private void OnComponentTypeAdded(object c)
        {
            var index = comboBoxEditComponentType.Properties.Items.Add(c);
        }

        private void OnComponentTypeRemoving(object c)
        {
            comboBoxEditComponentType.Properties.Items.Remove(c);
        }

        /// <summary>
        /// With true, the point code row is shown and the codes of CurrentPointgroup are appended
        /// to the existing items, so CurrentPointgroup must be set first; with false the row is
        /// only hidden.
        /// </summary>
        public void showComboBoxPunktcode(bool show)
        {
            if (show)
            {
                this.layoutControlItem5.Visibility = LayoutVisibility.Always;
                foreach (string pointcode in CurrentPointgroup.GetPointCodes())
                {
                    int x = this.comboBoxPunktcode.Properties.Items.Add(pointcode);
                }
            }
            else
            {
                this.layoutControlItem5.Visibility = LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Rebuilds the catalog list. A stored preselection wins over the default of the first
        /// catalog; for example, after SetSymbolByName found a symbol in the third catalog, that
        /// catalog is selected and the catalog handler then selects the symbol.
        /// </summary>
        public void LoadData()
        {
            this.comboBoxEditCatalog.Properties.Items.Clear();
            this.comboBoxEditCatalog.SelectedItem = null;
            this.comboBoxEditSymbol2D.SelectedItem = null;

            foreach (CommonDataSymbolCatalogSelection cat in CommonDataSymbolCatalogSelectionTool._Instance.GetUICatalogList())
            {
                int x = this.comboBoxEditCatalog.Properties.Items.Add(cat);
            }

            if (preselectedCatalog != null || preselectedSymbolName != string.Empty)
            {
                this.comboBoxEditCatalog.SelectedItem = preselectedCatalog;
                return;
            }

            if (this.comboBoxEditCatalog.Properties.Items.Count > 0)
            {
                this.comboBoxEditCatalog.SelectedIndex = 0;
            }
        }

        private void comboBoxEditCatalog_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the 2D symbol list for the chosen catalog; the symbol named by the
            // preselection is chosen if present, otherwise the first one.
            if (!this.IsInitialized) return;
            this.comboBoxEditSymbol2D.Properties.Items.Clear();
            if (this.comboBoxEditCatalog.SelectedItem == null) return;
            CommonDataSymbolSelection selectedItem = null;
            foreach (var symbol in ((CommonDataSymbolCatalogSelection)this.comboBoxEditCatalog.SelectedItem).GetSymbolNames())
            {
                var symbolIndex = this.comboBoxEditSymbol2D.Properties.Items.Add(symbol);
                if (symbol.SymbolName == this.preselectedSymbolName)
                    selectedItem = symbol;
            }

            if (selectedItem != null)
            {
                this.comboBoxEditSymbol2D.SelectedItem = selectedItem;
                return;
            }

            if (this.comboBoxEditSymbol2D.Properties.Items.Count > 0)
            {
                this.comboBoxEditSymbol2D.SelectedIndex = 0;
            }
        }

        private void comboBoxEditSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by the 2D symbol and component type editors, so changing the component type
            // also redraws and re-matches the 3D file.
            if (!this.IsInitialized) return;
            UpdateSelection();
            // With no symbol chosen there is nothing to preview or match.
            if (this.Symbol2D == null) return;
            this.Catalog?.DrawPreview(this.Symbol2D, baseModuleSymboleTool._Instance.GI.GL);
            baseModuleSymboleTool._Instance.GI.RedrawNew();
            baseModuleSymboleTool._Instance.GI.ZoomAll();
            // A 3D file matches when its name without extension equals the symbol's display name,
            // e.g. a file "Valve.obj" for display name "Valve"; the first match is used.
            var matches = PrefabSelection.GetFiles(treeListLookUpEditSymbol3D.Properties).Where(t => Path.GetFileNameWithoutExtension(t.Item2.Name) == this.Symbol2D.DisplayName);
            var file = matches.FirstOrDefault().Item2;
            // Without a match the current 3D selection is kept.
            if (file != null)
            {
                treeListLookUpEditSymbol3D.EditValue = file;
            }
            if (this.IsInitialized)
            {
                graphicControl2D.ZoomOUT();
            }
        }
        /// <summary>
        /// Copies the editor values into Catalog and Symbol2D and reports all four values through
        /// the static SelectionChanged event.
        /// </summary>
        private void UpdateSelection()
        {
            this.Catalog = (torvaRel.CommonDataSymbolCatalogSelection)this.comboBoxEditCatalog.SelectedItem;
            this.Symbol2D = (torvaRel.CommonDataSymbolSelection)this.comboBoxEditSymbol2D.SelectedItem;
            var symbol3D = (FileInfo)this.treeListLookUpEditSymbol3D.EditValue;
            var componentType = this.comboBoxEditComponentType.EditValue as solvino.zalroRia.garvotor_ComponentType;
            SelectionChanged?.Invoke(this.Catalog, this.Symbol2D, symbol3D, componentType);
        }

        /// <summary>
        /// Searches every UI catalog in order and keeps the first symbol whose name matches. An
        /// empty or unknown name clears the preselection. Nothing on screen changes until LoadData
        /// runs again.
        /// </summary>
        public void SetSymbolByName(string symbolName)
        {
            bool valueSet = false;
            if (symbolName != string.Empty)
                foreach (CommonDataSymbolCatalogSelection cat in CommonDataSymbolCatalogSelectionTool._Instance.GetUICatalogList())
                {
                    foreach (var symbol in cat.GetSymbolNames())
                    {
                        if (symbol.SymbolName == symbolName)
                        {
                            preselectedCatalog = cat;
                            preselectedSymbolName = symbol.SymbolName;
                            valueSet = true;
                            break;
                        }
                    }
                    if (valueSet)
                        break;
                }

            if (!valueSet)
            {
                preselectedCatalog = null;
                preselectedSymbolName = String.Empty;
            }
        }

        /// <summary>
        /// Static, so subscribers receive selection changes from every instance of this control.
        /// </summary>
        public static event SelectionChangedEventHandler SelectionChanged;

        private void simpleButtonFrei_Click(object sender, EventArgs e)
        {
            // Both a catalog and a 2D symbol are needed before anything is created.
            if (this.Catalog == null || this.Symbol2D == null)
            {
                return;
            }
            var componentType = this.comboBoxEditComponentType.EditValue as solvino.zalroRia.garvotor_ComponentType;
            var symbol3D = this.treeListLookUpEditSymbol3D.EditValue as FileInfo;
            var args = new CreatingSymbolEventArgs(componentType, symbol3D, Catalog, Symbol2D);
            this.CreatingSymbol?.Invoke(this, args);
            if (args.Handled) return;
            // Each object returned by the interactive creation is cast to gmObjectPointsymbol; an
            // object of another type makes the cast throw an InvalidCastException.
            List<gmObjectPointsymbol> pointSymbols = xctrlEasyGMObjektErstellenNeu._Instance.CreateObjectsInteractive().Cast<object>().ToList().Cast<gmObjectPointsymbol>().ToList();

            foreach(var pointSymbol in pointSymbols)
            {
                // Every created symbol gets the same 3D file and component type, which may be null
                // when nothing is chosen.
                pointSymbol.Symbol3DFile = symbol3D;

                // preselect component type
                pointSymbol.VirtualVolumeObject.ComponentType = componentType;
            }

            gmModuleInterface._Instance.RefreshAll();
        }

        /// <summary>
        /// Refits the preview to the new size; any exception from the graphic interface is
        /// swallowed, so resizing never fails.
        /// </summary>
        private void xctrlKonstruktionSymboleSelektion_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                baseModuleSymboleTool._Instance.GI.RedrawNew();
                baseModuleSymboleTool._Instance.GI.ZoomAll();
                baseModuleSymboleTool._Instance.GI.ZoomOut();
            }
            catch { }
        }

        /// <summary>
        /// The 3D file editors show only the file name, not the full path; a null value keeps the
        /// default text.
        /// </summary>
        private void comboBoxEditSymbol3D_Properties_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if(e.Value == null)
            {
                return;
            }
            var info = (FileInfo)e.Value;
            e.DisplayText = info.Name;
        }

        private void comboBoxEditSymbol3D_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value == null)
            {
                return;
            }
            var info = (FileInfo)e.Value;
            e.DisplayText = info.Name;
        }
    }
}
