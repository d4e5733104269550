/*
 * A cut-view control feeds the items currently shown in a parent filter grid into a triangulation
 * cut tool, and reports picks made in the cut view back to that grid. LoadTriangulationData wraps
 * each storage item in a StorageItemViewContainer and passes it along with its triangulation.
 * ProcessSelection later gets that container back from a TriangulationDataContainer, raises
 * StorageItemSelected and calls the grid's SetSelection. A second class holds the grid's filters,
 * visible columns, grouping, selection mode and pinned-folder flag, and stores them as indented
 * JSON in a file per master project.
 */
using zalroRia;
using static zalroRia.TriangulationToolCutCommonData;
using bridaVik.DataStructures;
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using lorsaTra.Basis.Filter;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using caltaBex;

namespace lorsaTra.Basis.Filter.UI
{
    public class SelectByCut : lorsaTra.easyDGM.xctrleasyDGMAnzeigeSchnitt
    {
        /// <summary>
        /// Visibility holds the result of the base selection for this item, as computed in
        /// ProcessSelection, not the item's own IsVisible value.
        /// </summary>
        public class StorageItemSelectedEventArgs : EventArgs
        {
            public StorageItemSelectedEventArgs(VolumeObject3DStorageItem item, bool visibility)
            {
                if (item is null)
                {
                    throw new ArgumentNullException(nameof(item));
                }

                Item = item;
                Visibility = visibility;
            }

            public bool Visibility { get; private set; }

            public VolumeObject3DStorageItem Item { get; private set; }
        }

        /// <summary>
        /// Instances travel through the cut tool as the original object of each triangulation,
        /// which lets ProcessSelection map a pick back to its storage item; the attributes control
        /// how the properties are named and grouped when shown in a property view.
        /// </summary>
        public class StorageItemViewContainer
        {
            /// <summary>
            /// Item is set only here and cannot be replaced from outside, so after construction it
            /// is never null, and the null-conditional chains below only guard Group and Material.
            /// </summary>
            public StorageItemViewContainer(VolumeObject3DStorageItem item)
            {
                if (item is null)
                {
                    throw new ArgumentNullException(nameof(item));
                }

                Item = item;
            }

            [Browsable(false)]
            public VolumeObject3DStorageItem Item { get; private set; }

            [DisplayName("Name")]
            [Description("Der Name des internen Volumenkörpers")]
            [Category("Allgemein")]
            public string Name => Item?.Name;

            [DisplayName("Gruppe")]
            [Description("Die Gruppe des internen Volumenkörpers")]
            [Category("Allgemein")]
            public string GroupName => Item?.Group?.Name;

            [Category("Visuelles")]
            [DisplayName("Material")]
            [Description("Das Material des internen Volumenkörpers")]
            public string MaterialName => Item?.Material?._Bezeichnung;

            [Category("Visuelles")]
            [DisplayName("Sichtbarkeit (selbst)")]
            [Description("Die Sichtbarkeit des internen Volumenkörpers")]
            public bool Visible => Item?.IsVisible ?? false;

            //we have multiple levels of visibility per object -> group and volume object
            // Group, who owns this Volumenobject
            // Volumenobject

            [Category("Visuelles")]
            [DisplayName("Sichtbarkeit(master)")]
            [Description("Die Sichtbarkeit des Oberleigenden Objekts (Gruppe / Allgemein Voluemnkörper)")]
            public bool ParentVisible => Item?.ParentVisibility ?? false;

            public override string ToString() => Item?.Name ?? "<NULL>";
        }

        //a middelware to push backmessages of the triangulation to our filter window, 

