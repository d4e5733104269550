using WelvaNix;
using zendeRa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using static zendeRa.lineSegment;

namespace TallaZo
{
    /// <summary>
    /// Lazily created process-wide instance that owns the horizon table. Horizons are addressed by
    /// KZ, which is their index in a 100-slot array. Only KZ 10 to 99 are loaded, saved and shown;
    /// slots 0 to 9 stay at their defaults.
    /// </summary>
    public sealed class horizonTools
    {
        /// <summary>
        //Singleton-Pattern
        /// </summary>
        private static horizonTools instance;
        /// <summary>
        /// Indexed directly by KZ. It is null until loadHorizonDefinition or createHorizonArray
        /// runs, so the getters that don't load first can return null.
        /// </summary>
        private globalHorizonTemplate[] horizons;
        /// <summary>
        /// Display copy of horizons[10..99]. Slot i holds KZ i+10, and its entries are separate
        /// copies, so edits stay out of horizons until reloadHorizonsFromDisplayArray runs.
        /// </summary>
        private globalHorizonTemplate[] displayArray;

        /// <summary>
        /// Maps each standard type to the first KZ that carries it. FFHHFG and unbestimmt are never
        /// entered here.
        /// </summary>
        private Dictionary<GARVOTOR_horizonType, int> dictOfStandardHorizons = new Dictionary<GARVOTOR_horizonType, int>();

        /// <summary>
        //Konstruktoren
        /// </summary>
        #region Constructors

        private horizonTools()
        {
        }

        #endregion Constructors
        /// <summary>
        /// Eigenschaften
        /// </summary>
        #region properties

        public static horizonTools _Instance
        {
            // The lazy creation has no lock, so two threads reading this at the same moment could
            // each create an instance.
            get
            {
                if (instance == null) //if there is no instance available... create new one
                {
                    instance = new horizonTools();
                }
                return instance;
            }
        }

        /// <summary>
        /// Raw access. Reading this before any load returns null, and setting it replaces the table
        /// without rebuilding dictOfStandardHorizons.
        /// </summary>
        public globalHorizonTemplate[] _Horizons 
        {
            get
            {                
                return horizons;
            }
            set
            {
                horizons = value;
            }
        }

        /// <summary>
        /// Legt die Horizonte fest
        /// </summary>
        public globalHorizonTemplate[] _internalHorizonDefinitions
        {
            get
            {
                // The first read loads the file, or builds the defaults when there is no file.
                if (horizons == null)
                {
                    loadHorizonDefinition();
                }
                
                return horizons;
            }
        }




        /// <summary>
        /// Legt die Horizonte fest
        /// </summary>
        public globalHorizonTemplate[] _globalHorizonDefinitions
        {
            get
            {
                if (horizons == null)
                {
                    loadHorizonDefinition();
                }
                // Built once and then reused. Later changes to horizons do not show up here unless
                // reloadDisplayArrayFromHorizons is called.
                if (displayArray == null)
                {
                    // 90 slots match KZ 10 to 99 of the 100-slot horizons array.
                    displayArray = new globalHorizonTemplate[90];
                    reloadDisplayArrayFromHorizons();
                }
                return displayArray;
            }
            // Each template is written back into horizons at its own _KZ, not at its position in
            // the value. A _KZ outside 0 to 99 throws, and displayArray is left unchanged.
            set
            {
                globalHorizonTemplate[] t = value;
                int kz = 0;
                foreach (globalHorizonTemplate h in t)
                {
                    kz = h._KZ;
                    horizons[kz] = h;
                }
            }
        }

        public Dictionary<GARVOTOR_horizonType, int> _DictOfStandardHorizons
        {
            get { return dictOfStandardHorizons; }
        }

        public globalHorizonTemplate[] DisplayArray
        {
            get
            {
                return displayArray;
            }
            set
            {
                displayArray = value;
            }
        }

        #endregion properties
        /// <summary>
        /// Methoden
        /// </summary>
        #region methods

        /// <summary>
        /// Lädt das Display Array aus der Horizontdefinition
        /// </summary>
        public void reloadDisplayArrayFromHorizons()
        {
            int kz = 0;
            // Copies KZ i into slot i-10, so this needs horizons.Length - 10 to be no larger than
            // displayArray.Length. With 100 and 90 they fit exactly.
            for (int i = 10; i < horizons.Length; i++)
            {
                displayArray[kz] = (horizons[i].CreateCopy());
                kz++;
            }
        }

