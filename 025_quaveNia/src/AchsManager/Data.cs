/*
 * Keeps one shared Data object that holds the axis groups, the axes, a selected axis, a lazily
 * built unit lookup and the DataSet used for saving. initializeSaveDataSet lays out that DataSet's
 * empty tables. It must run before saveDataSet is used, since the field is null until then.
 * exportXMLData rebuilds the velriZa axis collection from the chosen axes and then writes an XML
 * file. In doing so it turns each pair of consecutive stations into a line, arc or clothoid
 * element, adds gradients, and adds the first horizon of each cross-section station. exportData
 * instead calls initializeGeometry on one or several axes and writes the resulting rows as
 * formatted text lines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using GeometrieManager;
using DevExpress.XtraEditors;

namespace AchsManager
{
    public sealed partial class Data
    {
        private Data()
        {

        }

        /// <summary>
        /// Public mutable lists on the single instance: every caller that goes through
        /// Data._Instance sees and can change the same axis groups and axes.
        /// </summary>
        public List<AxisGroup> listOfAxisGroups = new List<AxisGroup>();
        public List<AxisObject> listOfAxes = new List<AxisObject>();
        /// <summary>
        /// Maps unit names taken from resource strings to GARVOTOR_Unit values. The dictionary is
        /// built on first access and the same instance is returned afterwards, so entries a caller
        /// adds or removes persist for all later callers.
        /// </summary>
        public Dictionary<string, GARVOTOR_Unit> _Einheiten
        {
            get
            {
                if (_einheiten == null)
                    _einheiten = new Dictionary<string, GARVOTOR_Unit>() 
                    {
                        {"", GARVOTOR_Unit.leer},
                        {Properties.Resources.str_Meter, GARVOTOR_Unit.einsZuN},
                        {Properties.Resources.str_Gon, GARVOTOR_Unit.Gon},
                        {Properties.Resources.str_Grad, GARVOTOR_Unit.Grad},
                        {Properties.Resources.str_Prozent, GARVOTOR_Unit.Prozent}
                    };
                return _einheiten;
            }
        }


        private Dictionary<Guid, LoadBuffer> buffer;
        private Dictionary<string, GARVOTOR_Unit> _einheiten;
        

        private static Data instance;
        /// <summary>
        /// The first access creates the Data object; every later access returns that same object,
        /// so state set through one caller is visible to all others.
        /// </summary>
        public static Data _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Data();
                }

                return instance;
            }


        }

        
        
        #region Data-Originals
        /// <summary>
        /// Null until initializeSaveDataSet runs. Each later call of that method replaces it with a
        /// fresh DataSet, dropping the earlier tables and any rows they held.
        /// </summary>
        public DataSet saveDataSet;
        public AxisObject selectedAxisObject;

        /// <summary>
        /// Builds the schema only: tables and typed columns, with no rows, keys, relations or
        /// constraints. Table names must be unique within the DataSet and column names within each
        /// table, or Tables.Add or Columns.Add throws DuplicateNameException.
        /// </summary>
        public void initializeSaveDataSet()
        {

            // The DataSet must exist before the addSaveTable calls at the end of this method,
            // because addSaveTable adds straight to this.saveDataSet.
            this.saveDataSet = new DataSet();
            DataTable table = new DataTable("GARVOTOR_Achse");
            DataColumn columnID = table.Columns.Add("Achs_ID", typeof(Guid));
            DataColumn columnVersion = table.Columns.Add("Version", typeof(int));
            DataColumn columnName = table.Columns.Add("Achs_Name", typeof(string));
            table.Columns.Add("is_Visible", typeof(bool));
            this.saveDataSet.Tables.Add(table);

            DataTable table1 = new DataTable("GARVOTOR_Achsstation");
            DataColumn columnstaID = table1.Columns.Add("UUID", typeof(Guid));
            DataColumn columnstaName = table1.Columns.Add("Name", typeof(string));
            table1.Columns.Add("Achs_ID", typeof(Guid));
            DataColumn column1staVersion = table1.Columns.Add("Version", typeof(int));
            table1.Columns.Add("Station_Name", typeof(string));
            DataColumn columnstaType = table1.Columns.Add("Typ", typeof(string));
            DataColumn columnstaComment = table1.Columns.Add("Kommentar", typeof(string));
            DataColumn columnstaArc_rel = table1.Columns.Add("Arc_rel", typeof(bool));
            DataColumn columnstaHoch = table1.Columns.Add("Hoch", typeof(double));
            DataColumn columnstaParameter_rel = table1.Columns.Add("Parameter_rel", typeof(bool));
            DataColumn columnstaLaenge = table1.Columns.Add("Laenge", typeof(double));
            DataColumn columnstaVisible = table1.Columns.Add("is_Visible", typeof(bool));
            this.saveDataSet.Tables.Add(table1);

            DataTable table2 = new DataTable("GARVOTOR_Achsstation_Horizont");
            DataColumn columnstahName = table2.Columns.Add("Name", typeof(string));
            // These columns are named from resource strings. exportData reads rows of the table
            // returned by initializeGeometry under the same resource names, so renaming a resource
            // affects both places.
            table2.Columns.Add(Properties.Resources.str_column_Station, typeof(double));
            DataColumn columnsthRechts = table2.Columns.Add(Properties.Resources.str_column_Rechts, typeof(double));
            DataColumn columnsthRadius = table2.Columns.Add(Properties.Resources.str_column_Radius, typeof(double));
            DataColumn columnsthArc = table2.Columns.Add(Properties.Resources.str_column_Arc, typeof(double));
            DataColumn columnsthArst = table2.Columns.Add(Properties.Resources.str_column_Arst, typeof(double));
            table2.Columns.Add(Properties.Resources.str_column_Parameter, typeof(double));
            DataColumn columnsthComment = table2.Columns.Add("Comment", typeof(string));
            DataColumn columnsthArcD = table2.Columns.Add("Arc_d", typeof(double));
            DataColumn columnsthRadiusD = table2.Columns.Add("Radius_d", typeof(double));
            DataColumn columnsthRadiusRel = table2.Columns.Add("Radius_rel", typeof(bool));
            DataColumn columnsthRadiusRel_dir = table2.Columns.Add("Radius_rel_dir", typeof(string));
            table2.Columns.Add("Parameter_d", typeof(double));
            this.saveDataSet.Tables.Add(table2);

            DataTable table4 = new DataTable("GARVOTOR_Achsobjekt");
            DataColumn columnobjName = table4.Columns.Add("Name", typeof(string));
            DataColumn columnobjStaRef = table4.Columns.Add("Station_referenz", typeof(double));
            table4.Columns.Add("Hor_height", typeof(string));
            DataColumn columnobjHorRefHeight = table4.Columns.Add("Hor_ref_height", typeof(string));
            DataColumn columnobjArcD = table4.Columns.Add("Arc_d", typeof(double));
            DataColumn columnobjRadiusD = table4.Columns.Add("Radius_d", typeof(double));
            DataColumn columnobjRadiusRel = table4.Columns.Add("Radius_rel", typeof(bool));
            DataColumn columnobjRadiusRel_dir = table4.Columns.Add("Radius_rel_dir", typeof(string));
            DataColumn columnobjParameterD = table4.Columns.Add("Parameter_d", typeof(double));
            this.saveDataSet.Tables.Add(table4);

            DataTable table7 = new DataTable("GARVOTOR_Kataster");
            DataColumn column7Name = table7.Columns.Add("Name", typeof(string));
            DataColumn column7ID = table7.Columns.Add("Kataster_ID", typeof(Guid));
            DataColumn column7NameMap = table7.Columns.Add("Mapname", typeof(string));
            DataColumn column7Rechts0 = table7.Columns.Add("rechts0", typeof(double));
            DataColumn column7Hoch0 = table7.Columns.Add("hoch0", typeof(double));
            this.saveDataSet.Tables.Add(table7);

            DataTable table8 = new DataTable("GARVOTOR_Achsobjekt_Kataster");
            table8.Columns.Add("Mapname", typeof(string));
            DataColumn column8ID = table8.Columns.Add("Achsobjekt_ID", typeof(Guid));
            table8.Columns.Add("Pfisnr", typeof(string));
            DataColumn column8Rechts0 = table8.Columns.Add("rechts0", typeof(double));
            DataColumn column8Hoch0 = table8.Columns.Add("hoch0", typeof(double));
            this.saveDataSet.Tables.Add(table8);

            DataTable table6 = new DataTable("GARVOTOR_Hoehenpunkt");
            table6.Columns.Add("Name", typeof(string));
            DataColumn column6NPref = table6.Columns.Add("Punkt_nummer", typeof(string));
            DataColumn column6NameRef = table6.Columns.Add("Punkt_KBez", typeof(string));
            DataColumn column6RefShift = table6.Columns.Add("Refshift", typeof(string));
            this.saveDataSet.Tables.Add(table6);

            DataTable table3 = new DataTable("GARVOTOR_Gradiente");
            DataColumn columngraKBez = table3.Columns.Add("Punkt_KBez", typeof(string));
            DataColumn columngraHeight = table3.Columns.Add("Height", typeof(double));
            DataColumn columngraTangente = table3.Columns.Add("Tangente", typeof(double));
            table3.Columns.Add("Ausrundung", typeof(double));
            DataColumn columngraPlan = table3.Columns.Add("Planname", typeof(string));
            this.saveDataSet.Tables.Add(table3);

            DataTable table16 = new DataTable("GARVOTOR_AchsgruppeFreieZeile");
            table16.Columns.Add("Name", typeof(string));
            DataColumn column16Txt = table16.Columns.Add("Text", typeof(string));
            DataColumn column16MerkName = table16.Columns.Add("MerkmalName", typeof(string));
            DataColumn column16BezFestPunkt = table16.Columns.Add("Bezeichnung_FesterPunkt", typeof(string));
            this.saveDataSet.Tables.Add(table16);

            DataTable table15 = new DataTable("GARVOTOR_AchsgruppeAchse");
            DataColumn column15AchsName = table15.Columns.Add("Name", typeof(string));
            DataColumn column15AchsgID = table15.Columns.Add("AchsID", typeof(Guid));
            DataColumn column15GID = table15.Columns.Add("GruppenID", typeof(Guid));
            table15.Columns.Add("AchsName", typeof(string));
            table15.Columns.Add("Merkmal", typeof(string));
            table15.Columns.Add("Zellenformel", typeof(string));
            DataColumn column15Index = table15.Columns.Add("Index", typeof(Int32));
            DataColumn column15Visible = table15.Columns.Add("is_Visible", typeof(bool));
            this.saveDataSet.Tables.Add(table15);

            DataTable table17 = new DataTable("GARVOTOR_AchsgruppeFreieSpalte");
            table17.Columns.Add("Merkmal", typeof(string));
            DataColumn column17IDREF = table17.Columns.Add("IDREF", typeof(Guid));
            DataColumn column17Text = table17.Columns.Add("col_TEXT", typeof(string));
            table17.Columns.Add("rechts0", typeof(double));
            table17.Columns.Add("hoch0", typeof(double));
            DataColumn column17ShowCheck = table17.Columns.Add("col_SHOWCHECK", typeof(bool));
            table17.Columns.Add("Position", typeof(short));
            DataColumn column17Wert = table17.Columns.Add("Wert1", typeof(string));
            this.saveDataSet.Tables.Add(table17);

            DataTable table14 = new DataTable("GARVOTOR_MerkmalListItem");
            DataColumn column14Name = table14.Columns.Add("Name", typeof(string));
            table14.Columns.Add("AchsgruppeID", typeof(Guid));
            DataColumn column14Spaltenformel = table14.Columns.Add("Spaltenformel", typeof(string));
            DataColumn column14Spalte = table14.Columns.Add("Spalte", typeof(short));
            table14.Columns.Add("AC_hoch", typeof(bool));
            DataColumn column14AR = table14.Columns.Add("AC_rechts", typeof(bool));
            this.saveDataSet.Tables.Add(table14);

            DataTable table18 = new DataTable("GARVOTOR_AchsgruppeFreieSpalteFreieZeile");
            table18.Columns.Add("AchsgruppeID", typeof(Guid));
            DataColumn column18Text = table18.Columns.Add("col_TEXT", typeof(double));
            DataColumn column18Height = table18.Columns.Add("Height", typeof(double));
            this.saveDataSet.Tables.Add(table18);

            // The tables of the axes' project file, as exportSaveDataSet fills them and
            // importSavedDataSet reads them back.
            addSaveTable("ThAxisGrp", "GroupGUID", typeof(Guid), "GroupName", typeof(string), "ndPntScl", typeof(bool));
            // Each call passes an even-length list after the table name; here eleven name/type
            // pairs give ThHauptachsen eleven columns, from ThaCodeLeft to ndPntScl.
            addSaveTable("ThHauptachsen", "ThaCodeLeft", typeof(string), "ID", typeof(Guid), "agAName", typeof(string), "GroupGUID", typeof(Guid), "Attrib3", typeof(string),
                "scL", typeof(int), "ndStaaa", typeof(bool), "strBL", typeof(double), "ekBLeft", typeof(bool), "ekBRight", typeof(double), "ndPntScl", typeof(bool));
            addSaveTable("ThHachStation", "ThaCodeLeft", typeof(string), "ThaCodeRight", typeof(double), "SWinkel", typeof(double), "NordWert", typeof(double), "ThsInX", typeof(double),
                "ThsInY", typeof(double), "UserN0v", typeof(double), "StdwD", typeof(string), "strsCode", typeof(double), "BG", typeof(double), "cBigC", typeof(bool),
                "agRCode", typeof(string), "AngSIDLeft", typeof(double));
            addSaveTable("ThHachBil", "ThaCodeLeft", typeof(string), "ThsStat", typeof(double), "refBL", typeof(string), "hhsStuetz", typeof(string), "strsCode", typeof(double),
                "BG", typeof(double), "cBigC", typeof(bool), "agRCode", typeof(string), "AngSIDLeft", typeof(double));
            addSaveTable("ThHachVor", "ThaCodeLeft", typeof(string), "AchsVorID", typeof(Guid), "AchsVorName", typeof(string), "strsCode", typeof(double), "BG", typeof(double));
            addSaveTable("ThHachNeb", "AchsVorName", typeof(string), "ItemGUID", typeof(Guid), "NebAName", typeof(string), "strsCode", typeof(double), "BG", typeof(double));
            addSaveTable("ThHachStaGrp", "ThaCodeLeft", typeof(string), "StationGroupName", typeof(string), "FirstSideAxis", typeof(string), "SecondSideAxis", typeof(string));
            addSaveTable("ThHachLngNgng", "ThaCodeLeft", typeof(string), "GradientID", typeof(Guid), "GradientName", typeof(string), "GradientDescription", typeof(string));
            addSaveTable("ThHachLngNgPt", "GradientName", typeof(string), "Station", typeof(double), "Height", typeof(double), "Radius", typeof(double), "Description", typeof(string));
            addSaveTable("ThHachBr", "ThaCodeLeft", typeof(string), "TrackWidthID", typeof(Guid), "TrackID", typeof(Guid), "TrackWidthName", typeof(string),
                "TrackRelativID", typeof(Guid), "TrackWidthSide", typeof(string), "scL", typeof(int), "ndPntScl", typeof(bool));
            addSaveTable("ThHachBrPt", "TrackWidthName", typeof(string), "TrackWidthItemGUID", typeof(Guid), "Value", typeof(string), "strsCode", typeof(double),
                "BG", typeof(double), "LBreit", typeof(bool), "BreitType", typeof(int), "RelValue", typeof(string));
            addSaveTable("ThHachBrNgn", "ThaCodeLeft", typeof(string), "slopeID", typeof(Guid), "slopeName", typeof(string), "slopeType", typeof(int), "isMain", typeof(bool), "isleft", typeof(bool));
            addSaveTable("ThHachBrNgnPt", "slopeID", typeof(Guid), "Value", typeof(double), "Station", typeof(double));
        }

        /// <summary>
        /// Adds a table to saveDataSet; its columns are given as pairs of name and type.
        /// </summary>
        private void addSaveTable(string tableName, params object[] columns)
        {
            DataTable table = new DataTable(tableName);
            // Steps two entries at a time; for ThHachBrNgnPt the six entries give i = 0, 2, 4 and
            // create slopeID, Value and Station.
            for (int i = 0; i < columns.Length; i += 2)
            {
                // An odd number of column arguments makes columns[i + 1] run past the array and
                // throw IndexOutOfRangeException. An entry of the wrong type makes the cast throw
                // InvalidCastException.
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            // Tables are appended in call order, which is also their index order in
            // saveDataSet.Tables.
            this.saveDataSet.Tables.Add(table);
        }
        #endregion

        /// <summary>
        /// For each selected axis with at least one station, adds the axis, its gradients and its
        /// horizontal elements to velriZa.Achsen, then copies cross-section points from querprofil
        /// before saving to fileName. querprofil must be non-null whenever an axis was added, since
        /// getAchseByID is called on it.
        /// </summary>
        public void exportXMLData(string fileName, List<AxisObject> _SelectedAchsen, quanoRel.QP.Querprofil querprofil)
        {
            // Clearing first means axes from an earlier call do not remain in velriZa.Achsen
            // alongside the ones added here.
            velriZa.Achsen._Instance.Clear();

            foreach (AxisObject a in _SelectedAchsen)
            {                
                // Reset to null for each axis. It stays null when the axis has no stations or
                // addAchse fails, and the cross-section step below tests it.
                velriZa.Achse ach = null;                
                if (a.AxisStations.Count > 0)
                {
                    // Sorting happens before AxisStations[0] is taken as the start station and
                    // before consecutive pairs are walked, so elements follow the order
                    // SortStations establishes.
                    a.SortStations();
                    // addAchse reports success through its return value and hands out the new axis
                    // through ach; both must hold before gradients or elements are attached.
                    if (velriZa.Achsen._Instance.addAchse(a.AxisID, a.AxisName, a.AidName, a.AxisStations[0].StationValue, out ach) && ach != null)
                    { 
                        // Gradiente
                        foreach (AxisGradient grad in a.axisGradients)
                        {
                            // Each gradient is recalculated before its points are read, so the
                            // values passed on are those present after calcGradientArc.
                            grad.calcGradientArc();
                            velriZa.Achse.Gradiente gra = new velriZa.Achse.Gradiente();
                            gra._PlanName = grad.GradientName;
                            foreach (AxisGradiantPoint elem in grad.PointList)
                            {
                                // The first argument is the point's tangent span, e.g.
                                // startStationTangent 140.0 and endStationTangent 180.0 pass 40.0,
                                // followed by the point's station, height and radius.
                                gra.addGradientenElement(elem.endStationTangent - elem.startStationTangent, elem.station, elem.height, elem.radius);
                            }
                            ach._Gradienten.Add(gra);
                        }


                        System.Data.DataTable data = a.initializeGeometry();
                   
                        
                        // Walks consecutive pairs (s, s_post). The bound Count - 1 keeps i + 1 in
                        // range, so the last station only appears as an element's end, and a
                        // single-station axis yields no elements.
                        for (int i = 0; i < a.AxisStations.Count - 1; i++)
                        {

                            AxisStation s = a.AxisStations[i];

                            // Station - 1 abrufen
                            AxisStation s_pre = new AxisStation();
                            if (i > 0)
                            {
                                s_pre = a.AxisStations[i - 1];
                            }

                            // Station + 1 abrufen
                            AxisStation s_post = a.AxisStations[i + 1];
                            if (s_post != null)
                            {


                                velriZa.Achse.Element.ElementType ElemType ;

                                // The element type is chosen from s alone: radius 0 with parameter
                                // 0 gives a line, a nonzero radius with parameter 0 gives an arc,
                                // and any nonzero parameter gives a clothoid. Every element spans
                                // s to s_post with length s_post.StationValue - s.StationValue,
                                // e.g. 80.0 to 120.0 gives 40.0.
                                if (s.RadiusValue == 0 && s.ParameterValue == 0)
                                {
                                    ElemType = velriZa.Achse.Element.ElementType.Linie;
                                    // A line passes 0 for both start and end radius.
                                    ach.addElement(s.StationValue, s_post.StationValue, new GeoPoint(s.RechtsValue, s.HochValue), new GeoPoint(s_post.RechtsValue, s_post.HochValue), 0, 0, ElemType, s.ArcValueDegree, s_post.ArcValueDegree, s_post.StationValue - s.StationValue);
                                    continue;
                                }
                                else if (s.RadiusValue != 0.0 && s.ParameterValue == 0.0)
                                {
                                    ElemType = velriZa.Achse.Element.ElementType.Kurve;
                                    // An arc has one radius, so s.RadiusValue is passed as both
                                    // start and end radius.
                                    ach.addElement(s.StationValue, s_post.StationValue, new GeoPoint(s.RechtsValue, s.HochValue), new GeoPoint(s_post.RechtsValue, s_post.HochValue), s.RadiusValue, s.RadiusValue, ElemType, s.ArcValueDegree, s_post.ArcValueDegree, s_post.StationValue - s.StationValue);
                                }
                                
                                else if (s.ParameterValue != 0)
                                {
                                    ElemType = velriZa.Achse.Element.ElementType.Klothoide;
                                    // A clothoid starting with radius 0 takes the predecessor's
                                    // radius when that is positive; a zero or negative predecessor
                                    // radius is not borrowed. The assignment writes into the
                                    // AxisStation object itself, so the changed RadiusValue stays
                                    // on the axis after the export.
                                    if (s.RadiusValue == 0)
                                    {
                                        if (s_pre.RadiusValue > 0)
                                        {
                                            s.RadiusValue = s_pre.RadiusValue;
                                        }
                                    }
                                    // Start radius comes from s (possibly just borrowed) and end
                                    // radius from s_post, so the clothoid runs between the two
                                    // stations' radii, e.g. from 0 to 500.
                                    ach.addElement(s.StationValue, s_post.StationValue, new GeoPoint(s.RechtsValue, s.HochValue), new GeoPoint(s_post.RechtsValue, s_post.HochValue), s.RadiusValue, s_post.RadiusValue, ElemType, s.ArcValueDegree, s_post.ArcValueDegree, s_post.StationValue - s.StationValue);
                                }
                            
                            }
                        }
                    }
                }


                // Querprofil
                quanoRel.QP.Querprofil.Achse axs = null;
                // Because of the && short-circuit, getAchseByID is only looked up for axes that
                // were actually added; a null result skips the cross-section of that axis.
                if (ach != null && (axs = querprofil.getAchseByID(a.AxisID)) != null)
                {
                    foreach (quanoRel.QP.Querprofil.Station st in axs._Stationen)
                    {
                        // This line uses ach, which is only assigned when the axis has stations
                        // and addAchse succeeds; the cross-section of any other axis is skipped.
                        velriZa.Horizont hor = ach.addStation(st._Station)._Horizont;
                        
                            // Stations without an allocated horizon are still added to ach by the
                            // addStation call above; only their points are skipped.
                            if (st._AllocatedHorizonte.Count > 0)
                            {
                                // nur erstes Horizont bearbeiten (sollte nur eines pro Achse geben)
                                quanoRel.QP.Querprofil.Horizont h = st._AllocatedHorizonte[0];
                                if (h != null && hor != null)
                                {
                                    foreach (quanoRel.QP.Querprofil.Punkt p in h._Punkte)
                                    {
                                        // Each point becomes a named GeoPoint with _Y and _Z as
                                        // its two coordinates and the string form of _Nummer as
                                        // its name, in the order of h._Punkte.
                                        hor._Points.Add(new velriZa.GeoPointName(p._Nummer.ToString(), new GeoPoint(p._Y, p._Z)));
                                    }
                                
                                }
                            
                            }
                    }


                }



            }


            // Called once, after every selected axis has been processed, with false as the second
            // argument.
            velriZa.LandXML._Instance.SaveXMLDocument(fileName, false);

        }

        /// <summary>
        /// Daten exportieren
        /// </summary>
        /// <param name="dataType">"electronic" für den Export mehrerer Achsen, sonst Export einer einzelnen Achse</param>
        /// <param name="fileName">der volle Filename, in den die Daten geschrieben werden</param>
        /// <param name="singleAxisObject">das AxisObject, sofern alleine exportiert wird</param>
        /// <param name="axesObjects">Liste von AxisObjects, falls Exports für mehrere Achsen erfolgen sollen</param>
        /// <param name="isCommaSeparated">Bestimmt das Format des Exports mehrerer Achsen</param>
        public void exportData(string dataType, string fileName, AxisObject singleAxisObject, List<AxisObject> axesObjects, bool isCommaSeparated)
        {
            // If the file cannot be opened for writing, the method returns without writing
            // anything and without reporting the failure to the caller.
            StreamWriter writer = null;
            try
            {
                // Opened with append set to false, so an existing file is overwritten. The
                // encoding is ISO-8859-1 (Latin-1), so characters outside that set are replaced
                // when written.
                writer = new StreamWriter(fileName, false, Encoding.GetEncoding("iso-8859-1"));

            }
            catch
            {
                return;
            }
            string zeile = "";
            double lastStation = 0.0;
            double distance = 0.0;
            string sdistance = "";
            string routeid = "";
            bool commaOrTab = isCommaSeparated;

            // Only the exact string "electronic" selects the multi-axis format. Any other value,
            // including null, takes the single-axis branch and uses singleAxisObject.
            if (dataType == "electronic")
            {
                foreach (AxisObject ax in axesObjects)
                {
                    System.Data.DataTable dt = ax.initializeGeometry();
                    routeid = ax.AxisID;
                    // distance and lastStation restart for each axis, so an axis's rows are not
                    // measured against the previous axis.
                    distance = 0.0;
                    lastStation = 0.0;
                    int i = 0;
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        // The first row of each axis has no predecessor, so no new distance is
                        // computed for it. From the second row on, distance is the station
                        // difference rounded to three decimals, e.g. 125.5 after 100.0 gives 25.5.
                        if (i > 0)
                        {
                            // The unboxing cast requires the Station cell to hold a double; DBNull
                            // or another type throws InvalidCastException.
                            distance = System.Math.Round((double)dr[Properties.Resources.str_column_Station] - lastStation, 3);
                            sdistance = distance.ToString();
                        }
                        // Each line starts with the axis ID padded on the left to at least two
                        // characters, e.g. "7" becomes " 7". Station, distance, Rechts, radius,
                        // parameter, Arc and Arst follow, each passed through formatStringASCII
                        // with its own pair of numbers and the commaOrTab flag.
                        zeile = "" + routeid.PadLeft(2, ' ') + 
                            formatStringASCII(dr[Properties.Resources.str_column_Station].ToString(),10,3,commaOrTab) + 
                            formatStringASCII(sdistance,8,3,commaOrTab) +
                            formatStringASCII(dr[Properties.Resources.str_column_Rechts].ToString().ToString(),12,4,commaOrTab) +
                            formatStringASCII(dr[Properties.Resources.str_column_Radius].ToString(),9,3,commaOrTab) +
                            formatStringASCII(dr[Properties.Resources.str_column_Parameter].ToString().ToString(),12,7,commaOrTab) +
                            formatStringASCII(dr[Properties.Resources.str_column_Arc].ToString().ToString(),12,3,commaOrTab) +
                            formatStringASCII(dr[Properties.Resources.str_column_Arst].ToString().ToString(),12,3,commaOrTab);
                        writer.WriteLine(zeile);
                        // Stored after the line is written, so the next row's distance is measured
                        // from this row.
                        lastStation = (double)dr[Properties.Resources.str_column_Station];
                        i++;
                    }
                }

            }
            else
            {
                // Each output line describes one segment from row i to row i + 1, and the loop
                // stops at Count - 2. Rows at 0, 50 and 120 therefore give two lines, 0 to 50 and
                // 50 to 120, and a table with fewer than two rows writes nothing.
                System.Data.DataTable dt = singleAxisObject.initializeGeometry();
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    // Apart from the end station, every column comes from the start row i. false
                    // is passed as the flag in every formatStringASCII call here, unlike the
                    // multi-axis format.
                    zeile = "Station: " + formatStringASCII(dt.Rows[i][Properties.Resources.str_column_Station].ToString(), 9, 3, false) + " ~~ " +
                    formatStringASCII(dt.Rows[i + 1][Properties.Resources.str_column_Station].ToString(), 9, 3, false) +
                    formatStringASCII(dt.Rows[i][Properties.Resources.str_column_Rechts].ToString(), 10, 3, false) +
                    formatStringASCII(dt.Rows[i][Properties.Resources.str_column_Radius].ToString(), 10, 3, false) +
                    formatStringASCII(dt.Rows[i][Properties.Resources.str_column_Arc].ToString(), 10, 3, false) +
                    formatStringASCII(dt.Rows[i][Properties.Resources.str_column_Arst].ToString(), 10, 3, false) +
                    formatStringASCII(dt.Rows[i][Properties.Resources.str_column_Parameter].ToString(), 10, 7, false);
                    writer.WriteLine(zeile);
                }
            }
            // Close flushes the buffered lines to the file and releases the file handle.
            writer.Close();
        }
    
    }
}