        private readonly xctrlVolumeObject3DFilterGrid _parent;
        /// <summary>
        /// The parent is checked for null and for being disposed before the definition is checked;
        /// both arguments are stored before InitializeComponent, because This_Load reads the
        /// definition later.
        /// </summary>
        public SelectByCut(xctrlVolumeObject3DFilterGrid parent, bridaVik.DataStructures.dgmFreeCutDefinition definition) : base(false)
        {
            if (parent is null)
            {
                throw new ArgumentNullException(nameof(parent));
            }
            if (parent.IsDisposed)
            {
                throw new ObjectDisposedException($"{nameof(xctrlVolumeObject3DFilterGrid)} wurde verworfen bevor {nameof(SelectByCut)} die Messages erhalten sollte.");
            }

            if (definition is null)
            {
                throw new ArgumentNullException(nameof(definition));
            }

            _parent = parent;
            _cutDefinition = definition;
            
            InitializeComponent();
            Load += This_Load;
        }

        /// <summary>
        /// Raised once for each processed selection whose message carries a container created by
        /// LoadTriangulationData.
        /// </summary>
        public event EventHandler<StorageItemSelectedEventArgs> StorageItemSelected;

        private readonly dgmFreeCutDefinition _cutDefinition;
        /// <summary>
        /// Applies the stored cut definition before InitalizeAsModal runs; it fires on Load, not in
        /// the constructor.
        /// </summary>
        private void This_Load(object sneder, EventArgs e)
        {
            SetCutDefinition(_cutDefinition);

            InitalizeAsModal();
        }

        /// <summary>
        /// Each call builds a new TriangulationToolCutAtPlane3D with a single group named
        /// "Default", so objects from earlier loads are dropped. Every item the grid currently
        /// displays is added with its own triangulation and color; if the grid displays none, the
        /// tool holds only the empty group.
        /// </summary>
        protected override void LoadTriangulationData()
        {
            internalCutTool.CalculateModuleTriangulationCuts = new TriangulationToolCutAtPlane3D();
            internalCutTool.CalculateModuleTriangulationCuts.AddNewGroup("Default", "");

            foreach (VolumeObject3DStorageItem item in _parent.GetCurrentlyDisplayedItems())
            {

                internalCutTool.CalculateModuleTriangulationCuts.AddCutObjectWithOriginal // anlegen
                   (item.Triangulation, item.Color, new StorageItemViewContainer(item));
            }
        }

        /// <summary>
        /// The base selection always runs first and its result is returned unchanged. Only when the
        /// message is a TriangulationDataContainer whose OriginalObject is one of this class's
        /// containers are the event raised and the grid updated; any other object yields just the
        /// base result.
        /// </summary>
        protected override bool ProcessSelection(object @object)
        {
            //das ist das MeldungsObjekt welches von der Volumenschnittansicht übermittelt wird
            var selectionSuccesfull = base.ProcessSelection(@object);
            if (@object is TriangulationDataContainer t && 
                (t.OriginalObject is StorageItemViewContainer o))
            {
                StorageItemSelected?.Invoke(this, new StorageItemSelectedEventArgs(o.Item, selectionSuccesfull));
            // The grid receives the same success flag the base selection returned.
            _parent.SetSelection(o.Item.Guid, selectionSuccesfull);
            }

            return selectionSuccesfull;
        }

        /// <summary>
        /// Sets only scaling, name and a fixed 1244 by 589 size; everything else comes from the
        /// base control.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            Name = "SelectByCut";
            Size = new Size(1244, 589);
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Stellt die Objekte und Einstellungen der Dialogs dar, mit denen zu einem gegebenen Zeitpunkt Objekte über die <see cref="xctrlVolumeObject3DFilterGrid"/> Anzeige gezeichnet wird.
    /// </summary>
    public class VolumeObject3DFilterGridState
    {

        /// <summary>
        /// Required.Always makes deserialization throw when this key is missing or null, which
        /// TryLoadInstance turns into a false result.
        /// </summary>
        [JsonProperty(PropertyName = "Filter_Speicher", Required = Required.Always)]
        private Dictionary<string, string> _filters;

        /// <summary>
        /// DisallowNull lets the key be left out, but an explicit null value fails deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "Aktueller_Filter", Required = Required.DisallowNull)]
        private string _activeFilter;

        [JsonProperty(PropertyName = "Filter_Aktiv", Required = Required.Always)]
        private bool _filterEnabled;