        /// <summary>
        /// Lädt die Horizontdefinition aus dem DisplayArray
        /// </summary>
        public void reloadHorizonsFromDisplayArray()
        {
            // Reverse of the mapping above: slot i goes back to KZ i+10.
            for (int i = 0; i < displayArray.Length; i++)
            {
                horizons[i + 10] = (displayArray[i].CreateCopy());
            }
        }

        /// <summary>
        /// Laden der Horizont Definitionen
        /// </summary>
        public void loadHorizonDefinition()
        {
            // Loads once only. A second call does not reread the file, even if the file has
            // changed.
            if (horizons != null)
            {
                return;
            }

            DataTable horizonUserDefinition = new DataTable();

            //config file ausolesen
            string fp = "";
            string configFile = getConfigFileAndPath(out fp);

            if (File.Exists(configFile))
            {
                XmlReadMode xrm = horizonUserDefinition.ReadXml(configFile);

                //In alte Horizontdefinitionen wird ein neues verwendeten (Global) Flag eingefügt
                if (horizonUserDefinition.Columns.IndexOf("global") < 0)
                {
                    DataColumn xcoord = horizonUserDefinition.Columns.Add("global", typeof(bool));
                    foreach (DataRow row in horizonUserDefinition.Rows)
                    {
                        row["global"] = true;
                    }
                }

                //Neue Horizonte bekommen die Type zugewiesen. 
                if (horizonUserDefinition.Columns.IndexOf("type") < 0)
                {
                    DataColumn xcoord = horizonUserDefinition.Columns.Add("type", typeof(string));
                    int i = 10;
                    foreach (DataRow row in horizonUserDefinition.Rows)
                    {                        
                        switch (i)
                        {
                            case 10:
                                row["type"] = GARVOTOR_horizonType.FFHH.ToString();
                                break;
                            case 11:
                                row["type"] = GARVOTOR_horizonType.FFHHFG.ToString();
                                break;
                            case 20:
                                row["type"] = GARVOTOR_horizonType.Oberboden.ToString();
                                break;
                            case 30:
                                row["type"] = GARVOTOR_horizonType.Unterboden.ToString();
                                break;
                            case 40:
                                row["type"] = GARVOTOR_horizonType.FFHH.ToString();
                                break;
                            default:
                                row["type"] = GARVOTOR_horizonType.benutzerdefiniert.ToString();
                                break;
                        }
                        i++;
                    }
                }

            }
            else
            {
                //Horizont Definition mit Vorgaben erstellen
                horizonUserDefinition = createHorDefTable();
                // Default table has KZ 10 to 99, active and global, with no name, colour or type.
                // Empty colour reads as black, and an empty type goes through
                // getHorizonTypeByEnumString.
                for (int i = 10; i < 100; i++)
                {
                    DataRow r = horizonUserDefinition.NewRow();
                    r[0] = i.ToString();
                     r["active"] = true;
                    r["global"] = true;
                    horizonUserDefinition.Rows.Add(r);
                }

            }

            // Replaces horizons even when the file had fewer rows. Missing KZs keep the template
            // defaults.
            createHorizonArray(horizonUserDefinition);

        }

        /// <summary>
        /// Erstellt Horizont-Array der angegebenen Größe
        /// </summary>
        public void createHorizonArray(DataTable horizonUserDefinition)
        {
            // Always 100 slots, so valid KZs run from 0 to 99.
            horizons = new globalHorizonTemplate[100];

            for (int i = 0; i < horizons.Length; i++)
            {
                horizons[i] = new globalHorizonTemplate();                                         
            }

            // Needs every slot to be filled before this call, because reFill writes into existing
            // templates rather than creating new ones.
            reFillHorizonArry(horizonUserDefinition);            
        }

        /// <summary>
        /// Erstelllt aus einer alten Horizont Def - Datentabelle eine horizons array define mit den werten KZ, Name, Color, Vis
        /// hier werden die alten Definitionen aufgesplittet!!!
        /// </summary>
        /// <param name="oldTable"></param>
        public void setHorizonsFromOldDef(DataTable oldTable)
        {
            int currentKZ;
            foreach (DataRow row in oldTable.Rows)
            {
                if (int.TryParse(row["KZ"].ToString(), out currentKZ))
                {
                    globalHorizonTemplate hori = horizons[currentKZ];
                    hori._horizonName = row["name"].ToString();
                    hori._color = (getColorFromString(row["color"].ToString()));
                    // bool.Parse throws on anything other than "True" or "False", ignoring case.
                    // So an empty active cell stops the import at that row.
                    hori._visible = (bool.Parse(row["active"].ToString()));                    
                }
            }
        }

