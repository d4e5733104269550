/*
 * Builds a CAD drawing database through the Teigha API from the program's display lists, geometry
 * objects and imported CAD objects, and keeps a per-template table that maps program layers to CAD
 * layer names. CreateDatabase must run first. After that, every add method opens the model space
 * record, appends an entity on the layer held in _currentLayerID and closes the record again.
 * AddDislayListObject walks a display list recursively: state entries update the shared colours,
 * fill mode, line style and coordinate system stack, and drawable entries go to the AddDisplayList
 * and AddGeometry writers, which map 2D coordinates through CoordsysStack. Registered export
 * modules and interfaces on the connected objects can veto an object or choose its layer, and
 * ShowDatabase hands the finished database to a child window.
 */
using GeometrieManager;
using WelvaNix;
using BralaVel;
using solsaBex;
using lorlaZa;
using selneVo;
using ObreDex;
using static galnono.CoordinateSystemTool;
using zalroRia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;
using Color = System.Drawing.Color;
using TriangleGroup = zalroRia.TriangleGroup;

namespace telnoVex
{
    /// <summary>
    /// Wichtige Member sind:
    /// CoordsysStack: Importtool für Koordinatensysteme
    /// </summary>
    public class ToolExport: solsaBex.garvotor_interface_dwgdxf_toolExport
    {
        #region Toolmethods
        /// <summary>
        /// Divides every incoming text size before it becomes an MText height: a size of 1.36 gives
        /// a height of 1.0, and 2.72 gives 2.0. AddText, AddDisplayListTextOnLine and
        /// NewAddObjectText all use it.
        /// </summary>
        private const double TEXTSIZE_DIVISOR = 1.36;

        /// <summary>
        /// Target drawing created by CreateDatabase. Every table lookup and entity append in this
        /// class goes to it, so CreateDatabase has to run before any add method.
        /// </summary>
        private Database _currentDrawingDatabase;
        /// <summary>
        /// Layer that each appended entity is put on. Methods that call addLayer overwrite it, and
        /// AddDislayListObject restores it on exit, so a layer chosen for one display entry does
        /// not carry over to the next sibling.
        /// </summary>
        private ObjectId _currentLayerID;
        /// <summary>
        /// Text style created once in CreateDatabase and given to every MText and attribute
        /// reference written here.
        /// </summary>
        private ObjectId _currentTextStyleID;

        /// <summary>
        /// Pen of the last displayListPenBrush entry; AddDisplayListLine draws its custom end cap.
        /// A displayListColorDef entry sets it back to null, which stops end caps.
        /// </summary>
        private garvotor_PenBase _currentPenDefinition;

        /// <summary>
        /// Last 3D mode seen in the display list; while it equals RENDER3D, triangle containers
        /// produce no faces.
        /// </summary>
        private displayListMode3D.ModeDef currentMode3D;
        /// <summary>
        /// Line style, type scale and width state from the display list, read by
        /// getCurrentLineStyleId to derive a dash pattern. Each stays in force across later entries
        /// until another entry of the same kind replaces it.
        /// </summary>
        private displayListLineStyle currentLineStyle;
        private displayListLineTypeScale currentLineTypeScale;
        private displayListLineWidth currentLineWidth;
        /// <summary>
        /// Model space record while it is open for write, null otherwise. openModelSpace fills it
        /// only when it is null and closeModelSpace disposes it, so a caller that opens first
        /// shares one opened record with the helper it calls.
        /// </summary>
        private BlockTableRecord modelSpaceRecord;

        public ToolExport() { }

        #region Members
        /// <summary>
        /// Default colour for layers created by the display list and CAD paths, and the replacement
        /// used by CheckCurrentColor. It is static, so when AddObjectList replaces it, every later
        /// layer and every instance is affected.
        /// </summary>
        private static Color StandardExportColor = Color.Black;
        /// <summary>
        /// Modules asked in registration order by CheckConnectedObjectForExport and
        /// AddDislayListObject; ResetExportModules empties the list.
        /// </summary>
        private List<ToolExportModule> _exportModuleHandlerList = new List<ToolExportModule>();
        /// <summary>
        /// Objects already seen by CheckHasExported, each key mapped to itself. Clear empties it,
        /// so a new export run reports the same objects as new again.
        /// </summary>
        private Dictionary<object, object> _exportedObjects = new Dictionary<object, object>();
        /// <summary>
        /// Single wrapper reused by CheckConnectedObjectForExport; each call replaces its
        /// ConnectedObject before the modules see it.
        /// </summary>
        private displayListConnectedVisibleObject _checkObject = new displayListConnectedVisibleObject();

        /// <summary>
        /// Aktuellle Exportfarben
        /// </summary>
        private Color _currentBorderColor = Color.Magenta;
        /// <summary>
        /// Fill colour used for hatches and for text that has no style. Like the border colour it
        /// starts as magenta until a pen, brush or colour definition arrives.
        /// </summary>
        private Color _currentFillColor = Color.Magenta;
        /// <summary>
        /// While true, display polylines are written as solid hatches only and connected curves get
        /// a hatch after their outline. displayListBorderFillModes entries and SetCurrentFillMode
        /// change it.
        /// </summary>
        private bool _currentFillMode = true;
        /// <summary>
        /// Instance returned by Get, created on the first call.
        /// </summary>
        private static ToolExport GlobalInstance = null;
        #endregion

        /// <summary>
        /// Exportiert nur die Objekte im aktuellen sichtbaren Ausschnitt des Darstellungsfensters
        /// </summary>
        public bool PerformOnlyVisibleObjects { get; set; }

        /// <summary>
        /// CallDialog sets this to true when the user picks the export path.
        /// </summary>
        public bool PerformExport { get; set; } = true;

        /// <summary>
        /// Folder name below the DWGEXPORT configuration folder that holds Definitions.xml; while
        /// it is empty, loading and saving do nothing.
        /// </summary>
        public string CurrentTemplateName { get; set; } = string.Empty;

        /// <summary>
        /// Koordinatensystemlibrary
        /// </summary>
        public CoordinateSystemStack CoordsysStack = new CoordinateSystemStack();

        /// <summary>
        /// DEF table: one row per program layer with NAME, CLASS, MODULE and the mapped DWGLAYER,
        /// plus a NOTVALIDSEARCH column that exists only between loading and saving.
        /// </summary>
        public System.Data.DataTable DefinitionTable { get; set; }
        /// <summary>
        /// CADLAYER table, one LAYERNAME row per layer read from the configured layer table file.
        /// </summary>
        public System.Data.DataTable CadlLayerTable { get; set; }
        /// <summary>
        /// OPTIONS table; LoadOrCreateDefinitionData reads LAYERTABLEFILE from its first row.
        /// </summary>
        public System.Data.DataTable OptionsTable { get; set; }
        /// <summary>
        /// Holds the three tables and is written as one XML file together with its schema.
        /// </summary>
        public System.Data.DataSet MainDataSet { get; set; }

        /// <summary>
        /// Layer rules keyed by object type, filled by AddDisplayListExportLayerInfo and read by
        /// SetCurrentLayerByExportLayerInfo.
        /// </summary>
        public Dictionary<string, displayListExportLayerInfo> ExportLayerInfoDictionary = new Dictionary<string, displayListExportLayerInfo>();
        /// <summary>
        /// Ruft den Singleton auf
        /// </summary>
        /// <returns></returns>
        public static ToolExport Get()
        {
            if (GlobalInstance==null)
            {
                GlobalInstance = new ToolExport();
            }
            return GlobalInstance;
        }
        public void Clear()
        {
            // Forgets only which objects CheckHasExported has reported; modules, tables, layers
            // and the drawing stay as they are.
            _exportedObjects.Clear();
        }
        #region KonfigurationstabellenLaden

        public string GetFilePath()
        {
            // The result is the configuration folder, then DWGEXPORT, then the template name, with
            // no trailing separator. Callers append a backslash and a file name themselves.
            return Pfade._Instance._KonfigurationspfadMisc+@"DWGEXPORT\"+CurrentTemplateName;
        }
        public string GetTemplatePath()
        {
            return Pfade._Instance._KonfigurationspfadMisc + @"DWGEXPORT";

        }

        public void SaveDefinitionData()
        {
            if (MainDataSet != null)
            {
                if (CurrentTemplateName.Length > 0)
                {
                    // The transient column holds DrawingLayer objects typed as object, so it is
                    // dropped before writing and the file keeps only the string columns.
                    // DataColumnCollection.Remove throws when the column is absent, so
                    // LoadOrCreateDefinitionData has to run again before a second save.
                    DefinitionTable.Columns.Remove("NOTVALIDSEARCH");
                    string path = GetFilePath() + @"\Definitions.xml";
                    // WriteSchema stores the table layouts with the data, which ReadXml with
                    // ReadSchema in LoadOrCreateDefinitionData relies on when it reads the file
                    // back.
                    this.MainDataSet.WriteXml(path, System.Data.XmlWriteMode.WriteSchema);
                }
            }
        }
        public void LoadCadLayer(string filepath)
        {
            // A bare database without default contents is enough to read the file into. Units are
            // set to metres and metric before reading.
            Database dwgCurrDB = new Database(false, false);
            dwgCurrDB.Insunits = UnitsValue.Meters;
            dwgCurrDB.Measurement = MeasurementValue.Metric;
            // The extension is the last four characters in upper case, so "roads.dxf" gives
            // ".DXF". A path shorter than four characters makes Substring throw, and any other
            // extension skips both reads.
            string extension = filepath.Substring(filepath.Length - 4);
            extension = extension.ToUpper();
            if (extension.EndsWith(".DWG"))
            {
                dwgCurrDB.ReadDwgFile(filepath, FileOpenMode.OpenForReadAndAllShare, false, "", false);
            }
            else if (extension.EndsWith(".DXF"))
            {
                dwgCurrDB.DxfIn(filepath, "");
            }
            // Existing rows are dropped first, so the table then lists only the layers of the file
            // just read, one row per layer record.
            this.CadlLayerTable.Rows.Clear();

            using (LayerTable lt = (LayerTable)dwgCurrDB.LayerTableId.Open(OpenMode.ForRead))
            {
                foreach (ObjectId id in lt)
                {
                    using (LayerTableRecord rec = (LayerTableRecord)id.Open(OpenMode.ForRead))
                    {
                        System.Data.DataRow newRow = CadlLayerTable.NewRow();
                        this.CadlLayerTable.Rows.Add(newRow);
                        newRow["LAYERNAME"] = rec.Name;
                    }
                }
            }
        }

