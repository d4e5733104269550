/*
 * Counts fittings, manhole parts and reducers into shared dictionaries and lists, then turns a
 * house connection's pipes, volumes, soil removal and fittings into quantity containers for either
 * PDF or D11 output. AddConnectorQuatitiesToList is the main entry point. It clears the
 * connection's print container and quantity list, then adds pipe lengths, excavation, shoring and
 * backfill volumes filtered by public or private cost bearer, soil removal, fittings and extra
 * objects, and finally user and manhole formulas. The counting methods fill formStueckListe,
 * bauteiStueckListe and redStueckListe. The OZ setters and table fill methods let position codes
 * be attached to those counts through dtFormstuecke and dtPositions. Pipe and branch option rows
 * live in DataTables, and pipe rows carry integer IDs.
 */
using System;
using solvino;
using fennoNor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using static solvino.Einheiten;

using System.Data;
using DevExpress.Pdf.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using zendaZa;
using DevExpress.Pdf;



namespace WeldeLin

{
    public partial class WeldeLin : lorlaZa.graphicInteractivePropertyDataBase

    {

        #region Methods



        #region untested

        /// <summary>
        /// Groups part counts by date in justInTimeDict, counting per Bezeichnung within each date.
        /// The date entry keeps the shaft number of the first call for that date, while each new
        /// part counter stores the shaft number of its own call. Example: two calls with the same
        /// date and part give summe 2.
        /// </summary>
        private void testAndAddJustInTime(DateTime datum, string schachtnummer, GARVOTOR_Schachtbauteil sB)

        {

            if (justInTimeDict.ContainsKey(datum))

            {

                if (justInTimeDict[datum].partDict.ContainsKey(sB.Bezeichnung))

                {

                    // Only the count changes; the shaft number and OZ stay as set by the first
                    // call for this part and date.
                    justInTimeDict[datum].partDict[sB.Bezeichnung].summe = justInTimeDict[datum].partDict[sB.Bezeichnung].summe + 1;

                }

                else

                {

                    GARVOTOR_Schachtbauteilzaehler sb = new GARVOTOR_Schachtbauteilzaehler();

                    sb.summe = 1;

                    sb.oz = sB.Ordnungszahl;

                    sb.partName = sB.Bezeichnung;

                    sb.schachtnummer = schachtnummer;

                    justInTimeDict[datum].partDict.Add(sB.Bezeichnung, sb);

                }

            }

            else

            {

                // The first part for a date creates both the date entry and its first counter, so
                // a date entry never exists without at least one part.
                GARVOTOR_SchachtBauteilDatum neu = new GARVOTOR_SchachtBauteilDatum();

                neu.datum = datum;

                neu.nummer = schachtnummer;

                GARVOTOR_Schachtbauteilzaehler sb = new GARVOTOR_Schachtbauteilzaehler();

                sb.summe = 1;

                sb.oz = sB.Ordnungszahl;

                sb.partName = sB.Bezeichnung;

                sb.schachtnummer = schachtnummer;

                neu.partDict.Add(sB.Bezeichnung, sb);

                justInTimeDict.Add(datum, neu);

            }

        }





        /// <summary>
        /// Parts whose OZ is not enabled for takeoff for this cost bearer are skipped entirely, so
        /// they are never counted. Height and unit are taken from the first occurrence of each key;
        /// later occurrences only raise summe.
        /// </summary>
        private void TestAndAddManholePart(GARVOTOR_Schachtbauteil b, entwTypeList typ, Guid costBearerID)

        {

            string OZ = getBauteilOZ(b.Bezeichnung, typ);



            if (!IsQuantityTakeOff(OZ, QtoTypes.Schachtbauteile, costBearerID))

            {

                return;

            }



            // The key joins the part name and the enum name of typ with no separator, so the same
            // part name under two types is counted separately.
            if (bauteiStueckListe.ContainsKey(b.Bezeichnung + typ.ToString()))

            {



                var bt = bauteiStueckListe[b.Bezeichnung + typ.ToString()];

                bt.summe = bt.summe + 1;

            }

            else

            {

                var x = new GARVOTOR_Schachtbauteilzaehler();

                x.summe = 1;

                x.oz = OZ;

                x.partName = b.Bezeichnung;

                x.typ = typ;

                x.height = b.Bauhoehe;

                x.unit = GetUnitFromLV(OZ, Einheiten.Einheit.Stck);

                bauteiStueckListe.Add(b.Bezeichnung + typ.ToString(), x);

            }



        }