        /// <summary>
        /// Wird verwendet um das HorizontVerzeichnis in die DataGrid des "HorizontizontVerzeichnes - Tabellenansicht" zu laden :-)
        /// </summary>
        /// <returns></returns>
        public DataTable getHorizonUserDefinition()
        {
            DataTable horizonUserDefinition = createHorDefTable();

            fillHorDefTable(ref horizonUserDefinition);

            return horizonUserDefinition;
        }

        private string getConfigFileAndPath(out string filePath)
        {
            // The path comes from the shared configuration. Only the folder's existence is
            // checked, when saving.
            filePath = Pfade._Instance._KonfigurationspfadMisc;
            return (filePath + "\\horizonDefinition.xml");
        }


        public bool saveHorizonDefinition(out string errorMssg)
        {
            errorMssg = "";
            string filePath = "";
            string configFile = getConfigFileAndPath(out filePath);
            // The folder is not created here. Saving fails with a message if it is missing.
            if (Directory.Exists(filePath) == true)
            {
                DataTable aTable = getHorizonUserDefinition();

                try
                {
                    // The schema is written with the data, so the column types, including the
                    // bools, come back the same on ReadXml.
                    aTable.WriteXml(configFile, XmlWriteMode.WriteSchema);
                    return true;
                }
                catch (Exception ex)
                {
                    errorMssg = ex.Message;
                    return false;
                }
            }
            else
            {
                errorMssg = "Das Konfigurationsverzeichnis konnte nicht gefunden werden.Pfad suche in : " + filePath;
                return false;
            }
        }

        private DataTable createHorDefTable()
        {
            DataTable aTable = new DataTable();
            aTable.TableName = "HorizonDefinition";
            DataColumn col1 = aTable.Columns.Add("KZ", typeof(string));
            DataColumn col2 = aTable.Columns.Add("name", typeof(string));
            DataColumn col3 = aTable.Columns.Add("color", typeof(string));
            DataColumn col4 = aTable.Columns.Add("active", typeof(bool));
            DataColumn col5 = aTable.Columns.Add("global", typeof(bool));
            DataColumn col6 = aTable.Columns.Add("type", typeof(string));
            return aTable;
        }

        /// <summary>
        /// The i &lt; Length guard keeps a table shorter than 100 from throwing. Slots 0 to 9 are
        /// never written.
        /// </summary>
        private void fillHorDefTable(ref DataTable horizonUserDefinition)
        {
            for (int i = 10; i < 100; i++)
            {
                if (i < horizons.Length)
                {
                    DataRow r = horizonUserDefinition.NewRow();
                    r["KZ"] = i.ToString();
                    r["name"] = horizons[i]._horizonName;
                    // Colour is stored as the signed ARGB integer in a string column;
                    // getColorFromString reads it back. For example, opaque red is -65536.
                    r["color"] = (horizons[i]._color.ToArgb());
                    r["active"] = horizons[i]._visible;
                    r["global"] = horizons[i]._visibleGlobal;
                    r["type"] = horizons[i]._Type.ToString();
                    horizonUserDefinition.Rows.Add(r);
                }
            }
        }

