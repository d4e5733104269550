/*
 * Turns the whole sewer project held by WeldeLin.Get() into one DataSet and writes it, schema
 * included, as an XML file. SaveProject first defines empty tables with fixed column layouts. It
 * then walks manholes, pipes, double manholes, connectors, reducers and break-ups, adding rows
 * that are linked across tables either by Nummer or by object IDs that TC_ID_Mapping turns into
 * integers. Helper types add or fill further tables, and the project's own option and position
 * tables are committed and copied in. The TC_LinkData and TC_ID_Mapping calls bracket the work:
 * their Ini methods run first, and their results are added only after every row has been built.
 */
using System;
using System.Data;
using System.Data.Common;
using GeometrieManager;
using valtenia;
using Newtonsoft.Json.Linq;
using solsaBex;

namespace WeldeLin
{
    /// <summary>
    /// Dient der Verwaltung der Kanaldaten.
    /// </summary>
    public static partial class sewerDataTools   
    {
        /// <summary>
        /// Speichert die Datensätze in eine XML-Textdatei.
        /// </summary>
        public static void SaveProject(string filePathName)
        {

            // Both calls run before any table or row exists. Every later use of TC_ID_Mapping and
            // TC_LinkData in this method comes after them, ending with the copy of
            // TC_LinkData.saveTable and AppandSaveMapper just before the file is written.
            TC_LinkData.IniSaveTable();
            TC_ID_Mapping.IniSaveMapper();

            // dsKanal collects every table that goes into the file. Table names must be unique
            // within a DataSet, and Tables.Add throws DuplicateNameException for a name already
            // present. That rule also covers tables handed in ready-made by helpers such as
            // KM_childCoupleLinkContainer.getTable, ShaftDataManager or GARVOTOR_SectionList.
            System.Data.DataSet dsKanal = new System.Data.DataSet();

            // dt is reused as a cursor for whichever table is being defined, and newRow holds the
            // row being filled. A row from NewRow is not part of its table until Rows.Add. Any
            // column left unset stays DBNull, and WriteXml leaves DBNull columns out of the row's
            // element.
            System.Data.DataTable dt;
            DataRow newRow;

            #region WeldeLin

            // WeldeLin holds one row per manhole. Several columns are typed short, but the manhole
            // loop assigns int values to them. The DataRow converts each value to short on
            // assignment, so a value outside the short range makes that assignment throw.
            dt = dsKanal.Tables.Add("WeldeLin");

            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("Bezeichnung", typeof(string));
            dt.Columns.Add("ISYBAU", typeof(string));
            dt.Columns.Add("Strassenname", typeof(string));
            dt.Columns.Add("Strassenschluessel", typeof(string));
            dt.Columns.Add("Typ", typeof(string));
            dt.Columns.Add("GerinneTyp", typeof(string));
            // Hersteller is a short, while the value written into it is the int from
            // TC_ID_Mapping.GetIntFromGuid, or 0 when there is no supplier.
            dt.Columns.Add("Hersteller", typeof(short));
            dt.Columns.Add("HerstellerName", typeof(string));
            dt.Columns.Add("TransportAnker", typeof(bool));
            dt.Columns.Add("Unterteil", typeof(short));
            dt.Columns.Add("UnterteilWert", typeof(string));
            dt.Columns.Add("Verbindungssystem", typeof(short));
            dt.Columns.Add("VerbindungssystemWert", typeof(string));
            dt.Columns.Add("Bankett", typeof(short));
            dt.Columns.Add("art_Steiggang", typeof(short));
            dt.Columns.Add("art_Beschichtung", typeof(short));
            dt.Columns.Add("TypBetongute", typeof(short));
            dt.Columns.Add("DatumLieferung", typeof(System.DateTime));
            dt.Columns.Add("MaterialOberteil", typeof(string));
            dt.Columns.Add("Baustoff", typeof(string));
            dt.Columns.Add("BasisDurchmesser", typeof(double));
            dt.Columns.Add("Wanddicke", typeof(double));
            dt.Columns.Add("Bodenstaerke", typeof(double));
            dt.Columns.Add("Arbeitsraum", typeof(double));
            dt.Columns.Add("Type", typeof(short));
            dt.Columns.Add("entwaesserungsType", typeof(short));
            dt.Columns.Add("azID", typeof(string));
            dt.Columns.Add("IstFertiggestellt", typeof(bool));
            dt.Columns.Add("IstBestand", typeof(bool));
            dt.Columns.Add("autoAbsturz", typeof(bool));
            dt.Columns.Add("festesGefaelle", typeof(double));
            dt.Columns.Add("mitPodest", typeof(bool));
            dt.Columns.Add("FertigstellungGefordert", typeof(System.DateTime));
            dt.Columns.Add("FertigAm", typeof(System.DateTime));
            dt.Columns.Add("SachkontenBestimmung", typeof(string));
            dt.Columns.Add("LVPositionsnummer", typeof(string));
            dt.Columns.Add("AufbruchID", typeof(string));
            dt.Columns.Add("arbeitsBreite", typeof(string));
            dt.Columns.Add("arbeitsBreiteSelbst", typeof(string));
            dt.Columns.Add("BauwerkOberkante", typeof(double));
            dt.Columns.Add("BauwerkDeckenstaerke", typeof(double));
            dt.Columns.Add("alte_GOK", typeof(double));
            dt.Columns.Add("neue_GOK", typeof(double));
            dt.Columns.Add("beschriftungswinkel", typeof(double));
            // ID_Schacht is the manhole's mapped integer. Pipes and connectors refer to manholes
            // through the same kind of integer, not through Nummer or the Guid.
            dt.Columns.Add("ID_Schacht", typeof(int));
            // Guid columns keep the value exactly as the objects hold it. Because the schema is
            // written with the data, they read back as Guid rather than as text.
            dt.Columns.Add("idAufmasspunkt", typeof(System.Guid));
            dt.Columns.Add("GarvotorOrtID", typeof(System.Guid));
            dt.Columns.Add("BerechnungAnHaltung", typeof(string));
            dt.Columns.Add("OberbauAlt", typeof(string));
            dt.Columns.Add("OberbauNeu", typeof(string));
            dt.Columns.Add("Abbruch", typeof(double));

            #endregion

            #region WeldeLinAnschluesse
            // WeldeLinAnschluesse and WeldeLinBeschriftung each get exactly one row per manhole.
            // The first holds the manhole centre with its height. The second holds the label
            // anchor in plan only, which is why it has no Z column.
            dt = dsKanal.Tables.Add("WeldeLinAnschluesse");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("X", typeof(double));
            dt.Columns.Add("Y", typeof(double));
            dt.Columns.Add("Z", typeof(double));

            #endregion

            #region WeldeLinBeschriftung
            dt = dsKanal.Tables.Add("WeldeLinBeschriftung");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("X", typeof(double));
            dt.Columns.Add("Y", typeof(double));
            #endregion

            #region WeldeLinPolyPlatten
            // WeldeLinPolyPlatten can hold any number of rows per manhole, one per outline vertex,
            // and only polygonal manholes add to it. Rows are added in the order of polyShape.PL,
            // so within one Nummer the row order is the vertex order.
            dt = dsKanal.Tables.Add("WeldeLinPolyPlatten");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("X", typeof(double));
            dt.Columns.Add("Y", typeof(double));
            dt.Columns.Add("Z", typeof(double));
            #endregion

            // ISLlinks arrives with whatever layout KM_childCoupleLinkContainer.getTable gives it
            // for that name. The manhole loop fills it through each link's saveTable, keyed by
            // manhole Nummer.
            dsKanal.Tables.Add(KM_childCoupleLinkContainer.getTable("ISLlinks"));

            #region WeldeLinTrassen
            // WeldeLinTrassen holds one row per pipe. The two manholes a pipe joins are stored in
            // schachtLeitung1 and schachtLeitung2 as mapped integers rather than as Nummer. The
            // pipe's own mapped integer goes into IDTrasse.
            dt = dsKanal.Tables.Add("WeldeLinTrassen");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("Strassenname", typeof(string));
            dt.Columns.Add("Strassenschluessel", typeof(string));
            dt.Columns.Add("schachtLeitung1", typeof(int));
            dt.Columns.Add("schachtLeitung2", typeof(int));
            dt.Columns.Add("Material", typeof(string));
            dt.Columns.Add("RohrOZ", typeof(string));
            dt.Columns.Add("Rohrhersteller", typeof(string));
            dt.Columns.Add("IDRohr", typeof(int));
            dt.Columns.Add("Breite", typeof(double));
            dt.Columns.Add("Hoehe", typeof(double));
            dt.Columns.Add("Profiltyp", typeof(string));
            dt.Columns.Add("BOWandstaerkeKaempfer", typeof(double));
            dt.Columns.Add("BOWandstaerkeSohle", typeof(double));
            dt.Columns.Add("BOWandstaerkeScheitel", typeof(double));
            dt.Columns.Add("Gefaelle", typeof(double));
            dt.Columns.Add("Grabenbreite", typeof(double));
            dt.Columns.Add("Laenge", typeof(double));
            dt.Columns.Add("Anfangsstation", typeof(double));
            dt.Columns.Add("Endstation", typeof(double));
            dt.Columns.Add("BGNeigung", typeof(double));
            dt.Columns.Add("BGBoeschung", typeof(bool));
            dt.Columns.Add("azID", typeof(string));
            dt.Columns.Add("IstFertiggestellt", typeof(bool));
            dt.Columns.Add("FertigstellungGefordert", typeof(System.DateTime));
            dt.Columns.Add("FertigAm", typeof(System.DateTime));
            dt.Columns.Add("ignoriereDIN4124", typeof(bool));
            dt.Columns.Add("SachkontenBestimmung", typeof(string));
            dt.Columns.Add("IstGeteilt", typeof(string));
            dt.Columns.Add("IstEntwaess", typeof(string));
            dt.Columns.Add("KZhalberdeckel", typeof(string));
            dt.Columns.Add("TextOffset", typeof(double));
            dt.Columns.Add("TextOffsetQuer", typeof(double));
            dt.Columns.Add("TextWinkelFrei", typeof(double));
            dt.Columns.Add("Fixpunkt_Anfang", typeof(bool));
            dt.Columns.Add("Fixpunkt_Ende", typeof(bool));
            dt.Columns.Add("Fixpunkt_EN", typeof(bool));
            dt.Columns.Add("Bestand", typeof(bool));
            dt.Columns.Add("gabenendeFormel", typeof(string));
            // okType is an int column, but the pipe loop writes only the codes 0 and 1 into it.
            dt.Columns.Add("okType", typeof(int));
            dt.Columns.Add("cutHorIndex", typeof(int));
            dt.Columns.Add("fillHorIndex", typeof(int));
            dt.Columns.Add("coverHorIndex", typeof(int));
            dt.Columns.Add("pitDepthIndex", typeof(int));
            dt.Columns.Add("IDTrasse", typeof(int));
            dt.Columns.Add("GarvotorOrtID", typeof(System.Guid));
            dt.Columns.Add("entwaesserungsType", typeof(short));
            #endregion

            #region WeldeLinFinalisierung
            // Planned and actual finalisation ranges go into two tables of the same shape, and the
            // actual table adds azFinalisierungIst. Either table can hold any number of rows per
            // pipe, one for each entry of FinalList or FinalListReal, all keyed by the pipe's
            // Nummer.
            dt = dsKanal.Tables.Add("WeldeLinFinalisierung");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("StationVon", typeof(double));
            dt.Columns.Add("StationBis", typeof(double));
            dt.Columns.Add("DatumVon", typeof(System.DateTime));
            dt.Columns.Add("DatumBis", typeof(System.DateTime));
            #endregion  

            #region WeldeLinFinalisierungIst
            dt = dsKanal.Tables.Add("WeldeLinFinalisierungIst");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("StationVon", typeof(double));
            dt.Columns.Add("StationBis", typeof(double));
            dt.Columns.Add("DatumVon", typeof(System.DateTime));
            dt.Columns.Add("DatumBis", typeof(System.DateTime));
            dt.Columns.Add("azFinalisierungIst", typeof(string));
            #endregion 

            #region Haltungsanfang, Haltungsende, Beschriftung
            // Pipe start, end and label points follow the manhole pattern. There are three tables,
            // each with one row per pipe, all joined by Nummer, and the label is again stored
            // without Z.
            dt = dsKanal.Tables.Add("WeldeLinHaltungsanfang");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("X", typeof(double));
            dt.Columns.Add("Y", typeof(double));
            dt.Columns.Add("Z", typeof(double));

            dt = dsKanal.Tables.Add("WeldeLinHaltungsende");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("X", typeof(double));
            dt.Columns.Add("Y", typeof(double));
            dt.Columns.Add("Z", typeof(double));

            dt = dsKanal.Tables.Add("WeldeLinHaltungsbeschriftung");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("X", typeof(double));
            dt.Columns.Add("Y", typeof(double));
            #endregion

            #region formulaLinks
            // formulaLinks is shared by four kinds of owner: manholes, pipes, connectors and the
            // end manholes of connectors all call saveFormulaLinks into it. In each call, the
            // FilterObjectTypes value is the only argument that tells these owners apart.
            dt = dsKanal.Tables.Add("formulaLinks");
            dt.Columns.Add("Type", typeof(byte));
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("Link", typeof(string));
            #endregion

            #region WeldeLinDoppelschaechte
            // A double manhole refers to its two pipes by their Nummer, not by mapped integer, so
            // it depends on those Nummer values being the ones written to WeldeLinTrassen.
            dt = dsKanal.Tables.Add("WeldeLinDoppelschaechte");
            dt.Columns.Add("Doppelschacht", typeof(string));
            dt.Columns.Add("Haltung1", typeof(string));
            dt.Columns.Add("Haltung2", typeof(string));
            #endregion

            #region WeldeLinQuerungen

            // The crossing tables are created by GarvotorQuerungTool and must exist before the
            // pipe loop, where each crossing writes into them.
            GarvotorQuerungTool.createSaveTable(ref dsKanal);

            #endregion

            #region WeldeLinAushub
            // WeldeLinAushub and WeldeLinAbschnitt share one layout but take different lists: the
            // pipe's BodenAustausch entries and its PipeSupport entries. Each row carries the pipe
            // Nummer in Haltung.
            dt = dsKanal.Tables.Add("WeldeLinAushub");
            dt.Columns.Add("Haltung", typeof(string));
            dt.Columns.Add("Bezeichnung", typeof(string));
            dt.Columns.Add("Station", typeof(double));
            dt.Columns.Add("Dicke", typeof(double));
            #endregion

            #region WeldeLinAbschnitt
            dt = dsKanal.Tables.Add("WeldeLinAbschnitt");
            dt.Columns.Add("Haltung", typeof(string));
            dt.Columns.Add("Bezeichnung", typeof(string));
            dt.Columns.Add("Station", typeof(double));
            dt.Columns.Add("Dicke", typeof(double));
            #endregion

            #region WeldeLinOberbauten3D_aushub
            // Pipe pavements go to two tables, one for AushubOberbau and one for EinbauOberbau.
            // Connector pavements share WeldeLinOberbauten3D_Anschluss and are told apart by
            // IstAushub. In all three tables azR11 holds the Name of the object returned by
            // IF_GetOberbau, and a pavement for which that returns null writes no row.
            dt = dsKanal.Tables.Add("WeldeLinOberbauten3D_aushub");
            dt.Columns.Add("Haltung", typeof(string));
            dt.Columns.Add("Station", typeof(double));
            dt.Columns.Add("Station_bis", typeof(double));
            dt.Columns.Add("Abbruch", typeof(double));
            dt.Columns.Add("azR11", typeof(string));
            #endregion

            #region WeldeLinOberbauten3D_einbau
            dt = dsKanal.Tables.Add("WeldeLinOberbauten3D_einbau");
            dt.Columns.Add("Haltung", typeof(string));
            dt.Columns.Add("Station", typeof(double));
            dt.Columns.Add("Station_bis", typeof(double));
            dt.Columns.Add("Abbruch", typeof(double));
            dt.Columns.Add("azR11", typeof(string));
            #endregion

            #region WeldeLinOberbauten3D_Anschluss
            dt = dsKanal.Tables.Add("WeldeLinOberbauten3D_Anschluss");
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Station", typeof(double));
            dt.Columns.Add("Station_bis", typeof(double));
            dt.Columns.Add("azR11", typeof(string));
            dt.Columns.Add("IstAushub", typeof(bool));
            #endregion

            #region "WeldeLinProfile"
            // Both the profile table and its clone are filled by saveProfile in the pipe loop. The
            // call with false goes to WeldeLinProfile and the call with true goes to
            // WeldeLinProfileStuetzen.
            dt = dsKanal.Tables.Add("WeldeLinProfile");
            dt.Columns.Add("Haltung", typeof(string));
            dt.Columns.Add("Profil", typeof(string));
            dt.Columns.Add("Station", typeof(double));
            dt.Columns.Add("Hoehe", typeof(double));

            // Clone copies the column layout of WeldeLinProfile but none of its rows. The support
            // profiles therefore share that layout and only need a different table name, since
            // table names must be unique within a DataSet.
            DataTable dtProfileStuetzen = dsKanal.Tables["WeldeLinProfile"].Clone();
            dtProfileStuetzen.TableName = "WeldeLinProfileStuetzen";
            dsKanal.Tables.Add(dtProfileStuetzen);
            #endregion

            #region KanalverfuellSections
            // KanalverfuellSections holds one row per fill section of a pipe. Type is a string
            // column that receives fillSection.Typ.ToString(), so the file holds text here, not a
            // number.
            dt = dsKanal.Tables.Add("KanalverfuellSections");
            dt.Columns.Add("Haltung", typeof(string));
            dt.Columns.Add("StartStation", typeof(double));
            dt.Columns.Add("EndStation", typeof(double));
            dt.Columns.Add("Type", typeof(string));
            #endregion KanalverfuellSections

            #region WeldeLinKnicke
            // Each axis kink stores its station along the pipe, its 3D point and a radius, keyed
            // by the pipe's Nummer. A pipe whose axis has no vertices writes nothing to this
            // table.
            dt = dsKanal.Tables.Add("WeldeLinKnicke");
            dt.Columns.Add("Haltung", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Station", typeof(double));
            dt.Columns.Add("Knick_X", typeof(double));
            dt.Columns.Add("Knick_Y", typeof(double));
            dt.Columns.Add("Knick_Z", typeof(double));
            dt.Columns.Add("Radius", typeof(double));
            #endregion

            #region WeldeLinGrabenbreiten
            // Trench width stations are written by each pitWidthStation.saveMe. Only pipes with a
            // non-null ListOfPitWidth and at least one station add rows.
            dt = dsKanal.Tables.Add("WeldeLinGrabenbreiten");
            dt.Columns.Add("Haltung", typeof(string));
            dt.Columns.Add("Seite", typeof(string));
            dt.Columns.Add("Station", typeof(double));
            dt.Columns.Add("BreiteLinks", typeof(double));
            dt.Columns.Add("BreiteRechts", typeof(double));
            #endregion

            #region WeldeLinVerbau
            // WeldeLinVerbau is added with no columns. Whatever it holds when written comes from
            // ListOfShoring.fillSaveTable in the pipe loop, which is keyed by the pipe's _ObjectID
            // rather than its Nummer.
            dsKanal.Tables.Add("WeldeLinVerbau");
            #endregion

            #region soilLayer
            // hasLinks becomes true as soon as one pipe has layers, though the loop still visits
            // every pipe. The layer tables are added only when the flag is set. The pipe loop
            // looks them up only for pipes with layers, and those are exactly the pipes that set
            // the flag. If no pipe has layers, neither addSaveTable call runs.
            bool hasLinks = false;
            foreach (GarvotorHaltung ha in WeldeLin.Get().dictPipes.Values)
            {
                if (ha.LayerList.Count > 0)
                {
                    hasLinks = true;
                }
            }

            if (hasLinks)
            {
                soilLayer.addSaveTable(dsKanal);
                layerVertex.addSaveTable(dsKanal);
            }

            // Unlike the layer tables, ISLlinksHaltung is added whether or not any pipe has
            // layers. The pipe loop writes each pipe's DA11Links into it, keyed by pipe Nummer.
            dsKanal.Tables.Add(KM_childCoupleLinkContainer.getTable("ISLlinksHaltung"));

            #endregion soilLayer

            #region WeldeLinHausanschluesse

            // WeldeLinHausanschluesse holds one row per connector. Its pipe, connected manhole and
            // parent connector are stored as mapped integers in ID_Haltung, ID_VerbSchacht and
            // ID_ParentAnschluss. Each of these stays DBNull when the reference is null.
            dt = dsKanal.Tables.Add("WeldeLinHausanschluesse");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("ISYBAUName", typeof(string));
            dt.Columns.Add("ID_Anschluss", typeof(int));
            dt.Columns.Add("GarvotorOrtID", typeof(System.Guid));
            dt.Columns.Add("GarvotorOrtIDPrivat", typeof(System.Guid));
            dt.Columns.Add("KtIDPrivat", typeof(System.Guid));
            dt.Columns.Add("ID_Haltung", typeof(int));
            dt.Columns.Add("ID_VerbSchacht", typeof(int));
            dt.Columns.Add("ID_ParentAnschluss", typeof(int));
            dt.Columns.Add("Bezeichnung", typeof(string));
            dt.Columns.Add("Material", typeof(string));
            dt.Columns.Add("StutzenMaterial", typeof(string));
            dt.Columns.Add("Rohrhersteller", typeof(string));
            dt.Columns.Add("IDRohr", typeof(int));
            dt.Columns.Add("Wanddicke", typeof(double));
            // Here BasisDurchmesser is an int, whereas the manhole table uses double and
            // AnschlussExtra uses short for a column of the same name. A value is stored with the
            // type of the table it lands in.
            dt.Columns.Add("BasisDurchmesser", typeof(int));
            dt.Columns.Add("Index1", typeof(int));
            dt.Columns.Add("Index2", typeof(int));
            dt.Columns.Add("Index3", typeof(int));
            dt.Columns.Add("Index4", typeof(int));
            dt.Columns.Add("Index5", typeof(int));
            dt.Columns.Add("RedStueck", typeof(string));
            dt.Columns.Add("Laenge3D", typeof(double));
            dt.Columns.Add("LaengeManuell", typeof(bool));
            dt.Columns.Add("LaengePrivatManuell", typeof(double));
            dt.Columns.Add("LaengeOeffentlichManuell", typeof(double));
            dt.Columns.Add("HaGrabenbreite", typeof(double));
            dt.Columns.Add("FixGrabenanfang", typeof(bool));
            dt.Columns.Add("GrabenanfangFix", typeof(double));
            dt.Columns.Add("Fixpunkt_EN", typeof(bool));
            dt.Columns.Add("IstEntwaesserung", typeof(bool));
            dt.Columns.Add("gabenendeFormel", typeof(string));
            dt.Columns.Add("grabenanfangFormel", typeof(string));
            dt.Columns.Add("LageAnschluss", typeof(string));
            dt.Columns.Add("Type", typeof(int));
            dt.Columns.Add("anschlussType", typeof(int));
            dt.Columns.Add("stutzenType", typeof(int));
            dt.Columns.Add("azID", typeof(string));
            dt.Columns.Add("IstFertiggestellt", typeof(bool));
            dt.Columns.Add("FertigstellungGefordert", typeof(System.DateTime));
            dt.Columns.Add("FertigAm", typeof(System.DateTime));
            dt.Columns.Add("AmSchacht", typeof(bool));
            dt.Columns.Add("IstPrivat", typeof(bool));
            dt.Columns.Add("Bestand", typeof(bool));
            dt.Columns.Add("SachkontenBestimmung", typeof(string));
            dt.Columns.Add("Beschriftung_X", typeof(double));
            dt.Columns.Add("Beschriftung_Y", typeof(double));
            dt.Columns.Add("BeschriftungEnde_X", typeof(double));
            dt.Columns.Add("BeschriftungEnde_Y", typeof(double));
            dt.Columns.Add("BeschriftungStation_X", typeof(double));
            dt.Columns.Add("BeschriftungStation_Y", typeof(double));
            dt.Columns.Add("beschriftungWinkelEnde", typeof(double));
            dt.Columns.Add("beschriftungWinkelRad", typeof(double));
            dt.Columns.Add("TextOffset", typeof(double));
            dt.Columns.Add("TextOffsetQuer", typeof(double));
            dt.Columns.Add("Bauteiltyp", typeof(int));
            dt.Columns.Add("EndWinkel", typeof(double));
            dt.Columns.Add("AushubPlanum", typeof(bool));
            dt.Columns.Add("OberbodenNeu", typeof(bool));
            dt.Columns.Add("Abstand", typeof(double));
            dt.Columns.Add("Versatz", typeof(double));
            dt.Columns.Add("KostentraegerStation", typeof(double));
            dt.Columns.Add("captureMode", typeof(string));
            dt.Columns.Add("captureModeAngle", typeof(string));
            dt.Columns.Add("endPositionUnbekannt", typeof(bool));
            dt.Columns.Add("is45Grad", typeof(bool));
            dt.Columns.Add("captureAngle", typeof(double));
            dt.Columns.Add("Offset", typeof(double));

            #endregion

            #region WeldeLinAnschlussPunkte

            dt = dsKanal.Tables.Add("WeldeLinAnschlussPunkte");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("X", typeof(double));
            dt.Columns.Add("Y", typeof(double));
            dt.Columns.Add("Z", typeof(double));
            dt.Columns.Add("Station", typeof(double));
            dt.Columns.Add("Offset", typeof(double));
            dt.Columns.Add("Tiefe", typeof(double));
            dt.Columns.Add("Art", typeof(short));
            dt.Columns.Add("IstFix", typeof(bool));
            dt.Columns.Add("Winkel", typeof(double));

            #endregion

            #region AnschlussExtra

            // AnschlussExtra gets one row per fitting of a connector, keyed by connector Nummer.
            // BasisDurchmesser and Anzahl are short columns, so the fitting's values are narrowed
            // to short when stored.
            dt = dsKanal.Tables.Add("AnschlussExtra");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("Bezeichnung", typeof(string));
            dt.Columns.Add("BasisDurchmesser", typeof(short));
            dt.Columns.Add("Station", typeof(double));
            dt.Columns.Add("OZ", typeof(string));
            dt.Columns.Add("Anzahl", typeof(short));
            #endregion

            #region WeldeLinFormstuecke

            // WeldeLinFormstuecke lists the reducers in redStueckListe. Its rows are not keyed to
            // any manhole, pipe or connector.
            dt = dsKanal.Tables.Add("WeldeLinFormstuecke");
            dt.Columns.Add("Bezeichnung", typeof(string));
            dt.Columns.Add("Material", typeof(string));
            dt.Columns.Add("Durchmesser", typeof(int));
            dt.Columns.Add("durchmesser2", typeof(int));

            #endregion

            #region AnschlussBodenaustausch

            // AnschlussBodenaustausch ties its rows to a connector through the Bezeichnung column,
            // which receives connector.Nummer.
            dt = dsKanal.Tables.Add("AnschlussBodenaustausch");
            dt.Columns.Add("Bezeichnung", typeof(string));
            dt.Columns.Add("Station", typeof(double));
            dt.Columns.Add("Dicke", typeof(double));

            // ISLlinksAnschluss comes from KM_childCoupleLinkContainer like the other two link
            // tables and is filled in the connector loop, keyed by connector Nummer.
            dsKanal.Tables.Add(KM_childCoupleLinkContainer.getTable("ISLlinksAnschluss"));

            #endregion

            #region ISLkomponenten

            // The columns of ISLkomponenten come from createBauteiltableColumns. Its rows are
            // written by SaveComponents after the connector loop, for manholes and for the end
            // manholes of connectors.
            dsKanal.Tables.Add("ISLkomponenten");
            createBauteiltableColumns(dsKanal.Tables["ISLkomponenten"], "ISLkomponenten");

            #endregion

            #region aufbruchNummern
            // aufbruchNummern and AufbruchPoly are joined by a running number assigned during the
            // save, not by any stored identifier of the break-up. The Nummer values therefore
            // depend only on the order of listeAufbrueche.
            dt = dsKanal.Tables.Add("aufbruchNummern");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("AZ", typeof(string));
            dt.Columns.Add("auto", typeof(string));
            dt.Columns.Add("verfahren", typeof(string));

            dt = dsKanal.Tables.Add("AufbruchPoly");
            dt.Columns.Add("Nummer", typeof(string));
            dt.Columns.Add("X", typeof(double));
            dt.Columns.Add("Y", typeof(double));
            dt.Columns.Add("Z", typeof(double));
            #endregion

            #region WeldeLinProjekt

            // No row is added to WeldeLinProjekt by this method itself. The table exists before
            // saveProjectData receives the set. WriteXml uses each ColumnName as the element name,
            // so these names are what appear in the file.
            dt = dsKanal.Tables.Add("WeldeLinProjekt");
            dt.Columns.Add("Projekt01", typeof(string));
            dt.Columns.Add("Projekt02", typeof(string));
            dt.Columns.Add("Projekt03", typeof(int));
            dt.Columns.Add("Projekt04", typeof(string));
            dt.Columns.Add("Projekt05", typeof(double));
            dt.Columns.Add("Projekt06", typeof(double));
            dt.Columns.Add("Projekt07", typeof(double));
            dt.Columns.Add("Projekt08", typeof(double));
            dt.Columns.Add("Projekt09", typeof(double));
            dt.Columns.Add("Projekt10", typeof(double));
            dt.Columns.Add("Projekt11", typeof(double));
            dt.Columns.Add("Projekt12", typeof(double));
            dt.Columns.Add("Projekt13", typeof(string));
            dt.Columns.Add("Projekt14", typeof(double));
            dt.Columns.Add("Projekt15", typeof(double));
            dt.Columns.Add("Projekt16", typeof(string));
            dt.Columns.Add("Projekt17", typeof(double));
            dt.Columns.Add("Projekt18", typeof(double));
            dt.Columns.Add("Projekt19", typeof(double));
            dt.Columns.Add("Projekt20", typeof(double));
            dt.Columns.Add("Projekt21", typeof(string));
            dt.Columns.Add("Projekt22", typeof(string));
            dt.Columns.Add("Projekt23", typeof(string));
            dt.Columns.Add("Projekt24", typeof(string));
            dt.Columns.Add("Projekt25", typeof(string));
            dt.Columns.Add("Projekt26", typeof(double));
            dt.Columns.Add("Projekt27", typeof(string));
            dt.Columns.Add("Projekt28", typeof(string));
            dt.Columns.Add("Projekt29", typeof(string));
            dt.Columns.Add("Projekt30", typeof(string));
            dt.Columns.Add("Projekt31", typeof(string));
            dt.Columns.Add("Projekt32", typeof(string));
            dt.Columns.Add("Projekt33", typeof(string));
            dt.Columns.Add("Projekt34", typeof(string));
            dt.Columns.Add("Projekt35", typeof(string));
            dt.Columns.Add("Projekt36", typeof(string));
            dt.Columns.Add("Projekt37", typeof(string));
            dt.Columns.Add("Projekt38", typeof(string));
            dt.Columns.Add("Laenge", typeof(string));
            dt.Columns.Add("Projekt40", typeof(string));
            dt.Columns.Add("Projekt41", typeof(string));
            dt.Columns.Add("Projekt42", typeof(string));
            dt.Columns.Add("Projekt43", typeof(string));
            dt.Columns.Add("Projekt44", typeof(string));
            dt.Columns.Add("Projekt45", typeof(string));
            dt.Columns.Add("Projekt46", typeof(string));
            dt.Columns.Add("Projekt47", typeof(string));
            dt.Columns.Add("Projekt48", typeof(string));
            dt.Columns.Add("Projekt49", typeof(string));
            dt.Columns.Add("Projekt50", typeof(string));
            dt.Columns.Add("Projekt51", typeof(string));
            dt.Columns.Add("Projekt52", typeof(string));
            dt.Columns.Add("Projekt53", typeof(string));
            dt.Columns.Add("Projekt54", typeof(int));
            dt.Columns.Add("Projekt55", typeof(short));
            dt.Columns.Add("Projekt56", typeof(short));
            dt.Columns.Add("Projekt57", typeof(System.Guid));
            dt.Columns.Add("Projekt58", typeof(System.Guid));
            dt.Columns.Add("Projekt59", typeof(System.Guid));
            dt.Columns.Add("Projekt60", typeof(string));
            dt.Columns.Add("Projekt61", typeof(string));
            dt.Columns.Add("Projekt62", typeof(string));
            dt.Columns.Add("Projekt63", typeof(string));
            dt.Columns.Add("Projekt64", typeof(string));

            // The three tables created here start without columns. WeldeLinProjektDaten is in the
            // set before saveProjectData runs. AnschlussAchse3D and AnschlussExtraObjekte are
            // still referenced by dtConnectorAxis and dtConnectorExtraObjects, and the connector
            // loop fills them through those variables; this works because the set holds the same
            // table objects.
            DataTable dtProjectData = new DataTable();
            dtProjectData.TableName = "WeldeLinProjektDaten";
            dsKanal.Tables.Add(dtProjectData);

            DataTable dtConnectorAxis = new DataTable();
            dtConnectorAxis.TableName = "AnschlussAchse3D";
            dsKanal.Tables.Add(dtConnectorAxis);

            DataTable dtConnectorExtraObjects = new DataTable();
            dtConnectorExtraObjects.TableName = "AnschlussExtraObjekte";
            dsKanal.Tables.Add(dtConnectorExtraObjects);

            // saveProjectData gets the set by reference once every table above exists, and before
            // any manhole, pipe or connector row is written.
            WeldeLin.Get().saveProjectData(ref dsKanal);

            #endregion

            #region Schaechte

            // Every manhole writes one row to WeldeLin, one to WeldeLinAnschluesse and one to
            // WeldeLinBeschriftung. These rows are linked only by Nummer, so Nummer is the key that
            // ties the tables together when the file is read back.
            foreach (GarvotorSchacht manhole in WeldeLin.Get().dictManholes.Values)
            {
                // Fields with a null or empty source are handled case by case below. Some fall
                // back to 0, and others are simply left DBNull.
                newRow = dsKanal.Tables["WeldeLin"].NewRow();
                newRow["Nummer"] = manhole.Nummer;
                newRow["Bezeichnung"] = manhole.Bezeichnung;
                newRow["ISYBAU"] = manhole.isybauName;
                newRow["Strassenname"] = manhole.Strassenname;
                newRow["Strassenschluessel"] = manhole.Strassenschluessel;
                newRow["Typ"] = manhole.typeName;
                newRow["GerinneTyp"] = manhole.GerinneTyp;

                // With no supplier, Hersteller is written as 0. Otherwise the supplier's ID is
                // turned into its mapped integer, which the short column then narrows.
                int supplierId = 0;
                if (manhole.ManholeSupplier != null)
                {
                    supplierId = TC_ID_Mapping.GetIntFromGuid(manhole.ManholeSupplier.ID);
                }
                newRow["Hersteller"] = supplierId;
                newRow["TransportAnker"] = manhole.TransportAnchors;

                // Without a base part design, Unterteil is written as 0 and UnterteilWert stays
                // DBNull. Verbindungssystem and VerbindungssystemWert below follow the same rule
                // for ConnectingSystem.
                if (manhole.BasePartDesign != null)
                {
                    newRow["Unterteil"] = TC_ID_Mapping.GetIntFromGuid(manhole.BasePartDesign.ID);
                    newRow["UnterteilWert"] = manhole.BasePartDesign.ItemValue;
                }
                else
                {
                    newRow["Unterteil"] = 0;
                }

                if (manhole.ConnectingSystem != null)
                {
                    newRow["Verbindungssystem"] = TC_ID_Mapping.GetIntFromGuid(manhole.ConnectingSystem.ID);
                    newRow["VerbindungssystemWert"] = manhole.ConnectingSystem.ItemValue;
                }
                else
                {
                    newRow["Verbindungssystem"] = 0;
                }

                // The casts store these four values as numeric codes. The target columns are
                // short, so each int is narrowed once more on assignment.
                newRow["Bankett"] = (int)manhole.BanquetHeight;
                newRow["art_Steiggang"] = (int)manhole.ClimbingSystem;
                newRow["art_Beschichtung"] = (int)manhole.Coating;
                newRow["TypBetongute"] = (int)manhole.ConcreteQualitiy;
                newRow["DatumLieferung"] = manhole.DeliveryDate;
                newRow["MaterialOberteil"] = manhole.MatTopSection;
                newRow["Baustoff"] = manhole.Material;
                // Pipes later write GetIntFromGuid of their manholes' _ObjectID into
                // schachtLeitung1 and schachtLeitung2. Because both sides come from the same
                // mapping, those values match this ID_Schacht.
                newRow["ID_Schacht"] = TC_ID_Mapping.GetIntFromGuid(manhole._ObjectID);
                newRow["idAufmasspunkt"] = manhole.SurveyPointID;
                newRow["GarvotorOrtID"] = manhole.cLink.GarvotorOrtID;
                // An empty CalcAtPipeByUser leaves BerechnungAnHaltung DBNull, so the element is
                // missing from the XML instead of appearing as an empty string.
                if (manhole.CalcAtPipeByUser != "")
                {
                    newRow["BerechnungAnHaltung"] = manhole.CalcAtPipeByUser;
                }
                newRow["mitPodest"] = manhole.HasPanel;
                newRow["autoAbsturz"] = manhole.IsAutomaticFall;
                newRow["festesGefaelle"] = manhole.FixFall;
                newRow["IstBestand"] = manhole.IsExisting;
                newRow["BasisDurchmesser"] = manhole.BasisDurchmesser;
                newRow["Wanddicke"] = manhole.Wandstaerke;
                newRow["Bodenstaerke"] = manhole.Bodenstaerke;
                newRow["Arbeitsraum"] = manhole.Arbeitsraum;
                newRow["azID"] = manhole.AzID;
                newRow["IstFertiggestellt"] = manhole.IsFinalizedReal;
                newRow["FertigstellungGefordert"] = manhole.TotalFinalizationPlaned;
                newRow["FertigAm"] = manhole.TotalFinalizationReal;
                newRow["SachkontenBestimmung"] = manhole.GetSignificantCostBearerID(false);
                newRow["AufbruchID"] = manhole.cutID;
                newRow["arbeitsBreite"] = manhole._NextPitWidth;
                newRow["arbeitsBreiteSelbst"] = manhole._HasUserSetPitWidth;
                newRow["BauwerkOberkante"] = manhole._BuildingTop;
                newRow["BauwerkDeckenstaerke"] = manhole._BuildingCeilingThickness;
                newRow["alte_GOK"] = manhole.GroundLevelOld;
                // neue_GOK is written only when GroundLevelNewFictive has a value. Otherwise the
                // column stays DBNull, which is distinct from a stored 0.
                if (manhole.GroundLevelNewFictive.HasValue)
                {
                    newRow["neue_GOK"] = manhole.GroundLevelNewFictive.Value;
                }
                newRow["beschriftungswinkel"] = manhole.beschriftungWinkel;
                // Only the pavement's Name is stored for either pavement, and a missing pavement
                // leaves its column DBNull.
                if (manhole.OldPavement != null)
                {
                    newRow["OberbauAlt"] = manhole.OldPavement.Name;
                }
                if (manhole.NewPavement != null)
                {
                    newRow["OberbauNeu"] = manhole.NewPavement.Name;
                }
                newRow["Abbruch"] = manhole.cutBack;

                // The type codes are rund 1, polygonal 2 and fiktiv 3. Any other ManholeType
                // leaves Type DBNull. Only the polygonal case also writes outline rows further
                // down.
                if (manhole.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                {
                    newRow["Type"] = 1;
                }
                else if (manhole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                {
                    newRow["Type"] = 2;
                }
                else if (manhole.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                {
                    newRow["Type"] = 3;
                }

                // Manhole drainage codes start at 1: Unbestimmt 1, Regenwasser 2, Schmutzwasser 3,
                // Kombi 4, and any other value leaves the column DBNull. Pipes and connectors use
                // different codes for the same entwTypeList values, so each table has to be
                // decoded with its own code list.
                if (manhole.entwaesserungsType == entwTypeList.Unbestimmt)
                {
                    newRow["entwaesserungsType"] = 1;
                }
                else if (manhole.entwaesserungsType == entwTypeList.Regenwasser)
                {
                    newRow["entwaesserungsType"] = 2;
                }
                else if (manhole.entwaesserungsType == entwTypeList.Schmutzwasser)
                {
                    newRow["entwaesserungsType"] = 3;
                }
                else if (manhole.entwaesserungsType == entwTypeList.Kombi)
                {
                    newRow["entwaesserungsType"] = 4;
                }
                // The main row is added first, then the centre, label and outline rows. Since
                // these rows are linked only by Nummer, the order across tables carries no
                // information.
                dsKanal.Tables["WeldeLin"].Rows.Add(newRow);

                newRow = dsKanal.Tables["WeldeLinAnschluesse"].NewRow();
                newRow["Nummer"] = manhole.Nummer;
                newRow["X"] = manhole.Schachtmitte.X;
                newRow["Y"] = manhole.Schachtmitte.Y;
                newRow["Z"] = manhole.Schachtmitte.Z;
                dsKanal.Tables["WeldeLinAnschluesse"].Rows.Add(newRow);

                newRow = dsKanal.Tables["WeldeLinBeschriftung"].NewRow();
                newRow["Nummer"] = manhole.Nummer;
                newRow["X"] = manhole.Beschriftung.X;
                newRow["Y"] = manhole.Beschriftung.Y;
                dsKanal.Tables["WeldeLinBeschriftung"].Rows.Add(newRow);

                // A polygonal manhole writes one WeldeLinPolyPlatten row per point of
                // polyShape.PL. A manhole of any other type writes none.
                if (manhole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                {
                    foreach (GeometrieManager.GeoPoint3D po in manhole.polyShape.PL)
                    {
                        newRow = dsKanal.Tables["WeldeLinPolyPlatten"].NewRow();
                        newRow["Nummer"] = manhole.Nummer;
                        newRow["X"] = po.X;
                        newRow["Y"] = po.Y;
                        newRow["Z"] = po.Z;
                        dsKanal.Tables["WeldeLinPolyPlatten"].Rows.Add(newRow);
                    }
                }

                // Each entry of DA11Links writes itself into ISLlinks, with the manhole's Nummer
                // as key.
                foreach (KM_childCoupleLinkContainer link in manhole.DA11Links)
                {
                    link.saveTable(dsKanal.Tables["ISLlinks"], manhole.Nummer);
                }

                // Manholes pass 1 to TC_LinkData.FillDataTable, pipes pass 2 and connectors pass
                // 3, each together with the object and its getContainer result. Formula links are
                // written under FilterObjectTypes.Schacht.
                manhole.saveFormulaLinks(dsKanal.Tables["formulaLinks"], FilterObjectTypes.Schacht);
                TC_LinkData.FillDataTable(manhole, 1, manhole.getContainer());
            }

            // ShaftDataManager hands out its own table through the out parameter once all manholes
            // are written. The table's name must not clash with any table already in the set.
            DataTable dtShaftData;
            ShaftDataManager.FillDataTables(out dtShaftData);
            dsKanal.Tables.Add(dtShaftData);

            #endregion

            #region Haltungen

            // hasSecondPipes records whether any pipe has a SecondPipe. The second-pipe table is
            // built and added only when at least one pipe has one.
            bool hasSecondPipes = false;
            foreach (GarvotorHaltung pipe in WeldeLin.Get().dictPipes.Values)
            {
                newRow = dsKanal.Tables["WeldeLinTrassen"].NewRow();
                newRow["Nummer"] = pipe.Nummer;
                // This is the pipe's own mapped integer, followed by those of both of its
                // manholes. Manhole1 and Manhole2 are dereferenced without a check, so every pipe
                // must have both set when the project is saved.
                newRow["IDTrasse"] = TC_ID_Mapping.GetIntFromGuid(pipe._ObjectID);
                newRow["GarvotorOrtID"] = pipe.cLink.GarvotorOrtID;
                newRow["Strassenname"] = pipe.Strassenname;
                newRow["Strassenschluessel"] = pipe.Strassenschluessel;
                newRow["schachtLeitung1"] = TC_ID_Mapping.GetIntFromGuid(pipe.Manhole1._ObjectID);
                newRow["schachtLeitung2"] = TC_ID_Mapping.GetIntFromGuid(pipe.Manhole2._ObjectID);
                newRow["Material"] = pipe.Material;
                newRow["RohrOZ"] = pipe.PipeOZ;
                newRow["Rohrhersteller"] = pipe.PipeManufactor;
                newRow["IDRohr"] = pipe.PipeID;
                newRow["Breite"] = pipe.Breite;
                newRow["Hoehe"] = pipe.Hoehe;
                // Profiltyp is written as the text of profilTyp, not as a number.
                newRow["Profiltyp"] = pipe.profilTyp.ToString();
                newRow["BOWandstaerkeKaempfer"] = pipe.WandstaerkeKaempfer;
                newRow["BOWandstaerkeSohle"] = pipe.WandstaerkeSohle;
                newRow["BOWandstaerkeScheitel"] = pipe.WandstaerkeScheitel;
                newRow["Grabenbreite"] = pipe.Grabenbreite;
                newRow["Laenge"] = pipe.Haltungslaenge;
                newRow["Anfangsstation"] = pipe.RohrAnfangStation;
                newRow["Endstation"] = pipe.RohrEndeStation;
                newRow["BGBoeschung"] = pipe.IsPitSlope;
                newRow["BGNeigung"] = pipe.Neigung;
                newRow["azID"] = pipe.AzID;
                newRow["IstFertiggestellt"] = pipe.IsFinalizedReal;
                newRow["FertigstellungGefordert"] = pipe.TotalFinalizationPlaned;
                newRow["FertigAm"] = pipe.TotalFinalizationReal;
                newRow["SachkontenBestimmung"] = pipe.GetSignificantCostBearerID(false);
                newRow["ignoriereDIN4124"] = pipe.IgnoreDin4124;
                newRow["KZhalberdeckel"] = pipe._IsHalfCover;
                newRow["Fixpunkt_Anfang"] = pipe.IsStartElevFix;
                newRow["Fixpunkt_Ende"] = pipe.IsEndElevFix;
                newRow["Fixpunkt_EN"] = pipe.IsENWidth;
                newRow["Bestand"] = pipe.IsExisting;
                newRow["gabenendeFormel"] = pipe.GrabenverlaengerungEndeFormel;
                newRow["cutHorIndex"] = pipe.cutHorIndex;
                newRow["coverHorIndex"] = pipe.coverHorIndex;
                newRow["fillHorIndex"] = pipe.fillHorIndex;
                newRow["pitDepthIndex"] = pipe.pitDepthIndex;
                // okType is reduced to two codes: 0 stays 0, and every other value is written as
                // 1. For example, an okType of 3 is saved as 1, so the original value cannot be
                // recovered from the file.
                if (pipe.okType == 0)
                {
                    newRow["okType"] = 0;
                }
                else
                {
                    newRow["okType"] = 1;
                }
                newRow["TextOffset"] = pipe.TextOffset;
                newRow["TextOffsetQuer"] = pipe.TextOffsetQuer;
                newRow["TextWinkelFrei"] = pipe._TextAngleFree;
                newRow["IstGeteilt"] = pipe.IsSplittetText;
                newRow["IstEntwaess"] = pipe.IsWaterDrainige;

                // Pipe drainage codes are Unbestimmt 1, Regenwasser 2, Schmutzwasser 3 and
                // vonSchacht 4. Here 4 means vonSchacht, whereas in the manhole table 4 means
                // Kombi. A pipe with any other value, Kombi included, leaves the column DBNull.
                if (pipe.EntwaesserungsType == entwTypeList.Unbestimmt)
                {
                    newRow["entwaesserungsType"] = 1;
                }
                else if (pipe.EntwaesserungsType == entwTypeList.Regenwasser)
                {
                    newRow["entwaesserungsType"] = 2;
                }
                else if (pipe.EntwaesserungsType == entwTypeList.Schmutzwasser)
                {
                    newRow["entwaesserungsType"] = 3;
                }
                else if (pipe.EntwaesserungsType == entwTypeList.vonSchacht)
                {
                    newRow["entwaesserungsType"] = 4;
                }
                dsKanal.Tables["WeldeLinTrassen"].Rows.Add(newRow);

                // The pipe's start, end and label points are written as one row each, all keyed by
                // the pipe's Nummer.
                newRow = dsKanal.Tables["WeldeLinHaltungsanfang"].NewRow();
                newRow["Nummer"] = pipe.Nummer;
                newRow["X"] = pipe.Haltungsanfang.X;
                newRow["Y"] = pipe.Haltungsanfang.Y;
                newRow["Z"] = pipe.Haltungsanfang.Z;
                dsKanal.Tables["WeldeLinHaltungsanfang"].Rows.Add(newRow);

                newRow = dsKanal.Tables["WeldeLinHaltungsende"].NewRow();
                newRow["Nummer"] = pipe.Nummer;
                newRow["X"] = pipe.Haltungsende.X;
                newRow["Y"] = pipe.Haltungsende.Y;
                newRow["Z"] = pipe.Haltungsende.Z;
                dsKanal.Tables["WeldeLinHaltungsende"].Rows.Add(newRow);

                newRow = dsKanal.Tables["WeldeLinHaltungsbeschriftung"].NewRow();
                newRow["Nummer"] = pipe.Nummer;
                newRow["X"] = pipe.Beschriftung.X;
                newRow["Y"] = pipe.Beschriftung.Y;
                dsKanal.Tables["WeldeLinHaltungsbeschriftung"].Rows.Add(newRow);

                // One row is written per planned finalisation entry and then one per actual entry.
                // The actual rows also carry the entry's Azid.
                foreach (GARVOTOR_Finalization finalization in pipe.FinalList)
                {
                    newRow = dsKanal.Tables["WeldeLinFinalisierung"].NewRow();
                    newRow["Nummer"] = pipe.Nummer;
                    newRow["StationVon"] = finalization.fromStat;
                    newRow["StationBis"] = finalization.toStat;
                    newRow["DatumVon"] = finalization.fromDate;
                    newRow["DatumBis"] = finalization.toDate;
                    dsKanal.Tables["WeldeLinFinalisierung"].Rows.Add(newRow);
                }

                foreach (GARVOTOR_FinalizationReal finalizationReal in pipe.FinalListReal)
                {
                    newRow = dsKanal.Tables["WeldeLinFinalisierungIst"].NewRow();
                    newRow["Nummer"] = pipe.Nummer;
                    newRow["StationVon"] = finalizationReal.fromStat;
                    newRow["StationBis"] = finalizationReal.toStat;
                    newRow["DatumVon"] = finalizationReal.fromDate;
                    newRow["DatumBis"] = finalizationReal.toDate;
                    newRow["azFinalisierungIst"] = finalizationReal.Azid;
                    dsKanal.Tables["WeldeLinFinalisierungIst"].Rows.Add(newRow);
                }

                // Each crossing writes itself into the crossing tables that GarvotorQuerungTool
                // created earlier. Those tables must exist before this loop runs.
                foreach (GarvotorQuerung querung in pipe.ListeQuerungen)
                {
                    querung.saveDataToTable(ref dsKanal);
                }

                // Soil exchange entries go to WeldeLinAushub and pipe supports go to
                // WeldeLinAbschnitt. Both use the Haltung, Bezeichnung, Station, Dicke layout.
                foreach (GARVOTOR_soilExchange soilExchange in pipe.BodenAustausch)
                {
                    newRow = dsKanal.Tables["WeldeLinAushub"].NewRow();
                    newRow["Haltung"] = pipe.Nummer;
                    newRow["Bezeichnung"] = soilExchange.Bezeichnung;
                    newRow["Station"] = soilExchange.Station;
                    newRow["Dicke"] = soilExchange.Dicke;
                    dsKanal.Tables["WeldeLinAushub"].Rows.Add(newRow);
                }

                foreach (GARVOTOR_pipeSupport pipeSupport in pipe.PipeSupport)
                {
                    newRow = dsKanal.Tables["WeldeLinAbschnitt"].NewRow();
                    newRow["Haltung"] = pipe.Nummer;
                    newRow["Bezeichnung"] = pipeSupport.Bezeichnung;
                    newRow["Station"] = pipeSupport.Station;
                    newRow["Dicke"] = pipeSupport.Dicke;
                    dsKanal.Tables["WeldeLinAbschnitt"].Rows.Add(newRow);
                }

                // A pavement whose IF_GetOberbau returns null is skipped entirely, so its stations
                // and cutback are lost in the file. For a saved row, IF_GetOberbau is called
                // twice: once for the check and once for the name.
                foreach (garvotor_interface_oberbauten3D_sewerPavement pavement in pipe.AushubOberbau)
                {
                    if (pavement.IF_GetOberbau() != null)
                    {
                        newRow = dsKanal.Tables["WeldeLinOberbauten3D_aushub"].NewRow();
                        newRow["Haltung"] = pipe.Nummer;
                        newRow["Station"] = pavement.GetStartStationValue();
                        newRow["Station_bis"] = pavement.GetEndStationValue();
                        newRow["Abbruch"] = pavement.IF_GetCutback();
                        newRow["azR11"] = pavement.IF_GetOberbau().Name;
                        dsKanal.Tables["WeldeLinOberbauten3D_aushub"].Rows.Add(newRow);
                    }
                }

                foreach (garvotor_interface_oberbauten3D_sewerPavement pavement in pipe.EinbauOberbau)
                {
                    if (pavement.IF_GetOberbau() != null)
                    {
                        newRow = dsKanal.Tables["WeldeLinOberbauten3D_einbau"].NewRow();
                        newRow["Haltung"] = pipe.Nummer;
                        newRow["Station"] = pavement.GetStartStationValue();
                        newRow["Station_bis"] = pavement.GetEndStationValue();
                        newRow["Abbruch"] = pavement.IF_GetCutback();
                        newRow["azR11"] = pavement.IF_GetOberbau().Name;
                        dsKanal.Tables["WeldeLinOberbauten3D_einbau"].Rows.Add(newRow);
                    }
                }

                // The same pipe is written twice: into the profile table with false and into the
                // support profile table with true.
                saveProfile(dsKanal.Tables["WeldeLinProfile"], pipe, false);
                saveProfile(dsKanal.Tables["WeldeLinProfileStuetzen"], pipe, true);

                // One row is written per fill section. StartStation and EndStation bound the
                // section along the pipe.
                foreach (garvotorFillSection fillSection in pipe.VerfuellSections)
                {
                    newRow = dsKanal.Tables["KanalverfuellSections"].NewRow();
                    newRow["Haltung"] = pipe.Nummer;
                    newRow["StartStation"] = fillSection.StartStat;
                    newRow["EndStation"] = fillSection.EndStat;
                    newRow["Type"] = fillSection.Typ.ToString();
                    dsKanal.Tables["KanalverfuellSections"].Rows.Add(newRow);
                }

                // The Count check only guards the loop; an empty VertexList would write nothing
                // either way.
                if (pipe._PipeAxis.VertexList.Count > 0)
                {
                    foreach (pipeKink kink in pipe._PipeAxis.VertexList)
                    {
                        newRow = dsKanal.Tables["WeldeLinKnicke"].NewRow();
                        newRow["Haltung"] = pipe.Nummer;
                        newRow["Name"] = kink._Name;
                        newRow["Station"] = kink.StationRohrLaenge;
                        newRow["Knick_X"] = kink.X;
                        newRow["Knick_Y"] = kink.Y;
                        newRow["Knick_Z"] = kink.Z;
                        newRow["Radius"] = kink.Radius;
                        dsKanal.Tables["WeldeLinKnicke"].Rows.Add(newRow);
                    }
                }

                // Layers are written only here and only for pipes that have them. That is the same
                // condition that set hasLinks, so addSaveTable ran earlier in this save.
                if (pipe.LayerList.Count > 0)
                {
                    foreach (soilLayer layer in pipe.LayerList)
                    {
                        layer.saveMe(dsKanal.Tables["soilLayer"], dsKanal.Tables["layerVertex"], pipe.Nummer);
                    }
                }

                // Both checks guard the loop. ListOfPitWidth may be null, and a list with an empty
                // StationList writes nothing.
                if (pipe.ListOfPitWidth != null)
                {
                    if (pipe.ListOfPitWidth.StationList.Count > 0)
                    {
                        foreach (pitWidthStation widthStation in pipe.ListOfPitWidth.StationList)
                        {
                            widthStation.saveMe(dsKanal.Tables["WeldeLinGrabenbreiten"], pipe.Nummer);
                        }
                    }
                }

                // Shoring is saved only when ListOfShoring exists and has user stations. Its rows
                // are keyed by the pipe's _ObjectID, unlike most pipe tables, which use Nummer.
                if (pipe.ListOfShoring != null)
                {
                    if (pipe.ListOfShoring.UserStationList.Count > 0)
                    {
                        pipe.ListOfShoring.fillSaveTable(dsKanal.Tables["WeldeLinVerbau"], pipe._ObjectID);
                    }
                }

                // The pipe's DA11Links go into ISLlinksHaltung, keyed by pipe Nummer.
                foreach (KM_childCoupleLinkContainer link in pipe.DA11Links)
                {
                    link.saveTable(dsKanal.Tables["ISLlinksHaltung"], pipe.Nummer);
                }

                pipe.saveFormulaLinks(dsKanal.Tables["formulaLinks"], FilterObjectTypes.Haltung);
                if (pipe.SecondPipe != null)
                {
                    hasSecondPipes = true;
                }
                // Pipes pass 2 to TC_LinkData.FillDataTable. QuantityBufferTool receives every
                // pipe here, and its result enters the set once, after the loop.
                TC_LinkData.FillDataTable(pipe, 2, pipe.getContainer());
                QuantityBufferTool.FillDataTable(pipe);
            }

            // AddToDataSet runs once, after every pipe has gone through
            // QuantityBufferTool.FillDataTable.
            QuantityBufferTool.AddToDataSet(dsKanal);

            if (hasSecondPipes)
            {
                // secondPipeSaveTool creates the table and then fills it, receiving it by
                // reference in savePipes; only after that is it added.
                DataTable dtSecondPipes = secondPipeSaveTool.iniDataTable();
                secondPipeSaveTool.savePipes(ref dtSecondPipes);
                dsKanal.Tables.Add(dtSecondPipes);
            }

            // The PipeObjTools table is added in every save, with or without pipes.
            DataTable dtPipeObjects = PipeObjTools._Instance.getDataTable();
            dsKanal.Tables.Add(dtPipeObjects);

            #endregion

            #region Doppelschaechte

            // Each double manhole writes its Bezeichnung and the Nummer of both of its pipes.
            // Haltung1 and Haltung2 are read without a null check, so both must be set.
            foreach (GarvotorDoublePit doublePit in WeldeLin.Get().DoublePits.Values)
            {
                newRow = dsKanal.Tables["WeldeLinDoppelschaechte"].NewRow();
                newRow["Doppelschacht"] = doublePit.Bezeichnung;
                newRow["Haltung1"] = doublePit.Haltung1.Nummer;
                newRow["Haltung2"] = doublePit.Haltung2.Nummer;
                dsKanal.Tables["WeldeLinDoppelschaechte"].Rows.Add(newRow);
            }

            #endregion

            #region Hausanschluesse

            // Both cLink and cLinkPrivate are read, which gives the public and the private
            // GarvotorOrtID plus the private KtID.
            foreach (GarvotorHausanschluss connector in WeldeLin.Get().dictConnectors.Values)
            {
                newRow = dsKanal.Tables["WeldeLinHausanschluesse"].NewRow();
                newRow["Nummer"] = connector.Nummer;
                newRow["ISYBAUName"] = connector.isybauName;
                newRow["ID_Anschluss"] = TC_ID_Mapping.GetIntFromGuid(connector._ObjectID);
                newRow["GarvotorOrtID"] = connector.cLink.GarvotorOrtID;
                newRow["GarvotorOrtIDPrivat"] = connector.cLinkPrivate.GarvotorOrtID;
                newRow["KtIDPrivat"] = connector.cLinkPrivate.KtID;
                // Each optional reference is written only when present. A missing pipe, connected
                // manhole or parent connector leaves its ID column DBNull rather than 0.
                if (connector.Haltung != null)
                {
                    newRow["ID_Haltung"] = TC_ID_Mapping.GetIntFromGuid(connector.Haltung._ObjectID);
                }
                if (connector.ConnectedManhole != null)
                {
                    newRow["ID_VerbSchacht"] = TC_ID_Mapping.GetIntFromGuid(connector.ConnectedManhole._ObjectID);
                }
                if (connector.ParentConnector != null)
                {
                    newRow["ID_ParentAnschluss"] = TC_ID_Mapping.GetIntFromGuid(connector.ParentConnector._ObjectID);
                }
                newRow["Bezeichnung"] = connector.Bezeichnung;
                newRow["Material"] = connector.Material;
                newRow["Wanddicke"] = connector.Wandstaerke;
                newRow["Rohrhersteller"] = connector.PipeManufactor;
                newRow["IDRohr"] = connector.PipeID;
                newRow["StutzenMaterial"] = connector.StutzenMaterial;
                newRow["BasisDurchmesser"] = connector.Durchmesser;
                newRow["RedStueck"] = connector.RedStueck;
                newRow["Laenge3D"] = connector.Length3Dgeom;
                newRow["LaengeManuell"] = connector.isUserLenght;
                newRow["LaengePrivatManuell"] = connector.Length3DprivateManual;
                newRow["LaengeOeffentlichManuell"] = connector.Length3DpublicManual;
                newRow["HaGrabenbreite"] = connector.HaGrabenbreite;
                newRow["FixGrabenanfang"] = connector.hasFixPitStart;
                newRow["GrabenanfangFix"] = connector.pitStartFix;
                newRow["Fixpunkt_EN"] = connector.IsNormWidth;
                newRow["IstEntwaesserung"] = connector.IsDewatering;
                newRow["gabenendeFormel"] = connector.GrabenverlaengerungEndeFormel;
                newRow["grabenanfangFormel"] = connector.GrabenverlaengerungAnfFormel;
                newRow["azID"] = connector.AzID;
                newRow["IstFertiggestellt"] = connector.IsFinalizedReal;
                newRow["FertigstellungGefordert"] = connector.TotalFinalizationPlaned;
                newRow["FertigAm"] = connector.TotalFinalizationReal;
                newRow["SachkontenBestimmung"] = connector.GetSignificantCostBearerID(false);
                newRow["AmSchacht"] = connector._IsAtManhole;
                newRow["Bestand"] = connector.IsExisting;
                newRow["Beschriftung_X"] = connector.Beschriftung.X;
                newRow["Beschriftung_Y"] = connector.Beschriftung.Y;
                newRow["BeschriftungEnde_X"] = connector.BeschriftungEnde.X;
                newRow["BeschriftungEnde_Y"] = connector.BeschriftungEnde.Y;
                newRow["BeschriftungStation_X"] = connector.BeschriftungStation.X;
                newRow["BeschriftungStation_Y"] = connector.BeschriftungStation.Y;
                newRow["beschriftungWinkelEnde"] = connector.beschriftungWinkelEnde;
                newRow["beschriftungWinkelRad"] = connector.beschriftungWinkelRad;
                newRow["TextOffset"] = connector.TextOffset;
                newRow["TextOffsetQuer"] = connector.TextOffsetQuer;
                newRow["LageAnschluss"] = connector.LageAnschluss.ToString();
                newRow["AushubPlanum"] = connector.ExcavationModePlanum;
                newRow["OberbodenNeu"] = connector.IsTopSoilNew;
                newRow["Abstand"] = connector.Abstand;
                newRow["Versatz"] = connector.Versatz;
                newRow["captureMode"] = connector.captureMode.ToString();
                newRow["captureModeAngle"] = connector.captureModeAngle.ToString();
                newRow["endPositionUnbekannt"] = connector.endPosiotionUnknown;
                newRow["is45Grad"] = connector.is45Degree;
                newRow["Offset"] = connector.offSet;
                newRow["captureAngle"] = connector.captureAngle;
                newRow["KostentraegerStation"] = connector.KostentraegerStation;

                // Connector drainage codes start at 0 and go into the Type column: Unbestimmt 0,
                // Regenwasser 1, Schmutzwasser 2. Any other value leaves Type DBNull. For example,
                // a Regenwasser connector writes 1, while a Regenwasser manhole or pipe writes 2.
                if (connector.entwaesserungsType == entwTypeList.Unbestimmt)
                {
                    newRow["Type"] = 0;
                }
                else if (connector.entwaesserungsType == entwTypeList.Regenwasser)
                {
                    newRow["Type"] = 1;
                }
                else if (connector.entwaesserungsType == entwTypeList.Schmutzwasser)
                {
                    newRow["Type"] = 2;
                }

                // anschlussType codes are Hausanschluss 0 and Strassenablauf 1. Any other value
                // leaves the column DBNull.
                if (connector.anschlussType == GarvotorHausanschluss.haTypeList.Hausanschluss)
                {
                    newRow["anschlussType"] = 0;
                }
                else if (connector.anschlussType == GarvotorHausanschluss.haTypeList.Strassenablauf)
                {
                    newRow["anschlussType"] = 1;
                }

                // stutzenType codes are kein 0, Abzweig 1, Anbohr 2 and werkseitig 3. Any other
                // value leaves the column DBNull.
                if (connector.stutzenType == GarvotorHausanschluss.formStueckTypeList.kein)
                {
                    newRow["stutzenType"] = 0;
                }
                else if (connector.stutzenType == GarvotorHausanschluss.formStueckTypeList.Abzweig)
                {
                    newRow["stutzenType"] = 1;
                }
                else if (connector.stutzenType == GarvotorHausanschluss.formStueckTypeList.Anbohr)
                {
                    newRow["stutzenType"] = 2;
                }
                else if (connector.stutzenType == GarvotorHausanschluss.formStueckTypeList.werkseitig)
                {
                    newRow["stutzenType"] = 3;
                }

                newRow["EndWinkel"] = connector.endDrainAngle;
                // ComponentType is stored through an int cast, so the file holds its number, not
                // its name.
                newRow["Bauteiltyp"] = (int)connector.ComponentType;
                dsKanal.Tables["WeldeLinHausanschluesse"].Rows.Add(newRow);

                // Excavation and installation pavements of a connector share one table. The first
                // set is marked IstAushub true and the second false, and both are keyed by
                // connector Nummer in the Name column. Unlike the pipe tables, no cutback is
                // stored.
                foreach (garvotor_interface_oberbauten3D_sewerPavement pavement in connector.AushubOberbau)
                {
                    if (pavement.IF_GetOberbau() != null)
                    {
                        newRow = dsKanal.Tables["WeldeLinOberbauten3D_Anschluss"].NewRow();
                        newRow["Name"] = connector.Nummer;
                        newRow["Station"] = pavement.GetStartStationValue();
                        newRow["Station_bis"] = pavement.GetEndStationValue();
                        newRow["azR11"] = pavement.IF_GetOberbau().Name;
                        newRow["IstAushub"] = true;
                        dsKanal.Tables["WeldeLinOberbauten3D_Anschluss"].Rows.Add(newRow);
                    }
                }

                foreach (garvotor_interface_oberbauten3D_sewerPavement pavement in connector.EinbauOberbau)
                {
                    if (pavement.IF_GetOberbau() != null)
                    {
                        newRow = dsKanal.Tables["WeldeLinOberbauten3D_Anschluss"].NewRow();
                        newRow["Name"] = connector.Nummer;
                        newRow["Station"] = pavement.GetStartStationValue();
                        newRow["Station_bis"] = pavement.GetEndStationValue();
                        newRow["azR11"] = pavement.IF_GetOberbau().Name;
                        newRow["IstAushub"] = false;
                        dsKanal.Tables["WeldeLinOberbauten3D_Anschluss"].Rows.Add(newRow);
                    }
                }

                // The connector's 3D axis is appended to AnschlussAchse3D through dtConnectorAxis,
                // keyed by the connector's _ObjectID.
                connector.PipeAxis3D.fillSaveTable(ref dtConnectorAxis, connector._ObjectID);

                // One AnschlussExtra row is written per entry of FormstuckList.
                foreach (formstuecke fitting in connector.FormstuckList)
                {
                    newRow = dsKanal.Tables["AnschlussExtra"].NewRow();
                    newRow["Nummer"] = connector.Nummer;
                    newRow["Bezeichnung"] = fitting.Bezeichnung;
                    newRow["BasisDurchmesser"] = fitting.Durchmesser;
                    newRow["Station"] = fitting.Station;
                    newRow["OZ"] = fitting.OZ;
                    newRow["Anzahl"] = fitting.Anzahl;
                    dsKanal.Tables["AnschlussExtra"].Rows.Add(newRow);
                }

                // Only Station and Dicke of each soil exchange are kept. The Bezeichnung column
                // gets the connector's Nummer as key.
                foreach (GARVOTOR_soilExchange soilExchange in connector.BodenAustausch)
                {
                    newRow = dsKanal.Tables["AnschlussBodenaustausch"].NewRow();
                    newRow["Bezeichnung"] = connector.Nummer;
                    newRow["Station"] = soilExchange.Station;
                    newRow["Dicke"] = soilExchange.Dicke;
                    dsKanal.Tables["AnschlussBodenaustausch"].Rows.Add(newRow);
                }

                // Extra objects are written only when the connector has at least one, into
                // AnschlussExtraObjekte through dtConnectorExtraObjects.
                if (connector.extraObjects.ObjectList.Count > 0)
                {
                    connector.extraObjects.fillSaveTable(ref dtConnectorExtraObjects, connector._ObjectID);
                }

                foreach (KM_childCoupleLinkContainer link in connector.DA11Links)
                {
                    link.saveTable(dsKanal.Tables["ISLlinksAnschluss"], connector.Nummer);
                }

                // Connectors pass 3 to FillDataTable and FilterObjectTypes.Anschluß to
                // saveFormulaLinks.
                connector.saveFormulaLinks(dsKanal.Tables["formulaLinks"], FilterObjectTypes.Anschluß);
                TC_LinkData.FillDataTable(connector, 3, connector.getContainer());
            }

            // TC_ManholeAtConn creates and fills its own table after all connectors are written,
            // and that table is then added to the set.
            DataTable dtManholeAtConnector = TC_ManholeAtConn.iniDataTable();
            TC_ManholeAtConn.saveData(ref dtManholeAtConnector);
            dsKanal.Tables.Add(dtManholeAtConnector);

            #endregion

            #region WeldeLinFormstuecke

            foreach (redStueck reducer in WeldeLin.Get().redStueckListe)
            {
                newRow = dsKanal.Tables["WeldeLinFormstuecke"].NewRow();
                newRow["Bezeichnung"] = reducer.Bezeichnung;
                newRow["Material"] = reducer.Material;
                newRow["Durchmesser"] = reducer.Durchmesser;
                newRow["durchmesser2"] = reducer.durchmesser2;
                dsKanal.Tables["WeldeLinFormstuecke"].Rows.Add(newRow);
            }

            #endregion

            #region aufbruchNummern
            // ausbruchIdxTemp is incremented before it is used, so numbering starts at 1: the
            // first break-up gets "1" and the third gets "3". The break-up's own Nummer goes into
            // the auto column instead.
            int ausbruchIdxTemp = 0;
            foreach (GARVOTOR_Aufbruch au in WeldeLin.Get().listeAufbrueche)
            {
                ausbruchIdxTemp++;
                newRow = dsKanal.Tables["aufbruchNummern"].NewRow();
                newRow["Nummer"] = ausbruchIdxTemp.ToString();
                newRow["AZ"] = au._AZ;
                newRow["auto"] = au.Nummer;

                // verfahren maps Unbestimmt, Regenwasser and Schmutzwasser to fixed strings. Any
                // other value leaves the column DBNull.
                if (au.Verfahren == entwTypeList.Unbestimmt)
                {
                    newRow["verfahren"] = "mainPipes2";
                }
                else if (au.Verfahren == entwTypeList.Regenwasser)
                {
                    newRow["verfahren"] = "%kanalRegen";
                }
                else if (au.Verfahren == entwTypeList.Schmutzwasser)
                {
                    newRow["verfahren"] = "%kanalSchmutz";
                }

                dsKanal.Tables["aufbruchNummern"].Rows.Add(newRow);

                #region aufbruchPoly

                // The break-up's outline points are keyed by the same running number as its
                // aufbruchNummern row.
                foreach (GeometrieManager.GeoPoint3D po in au._Line.PL)
                {
                    newRow = dsKanal.Tables["AufbruchPoly"].NewRow();
                    newRow["Nummer"] = ausbruchIdxTemp.ToString();
                    newRow["X"] = po.X;
                    newRow["Y"] = po.Y;
                    newRow["Z"] = po.Z;
                    dsKanal.Tables["AufbruchPoly"].Rows.Add(newRow);
                }

                #endregion
            }
            #endregion

            #region ISLkomponenten

            // Components are saved in two passes. First, each manhole is saved under its own
            // _ObjectID with false. Then each connector's end manhole is saved under the
            // connector's _ObjectID with true. The ID and the flag together tell which kind of
            // owner a row belongs to.
            DataTable dtBauteale = dsKanal.Tables["ISLkomponenten"];
            foreach (GarvotorSchacht sch in WeldeLin.Get().dictManholes.Values)
            {
                SaveComponents(dtBauteale, sch, sch._ObjectID, false);
            }
            foreach (GarvotorHausanschluss ha in WeldeLin.Get().dictConnectors.Values)
            {
                if (ha.endManhole != null)
                {
                    SaveComponents(dtBauteale, ha.endManhole, ha._ObjectID, true);
                    // End manholes of connectors write their formula links under
                    // SchachtAnAnschluß, which keeps them apart from ordinary manholes in the
                    // shared table.
                    ha.endManhole.saveFormulaLinks(dsKanal.Tables["formulaLinks"], FilterObjectTypes.SchachtAnAnschluß);
                }
            }

            #endregion ISLkomponenten

            #region manhole extras

            // extraTable gathers positions from manholes and from connectors' end manholes, using
            // the same owner scheme as the components: the manhole's own ID with false, or the
            // connector's ID with true.
            DataTable extraTable = manholeExtraPositions.createSaveTable();

            foreach (GarvotorSchacht sw1 in WeldeLin.Get().dictManholes.Values)
            {
                // A manhole with a null MepContainer or an empty posList adds nothing.
                if (sw1.MepContainer != null)
                {
                    if (sw1.MepContainer.posList.Count > 0)
                    {
                        sw1.MepContainer.fillTableByList(extraTable, sw1._ObjectID, false);
                    }
                }
            }

            foreach (GarvotorHausanschluss ha1 in WeldeLin.Get().dictConnectors.Values)
            {
                // A connector without an end manhole, or whose end manhole has no container or no
                // positions, adds nothing.
                if (ha1.endManhole != null)
                {
                    if (ha1.endManhole.MepContainer != null)
                    {
                        if (ha1.endManhole.MepContainer.posList.Count > 0)
                        {
                            ha1.endManhole.MepContainer.fillTableByList(extraTable, ha1._ObjectID, true);
                        }
                    }
                }

            }

            // The table enters the set only when it holds rows, so a project without extra
            // positions writes no such table at all.
            if (extraTable.Rows.Count > 0)
            {
                dsKanal.Tables.Add(extraTable);
            }
            #endregion

            #region sectionTableSave

            // out arguments need no initial value. fillDataTables must assign all four before it
            // returns.
            System.Data.DataTable badSectionTable = null;
            System.Data.DataTable groundSectionTable = null;
            System.Data.DataTable slaveSectionTable = null;
            System.Data.DataTable crossSectionTable = null;

            // All four tables returned here are added. Tables.Add throws if one of them is null or
            // has a name already used in the set.
            GARVOTOR_SectionList._Instance.fillDataTables(out badSectionTable, out groundSectionTable, out slaveSectionTable, out crossSectionTable);

            dsKanal.Tables.Add(badSectionTable);
            dsKanal.Tables.Add(groundSectionTable);
            dsKanal.Tables.Add(slaveSectionTable);
            dsKanal.Tables.Add(crossSectionTable);

            #endregion

            #region dtPositions

            // The same pattern repeats for the project tables below. AcceptChanges commits pending
            // edits on the live table: it drops rows marked deleted and sets every row to
            // Unchanged. Copy then duplicates the layout and data. The copy is what goes into
            // dsKanal, because a DataTable can belong to only one DataSet. Note that AcceptChanges
            // also changes the row states of the live table.
            WeldeLin.Get().dtPositions.AcceptChanges();
            DataTable dtPositions = WeldeLin.Get().dtPositions.Copy();
            dsKanal.Tables.Add(dtPositions);

            #endregion

            #region dtPositionsExtra

            WeldeLin.Get().dtPositionsExtra.AcceptChanges();
            DataTable dtPositionsExtra = WeldeLin.Get().dtPositionsExtra.Copy();
            dsKanal.Tables.Add(dtPositionsExtra);

            #endregion

            #region dtSoilPositions

            WeldeLin.Get().dtSoilPositions.AcceptChanges();
            DataTable dtSoilPositions = WeldeLin.Get().dtSoilPositions.Copy();
            dsKanal.Tables.Add(dtSoilPositions);

            #endregion

            #region dtSoilPositionsManhole

            WeldeLin.Get().dtSoilPositionsManhole.AcceptChanges();
            DataTable dtSoilPositionsManhole = WeldeLin.Get().dtSoilPositionsManhole.Copy();
            dsKanal.Tables.Add(dtSoilPositionsManhole);

            #endregion

            #region dtCoverPositions

            WeldeLin.Get().dtCoverPositions.AcceptChanges();
            DataTable dtCoverPositions = WeldeLin.Get().dtCoverPositions.Copy();
            dsKanal.Tables.Add(dtCoverPositions);

            #endregion

            #region dtCoverPositionsmanhole

            WeldeLin.Get().dtCoverPositionsManhole.AcceptChanges();
            DataTable dtCoverPositionsmanhole = WeldeLin.Get().dtCoverPositionsManhole.Copy();
            dsKanal.Tables.Add(dtCoverPositionsmanhole);

            #endregion

            #region "dtOptionsTrenchWidth"

            WeldeLin.Get().dtOptionsTrenchWidth.AcceptChanges();
            DataTable dtOptionsTrenchWidth = WeldeLin.Get().dtOptionsTrenchWidth.Copy();
            dsKanal.Tables.Add(dtOptionsTrenchWidth);

            #endregion

            #region "dtOptionsPipeList"

            WeldeLin.Get().dtOptionsPipeList.AcceptChanges();
            DataTable dtOptionsPipeList = WeldeLin.Get().dtOptionsPipeList.Copy();
            dsKanal.Tables.Add(dtOptionsPipeList);

            #endregion

            #region "dtOptionsPipeOZList"

            // The OZ list lives on pipeOZTool rather than directly on the project object, but it
            // gets the same commit and copy as the others.
            WeldeLin.Get().pipeOZTool.dtOptionsPipeOZList.AcceptChanges();
            DataTable dtOptionsPipeOZList = WeldeLin.Get().pipeOZTool.dtOptionsPipeOZList.Copy();
            dsKanal.Tables.Add(dtOptionsPipeOZList);

            #endregion

            #region "dtOptionsPipeBranches"

            WeldeLin.Get().dtOptionsPipeBranches.AcceptChanges();
            DataTable dtOptionsPipeBranches = WeldeLin.Get().dtOptionsPipeBranches.Copy();
            dsKanal.Tables.Add(dtOptionsPipeBranches);

            #endregion

            #region "dtOptionsMaterials"

            WeldeLin.Get().dtOptionsMaterials.AcceptChanges();
            DataTable dtOptionsMaterials = WeldeLin.Get().dtOptionsMaterials.Copy();
            dsKanal.Tables.Add(dtOptionsMaterials);

            #endregion

            #region programmOptions

            // The program options table is added exactly as GetDtProgrammOptions returns it, with
            // no AcceptChanges or Copy here.
            dsKanal.Tables.Add(WeldeLin.Get().GetDtProgrammOptions());
            #endregion

            #region dtFormstueckeStandard
            // formstueckTool supplies the standard fittings table. dtFormstuecke below is a
            // separate project table and is committed and copied like the others.
            dsKanal.Tables.Add(formstueckTool.getTableFromData());
            #endregion

            #region "dtFormstuecke"

            WeldeLin.Get().dtFormstuecke.AcceptChanges();
            DataTable dtFormstuecke = WeldeLin.Get().dtFormstuecke.Copy();
            dsKanal.Tables.Add(dtFormstuecke);

            #endregion

            #region "dtManholeDepth"

            WeldeLin.Get().dtManholeDepth.AcceptChanges();
            DataTable dtManholeDepth = WeldeLin.Get().dtManholeDepth.Copy();
            dsKanal.Tables.Add(dtManholeDepth);

            #endregion

            #region "dtConnDepth"

            WeldeLin.Get().dtConnectorDepth.AcceptChanges();
            DataTable dtConnDepth = WeldeLin.Get().dtConnectorDepth.Copy();
            dsKanal.Tables.Add(dtConnDepth);

            #endregion

            #region "dtlayers"

            WeldeLin.Get().dtLayers.AcceptChanges();
            DataTable dtLayers = WeldeLin.Get().dtLayers.Copy();
            dsKanal.Tables.Add(dtLayers);

            #endregion

            #region "dtSchachtteil"

            // AcceptChanges runs on the live table, but the copy comes from
            // getDtSchachtbauteileCopy rather than from Copy().
            WeldeLin.Get().dtSchachtbauteile.AcceptChanges();
            DataTable dtSchachtbauteile = WeldeLin.Get().getDtSchachtbauteileCopy();
            dsKanal.Tables.Add(dtSchachtbauteile);

            #endregion

            #region "dtProfileTextRows"

            WeldeLin.Get().dtProfileTextRows.AcceptChanges();
            DataTable dtProfileTextRows = WeldeLin.Get().dtProfileTextRows.Copy();
            dsKanal.Tables.Add(dtProfileTextRows);

            #endregion

            #region userFormel

            // The user formula table is added only when the project has formulas and
            // getDataTableFormObjects reports success. Otherwise the file has no such table.
            if (WeldeLin.Get()._UserFormulas.Count > 0)
            {
                DataTable dtUserFormel = null;
                if (userFormulaTools._Instance.getDataTableFormObjects(out dtUserFormel))
                {
                    dsKanal.Tables.Add(dtUserFormel);
                }
            }
            #endregion userFormel

            #region clsIndivPositionTool

            // The individual positions table is written only when clsIndivPositionTool.hasData
            // reports data.
            if (clsIndivPositionTool.hasData())
            {
                DataTable dtInd11 = clsIndivPositionTool.getDataTable();
                dsKanal.Tables.Add(dtInd11);            //XML-Tabelle zuweisen
            }
            #endregion

            #region fbsLinks

            // TC_LinkData.saveTable is copied in only when it exists and holds rows. Adding the
            // copy keeps the static table itself out of dsKanal.
            if (TC_LinkData.saveTable != null)
            {
                if (TC_LinkData.saveTable.Rows.Count > 0)
                {
                    dsKanal.Tables.Add(TC_LinkData.saveTable.Copy());
                }
            }

            #endregion

            // The mapper goes in last, after every GetIntFromGuid call in this method, so it is
            // appended only once all mapped integers have been written. WriteSchema then writes an
            // inline schema with the data, so column types such as short, Guid and DateTime
            // survive a read back.
            TC_ID_Mapping.AppandSaveMapper(dsKanal);
            // Daten in Datei schreiben
            dsKanal.WriteXml(filePathName,System.Data.XmlWriteMode.WriteSchema);

            // Dispose releases the DataSet once the file has been written.
            dsKanal.Dispose();
        }

    }


}