        /// <summary>
        /// Works in two modes. With isCounter true it only counts into formStueckListe and
        /// redStueckListe. With false it writes print rows into locConn.PrintContainer. In counter
        /// mode each listed fitting is counted once as a bend with its Bezeichnung as specType,
        /// whatever its Anzahl; print rows use Anzahl.
        /// </summary>
        private void addFormStuecke(GarvotorHausanschluss locConn, bool isCounter)

        {

            var isPrivat = false;



            foreach (var fStk in locConn.FormstuckList)

            {

                // Privacy is decided per fitting from its own station, so one connection can print
                // both public and private fitting rows.
                isPrivat = locConn.IsPrivatePart(fStk.Station);



                if (isCounter)

                {

                    testAndAddFormstueck(GarvotorHausanschluss.formStueckTypeList.bogen, fStk.Bezeichnung, locConn, 1, fStk.Station);

                    continue;

                }



                // In print mode a fitting whose OZ is not enabled for this cost bearer produces no
                // row.
                if (!IsQuantityTakeOff(fStk.OZ, QtoTypes.Formstuecke, locConn.KostentraegerID))

                {

                    continue;

                }



                locConn.PrintContainer.AddQuantityRow(fStk.OZ, "Formstuecke(ohne):Regel", GetShortTextByOZ(fStk.OZ, fStk.Bezeichnung),

                    fStk.Bezeichnung,

                    fStk.Anzahl + " Stk", fStk.Anzahl, Einheiten.Einheit.Stck, isPrivat);



            }



            // A pipe branch is counted once per connection under an empty specType; GetSpigotOz
            // rebuilds that same key. Its print row is always 1 Stk and never flagged private.
            if (locConn.hasPipeBranch())

            {

                string oz = "";

                var descr = locConn.GetStutzenDescr(out oz);

                if (isCounter)

                {

                    testAndAddFormstueck(locConn.stutzenType, "", locConn, 1);

                }

                else

                {

                    if (IsQuantityTakeOff(oz, QtoTypes.Formstuecke, locConn.KostentraegerID))

                    {

                        locConn.PrintContainer.AddQuantityRow(oz, "Formstuecke(ohne):Regel BO", GetShortTextByOZ(oz, locConn.stutzenType.ToString()), locConn.stutzenType.ToString(), "1 Stk", 1, Einheiten.Einheit.Stck, false);

                    }

                }



            }



            // Only reducer entries whose Bezeichnung equals the connection's RedStueck are used.
            // In counter mode the first match gets Anzahl + 1 and the whole method returns, so one
            // call raises at most one reducer count. In print mode each matching entry adds a 1
            // Stk row, with no IsQuantityTakeOff call.
            foreach (var redStk in redStueckListe)

            {

                isPrivat = locConn.IsPrivatePart(redStk.Station);



                // This guard skips blank entries before the name comparison, so a connection whose
                // RedStueck is empty matches no reducer.
                if (redStk.Bezeichnung == "")

                {

                    continue;

                }



                if (redStk.Bezeichnung != locConn.RedStueck)

                {

                    continue;

                }



                if (isCounter)

                {

                    redStk.Anzahl = redStk.Anzahl + 1;

                    return;

                }



                locConn.PrintContainer.AddQuantityRow(redStk.OZ, "Formstuecke(red):Regel BO", redStk.Bezeichnung, redStk.Bezeichnung, "1 Stk", 1, Einheiten.Einheit.Stck, isPrivat);

            }

        }



        /// <summary>
        /// Assigns AZ only to cuts whose _AZ is still empty, leaving cuts that already have one
        /// untouched. Exceptions are swallowed, so a failure partway through keeps the assignments
        /// already made.
        /// </summary>
        public void setAZtoCut(string AZ)

        {

            int i = 0;

            try

            {

                foreach (var aufbr in listeAufbrueche)

                {

                    if (aufbr._AZ == "")

                    {

                        aufbr._AZ = AZ;

                    }

                    i++;

                }

            }

            catch

            {



            }



        }



        /// <summary>
        /// Looks only at the last cut. It returns true when there are no cuts or the last cut has
        /// an AZ, and false when the last cut's _AZ is empty. Example: three cuts whose last one
        /// has "" give false.
        /// </summary>
        public bool hasLastCutAZ()