        public void reFillHorizonArry(DataTable horizonUserDefinition)
        {
            int currentKZ;
            // The dictionary is rebuilt from scratch, so any types set earlier with setTypebyKZ
            // are replaced by what is in the table.
            dictOfStandardHorizons.Clear();
            foreach (DataRow row in horizonUserDefinition.Rows)
            {
                if (int.TryParse(row["KZ"].ToString(), out currentKZ))
                {
                    // Stops the whole loop, not just this row. Every row after the first KZ above
                    // 99 is ignored. A negative KZ is not caught and throws.
                    if (currentKZ > 99)
                    { return; }

                    horizons[currentKZ]._color = (getColorFromString(row["color"].ToString()));
                    horizons[currentKZ]._horizonName = (row["name"].ToString());

                    if (horizonUserDefinition.Columns.IndexOf("global") > -1)
                    {
                        // The cast throws if the cell is DBNull, for example in a row read from
                        // XML with no value for this column.
                        horizons[currentKZ]._visibleGlobal = ((bool)row["global"]);
                    }
                    else
                    {
                        horizons[currentKZ]._visibleGlobal = (true);                    
                    }

                    horizons[currentKZ]._visible = ((bool)row["active"]);
                    horizons[currentKZ]._Type = macroManager._Instance.getHorizonTypeByEnumString(row["type"].ToString());
                    horizons[currentKZ]._KZ = currentKZ;
                        // When two KZs have the same type, the first one in row order wins. FFHHFG
                        // is left out, so getHorizonKZbyType sends it to KZ 10.
                        if (horizons[currentKZ]._Type != GARVOTOR_horizonType.unbestimmt)
                        {
                            if (horizons[currentKZ]._Type != GARVOTOR_horizonType.FFHHFG)
                            {
                                if (dictOfStandardHorizons.ContainsKey(horizons[currentKZ]._Type) == false)
                                {
                                    dictOfStandardHorizons.Add(horizons[currentKZ]._Type, currentKZ);
                                }
                            }
                        }
                }
            }
        }

        /// <summary>
        /// Konvertiert einen String in eine Color
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public Color getColorFromString(string color)
        {
            // An empty or non-numeric string gives black. The integer is read as full ARGB, so a
            // value with alpha 0 comes out fully transparent.
            if (color == "") { return Color.Black; }

            int intcolor = 0;
            if (int.TryParse(color, out intcolor))
            {
                return Color.FromArgb(intcolor);
            }
            else
            {
                return Color.Black;
            }
        }

        /// <summary>
        /// Gibt True zurück wenn für den angegebenen Horizont ein 
        /// DGM angegeben wurde 
        /// </summary>
        public bool isDGMHorizon(int kz)
        {
            // Throws if _DgmName has been set to null.
            if (horizons[kz]._DgmName.Trim() == "")
            {
                return false;
            }
            else
            {
                return true; 
            }
          
        }

        /// <summary>
        /// Gibt True zurück wenn der Horizont mit KZ Oberboden ist (kann 0 - also "nicht definiert" sein)
        /// </summary>
        /// <param name="KZ"></param>
        /// <returns></returns>
        public bool isHorizonTopSoil(int KZ)
        {
            // Returns false when no Oberboden type is assigned, including when KZ is 0.
            if (dictOfStandardHorizons.ContainsKey(GARVOTOR_horizonType.Oberboden))
            {
                if (dictOfStandardHorizons[GARVOTOR_horizonType.Oberboden] == KZ)
                {
                    return true;
                }
            }
            return false;
        }

