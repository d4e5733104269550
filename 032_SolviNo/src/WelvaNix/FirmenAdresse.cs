/*
 * Holds the company address as a lazily created shared object whose fields are loaded from and
 * saved to a "Firmendaten" table in the shared configuration DataSet. Reading _Adresse first makes
 * sure that table and its seven columns exist, then copies the first row into a new Firmenadresse
 * and caches it. Speichern goes the other way: it replaces the table's rows with one row built
 * from the fields and writes the whole DataSet out as XML with its schema. Reads take row 0 and
 * every save leaves exactly one row, so the table holds a single company record. The address also
 * loads its logo as a Bitmap from the stored path on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Drawing;
using static WelvaNix.Data.Config;

namespace WelvaNix
{
    /// <summary>
    /// Shared holder for the company data: one process-wide instance reached through _Instance,
    /// carrying the postcode lookup and the cached address.
    /// </summary>
    public class Firma
    {
        /// <summary>
        /// Backing field for _Instance; stays null until the first read of _Instance or an explicit
        /// assignment.
        /// </summary>
        private static Firma instance = null;
        /// <summary>
        /// Cached address; null means the next _Adresse read rebuilds it from the configuration
        /// DataSet, so assigning null through the setter forces a reload.
        /// </summary>
        private Firmenadresse adresse = null;
        /// <summary>
        /// Filled once in the constructor and exposed read-only. Lookups use the default ordinal,
        /// case-sensitive string comparer, so "de" does not find the "DE" entry.
        /// </summary>
        public IReadOnlyDictionary<string, string> ZipCodeRegEx;

        public Firma()
        {
            // Country-code keys ("DE", "AT", "CH", "IT", "UK", plus "ALL" as a broad fallback) map
            // to regular-expression text. The patterns carry no ^ or $ anchors, so whether they
            // must match a whole postcode depends on how a caller applies them. The remaining keys
            // are place-name strings mapped to short digit strings, and several of those values
            // repeat under different keys.
            ZipCodeRegEx = new Dictionary<string, string>
                               {
                                   // Postcode patterns of the countries the company address offers (XctrlFirmenadresse).
                                   { "DE", @"\d{5}"}, { "AT", @"\d{4}"}, { "CH", @"\d{4}"}, { "IT", @"\d{5}"},
                                   { "UK", @"[A-Z]{1,2}\d[A-Z\d]? ?\d[A-Z]{2}"}, { "ALL", @"[0-9A-Z -]{3,10}"},
                                   { "Bremen-Mitte", "2833"},
                                   { "Bremen-Nord", "768"},
                                   { "Obervieland", "840"},
                                   { "Findorff", "831"},
                                   { "Burglesum", "782"},
                                   { "Osterholz", "783"},
                                   { "Horn-Lehe", "823"},
                                   { "Oberneuland", "833"},
                                   { "Westerholz", "850"},
                                   { "Borgfeld", "856"},
                                   { "Vegesack (Fehrmoorweide)", "764"},
                                   { "Vegesack (Kirche Vegesack)", "768"},
                                   { "Vegesack (Alt-Aumund)", "765"},
                                   { "Vegesack (Vegesack Mitte)", "799"},
                                   { "Vegesack (Grohn)", "758"},
                                   { "Vegesack (Schönebeck)", "766"},
                                   { "Vegesack (Aumund-Hammersbeck)", "769"},
                                   { "Vegesack (Blumenthal-Rönnebeck)", "771"},
                                   { "Blumenthal (Blumenthal)", "780"},
                                   { "Blumenthal (Lüssum)", "779"},
                                   { "Blumenthal (Rekum)", "777"},
                                   { "Blumenthal (Lankenau)", "781"},
                                   { "Blumenthal (Farge)", "758"},
                                   { "Gröpelingen (Gröpelingen)", "758"},
                                   { "Gröpelingen (Gröpelingerndorf)", "758"},
                                   { "Gröpelingen (Walle)", "831"},
                                   { "Gröpelingen (Oslebshausen)", "843"},
                                   { "Gröpelingen (Tenever)", "782"},
                                   { "Gröpelingen (Hemelingen)", "828"},
                                   { "Gröpelingen (Sebaldsbrück)", "783"},
                                   { "Blockdiek/Aumund (Blockdiek)", "768"},
                                   { "Blockdiek/Aumund (Aumund)", "766"},
                                   { "Blockdiek/Aumund (Vegesack)", "765"},
                                   { "Schwachhausen (Schwachhausen)", "823"},
                                   { "Schwachhausen (Mittelshuchting)", "841"},
                                   { "Schwachhausen (Barkhof)", "527"},
                                   { "Schwachhausen (Alt-Scharmbeck)", "528"},
                                   { "Blumenthal-Stadt/-Dorf (Häfen)", "774"},
                                   { "Blumenthal-Stadt/-Dorf (Lüssum)", "779"},
                                   { "Blumenthal-Stadt/-Dorf (Farge)", "758"},
                                   { "Blumenthal-Stadt/-Dorf (Rekum)", "777"},
                                   { "Blumenthal-Stadt/-Dorf (Lankenau)", "781"},
                                   { "Blumenthal-Stadt/-Dorf (Rönnebeck)", "760"},
                                   { "Blumenthal-Stadt/-Dorf (Grohn)", "758"},
                                   { "Blumenthal-Stadt/-Dorf (Grohn-Ost)", "758"},
                                   { "Burglesum (Burgfeld)", "784"},
                                   { "Burglesum (Oberblumenthal)", "764"},
                                   { "Burglesum (Stadtteil Blumenthal?)", "764"},
                                   { "Burglesum (Farge)", "758"},
                                   { "Burglesum (Lüssum)", "779"},
                                   { "Burglesum (Grohn)", "758"},
                                   { "Burglesum (Rekum)", "777"},
                                   { "Vahr (Vahr)", "833"},
                                   { "Mitte (Hauptbahnhof)", "708"},
                                   { "Mitte (Schwedenplatz)", "195"},
                                   { "Mitte (Schwedenplatz 2)", "661"},
                                   { "Mitte (Krambuden)", "156"},
                                   { "Mitte (Viehhof)", "766"},
                                   { "Mitte (Viehhofswall)", "766"},
                                   { "Mitte (Herdentorswiese)", "766"},
                                   { "Mitte (Hinter der Kaserne)", "766"},
                                   { "Mitte (Vor der Kaserne)", "766"},
                                   { "Mitte (Schmiedestraße)", "762"},
                                   { "Mitte (Schmiedestraße 2)", "822"},
                                   { "Mitte (Falkenstraße)", "191"},
                                   { "Mitte (Falkenstraße 2)", "831"},
                                   { "Mitte (An der Weide)", "915"},
                                   { "Mitte (Heilig-Geist-Straße)", "157"},
                                   { "Mitte (Krause Straße)", "156"},
                                   { "Mitte (Bargkoppel)", "073"},
                                   { "Mitte (Osterfeuerberg)", "032"},
                                   { "Mitte (Am Lonk)", "082"},
                                   { "Mitte (An de Hohweg)", "081"},
                                   { "Mitte (Böttcherstraße)", "156"},
                                   { "Mitte (Olbersstraße)", "057"},
                                   { "Mitte (Vor der Kaserne 2)", "191"},
                                   { "Mitte (Auf der Reihe)", "080"},
                                   { "Mitte ()", "085"},
                                   { "St. Magnus / Marßel (Marßel)", "804"},
                                   { "St. Magnus / Marßel (Huchting)", "841"},
                                   { "St. Magnus / Marßel (Werderland)", "838"},
                                   { "Westend (Bach-/Calvinstraße)", "761"},
                                   { "Westend (Am Wasserwerk)", "569"},
                                   { "Westend (Hans-Endler-Allee)", "763"},
                                   { "Westend (Helmholtzstraße)", "561"},
                                   { "Westend (Robert-Blum-Straße)", "764"},
                                   { "Westend (Bleicherstraße)", "761"},
                                   { "Westend (Achterstraße)", "371"},
                                   { "Westend (Am Dobben)", "722"},
                                   { "Westend (Scharnhorststraße)", "195"},
                                   { "Westend (Arndtstraße)", "761"},
                                   { "Westend (Am Dobben 2)", "586"},
                                   { "Westend (Memeler Straße)", "513"},
                                   { "Westend (Carl-Schurz-Straße)", "761"},
                                   { "Westend (Am Dobben 3)", "723"},
                                   { "Westend (Knochenhauerstraße)", "122"},
                                   { "Westend (Henrich-Plett-Straße)", "761"},
                                   { "Westend (Kellerstraße)", "052"},
                                   { "Westend (Braunstraße)", "731"},
                                   { "Westend (Am Hohentorsplatz)", "508"},
                                   { "Woltmershausen (Woltmershausen)", "841"},
                                   { "Woltmershausen (Waller Brück)", "843"},
                                   { "Woltmershausen (Oslebshausen)", "868"},
                                   { "Woltmershausen (Waller Ried)", "844"},
                                   { "Huchting (Huchting)", "787"},
                                   { "Huchting (Sodenmatt)", "710"},
                                   { "Huchting (Kirchhuchting)", "839"},
                                   { "Huchting (Grolland)", "731"},
                                   { "Huchting (Neu-Schwachhausen)", "836"},
                                   { "Huchting (Tenever)", "782"},
                                   { "Huchting (Arsten)", "855"},
                                   { "Hemelingen (Hemelingen)", "832"},
                                   { "Hemelingen (Hastedt)", "323"},
                                   { "Hemelingen (Tenever)", "784"},
                                   { "Hemelingen (Sebaldsbrück)", "782"},
                                   { "Hemelingen (Mahndorf)", "784"},
                                   { "Hemelingen (Kattenturm)", "781"},
                                   { "Hemelingen (Arbergen)", "829"},
                                   { "Osterholz (Osterholz)", "783"},
                                   { "Osterholz (Osterholz-Tenever)", "783"},
                                   { "Osterholz (Oberneuland)", "833"},
                                   { "Osterholz (Tenever)", "781"},
                                   { "Hulsberg (Am Leibnizplatz)", "442"},
                                   { "Hulsberg (Am Barkhof)", "389"},
                                   { "Hulsberg (Heinrich-von-Gagern-Straße)", "366"},
                                   { "Hulsberg (Hulsberghöhe)", "296"},
                                   { "Hulsberg (Holzhäuser Straße)", "163"},
                                   { "Hulsberg (Am Fuchsberg)", "291"},
                                   { "Hulsberg (Löhningsmühle)", "646"},
                                   { "Hulsberg (Sutthauser Straße)", "761"},
                                   { "Hulsberg (Holzwerder Straße)", "115"},
                                   { "Hulsberg (Am Weingarten)", "869"},
                                   { "Horn-Lehe (Horn)", "823"},
                                   { "Horn-Lehe (Lehe)", "357"},
                                   { "Horn-Lehe (Kuhgrund)", "876"},
                                   { "Horn-Lehe (Borgfeld)", "856"},
                                   { "Horn-Lehe (Universität)", "857"},
                                   { "Horn-Lehe (Friedehorst)", "624"},
                                   { "Horn-Lehe (Leher Heerstraße)", "888"},
                                   { "Horn-Lehe (Zu den Mühren)", "337"},
                                   { "Horn-Lehe (Leher Heerstraße 2)", "766"},
                                   { "Horn-Lehe (Leher Heerweg)", "341"},
                                   { "Findorff (Findorff)", "831"},
                                   { "Findorff (Weidedamm)", "834"},
                                   { "Findorff (Bürgerweide)", "835"},
                                   { "Findorff (Torfhafen)", "833"},
                                   { "Walle (Walle)", "837"},
                                   { "Walle (Steffensweg)", "842"},
                                   { "Walle (Westend)", "845"},
                                   { "Walle (Utbremen)", "846"},
                                   { "Walle (Überseestadt)", "847"},
                                   { "Seehausen (Seehausen)", "856"},
                                   { "Strom (Strom)", "823"},
                                   { "Borgfeld (Borgfeld)", "848"},
                                   { "Oberneuland (Oberneuland)", "849"},
                                   { "Vahr (Gartenstadt Vahr)", "851"},
                                   { "Vahr (Neue Vahr Nord)", "823"},
                                   { "Vahr (Neue Vahr Süd)", "852"}
        };
        }

        /// <summary>
        /// Lazy singleton: the first get builds a Firma, which also builds the lookup dictionary;
        /// later gets return that same object.
        /// </summary>
        public static Firma _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Firma();
                }
                return (instance);
            }
            // Replaces the shared instance. Assigning null makes the next get build a fresh Firma
            // with an empty address cache.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Builds the address on the first read after the cache is empty and returns the cached
        /// object on every later read. Changes made to the DataSet after that are not picked up
        /// until the cache is reset through the setter.
        /// </summary>
        public Firmenadresse _Adresse
        {
            get
            {
                if (adresse == null)
                {
                    adresse = new Firmenadresse();
                    // Must run before the row count and column reads below. Without it, a missing
                    // table makes Tables["Firmendaten"] null and a missing column makes the row
                    // indexer throw.
                    adresse.initializeFirmDataTable();
                    // With no stored row, the address keeps its empty-string defaults. It is
                    // already assigned to the cache, so later reads return this empty object too.
                    if (XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Rows.Count < 1)
                        return adresse;
                    // Only the first row is read. A DBNull cell turns into an empty string through
                    // ToString, so missing values never come back as null.
                    adresse._BRZNr = XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Rows[0]["BRZ_Nr"].ToString();
                    adresse._Name = XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Rows[0]["Name"].ToString();
                    adresse._Name2 = XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Rows[0]["Name2"].ToString();
                    adresse._Strasse = XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Rows[0]["Strasse"].ToString();
                    adresse._PLZ = XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Rows[0]["PLZ"].ToString();
                    adresse._Ort = XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Rows[0]["Ort"].ToString();
                    adresse._LogoPath = XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Rows[0]["LogoPath"].ToString();
                }
                return adresse;
            }
            set
            {
                adresse = value;
            }
        }

        /// <summary>
        /// Plain record of the company fields plus the logic that maps them to and from the
        /// "Firmendaten" table. The fields are public and edited directly before calling Speichern.
        /// </summary>
        public class Firmenadresse
        {
            /// <summary>
            /// Each field starts as an empty string, so an address built without a stored row never
            /// holds null in these fields.
            /// </summary>
            public string _BRZNr = string.Empty;
            public string _Name = string.Empty;
            public string _Name2 = string.Empty;
            public string _Strasse = string.Empty;
            public string _PLZ = string.Empty;
            public string _Ort = string.Empty;
            public string _LogoPath = "";

            public Firmenadresse()
            {
            }

            /// <summary>
            /// Each get reads the file again and returns a new Bitmap, or null when no file exists
            /// at _LogoPath. Each returned Bitmap belongs to the caller to dispose.
            /// </summary>
            public Bitmap _LogoBMP
            {
                get
                {
                    return (loadPictureFromPath(_LogoPath));
                }
            }

            /// <summary>
            /// File.Exists returns false for an empty, null or malformed path instead of throwing,
            /// so those cases also return null. A file that exists but is not a readable image
            /// still makes the Bitmap constructor throw.
            /// </summary>
            private Bitmap loadPictureFromPath(string path)
            {
                if (File.Exists(path))
                    return (new Bitmap(path));
                return null;
            }

            /// <summary>
            /// Idempotent schema setup: it adds the "Firmendaten" table if it is absent, then adds
            /// whichever of the seven columns are missing. Columns added by name alone get the
            /// string type. Columns that already exist are left untouched.
            /// </summary>
            public void initializeFirmDataTable()
            {
                // The inner null check repeats this Contains test, so a table is added only when
                // none of that name exists.
                if (!XMLConfigData_Instance._DataSet.Tables.Contains("Firmendaten"))
                {
                    if (XMLConfigData_Instance._DataSet.Tables["Firmendaten"] == null)
                    {
                        DataTable mTable = XMLConfigData_Instance._DataSet.Tables.Add("Firmendaten");
                    }
                }
                // BRZ_Nr, Name and PLZ use the one-line form, while the others use a block with an
                // unused local. Both forms add the column the same way.
                if (!XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Contains("BRZ_Nr")) XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Add("BRZ_Nr");
                if (!XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Contains("Name")) XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Add("Name");
                if (!XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Contains("Name2"))
                {
                    DataColumn mColumn = XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Add("Name2");
                }
                if (!XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Contains("Strasse"))
                {
                    DataColumn mColumn = XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Add("Strasse");
                }
                if (!XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Contains("PLZ")) XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Add("PLZ");
                if (!XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Contains("Ort"))
                {
                    DataColumn mColumn = XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Add("Ort");
                }
                if (!XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Contains("LogoPath"))
                {
                    DataColumn mColumn = XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Columns.Add("LogoPath");
                }
            }

            /// <summary>
            /// Writes the current field values back as the only company row, then saves the whole
            /// configuration DataSet, including any other tables, to disk.
            /// </summary>
            public void Speichern()
            {
                // Guarantees the table and all seven columns exist before the row is built.
                // Otherwise the column assignments below would throw on a fresh or older
                // configuration.
                initializeFirmDataTable();
                // Clearing first keeps the table at a single row, which is the row _Adresse reads
                // back as row 0.
                XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Rows.Clear();
                // NewRow only creates a detached row with the table's columns. It joins the table
                // when Rows.Add is called below.
                var r_ = XMLConfigData_Instance._DataSet.Tables["Firmendaten"].NewRow();
                r_["BRZ_Nr"] = _BRZNr;
                r_["Name"] = _Name;
                r_["Name2"] = _Name2;
                r_["Strasse"] = _Strasse;
                r_["PLZ"] = _PLZ;
                r_["Ort"] = _Ort;
                r_["LogoPath"] = _LogoPath;
                XMLConfigData_Instance._DataSet.Tables["Firmendaten"].Rows.Add(r_);
                // The path is the three configuration values joined as-is, so any directory
                // separators must already be part of those values. WriteSchema stores the table
                // and column definitions with the data, so the same structure comes back when the
                // file is read in again.
                XMLConfigData_Instance._DataSet.WriteXml(Pfade._Instance._Konfigurationspfad + XMLConfigData_Instance._Folder + XMLConfigData_Instance._ConfigFile, XmlWriteMode.WriteSchema);
            }
        }
    }
}