        {

            if (listeAufbrueche.Count > 0)

            {

                if (listeAufbrueche[listeAufbrueche.Count - 1]._AZ != "")

                {

                    return true;

                }



            }

            else

            {

                if (listeAufbrueche.Count == 0)

                {

                    return true;

                }

            }

            return false;

        }



        /// <summary>
        /// fKey is first looked up as a fitting key. Only if it is absent are reducers matched by
        /// name, and then every reducer with that Bezeichnung gets the OZ. An unknown key changes
        /// nothing.
        /// </summary>
        public void setOZtoFormstueck(string fKey, string OZ)

        {

            if (formStueckListe.ContainsKey(fKey))

            {

                formStueckListe[fKey].oz = OZ;

            }

            else

            {

                foreach (var rStk in redStueckListe)

                {

                    if (rStk.Bezeichnung == fKey)

                    {

                        rStk.OZ = OZ;

                    }

                }

            }





        }



        /// <summary>
        /// An unknown key yields "", the same value the missing-data checks treat as having no OZ.
        /// </summary>
        public string getOzByFormStKey(string key)

        {

            if (formStueckListe.ContainsKey(key))

            {

                return formStueckListe[key].oz;

            }

            return "";



        }



        /// <summary>
        /// Rebuilds the key that addFormStuecke uses when counting the branch (stutzenType with an
        /// empty specType), so it finds that counter's OZ or returns "".
        /// </summary>
        public string GetSpigotOz(GarvotorHausanschluss lH)

        {

            string testKey = lH.createFormStueckKey(lH.stutzenType, "");

            if (formStueckListe.ContainsKey(testKey))

            {

                return formStueckListe[testKey].oz;

            }

            return "";

        }



        /// <summary>
        /// Reducers with a blank name are ignored. A named reducer counts as missing only when OZ
        /// is exactly "", whereas hasFormstueckDictMissingData trims first, so a whitespace-only OZ
        /// passes here but not there.
        /// </summary>
        private bool hasRedStueckMissingdata()

        {

            foreach (var rstK in redStueckListe)

            {

                if (rstK.Bezeichnung != "")

                {

                    if (rstK.OZ == "")

                    {

                        return true;

                    }

                }

            }

            return false;

        }



        private bool hasFormstueckDictMissingData()

        {

            foreach (var fsz in formStueckListe.Values)

            {

                if (fsz.oz.Trim() == "")

                {

                    return true;

                }

            }



            return false;

        }



        #endregion



        #region Tracking



        /// <summary>
        /// The first fitting added for a key is kept; later fittings with the same Key are ignored.
        /// </summary>
        public void addUserFitting(formstuecke f)

        {

            if (!userFittings.ContainsKey(f.Key))

            {

                userFittings.Add(f.Key, f);

            }

        }



        #endregion



        #region Formstueck Tabelle



        /// <summary>
        /// Clears dtFormstuecke and writes one row per fitting key. fillFormstueckTableByRedStueck
        /// appends without clearing, so it must run after this method for both sets to appear in
        /// one table.
        /// </summary>
        public void fillFormstueckTableByFormStueck()

        {



            dtFormstuecke.Clear();

            foreach (var stk in formStueckListe)

            {

                var rw = dtFormstuecke.NewRow();

                rw["ID"] = stk.Key;

                rw["OZ"] = stk.Value.oz;

                dtFormstuecke.Rows.Add(rw);

            }



        }



        public void fillFormstueckTableByRedStueck()

        {

            foreach (var stk in redStueckListe)

            {

                // Reducers with blank names are left out. The ID column holds the name, which
                // setOZtoFormstueck can later match when it falls back to reducers.
                if (stk.Bezeichnung.Trim() != "")

                {

                    var rw = dtFormstuecke.NewRow();

                    rw["ID"] = stk.Bezeichnung;

                    rw["OZ"] = stk.OZ;

                    dtFormstuecke.Rows.Add(rw);

                }

            }



        }



        #endregion



        /// <summary>
        /// The connection builds the key from type, specType and station, and also returns
        /// material, manufacturer and DN through out parameters. An existing entry only gets summe
        /// + count, so material, manufacturer and cost-bearer ID stay as at its first occurrence. A
        /// new entry takes its cost-bearer ID from the connection at the given station.
        /// </summary>
        private void testAndAddFormstueck(GarvotorHausanschluss.formStueckTypeList locType, string specType, GarvotorHausanschluss lH, int count, double station = 0)