        public bool isTopSoilDGM()
        {
            if (dictOfStandardHorizons.ContainsKey(GARVOTOR_horizonType.Oberboden))
            {
                int KZ = dictOfStandardHorizons[GARVOTOR_horizonType.Oberboden];
                if (horizons[KZ]._DgmName.Trim() != "")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gibt die Horizontnummer zum übergebenen Typ zurück
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public int getHorizonKZbyType(zendeRa.lineSegment.GARVOTOR_horizonType type)
        {
            // FFHHFG, unbestimmt and any type with no entry all fall back to KZ 10.
            if (type== GARVOTOR_horizonType.FFHHFG || type== GARVOTOR_horizonType.unbestimmt)
            {
                return 10;
            }

            if (dictOfStandardHorizons.ContainsKey(type))
            {
                return dictOfStandardHorizons[type];
            }

            return 10;
        }

        /// <summary>
        /// Gibt den Typ des Horizonts mit der angegebenen KZ 
        /// </summary>
        /// <param name="kz"></param>
        /// <returns></returns>
        public zendeRa.lineSegment.GARVOTOR_horizonType getHorizonTypeByKZ(int kz)
        {
            return horizons[kz]._Type;
        }

        /// <summary>
        /// Returns the horizon color
        /// </summary>
        /// <param name="KZ"></param>
        /// <returns></returns>
        public Color getColorFromHorizon(int KZ)
        {
            // Falls back to black if KZ is out of range or the array is still null.
            try
            {
                return horizons[KZ]._color;
            }
            catch
            {
                return Color.Black;
            }
        }

        /// <summary>
        /// Gibt den Horizont mit der angegebenen KZ zurück
        /// </summary>
        /// <param name="kz"></param>
        /// <returns></returns>
        public globalHorizonTemplate getHorizonByKZ(int kz)
        {
            try
            {
                return horizons[kz];
            }
            catch
            { }
            return null;
        }
        /// <summary>
        /// Gibt den Horizont mit der angegebenen KZ zurück
        /// </summary>
        /// <param name="kz"></param>
        /// <returns></returns>
        public globalHorizonTemplate getHorizonByKZDisplay(int kz)
        {
            try
            {
                // Takes KZ numbering and subtracts 10. For example, KZ 10 gives display slot 0. A
                // KZ below 10 or above 99 returns null.
                return displayArray[kz-10];
            }
            catch
            { }
            return null;
        }

        /// <summary>
        /// Gibt die Stations- Horizont-Farbe zurück
        /// </summary>
        /// <param name="kz"></param>
        /// <returns></returns>
        public Color getHorizonColorByKZ(int kz)
        {
            try
            {
                return horizons[kz]._color;
            }
            catch { }
            return Color.Black;
        }

        /// <summary>
        /// Gibt den Horizont Namen zurück
        /// </summary>
        /// <param name="kz"></param>
        /// <returns></returns>
        public string getHorizonNameAsStringByKZ(int kz)
        {
            try
            {
                return horizons[kz]._horizonName;
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Weist dem Horizont mit der angegebenen KZ die gewünschte Sichtbarkeit zu
        /// </summary>
        /// <param name="kz"></param>
        /// <param name="visible"></param>
        public void setVisibilityOfHorizon(int kz, bool visible)
        {
            horizons[kz]._visible = visible;
        }

        /// <summary>
        /// Moves every Oberboden and Unterboden type to unbestimmt. The dictionary is left
        /// unchanged, so it can still point to those KZs.
        /// </summary>
        public void prepareTypesForV5()
        {
            foreach (globalHorizonTemplate h in horizons)
            {
                //Kompatibilität zur Funktionalität von Cross Profile V4 - 

                //wenn der Horizon "Oberboden" ist, dann wird der Typ auf unbestimmt gesetzt
                if (h._Type == GARVOTOR_horizonType.Oberboden)
                {
                    h._Type = GARVOTOR_horizonType.unbestimmt;
                }

                //wenn der Horizon "Unterboden" ist, dann wird der Typ auf unbestimmt gesetzt
                if (h._Type == GARVOTOR_horizonType.Unterboden)
                {
                    h._Type = GARVOTOR_horizonType.unbestimmt; 
                }



            }
        }

        /// <summary>
        /// Setzt den Horizont (per KZ) auf den Typ, löscht einen bereits bestehenden Horizont mit dem Typ
        /// </summary>
        /// <param name="type"></param>
        /// <param name="kz"></param>
        public void setTypebyKZ(GARVOTOR_horizonType type, int kz)
        {
            // Keeps each type on one horizon only: any earlier holder is set back to unbestimmt
            // first.
            foreach (globalHorizonTemplate hor in horizons)
            {
                if (hor._Type == type)
                {
                    hor._Type = GARVOTOR_horizonType.unbestimmt;
                }
             
            }

            horizons[kz]._Type = type;
            // Remove returns false when the type was not present. Together with Add, this
            // overwrites the entry. Calling this with unbestimmt or FFHHFG still adds an entry to
            // the dictionary.
            bool removeHor = dictOfStandardHorizons.Remove(type);

            dictOfStandardHorizons.Add(type, kz);



        }
        /// <summary>
        /// Gibt die Sichtbarkeit des Horizontes mit der gewünschten KZ zurück
        /// </summary>
        /// <param name="kz"></param>
        /// <returns></returns>
        public bool getVisibilityOfHorizon(int kz)
        {
            return horizons[kz]._visible;
        }

        /// <summary>
        /// Gibt die Sichtbarkeit des Horizontes mit der gewünschten KZ zurück
        /// </summary>
        /// <param name="kz"></param>
        /// <returns></returns>
        public bool getVisibilityOfHorizonDraw(int kz)
        {
            // Reads the display array, which is indexed from KZ 10, so kz is shifted down by 10.
            // For example, kz 10 reads display slot 0.
            return _globalHorizonDefinitions[kz - 10]._visible;
        }

        #endregion methods




    }


}
