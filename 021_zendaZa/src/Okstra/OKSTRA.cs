/*
 * Builds an OKSTRA inventory (Oklabi_NET Datenbestand) of road-design objects and writes it to CTE
 * or XML files. Initialize must run first: it fills the element-to-key map, creates the version
 * and inventory, builds the shared key/value pairs and the standard Trasse, and sets the FBL
 * (Fachbedeutungsliste). The Create methods turn their inputs into a property dictionary with
 * OkstraObjectBuilder and pass it to CreateAndInitOkstraObject, which adds an object of the named
 * type to the singleton's inventory. Objects are then linked through OkstraExtentions relations or
 * object-valued properties. Export writes the whole inventory as XML to a temporary .okx file and
 * packs that file into a zip archive.
 */
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;
using System.IO;

namespace Okstra
{
    public class OKSTRA
    {
        /// <summary>
        /// Maps each element kind to the attribute name that identifies its items, for example
        /// AchsElement to "AENummer". Initialize fills it, and it is reachable inside the assembly
        /// through DictionarySubItem.
        /// </summary>
        private Dictionary<OkstraElement, string> dictionarySubItem = new Dictionary<OkstraElement, string>();
        private Dictionary<string, Oklabi_NET.Fachobjekt> dictionaryPunktobjekte = new Dictionary<string, Oklabi_NET.Fachobjekt>();

        #region Datenspeicherung

        List<SchlüsselWertPaarOkstra> schluesselWertPaare = new List<SchlüsselWertPaarOkstra>();
        #endregion Datenspeicherung

        /// <summary>
        /// The constructor is public, so other instances can exist. Most methods here, however,
        /// read and write the singleton through Instance, so they act on its inventory whichever
        /// object they are called on.
        /// </summary>
        public OKSTRA() { }



        ///<summary>
        /// @brief Singleton instance of the OKSTRA class.
        ///
        /// @details Dieser Getter bietet einen globalen Zugriff auf die Singleton-Instanz der OKSTRA-Klasse.
        public static OKSTRA Instance
        {
            get
            {
                // The instance is created lazily on first access and then reused for every later
                // call.
                if (instance == null)
                    instance = new OKSTRA();
                return instance;
            }
        }

        #region OkstraParameter

        /// <summary>
        /// Die Okstra Version.
        /// </summary>
        public Oklabi_NET.Version Version { get => version; set => version = value; }
        /// <summary>
        /// Datenbestand.
        /// </summary>
        public Oklabi_NET.Datenbestand Bestand { get => bestand; set => bestand = value; }


        /// <summary>
        /// These pairs stay null until Initialize runs. The Create methods read them through
        /// Instance, so calling those methods before Initialize fails when they access
        /// InternalObjekt.
        /// </summary>
        public SchlüsselWertPaarOkstra AchsElementTypGerade { get => achsElementTypGerade; set => achsElementTypGerade = value; }
        public SchlüsselWertPaarOkstra AchsElementTypKreis { get => achsElementTypKreis; set => achsElementTypKreis = value; }
        public SchlüsselWertPaarOkstra AchsElementTypKlothoide { get => achsElementTypKlothoide; set => achsElementTypKlothoide = value; }
        public SchlüsselWertPaarOkstra BestandStatusUnbekannt { get => bestandStatusUnbekannt; set => bestandStatusUnbekannt = value; }
        public SchlüsselWertPaarOkstra AchsFachBedeutungHauptachse { get => achsFachBedeutungHauptachse; set => achsFachBedeutungHauptachse = value; }
        public SchlüsselWertPaarOkstra GradientenFachBedeutungHauptfahrbahn { get => gradientenFachBedeutungHauptfahrbahn; set => gradientenFachBedeutungHauptfahrbahn = value; }

        public Oklabi_NET.Fachobjekt StandardTrasse { get => standardTrasse; set => standardTrasse = value; }


        public SchlüsselWertPaarOkstra ArtHorizontsLinie { get => artHorizontsLinie; set => artHorizontsLinie = value; }
        public SchlüsselWertPaarOkstra ArtHorizontsFlaeche { get => artHorizontsFlaeche; set => artHorizontsFlaeche = value; }

        internal Dictionary<OkstraElement, string> DictionarySubItem { get => dictionarySubItem; set => dictionarySubItem = value; }

        /// <summary>
        /// FachbedeutungslistenVersion
        /// </summary>
        public Oklabi_NET.FblVersion FachbedeutungslistenVersion { get => fachbedeutungslistenVersion; }
        /// <summary>
        /// Fachbedeutungsliste
        /// </summary>
        public Oklabi_NET.Fachbedeutungsliste FachbedeutungsListe { get => fachbedeutungsListe; }

        /// <summary>
        /// The defaults for the FBL version and state. CreateREBVB22001 passes them to Initialize,
        /// giving FBL 2.4 for "NW".
        /// </summary>
        public int OkstraFBLVersionMajor { get; } = 2;
        public int OkstraFBLVersionMinor { get; } = 4;
        public string OkstraFBLState { get; } = "NW";

        public bool IsInitialized { get => isInitialized; set => isInitialized = value; }
        public SchlüsselWertPaarOkstra SeitenEigenschaftNormal { get => seitenEigenschaftNormal; set => seitenEigenschaftNormal = value; }
        public SchlüsselWertPaarOkstra SeitenEigenschaftBruchkante { get => seitenEigenschaftBruchkante; set => seitenEigenschaftBruchkante = value; }
        public SchlüsselWertPaarOkstra SeitenEigenschaftFormkante { get => seitenEigenschaftFormkante; set => seitenEigenschaftFormkante = value; }
        public Dictionary<string, Oklabi_NET.Fachobjekt> DictionaryPunktobjekte { get => dictionaryPunktobjekte; set => dictionaryPunktobjekte = value; }
        public SchlüsselWertPaarOkstra ArtDGMUrgelände { get => artDGMUrgelände; set => artDGMUrgelände = value; }
        public SchlüsselWertPaarOkstra ArtDGMKnoten { get => artDGMKnoten; set => artDGMKnoten = value; }
        public SchlüsselWertPaarOkstra ArtDGMBestand { get => artDGMBestand; set => artDGMBestand = value; }
        public SchlüsselWertPaarOkstra ArtDGMPlanung { get => artDGMPlanung; set => artDGMPlanung = value; }
        public SchlüsselWertPaarOkstra ArtDGMSonstiges { get => artDGMSonstiges; set => artDGMSonstiges = value; }