        {

            var mat = "";

            var manuf = "";

            var pnDN = 0;

            var key = lH.createFormStueckKey(locType, specType, out mat, out manuf, out pnDN, station);

            garvotorFormstueckZaehler fsz = null;

            if (formStueckListe.ContainsKey(key))

            {

                fsz = formStueckListe[key];

                fsz.summe = fsz.summe + count;

            }

            else

            {

                fsz = new garvotorFormstueckZaehler();

                fsz.name = specType;

                fsz.summe = count;

                fsz.material = mat;

                fsz.durchmesser = pnDN;

                fsz.Key = key;

                fsz.manufactor = manuf;

                fsz.ktID = lH.GetSignificantCostID(station);

                formStueckListe.Add(key, fsz);

            }



        }



        /// <summary>
        /// Looks up an OZ for every pipe under the name typ + "_" + width, for example "T_200" for
        /// a width of 200. It does not stop at the first miss, so every pipe is looked up. The
        /// result is true if any lookup returns "".
        /// </summary>
        private bool testMissingDynOZ(string typ)

        {

            bool ret = false;

            foreach (var pip in dictPipes.Values)

            {

                if (GetOZbyName(typ + "_" + pip.Breite.ToString(), pip) == "")

                {

                    ret = true;

                }

            }

            return ret;

        }



        #region Positionstabelle



        /// <summary>
        /// Copies into dtTempPositions only the names from column 0 of positions whose name
        /// contains "_" and whose column 1 is empty. This gives the user a table of unfilled
        /// entries to complete; copyPosFromTempTable writes them back.
        /// </summary>
        private void fillTempPosTable()

        {

            dtTempPositions.Clear();

            foreach (System.Data.DataRow rw in dtPositions.Rows)

            {

                if (rw[0].ToString().Contains("_"))

                {

                    if (rw[1].ToString() == "")

                    {

                        var row = dtTempPositions.NewRow();

                        row[0] = rw[0];

                        dtTempPositions.Rows.Add(row);

                    }

                }

            }

        }



        /// <summary>
        /// Only temp rows with a filled value are copied. Single quotes are doubled for DataTable
        /// filter syntax, and the pattern matches any QtyTyp containing the name. When a name such
        /// as A_1 is contained in several entries, for example A_10, only the first selected row
        /// receives the value.
        /// </summary>
        public void copyPosFromTempTable()

        {

            foreach (System.Data.DataRow rw in dtTempPositions.Rows)

            {

                if (rw[1].ToString() != "")

                {

                    var rwSelect = dtPositions.Select(" [" + resources.QtyTyp + "] LIKE '%" + rw[0].ToString().Replace("'", "''") + "%'");

                    if (rwSelect.Length > 0)

                    {

                        rwSelect[0][1] = rw[1];

                    }

                }

            }

        }



        #endregion



        #region DN - Handling



        /// <summary>
        /// The new row's ID is one above the current maximum and is returned to the caller. The
        /// enum name of typ goes into pipeType, while the Typ column receives bezeichnung.
        /// </summary>
        public int AddPipeToList(string Material, double breite, double hoehe, ProfilePipeTypes typ, string bezeichnung, double wstKaempf, double wstSo, double wstSch)

        {

            int id = getNextPipeRowID();

            var row = dtOptionsPipeList.NewRow();

            row["ID"] = id;

            row["Material"] = Material;

            row["Typ"] = bezeichnung;

            row["Breite"] = breite;

            row["Hoehe"] = hoehe;

            row["wstKaempf"] = wstKaempf;

            row["wstSo"] = wstSo;

            row["wstSch"] = wstSch;

            row["pipeType"] = typ.ToString();



            dtOptionsPipeList.Rows.Add(row);

            return id;

        }



        /// <summary>
        /// Branch rows are keyed by the Guid passed in, with no uniqueness check here. Parameter e
        /// is stored in the Overflow column.
        /// </summary>
        public void addBranchToList(Guid id, string Material, string description, string typ, double d1, double d2, double length, double a, double e)

        {

            var row = dtOptionsPipeBranches.NewRow();

            row["ID"] = id;

            row["Material"] = Material;

            row["Description"] = description;

            row["pipeType"] = typ;

            row["D1"] = d1;

            row["D2"] = d2;

            row["Length"] = length;

            row["a"] = a;

            row["Overflow"] = e;

            dtOptionsPipeBranches.Rows.Add(row);

        }