        /// <summary>
        /// Builds MainDataSet for the current template. It reads Definitions.xml with its schema,
        /// or it creates empty DEF, CADLAYER and OPTIONS tables. It then adds the transient
        /// NOTVALIDSEARCH column, reloads CAD layer names from the configured layer table file, and
        /// appends a DEF row for each project layer that has no row yet. Nothing happens while
        /// CurrentTemplateName is empty.
        /// </summary>
        public void LoadOrCreateDefinitionData()
        {
            if (CurrentTemplateName.Length > 0)
            {
                MainDataSet = new System.Data.DataSet();
                
                string path = GetFilePath() + @"\Definitions.xml";
                if (!System.IO.File.Exists(path))
                {
                    // Create base Folder
                    try
                    {
                        // Folder creation errors are ignored; the new tables then exist only in
                        // memory until SaveDefinitionData tries to write them.
                        System.IO.Directory.CreateDirectory(GetFilePath());
                    }
                    catch { }
                    DefinitionTable = new System.Data.DataTable("DEF");
                    System.Data.DataColumn colNameDEF = DefinitionTable.Columns.Add("NAME", typeof(string));
                    System.Data.DataColumn colClassDEF = DefinitionTable.Columns.Add("CLASS", typeof(string));
                    System.Data.DataColumn colModuleDEF = DefinitionTable.Columns.Add("MODULE", typeof(string));
                    System.Data.DataColumn colDwgLayerDef = DefinitionTable.Columns.Add("DWGLAYER", typeof(string));

                    MainDataSet.Tables.Add(DefinitionTable);

                    this.CadlLayerTable = new System.Data.DataTable("CADLAYER");
                    System.Data.DataColumn colNameCAD = this.CadlLayerTable.Columns.Add("LAYERNAME", typeof(string));
                    MainDataSet.Tables.Add(this.CadlLayerTable);
                    this.OptionsTable = new System.Data.DataTable("OPTIONS");
                    this.OptionsTable.Columns.Add("TEMPLATENAME", typeof(string));
                    System.Data.DataColumn col3 = this.OptionsTable.Columns.Add("LAYERTABLEFILE", typeof(string));
                    MainDataSet.Tables.Add(this.OptionsTable);

                    System.Data.DataRow currentRow;
                    // OPTIONS receives one empty row so that Rows[0] exists when LAYERTABLEFILE is
                    // read further down.
                    currentRow = this.OptionsTable.NewRow();
                    this.OptionsTable.Rows.Add(currentRow);
                }
                else
                {
                    // ReadSchema restores the stored column types. The tables are then looked up
                    // by name, and a file without one of them leaves the matching property null.
                    System.Data.XmlReadMode readMode = MainDataSet.ReadXml(path, System.Data.XmlReadMode.ReadSchema);
                    DefinitionTable = MainDataSet.Tables["DEF"];
                    this.CadlLayerTable = MainDataSet.Tables["CADLAYER"];
                    this.OptionsTable = MainDataSet.Tables["OPTIONS"];
                }

                // Added on every load, once the tables exist. It carries the DrawingLayer object
                // for rows created in this call and stays null for rows read from the file.
                System.Data.DataColumn invisibleSearch = DefinitionTable.Columns.Add("NOTVALIDSEARCH",typeof(object));
                DefinitionTable.Columns["NOTVALIDSEARCH"].AllowDBNull = true;

                // Sorting the view by NAME lets Find look up a layer name as a key; a negative
                // result means no DEF row has that name.
                System.Data.DataView view = new System.Data.DataView(DefinitionTable);
                view.Sort = "NAME";

                try
                {
                    // LAYERTABLEFILE is relative to the template folder. Any failure here, such as
                    // a missing or unreadable file, is swallowed and the rest of the load
                    // continues.
                    string layerfilename = this.OptionsTable.Rows[0]["LAYERTABLEFILE"].ToString();
                    if (layerfilename.Length > 0)
                    {
                        string dfnfilename = Get().GetFilePath() + @"\" + layerfilename;

                        this.LoadCadLayer(dfnfilename);
                    }
                }
                catch
                {
                }
                // Layers with an empty name are skipped. For example, with project layers "Road"
                // and "Tree" and a DEF table that already has "Road", only a "Tree" row is added,
                // with an empty DWGLAYER for the user to fill in.
                foreach (DrawingLayer layer in caltaBex.projectManagermentInterface._Instance.CurrentModule.graphicConnection.MainDataSource.GetLayerList())
                {
                    if (layer.Name.Length > 0)
                    {
                        if (view.Find(layer.Name) < 0)
                        {
                            System.Data.DataRow newRow = DefinitionTable.NewRow();
                            DefinitionTable.Rows.Add(newRow);
                            newRow["NAME"] = layer.Name;
                            newRow["CLASS"] = layer.Category;
                            newRow["MODULE"] = layer.Module;
                            newRow["DWGLAYER"] = string.Empty;
                            newRow["NOTVALIDSEARCH"] = layer;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Returns the mapped CAD layer of the last layer in the list that has a non-empty
        /// DWGLAYER. The break ends only the row search for the current layer, so for A mapped to
        /// "X" and B mapped to "Y" the result is "Y". With no mapping or an empty list the result
        /// is an empty string.
        /// </summary>
        public string GetCADLayerName(List<DrawingLayer> layerlist)
        {
            string layername = string.Empty;
            foreach (DrawingLayer layer in layerlist)
            {
                foreach (System.Data.DataRow row in DefinitionTable.Rows)
                {
                    if (layer.Name.CompareTo(row["NAME"].ToString()) == 0)
                    {
                        string rowlayer = row["DWGLAYER"].ToString();
                        if (rowlayer.Length > 0) { layername = rowlayer; break; }
                    }
                }
            }
            return layername;
        }
        /// <summary>
        /// Scans the DEF rows for this layer's name and stops at the first non-empty DWGLAYER. If
        /// no row matches, or all matching rows have an empty DWGLAYER, the result is empty.
        /// </summary>
        public string GetCADLayerName(DrawingLayer layer)
        {
            string layername = string.Empty;

            foreach (System.Data.DataRow row in DefinitionTable.Rows)
            {
                if (layer.Name.CompareTo(row["NAME"].ToString()) == 0)
                {
                    layername = row["DWGLAYER"].ToString();
                    if (layername.Length > 0) break;
                }
            }
            return layername;
        }
        #endregion
        /// <summary>
        /// Löscht alle Exportmodule
        /// </summary>
        public void ResetExportModules()
        {
            _exportModuleHandlerList.Clear();
        }

        #region CheckObject

        /// <summary>
        /// Überprüft ob das Objekt schon einmal geprüft wurde
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CheckHasExported(object obj)
        {
            // Returns false the first time an object is passed and records it, and true on every
            // later call until Clear. Key equality follows the object's Equals and GetHashCode,
            // and a null object makes the Dictionary throw.
            if (_exportedObjects.ContainsKey(obj))
            {
                return true;
            }
            else
            {

                _exportedObjects.Add(obj, obj);
                return false;
            }
        }
        #endregion
        #region Modulhandling
        /// <summary>
        /// Modules are asked in the order they are added here, and the first one that claims an
        /// object stops the others.
        /// </summary>
        public void AddExportModule(ToolExportModule module)
        {
            _exportModuleHandlerList.Add(module);
        }

        /// <summary>
        /// Prüft ein einzelnes Geometrieobjekt
        /// </summary>
        /// <param name="conobj"></param>
        /// <returns></returns>
        public bool CheckConnectedObjectForExport(object conobj)
        {
            // Returns false when the object carries the NOEXPORT marker interface, when its
            // CHECKEXPORT implementation declines, or when any registered module takes over the
            // object. True means the standard export should handle it.
            if (conobj is solsaBex.garvotor_interface_dwgdxf_NOEXPORT)
            {
                return false;
            }
            else
            {
                if (conobj is solsaBex.isl_interface_dwgdxf_CHECKEXPORT)
                {
                    solsaBex.isl_interface_dwgdxf_CHECKEXPORT newobj = conobj as solsaBex.isl_interface_dwgdxf_CHECKEXPORT;
                    if (!newobj.IF_DwgDxf_CheckPerformExport()) return false;
                }
                _checkObject.ConnectedObject = conobj;
            }

            foreach (ToolExportModule module in this._exportModuleHandlerList)
            {
                // UserDefinedLayer is cleared before each module so that a value left from an
                // earlier call cannot be taken as this module's choice. This method does not use
                // the layer a module sets.
                module.UserDefinedLayer = string.Empty;
                // The first module whose ExportByModule returns true ends the loop, and the
                // remaining modules are not asked.
                if (module.ExportByModule(this, _checkObject))
                {
                    return false;
                }

            }
            return true;
        }
        public void AddExportModule(solsaBex.garvotor_interface_dwgdxf_toolExportModule module)
        {
            // The interface overload casts to ToolExportModule, so a module of any other
            // implementing type raises InvalidCastException.
            AddExportModule((ToolExportModule)module);
        }

        #endregion

        /// <summary>
        /// Dialogform aufrufen
        /// </summary>
        public void CallDialog(bool showdialog=true)
        {
            // With showdialog false the selection form is skipped and ExportMode is forced to 0,
            // so the export branch below runs with whatever FormExportSel.ExportAll currently
            // holds.
            if(showdialog)
            {
               
                FormExportSel sel = new FormExportSel();
                DialogResult result = sel.ShowDialog();
            }
            else
            {
                FormExportSel.ExportMode = 0;
            }

            // ExportMode 1 opens the layer definition editor on freshly loaded data, 0 enables the
            // export, and any other value leaves both untouched.
            if (FormExportSel.ExportMode == 1)
            {
                this.LoadOrCreateDefinitionData();
                FormExportDefDevEx defform = new FormExportDefDevEx();
                defform.exportTool = this;
                DialogResult result2 = defform.ShowDialog();                
            }
            else if (FormExportSel.ExportMode == 0)
            {
                PerformExport = true;                
                // Only visible objects are exported unless the user chose to export everything.
                this.PerformOnlyVisibleObjects = !FormExportSel.ExportAll;
            }
        }
        public void CreateDatabase()
        {
            // With both flags true a default drawing is built, and its standard tables include the
            // CONTINUOUS linetype that addLayer looks up by name.
            this._currentDrawingDatabase = new Database(true, true);
            this._currentDrawingDatabase.Insunits = UnitsValue.Meters;
            this._currentDrawingDatabase.Measurement = MeasurementValue.Metric;
            // Calls the full addTextStyle overload directly: style SEG7 with the seg7.shx font
            // file and Arial as face name, not as a shape file, so its prior size stays 0.2.
            this._currentTextStyleID = addTextStyle(_currentDrawingDatabase, "SEG7", 0.0, 1.0, 0.2, 0.0, "seg7.shx", false, "Arial", false, false, 0, 34);
            // Cached linetype IDs belong to the previous database, so the cache is emptied
            // whenever a new database replaces it.
            this._existingLineTypes.Clear();

            this._currentDrawingDatabase.Pdmode = 2; // cross 
            // Point display size for the cross style set above, in drawing units.
            this._currentDrawingDatabase.Pdsize = 0.1;
        }
        /// <summary>
        /// Ausgabe
        /// </summary>
        public void ShowDatabase()
        {
            try
            {
                // The child window shows the database as built so far. Any exception is reported
                // with its stack trace instead of being thrown.
                FormChild form = new FormChild(false);
                form.ExportDatabase = this._currentDrawingDatabase;
                form.MdiParent = FormMain.Get();
                form.WindowState = FormWindowState.Maximized;
                form.Show();
            }
            catch (System.Exception ex)
            {
                garvotorMessageBox.ShowMessage(ex.Message + Environment.NewLine + ex.StackTrace, "EXPORT_EXCEPTION",null);

            }
        }
        #endregion

        #region Database functions
        /// <summary>
        /// Bestimmtes Geoobekt
        /// </summary>
        /// <param name="pa"></param>
        /// <param name="pe"></param>
        /// <param name="col"></param>
        public void AddGeoLine3D(InterfacePointBase pa, InterfacePointBase pe,Color col)
        {
            // Coordinates, Z included, are written as given, without the coordinate system stack,
            // unlike the 2D writers further down.
            Line line = new Line();
            line.StartPoint = new Point3d(pa.X, pa.Y, pa.Z);
            line.EndPoint = new Point3d(pe.X, pe.Y, pe.Z);

            this.addToModelSpace(line,col, ObjectId.Null);
        }

        /// <summary>
        /// Each point becomes one vertex in list order; Z is kept and no coordinate transform is
        /// applied. The colour goes through SetEntityColor, so black or white become colour index
        /// 7.
        /// </summary>
        public void AddPolyline3D(List<GeoPoint3D> pointlist, Color color)
        {
            Polyline3d line = new Polyline3d();
            foreach (GeoPoint3D point in pointlist)
            {
                PolylineVertex3d point1 = new PolylineVertex3d(new Point3d(point.X, point.Y, point.Z));
                ObjectId id = line.AppendVertex(point1);
            }
            this.addToModelSpace(line, color, ObjectId.Null);

        }
        /// <summary>
        /// Same as the list overload, fed from polyline.PL; the foreach casts each element to
        /// GeoPoint3D.
        /// </summary>
        public void AddPolyline3D(GeoObjectPolyline3D polyline, Color color)
        {
            Polyline3d line = new Polyline3d();
            foreach (GeoPoint3D point in polyline.PL)
            {
                PolylineVertex3d point1 = new PolylineVertex3d(new Point3d(point.X, point.Y, point.Z));
                line.AppendVertex(point1);
            }
            this.addToModelSpace(line, color, ObjectId.Null);

        }
        /// <summary>
        /// Forwards with an empty layer name, which keeps the current layer.
        /// </summary>
        public void AddGeoPoint3D(double px, double py, double pz, string name, string code)
        {
            AddGeoPoint3D(px, py, pz, name, code, string.Empty);
        }
        /// <summary>
        /// Writes the point as its own block. A block definition named after the point holds a
        /// DBPoint at the origin, a reference inserts it at (px, py, pz), and two attribute
        /// references carry the name and the code. The coordinates do not pass through the
        /// coordinate system stack.
        /// </summary>
        public void AddGeoPoint3D(double px, double py, double pz, string name, string code,string layername)
        {
            // Layer zuweisen
            layername = layername.Trim();

            // Punktdefinition holen 
            BlockTableRecord btrPelt = addBlockTableRecordOpen(name);

            // Layer übernehmen falls vorhanden
            if (layername.Length > 0)
            {
                // A non-empty layer name replaces _currentLayerID for this entity and every later
                // one, because nothing here restores the previous layer. A layer created here is
                // blue.
                this._currentLayerID = addLayer(layername, Color.Blue, "CONTINUOUS");
            }
            DBPoint newpoint = new DBPoint();
            newpoint.Position = new Point3d(0,0,0);

            // The point sits at the block origin, so it appears at the reference's insertion
            // point; it takes the current border colour.
            ObjectId pointId = this.addToBlock(btrPelt, newpoint,this._currentBorderColor, ObjectId.Null);

            // Punkt in Layout einfügen
            openModelSpace();
            // Model space is opened only around the insert. The returned reference stays open so
            // that attributes can be appended to it afterwards.
            BlockReference pblkRef = this.addInsert(this.modelSpaceRecord, btrPelt.ObjectId, px, py, pz);
            closeModelSpace();

            // Punktdefinitionszeichnung holen
            Matrix3d matrix = pblkRef.BlockTransform;

            // Attribute text is 0.05 high. In block coordinates the name sits at (0.1, 0.1) and
            // the code at (0.1, -0.1), above and below the point, until the block transform moves
            // them to the insertion point.
            double textsize = 0.05;
            double textOffsetH = -0.1;
            using (AttributeReference pAtt = new AttributeReference())
            {
                pAtt.SetDatabaseDefaults(_currentDrawingDatabase);
                // The attribute is attached to the reference first and then configured while still
                // open; the using block closes it afterwards.
                ObjectId attribute = pblkRef.AttributeCollection.AppendAttribute(pAtt);

                pAtt.Height = textsize;
                pAtt.WidthFactor = 1.0;
                pAtt.Tag = "Name";
                pAtt.TextString = name;
                pAtt.HorizontalMode = TextHorizontalMode.TextLeft;
                pAtt.VerticalMode = TextVerticalMode.TextBase;
                pAtt.Position = new Point3d(0.1, 0.1, 0.0);
                pAtt.Normal = new Vector3d(0.0, 0.0, 1.0);
                pAtt.TextStyleId = _currentTextStyleID;
                // The position is given in block coordinates, and the transform of an unrotated,
                // unscaled insert only shifts it: a point inserted at (100, 200, 0) gets its name
                // at (100.1, 200.1, 0).
                pAtt.TransformBy(matrix);
            }
            using (AttributeReference cAtt = new AttributeReference())
            {
                cAtt.SetDatabaseDefaults(_currentDrawingDatabase);
                ObjectId attribute = pblkRef.AttributeCollection.AppendAttribute(cAtt);
                cAtt.Height = textsize;
                cAtt.WidthFactor = 1.0;
                cAtt.Tag = "Code";
                cAtt.TextString = code;
                cAtt.HorizontalMode = TextHorizontalMode.TextLeft;
                cAtt.VerticalMode = TextVerticalMode.TextBase;
                cAtt.Position = new Point3d(0.1, textOffsetH, 0);
                cAtt.Normal = new Vector3d(0.0, 0.0, 1.0);
                cAtt.TextStyleId = _currentTextStyleID;
                cAtt.TransformBy(matrix);
            }
            ((DisposableWrapper)pblkRef).Dispose();
            ((DisposableWrapper)btrPelt).Dispose();
        }
        /// <summary>
        /// Like the name and code overload, but writes one attribute per property instead of a
        /// fixed pair. The name is used only for the block name and is not written as an attribute.
        /// </summary>
        public void AddGeoPoint3D(double px, double py, double pz, string name, PropertyList attributes, string layername)
        {
            // Layer zuweisen
            layername = layername.Trim();

            // Punktdefinition holen 
            BlockTableRecord btrPelt = addBlockTableRecordOpen(name);

            // Layer übernehmen falls vorhanden
            if (layername.Length > 0)
            {
                this._currentLayerID = addLayer(layername, Color.Blue, "CONTINUOUS");
            }
            DBPoint newpoint = new DBPoint();
            newpoint.Position = new Point3d(0, 0, 0);

            ObjectId pointId = this.addToBlock(btrPelt, newpoint, this._currentBorderColor, ObjectId.Null);

            // Punkt in Layout einfügen
            openModelSpace();
            BlockReference pblkRef = this.addInsert(this.modelSpaceRecord, btrPelt.ObjectId, px, py, pz);
            closeModelSpace();

            // Punktdefinitionszeichnung holen
            Matrix3d matrix = pblkRef.BlockTransform;

            double textsize = 0.05;
            double textOffsetH = -0.1;
            // Attributes stack downwards in steps of 0.1: with three properties they sit at y =
            // -0.1, -0.2 and -0.3 in block coordinates.
            double AktOffset = textOffsetH;

            foreach (PropertyBase prop in attributes.ListOfProperties)
            {
                using (AttributeReference Att = new AttributeReference())
                {
                    Att.SetDatabaseDefaults(_currentDrawingDatabase);
                    ObjectId attribute = pblkRef.AttributeCollection.AppendAttribute(Att);

                    Att.Height = textsize;
                    Att.WidthFactor = 1.0;
                    Att.Tag = prop.Name;
                    Att.TextString = prop.GetValueString(); 
                    Att.HorizontalMode = TextHorizontalMode.TextLeft;
                    Att.VerticalMode = TextVerticalMode.TextBase;
                    Att.Position = new Point3d(0.1, AktOffset, 0.0);
                    Att.Normal = new Vector3d(0.0, 0.0, 1.0);
                    Att.TextStyleId = _currentTextStyleID;
                    Att.TransformBy(matrix);
                    AktOffset += textOffsetH;    
                }
            }
            ((DisposableWrapper)pblkRef).Dispose();
            ((DisposableWrapper)btrPelt).Dispose();
        }

        /// <summary>
        /// Unlike AddGeoPoint3D, this writes a bare DBPoint in model space at raw coordinates,
        /// shown with the cross style set in CreateDatabase.
        /// </summary>
        public void AddSimplePoint3D(double px,double py,double pz)
        {
            DBPoint newpoint = new DBPoint();
            newpoint.Position = new Point3d(px, py, pz);
            this.addToModelSpace(newpoint, this._currentBorderColor, ObjectId.Null);
        }
        /// <summary>
        /// Linetype IDs keyed by generated name, so getCurrentLineStyleId creates each dash pattern
        /// only once per database.
        /// </summary>
        private Dictionary<string, ObjectId> _existingLineTypes = new Dictionary<string, ObjectId>();
        /// <summary>
        /// Only GeoLine and GeoArc are written; any other curve type produces nothing.
        /// </summary>
        public void AddGeometryCurve(GeoCurve geocurve, Color geocolor, ObjectId linetypeid)
        {
            if (geocurve is GeoLine)
            {
                AddGeometryLine((GeoLine)geocurve, geocolor,linetypeid);   
            }
            else if (geocurve is GeoArc)
            {
                AddGeometryArc((GeoArc)geocurve, geocolor, linetypeid);
            }
        }

        public void AddGeometryLine(GeoLine geoline, Color color,ObjectId linetypeid)
        {
            Line line = new Line();
            // This method and AddGeometryArc write coordinates flattened to z 0 through the
            // coordinate system stack.
            double newx = geoline.SP.X;
            double newy = geoline.SP.Y;
            this.CalculateCoord(ref newx, ref newy);
            line.StartPoint = new Point3d(newx, newy, 0);
            newx = geoline.EP.X;
            newy = geoline.EP.Y;
            this.CalculateCoord(ref newx, ref newy);
            line.EndPoint = new Point3d(newx, newy, 0);
            this.addToModelSpace(line, color,linetypeid);
        }
        public void AddGeometryArc(GeoArc geoarc, Color color, ObjectId linetypeid)
        {
            // Arcs whose radius is 0.0001 or less in absolute value are dropped. A negative radius
            // is accepted and written as its absolute value.
            if (Math.Abs(geoarc.RADIUS)>0.0001)
            {
                double angleend;
                double anglestart;
                // GetAngles returns the end angle before the start angle. Both angles go through
                // TransformRotationOut so the arc keeps its sweep after the stack rotates the
                // centre; the radius is not scaled.
                bool result = geoarc.GetAngles(out angleend, out anglestart);
                this.CoordsysStack.TransformRotationOut(ref anglestart);
                this.CoordsysStack.TransformRotationOut(ref angleend);
                double newx = geoarc.CP.X;
                double newy = geoarc.CP.Y;
                this.CalculateCoord(ref newx, ref newy);

                Arc arc = new Arc();
                arc.StartAngle = anglestart;
                arc.EndAngle = angleend;
                arc.Center = new Point3d(newx, newy, 0);
                arc.Radius = Math.Abs(geoarc.RADIUS);

                this.addToModelSpace(arc, color, linetypeid);
            }
        }
        /// <summary>
        /// Writes a chain of lines and arcs. A chain with gaps becomes one entity per piece and
        /// gets no hatch. A chain without gaps becomes one lightweight polyline, followed by a
        /// solid hatch when fill mode is on or createHatch is set. createHatchOnly skips the
        /// outline but still hatches only under that same condition.
        /// </summary>
        public void AddGeometryConnectedCurve(GeoConnectedCurve geocurve, Color color, bool useFillMode = true, bool createHatch = false, bool createHatchOnly = false)
        {
            // An empty chain writes nothing, which also keeps the CurveList[Count - 1] access
            // further down from failing.
            if (!geocurve.CurveList.Any())
                return;

            if (geocurve.HasGaps)
            {
                foreach (GeoCurve curve in geocurve.CurveList)
                {
                    if (curve is GeoLine geoLine)
                    {
                        AddGeometryLine(geoLine, color, getCurrentLineStyleId());
                    }
                    else if (curve is GeoArc geoArc)
                    {
                        AddGeometryArc(geoArc, color, getCurrentLineStyleId());
                    }
                }
            }
            else
            {
                if (!createHatchOnly)
                {
                    GeoCurve currentcurve = null;
                    Polyline polyline = new Polyline();
                    // Each curve adds its start point, and an arc also gives the bulge for the
                    // segment that starts at that vertex. For a line followed by an arc, the
                    // vertices are the line start with bulge 0 and the arc start with the arc's
                    // bulge; the end vertex added below brings the count to curves plus one.
                    for (int i = 0; i < geocurve.CurveList.Count; i++)
                    {
                        currentcurve = geocurve.CurveList[i];

                        double bulgevalue = 0;

                        if (currentcurve is GeoArc arc)
                        {
                            bulgevalue = arc.GetBulge();
                        }

                        double newx = currentcurve.GetStartpoint().X;
                        double newy = currentcurve.GetStartpoint().Y;
                        this.CalculateCoord(ref newx, ref newy);
                        Point2d newvertex = new Point2d(newx, newy);
                        polyline.AddVertexAt(polyline.NumberOfVertices, newvertex, bulgevalue, -1, -1);
                    }
                    currentcurve = geocurve.CurveList[geocurve.CurveList.Count - 1];
                    double endx = currentcurve.GetEndpoint().X;
                    double endy = currentcurve.GetEndpoint().Y;
                    this.CalculateCoord(ref endx, ref endy);
                    Point2d newvertex2 = new Point2d(endx, endy);
                    // The final vertex is the last curve's end point, with bulge 0 because no
                    // segment starts from it.
                    polyline.AddVertexAt(polyline.NumberOfVertices, newvertex2, 0, -1, -1);

                    if (geocurve.isClosed())
                    {
                        polyline.Closed = true;
                    }

                    try
                    {
                        // Outlines with a length of 0.001 or less are not appended, and any
                        // exception from Length or the append is swallowed, so one bad chain does
                        // not stop the export.
                        if (polyline.Length > 0.001)
                        {
                            this.addToModelSpace(polyline, color, this.getCurrentLineStyleId());
                        }
                    }
                    catch { }
                }
                // useFillMode lets a caller ignore the fill state, while createHatch forces a
                // hatch regardless of it.
                if ((useFillMode && this._currentFillMode) || createHatch)
                {
                    this.AddGeometryFilledHatch(geocurve, this._currentFillColor);
                }
            }
        }
        public void AddGeometryFilledHatch(GeoConnectedCurve geocurve, Color color)
        {
            // A chain with a single curve is not hatched.
            if (geocurve.CurveList.Count > 1)
            {
                GeoCurve currentcurve = null;


                Hatch hatchInModelSpace = new Hatch();
                // The hatch is appended while still empty and stays open. Pattern, colour and loop
                // are then set on the database-resident object, and Dispose at the end closes it.
                this.addToModelSpace(hatchInModelSpace);
                hatchInModelSpace.Associative = false;

                // SOLID gives a full fill, and a non-associative hatch does not follow any
                // boundary entity.
                hatchInModelSpace.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");
                hatchInModelSpace.HatchStyle = HatchStyle.Normal;
                this.SetEntityColor(hatchInModelSpace, color);

                //Define HatchObjectLoop

                HatchLoop outer = new HatchLoop(HatchLoopTypes.External | HatchLoopTypes.Polyline);
                double newx;
                double newy;
                for (int i = 0; i < geocurve.CurveList.Count; i++)
                {
                    currentcurve = geocurve.CurveList[i];
                    double bulgevalue = 0;
                    if (currentcurve is GeoArc arc)
                    {
                        bulgevalue = arc.GetBulge();
                    }
                    newx = currentcurve.GetStartpoint().X;
                    newy = currentcurve.GetStartpoint().Y;
                    // Hatch vertices go through the coordinate system stack, like the matching
                    // outline written by AddGeometryConnectedCurve.
                    this.CalculateCoord(ref newx, ref newy);

                    // Vertices and bulges follow the same rules as the outline in
                    // AddGeometryConnectedCurve, so fill and outline line up.
                    int firstindex = outer.Polyline.Add(new BulgeVertex(new Point2d(newx, newy), bulgevalue));
                }
                currentcurve = geocurve.CurveList[geocurve.CurveList.Count - 1];
                newx = currentcurve.GetEndpoint().X;
                newy = currentcurve.GetEndpoint().Y;
                this.CalculateCoord(ref newx, ref newy);
                int secondindex = outer.Polyline.Add(new BulgeVertex(new Point2d(newx, newy), 0));

                hatchInModelSpace.AppendLoop(outer);
                hatchInModelSpace.Dispose();
            }
        }
        /// <summary>
        /// Polylines with fewer than two segments are not hatched. Each point becomes a straight
        /// vertex: Z is dropped and X and Y go through the stack.
        /// </summary>
        public void AddGeometryFilledHatch(GeoObjectPolyline3D polyline, Color color)
        {
            if (polyline.GetSegCount() > 1)
            {
                Hatch hatchInModelSpace = new Hatch();
                this.addToModelSpace(hatchInModelSpace);
                hatchInModelSpace.Associative = false;

                hatchInModelSpace.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");
                hatchInModelSpace.HatchStyle = HatchStyle.Normal;
                this.SetEntityColor(hatchInModelSpace, color);

                //Define HatchObjectLoop

                HatchLoop outer = new HatchLoop(HatchLoopTypes.External | HatchLoopTypes.Polyline);
                double newx;
                double newy;
                for (int i = 0; i < polyline.PL.Count; i++)
                {
                    // Each element is cast to GeoPoint, so PL must hold items of that type or a
                    // derived one.
                    GeoPoint point = (GeoPoint)polyline.PL[i];
                    newx = point.X;
                    newy = point.Y;
                    this.CalculateCoord(ref newx, ref newy);

                    int firstindex = outer.Polyline.Add(new BulgeVertex(new Point2d(newx, newy), 0));
                }
                hatchInModelSpace.AppendLoop(outer);
                hatchInModelSpace.Dispose();
            }

        }
        /// <summary>
        /// Same as the 3D overload, for a 2D polyline: straight vertices, coordinates through the
        /// stack, two or more segments required.
        /// </summary>
        public void AddGeometryFilledHatch(GeoObjectPolyline polyline, Color color)
        {
            if (polyline.GetSegCount() > 1)
            {
                Hatch hatchInModelSpace = new Hatch();
                this.addToModelSpace(hatchInModelSpace);
                hatchInModelSpace.Associative = false;

                hatchInModelSpace.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");
                hatchInModelSpace.HatchStyle = HatchStyle.Normal;
                this.SetEntityColor(hatchInModelSpace, color);

                //Define HatchObjectLoop

                HatchLoop outer = new HatchLoop(HatchLoopTypes.External | HatchLoopTypes.Polyline);
                double newx;
                double newy;
                for (int i = 0; i < polyline.PL.Count; i++)
                {
                    GeoPoint point = (GeoPoint)polyline.PL[i];
                    newx = point.X;
                    newy = point.Y;
                    this.CalculateCoord(ref newx, ref newy);

                    outer.Polyline.Add(new BulgeVertex(new Point2d(newx, newy), 0));
                }
                hatchInModelSpace.AppendLoop(outer);
                hatchInModelSpace.Dispose();
            }

        }
        #endregion

        #region Transformation Functions
        /// <summary>
        /// Koordinaten transformieren
        /// </summary>
        /// <param name="xcorig"></param>
        /// <param name="ycorig"></param>
        public void CalculateCoord(ref double xcorig, ref double ycorig)
        {
            // The stack maps a point from the current local system out to drawing coordinates.
            // AddDislayListObject pushes and pops systems from displayListCoordSys entries, so the
            // result depends on where in the display list the call happens.
            this.CoordsysStack.TransformOut(ref xcorig, ref ycorig);
        }

        public void AddCadLayer(CAD_ObjectLayer cadlayer)
        {
            // The layer is named after the CAD layer's file name, and addLayer turns spaces and
            // punctuation into underscores, so "site plan.dxf" becomes "site_plan_dxf".
            this._currentLayerID = addLayer(cadlayer.FileName, StandardExportColor, "CONTINUOUS");

            foreach (CAD_Data_Base cadobj in cadlayer.CADObjectList)
            {
                AddCadObject(cadobj);
            }
        }
        #endregion
        public void AddObject(object obj)
        {
            // Only 3D polylines are exported; any other object is ignored.
            if (obj is GeoObjectPolyline3D geoPolyline)
            {
                AddObjectPolyline3D(geoPolyline);
            }
        }
        public void AddObjectPolyline3D(GeoObjectPolyline3D polyline)
        {
            // Uses StandardExportColor as it is at the time of the call.
            this.AddObjectPolyline3D(polyline, StandardExportColor);
        }
        public void AddObjectPolyline3D(GeoObjectPolyline3D polyline,Color color)
        {
            Polyline3d line = new Polyline3d();
            foreach (GeoPoint3D point in polyline.PL)
            {
                line.AppendVertex(new PolylineVertex3d(new Point3d(point.X, point.Y, point.Z)));
            }
            addToModelSpace(line,color, ObjectId.Null);

        }
        public void AddCadObject(CAD_Data_Base cadobj)
        {
            // Dispatches by CAD type; other CAD object types are skipped.
            if (cadobj is CAD_Line cadline)
            {
                AddCadLine(cadline);
            }
            else if (cadobj is CAD_Polyline polyline)
            {
                AddCadPolyline(polyline);
            }
            else if (cadobj is CAD_ConnectedCurve connectedCurve)
            {
                AddCadConnectedCurve(connectedCurve);
            }
        }
        /// <summary>
        /// Bestimmtes CAD-Objekt
        /// </summary>
        /// <param name="cadline"></param>
        public void AddCadLine(CAD_Line cadline)
        {
            // CAD vertices are written with Z and without the coordinate stack, in the object's
            // border colour.
            Line line = new Line();
            line.StartPoint = new Point3d(cadline.StartVertex.X, cadline.StartVertex.Y, cadline.StartVertex.Z);
            line.EndPoint = new Point3d(cadline.EndVertex.X, cadline.EndVertex.Y, cadline.EndVertex.Z);
            this.addToModelSpace(line, cadline.GetBorderColor(), ObjectId.Null);
        }
        public void AddCadPolyline(CAD_Polyline cadcurve)
        {

            // Only X and Y of each vertex are used and Z is dropped. Outlines with a length of
            // 0.001 or less are skipped, and any exception is swallowed.
            Polyline polyline = new Polyline();
            foreach (CAD_Vertex_3D vertex in cadcurve.Vertices)
            {

                Point2d newvertex = new Point2d(vertex.X, vertex.Y);
                polyline.AddVertexAt(polyline.NumberOfVertices, newvertex, 0, -1, -1);
            }
            try
            {
                if (polyline.Length > 0.001)
                {
                    this.addToModelSpace(polyline, cadcurve.GetBorderColor(), ObjectId.Null);
                }
            }
            catch
            {

            }
        }
        public void AddCadConnectedCurve(CAD_ConnectedCurve cadcurve)
        {
            // Each child's BorderColor is overwritten with the parent's before export, so the
            // children keep that colour afterwards. Nested connected curves recurse through
            // AddCadObject.
            foreach (CAD_Data_Base obj in cadcurve.CurveList)
            {
                obj.BorderColor = cadcurve.BorderColor;
                AddCadObject(obj);
            }
        }
        /// <summary>
        /// Attribut aktiver Module: Man übergibt den modulstack, und wenn der Stack geschlossen wird werden die Module empfangen.
        /// </summary>
        /// <param name="displaylist"></param>
        /// <param name="layername"></param>
        /// <param name="usevisibilitycheck"></param>
        public void AddModuleDisplayList(localDisplayList displaylist,  string layername, bool usevisibilitycheck)
        {
            // With usestandardlayer true, the whole layer resolution in AddDislayListObject is
            // skipped, so every entry lands on the given layer and export modules are not asked.
            AddDisplayList(displaylist, layername, false, true, usevisibilitycheck);
        }

        /// <summary>
        /// Methode zwecks Standard
        /// </summary>
        /// <param name="displaylist"></param>
        /// <param name="layername"></param>
        /// <param name="usevisibilitycheck"></param>
        public void AddDisplayList(localDisplayList displaylist, string layername, bool usevisibilitycheck = true)
        {
            // Passes checkExportTool true and usestandardlayer false, so modules, object
            // interfaces and drawing layers may move entries to other layers.
            this._currentLayerID = addLayer(layername, StandardExportColor, "CONTINUOUS");
            foreach (displayListVisibleObjectBase vis in displaylist.listOfObjects)
            {
                this.AddDislayListObject(vis, true, false, usevisibilitycheck);
            }

        }
        private void AddDisplayList(localDisplayList geomlist, string layername, bool checkExportTool, bool usestandardlayer, bool usevisibilitycheck)
        {
            // The given layer becomes the base that AddDislayListObject restores after each
            // top-level entry.
            this._currentLayerID = addLayer(layername, StandardExportColor, "CONTINUOUS");
            foreach (displayListVisibleObjectBase vis in geomlist.listOfObjects)
            {
                this.AddDislayListObject(vis, checkExportTool, usestandardlayer, usevisibilitycheck);
            }
        }
        public void AddObjectList(List<(string layername, object obj)> objectlist, string layername,Color layerCol)
        {
            // The layer is created with the current StandardExportColor. layerCol then becomes the
            // new static default for later layers and for CheckCurrentColor.
            this._currentLayerID = addLayer(layername, StandardExportColor, "CONTINUOUS");
            StandardExportColor = layerCol;
            foreach (var geomobj in objectlist)
            {
                    this.AddObject(geomobj.obj);               
            }
        }
        
        
        public void AddDislayListObject(displayListVisibleObjectBase displayObject)
        {
            // Defaults: modules are asked, drawing layers are resolved and the full visibility
            // check applies.
            this.AddDislayListObject(displayObject, true, false, true);
        }
        /// <summary>
        /// Exports one display list entry and, for lists and groups, its children. It first filters
        /// by visibility. For entries tied to a program object it then resolves the layer: a module
        /// may take the object over or name a layer; failing that, the object's CURRENT interface
        /// may name one; failing that, the connected drawing layers decide. The entry is then
        /// either applied as state or written as entities.
        /// </summary>
        public void AddDislayListObject(displayListVisibleObjectBase displayObject, bool checkExportTool, bool usestandardlayer, bool usevisibilitycheck, bool performlayercheck=true)
        {
            
            bool performObject = true;
            bool useStd = true;
            ObjectId oldlayerId = this._currentLayerID;

            // With the visibility check, both GetIsVisible and GetIsVisibleAndDrawn must hold;
            // without it, only GetIsVisibleByLayer counts.
            if (usevisibilitycheck)
            {
                if (!displayObject.GetIsVisible() || !displayObject.GetIsVisibleAndDrawn())
                {
                    return;
                }
            }
            else
            {
                if (!displayObject.GetIsVisibleByLayer())
                {
                    return;
                }
            }
            if (displayObject is displayListConnectedVisibleObject obj)
            {
                
                if (obj.ConnectedObject != null)
                {
                    // Objects with the NOEXPORT marker interface, or whose CHECKEXPORT
                    // implementation declines, are dropped before any layer work.
                    if (obj.ConnectedObject is solsaBex.garvotor_interface_dwgdxf_NOEXPORT)
                    {
                        return;
                    }
                    if (obj.ConnectedObject is solsaBex.isl_interface_dwgdxf_CHECKEXPORT)
                    {
                        solsaBex.isl_interface_dwgdxf_CHECKEXPORT newobj = obj.ConnectedObject as solsaBex.isl_interface_dwgdxf_CHECKEXPORT;
                        if (!newobj.IF_DwgDxf_CheckPerformExport()) return;
                    }
                }
                // performlayercheck is false for children of a group whose layer was already
                // chosen, so those children inherit that layer.
                if (performlayercheck)
                {
                    if (usestandardlayer == false)
                    {
                        if (checkExportTool)
                        {
                            if (obj.ConnectedObject != null)
                            {
                                // Modules are asked in order. A module that returns true has
                                // written the object itself, and the object is then skipped here.
                                // A module that returns false but sets UserDefinedLayer picks the
                                // layer; later modules can still override it, and the last such
                                // choice wins.
                                foreach (ToolExportModule module in this._exportModuleHandlerList)
                                {
                                    module.UserDefinedLayer = string.Empty;
                                    if (module.ExportByModule(this, obj))
                                    {
                                        performObject = false;
                                        useStd = false;
                                        break;
                                    }
                                    else if (module.UserDefinedLayer.Length > 0)
                                    {
                                        this._currentLayerID = addLayer(module.UserDefinedLayer, StandardExportColor, "CONTINUOUS");
                                        useStd = false;

                                    }
                                }
                            }
                        }
                        // Checked only when no module chose a layer. A non-empty name from the
                        // object switches the layer, and a layer created here is magenta.
                        if (performlayercheck & useStd && obj.ConnectedObject is solsaBex.garvotor_interface_dwgdxf_CURRENT exportable)
                        {
                            string newlayername = exportable.IF_DwgDxf_GetObjectLayerName();
                            if (newlayername.Length > 0)
                            {
                                this._currentLayerID = addLayer(newlayername, Color.Magenta, "CONTINUOUS");
                                useStd = false;
                            }
                        }


                        // Last fallback: the object's connected drawing layers. With several, the
                        // first one flagged for DWG export wins, otherwise the first in the
                        // dictionary's order. For layers Road and Kerb where only Kerb is flagged,
                        // Kerb is used.
                        if (performlayercheck & useStd)
                        {
                            List<DrawingLayer> layerlist = obj.connectedLayers.Values.ToList<DrawingLayer>();
                            if (layerlist.Count > 0)
                            {
                                DrawingLayer layer = null;
                                if (layerlist.Count > 1)
                                {
                                    foreach (DrawingLayer aktlayer in layerlist)
                                    {
                                        if (aktlayer.IsDWGEXPORT_Layer)
                                        {
                                            layer = aktlayer;
                                            break;
                                        }
                                    }
                                    if (layer == null)
                                    {
                                        layer = layerlist[0];
                                    }
                                }
                                else
                                {
                                    layer = layerlist[0];
                                }

                            
                                // An invisible chosen layer suppresses the entry entirely. A
                                // visible one maps to its DWGEXPORT_LayerName, or to its own name
                                // when that is empty.
                                if (layer.IsVisible)
                                {
                              
                                    string layername = "";
                                    if (layer.DWGEXPORT_LayerName.Length == 0)
                                    {
                                        layername = layer.Name;
                                    }
                                    else
                                    {
                                        layername = layer.DWGEXPORT_LayerName;
                                    }

                                    this._currentLayerID = addLayer(layername, StandardExportColor, "CONTINUOUS");
                                }
                                else
                                {
                                    performObject = false;
                                }
                                useStd = false;
                            }
                        }
                    }
                }
            }

            // The layer that is current before this object is saved at the start of the method
            // and restored at the end. A layer picked by an export module, the object itself or a drawing
            // layer therefore applies only to this object and its children.
            if (performObject)
            {
                // The state entries below change fields that outlive this call, unlike the layer.
                // They stay in force for every following entry until replaced.
                if (displayObject is displayListLineStyle displayListLineStyle)
                {
                    currentLineStyle = displayListLineStyle;
                }
                else if (displayObject is displayListLineTypeScale displayListTypeScale)
                {
                    currentLineTypeScale = displayListTypeScale;
                }
                else if (displayObject is displayListLineWidth listLineWidth)
                {
                    currentLineWidth = listLineWidth;
                }
                else if (displayObject is displayListCoordSys display)
                {
                    // An entry with a null CoordSys pops the stack and any other pushes, so pushes
                    // and pops must pair up for later coordinates to map through the intended
                    // system.
                    if (display.CoordSys == null)
                    {
                        this.CoordsysStack.Remove();
                    }
                    else
                    {
                        this.CoordsysStack.Add(display.CoordSys);
                    }
                }
                else if (displayObject is displayObjectList displayObjectList)
                {
                    // Nested lists start layer resolution afresh for every child.
                    foreach (displayListVisibleObjectBase vis in displayObjectList.DisplayList.listOfObjects)
                    {
                        this.AddDislayListObject(vis, checkExportTool, usestandardlayer, usevisibilitycheck);
                    }
                }
                else if (displayObject is displayObjectGroup displayObjectGroup)
                {
                    foreach (displayListVisibleObjectBase vis in displayObjectGroup.listOfObjects)
                    {
                        // Group children receive useStd as performlayercheck. If this group
                        // already resolved its layer, the children skip their own lookup and stay
                        // on it; otherwise each child resolves its own.
                        this.AddDislayListObject(vis, checkExportTool, usestandardlayer, usevisibilitycheck, useStd);
                    }
                }
                else if (displayObject is displayObjectLine3D displayObjectLine3D)
                {
                    AddDisplayListLine(displayObjectLine3D);
                }
                else if (displayObject is displayObjectArc2D displayObjectArc2D)
                {
                    AddDisplayListArc(displayObjectArc2D);
                }
                else if (displayObject is displayObjectCircle2D displayObjectCircle2D)
                {
                    AddDisplayListCircle(displayObjectCircle2D);
                }
                else if (displayObject is displayObjectPolyline2D displayObjectPolyline2D)
                {
                    AddDisplayListPolyline(displayObjectPolyline2D);
                }
                else if (displayObject is displayObjectConnectedCurve2D displayObjectConnectedCurve2D)
                {
                    AddDisplayListConnectedCurve(displayObjectConnectedCurve2D);
                }
                else if (displayObject is displayObjectPoint3D displayObjectPoint3D)
                {
                    AddDisplayListPoint3D(displayObjectPoint3D);
                }
                else if (displayObject is displayListPenBrush displayListPenBrush)
                {
                    // Only a non-null pen or brush replaces the matching colour, but the pen
                    // definition is always replaced, so an entry with only a brush stops end caps.
                    if (displayListPenBrush.garvotorPen != null)
                    {
                        this._currentBorderColor = displayListPenBrush.garvotorPen.Color;
                    }
                    if (displayListPenBrush.garvotorBrush != null)
                    {
                        this._currentFillColor = displayListPenBrush.garvotorBrush.Color;
                    }
                    this._currentPenDefinition = displayListPenBrush.garvotorPen;
                    // A white border is replaced with the standard export colour.
                    this.CheckCurrentColor();
                }
                else if (displayObject is displayListBorderFillModes displayListBorderFillModes)
                {
                    this._currentFillMode = displayListBorderFillModes.FillMode;
                }
                else if (displayObject is displayObjectText2D displayObjectText2D)
                {
                    AddDisplayListText(displayObjectText2D);
                }
                else if (displayObject is displayObjectTextOnLine2D displayObjectTextOnLine2D)
                {
                    AddDisplayListTextOnLine(displayObjectTextOnLine2D);
                }
                else if (displayObject is displayObjectTriangle3D displayObjectTriangle3D)
                {
                    // Triangles become faces with raw 3D coordinates on the current layer.
                    AddDisplayListTriangle(displayObjectTriangle3D, false, Color.Red);
                }
                else if (displayObject is displayObjectColoredTriangle3D displayObjectColoredTriangle3D)
                {
                    // Coloured triangles are written the same way as plain ones.
                    AddDisplayListColoredTriangle(displayObjectColoredTriangle3D);
                }
                else if (displayObject is displayListExportLayerInfo)
                {
                }
                else if (displayObject is displayListColorDef displDef)
                {
                    // A colour definition sets both colours directly and clears the pen, so end
                    // caps stop until the next pen entry.
                    this._currentBorderColor = displDef.BorderColor;
                    this._currentFillColor = displDef.FillColor;
                    this._currentPenDefinition = null;
                    this.CheckCurrentColor();
                }
                else if (displayObject is displayObjectTriangleCalculation3D displayObjectTriangleCalculation3D)
                {
                    AddDisplayListTriangleCalculation3D(checkExportTool, usestandardlayer, displayObjectTriangleCalculation3D);
                }
                else if (displayObject is displayListMode3D displayListMode)
                {
                    currentMode3D = displayListMode.CurrentMode;
                }
                else
                {
                    // An entry not matched above is exported only if it is a triangle container;
                    // other types produce nothing.
                    displayObjectTriangleContainer3D cont = displayObject as displayObjectTriangleContainer3D;
                    if (cont!=null)
                    {
                        // In RENDER3D mode the container produces nothing.
                        if (currentMode3D != displayListMode3D.ModeDef.RENDER3D)
                        {
                            bool nameonoff = false;
                            float size = 0.4f;

                            int cnt = 0;

                            // DGM options can turn on triangle labels, set their text size and
                            // switch the fill colour, used by the label text, to black. An
                            // exception while reading them is ignored and leaves whatever was set
                            // before it.
                            if (cont.UseDGMOption)
                            {
                                try
                                {
                                    if (cont.dgmOptionTriangleName == true)
                                    {
                                        nameonoff = true;
                                    }
                                    size = (float)cont.dgmOptionTriangleTextSize;
                                    this._currentFillColor = Color.Black;
                                }
                                catch
                                {

                                }
                            }


                            foreach (TriangleGroup group in cont.Container.Groups.Groups)
                            {
                                foreach (valtenia.VectorGeometry.Triangle tri in group.Triangles)
                                {
                                    // The counter advances for every triangle, used or not, and
                                    // across groups, so a label gives the position in the whole
                                    // container: the fifth triangle is "T-5" even when the first
                                    // four are unused.
                                    cnt++;
                                    if (tri.IsCurrentlyUsedTriangle)
                                    {
                                        this.AddDisplayListTriangle(tri, true, tri.Color);
                                        if (nameonoff)
                                        {
                                            double textanglez = 0;
                                            // Label text is placed at the triangle centre without
                                            // the coordinate stack, in the fill colour, because no
                                            // style is given.
                                            this.AddText("T-" + cnt.ToString(), size, null, tri.Center.X, tri.Center.Y, textanglez);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            this._currentLayerID = oldlayerId;
        }
        /// <summary>
        /// Lets each used neighbour triangle fill a temporary display list and labels it as the
        /// container branch does. The list is then exported: triangle entries become faces, and
        /// everything else goes back through AddDislayListObject with the full visibility check.
        /// </summary>
        private void AddDisplayListTriangleCalculation3D(bool checkExportTool, bool usestandardlayer, displayObjectTriangleCalculation3D triangleCalculation3D)
        {
            localDisplayList list = new localDisplayListImplementation();

            bool nameonoff = false;
            // Defaults without DGM options: no labels and a text size of 0.4.
            float size = 0.4f;
            int cnt = 0;
            if (triangleCalculation3D.UseDGMOption)
            {
                try
                {
                    if (triangleCalculation3D.dgmOptionTriangleName == true)
                    {
                        nameonoff = true;
                    }
                    size = (float)triangleCalculation3D.dgmOptionTriangleTextSize;
                    this._currentFillColor = Color.Black;
                }
                catch
                {

                }
            }
            foreach (zalroRia.TriangulationNeighbourTool.NeighbourTriangle tri in triangleCalculation3D.Calculation.NeighbourTriangleList)
            {
                cnt++;
                if (tri.IsCurrentlyUsedTriangle)
                {
                    // drawObject fills the temporary list, not the drawing; the list is exported
                    // after the loop.
                    tri.drawObject(list);
                    if (nameonoff)
                    {
                        double textanglez = 0;
                        this.AddText("T-" + cnt.ToString(), size, null, tri.Original.Center.X, tri.Original.Center.Y, textanglez);
                    }
                }
            }
            foreach (displayListVisibleObjectBase vobj in list.listOfObjects)
            {
                if (vobj is displayObjectTriangle3D triobj)
                {
                    this.AddDisplayListTriangle(triobj, true, triobj.col);
                }
                else
                {
                    this.AddDislayListObject(vobj, checkExportTool, usestandardlayer, true);
                }
            }
        }
        /// <summary>
        /// Runs after every pen or colour change. Only a border equal to Color.White is replaced;
        /// the fill colour is left alone.
        /// </summary>
        private void CheckCurrentColor()
        {
            if (this._currentBorderColor == Color.White)
            {
                this._currentBorderColor = ToolExport.StandardExportColor;
            }
        }
        public void AddDisplayListLine(displayObjectLine3D geomline)
        {
            // Both vertices go through the stack and Z is flattened to 0. The transformed start is
            // kept for the end cap.
            Line line = new Line();
            double newx = geomline.Vertex1.X;
            double newy = geomline.Vertex1.Y;
            this.CalculateCoord(ref newx, ref newy);
            line.StartPoint = new Point3d(newx, newy, 0);
            double capx = newx;
            double capy = newy;
            newx = geomline.Vertex2.X;
            newy = geomline.Vertex2.Y;
            this.CalculateCoord(ref newx, ref newy);
            line.EndPoint = new Point3d(newx, newy, 0);
            this.addToModelSpace(line, this._currentBorderColor, ObjectId.Null);
            // END CAP
            if (this._currentPenDefinition != null)
            {
                // A cap is drawn only when the current pen defines a custom cap.
                if (this._currentPenDefinition.CustomPenCap != null)
                {
                    this.AddEndCapOnLine(this._currentPenDefinition.CustomPenCap, capx, capy, newx, newy);
                }
            }
        }
        /// <summary>
        /// Builds a local coordinate system from the two line points, scales each segment of the
        /// cap's stroke path by 0.02, maps it out of the local system and chains the segments into
        /// one closed 3D polyline in the border colour. A path point (10, 5) becomes (0.2, 0.1)
        /// before the mapping. Every curve in the path must be a GeoLine, because the foreach casts
        /// to it.
        /// </summary>
        public void AddEndCapOnLine(garvotor_customPenCap endcap, double pax, double pay, double pex, double pey)
        {

            // These two points first define the local system and are then reused to hold each
            // transformed segment.
            GeoPoint endPoint = new GeoPoint(pax, pay);
            GeoPoint endEndPoint = new GeoPoint(pex, pey);
            CoordinateSystem3D newcoordSys3D = new CoordinateSystem3D();
            bool result = newcoordSys3D.CreateByOriginAndLineDirectionY(endEndPoint, endPoint, endEndPoint);

            double cap_widthheight = 0.02;

            GeoObjectPolyline3D endPolyline = new GeoObjectPolyline3D();
            foreach (GeoLine line in endcap.StrokePath.PathCurve.CurveList)
            {
                endPoint.set(line.GetStartpoint());
                endEndPoint.set(line.GetEndpoint());

                endPoint.X *= cap_widthheight;
                endPoint.Y *= cap_widthheight;
                endEndPoint.X *= cap_widthheight;
                endEndPoint.Y *= cap_widthheight;

                newcoordSys3D.TransformOut(endPoint);
                newcoordSys3D.TransformOut(endEndPoint);

                // Only the first segment adds its start point; later segments add just their end,
                // so the chain takes each segment as starting where the previous one ended.
                if (endPolyline.GetSegCount() == 0)
                {
                    GeoPoint3D firstpoint = endPolyline.AddPoint(endPoint.X, endPoint.Y, endPoint.Z);
                }
                GeoPoint3D endpoint = endPolyline.AddPoint(endEndPoint.X, endEndPoint.Y, endEndPoint.Z);
            }
            bool closeresult = endPolyline.Close();
            // The points are already in drawing coordinates, and AddObjectPolyline3D applies no
            // further transform.
            this.AddObjectPolyline3D(endPolyline, this._currentBorderColor);
        }
        /// <summary>
        /// Rebuilds the arc in drawing coordinates from the transformed start and end points and
        /// the original signed radius, so a rotated local system turns the arc with it. The centre
        /// is transformed separately. Results with zero radius or zero length are discarded.
        /// </summary>
        public void AddDisplayListArc(displayObjectArc2D geomarc)
        {
            if (Math.Abs(geomarc.Arc.RADIUS) > 0.0001)
            {
                double newx = geomarc.Arc.CP.X;
                double newy = geomarc.Arc.CP.Y;
                this.CalculateCoord(ref newx, ref newy);

                double newxSP = geomarc.Arc.SP.X;
                double newySP = geomarc.Arc.SP.Y;
                this.CalculateCoord(ref newxSP, ref newySP);

                double newxEP = geomarc.Arc.EP.X;
                double newyEP = geomarc.Arc.EP.Y;
                this.CalculateCoord(ref newxEP, ref newyEP);

                GeoArc newgeoArc = new GeoArc();

                bool acresult = newgeoArc.Create(newxSP, newySP, newxEP, newyEP, geomarc.Arc.RADIUS);

                double angleend;
                double anglestart;
                // As in AddGeometryArc, GetAngles returns the end angle first.
                bool result = newgeoArc.GetAngles(out angleend, out anglestart);

                Arc arc = new Arc();
                arc.StartAngle = anglestart;
                arc.EndAngle = angleend;
                arc.Center = new Point3d(newx, newy, 0);
                arc.Radius = Math.Abs(newgeoArc.RADIUS);
                if (arc.Radius > 0)
                {
                    if (arc.Length > 0)
                    {
                        addToModelSpace(arc, this._currentBorderColor, ObjectId.Null);
                    }
                    else
                    {
                        arc.Dispose();
                        arc = null;
                    }
                }
                else
                {
                    arc.Dispose();
                    arc = null;
                }
            }
        }

        public void AddDisplayListCircle(displayObjectCircle2D geomcircle)
        {
            // A radius of 0.0001 or less in absolute value is skipped. The centre goes through the
            // stack, while the radius is written unscaled.
            if (Math.Abs(geomcircle.Radius)>0.0001)
            {
                Circle circle = new Circle();

                double newx = geomcircle.Center.X;
                double newy = geomcircle.Center.Y;
                this.CalculateCoord(ref newx, ref newy);

                circle.Center = new Point3d(newx, newy, 0);
                circle.Radius = Math.Abs(geomcircle.Radius);

                addToModelSpace(circle, this._currentBorderColor, ObjectId.Null);
            }
        }
        public void AddDisplayListPoint3D(displayObjectPoint3D geompoint)
        {
            // Written in raw 3D coordinates in the border colour, without the stack.
            DBPoint line = new DBPoint();
            line.Position = new Point3d(geompoint.Vertex.X, geompoint.Vertex.Y, geompoint.Vertex.Z);
            this.addToModelSpace(line, this._currentBorderColor, ObjectId.Null);
        }

        /// <summary>
        /// Writes text along a segment. The height comes from the style's font size when there is a
        /// style, else from the entry size, divided by TEXTSIZE_DIVISOR. The angle comes from the
        /// transformed segment. MatrixPoint 1 to 9 picks an anchor on a 3x3 grid; otherwise the
        /// text is centred on the segment and turned further by its own Rotation in degrees.
        /// </summary>
        public void AddDisplayListTextOnLine(displayObjectTextOnLine2D textOnLine)
        {
            if (textOnLine.TextString.Length > 0)
            {
                // Empty strings and sizes up to 1e-7 produce nothing; this check uses the entry
                // size even when a style overrides it.
                if (textOnLine.Size > 0.0000001)
                {
                    MText dbText = new MText();

                    double textsize = textOnLine.Size / TEXTSIZE_DIVISOR;
                    if (textOnLine.TextStyle != null)
                    {
                        textsize = textOnLine.TextStyle.textFont.Size / TEXTSIZE_DIVISOR;

                    }

                    if (textOnLine.TextStyle == null)
                    {
                        // Text without a style takes the fill colour, not the border colour. The
                        // entity is appended but left open so the properties below are set on it,
                        // and Dispose at the end closes it.
                        this.addToModelSpaceOpen(dbText, this._currentFillColor, ObjectId.Null);
                    }
                    else
                    {
                        this.addToModelSpaceOpen(dbText, textOnLine.TextStyle.textStyleColor, ObjectId.Null);
                    }

                    dbText.Normal = new Vector3d(0.0, 0.0, 1.0);

                    dbText.TextHeight = textsize;
                    dbText.Contents = textOnLine.TextString;
                    dbText.TextStyleId = _currentTextStyleID;
                    // Provisional location at the untransformed first vertex; both branches below
                    // replace it.
                    dbText.Location = new Point3d(textOnLine.Vertex1.X, textOnLine.Vertex1.Y, 0);

                    double newx = textOnLine.Vertex1.X;
                    double newy = textOnLine.Vertex1.Y;
                    this.CalculateCoord(ref newx, ref newy);
                    GeoPoint StartPoint = new GeoPoint(newx, newy);

                    newx = textOnLine.Vertex2.X;
                    newy = textOnLine.Vertex2.Y;
                    this.CalculateCoord(ref newx, ref newy);
                    GeoPoint EndPoint = new GeoPoint(newx, newy);

                    double textanglez = 0;
                    // With CheckDirection, a segment whose start lies right of its end is
                    // reversed, so (10, 0) to (0, 0) becomes (0, 0) to (10, 0) and the text runs
                    // from the left end.
                    if (textOnLine.CheckDirection)
                    {
                        if (StartPoint.X > EndPoint.X)
                        {
                            StartPoint.Swap(EndPoint);
                        }
                    }
                    textanglez = GeoTool.Get().PointDirection(StartPoint, EndPoint);

                    if (textOnLine.MatrixPoint > 0)
                    {
                        // ActualWidth and ActualHeight are read after the contents and height are
                        // set, so they measure this text.
                        double textwidth = dbText.ActualWidth;
                        double textheight = dbText.ActualHeight;
                        // Das muss alles von Hand gemacht werden. Ich habe ja nur eine Endposition und keinen Ankerpunkt
                        double x = 0;
                        double y = 0;
                        // Anchors 1, 4 and 7 put the text at the segment start, 2, 5 and 8 centre
                        // it, and 3, 6 and 9 end it at the segment end. For length 10, width 4 and
                        // MatrixPoint 5, x is 3 and y is minus half the height. Values above 9
                        // keep x = y = 0.
                        switch (textOnLine.MatrixPoint)
                        {
                            case 1:
                                // unterste Reihe
                                x = 0;
                                y = -textheight;
                                break;
                            case 2:
                                // unterste Reihe
                                x = GeoTool.Get().CoordDistance2D(textOnLine.Vertex1.X, textOnLine.Vertex1.Y, textOnLine.Vertex2.X, textOnLine.Vertex2.Y) / 2.0 - textwidth / 2;
                                y = -textheight;
                                break;
                            case 3:
                                // unterste Reihe
                                x = GeoTool.Get().CoordDistance2D(textOnLine.Vertex1.X, textOnLine.Vertex1.Y, textOnLine.Vertex2.X, textOnLine.Vertex2.Y) - textwidth;
                                y = -textheight;
                                break;
                            case 4:
                                // mittlere Reihe
                                x = 0;
                                y = -textheight / 2.0;
                                break;
                            case 5:
                                // mittlere Reihe
                                x = GeoTool.Get().CoordDistance2D(textOnLine.Vertex1.X, textOnLine.Vertex1.Y, textOnLine.Vertex2.X, textOnLine.Vertex2.Y) / 2.0 - textwidth / 2;
                                y = -textheight / 2.0;
                                break;
                            case 6:
                                // mittlere Reihe
                                x = GeoTool.Get().CoordDistance2D(textOnLine.Vertex1.X, textOnLine.Vertex1.Y, textOnLine.Vertex2.X, textOnLine.Vertex2.Y) - textwidth;
                                y = -textheight / 2.0;
                                break;

                            case 7:
                                // oberste Reihe
                                x = 0;
                                y = 0;
                                break;
                            case 8:
                                // oberste Reihe
                                x = GeoTool.Get().CoordDistance2D(textOnLine.Vertex1.X, textOnLine.Vertex1.Y, textOnLine.Vertex2.X, textOnLine.Vertex2.Y) / 2.0 - textwidth / 2;
                                y = 0;
                                break;
                            case 9:
                                // oberste Reihe
                                x = GeoTool.Get().CoordDistance2D(textOnLine.Vertex1.X, textOnLine.Vertex1.Y, textOnLine.Vertex2.X, textOnLine.Vertex2.Y) - textwidth;
                                y = 0;
                                break;
                        }
                        // noch einzel die Winkel neu rechnen
                        double lineangle = GeoTool.Get().PointDirection(StartPoint, EndPoint);

                        // x moves the start along the segment angle; y moves it along the segment
                        // angle minus a quarter turn.
                        double addxangle = lineangle - System.Math.PI / 2.0;
                        bool result1 = GeoTool.Get().CalculatePointVector(StartPoint, x, lineangle, ref StartPoint);
                        bool result2 = GeoTool.Get().CalculatePointVector(StartPoint, y, addxangle, ref StartPoint);
                        dbText.Location = new Point3d(StartPoint.X, StartPoint.Y, 0);
                        dbText.Rotation = textanglez;
                    }
                    else
                    {
                        double textwidth = dbText.ActualWidth;
                        // Centring offset: a segment of length 10 and text width 4 give deltaX 3.
                        // LineChangeLength receives it with opposite signs for the two ends, and
                        // the adjusted start becomes the location.
                        double deltaX = GeoTool.Get().CoordDistance2D(textOnLine.Vertex1.X, textOnLine.Vertex1.Y, textOnLine.Vertex2.X, textOnLine.Vertex2.Y) / 2.0 - textwidth / 2;
                        // Ansatz: DeltaX muss nach links verschoben werden und dann im Winkel gedreht:
                        bool result = GeoTool.Get().LineChangeLength(ref StartPoint, ref EndPoint, deltaX * -1, deltaX);

                        dbText.Location = new Point3d(StartPoint.X, StartPoint.Y, 0);
                        // Here the entry's own Rotation, converted from degrees, is added; the
                        // MatrixPoint branch uses only the segment angle.
                        dbText.Rotation = textanglez + textOnLine.Rotation * System.Math.PI / 180;
                    }
                    dbText.Dispose();
                }
            }
        }
        /// <summary>
        /// Only the insertion point goes through the stack; the rotation is passed on unchanged, in
        /// degrees.
        /// </summary>
        public void AddDisplayListText(displayObjectText2D text)
        {
            string textstring = text.TextString;
            double textsize = text.Size;
            GARVOTORStyleText textstyle = text.TextStyle;
            double CPx = text.Vertex.X;
            double CPy = text.Vertex.Y;
            this.CalculateCoord(ref CPx, ref CPy);
            double rotation = text.Rotation;
            AddText(textstring, textsize, textstyle, CPx, CPy, rotation);
        }
        /// <summary>
        /// Shared text writer. The height is the given size, or the style's font size, divided by
        /// TEXTSIZE_DIVISOR, so a size of 2.72 gives a height of 2. The insertion point is shifted
        /// by one fifth of that height along the rotation minus a quarter turn, and the text is
        /// then rotated by rotation, given in degrees.
        /// </summary>
        private void AddText(string textString, double textSize, GARVOTORStyleText textStyle, double insertX, double insertY, double rotation)
        {
            if (textString.Length > 0)
            {
                if (textSize > 0.0000001)
                {
                    MText dbText = new MText();

                    double textsize = textSize / TEXTSIZE_DIVISOR;
                    if (textStyle != null)
                    {
                        textsize = textStyle.textFont.Size / TEXTSIZE_DIVISOR;
                    }
                    if (textStyle == null)
                    {
                        this.addToModelSpaceOpen(dbText, this._currentFillColor, ObjectId.Null);
                    }
                    else
                    {
                        this.addToModelSpaceOpen(dbText, textStyle.textStyleColor, ObjectId.Null);
                    }
                    // The angle argument is in radians: a rotation of 90 degrees gives π/2 - π/2 =
                    // 0, and a rotation of 0 gives -π/2.
                    GeoTool.Get().CalculatePointVectorCoord(insertX, insertY, textsize / 5, (rotation / 180 * System.Math.PI) - System.Math.PI / 2.0, out insertX, out insertY);

                    dbText.Normal = new Vector3d(0.0, 0.0, 1.0);
                    dbText.TextHeight = textsize;
                    dbText.Contents = textString;
                    dbText.TextStyleId = _currentTextStyleID;
                    dbText.Location = new Point3d(insertX, insertY, 0);
                    dbText.Rotation = rotation * System.Math.PI / 180;
                    dbText.Dispose();
                }
            }
        }
        public void AddDisplayListExportLayerInfo(displayListExportLayerInfo info)
        {
            // A later entry for the same object type replaces the earlier one.
            if(ExportLayerInfoDictionary.ContainsKey(info.ObjectType))
            {
                ExportLayerInfoDictionary.Remove(info.ObjectType);
            }
            ExportLayerInfoDictionary.Add(info.ObjectType, info);
        }
        public void SetCurrentLayerByExportLayerInfo(string objecttype)
        {
            displayListExportLayerInfo info = null;
            // Unknown types and inactive entries leave the current layer unchanged. An active
            // entry switches to its layer, which is created in the entry's colour when new.
            if (ExportLayerInfoDictionary.TryGetValue(objecttype,out info))
            {
                if (info.IsActive)
                {
                    this._currentLayerID = addLayer(info.LayerName, info.ObjectColor, "CONTINUOUS");
                }
            }
        }

        /// <summary>
        /// Only triangles flagged as in use become faces, on the current layer and in raw 3D
        /// coordinates; the 3D mode state is not consulted here.
        /// </summary>
        public void AddTriangulationContainer(TriangulationContainer tricon)
        {
            foreach (TriangleGroup group in tricon.Groups.Groups)
            {
                foreach (valtenia.VectorGeometry.Triangle tri in group.Triangles)
                {
                    if (tri.IsCurrentlyUsedTriangle)
                    {
                        this.AddDisplayListTriangle(tri, true, tri.Color);
                    }
                }
            }
        }
        /// <summary>
        /// Written through addToModelSpaceWithoutSettings, so the face gets only the database
        /// defaults and the current layer.
        /// </summary>
        private void AddDisplayListTriangle(valtenia.VectorGeometry.Triangle triangle, bool fillFace, Color fillColor)
        {
            Face face = new Face(new Point3d(triangle.Vertex1.X, triangle.Vertex1.Y, triangle.Vertex1.Z ), new Point3d(triangle.Vertex2.X, triangle.Vertex2.Y, triangle.Vertex2.Z ), new Point3d(triangle.Vertex3.X, triangle.Vertex3.Y, triangle.Vertex3.Z ), true, true, true, true);
            this.addToModelSpaceWithoutSettings(face);
        }
        public void AddDisplayListTriangle(displayObjectTriangle3D displayObject, bool fillFace, Color fillColor)
        {
            Face face = new Face(new Point3d(displayObject.Vertex1.X, displayObject.Vertex1.Y, displayObject.Vertex1.Z ), new Point3d(displayObject.Vertex2.X, displayObject.Vertex2.Y, displayObject.Vertex2.Z ), new Point3d(displayObject.Vertex3.X, displayObject.Vertex3.Y, displayObject.Vertex3.Z ), true, true, true, true);
            this.addToModelSpaceWithoutSettings(face);
        }
        private void AddDisplayListColoredTriangle(displayObjectColoredTriangle3D displayObject)
        {
            Face face = new Face(new Point3d(displayObject.Vertex1.X, displayObject.Vertex1.Y, displayObject.Vertex1.Z ), new Point3d(displayObject.Vertex2.X, displayObject.Vertex2.Y, displayObject.Vertex2.Z ), new Point3d(displayObject.Vertex3.X, displayObject.Vertex3.Y, displayObject.Vertex3.Z ), true, true, true, true);
            this.addToModelSpaceWithoutSettings(face);
        }
        public void AddDisplayListPolyline(displayObjectPolyline2D geompoly)
        {
            // In fill mode the polyline becomes only a solid hatch in the fill colour, with no
            // outline. Otherwise an outline in the border colour with the current line style is
            // written.
            if (this._currentFillMode)
            {
                this.AddGeometryFilledHatch(geompoly.Polyline, this._currentFillColor);
            }
            else
            {
                Polyline polyline = new Polyline();

                foreach (GeoPoint geopoint in geompoly.Polyline.PL)
                {
                    double newx = geopoint.X;
                    double newy = geopoint.Y;
                    this.CalculateCoord(ref newx, ref newy);
                    Point2d newvertex = new Point2d(newx, newy);
                    polyline.AddVertexAt(polyline.NumberOfVertices, newvertex, 0, -1, -1);
                }
                try
                {
                    if (polyline.Length > 0.001)
                    {
                        this.addToModelSpace(polyline, this._currentBorderColor, this.getCurrentLineStyleId());
                    }
                }
                catch
                {
                }
            }
        }
        public void AddDisplayListConnectedCurve(displayObjectConnectedCurve2D geomcurve)
        {
            // Always drawn in the border colour, with a hatch when fill mode is on.
            AddGeometryConnectedCurve(geomcurve.ConnectedCurve, this._currentBorderColor, true, false, false);
        }
        public void SetCurrentLayerID(string name, Color color)
        {
            // These setters switch the layer for everything written afterwards; the colour and
            // linetype take effect only when the layer is created.
            this._currentLayerID = addLayer(name, color, "CONTINUOUS");
        }
        public void SetCurrentLayerID(string name, Color color,string linetype)
        {
            this._currentLayerID = addLayer(name, color, linetype);
        }
        /// <summary>
        /// Also returns the layer ID, which is ObjectId.Null when addLayer failed.
        /// </summary>
        public ObjectId AddCurrentLayer(string name, Color color, string linetype="CONTINUOUS")
        {
            this._currentLayerID = addLayer(name, color, linetype);
            return this._currentLayerID;
        } 
        public void SetCurrentFillMode(bool mode)
        {
            this._currentFillMode = mode;
        }

        public void SetCurrentFillColor(Color col)
        {
            this._currentFillColor = col;
        }
        /// <summary>
        /// Returns the ID of the layer with the cleaned name and creates the layer when it is
        /// missing. Trimming and the regex turn each run of whitespace and punctuation other than
        /// underscore into one underscore, so "Road - edge" becomes "Road_edge". An existing layer
        /// keeps its colour and linetype. Any exception shows a message and returns ObjectId.Null,
        /// which callers store as the current layer.
        /// </summary>
        public ObjectId addLayer(string name, Color color, string linetype)
        {
            ObjectId layerId;
            try
            {
                name = name.Trim();
                name = Regex.Replace(name, @"[\s\p{P}-[_]]+", "_");
                layerId = this._currentDrawingDatabase.LayerTableId;
                using (LayerTable layerTable = (LayerTable)layerId.GetObject(OpenMode.ForWrite))
                {
                    if (layerTable.Has(name))
                    {
                        layerId = layerTable[name];
                    }
                    else
                    {
                        using (LayerTableRecord myLayer = new LayerTableRecord())
                        {
                            myLayer.Name = name;
                            // The colour is stored as an RGB value, not a colour index. The
                            // linetype has to exist by name in the drawing.
                            myLayer.Color = Teigha.Colors.Color.FromColor(color);

                            ObjectId ltId = this._currentDrawingDatabase.LinetypeTableId;
                            using (LinetypeTable pLinetypeTable = (LinetypeTable)ltId.GetObject(OpenMode.ForWrite))
                            {
                                ObjectId pLinetypeId = pLinetypeTable[linetype];
                                myLayer.LinetypeObjectId = pLinetypeId;
                            }

                            layerId = layerTable.Add(myLayer);
                        }
                    }
                }
            }
            catch
            {
            
                DialogResult drs = garvotorMessageBox.ShowMessage("Error on creating Layer: " + name, (IWin32Window)null);
                return ObjectId.Null;
            }
            return layerId;
        }
        public void openModelSpace()
        {
                // Opening only when no record is held lets a caller open model space around a
                // call. Each helper's closeModelSpace still closes it after its own append.
                if(null==(DisposableWrapper)this.modelSpaceRecord)
                {
                    BlockTable blockTable;
                    blockTable = (BlockTable)this._currentDrawingDatabase.BlockTableId.GetObject(OpenMode.ForRead);

                    // Get the Model space block table record from the block table,
                    // and open it for write.
                    ObjectId objId = blockTable[BlockTableRecord.ModelSpace];
                    // Opened for write. The block table is needed only for the lookup and is
                    // disposed at once.
                    this.modelSpaceRecord = (BlockTableRecord)objId.GetObject(OpenMode.ForWrite);
                    blockTable.Dispose();

                }
        }
        public void closeModelSpace()
        {
            // Disposing the record closes it; clearing the field lets the next openModelSpace open
            // it anew.
            if(null!=(DisposableWrapper)this.modelSpaceRecord)
            {
                this.modelSpaceRecord.Dispose();
                this.modelSpaceRecord = null;
            }
        }
        /// <summary>
        /// Unlike addToModelSpace it sets no colour, so the entity colour stays as
        /// SetDatabaseDefaults leaves it.
        /// </summary>
        private void addToModelSpaceByLayer(Entity newentity, ObjectId linetypeid)
        {
                openModelSpace();

                newentity.SetDatabaseDefaults(this._currentDrawingDatabase);
                newentity.SetLayerId(this._currentLayerID, true);
                newentity.LinetypeId = linetypeid;

                newentity.LinetypeScale = 1;

                ObjectId newentityId = this.modelSpaceRecord.AppendEntity(newentity);

                ((DisposableWrapper)newentity).Dispose();
                this.closeModelSpace();
        }
        /// <summary>
        /// Appends without disposing: the caller keeps the entity open, sets its properties and
        /// disposes it.
        /// </summary>
        private void addToModelSpaceByLayerOpen(Entity newentity)
        {
            openModelSpace();

            newentity.SetDatabaseDefaults(this._currentDrawingDatabase);
            newentity.SetLayerId(this._currentLayerID, true);

            ObjectId newentityId = this.modelSpaceRecord.AppendEntity(newentity);

            this.closeModelSpace();
        }
        private void addToModelSpaceWithoutSettings(Entity newentity)
        {
            openModelSpace();

            newentity.SetDatabaseDefaults(this._currentDrawingDatabase);
            newentity.SetLayerId(this._currentLayerID, true);

            ObjectId newentityId = this.modelSpaceRecord.AppendEntity(newentity);

            ((DisposableWrapper)newentity).Dispose();
            this.closeModelSpace();
        }
        /// <summary>
        /// Defaults are applied first so that the layer, colour, linetype and scale set afterwards
        /// override them. After the append the entity is disposed, which closes it, and model space
        /// is closed.
        /// </summary>
        private void addToModelSpace(Entity newentity, Color color, ObjectId linetypeid)
        {
                openModelSpace();

                newentity.SetDatabaseDefaults(this._currentDrawingDatabase);
                newentity.SetLayerId(this._currentLayerID, true);
                this.SetEntityColor(newentity, color);
                newentity.LinetypeId = linetypeid;

                newentity.LinetypeScale = 1;

                ObjectId newentityId = this.modelSpaceRecord.AppendEntity(newentity);

                newentity.Dispose();
                this.closeModelSpace();
        }

        /// <summary>
        /// Pure black and pure white, by RGB regardless of alpha, both map to colour index 7, which
        /// CAD viewers draw black on a light background and white on a dark one. Every other colour
        /// is stored as RGB.
        /// </summary>
        private void SetEntityColor(Entity entity,Color color)
        {
            if (
                (color.R == 255 && color.G == 255 && color.B == 255) ||
                (color.R == 0 && color.G == 0 && color.B == 0)
            )
            {
                entity.ColorIndex = 7;
            }
            else
            {
                entity.Color = Teigha.Colors.Color.FromColor(color);
            }
        }
        /// <summary>
        /// Same settings as addToModelSpace, but the entity stays open for the caller to finish and
        /// dispose.
        /// </summary>
        private void addToModelSpaceOpen(Entity newentity, Color color, ObjectId linetypeid)
        {
            openModelSpace();

            newentity.SetDatabaseDefaults(this._currentDrawingDatabase);
            newentity.SetLayerId(this._currentLayerID, true);
            this.SetEntityColor(newentity, color);
            newentity.LinetypeId = linetypeid;

            newentity.LinetypeScale = 1;

            ObjectId newentityId = this.modelSpaceRecord.AppendEntity(newentity);

            this.closeModelSpace();
        }
        /// <summary>
        /// Appends to a given block definition instead of model space, without opening model space,
        /// and leaves the entity open.
        /// </summary>
        private ObjectId addToBlock(BlockTableRecord block, Entity newentity, ObjectId linetypeid)
        {
            newentity.SetDatabaseDefaults(this._currentDrawingDatabase);
            newentity.SetLayerId(this._currentLayerID, true);
            newentity.LinetypeId = linetypeid;

            newentity.LinetypeScale = 1;

            ObjectId newentityId = block.AppendEntity(newentity);
            return newentityId;
        }
        private ObjectId addToBlock(BlockTableRecord block, Entity newentity,Color color, ObjectId linetypeid)
        {
            newentity.SetDatabaseDefaults(this._currentDrawingDatabase);
            newentity.SetLayerId(this._currentLayerID, true);
            SetEntityColor(newentity, color);

            newentity.LinetypeId = linetypeid;

            newentity.LinetypeScale = 1;

            ObjectId newentityId = block.AppendEntity(newentity);
            return newentityId;
        }
        /// <summary>
        /// Sets only the defaults and the layer and leaves the entity open; the hatch writers use
        /// this so they can configure the hatch after it is in the database.
        /// </summary>
        private void addToModelSpace(Entity newentity)
        {
            openModelSpace();

            newentity.SetDatabaseDefaults(this._currentDrawingDatabase);
            newentity.SetLayerId(this._currentLayerID, true);

            ObjectId newentityId = this.modelSpaceRecord.AppendEntity(newentity);

            this.closeModelSpace();
        }
        /// <summary>
        /// For each non-constant attribute definition in the block, copies its text properties into
        /// a new attribute reference on pBlkRef and moves that reference by the block transform.
        /// </summary>
        private void addBlockReferenceAttributes(BlockReference pBlkRef, BlockTableRecord pBlockDef)
        {
            Matrix3d blkXform = pBlkRef.BlockTransform;

            // Step through all of the entities held by the block definition, looking
            // for attribute definition objects to add to the block reference being imported.

            foreach (ObjectId entityID in pBlockDef)
            {
                using (DBObject pObj = entityID.GetObject(OpenMode.ForRead))
                {
                    if (pObj is AttributeDefinition pAttDef)
                    {
                        // Constant attribute definitions are skipped
                        if (!pAttDef.Constant)
                        {
                            // Add a new attribute reference based on the attribute definition
                            using (AttributeReference pAttRef = new AttributeReference())
                            {
                                pAttRef.SetDatabaseDefaults(this._currentDrawingDatabase);

                                ObjectId attribute = pBlkRef.AttributeCollection.AppendAttribute(pAttRef);

                                pAttRef.SetPropertiesFrom(pAttDef);

                                pAttRef.AlignmentPoint = pAttDef.AlignmentPoint;
                                pAttRef.Height = pAttDef.Height;
                                pAttRef.HorizontalMode = pAttDef.HorizontalMode;
                                pAttRef.Normal = pAttDef.Normal;
                                pAttRef.Oblique = pAttDef.Oblique;
                                pAttRef.Position = pAttDef.Position;
                                pAttRef.Rotation = pAttDef.Rotation;

                                pAttRef.TextString = pAttDef.TextString;
                                pAttRef.TextStyleId = pAttDef.TextStyleId;

                                pAttRef.WidthFactor = pAttDef.WidthFactor;
                                pAttRef.TransformBy(blkXform);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The overload chain fills in defaults step by step: not a shape file, no face name, not
        /// bold, not italic, charset 0 and pitchAndFamily 0.
        /// </summary>
        private ObjectId addTextStyle(Database pDb, string styleName, double textSize, double xScale, double priorSize, double obliquing, string fileName)
        {
            return this.addTextStyle(pDb, styleName, textSize, xScale, priorSize, obliquing, fileName, false);
        }
        private ObjectId addTextStyle(Database pDb, string styleName, double textSize, double xScale, double priorSize, double obliquing, string fileName, bool isShapeFile)
        {
            return this.addTextStyle(pDb, styleName, textSize, xScale, priorSize, obliquing, fileName, isShapeFile, string.Empty);
        }
        private ObjectId addTextStyle(Database pDb, string styleName, double textSize, double xScale, double priorSize, double obliquing, string fileName, bool isShapeFile, string ttFaceName)
        {
            return this.addTextStyle(pDb, styleName, textSize, xScale, priorSize, obliquing, fileName, isShapeFile, ttFaceName, false);
        }
        private ObjectId addTextStyle(Database pDb, string styleName, double textSize, double xScale, double priorSize, double obliquing, string fileName, bool isShapeFile, string ttFaceName, bool bold)
        {
            return this.addTextStyle(pDb, styleName, textSize, xScale, priorSize, obliquing, fileName, isShapeFile, ttFaceName, bold, false);
        }
        private ObjectId addTextStyle(Database pDb, string styleName, double textSize, double xScale, double priorSize, double obliquing, string fileName, bool isShapeFile, string ttFaceName, bool bold, bool italic)
        {
            return this.addTextStyle(pDb, styleName, textSize, xScale, priorSize, obliquing, fileName, isShapeFile, ttFaceName, bold, italic, 0);
        }
        private ObjectId addTextStyle(Database pDb, string styleName, double textSize, double xScale, double priorSize, double obliquing, string fileName, bool isShapeFile, string ttFaceName, bool bold, bool italic, int charset)
        {
            return this.addTextStyle(pDb, styleName, textSize, xScale, priorSize, obliquing, fileName, isShapeFile, ttFaceName, bold, italic, charset, 0);
        }
        /// <summary>
        /// Adds a new style record without checking for an existing name; CreateDatabase calls it
        /// once per new database.
        /// </summary>
        private ObjectId addTextStyle(Database pDb, string styleName, double textSize, double xScale, double priorSize, double obliquing, string fileName, bool isShapeFile, string ttFaceName, bool bold, bool italic, int charset, int pitchAndFamily)
        {
            ObjectId styleId = ObjectId.Null;

            using (TextStyleTable pTable = (TextStyleTable)pDb.TextStyleTableId.GetObject(OpenMode.ForWrite))
            {
                using (TextStyleTableRecord pRecord = new TextStyleTableRecord())
                {
                    pRecord.Name = styleName;
                    pRecord.IsShapeFile = isShapeFile;

                    // The record is added to the table first, and its properties are set
                    // afterwards while it is still open.
                    ObjectId recordId = pTable.Add(pRecord);

                    pRecord.TextSize = textSize;
                    pRecord.XScale = xScale;
                    pRecord.PriorSize = priorSize;
                    pRecord.ObliquingAngle = obliquing;
                    pRecord.FileName = fileName;

                    // Shape files need a fixed prior size, otherwise the shape file flag is lost
                    if (isShapeFile)
                    {
                        pRecord.PriorSize = 22.45;

                    }
                    // A face name attaches a font descriptor; without one, only the font file is
                    // set.
                    if (!string.IsNullOrEmpty(ttFaceName))
                    {
                        pRecord.Font = new Teigha.GraphicsInterface.FontDescriptor(ttFaceName, bold, italic, charset, pitchAndFamily);

                    }

                    styleId = recordId;
                }
            }
            return styleId;
        }

        /// <summary>
        /// Returns Null while no line style is active. Otherwise the dash, space and gap lengths
        /// are 3, 1 and 2 times width times type scale: width 0.5 and scale 2 give 3, 1 and 2, and
        /// the name "DashDot1_2".
        /// </summary>
        private ObjectId getCurrentLineStyleId()
        {
            ObjectId currentLineStyleId = ObjectId.Null;
            if (this.currentLineStyle!=null && this.currentLineStyle.LineStyle!=null)
            {
                double lineTypeScale = 1;
                if (currentLineTypeScale != null) lineTypeScale = currentLineTypeScale.LineTypeScale;

                double lineWidth = 1;
                if (currentLineWidth != null) lineWidth = currentLineWidth.Width;

                float dasLength = (float)(3 * lineWidth * lineTypeScale);
                float spaceLength = (float)(lineWidth * lineTypeScale);
                float dashgap = (float)(2 * lineWidth * lineTypeScale);

                // Commas become dots so that cultures with a comma decimal separator produce the
                // same name: width 0.25 at scale 1 yields "DashDot0.25_0.5". The name holds the
                // space and gap lengths, while the pattern is built from the dash and gap lengths.
                string lineStyleName = ("DashDot" + spaceLength + "_" + dashgap).Replace(',', '.');
                if (this._existingLineTypes.ContainsKey(lineStyleName) == true)
                {
                    currentLineStyleId = this._existingLineTypes[lineStyleName];
                }
                else
                {
                    currentLineStyleId = this.addLineStyle(this._currentDrawingDatabase, lineStyleName, dasLength, dashgap);
                    this._existingLineTypes.Add(lineStyleName, currentLineStyleId);
                }
            }
            return currentLineStyleId;
        }
        /// <summary>
        /// Two-element pattern: a dash of dashlength followed by a space of gapLength, stored as a
        /// negative length the way linetype spaces are. Dash 3 and gap 2 give a pattern length of
        /// 5. The record is disposed in the finally block whether or not Add succeeds.
        /// </summary>
        private ObjectId addLineStyle(Database pDb,string stylename, double dashlength, double gapLength)
        {
            ObjectId styleId = ObjectId.Null;
            using (LinetypeTable pTable = (LinetypeTable)pDb.LinetypeTableId.GetObject(OpenMode.ForWrite))
            {
                LinetypeTableRecord pRecord = new LinetypeTableRecord();
                try
                {
                    pRecord.Name = stylename;
                    pRecord.NumDashes = 2;

                    pRecord.PatternLength = dashlength + gapLength;
                    pRecord.IsScaledToFit = true;

                    pRecord.SetDashLengthAt(0, dashlength);
                    pRecord.SetDashLengthAt(1, -gapLength);

                    styleId = pTable.Add(pRecord);
                }
                finally
                {
                    pRecord.Dispose();
                }
            }
            return styleId;
        }
        /// <summary>
        /// Creates a reference at (xc, yc, zc), appends it to bBTR and then points it at the block
        /// btrId. The reference is returned open, and the caller disposes it.
        /// </summary>
        private BlockReference addInsert(BlockTableRecord bBTR, ObjectId btrId, double xc, double yc, double zc)
        {
            BlockReference bRef = new BlockReference(new Point3d(xc, yc, zc), bBTR.ObjectId);
            Database destDb = bBTR.Database;
            try
            {
                bRef.SetDatabaseDefaults(destDb);
            }
            finally
            {
                if (destDb != null)
                {
                    destDb.Dispose();
                }
            }
            bRef.SetLayerId(this._currentLayerID, true);
            ObjectId oid = bBTR.AppendEntity(bRef);
            bRef.BlockTableRecord = btrId;
            return bRef;

        }
        /// <summary>
        /// Builds a block name from the point name. ASCII letters, digits, underscore and hyphen
        /// are kept and every other character becomes an underscore, so "P 12/a" becomes "P_12_a".
        /// A taken name gets suffixes appended one after another until it is free: "P1" tries
        /// "P1_2", then "P1_2_3". The new record is returned still open, and callers dispose it.
        /// </summary>
        private BlockTableRecord addBlockTableRecordOpen(string blockname)
        {
            StringBuilder builder = new StringBuilder();

            foreach (char c in blockname)
            {
                bool characterIsAllowed = false;

                // first try parsing digits, then letters, and then lastly all other special characters                         
                if (c >= '0' && c <= '9') { characterIsAllowed = true; }
                else if (c >= 'a' && c <= 'z') { characterIsAllowed = true; }
                else if (c >= 'A' && c <= 'Z') { characterIsAllowed = true; }
                else if ((c == '_' || c == '-')) { characterIsAllowed = true; }

                if (!characterIsAllowed)
                {
                    // don't bother replacing repeated underscores
                    builder.Append('_');
                }
                else
                {
                    builder.Append(c);
                }
            }

                string tempName = builder.ToString().Trim();
                // check if blockname exists already
                using (BlockTable myBlockTable = (BlockTable)this._currentDrawingDatabase.BlockTableId.GetObject(OpenMode.ForWrite))
                {
                    if (myBlockTable.Has(tempName))
                    {
                        int j = 2;
                        do
                        {
                            tempName = tempName + "_" + j;
                            j++;
                        }
                        while (myBlockTable.Has(tempName));
                    }
                    BlockTableRecord btrPelt = new BlockTableRecord();
                    btrPelt.Name = tempName;

                    ObjectId btrPeltID = myBlockTable.Add(btrPelt);

                    return btrPelt;
                }
        }

        /// <summary>
        /// Like AddGeoPoint3D, but it always switches to the given layer, created in layercol when
        /// new, and uses the given text height. The code attribute sits at (0.1, -0.3) instead of
        /// (0.1, -0.1).
        /// </summary>
        public void NewAddGeoPoint3D(double px, double py, double pz, string name, string code,double textsize,string layername,Color layercol)
        {
            layername = layername.Trim();
            BlockTableRecord btrPelt = addBlockTableRecordOpen(name);

            this._currentLayerID = addLayer(layername, layercol, "CONTINUOUS");
            
            DBPoint newpoint = new DBPoint();
            newpoint.Position = new Point3d(0, 0, 0);
            ObjectId pointId = this.addToBlock(btrPelt, newpoint, this._currentBorderColor, ObjectId.Null);
            openModelSpace();
            BlockReference pblkRef = this.addInsert(this.modelSpaceRecord, btrPelt.ObjectId, px, py, pz);
            closeModelSpace();
            Matrix3d matrix = pblkRef.BlockTransform;


            using (AttributeReference pAtt = new AttributeReference())
            {
                pAtt.SetDatabaseDefaults(_currentDrawingDatabase);
                ObjectId attribute = pblkRef.AttributeCollection.AppendAttribute(pAtt);

                pAtt.Height = textsize;
                pAtt.WidthFactor = 1.0;
                pAtt.Tag = "Name";
                pAtt.TextString = name;
                pAtt.HorizontalMode = TextHorizontalMode.TextLeft;
                pAtt.VerticalMode = TextVerticalMode.TextBase;
                pAtt.Position = new Point3d(0.1, 0.1, 0.0);
                pAtt.Normal = new Vector3d(0.0, 0.0, 1.0);
                pAtt.TextStyleId = _currentTextStyleID;
                pAtt.TransformBy(matrix);
            }

            {
                using (AttributeReference pAtt = new AttributeReference())
                {
                    pAtt.SetDatabaseDefaults(_currentDrawingDatabase);
                    ObjectId attribute = pblkRef.AttributeCollection.AppendAttribute(pAtt);
                    pAtt.Height = textsize;
                    pAtt.WidthFactor = 1.0;
                    pAtt.Tag = "Code";
                    pAtt.TextString = code;
                    pAtt.HorizontalMode = TextHorizontalMode.TextLeft;
                    pAtt.VerticalMode = TextVerticalMode.TextBase;
                    pAtt.Position = new Point3d(0.1, -0.3, 0.0);
                    pAtt.Normal = new Vector3d(0.0, 0.0, 1.0);
                    pAtt.TextStyleId = _currentTextStyleID;
                    pAtt.TransformBy(matrix);
                }
                ((DisposableWrapper)pblkRef).Dispose();
                ((DisposableWrapper)btrPelt).Dispose();
            }
        }

        /// <summary>
        /// Triangle3D
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <param name="v3"></param>
        /// <param name="layername"></param>
        /// <param name="layercol"></param>
        public void NewAddTriangle3D(InterfacePointBase v1, InterfacePointBase v2, InterfacePointBase v3, string layername, Color layercol)
        {
            // Switches the current layer for this face and for later entities; the face gets no
            // explicit colour.
            layername = layername.Trim();
            this._currentLayerID = addLayer(layername, layercol, "CONTINUOUS");

            Face face = new Face(new Point3d(v1.X, v1.Y, v1.Z), new Point3d(v2.X, v2.Y, v2.Z), new Point3d(v3.X, v3.Y, v3.Z), true, true, true, false);
            this.addToModelSpaceByLayer(face, ObjectId.Null);
        }

        /// <summary>
        /// Same as the point overload, built from nine coordinates; the two overloads differ only
        /// in the last flag passed to the Face constructor.
        /// </summary>
        public void NewAddTriangle3D(double v1x, double v1y, double v1z, double v2x, double v2y, double v2z, double v3x, double v3y, double v3z, string layername, Color layercol)
        {
            layername = layername.Trim();
            this._currentLayerID = addLayer(layername, layercol, "CONTINUOUS");



            Face face = new Face(new Point3d(v1x, v1y, v1z), new Point3d(v2x, v2y, v2z), new Point3d(v3x, v3y, v3z), true, true, true, true);
            this.addToModelSpaceByLayer(face, ObjectId.Null);

        }

        /// <summary>
        /// Alle Lines
        /// </summary>
        /// <param name="polyline"></param>
        /// <param name="layername"></param>
        /// <param name="layercol"></param>
        public void NewAddObjectPolyline3D(GeoObjectPolyline3D polyline, string layername, Color layercol)
        {
            // Raw 3D coordinates without the stack; the layer stays current for later writes.
            layername = layername.Trim();
            this._currentLayerID = addLayer(layername, layercol, "CONTINUOUS");

            Polyline3d line = new Polyline3d();
            foreach (GeoPoint3D point in polyline.PL)
            {
                line.AppendVertex(new PolylineVertex3d(new Point3d(point.X, point.Y, point.Z)));
            }
            addToModelSpaceByLayer(line, ObjectId.Null);
           }
        /// <summary>
        /// The height is divided by TEXTSIZE_DIVISOR, so a size of 1.36 gives 1.0. The text is
        /// appended open and configured afterwards, at raw coordinates.
        /// </summary>
        public void NewAddObjectText(string textstring, double textsize, double xp, double yp, string layername, Color layercol)
        {
            layername = layername.Trim();
            this._currentLayerID = addLayer(layername, layercol, "CONTINUOUS");
            MText dbText = new MText();
            // This opening makes addToModelSpaceByLayerOpen reuse the record, but that helper
            // closes it again, so the closing call at the end finds nothing left to close.
            this.openModelSpace();
            this.addToModelSpaceByLayerOpen(dbText);

            dbText.Normal = new Vector3d(0.0, 0.0, 1.0);
            dbText.TextHeight = textsize/TEXTSIZE_DIVISOR;
            dbText.Contents = textstring;
            dbText.TextStyleId = _currentTextStyleID;
            dbText.Location = new Point3d(xp, yp, 0);

            dbText.Dispose();
            this.closeModelSpace();
        }
    }
}