        [JsonProperty(PropertyName = "Gruppierungen", Required = Required.DisallowNull)]
        private string[] _groupedColumns;

        [JsonProperty(PropertyName = "Spalten_Sichtbar", Required = Required.DisallowNull)]
        private Dictionary<string, int> _activeColumns;

        /// <summary>
        /// Without a Required setting the key is optional, and a missing value leaves the enum
        /// default.
        /// </summary>
        [JsonProperty(PropertyName = "Selektionsmodus")]
        private GridMultiSelectMode _multiSelection;

        [JsonProperty(PropertyName = "Ordner_Pinned", Required = Required.Default)]
        private bool _directoryTreePinned;


        /// <summary>
        /// The JSON names sit on the private fields, so the public getters are marked JsonIgnore to
        /// keep each value from being written twice. They return the stored dictionaries and arrays
        /// themselves, so a change made through them changes this state.
        /// </summary>
        [JsonIgnore]
        public Dictionary<string, string> Filters => _filters;
        [JsonIgnore]
        public string ActiveFilter => _activeFilter;
        [JsonIgnore]
        public bool FilterEnabled => _filterEnabled;
        [JsonIgnore]
        public Dictionary<string, int> ActiveColumns => _activeColumns;
        [JsonIgnore]
        public string[] GroupedColumns => _groupedColumns;
        [JsonIgnore]
        public GridMultiSelectMode MultiSelectionMode => _multiSelection;
        [JsonIgnore]
        public bool DirectoryTreePinned => _directoryTreePinned;


        /// <summary>
        /// Stores every argument as given, with no checks for null.
        /// </summary>
        public VolumeObject3DFilterGridState(Dictionary<string, string> filters, string activeFilter,
            bool filterEnabled, Dictionary<string, int> activeColumns, string[] groupedColumns, GridMultiSelectMode multiSelection, bool directoryTreePinned)
        {
            this._filters = filters;
            this._activeFilter = activeFilter;
            this._filterEnabled = filterEnabled;
            this._activeColumns = activeColumns;
            this._groupedColumns = groupedColumns;
            this._multiSelection = multiSelection;
            this._directoryTreePinned = directoryTreePinned;
        }
        private VolumeObject3DFilterGridState() { }

        /// <summary>
        /// Both paths are static readonly, so they are computed once, from the project base path
        /// and the master project file name at the time the type is first used; a later change of
        /// project does not move them.
        /// </summary>
        public static readonly string DefaultDir = Path.Combine(projectManagermentInterface._Instance.IF_GetProjectBasePath(), "Konfiguration", projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileNameWithoutExtension);
        public static readonly string DefaultFilePath = Path.Combine(DefaultDir, "volobj3d_grid_instance.json");

        /// <summary>
        /// Loads from DefaultFilePath.
        /// </summary>
        public static bool TryLoadInstance(out VolumeObject3DFilterGridState result)
            => TryLoadInstance(out result, (DefaultFilePath));

        /// <summary>
        /// Lädt die Instanz über eine gegebene Datei.
        /// </summary>
        public static bool TryLoadInstance(out VolumeObject3DFilterGridState result, string path)
        {
            // result stays null on every false path. A missing file returns false without reading,
            // and any read or parse exception also returns false.
            result = null;
            if (!File.Exists(path)) { return false; }

            try
            {
                var contents = File.ReadAllText(path);
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<VolumeObject3DFilterGridState>(contents);
            }
            catch { return false; }
            return true;
        }

        public bool TrySaveToFile() => TrySaveToFile(DefaultFilePath);

        /// <summary>
        /// Serialization runs before the try, so only a failure to create the directory or write
        /// the file becomes false. CreateDirectory does nothing when the directory already exists,
        /// and the file is overwritten.
        /// </summary>
        public bool TrySaveToFile(string path)
        {
            var data = Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);

            var dir = Path.GetDirectoryName(path);
            try
            {
                var di = Directory.CreateDirectory(dir);

                File.WriteAllText(path, data);
                return true;
            }
            catch { return false; }
        }

    }


}