        /// <summary>
        /// For an empty table, maxValue stays Int32.MinValue, is clamped to 0, and the result is 1.
        /// An ID that fails to parse counts as 0 because TryParse sets the out value to 0. Example:
        /// IDs 1, 3 and "x" give 4.
        /// </summary>
        public int getNextPipeRowID()

        {

            int maxValue = Int32.MinValue;

            int value = 0;

            foreach (System.Data.DataRow r in dtOptionsPipeList.Rows)

            {

                Int32.TryParse(r["ID"].ToString(), out value);

                maxValue = Math.Max(maxValue, value);

            }



            return (Math.Max(maxValue, 0) + 1);

        }



        /// <summary>
        /// AcceptChanges runs first so that rows marked deleted are removed from Rows; reading a
        /// deleted row's field would throw. IDs are then renumbered 1..n in row order, so IDs
        /// returned earlier by AddPipeToList can change.
        /// </summary>
        public void refreshPipeID()

        {

            int i = 1;

            dtOptionsPipeList.AcceptChanges();

            foreach (System.Data.DataRow r in dtOptionsPipeList.Rows)

            {

                r["ID"] = i;

                i++;

            }

        }



        #endregion



        #region davon abhaengige methoden



        /// <summary>
        /// Returns true only if every pipe has IsPitSlope set, which includes the case of no pipes
        /// at all.
        /// </summary>
        public bool isNetPitSlope()

        {

            foreach (var p in dictPipes.Values)

            {

                if (!p.IsPitSlope)

                {

                    return false;

                }

            }

            return true;

        }

        /// <summary>
        /// Decides whether a quantity belongs in the export for the chosen option. all includes
        /// everything, notPrivatePart only non-private items, and privatePart only private items.
        /// Any other option value yields false. Example: notPrivatePart with a private cost bearer
        /// gives false.
        /// </summary>
        private bool isQantityExportPrivate(exportD11Option option, bool isPrivateKT)

        {

            if (option == exportD11Option.all)

            {

                return true;

            }



            if (option == exportD11Option.notPrivatePart && isPrivateKT == false)

            {

                return true;

            }



            if (option == exportD11Option.privatePart)

            {

                if (isPrivateKT)

                {

                    return true;

                }

                else

                {

                    return false;

                }

            }

            return false;

        }



        /// <summary>
        /// Same decision by station instead of a private flag. notPrivatePart takes objects before
        /// the cost-bearer station. privatePart needs a cost-bearer station above 0.001 and an
        /// object at or beyond it. Example: with ktStation 12, an object at 12 is private and one
        /// at 11.9 is public.
        /// </summary>
        private bool isLinkedObjExport(exportD11Option option, double ktStation, double objStation)

        {

            if (option == exportD11Option.all)

            {

                return true;

            }



            if (option == exportD11Option.notPrivatePart && objStation < ktStation)

            {

                return true;

            }



            if (option == exportD11Option.privatePart)

            {

                if (ktStation > 0.001 && objStation >= ktStation)

                {

                    return true;

                }

                else

                {

                    return false;

                }

            }

            return false;



        }



        /// <summary>
        /// The first cylinder is the carrier. Its OZ decides takeoff, and its totalLength and
        /// bezeichnung are overwritten with the connection's total length and a label ending in
        /// "(angepasst)". A single length quantity is then emitted. The caller ensures at least one
        /// cylinder exists.
        /// </summary>
        private void addPipeManualMassesToList(GarvotorHausanschluss loConn, exportD11Option option, bool isPDF)

        {



            var pipeMass = (pipe3D)loConn.CalcCylinders3D[0];



            if (!IsQuantityTakeOff(pipeMass.OZ, QtoTypes.Rohr, loConn.KostentraegerID))

            {

                return;

            }



            pipeMass.totalLength = loConn.SiginficantLengthTotal;

            pipeMass.bezeichnung = loConn.ToString() + " (angepasst)";

            var quantity = new QuantityContainer(pipeMass.OZ, Einheiten.Einheit.m, pipeMass.bezeichnung, QtoTypes.Rohr, loConn.cLink, false);

            quantity.AddSingleQuantity("Länge", pipeMass.totalLength);

            quantity.SwitchQuantityPDForD11(loConn, isPDF);



        }



        private void AddPipeGeomMassesToList(GarvotorHausanschluss loConn, exportD11Option option, bool isPDF)