        #endregion OkstraParameter
        #region Importfunktionen



        /// <summary>
        /// Sets up the singleton's state once. A second call does nothing while IsInitialized is
        /// true. Any exception is caught and printed, and the method then returns without setting
        /// IsInitialized, so a later call runs the whole setup again.
        /// </summary>
        public void Initialize(int versionMajor, int versionMinor, int fblVersionMajor, int fblVersionMinor, string bundesland)
        {
            try
            {
                if (!IsInitialized)
                {
                    // TryAdd keeps a retried initialization from throwing on keys that an earlier,
                    // failed run already added. Several element kinds share a key name, for
                    // example Gradiente and GradientenKoordinate both map to "ANummer".
                    dictionarySubItem.TryAdd(OkstraElement.AchsElement, "AENummer");
                    dictionarySubItem.TryAdd(OkstraElement.Gradiente, "ANummer");
                    dictionarySubItem.TryAdd(OkstraElement.Querprofil, "CNummer");
                    dictionarySubItem.TryAdd(OkstraElement.GradientenKoordinate, "ANummer");
                    dictionarySubItem.TryAdd(OkstraElement.Profillinie, "line_number");
                    dictionarySubItem.TryAdd(OkstraElement.Querprofilpunkt, "PKTID");
                    dictionarySubItem.TryAdd(OkstraElement.Ausrundung, "AUNummer");
                    dictionarySubItem.TryAdd(OkstraElement.Dreieck, "DRIEcknum");
                    dictionarySubItem.TryAdd(OkstraElement.Bruchkante, "ID");
                    dictionarySubItem.TryAdd(OkstraElement.Punkt, "PNR");
                    dictionarySubItem.TryAdd(OkstraElement.Punkte, "PNR");			
					dictionarySubItem.TryAdd(OkstraElement.REBPunkt, "PNR");
                    dictionarySubItem.TryAdd(OkstraElement.REBLinie, "ID");
                    dictionarySubItem.TryAdd(OkstraElement.REBFlaeche, "ID");
                    dictionarySubItem.TryAdd(OkstraElement.REBVolumen, "ID");
                    dictionarySubItem.TryAdd(OkstraElement.DGMOben, "DN");
                    dictionarySubItem.TryAdd(OkstraElement.DGMUnten, "DN");
					dictionarySubItem.TryAdd(OkstraElement.Mengendefinition, "MDNummer");
                    dictionarySubItem.TryAdd(OkstraElement.AusgabDatBauw, "AusgabDatBauw");
                    dictionarySubItem.TryAdd(OkstraElement.BauwBesteht, "BauwBesteht");
                    dictionarySubItem.TryAdd(OkstraElement.BauwGeaendert, "BauwGeaendert");


					// The order matters here: the inventory is created from Version, so Version
					// has to be set on the line before it.
					Version = Oklabi_NET.Version.Erzeuge(versionMajor, versionMinor);
                    Bestand = Oklabi_NET.Datenbestand.Erzeuge(this.Version);

                    // Each pair gets a key, a name and a value as constructor arguments. The
                    // values are the strings written into objects later, through InternalObjekt.
                    achsElementTypGerade = new SchlüsselWertPaarOkstra("ENAMETYP", "GERADE", "3");
                    achsElementTypKreis = new SchlüsselWertPaarOkstra("ENAMETYP", "KREIS", "1");
                    achsElementTypKlothoide = new SchlüsselWertPaarOkstra("ENAMETYP", "KLOTHOIDE", "2");

                    seitenEigenschaftNormal = new SchlüsselWertPaarOkstra("CSEITENEIGENSCHAFT", "GERADE", "Normal");
                    seitenEigenschaftBruchkante = new SchlüsselWertPaarOkstra("CSEITENEIGENSCHAFT", "KREIS", "Bruchkante");
                    SeitenEigenschaftFormkante = new SchlüsselWertPaarOkstra("CSEITENEIGENSCHAFT", "KLOTHOIDE", "Formkante");

                    BestandStatusUnbekannt = new SchlüsselWertPaarOkstra("BestandStatus", "GERADE", "999");

                    AchsFachBedeutungHauptachse = new SchlüsselWertPaarOkstra("Achse_FBGR", "GERADE", "8000");
                    GradientenFachBedeutungHauptfahrbahn = new SchlüsselWertPaarOkstra("Grad_FBGR", "GERADE", "11110");

                    ArtHorizontsLinie = new SchlüsselWertPaarOkstra("P_HArt_GE", "GERADE", "1");
                    ArtHorizontsFlaeche = new SchlüsselWertPaarOkstra("P_HArt_GE", "KREIS", "2");

                    ArtDGMUrgelände = new SchlüsselWertPaarOkstra("D_BDGM", "GERADE", "1");
                    ArtDGMKnoten = new SchlüsselWertPaarOkstra("D_BDGM", "KREIS", "4");
                    ArtDGMBestand = new SchlüsselWertPaarOkstra("D_BDGM", "KLOTHOIDE", "6");
                    ArtDGMPlanung = new SchlüsselWertPaarOkstra("D_BDGM", "UEBERHOEHT", "8");
                    ArtDGMSonstiges = new SchlüsselWertPaarOkstra("D_BDGM", "SONSTIGES", "0");


                    // The standard Trasse is added to the singleton's inventory and kept in a
                    // field. From then on, every axis made by CreateAxis links to it through
                    // GTRASSIERUNG.
                    standardTrasse = Instance.Bestand.FuegeHinzu(Oklabi_NET.Objektart.Gib("Achse", Instance.Version));
                    standardTrasse.FuegeHinzu("ANummer", Oklabi_NET.AnyType.Erzeuge("Standard_Trasse"));


                    // SetTechnicalMeaningList catches its own errors. A failed FBL setup therefore
                    // does not stop IsInitialized from being set on the next line.
                    SetTechnicalMeaningList(fblVersionMajor, fblVersionMinor, bundesland);

                    IsInitialized = true;


                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Fehler beim initialisieren von Okstra: " + ex.Message);
            }
        }


        /// <summary>
        /// Calls Vernichte on the singleton's inventory. The Version and Bestand properties still
        /// hold the same references afterwards.
        /// </summary>
        public void Delete()
        {
            Instance.Bestand.Vernichte();
        }

        /// <summary>
        /// Builds the FBL version from the major and minor numbers and the state, builds the list
        /// from that version, and attaches the list to the inventory. Because it uses the bestand
        /// field, it can only succeed once Initialize has created the inventory. Errors are printed
        /// and swallowed.
        /// </summary>
        public void SetTechnicalMeaningList(int fblVersionMajor, int fblVersionMinor, string bundesland)
        {
            try
            {
                fachbedeutungslistenVersion = Oklabi_NET.FblVersion.Erzeuge(fblVersionMajor, fblVersionMinor, bundesland);
                fachbedeutungsListe = Oklabi_NET.Fachbedeutungsliste.Erzeuge(fachbedeutungslistenVersion);
                bestand.SetzeFbl(fachbedeutungsListe);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Fehler beim setzen der FBL: " + ex.Message);
            }
        }


        /// <summary>
        /// Reads the FBL version back from the inventory rather than from the field. With the
        /// defaults 2 and 4, it returns "2.4".
        /// </summary>
        public string GetTechnicalMeaningListVersion()
        {
            var fblVersion = bestand.GibFblVersion();
            return fblVersion.GibHauptversion().ToString() + "." + fblVersion.GibUnterversion().ToString();
        }

        /// <summary>
        /// Walks every object of type Achse in the singleton's inventory, casting each one to
        /// Fachobjekt.
        /// </summary>
        public void IterateInventory()
        {
            var objektArtAchse = Oklabi_NET.Objektart.Gib("Achse", Instance.Bestand.GibVersion());
            var filterAchse = new Oklabi_NET.Objektartfilter();
            filterAchse.FuegeHinzu(objektArtAchse);
            var enumAchse = Instance.Bestand.GibEnumerator(filterAchse);
            while (enumAchse.MoveNext())
            {
                var achse = (Oklabi_NET.Fachobjekt)enumAchse.Current;
            }
        }

        /// <summary>
        /// Collects the axes and axis elements of the inventory.
        /// </summary>
        public Trassierungsobjekte GetObjectsFromLagemodell()
        {
            Trassierungsobjekte objekte = new Trassierungsobjekte();
            objekte.Achsen.AddRange(GetObjects(OkstraType.Achse));
            objekte.Achselemente.AddRange(GetObjects(OkstraType.Achselement));
            return objekte;
        }

        /// <summary>
        /// Looks up the object type by the enum member's name. OkstraType.Achse, for example,
        /// queries the type "Achse", so enum names must match the model's type names exactly. The
        /// method returns an empty list when the inventory holds no object of that type.
        /// </summary>
        private List<Oklabi_NET.Fachobjekt> GetObjects(OkstraType type)
        {
            List<Oklabi_NET.Fachobjekt> objekte = new List<Oklabi_NET.Fachobjekt>();
            var filter = new Oklabi_NET.Objektartfilter();
            filter.FuegeHinzu(Oklabi_NET.Objektart.Gib(type.ToString(), Instance.Bestand.GibVersion()));
            var enumerator = Instance.Bestand.GibEnumerator(filter);
            while (enumerator.MoveNext())
            {
                objekte.Add((Oklabi_NET.Fachobjekt)enumerator.Current);
            }
            return objekte;
        }

        /// <summary>
        /// Builds a sample REB calculation. It initializes with OKSTRA 2.22 and the default FBL,
        /// calls Delete on the inventory, and then adds a Berechnung_REB with a Mengengruppe and
        /// one REB point.
        /// </summary>
        void CreateREBVB22001()
        {
            // versionMajor is given as 2 directly, which is the same value as
            // OKSTRA_VERSION_MAJOR.
            Instance.Initialize(versionMajor: 2, versionMinor: OKSTRA_VERSION_MINOR, fblVersionMajor: Instance.OkstraFBLVersionMajor, fblVersionMinor: Instance.OkstraFBLVersionMinor, bundesland: Instance.OkstraFBLState);
            Instance.Delete();

            // Gesamtrelation (Berechnung REB)
            var berechnung = Instance.CreateOkstraObject(
                OkstraType.Berechnung_REB,
                ("BBerechnung", "3"));

            // Berechnungsmenge (Mengengruppe)
            var berechnungsmenge = Instance.CreateOkstraObject(
                OkstraType.Mengengruppe,
                ("GMText", "Ob_BP"),
                ("GREBPunktobjekt", "NEIN"),
                ("GREBLinienobjekt", "JA"),
                ("GREBFlaechenobjekt", "NEIN"),
                ("GREBVolumenK", "NEIN"),
                ("GREBVolumenL", "NEIN"),
                ("GREBVolumenF", "NEIN"),
                ("GFehlermeldung", "NEIN"));

            // Links the Mengengruppe to the calculation under the Mengendefinition element. The
            // Mengengruppe flags only line objects with "JA".
            OkstraExtentions.AddOkstraRelation(berechnung, OkstraElement.Mengendefinition, berechnungsmenge);

            // REB-Punktobjekt
            OkstraExtentions.AddOkstraRelation(berechnungsmenge, OkstraElement.REBPunkt, Instance.CreateREBPunktobjekt(
                "BP",
                new valtenia.VectorGeometry.Point(1, 2, 3),
                "2504"
                ));
        }
        #endregion Importfunktionen


        #region Exportfunktionen


        /// <summary>
        /// Chooses the output converter from ausgabeTyp. The converter wraps a file output created
        /// for dateiName, and Entlade then writes the singleton's whole inventory.
        /// </summary>
        public void ExportInventory(OkstraAusgabe ausgabeTyp, string dateiName)
        {
            var datateiausgabe = Oklabi_NET.DateiAusgabe.Erzeuge(dateiName);
            Oklabi_NET.AusgabeKonverter aus = null;

            if (ausgabeTyp == OkstraAusgabe.CTE)
                aus = Oklabi_NET.CTEAusgabeKonverter.Erzeuge(datateiausgabe);
            else if (ausgabeTyp == OkstraAusgabe.XML)
                aus = Oklabi_NET.XMLAusgabeKonverter.Erzeuge(datateiausgabe);

            aus.Entlade(Instance.Bestand);
        }

        /// <summary>
        /// Writes the inventory as OKSTRA XML into the zip archive dateiName, as one entry named like
        /// the archive with the extension .okx. Returns the number of entries written.
        /// </summary>
        public int Export(string dateiName)
        {
            // Derives the entry name from the archive name. For example, "projekt.zip" gives the
            // entry "projekt.okx".
            string okxName = Path.GetFileNameWithoutExtension(dateiName) + ".okx";
            // The XML is written to the temp folder first, because the Oklabi converter writes to
            // a file path while the zip entry needs a stream.
            string okxFile = Path.Combine(Path.GetTempPath(), okxName);
            ExportInventory(OkstraAusgabe.XML, okxFile);
            // Disposing the ZipOutputStream finishes the archive and also closes the FileStream
            // that File.Create opened.
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(dateiName)))
            {
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(okxName));
                using (var okx = File.OpenRead(okxFile))
                {
                    okx.CopyTo(zip);
                }
                zip.CloseEntry();
            }
            // The temporary .okx file is deleted only after the archive has been closed. This line
            // is not reached if an earlier step throws.
            File.Delete(okxFile);
            // The archive always holds exactly one entry, so the result is always 1.
            return 1;
        }

        /// <summary>
        /// Takes the same inputs as CreateAndInitOkstraObject, with the arguments in the reverse
        /// order.
        /// </summary>
        public static Oklabi_NET.Fachobjekt AddOkstraObject(Dictionary<string, object> properties, OkstraType okstraType)
        {

            return CreateAndInitOkstraObject(okstraType, properties);
        }

        /// <summary>
        /// The key "GeometrieObjekt" is treated as a valtenia Point and becomes a GeoPunkt, with Z
        /// narrowed to float. For example, Z = 123.456789012 is stored with only about seven
        /// significant digits. Every other value is wrapped unchanged.
        /// </summary>
        public static Oklabi_NET.Fachobjekt CreateAndInitOkstraObject(OkstraType type, Dictionary<string, object> props)
        {
            // The object type is looked up by the enum member's name and the singleton's version,
            // and the new object is added to the singleton's inventory before any properties are
            // set.
            var newType = Instance.Bestand.FuegeHinzu(Oklabi_NET.Objektart.Gib(type.ToString(), Instance.Version));
            foreach (var prop in props)
            {
                // Only the exact key "GeometrieObjekt" gets this conversion. Any other key holding
                // a Point is wrapped as it is.
                if (prop.Key == "GeometrieObjekt")
                {
                    var point = prop.Value as valtenia.VectorGeometry.Point;
                    // X and Y are passed as double and Z as float, so Z = 100.000001 becomes
                    // roughly 100.0.
                    newType.FuegeHinzu(prop.Key, Oklabi_NET.AnyType.Erzeuge(Oklabi_NET.GeoPunkt.Erzeuge(Oklabi_NET.Koordinate.Erzeuge(point.X, point.Y, (float)point.Z))));
                }
                else
                {
                    // Properties are added in the dictionary's enumeration order, one FuegeHinzu
                    // call per key.
                    newType.FuegeHinzu(prop.Key, Oklabi_NET.AnyType.Erzeuge(prop.Value));
                }
            }

            return newType;
        }

        public Oklabi_NET.Fachobjekt CreateAxis(string achsBezeichnung)
        {
            // An axis gets the main-axis meaning, the unknown status, the caller's name as
            // ANummer, and a link to the standard Trasse created in Initialize.
            var props = new OkstraObjectBuilder()
                .AddProperty("Achse_FBGR", Instance.AchsFachBedeutungHauptachse.InternalObjekt)
                .AddProperty("BestandStatus", Instance.BestandStatusUnbekannt.InternalObjekt)
                .AddProperty("ANummer", achsBezeichnung)
                .AddProperty("GTRASSIERUNG", Instance.StandardTrasse)
                .Build();

            return AddOkstraObject(props, OkstraType.Achse);
        }



        /// <summary>
        /// Creates the element object from the segment values. It then creates two Achshauptpunkt
        /// objects from the segment's begin and end X/Y, with Z fixed at 0, and links them to the
        /// element as APunkt_A and APunkt_E.
        /// </summary>
        public Oklabi_NET.Fachobjekt CreateAxisElement(SchlüsselWertPaarOkstra achsElementTyp, AxisSegment seg)
        {
            var dictAchsElement = new OkstraObjectBuilder()
                        .AddProperty("AENAMETYP", achsElementTyp.InternalObjekt)
                        .AddProperty("AStation", seg.Station)
                        .AddProperty("Laenge", seg.Laenge)
                        .AddProperty("Winkel", seg.Winkel)
                        .AddProperty("Param", seg.Parameter)
                        .AddProperty("RadiusA", seg.RadiusAnfang)
                        .AddProperty("RadiusE", seg.RadiusEnde)
                        .Build();

            // The element is created with OkstraType.Achse as its type.
            var AchsElement = AddOkstraObject(
                dictAchsElement,
                OkstraType.Achse);



            // Haupptunktanfang 
            var dict = new OkstraObjectBuilder()
               .AddProperty("GeometrieObjekt", new valtenia.VectorGeometry.Point(seg.HauptPunktBeginX, seg.HauptPunktBeginY, 0))
               .Build();

            // The Point goes through the GeometrieObjekt branch of CreateAndInitOkstraObject, so
            // it is stored as a GeoPunkt.
            var Hauptpunkt1 = AddOkstraObject(dict, OkstraType.Achshauptpunkt);
            OkstraExtentions.AddOkstraProperty(AchsElement, "APunkt_A", Hauptpunkt1);


            // Haupptunktende 
            dict = new OkstraObjectBuilder(dict)
               .SetProperty("GeometrieObjekt", new valtenia.VectorGeometry.Point(seg.HauptPunktEndeX, seg.HauptPunktEndeY, 0))
               .Build();

            // The builder was seeded with the previous dictionary and only GeometrieObjekt was set
            // again, so the second main point gets the end coordinates.
            var Hauptpunkt2 = AddOkstraObject(dict, OkstraType.Achshauptpunkt);
            OkstraExtentions.AddOkstraProperty(AchsElement, "APunkt_E", Hauptpunkt2);

            return AchsElement;
        }

        /// <summary>
        /// infoText is passed to the builder as C_ANOTE even when it is left at its empty default.
        /// </summary>
        public Oklabi_NET.Fachobjekt CreateGradient(string gradientenName, string infoText = "")
        {
            var props = new OkstraObjectBuilder()
                .AddProperty("BestandStatus", Instance.BestandStatusUnbekannt.InternalObjekt)
                .AddProperty("Grad_FBGR", Instance.GradientenFachBedeutungHauptfahrbahn.InternalObjekt)
                .AddProperty("ANummer", gradientenName)
                .AddProperty("C_ANOTE", infoText)
                .Build();

            return AddOkstraObject(props, OkstraType.Gradiente);
        }

        /// <summary>
        /// Creates a Grad_Koor object from station and height. It adds an Ausrundung only when
        /// ausrundungWert is non-zero.
        /// </summary>
        public Oklabi_NET.Fachobjekt CreateGradientSegment(double station, double hoehe, double ausrundungWert = 0)
        {
            var gradSegment = AddOkstraObject(new OkstraObjectBuilder()
                .AddProperty("GStation", station)
                .AddProperty("GHoehe", hoehe)
                .Build(), OkstraType.Grad_Koor);

            // Zero means no rounding. Exactly 0.0 skips the block, while any other value, however
            // small, creates an Ausrundung.
            if (ausrundungWert != 0)
            {
                var ausrundung = CreateAndInitOkstraObject(OkstraType.Ausrundung, new Dictionary<string, object>());

                // Only the magnitude is stored. For example, -3000 becomes HALBMESSER 3000, and
                // the sign is not recorded anywhere in this method.
                if (ausrundungWert < 0)
                {
                    ausrundungWert *= -1;
                }

                // The Ausrundung starts with no properties and receives only its radius here. It
                // is then tied to the gradient point under the Ausrundung element.
                OkstraExtentions.SetOkstraProperty(ausrundung, OkstraObjectProperties.HALBMESSER, ausrundungWert);
                OkstraExtentions.AddOkstraRelation(gradSegment, OkstraElement.Ausrundung, ausrundung);
            }

            return gradSegment;
        }

        public Oklabi_NET.Fachobjekt CreateCrossSection(double station)
        {
            return AddOkstraObject(new OkstraObjectBuilder()
                .AddProperty("CStation", station)
                .Build(), OkstraType.Querprofil);
        }

        /// <summary>
        /// Creates a Profillinie with the unknown status and the line horizon kind. The optional
        /// meaning is added afterwards.
        /// </summary>
        public Oklabi_NET.Fachobjekt CreateCrossSectionLine(string horizontKZ, string horizontBedeutung)
        {
            var line = AddOkstraObject(new OkstraObjectBuilder()
                .AddProperty("BestandStatus", Instance.BestandStatusUnbekannt.InternalObjekt)
                .AddProperty("C_HArt", Instance.ArtHorizontsLinie.InternalObjekt)
                .AddProperty("CHKZ", horizontKZ)
                .Build(), OkstraType.Profillinie);

            // An empty horizontBedeutung skips the meaning entirely. Otherwise CHFBED is set from
            // a pair built from horizontKZ and the meaning.
            if (horizontBedeutung != "")
            {
                var fachbedeutung = new SchlüsselWertPaarOkstra("CHFBED", horizontKZ, horizontBedeutung);
                OkstraExtentions.SetOkstraProperty(line, "CHFBED", fachbedeutung.InternalObjekt);
            }

            return line;
        }

        public Oklabi_NET.Fachobjekt CreateCrossSectionPoint(string bezeichnung, double achsAbstand, double hoehe)
        {
            return AddOkstraObject(new OkstraObjectBuilder()
                .AddProperty("ANummer", bezeichnung)
                .AddProperty("ZAchsabstand", achsAbstand)
                .AddProperty("GHoehe", hoehe)
                .Build(), OkstraType.QP_Punkt);
        }

        /// <summary>
        /// Each bound becomes a property only when it has a value. For example, ZOben = 10 and
        /// DZUnten = 0.5 give an object with exactly the properties RIZDefinitionZOben and
        /// RIZDefinitionDZUnten. With no arguments at all, the Rauminhaltsdefinition has no
        /// properties.
        /// </summary>
        public Oklabi_NET.Fachobjekt CreateVolumeDefinition(
            double? ZOben = null,
            double? ZUnten = null,
            double? DZOben = null,
            double? DZUnten = null)
        {
            var volMengeBuilder = new OkstraObjectBuilder();

            if (ZOben.HasValue)
                volMengeBuilder.AddProperty("RIZDefinitionZOben", ZOben.Value);

            if (ZUnten.HasValue)
                volMengeBuilder.AddProperty("RIZDefinitionZUnten", ZUnten.Value);

            if (DZOben.HasValue)
                volMengeBuilder.AddProperty("RIZDefinitionDZOben", DZOben.Value);

            if (DZUnten.HasValue)
                volMengeBuilder.AddProperty("RIZDefinitionDZUnten", DZUnten.Value);

            return AddOkstraObject(volMengeBuilder.Build(), OkstraType.Rauminhaltsdefinition);
        }

        /// <summary>
        /// Every value arrives as a string, so AddPropertyIfNotNull only drops null values and
        /// never takes its DateTime path here.
        /// </summary>
        public Oklabi_NET.Fachobjekt CreateOkstraObject<T>(T okstraType, params (string propertyName, string value)[] properties) where T : Enum
        {
            OkstraObjectBuilder builder = new OkstraObjectBuilder();

            foreach (var (propertyName, value) in properties)
            {
                string propName = propertyName;
                object propValue = value;

                AddPropertyIfNotNull(builder, propName, propValue);
            }

            // The type is found by parsing okstraType's name within T and casting the result to
            // OkstraType, which is then passed with the built dictionary to AddOkstraObject.
            return AddOkstraObject((Dictionary<string, object>)builder.Build(), (OkstraType)Enum.Parse(typeof(T), okstraType.ToString()));
        }


        #region GenerateOkstraObject

        /// <summary>
        /// Skips null values, so optional arguments simply leave their property out. A DateTime,
        /// including a non-null DateTime? (which boxes as a DateTime), becomes an Oklabi Datum with
        /// only year, month and day kept.
        /// </summary>
        private void AddPropertyIfNotNull(OkstraObjectBuilder builder, string propertyName, object value)
        {
            // The time part is zeroed, so a value at 14:30 is stored as midnight of the same day.
            if (value is System.DateTime dateTime)
            {
                builder.AddProperty(propertyName, Oklabi_NET.Datum.Erzeuge(
                    dateTime.Year, dateTime.Month, dateTime.Day,
                    0, 0, 0, 0));
            }
            else if (value != null)
            {
                builder.AddProperty(propertyName, value);
            }
        }

        /// <summary>
        /// The first five values are always passed through, but a null one is still dropped. An
        /// empty string is not null, so it is stored as an empty property.
        /// </summary>
        public Oklabi_NET.Fachobjekt CreateCalculation(string berechnung, string massnahme, string auftragNr, string vertragNr, string kostenTraeger, DateTime? zeitStempel = null, string aufsteller = null, string erläuterung = null)
        {
            var builder = new OkstraObjectBuilder();
            AddPropertyIfNotNull(builder, "BBerechnung", berechnung);
            AddPropertyIfNotNull(builder, "BMassnahme", massnahme);
            AddPropertyIfNotNull(builder, "GAuftragsnummer", auftragNr);
            AddPropertyIfNotNull(builder, "GVertragsnummer", vertragNr);
            AddPropertyIfNotNull(builder, "TKostentraeger", kostenTraeger);
            AddPropertyIfNotNull(builder, "BZeitstempel", zeitStempel);
            AddPropertyIfNotNull(builder, "GAufsteller", aufsteller);
            AddPropertyIfNotNull(builder, "GErlauterung", erläuterung);

            return AddOkstraObject(builder.Build(), OkstraType.Berechnung_REB);
        }

        #endregion GenerateOkstraObject



        /// <summary>
        /// Wraps one coordinate in an AnyType GeoPunkt. Z is narrowed to float the same way as in
        /// CreateAndInitOkstraObject.
        /// </summary>
        public Oklabi_NET.AnyType addGeoPointOkstra(double x, double y, double z = 0)
        {
            return Oklabi_NET.AnyType.Erzeuge(Oklabi_NET.GeoPunkt.Erzeuge(Oklabi_NET.Koordinate.Erzeuge(x, y, (float)z)));
        }

        /// <summary>
        /// Returns both the Flaeche object and its GeoLinie, so that CreateSurface can assemble a
        /// GeoFlaeche from the line geometry.
        /// </summary>
        public (Oklabi_NET.Fachobjekt, Oklabi_NET.GeoLinie) CreateLine(string fachBedeutung, GeometrieManager.GeoConnectedCurve linienObjekt)
        {

            // The object type used for the line is Flaeche, and it carries the caller's meaning as
            // FBED.
            var linie = AddOkstraObject(new OkstraObjectBuilder()
                .AddProperty("FBED", fachBedeutung)
                .Build(), OkstraType.Flaeche);



            // Declared outside the loop and assigned again for each GeoArc, so each arc builds its
            // own AnyType.
            Oklabi_NET.AnyType geoPktAnyType;

            var geoLinie = Oklabi_NET.GeoLinie.Erzeuge();
            // Curve elements are processed in list order. Elements that are neither GeoLine nor
            // GeoArc add nothing.
            foreach (var element in linienObjekt.CurveList)
            {
                if (element is GeometrieManager.GeoLine)
                {
                    var geoLinienKomponente = element as GeometrieManager.GeoLine;
                    // Each GeoLine adds two 2-D points, from SP and from EP. Two GeoLines
                    // therefore add four points, even where the EP of one equals the SP of the
                    // next.
                    geoLinie.FuegeHinzu(Oklabi_NET.GeoPunkt.Erzeuge(Oklabi_NET.Koordinate.Erzeuge(geoLinienKomponente.SP.X, geoLinienKomponente.SP.Y)));
                    geoLinie.FuegeHinzu(Oklabi_NET.GeoPunkt.Erzeuge(Oklabi_NET.Koordinate.Erzeuge(geoLinienKomponente.EP.X, geoLinienKomponente.EP.Y)));
                }
                else if (element is GeometrieManager.GeoArc)
                {
                    var geoArc = element as GeometrieManager.GeoArc;
                    // The arc AnyType starts from the SP point, and CP and EP are then added to
                    // it. The true flag is passed to AnyType.Erzeuge as given.
                    geoPktAnyType = Oklabi_NET.AnyType.Erzeuge(Oklabi_NET.GeoPunkt.Erzeuge(Oklabi_NET.Koordinate.Erzeuge(geoArc.SP.X, geoArc.SP.Y)), true);
                    geoPktAnyType.FuegeHinzu<Oklabi_NET.GeoPunkt>(Oklabi_NET.GeoPunkt.Erzeuge(Oklabi_NET.Koordinate.Erzeuge(geoArc.CP.X, geoArc.CP.Y)));
                    geoPktAnyType.FuegeHinzu<Oklabi_NET.GeoPunkt>(Oklabi_NET.GeoPunkt.Erzeuge(Oklabi_NET.Koordinate.Erzeuge(geoArc.EP.X, geoArc.EP.Y)));
                    // The GeoKreisbogen is built from the three-point AnyType and then set back
                    // into that same AnyType, which is added to the line as a single entry.
                    var geoKreisbogen = Oklabi_NET.GeoKreisbogen.Erzeuge(geoPktAnyType);
                    geoPktAnyType.Setze<Oklabi_NET.Geometrie>(geoKreisbogen);
                    geoLinie.FuegeHinzu(geoPktAnyType);
                }
            }
            // The geometry is attached only after the loop, once all segments are in the GeoLinie.
            linie.Setze("GeometrieObjekt", Oklabi_NET.AnyType.Erzeuge(geoLinie));

            return (linie, geoLinie);
        }

        /// <summary>
        /// Creates the surface object and then calls CreateLine for the outer boundary and for each
        /// inner boundary. Every CreateLine call adds its own object, so a surface with two holes
        /// adds four objects in total.
        /// </summary>
        public (Oklabi_NET.Fachobjekt, Oklabi_NET.GeoFlaeche) CreateSurface(string fachBedeutungFlaeche, string fachBedeutungLinie, GeometrieManager.GeoConnectedCurve outerLine, List<GeometrieManager.GeoConnectedCurve> innerLines)
        {

            var flaeche = AddOkstraObject(new OkstraObjectBuilder()
                .AddProperty("FBED", fachBedeutungFlaeche)
                .Build(), OkstraType.Flaeche);

            (var linie1, var geoOuterLine) = Instance.CreateLine(fachBedeutungLinie, outerLine);

            // The outer boundary's GeoLinie seeds the GeoFlaeche. Inner boundaries are added in
            // list order, and an empty list leaves the surface with its outer boundary only.
            var geoFlaeche = Oklabi_NET.GeoFlaeche.Erzeuge(geoOuterLine);

            foreach (var element in innerLines)
            {
                (var linieInner, var geoInnerLine) = Instance.CreateLine(fachBedeutungLinie, element);

                geoFlaeche.FuegeHinzu(geoInnerLine);
            }

            flaeche.Setze("GeometrieObjekt", Oklabi_NET.AnyType.Erzeuge(geoFlaeche));

            return (flaeche, geoFlaeche);
        }

        /// <summary>
        /// DArt is first set from the given art pair. When dgmBedeutung is non-empty, DArt is set
        /// again from a pair built from dgmKZ and dgmBedeutung.
        /// </summary>
        public Oklabi_NET.Fachobjekt CreateDGM(string dgmBezeichnung, string dgmKZ, string dgmBedeutung, SchlüsselWertPaarOkstra art, string infoText = "")
        {

                var dgmObjekt = AddOkstraObject(new OkstraObjectBuilder()
                .AddProperty("C_ANOTE", infoText)
                .AddProperty("ANummer", dgmBezeichnung)
                .AddProperty("DArt", art.InternalObjekt)
                .Build(), OkstraType.DGM);

            if (dgmBedeutung != "")
            {
                var fachbedeutung = new SchlüsselWertPaarOkstra("DArt", dgmKZ, dgmBedeutung);
                OkstraExtentions.SetOkstraProperty(dgmObjekt, "DArt", fachbedeutung.InternalObjekt);
            }

            return dgmObjekt;
        }

        /// <summary>
        /// The Point goes through the GeometrieObjekt conversion, so its Z is narrowed to float.
        /// </summary>
        public Oklabi_NET.Fachobjekt CreateREBPunktobjekt(string punktNummer, valtenia.VectorGeometry.Point geometrie, string punktFachbedeutung)
        {

            return AddOkstraObject(new OkstraObjectBuilder()
                    .AddProperty("ObjektIdentifikation", punktNummer)
                    .AddProperty("BFBED", punktFachbedeutung)
                    .AddProperty("GeometrieObjekt", geometrie)
                    .Build(), OkstraType.REB_Punktobjekt);
        }

        /// <summary>
        /// Both lists must have at least three entries, because only indices 0 to 2 are read. A
        /// shorter list throws ArgumentOutOfRangeException, and any extra entries are ignored.
        /// </summary>
        public Oklabi_NET.Fachobjekt CreateTriangle(int dreiecksNummer, string dreieckBedeutung, List<valtenia.VectorGeometry.Point> dreiecksPunkte, List<string> dreiecksPunktNummern, string punktFachBedeutung)
        {

            var dreieck = AddOkstraObject(new OkstraObjectBuilder()
                .AddProperty("DRIEcknum", dreiecksNummer)
                .AddProperty("DRIEckbed", dreieckBedeutung)
                .Build(), OkstraType.Dreieck);

            //Punkt1       
            var props = new OkstraObjectBuilder()
                .AddProperty("PNR", dreiecksPunktNummern[0].ToString())
                .AddProperty("FBED", punktFachBedeutung)
                .AddProperty("GeometrieObjekt", dreiecksPunkte[0])
                .AddProperty("Refcount", true)
                .Build();

            // Each corner becomes its own allgemeines_Punktobjekt, linked to the triangle under
            // the Punkte element.
            OkstraExtentions.AddOkstraRelation(dreieck, OkstraElement.Punkte, AddOkstraObject(props, OkstraType.allgemeines_Punktobjekt));


            //Punkt2   
            props = new OkstraObjectBuilder(props) 
                .SetProperty("PNR", dreiecksPunktNummern[1].ToString())
                .SetProperty("GeometrieObjekt", dreiecksPunkte[1])
                .Build();


            // The second and third builders are seeded from the previous dictionary, so FBED and
            // Refcount carry over while PNR and GeometrieObjekt are replaced.
            OkstraExtentions.AddOkstraRelation(dreieck, OkstraElement.Punkte, AddOkstraObject(props, OkstraType.allgemeines_Punktobjekt));


            //Punkt3
            props = new OkstraObjectBuilder(props)
                .SetProperty("PNR", dreiecksPunktNummern[2].ToString())
                .SetProperty("GeometrieObjekt", dreiecksPunkte[2])
                .Build();

            OkstraExtentions.AddOkstraRelation(dreieck, OkstraElement.Punkte, AddOkstraObject(props, OkstraType.allgemeines_Punktobjekt));



            //Erzeugt 3 Seiteneigenschaften
            for (int i = 0; i < 3; i++)
            {
                // Adds three CSEITEN entries, all set to the Normal side property. Initialize must
                // have run, or SeitenEigenschaftNormal is null.
                dreieck.FuegeHinzu("CSEITEN", Oklabi_NET.AnyType.Erzeuge(SeitenEigenschaftNormal.InternalObjekt));
            }

            return dreieck;
        }

        /// <summary>
        /// Each vertex must be a zalroRia.TriangulationPoint, or the cast for PNR throws
        /// InvalidCastException. The vertex itself is passed as GeometrieObjekt.
        /// </summary>
        public Oklabi_NET.Fachobjekt CreateBreakEdge(string fachBedeutungBruchkante, List<zalroRia.constrainedTriangulationVertex> bruchKantenPunkte)
        {


            var linie = AddOkstraObject(new OkstraObjectBuilder()
                .AddProperty("FBED", fachBedeutungBruchkante)
                .Build(), OkstraType.Bruchkante);

            // Vertices are added in list order, and each one becomes a separate point object under
            // the Punkt element. An empty list yields a Bruchkante with no points.
            foreach (var element in bruchKantenPunkte)
            {

                var props = new OkstraObjectBuilder()
                .AddProperty("PNR", ((zalroRia.TriangulationPoint)element).Name.ToString())
                .AddProperty("FBED", fachBedeutungBruchkante)
                .AddProperty("GeometrieObjekt", element)
                .AddProperty("Refcount", true)
                .Build();

                OkstraExtentions.AddOkstraRelation(linie, OkstraElement.Punkt, AddOkstraObject(props, OkstraType.allgemeines_Punktobjekt));
            }




            return linie;
        }



        #endregion Exportfunktionen


        #region private Functionslogik 

        /// <summary>
        /// Opens the file with a CTE input converter and reads its version before loading. The
        /// loaded inventory is returned and is not assigned to this class's bestand.
        /// </summary>
        private static Oklabi_NET.Datenbestand LiesCTE(string name)
        {
            var eingabe = Oklabi_NET.DateiEingabe.Erzeuge(name);
            var kon = Oklabi_NET.CTEEingabeKonverter.Erzeuge(eingabe);
            var vers = kon.GibVersion();
            var versText = vers.GibText();

            return kon.Lade(null);
        }

        /// <summary>
        /// Loads an XML file into a separate inventory. When the schema file exists, it first tells
        /// the converter where the schema lives.
        /// </summary>
        private static Oklabi_NET.Datenbestand LiesXML(string name)
        {
            var eingabe = Oklabi_NET.DateiEingabe.Erzeuge(name);
            var kon = Oklabi_NET.XMLEingabeKonverter.Erzeuge(eingabe);
            var vers = kon.GibVersion();
            var versText = vers.GibText();
            // GibEigenschaft is called with XMLSCHEMA, and the result is checked with File.Exists
            // relative to the current directory.
            var schema = vers.GibFachdatenmodell().GibEigenschaft(Oklabi_NET.eModelleigenschaft.XMLSCHEMA, vers);
            if (File.Exists(schema))
            {
                // The location is XSDDIR, a backslash, and the schema path with its backslashes
                // turned into forward slashes. For example, "xsd" and "okstra\x.xsd" give
                // "xsd\okstra/x.xsd".
                var schemaDir = vers.GibFachdatenmodell().GibEigenschaft(Oklabi_NET.eModelleigenschaft.XSDDIR, vers) + "\\" + schema.Replace("\\", "/");
                kon.SetzeSchemaLocation(schemaDir);
            }
            // The version object is released before loading. Lade(null) is then called on the
            // converter.
            vers.Vernichte();
            return kon.Lade(null);
        }


        #endregion

        #region Attribute

        /// <summary>
        /// OKSTRA_VERSION_MAJOR is 2 and OKSTRA_VERSION_MINOR is 22. CreateREBVB22001 reads
        /// OKSTRA_VERSION_MINOR to request version 2.22.
        /// </summary>
        public const int OKSTRA_VERSION_MAJOR = 2;
        public const int OKSTRA_VERSION_MINOR = 22;
        private SchlüsselWertPaarOkstra achsElementTypGerade;
        private SchlüsselWertPaarOkstra achsElementTypKreis;
        private SchlüsselWertPaarOkstra achsElementTypKlothoide;

        private SchlüsselWertPaarOkstra seitenEigenschaftNormal;
        private SchlüsselWertPaarOkstra seitenEigenschaftBruchkante;
        private SchlüsselWertPaarOkstra seitenEigenschaftFormkante;

        private SchlüsselWertPaarOkstra artHorizontsLinie;
        private SchlüsselWertPaarOkstra artHorizontsFlaeche;

        private SchlüsselWertPaarOkstra artDGMUrgelände;
        private SchlüsselWertPaarOkstra artDGMKnoten;
        private SchlüsselWertPaarOkstra artDGMBestand;
        private SchlüsselWertPaarOkstra artDGMPlanung;
        private SchlüsselWertPaarOkstra artDGMSonstiges;



        private SchlüsselWertPaarOkstra bestandStatusUnbekannt;
        private SchlüsselWertPaarOkstra achsFachBedeutungHauptachse;
        private SchlüsselWertPaarOkstra gradientenFachBedeutungHauptfahrbahn;

        private Oklabi_NET.Fachobjekt standardTrasse;

        /// <summary>
        /// Set only at the end of a complete Initialize, so a failed run leaves it false.
        /// </summary>
        private bool isInitialized = false;

        /// <summary>
        /// The backing field for Instance, which is null until Instance is first read.
        /// </summary>
        private static OKSTRA instance = null;

        // OKSTRA Version
        private Oklabi_NET.Version version;

        // OKSTRA Daten
        private Oklabi_NET.Datenbestand bestand;

        // FBL Version
        private Oklabi_NET.FblVersion fachbedeutungslistenVersion;

        // FBL Daten
        private Oklabi_NET.Fachbedeutungsliste fachbedeutungsListe;


        #endregion Attribute
    }
}
