/*
 * Merges a list of export stations, each with horizons and their points, into a cross-section
 * exchange XML kept in the project folder. If a file ending in _QProfileExport.xml already exists,
 * it is probed for write access and loaded against the interface schema. Otherwise a new dataset
 * is built from that schema, with header rows, keys, attribute mappings and name-value rows taken
 * from a configuration file. After that, used horizons are added as name-value rows, the axis is
 * found or inserted, curve bands can be rebuilt, and stations, horizons and points are found,
 * created or replaced. The dataset is then written back, and the result reports whether the
 * existing file failed the write probe.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using torvaRel;
using solsaBex;
using lorlaZa;
using telsaLor;
using caldero;
using WelvaNix;
using TallaZo;
using Exception = System.Exception;

namespace AchsManager
{
public sealed partial class Data
{
    public partial class AxisObject:
        garvotor_interface_drawable,
        ICloneable,
        garvotor_interface_commonnode_external_visibility,
        InterfaceReferenceGUID,
        SerializationInterface,
        isl_interface_property,
        garvotor_interface_grip,
        garvotor_interface_node_iconname,
        IAxisObject
    {
        /// <summary>
        /// Exportiert Daten in eine Querprofiltabelle von Autodesk Civil 3D
        /// </summary>
        /// <returns>true, wenn die Export-Datei gelockt ist</returns>
        public bool exportDataToQP(List<ExportQPStation> exportList, bool isOverride,bool isOverrideCB, bool isRenamePoints)
        {
            // Receives the Achse_Id of the matched or inserted axis, which keys every station and
            // curve band lookup below.
            string axisGUID = "";
            // Set only when the existing export file cannot be opened for writing, and returned as
            // the method's result.
            bool fileLocked = false;
            DataSet dsNew = new DataSet();

            DataSet dsConfig = new DataSet();
            // Only the first match is read, while the file written at the end is named after the
            // project folder, so the two names can differ.
            var files = Directory.GetFiles(Projekt._Instance._Projektpfad, "*_QProfileExport.xml");
            if (files.Length > 0)
            {
                try
                {
                    // Opening and closing at once tests write access without changing contents.
                    // Any exception counts as locked, but loading and exporting still go ahead.
                    File.OpenWrite(files[0]).Close();
                }
                catch (Exception)
                {
                    fileLocked = true;
                }
                // The schema is read before the data so that ReadXml fills the typed tables and
                // relations instead of inferring them.
                dsNew.ReadXmlSchema(Path.Combine(WelvaNix.Pfade._Instance._Konfigurationspfad, "QuerprofilSchnittstelle.xsd"));
                dsNew.ReadXml(files[0]);
            }
            else
            {
                dsConfig.Clear();
                dsConfig.ReadXmlSchema(Path.Combine(WelvaNix.Pfade._Instance._Konfigurationspfad, "QPExportConfig.xsd"));

                // With only the schema loaded the table holds no rows, so a blank Eigenschaft row
                // is added before ReadXml merges the configuration into it.
                if (dsConfig.Tables["Eigenschaft"].Rows.Count == 0)
                {
                    var configRow = dsConfig.Tables["Eigenschaft"].NewRow();
                    dsConfig.Tables["Eigenschaft"].Rows.Add(configRow);
                }
                dsConfig.ReadXml(Path.Combine(WelvaNix.Pfade._Instance._Konfigurationspfad, "QPExportConfig.xml"));

                dsNew.ReadXmlSchema(Path.Combine(WelvaNix.Pfade._Instance._Konfigurationspfad, "QuerprofilSchnittstelle.xsd"));

                if (dsNew.Tables["Eigenschaft"].Rows.Count == 0)
                {
                    var configRow = dsNew.Tables["Eigenschaft"].NewRow();
                    dsNew.Tables["Eigenschaft"].Rows.Add(configRow);
                }

                //Infodaten
                var infoRow = dsNew.Tables["Info"].NewRow();
                dsNew.Tables["Info"].Rows.Add(infoRow);

                //Auftraggeber
                infoRow = dsNew.Tables["Auftraggeber"].NewRow();
                dsNew.Tables["Auftraggeber"].Rows.Add(infoRow);

                //Schnittstelle
                var relationRow = dsNew.Tables["QuerprofilSchnittstelle"].NewRow();
                // This empty Version is later copied into the Projekt row that is added for every
                // export.
                relationRow["Version"] = "";
                dsNew.Tables["QuerprofilSchnittstelle"].Rows.Add(relationRow);

                //Projekt
                relationRow = dsNew.Tables["Projekt"].NewRow();
                relationRow["Version"] = "";
                dsNew.Tables["Projekt"].Rows.Add(relationRow);

                //Modellhöhen Relation
                relationRow = dsNew.Tables["RelationModellhoeheArray"].NewRow();
                dsNew.Tables["RelationModellhoeheArray"].Rows.Add(relationRow);

                //Postionierungsdetail Relation
                relationRow = dsNew.Tables["RelationPositionierungsdetail"].NewRow();
                dsNew.Tables["RelationPositionierungsdetail"].Rows.Add(relationRow);

                //Primärschlüssel
                DataColumn[] modelHeightKey = new DataColumn[1];
                // Primary keys on Modellhoehe_Id and Punkt_Id make a duplicate id throw on insert;
                // they are set only when a new file is built.
                modelHeightKey[0] = dsNew.Tables["Modellhoehe"].Columns["Modellhoehe_Id"];
                dsNew.Tables["Modellhoehe"].PrimaryKey = modelHeightKey;
                DataColumn[] pointKey = new DataColumn[1];
                pointKey[0] = dsNew.Tables["Punkt"].Columns["Punkt_Id"];
                dsNew.Tables["Punkt"].PrimaryKey = pointKey;

                //Spalten als Attribute schreiben
                dsNew.Tables["Punkt"].Columns["PunktMitHorizont_Id"].ColumnMapping = MappingType.Attribute;
                dsNew.Tables["Kurvenband"].Columns["Kurvenband_Id"].ColumnMapping = MappingType.Attribute;
                dsNew.Tables["Modellhoehe"].Columns["Hoehe"].ColumnMapping = MappingType.Attribute;
                dsNew.Tables["Positionierungsdetail"].Columns["Positionierungsdetail_Id"].ColumnMapping = MappingType.Attribute;

                dsNew.Tables["Info"].Rows[0]["Projekt"] = Projekt._Instance._Projektinformationen._Projektbezeichnung;
                dsNew.Tables["Info"].Rows[0]["Bauherr"] = "TIM_DataExchange";
                dsNew.Tables["Info"].Rows[0]["Version"] = WelvaNix.Version._Instance._SetupVersionString;
                dsNew.Tables["Auftraggeber"].Rows[0]["Auftraggeber"] = Projekt._Instance._Projektinformationen._Auftraggeber;
                dsNew.Tables["Auftraggeber"].Rows[0]["Strasse"] = Projekt._Instance._Projektinformationen._Strasse;
                dsNew.Tables["Auftraggeber"].Rows[0]["PLZ"] = Projekt._Instance._Projektinformationen._PLZ;
                dsNew.Tables["Auftraggeber"].Rows[0]["Ort"] = Projekt._Instance._Projektinformationen._Ort;

                //Tabelle Komponentenlayout_Namenswert
                dsNew.Tables["CompLayoutNamenswert"].Clear();
                for (int i = 0; i < dsConfig.Tables["CompLayoutNamenswert"].Rows.Count; i++)
                {
                    var compLayoutNamenswertRow = dsNew.Tables["CompLayoutNamenswert"].NewRow();
                    compLayoutNamenswertRow["Namenswert"] = dsConfig.Tables["CompLayoutNamenswert"].Rows[i]["Namenswert"].ToString();
                    compLayoutNamenswertRow["Kurzbeschreibung"] = dsConfig.Tables["CompLayoutNamenswert"].Rows[i]["Kurzbeschreibung"].ToString();
                    compLayoutNamenswertRow["Datenformat"] = dsConfig.Tables["CompLayoutNamenswert"].Rows[i]["Datenformat"].ToString();
                    compLayoutNamenswertRow["Einheit"] = "";
                    dsNew.Tables["CompLayoutNamenswert"].Rows.Add(compLayoutNamenswertRow);
                }

                //Vorgegeben Tabellen löschen
                dsNew.Tables["Hoehenplangeometrie"].Clear();
                dsNew.Tables["Achsenabstandspunkte"].Clear();
                dsNew.Tables["Modellhoehe"].Clear();
                dsNew.Tables["ModellhoeheArray"].Clear();
                dsNew.Tables["Positionierungsdetail"].Clear();
                dsNew.Tables["Punktpositionen"].Clear();
                dsNew.Tables["Station"].Clear();
                dsNew.Tables["Horizont"].Clear();
                dsNew.Tables["PunktMitHorizont"].Clear();
                dsNew.Tables["Punkt"].Clear();
                dsNew.Tables["Achse"].Clear();
                dsNew.Tables["Kurvenband"].Clear();
            }

            // A loaded file may lack this row, so an empty one guarantees Rows[0] exists for the
            // Version lookup.
            if (dsNew.Tables["QuerprofilSchnittstelle"].Rows.Count == 0)
            {
                var infoRow = dsNew.Tables["QuerprofilSchnittstelle"].NewRow();
                dsNew.Tables["QuerprofilSchnittstelle"].Rows.Add(infoRow);
            }
            var QPSSRow = dsNew.Tables["QuerprofilSchnittstelle"].Rows[0];

            // A fresh Projekt row is appended on each call. Its Einheit is never assigned here, so
            // horizon rows below get that column's default, or an empty string when it is null.
            var projectRow = dsNew.Tables["Projekt"].NewRow();
            projectRow["Version"] = QPSSRow["Version"].ToString(); ;
            dsNew.Tables["Projekt"].Rows.Add(projectRow);

            //horizonttabelle muss immer upgedatet werden
           
            Dictionary<string, string> existingHorizons = new Dictionary<string, string>();

            //Durchsucht die angegebenen Stationen nach enthaltenen Horizonten
            foreach (var item in exportList)
            {
                foreach (var i in item.HorizonList)
                {
                    try
                    {
                        // Dictionary.Add throws on a repeated key and the exception is swallowed,
                        // so the dictionary works as a set of distinct KZ strings.
                        existingHorizons.Add(i.HorizonKZ.ToString(), i.HorizonKZ.ToString());
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            //Arbeitsvariable
            string tableHorizon = "";


            foreach (var element1 in horizonTools._Instance._globalHorizonDefinitions)
            {
                // Only global horizon definitions whose KZ occurs in the export list are
                // considered, and a row is added only if none with that KZ exists yet.
                if (existingHorizons.TryGetValue(element1._KZ.ToString(), out tableHorizon))
                {
                    //Horizont wird noch nicht exportiert
                    if (dsNew.Tables["CompLayoutNamenswert"].Select("KZ = " + element1._KZ.ToString() + "").Length == 0)
                    {
                        var horizonRow = dsNew.Tables["CompLayoutNamenswert"].NewRow();
                        horizonRow["Namenswert"] = element1._KZ.ToString();
                        horizonRow["Kurzbeschreibung"] = element1._horizonName;
                        // The colour is stored as its signed ARGB integer, for example opaque red
                        // 0xFFFF0000 gives "ARGB -65536".
                        horizonRow["Datenformat"] = "ARGB " + element1._color.ToArgb().ToString();
                        horizonRow["Einheit"] = projectRow["Einheit"].ToString();
                        dsNew.Tables["CompLayoutNamenswert"].Rows.Add(horizonRow);
                    }
                }
            }           
            
            //Hilfsvariablen

            var filteredAxisRows = Fachkonzept._Instance.createFilteredSortedDataTable(dsNew, "Achse", "AP_SYSTEM_AXIS_ID = " + axisID, "", "", null);

            // existingAxisID receives PunktMitHorizont_Id values, not axis ids, and keys the point
            // selection and inserts for each horizon.
            String stationId = "";
            string existingAxisID = "";

            //Ermitteln der Achsen ID
            if (filteredAxisRows.Rows.Count == 0)
            {
                //Neue Achse anlegen
                axisGUID = insertAxisToDataSet(dsNew);
            }
            else
            {
                // The axis row was selected by matching AP_SYSTEM_AXIS_ID against axisID; its
                // Achse_Id is used from here on. Without a match, insertAxisToDataSet's return is
                // used instead.
                axisID = filteredAxisRows.Rows[0]["AP_SYSTEM_AXIS_ID"].ToString();
                axisGUID = filteredAxisRows.Rows[0]["Achse_Id"].ToString();
            }


            //Kurvenbänder verwerfen
            if (isOverrideCB)
            {
                // Only bands of this axis are removed. After RemoveAt the next row shifts into
                // index i, so i-- makes the loop check it again; two matching rows at 0 and 1 are
                // both removed at index 0.
                for (int i = 0; i < dsNew.Tables["Kurvenband"].Rows.Count; i++)
                {
                    if (dsNew.Tables["Kurvenband"].Rows[i]["Achse_Id"].ToString() == axisGUID)
                    {
                        dsNew.Tables["Kurvenband"].Rows.RemoveAt(i);
                        i--;
                    }
                }

                //Kurvenbänder neu erzeugen
                SortStations();
                // After sorting, each neighbouring pair forms one band from the earlier to the
                // later station, using the earlier station's radius and parameter. Stations 0, 50
                // and 120 give bands 0–50 and 50–120; fewer than two stations give none.
                for (int i=1; i<_axisStations.Count;i++)
                {
                    insertCurvebandItemToDataSet(dsNew, _axisStations[i - 1].StationValue,_axisStations[i].StationValue, _axisStations[i - 1].RadiusValue.ToString(), _axisStations[i - 1].ParameterValue.ToString(), axisGUID);
                }
            }

            //Daten exportieren
            foreach (var item in exportList)
            {

                //Hilfsvariablen
                var filteredRows = Fachkonzept._Instance.createFilteredSortedDataTable(dsNew, "Station", "Achse_Id = " + axisGUID + " AND Stationswert = " + item.StationValue.ToString(System.Globalization.CultureInfo.InvariantCulture) + "", "Stationswert", "", null);

                // The station was matched on axis and value, with the value formatted in invariant
                // culture so the filter expression sees a '.' decimal separator.
                if (filteredRows.Rows.Count == 0)
                {
                    //Neue Station erzeugen
                    stationId = insertStationToDataSet(dsNew, item.StationValue.ToString(), axisGUID);
                }
                else
                {
                    stationId = filteredRows.Rows[0]["Station_Id"].ToString();
                }

                foreach (var element1 in item.HorizonList)
                {

                    //Hilfsvariablen                       
                    var filteredRows1 = Fachkonzept._Instance.createFilteredSortedDataTable(dsNew, "Horizont", "Station_Id = " + stationId + " AND KZ = " + element1.HorizonKZ + "", "KZ", "", null);


                    // A horizon is matched by Station_Id and KZ, so the same KZ at another station
                    // forms a separate horizon row.
                    if (filteredRows1.Rows.Count == 0)
                    {
                        //Horizont wird noch nicht exportiert
                        existingAxisID = insertHorizonToDataSet(dsNew, element1.HorizonKZ.ToString(), stationId);
                    }
                    else
                    {
                        existingAxisID = filteredRows1.Rows[0]["PunktMitHorizont_Id"].ToString();
                    }

                    //Punkte überschreiben
                    if (isOverride)
                    {
                        //Alle Punkte eines Horizonts werden gelöscht
                        DataRow[] foundRows = dsNew.Tables["Punkt"].Select(("PunktMitHorizont_Id = " + existingAxisID + ""));
                        // Runs only with isOverride; without it existing points are kept and no
                        // points are written, even for a newly inserted horizon. foundRows is a
                        // separate array, so removing rows does not shift it.
                        for (int i = foundRows.Length - 1; i >= 0; i--)
                        {
                            dsNew.Tables["Punkt"].Rows.Remove(foundRows[i]);
                        }
                        //Schreiben der Punkte
                        var counter = 1;
                        foreach (var i in element1.PointList)
                        {
                            // counter gives each point its 1-based position in PointList order,
                            // restarting at 1 for every horizon.
                            insertPointToDataSet(dsNew, existingAxisID, i.Y.ToString(), i.Z.ToString(), i.PointName, counter);
                            // Once all points are written, renamePointMeaningsInHorizon runs for
                            // this station and KZ if isRenamePoints is set, which also requires
                            // isOverride.
                            counter++;
                        }

                        //Punktbedeutungen umbenennen
                        if (isRenamePoints)
                            renamePointMeaningsInHorizon(dsNew, stationId, element1.HorizonKZ.ToString());
                    }
                } //Ende Horizonte
            }   //Ende Stationen

            //Dateien schreiben
            int index = Projekt._Instance._Projektpfad.LastIndexOf(Path.DirectorySeparatorChar);
            String docName = "";
            // docName is the last segment of the project path: C:\Projekte\B12 gives "B12", and
            // the file is written as B12_QProfileExport.xml.
            if (index != -1)
            {
                docName = Projekt._Instance._Projektpfad.Substring(index + 1);
            }
            else
            {
                // A path without a separator ends the export without writing anything, and false
                // is reported.
                return false;
            }
            // The complete dataset is written, including rows loaded from an existing file that
            // this export did not touch.
            dsNew.WriteXml(Path.Combine(Projekt._Instance._Projektpfad, docName + "_QProfileExport.xml"));
            // True means only that the write probe failed on an existing file; a newly built file
            // always yields false here.
            return fileLocked;
        }
    }
}
}