        {

            // For privatePart, counting starts at the first cylinder flagged private. Every other
            // option starts at index 0.
            if (option == exportD11Option.privatePart)

            {

                //suche Index, ab dem privates KT beginnt

                int cnt = 0;

                foreach (pipe3D p3 in loConn.CalcCylinders3D)

                {

                    if (isQantityExportPrivate(option, p3.isPrivateKT))

                    {

                        break;

                    }

                    cnt++;

                }

                AddPipeGeomMassesByIndex(loConn, option, cnt, isPDF);

            }

            else //alle und normaler KT

            {

                AddPipeGeomMassesByIndex(loConn, option, 0, isPDF);

            }



        }



        /// <summary>
        /// Adds the length to the container's running first result. The first pipe (counter 0)
        /// starts the formula "Länge Haltungen"; each later pipe appends "+ H{counter}" with its
        /// length. Example: lengths 4.2 and 3.1 give a result of 7.3 with the second term labeled
        /// H1.
        /// </summary>
        private void AddFormula(int counter, QuantityContainer quantity, pipe3D p1)

        {

            quantity.AddToFirstResult(p1.length);

            if (counter < 1)

            {

                quantity.SetFormulas("Länge Haltungen", F(p1.length));

            }

            else

            {

                quantity.AppendFormulaParts(ArithmeticSymbols.plus, string.Format(" H{0}", counter), p1.length);

            }

        }



        /// <summary>
        /// OZ and description come from the start cylinder, and takeoff is checked once for all of
        /// them. Under notPrivatePart, summing stops at the first private cylinder, so public
        /// cylinders after a private one are not counted. Under all, from the first private
        /// cylinder on, a separate private container labeled with the cost-bearer station is built
        /// from that cylinder instead of adding to the public container.
        /// </summary>
        private void AddPipeGeomMassesByIndex(GarvotorHausanschluss loConn, exportD11Option option, int start, bool isPDF)

        {

            var pipe1 = (pipe3D)loConn.CalcCylinders3D[start];

            if (!IsQuantityTakeOff(pipe1.OZ, QtoTypes.Rohr, loConn.KostentraegerID))

            {

                return;

            }

            pipe3D pLastHA = null;

            pipe1.totalLength = 0;

            int counter = 0;

            pipe3D p1;

            QuantityContainer quantity = new QuantityContainer(pipe1.OZ, Einheiten.Einheit.m, pipe1.bezeichnung, QtoTypes.Rohr, loConn.cLink, false);

            QuantityContainer quantityPV = null;



            for (int i = start; i < loConn.CalcCylinders3D.Count; i++)

            {



                p1 = (pipe3D)loConn.CalcCylinders3D[i];

                if (option == exportD11Option.notPrivatePart && isQantityExportPrivate(option, p1.isPrivateKT))

                {

                    break;

                }





                if (option == exportD11Option.all && p1.isPrivateKT && pLastHA == null)

                {

                    pLastHA = p1;

                    // Resetting counter lets the private container's formula start fresh instead
                    // of continuing the public H numbering.
                    counter = 0;

                }





                if (pLastHA == null)

                {

                    AddFormula(counter, quantity, p1);

                }

                else // pLast wird in D11 angegeben

                {



                    pLastHA.bezeichnung = string.Format("{0}, Bestandteil Länge KT {1}m", loConn.ToString(), fennoNor.garvotorFormat.format(loConn.KostentraegerStation, 3));



                    quantityPV = new QuantityContainer(pipe1.OZ, Einheiten.Einheit.m, pLastHA.bezeichnung, QtoTypes.Rohr, loConn.cLink, false);

                    quantityPV.IsPrivate = true;

                    AddFormula(counter, quantityPV, pLastHA);



                }



                counter++;



            }



            // The public container is always emitted; the private one only if a private cylinder
            // was met.
            quantity.SwitchQuantityPDForD11(loConn, isPDF);

            if (pLastHA != null)

            {

                quantityPV.SwitchQuantityPDForD11(loConn, isPDF);

            }

        }



        /// <summary>
        /// Clearing PrintContainer and QuantityList first keeps repeated exports of the same
        /// connection from piling up entries. Soil removal runs after the volume quantities because
        /// it reads their results. User and manhole formulas are added last, after all other
        /// quantities exist.
        /// </summary>
        public void AddConnectorQuatitiesToList(GarvotorHausanschluss locConn, exportD11Option option, bool isPDF)

