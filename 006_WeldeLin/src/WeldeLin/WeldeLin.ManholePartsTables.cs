/*
 * Looks up manhole parts and connector data and keeps them consistent for the partial class,
 * working mainly on the shared part table dtSchachtbauteile and the dictionaries of manholes,
 * pipes and connectors. Part lookups build DataTable filter expressions, doubling single quotes in
 * text values and turning decimal commas into points so the expression parser reads numbers
 * correctly. sortBauteilTable writes a Sortierkey into every live row, and GetPartsTable calls it
 * before copying rows per diameter, so part order follows type group and height. Several checks
 * first clear the shared error list, collect errors or infos in it, and then show them in a
 * dialog, so what appears covers only that run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using GeometrieManager;

namespace WeldeLin
{
    // ReSharper disable once InconsistentNaming
    public partial class WeldeLin : lorlaZa.graphicInteractivePropertyDataBase
    {
        /// <summary>
        /// Sucht den Rohrauflageraufschlag anhand des Durchmessers und des Materials
        /// </summary>
        public double getSupportFromList(double durchmesser, string material)
        {
            // Stays 0 unless exactly one row matches, and 0 also triggers the "no entry" warning,
            // so several matches give two warnings and a result of 0.
            var aufschlagAufRohrauflager = 0.0;
            // ReSharper disable once InconsistentNaming
            DataRow[] drResult = Get().dtOptionsTrenchWidth.Select("Stoffgruppe = " + durchmesser.ToString() + " and MINDN <= NENNDURCHMESSER and  NENNDURCHMESSER <= MAXDN and material = '" + (material ?? "").Replace("'", "''") + "'");
            // Only when nothing matched with material, the same range query is retried without the
            // material condition.
            if (drResult.Length == 0) drResult = Get().dtOptionsTrenchWidth.Select("Stoffgruppe = " + String.Format("{0}", durchmesser) + " and MINDN <= NENNDURCHMESSER and NENNDURCHMESSER <= MAXDN");
            if (drResult.Length == 1)
            {
                // Stored values may use a decimal comma, e.g. "0,15" becomes "0.15" and parses
                // invariantly to 0.15; a failed parse leaves the result at 0.
                double.TryParse(drResult[0]["Aufschlag"].ToString().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out aufschlagAufRohrauflager);
            }
            else if (drResult.Length > 1)
            {
                // Several rows count as ambiguous: no value is taken, so the check below adds its
                // own warning too.
                solvino.GARVOTOR_errorList._Instance.addError(@"Mehrere Tabelleneinträge gefunden (Auswahl Rohrauflageraufschlag) Stoffgruppe = " + durchmesser.ToString() + " and MINDN <= NENNDURCHMESSER and NENNDURCHMESSER <= MAXDN and material = '" + material + @"'", solvino.ISL_ErrorTyp.Warnung);
            }
            if (aufschlagAufRohrauflager == 0)
            {
                solvino.GARVOTOR_errorList._Instance.addError(@"Es wurde kein Tabelleneintrag gefunden(Auswahl Rohrauflageraufschlag) Stoffgruppe = " + durchmesser.ToString() + " and MINDN <= NENNDURCHMESSER and NENNDURCHMESSER <= MAXDN and material = '" + material + @"'", solvino.ISL_ErrorTyp.Warnung);
            }
            return aufschlagAufRohrauflager;
        }

        /// <summary>
        /// Returns the ordered part rows for the manhole's type and hands them to the manhole
        /// through fillTableByBauteilListe; the depth comes out through significantDepth.
        /// </summary>
        public DataTable GetPartsTable(GarvotorSchacht currentManHole, EntryShaft shaft, out double significantDepth)
        {
            DataTable _dt;
            DepthType depthType;
            // The depth from the cover to the channel outflow is the default result; the depth
            // type is read but not used further here.
            currentManHole.TryGetTotalDepth_Cover2OutflowOfChannelMeter(shaft, out significantDepth, out depthType);

            _dt = null;
            // Sorting first refreshes Sortierkey and the row order of dtSchachtbauteile, which
            // GetPartTableByDiameter copies from.
            Get().sortBauteilTable();
            if (currentManHole.ManholeType == GarvotorSchacht.schachtTypeList.rund)
            {
                // Round manholes select by their base diameter and include base parts whose
                // MINDurchmesser fits.
                _dt = Get().GetPartTableByDiameter(currentManHole.BasisDurchmesser, true);
            }
            else if (currentManHole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                // Polygonal manholes pass diameter 1 and skip base parts, so only non-base types
                // are listed.
                _dt = Get().GetPartTableByDiameter(1, false);
                // For polygonal manholes the depth is replaced by the cover centre height minus
                // the building top, rounded to three decimals; e.g. 102.3456 − 100.0 gives 2.346.
                significantDepth = Math.Round(shaft.CenterCover.Z - currentManHole._BuildingTop, 3);
            }

            // Any other manhole type leaves the table null, and null is returned without the extra
            // column.
            if (_dt != null)
            {
                // The column is added to a schema clone, so dtSchachtbauteile itself keeps its
                // columns.
                DataColumn _dcOZBerechnete = _dt.Columns.Add("OZ_Berechnet", typeof(int));
                currentManHole.fillTableByBauteilListe(ref _dt);
            }
            return _dt;
        }

        /// <summary>
        /// Liefert alle Bauteile die zu einem durchmesser gehören in aufsteigender höhenreihenfolge zurück
        /// </summary>
        /// <param name="durchmesser">Der zu suchender Durchmesser außen</param>
        /// <returns></returns>

        public DataTable GetPartTableByDiameter(double durchmesser, Boolean findBasePart)
        {
            // Clone copies only the schema, so rows are imported below and the result is
            // independent of the source table.
            DataTable _dtTmp = dtSchachtbauteile.Clone();
            string _select = "";


            DataRow[] _drResult = null;
            // The enum is walked in declaration order, so the result is grouped by part type in
            // that order.
            foreach (IslSchachtbauteilTyp type in Enum.GetValues(typeof(IslSchachtbauteilTyp)))
            {
                _select = string.Format("TYP = '{0}'", type);
                switch (type)
                {
                    // Covers and adjusting rings keep the source table order and get no diameter
                    // filter.
                    case IslSchachtbauteilTyp.Schachtabdeckung:
                    case IslSchachtbauteilTyp.Ausgleichsring:
                        _drResult = dtSchachtbauteile.Select(_select);
                        break;
                    case IslSchachtbauteilTyp.Schachtunterteil:
                        if (!findBasePart)
                        {
                            // Leaves the switch and moves on to the next enum value, so no base
                            // parts are imported.
                            continue;
                        }
                        // Only base parts whose minimum diameter is at most the given one are
                        // taken, sorted by Bauhoehe ascending.
                        _select += " and (MINDurchmesser <= " + durchmesser.ToString().Replace(",", ".") + ")";
                        _drResult = dtSchachtbauteile.Select(_select, "Bauhoehe");
                        break;
                    default:
                        // Every other type is taken without a diameter condition, ascending by
                        // height.
                        _drResult = dtSchachtbauteile.Select(_select, "Bauhoehe");
                        break;
                }
                if (_drResult.Length != 0)
                {
                    foreach (DataRow _dr in _drResult)
                    {
                        _dtTmp.ImportRow(_dr);
                    }
                }
            }
            return _dtTmp;
        }

        /// <summary>
        /// AcceptChanges commits pending edits and drops deleted rows, so the copy holds only
        /// current rows, all Unchanged; the source loses its change tracking as a side effect.
        /// </summary>
        public DataTable getDtSchachtbauteileCopy()
        {
            dtSchachtbauteile.AcceptChanges();
            return dtSchachtbauteile.Copy();
        }

        /// <summary>
        /// Tests whether a manhole centre lies in the box spanned by all manhole centres, widened
        /// by 5000 coordinate units on each side.
        /// </summary>
        public bool isManholeInProjectRange(GarvotorSchacht s)
        {
            bool ret = false;
            // The extent is reset and rebuilt from every manhole on each call.
            extAllmanHoles.Init();
            // With no manholes there is nothing to compare, so every manhole counts as in range.
            if (dictManholes.Count == 0) return true;

            foreach (GarvotorSchacht s2 in dictManholes.Values)
            {
                extAllmanHoles.ExtendByCoord(s2.Schachtmitte.X, s2.Schachtmitte.Y);
            }
            // An invalid extent leaves the result false.
            if (extAllmanHoles.IsValid())
            {
                extAllmanHoles.ExtendByOffset(5000);
                ret = extAllmanHoles.CheckInside(s.Schachtmitte);
            }
            return ret;
        }

        /// <summary>
        /// Reports every connector whose connecting point lies above its ground height; the error
        /// list is not cleared first, so entries add to earlier ones.
        /// </summary>
        public void testConnectors()
        {
            foreach (GarvotorHausanschluss h in dictConnectors.Values)
            {
                if (h.ConnectingPoint.GelHoehe < h.ConnectingPoint.Z)
                {
                    solvino.GARVOTOR_errorList._Instance.addError(@"Der Anschlussschacht liegt unterhalb der Anschlussbedingung.(GARVOTOR " + h.Nummer + " )");
                }
            }
        }
        public void refreshCrossingCoord()
        {
            foreach (GarvotorSchacht s in dictManholes.Values)
            {
                s.RefreshCrossingsOfConnectedPipes();
            }
        }

        /// <summary>
        /// Setzt den Entwässerungstyp aller Hausanschlüsse.
        /// </summary>
        public void setEntwaesserungsVerfahrenToConnector()
        {
            foreach (GarvotorHausanschluss p in dictConnectors.Values)
            {
                p.SetEntwaesserungsType();
            }
        }

        /// <summary>
        /// Reports manholes whose pipes share one cost unit while the manhole has no significant
        /// cost bearer, but only if that cost unit can be found.
        /// </summary>
        public void testDrainsToCostunit()
        {
            // Clearing here means hasInfo below only reflects this run.
            solvino.GARVOTOR_errorList._Instance.clearErrors();
            // Placeholder only; HavePipesSameCostUnit sets the id through its out parameter.
            Guid costunit_id = new Guid();
            foreach (GarvotorSchacht s in this.dictManholes.Values)
            {
                if (s.HavePipesSameCostUnit(out costunit_id))
                {

                    if (s.GetSignificantCostBearerID(false) == Guid.Empty)
                    {
                        if (sytaTec.Kostentraeger._Instance.FindKostentraeger(costunit_id) != null)

                            solvino.GARVOTOR_errorList._Instance.addInfo(s.ToString() + " Die Haltungen bekommen automatisch die Kostenstelle " + ((sytaTec.Kostentraeger.Basis)sytaTec.Kostentraeger._Instance.FindKostentraeger(costunit_id)).Name + ".");
                    }
                }
            }

            // The dialog shows only if at least one info was added, with its cancel button hidden.
            if (solvino.GARVOTOR_errorList._Instance.hasInfo)
            {
                talneRa.frmErrorMessg f = new talneRa.frmErrorMessg("Hinweis", "Ein Schachtschmier wurde gefunden.", true);
                f.SetCancelButtonInvisible();
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Resets the shared extent, then zooms to each object; only the last call passes true as
        /// second argument.
        /// </summary>
        public void zoomToObjects(List<weldelinObjekt> objectList)
        {
            ext.Init();
            for (int i = 0; i < objectList.Count - 1; i++)
            {
                objectList[i].ZoomToMe(false, false);
            }
            // Last() throws InvalidOperationException on an empty list.
            objectList.Last().ZoomToMe(false, true);
        }

        /// <summary>
        /// Die Funktion erstellt eine Datatable, die alle Hausanschlüsse mit ID und Anschlussschachtbezeichnung enthält. Hausanschlüsse ohne Anschlussschacht werden mit übernommen.
        /// </summary>
        public DataTable getConnectorsStartPit()
        {
            // Builds one row per connector: number, label and fixed start height, where 0.0 means
            // no fixed height; setConnectorStartPit reads this format back.
            DataTable _dtTmp = new DataTable();
            DataColumn _dc = _dtTmp.Columns.Add("GARVOTOR", typeof(string));
            DataColumn _dcBezeichnung = _dtTmp.Columns.Add("Bezeichnung", typeof(string));
            DataColumn _dcKoten = _dtTmp.Columns.Add("Ansclussschachtkoten", typeof(double));

            foreach (GarvotorHausanschluss h in dictConnectors.Values)
            {
                DataRow _r = _dtTmp.NewRow();
                _r[0] = h.Nummer;
                _r[1] = h.Bezeichnung;
                if (h.hasFixPitStart)
                {
                    _r[2] = h.pitStartFix;
                }
                else
                {
                    _r[2] = 0.0;
                }
                _dtTmp.Rows.Add(_r);
            }
            return _dtTmp;
        }

        /// <summary>
        /// Reads rows by column position: column 0 is the connector key, column 2 the height;
        /// column 1 is ignored.
        /// </summary>
        public void setConnectorStartPit(DataTable dT)
        {
            string _GARVOTOR = "";
            double _zFix = 0.0;
            GarvotorHausanschluss _hs = null;

            foreach (DataRow r in dT.Rows)
            {
                _GARVOTOR = r[0].ToString();
                // Rows whose key matches no connector are skipped.
                if (dictConnectors.ContainsKey(_GARVOTOR))
                {
                    _hs = dictConnectors[_GARVOTOR];
                    // Parsing uses the current culture; a failed parse leaves 0, which clears the
                    // fixed start.
                    double.TryParse(r[2].ToString(), out _zFix);
                    // Only positive values set a fixed start; 0 or negative values switch it off
                    // and leave the stored height unchanged.
                    if (_zFix > 0)
                    {
                        _hs.hasFixPitStart = true;
                        _hs.pitStartFix = _zFix;
                    }
                    else
                    {
                        _hs.hasFixPitStart = false;
                    }
                }
            }
        }

        public void PrintManholeparts(string datum, bool printConnectorManholes, bool onlyCurrent, GarvotorSchacht currentManhole)
        {
            // jetzt schön umständlich Liste erstellen
            List<GarvotorSchacht> _liste;
            // Selection order: only the current manhole wins, then the connector end manholes,
            // otherwise all new manholes.
            if (onlyCurrent)
            {
                _liste = new List<GarvotorSchacht>();
                _liste.Add(currentManhole);
            }
            else if (printConnectorManholes)
            {
                // Connectors without an end manhole are dropped; a manhole shared by several
                // connectors appears once per connector.
                _liste = (from x in dictConnectors.Values where x.endManhole != null select x.endManhole).ToList();
            }
            else
            {
                _liste = AllNewManholes.ToList<GarvotorSchacht>(); // Alle neuen Schächte
            }

            List<GarvotorSchacht> _neuListe = new List<GarvotorSchacht>();
            // Cleared before collecting infos about skipped manholes, so the dialog below lists
            // only this run.
            solvino.GARVOTOR_errorList._Instance.clearErrors();
            foreach (GarvotorSchacht _s in _liste)
            {
                // es darf nur gedruckt werden, wenn es Bauteile gibt
                if (_s.StandardParts.Count > 0)
                {
                    _neuListe.Add(_s);
                }
                else
                {
                    solvino.GARVOTOR_errorList._Instance.addInfo(string.Format("{0} wird übergangen, da sie keine Bauteile hat.", _s));
                }
            }

            errorTool.ShowErrors("Hinweis", true, false);
            if (_neuListe.Count > 0)
            {
                // The PDF is built only from manholes that have standard parts.
                string _message = RalleVia.pdfTools.createPDF(new printManholeGraphic(_neuListe, datum), "Schachtbauteile", false, true);
            }
            else
            {
                garvotorMessageBox.ShowMessage("Nichts zum Drucken vorhanden.", "Drucken", null);
            }
        }

        /// <summary>
        /// True if another row, i.e. one with a different ID, already uses this label; null is
        /// treated as empty and quotes are doubled.
        /// </summary>
        public bool isPartDescriptionExisting(string description, int ID)
        {
            DataRow[] r = dtSchachtbauteile.Select("ID <> " + ID + " and Bezeichnung = '" + (description ?? "").Replace("'", "''") + "'");
            if (r.Length > 0) return true;
            return false;
        }

        /// <summary>
        /// Compares trimmed labels against every part of every manhole and stops at the first
        /// match.
        /// </summary>
        public bool isPartInUse(string description)
        {
            foreach (GarvotorSchacht s in dictManholes.Values)
            {
                foreach (GARVOTOR_Schachtbauteil part in s.AllManholeParts)
                {
                    if (description.Trim() == part.Bezeichnung.Trim())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Renames every part whose trimmed label equals the old one; the new label is stored
        /// trimmed.
        /// </summary>
        public void updateParts(string oldDescription, string newDescription)
        {
            foreach (GarvotorSchacht s in dictManholes.Values)
            {
                foreach (GARVOTOR_Schachtbauteil part in s.AllManholeParts)
                {
                    if (part.Bezeichnung.Trim() == oldDescription.Trim())
                    {
                        part.Bezeichnung = newDescription.Trim();
                    }
                }
            }
        }

        /// <summary>
        /// Gives every live row of the part table a Sortierkey from its type and height, then sorts
        /// by that key and by height descending.
        /// </summary>
        public void sortBauteilTable()
        {
            double h = 0.0;
            string typ = "";

            // ReSharper disable once InconsistentNaming
            DataColumn _dc = null;

            // The column is created only once, on the first call.
            if (dtSchachtbauteile.Columns.IndexOf("Sortierkey") < 0)
            {
                _dc = dtSchachtbauteile.Columns.Add("Sortierkey", typeof(int));
            }

            foreach (DataRow r in dtSchachtbauteile.Rows)
            {
                // Deleted rows can't be read, so they keep no key.
                if (r.RowState != DataRowState.Deleted)
                {
                    typ = r["Typ"].ToString();
                    // A height that fails to parse counts as 0.
                    double.TryParse(r["Bauhoehe"].ToString(), out h);
                    r["Sortierkey"] = GetSortIndexByTypeAnHeigtht(typ, h);
                }
            }

            sortDataSetTable(dtSchachtbauteile, "Sortierkey", "Bauhoehe DESC");
        }

        /// <summary>
        /// Key = group number × 10000 + height × 1000, truncated; e.g. group 3 with height 0.25
        /// gives 30250. Keys stay ordered by group only while height × 1000 stays below 10000.
        /// </summary>
        public int GetSortIndexByTypeAnHeigtht(string typ, double bauhoehe)
        {
            int _start = 0;

            // An empty or blank type gets group 0.
            if (typ.Trim() != "")
            {
                _start = (int)getGroupByString(typ);
            }
            return _start * 10000 + (int)(bauhoehe * 1000);
        }

        /// <summary>
        /// Maps a type string to its group; Abdeckplatte and Reduzierplatte share one group, and
        /// every unknown string falls into Schachtunterteil.
        /// </summary>
        public GARVOTOR_SchachtbauteilGruppe getGroupByString(string typ)
        {
            switch (typ)
            {
                case "Normal":
                    return GARVOTOR_SchachtbauteilGruppe.Schachtabdeckung;
                case "Schachtkonus":
                    return GARVOTOR_SchachtbauteilGruppe.Ausgleichsring;
                case "Abdeckplatte":
                    return GARVOTOR_SchachtbauteilGruppe.Abdeckplatte_Schachtkonus;
                case "Reduzierplatte":
                    return GARVOTOR_SchachtbauteilGruppe.Abdeckplatte_Schachtkonus;
                case "Schachtring":
                    return GARVOTOR_SchachtbauteilGruppe.Schachtring;
                case "Schachtunterteil":
                    return GARVOTOR_SchachtbauteilGruppe.Schachtunterteil;
                default:
                    return GARVOTOR_SchachtbauteilGruppe.Schachtunterteil;
            }
        }

        /// <summary>
        /// True as soon as one manhole has drainage type Kombi.
        /// </summary>
        public bool hasCombiManhole()
        {
            foreach (GarvotorSchacht s in dictManholes.Values)
            {
                if (s.entwaesserungsType == entwTypeList.Kombi)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True as soon as one pipe is marked as a pit slope.
        /// </summary>
        public bool hasAnyPipeSlope()
        {
            foreach (GarvotorHaltung h in dictPipes.Values)
            {
                if (h.IsPitSlope)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Fictive manholes are ignored; any other manhole with at least one part makes the result
        /// true.
        /// </summary>
        public bool HasAnyManholeparts()
        {
            foreach (GarvotorSchacht s in dictManholes.Values)
            {
                if (s.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                {
                    if (s.AllManholeParts.Count > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Counts new, non-fictive manholes without parts; all becomes true only when this count
        /// equals the number of every manhole, so any existing or fictive one keeps it false, while
        /// an empty dictionary gives true with count 0.
        /// </summary>
        public int haveAllManholesParts(out Boolean all)
        {
            int zaehler = 0;
            all = false;
            foreach (GarvotorSchacht s in dictManholes.Values)
            {
                if (s.IsExisting == false)
                {
                    if (s.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
                    {
                        if (s.AllManholeParts.Count == 0)
                            zaehler++;
                    }
                }
            }
            if (zaehler == dictManholes.Count)
            {
                all = true;
            }
            return zaehler;
        }
        /// <summary>
        /// Erneuert die Bauteile aller neuen Schächte.
        /// Runde Schächte ohne Haltungen werden übergangen und gemeldet.
        /// </summary>
        public void refrehsAllPartsOfManholes()
        {
            // Cleared so the dialog at the end only shows manholes skipped in this run.
            solvino.GARVOTOR_errorList._Instance.clearErrors();
            foreach (GarvotorSchacht s in AllNewManholes)
            {
                if (s.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                {
                    // Only round manholes need connected pipes; other types are refreshed even
                    // without them.
                    if (s.ConnectedPipeList.Count == 0)
                    {
                        solvino.GARVOTOR_errorList._Instance.addError(@"Schacht ID " + s.Nummer + " hat keine Haltungen.");
                        continue;
                    }
                }
                s.refreshBauteilliste(true, false);
            }
            errorTool.ShowErrors("Hinweis: Nicht alle Schächte enthalten fertige Bauteile", true, false);
        }
        /// <summary>
        /// Erstellt die Schachtbauteile der Schächte wenn noch keine Bauteile gefüllt sind.
        /// </summary>
        public void testAndSetManholeParts()
        {
            // The standard part table is filled first when empty, before any manhole list is
            // built.
            if (dtSchachtbauteile.Rows.Count == 0)
            {
                FillManholePartTableStandard();
            }
            foreach (GarvotorSchacht s in dictManholes.Values)
            {
                // Only manholes without standard parts are filled, for the standard shaft and
                // every entry shaft; the returned flags are not used.
                if (s.StandardParts.Count == 0)
                {
                    bool b = s.FillManholePartList(s.StandardShaft, true);
                    foreach (EntryShaft ss in s.EntryShafts)
                    {
                        bool b2 = s.FillManholePartList(ss, true);
                    }
                }
            }
        }
        /// <summary>
        /// Sucht die OZ zu einem Bauteil.
        /// </summary>
        /// <param name="Bezeichnung">Name des Bauteils wie z.B. SRO1000</param>
        /// <param name="typ">Spalte in der der Wert steht </param>
        /// <returns>Schachtdeckelhöhe max</returns>
        public string getBauteilOZ(string Bezeichnung, entwTypeList typ)
        {
            DataRow[] _drTmp;
            // Delegates to the overload with the rows and discards them.
            return getBauteilOZ(Bezeichnung, typ, out _drTmp);
        }

        /// <summary>
        /// Sucht die Schachtdeckelhöhe zu einem Bauteil und gibt das Ergebnis in drResult zurück.
        /// </summary>
        /// <param name="Bezeichnung">Name des Bauteils wie z.B. SRO1000</param>
        /// <param name="typ">Spalte in der der Wert steht </param>
        /// <param name="drResult"></param>
        /// <returns>Schachtdeckelhöhe max</returns>
        public string getBauteilOZ(string Bezeichnung, entwTypeList typ, out DataRow[] drResult)
        {
            // Matches the label exactly, with null treated as empty and quotes doubled.
            drResult = dtSchachtbauteile.Select("Bezeichnung = '" + (Bezeichnung ?? "").Replace("'", "''") + "'");
            return getBauteilOZ(drResult, typ, Bezeichnung);
        }

        public string getBauteilOZ(DataRow[] drResult, entwTypeList typ, string Bezeichnung = "unbekannt")
        {

            // Only the first matching row is read.
            if (drResult.Length != 0)
            {
                // The default type reads MAXOZ directly.
                if (typ == default(entwTypeList))
                {
                    return drResult[0]["MAXOZ"].ToString();
                }
                if (typ == entwTypeList.Regenwasser)
                {
                    // Rain water uses its own column when it is not empty, else falls back to
                    // MAXOZ.
                    if (drResult[0]["MAXOZ_Regenwasser"].ToString() != "")
                    {
                        return drResult[0]["MAXOZ_Regenwasser"].ToString();
                    }
                    return drResult[0]["MAXOZ"].ToString();
                }
                // Foul water falls back to MAXOZ in the same way.
                if (typ == entwTypeList.Schmutzwasser)
                {
                    var _str = drResult[0]["MAXOZ_Schmutzwasser"].ToString();
                    if (_str != "")
                    {
                        return _str;
                    }
                    return drResult[0]["MAXOZ"].ToString();
                }

            }
            // Reached when no row matched or the type is neither default, rain nor foul water; the
            // error is logged and an empty string returned.
            solvino.GARVOTOR_errorList._Instance.addError(@"Für das Bauteil " + Bezeichnung + @" ist kein gültiger Wert in dtSchachtbauteile in der Spalte MAXOZ hinterlegt.");
            return "";
        }

        /// <summary>
        /// Liefert alle Ausgleichsringe in einer ManholePartList zurück.
        /// Wenn keine Ringe gefunden werden, dann wird die Liste auf null gesetzt.
        /// </summary>

        public List<GARVOTOR_Schachtbauteil> getAusgleichsRinge(out string MessgText)
        {
            // Builds a part for each adjusting ring row; with no rows it returns null and sets the
            // message instead.
            MessgText = "";
            List<GARVOTOR_Schachtbauteil> _manholePartList = null;
            DataRow[] _drResult = dtSchachtbauteile.Select("TYP = 'Ausgleichsring'");
            if (_drResult.Length != 0)
            {
                _manholePartList = new List<GARVOTOR_Schachtbauteil>();
                foreach (DataRow _dr in _drResult)
                {
                    GARVOTOR_Schachtbauteil _manholePart = new GARVOTOR_Schachtbauteil(GARVOTOR_Schachtbauteil.GetParametersFromRow(IslSchachtbauteilTyp.Ausgleichsring, _dr));
                    _manholePartList.Add(_manholePart);
                }
            }
            else
            {
                MessgText = "Es wurden keine Ausgleichsringe gefunden";
            }
            if (_manholePartList != null)
            {
                // Sorting uses the default comparer of GARVOTOR_Schachtbauteil.
                _manholePartList.Sort();
            }
            return _manholePartList;
        }
        /// <summary>
        /// Versucht, einen Distanzring zu bestimmen und gibt den Parameter über partParameters zurück.
        /// </summary>
        /// <param name="height">Bauhöhe des Distanzrings.</param>
        /// <param name="partParameters">Rückgabewert mit den Bauteilparametern.</param>
        /// <returns>True, wenn der Distanzring hhers gefunden werden konnte. Sonst false.</returns>
        public bool TryGetDistanceRingParameter(double height, out ManholePartParameters partParameters)
        {
            // Takes the first adjusting ring whose height is within 0.01 of the requested one,
            // e.g. 0.06 matches a row with 0.055.
            partParameters = null;
            DataRow[] _drResult = dtSchachtbauteile.Select("TYP = 'Ausgleichsring'");
            DataRow rowOfInterest = null;
            if (_drResult.Length != 0)
            {
                foreach (DataRow dr in _drResult)
                {
                    if (Math.Abs((double)dr["Bauhoehe"] - height) < 0.01)
                    {
                        rowOfInterest = dr;
                        break;
                    }
                }
            }
            if (rowOfInterest == null)
            {
                return false;
            }
            partParameters = GARVOTOR_Schachtbauteil.GetParametersFromRow(IslSchachtbauteilTyp.Ausgleichsring, rowOfInterest);
            return true;
        }

        /// <summary>
        /// Liefert alle konoide in einer Liste von double Werten zurück
        /// </summary>
        public List<double> GetAllConus(double diameter, double diameterManhole)
        {

            // Collects cone heights for cones whose base part minimum diameter is at most diameter
            // and whose MINDurchmesser equals the manhole diameter exactly; the set drops repeated
            // heights.
            HashSet<double> _hs = new HashSet<double>();
            DataRow[] t = dtSchachtbauteile.Select("Schachtunterteil_MinDurchmesser <= " + diameter.ToString().Replace(",", ".") + " AND TYP = 'Schachtkonus' AND MINDurchmesser = " + diameterManhole.ToString().Replace(",", "."), "Bauhoehe");
            double _konusBauhoehe = 0.0;
            foreach (DataRow r in t)
            {
                if (double.TryParse(r["Bauhoehe"].ToString(), out _konusBauhoehe))
                {
                    bool c = _hs.Add(_konusBauhoehe);
                }
            }
            return _hs.ToList();
        }

        /// <summary>
        /// Liefert alle Ausgleichsringe in einer Liste von double Werten zurück
        /// </summary>
        public List<double> GetAllRings(double diameter)
        {
            // Collects the heights of all rows whose MinDurchmesser is at most the given diameter,
            // without a type filter.
            HashSet<double> _hs = new HashSet<double>();
            string _select = "(MinDurchmesser <= " + diameter.ToString().Replace(",", ".") + ")";
            DataRow[] t = dtSchachtbauteile.Select(_select);
            double _height = 0.0;
            foreach (DataRow r in t)
            {
                if (double.TryParse(r["Bauhoehe"].ToString(), out _height))
                {
                    bool c = _hs.Add(_height);
                }
            }
            // Sort then Reverse gives descending heights, e.g. 0.1, 0.2, 0.1 yields 0.2, 0.1.
            List<double> _list = _hs.ToList<double>();
            _list.Sort();
            _list.Reverse();
            return _list;
        }





    }


}