        {



            locConn.PrintContainer.Clear();

            locConn.QuantityList.Clear();



            var locName = locConn.GetLocationName();



            if (locConn.CalcCylinders3D.Count > 0)

            {

                if (locConn.isUserLenght) //D11

                {

                    addPipeManualMassesToList(locConn, option, isPDF);

                }

                else

                {

                    AddPipeGeomMassesToList(locConn, option, isPDF);

                }

            }



            // Excavation quantities are emitted for every export option, unlike shoring and
            // backfill, which pass through isQantityExportPrivate.
            foreach (VolumenObjektSewer o in locConn.AushubObjekte)//punktuell werden die Kosten auf der selben Strecke »verdoppelt«

            {

                foreach (VolumeCalcObjects v in o.CalcVolumes)

                {

                    v.MainQuantity.SwitchQuantityPDForD11(locConn, isPDF);

                }

            }



            foreach (VolumenObjektSewer o in locConn.VerbauObjekte)

            {

                foreach (VolumeCalcObjects v in o.CalcVolumes)

                {

                    // A shoring volume without a main quantity is skipped; backfill volumes are
                    // used without this check.
                    if (v.MainQuantity == null)

                    {

                        continue;

                    }



                    if (isQantityExportPrivate(option, v.IsPrivateKT))

                    {

                        v.MainQuantity.SwitchQuantityPDForD11(locConn, isPDF);

                    }



                }

            }



            foreach (VolumenObjektSewer o in locConn.VerfuellObjekte)

            {

                foreach (VolumeCalcObjects v in o.CalcVolumes)

                {

                    if (isQantityExportPrivate(option, v.IsPrivateKT))

                    {

                        v.MainQuantity.SwitchQuantityPDForD11(locConn, isPDF);

                    }

                }

            }



            // Public soil removal is always computed when its OZ is enabled. A second, private
            // calculation runs only when the connection has a cost-bearer station above 0.001.
            string oz = GetOZbyName("Bodenabfuhr", locConn);



            if (IsQuantityTakeOff(oz, QtoTypes.Bodenabfuhr, locConn.KostentraegerID))

            {



                CalcSoilRemoval(locConn, oz, isPDF);

                if (locConn.KostentraegerStation > 0.001)

                {

                    CalcSoilRemoval(locConn, oz, isPDF, true);

                }

            }



            if (isPDF)

            {

                // Child quantities and their table rows are created only when the connection has
                // DA11 links.
                if (locConn.DA11Links.Count > 0)

                {

                    locConn.IF_CreateChild_Quantitys();

                    addGM_resultsToTable(locConn);

                }

            }



            // PDF output prints fittings through addFormStuecke in print mode and lets each
            // exported extra object add its own rows. The D11 branch below builds containers
            // instead.
            if (isPDF)

            {

                locConn.setFormstueckOZ();

                addFormStuecke(locConn, false);

                foreach (connectorObjects cO in locConn.extraObjects.ObjectList)

                {

                    if (cO.isExport)

                    {

                        cO.addExtraQuantitysToGlobalTable(locConn);

                    }

                }

            }





            if (!isPDF)

            {

                if (locConn.hasPipeBranch())

                {

                    string codeFS = "";

                    var descr = locConn.GetStutzenDescr(out codeFS);

                    if (IsQuantityTakeOff(codeFS, QtoTypes.Formstuecke, locConn.KostentraegerID))

                    {

                        var quantityFs = new QuantityContainer(

                        codeFS, Einheiten.Einheit.Stck, locConn.ToString() + " (BO): " + descr,

                        QtoTypes.Formstuecke, locConn.cLink, false);



                        // In D11 output the branch value row holds the text NROFFSETS instead of a
                        // number, while each fitting below carries its counter as text.
                        quantityFs.D11valueRow.strValue = "NROFFSETS";

                        quantityFs.SwitchQuantityPDForD11(locConn, isPDF);

                    }

                }



                foreach (var fspz in locConn.getFormstueckList(option))

                {

                    var quantityF = new QuantityContainer(

                            fspz.oz, Einheiten.Einheit.Stck,

                              "Formstueck: " + fspz.bezeichnung, QtoTypes.Formstuecke, locConn.cLink, false);

                    quantityF.D11valueRow.strValue = fspz.counter + "";

                    quantityF.SwitchQuantityPDForD11(locConn, isPDF);

                }





                foreach (var extraO in locConn.extraObjects.ObjectList)

                {

                    if (extraO.isExport)

                    {

                        extraO.CreateD11orPDF(locConn, isPDF);

                    }

                }

            }



            // The return value of CalculateUserFormulas is discarded; only its side effects on the
            // connection are used.
            _ = locConn.CalculateUserFormulas(isPDF);

            AddManholeFormulas(locConn, isPDF);

        }



        /// <summary>
        /// Selects volumes for one pass of the soil calculation. A connection with a cost-bearer
        /// station of exactly 0 accepts every volume. Otherwise the private pass takes only private
        /// volumes and the public pass only non-private ones.
        /// </summary>
        private bool isFilterCrit(GarvotorHausanschluss locConn, bool hasPrivateKT, bool isPrivate)

        {

            if (locConn.KostentraegerStation == 0)

            {

                return true;

            }



            if (isPrivate)

            {

                if (!hasPrivateKT)

                {

                    return false;

                }



                return true;



            }

            else

            {

                if (!hasPrivateKT)

                {

                    return true;

                }



                return false;



            }



        }



        /// <summary>
        /// Sums the significant results of the filtered excavation volumes and of the filtered
        /// backfill volumes. If excavation is below 0.001, it returns before creating a container
        /// and leaves the connector's bodenabfuhr field unchanged. Otherwise the result is
        /// round(excavation - backfill, 3) with no lower bound. Example: 12.5 - 8.25 gives 4.25.
        /// </summary>
        private void CalcSoilRemoval(GarvotorHausanschluss connector, string OZ, bool isPDF, bool isPrivate = false)

        {

            //Bodenabfuhr ermitteln

            Double bodenAbfuhrMenge = 0;

            double bodenVerfuellMenge = 0;

            QuantityContainer quantity;



            //Hinweis da punktuell gegraben wird, summiert es sich derweil

            foreach (VolumenObjektSewer o in connector.AushubObjekte)

            {

                foreach (VolumeCalcObjects v in o.CalcVolumes)

                {

                    if (!isFilterCrit(connector, v.IsPrivateKT, isPrivate))

                    {

                        continue;

                    }



                    bodenAbfuhrMenge = bodenAbfuhrMenge + v.MainQuantity.D11valueRow.getSinificantResult();

                }

            }





            foreach (VolumenObjektSewer o in connector.VerfuellObjekte)

            {

                foreach (VolumeCalcObjects v in o.CalcVolumes)

                {



                    // Only volumes typed Verfuellung count as backfill; other types in backfill
                    // objects are ignored.
                    if (v.QtoTyp == QtoTypes.Verfuellung)

                    {

                        if (!isFilterCrit(connector, v.IsPrivateKT, isPrivate))

                        {

                            continue;

                        }



                        bodenVerfuellMenge = bodenVerfuellMenge + v.MainQuantity.D11valueRow.getSinificantResult();

                    }

                }

            }





            if (bodenAbfuhrMenge < 0.001)

            {

                return; //ohne Aushub , keine Abfuhr

            }





            quantity = new QuantityContainer(OZ, Einheiten.Einheit.m3, "Bodenabfuhr: " + connector.d11Description,

            QtoTypes.Bodenabfuhr, connector.cLink, isPrivate);



            // The container is stored in the public or private field of the connector before it is
            // filled, so both fields can hold a result after the two calls.
            if (!isPrivate)

            {

                connector.bodenabfuhr = quantity;

            }

            else

            {

                connector.bodenabfuhrPrivat = quantity;

            }



            quantity.FromFormattableFunc(FormulaCollection.Minus, ("Gesamtaushub ", bodenAbfuhrMenge), ("Verfüllung ", bodenVerfuellMenge));

            quantity.MengeOz = OZ;

            quantity.D11CommentRow.commentText = "aus HA-Nr. " + connector.Nummer;

            quantity.SetFormulas("Boden zur Deponie", F(bodenAbfuhrMenge) + "-" + F(bodenVerfuellMenge));

            quantity.SetFirstResult(Math.Round(bodenAbfuhrMenge - bodenVerfuellMenge, 3));



            string x;

            if (!isPrivate)

            {

                x = connector._BrzOrtID;

            }

            else

            {

                x = connector._BrzOrtIDprivate;

            }



            quantity.SwitchQuantityPDForD11(connector, isPDF);

        }

        #endregion

        #endregion



    }



}
