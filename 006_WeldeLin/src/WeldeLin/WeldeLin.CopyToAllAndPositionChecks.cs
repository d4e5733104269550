using solsaBex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using DevExpress.XtraGrid.Views.Layout;
using lorlaZa;
using WeldeLin;
using Newtonsoft.Json;
using fennoNor;
using callator;
using solvino;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Windows;
using GeometrieManager;
using Einheit = solvino.Einheiten.Einheit;
namespace WeldeLin
{
    /// <summary>
    /// Klasse stellt Kanal / Rohrleitungsdaten dar
    /// und gibt Zugriff auf Haltungs- und Schachtdaten.
    /// </summary>
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {
        /// <summary>
        /// Methode zum erstellen der Verknüpfungen.
        /// </summary>
        public void printLinkedObjGM()
        {
            callator.exportD11._Instance.ClearAllData();
            List<solsaBex.garvotor_interface_DA11_childCoupleLink> toAdd = new List<solsaBex.garvotor_interface_DA11_childCoupleLink>();
            foreach (GarvotorHaltung pipe in global::WeldeLin.clsNavigationToolPipe.FilterListPipe)
            {
                foreach (solsaBex.garvotor_interface_DA11_childCoupleLinkContainer data in pipe.DA11Links)
                {
                    if (data.IF_GetIsExport())
                    {
                        // The location ID is written into the link before the linked object is
                        // checked, so even links that are later rejected carry the pipe's
                        // location.
                        data.Link.IF_GetOriginal().IF_GetCalculationLink().IF_SetBrzOrtID(pipe._BrzOrtID);
                        if (data.Link.IF_HasLinkedObject())
                        {
                            toAdd.Add(data.Link);
                        }
                        else
                        {
                            GARVOTOR_errorList._Instance.addError(data.Description + " Objekt nicht gefunden, Link ist nicht gültig.", ISL_ErrorTyp.Global);
                        }
                    }
                }
            }
            foreach (GarvotorHausanschluss conn in global::WeldeLin.clsNavigationToolPipe.FilterListConn)
            {
                foreach (solsaBex.isl_interface_DA11_stationedChildCoupleLinkContainer data in conn.DA11Links)
                {
                    if (data.IF_GetIsExport())
                    {
                        // Connections take the location at the link's own station, because parts
                        // of one connection can belong to different locations.
                        data.Link.IF_GetOriginal().IF_GetCalculationLink().IF_SetBrzOrtID(conn.getBRZortID(data.Station));
                        if (data.Link.IF_HasLinkedObject())
                        {
                            toAdd.Add(data.Link);
                        }
                        else
                        {
                            GARVOTOR_errorList._Instance.addError(data.Description + " Objekt nicht gefunden, Link ist nicht gültig.", ISL_ErrorTyp.Global);
                        }
                    }
                }
            }
            // With nothing to export the method stops before calling the DA11 module. The export
            // data cleared above stays empty.
            if (toAdd.Count == 0)
            {
                return;
            }
            try
            {
                int notCreatedCounter = 0;
                // jetzt Linkobjekt übergeben.
                solsaBex.InterfaceModuleDA11._Instance.IF_PerformAddToDA11(toAdd);
                // IF_PerformAddToDA11 marks links whose object could not be created as broken;
                // they are counted here.
                foreach (var item in toAdd)
                {
                    if (item.IsBrokenLink)
                    {
                        GARVOTOR_errorList._Instance.addError("Objekt bei Verknüpfung nicht angelegt", ISL_ErrorTyp.Global);
                        notCreatedCounter++;
                    }
                }
                // The file is written only if at least one link was created. Example: 5 links with
                // 5 broken gives no file, and 5 links with 4 broken still writes it.
                if (toAdd.Count > notCreatedCounter)
                {
                    // DA11 Link nur erstellen wenn auch Verkettungen da sind.
                    exportD11._Instance.startPDFPrintBlind(_moduleOptions.CompanyName, WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung, DateTime.Now.ToShortDateString(), "Links.pef");
                }
            }
            catch (Exception ex)
            {
                GARVOTOR_errorList._Instance.addError("Verknüpfungs pef Datei konnte nicht erstellt werden : " + ex.Message, ISL_ErrorTyp.Global);
            }
        }

        /// <summary>
        /// Überprüfung ob alle Straßenaufbauten vorhanden und geladen werden
        /// </summary>
        /// <param name="reLoad">Überschreiben ja / nein</param>
        public void testAndLoadPavments(bool reLoad)
        {
            if (reLoad)
            {
                solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_ClearOberbauList();
            }
            else
            {
                // Without reLoad, any loaded pavement list counts as complete and nothing is
                // reloaded. The load message in e is not used.
                if (solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.GetOberbauten().Count() > 0)
                {
                    return;
                }
            }
            string e = "";
            solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_LoadData(out e);
        }


        /// <summary>
        /// Erstellt für alle Haltungen einen gleichen Oberbau
        /// dazu muss eine Haltung bereits vorgefertigt sein
        /// </summary>
        /// <param name="thickness">Dicke des Oberbaus in Metern</param>
        /// <param name="setConnectors">Setzt für alle Kundenanschlüsse einen Austausch mit der gleichen Dicke.</param>
        /// <param name="mssg">Meldung</param>
        /// <returns>Erfolg</returns>
        public bool CreateExchangeAtAllSewers(double thickness, bool setConnectors, out string mssg)
        {
            mssg = "";
            if (dictPipes.Count == 0)
            {
                mssg = "Es stehen keine Haltungen für einen Oberbau zur Verfügung";
                return false;
            }
            // The pipe with the lowest key in ordinal string order becomes the template; for
            // example "10" sorts before "2". Its new exchange is then copied to every other pipe.
            KeyValuePair<string, GarvotorHaltung> pipe = dictPipes.OrderBy(kvp => kvp.Key).First();
            GARVOTOR_soilExchange baseExch = pipe.Value.AddTotalSoilExchange(thickness);

            // The result of the copy is not checked, so this method returns true even when
            // CopyExchangeToAll refused because the template did not meet its two-entry rule.
            bool b = CopyExchangeToAll(pipe.Value, out mssg);

            if (setConnectors)
            {
                foreach (var item in dictConnectors.Values)
                {
                    // Connectors get their own exchange of the same thickness; they are not copied
                    // from the template pipe, so they do not depend on its layout.
                    GARVOTOR_soilExchange newExch = item.AddTotalSoilExchange(thickness);
                }
            }
            return true;
        }

        /// <summary>
        /// Kopiert den Oberbau (Austausche) von einer Haltung auf alle anderen.
        /// </summary>
        /// <param name="pipe">Quelle</param>
        /// <param name="mssg">Meldung</param>
        /// <returns>Erfolg</returns>
        public bool CopyExchangeToAll(GarvotorHaltung pipe, out string mssg)
        {
            mssg = "";
            // Exactly two entries mean one thickness from start to end; any other count cannot be
            // transferred by the two-entry copy below.
            if (pipe.BodenAustausch.Count != 2)
            {
                mssg = "Der Austausch muss mit nur einer Dicke angelegt worden sein. - nicht möglich, gewünschter Snychronisations-Austausch";
                return false;
            }
            // The last exchange entry must end at the pipe length within 1 mm, otherwise
            // stretching it to another pipe's length would not describe a full-length exchange.
            if (Math.Abs(pipe.BodenAustausch.Last().Station - pipe.Haltungslaenge) > 0.001)
            {
                mssg = "Die Austauschlänge ist nicht bis zum Ende.";
                return false;
            }
            // The error list is cleared first so the dialog at the end shows only this
            // synchronisation run.
            solvino.GARVOTOR_errorList._Instance.clearErrors();
            foreach (var item in dictPipes.Values)
            {
                if (!item.Equals(pipe))
                {
                    // Pipes that already carry an exchange are left untouched and only listed, so
                    // existing data is never overwritten.
                    if (item.BodenAustausch.Count > 0)
                    {
                        solvino.GARVOTOR_errorList._Instance.addInfo("Haltung : " + item.Nummer + " ist bereits mit einem Soil-Exchange belegt, Synchronisation ist nicht vollständig.");
                        continue;
                    }
                    // The copy relies on the source holding exactly two exchange entries: the
                    // first is taken as is, the second is moved to the target's own length.
                    // Example: source length 42.0 with entries at 0 and 42.0 gives a pipe of
                    // length 30.5 entries at 0 and 30.5.
                    GARVOTOR_soilExchange soilEx = pipe.BodenAustausch[0].createCopy();
                    item.BodenAustausch.Add(soilEx);
                    soilEx = pipe.BodenAustausch.Last().createCopy();
                    soilEx.Station = item.Haltungslaenge;
                    item.BodenAustausch.Add(soilEx);
                    solvino.GARVOTOR_errorList._Instance.addInfo("Haltung : " + item.Nummer + " erhielt einen synchronen Austausch.");
                }
            }
            bool e = errorTool.ShowErrors("Anzeige des Synchronisationsergebnis", true, false);
            return true;
        }


        /// <summary>
        /// Kopiert eine Teilverfüllung von einer Haltung auf alle anderen.
        /// </summary>
        /// <param name="pipe">Quelle</param>
        /// <param name="sect">zu kopierende Teilverfüllung</param>
        /// <param name="mssg">Meldung</param>
        /// <returns>Erfolg</returns>
        public bool copyFillSectionToAll(GarvotorHaltung pipe, garvotorFillSection sect, out string mssg)
        {
            mssg = "";
            // The section must reach the source pipe's end within 1 mm; each copy has its end
            // moved to the target pipe's own length.
            if (Math.Abs(sect.EndStat - pipe.Haltungslaenge) > 0.001)
            {
                mssg = "Die Teilverfüllung ist nicht auf voller Länge.";
                return false;
            }
            garvotorFillSection newSect = null;
            solvino.GARVOTOR_errorList._Instance.clearErrors();

            foreach (var item in dictPipes.Values)
            {
                if (!item.Equals(pipe))
                {
                    // Pipes with any fill section are skipped rather than merged, to avoid
                    // overlapping sections.
                    if (item.VerfuellSections.Count > 0)
                    {
                        solvino.GARVOTOR_errorList._Instance.addInfo("Haltung : " + item.Nummer + " ist bereits mit einer Teilverfüllung belegt, Synchronisation ist nicht vollständig.");
                        continue;
                    }
                    newSect = sect.CreateCopy();
                    newSect.EndStat = item.Haltungslaenge;
                    // addSection may reject the copy; mssg then carries that reason and, when this
                    // method returns, holds the last message produced.
                    if (item.addSection(newSect, out mssg))
                    {
                        solvino.GARVOTOR_errorList._Instance.addInfo("Haltung : " + item.Nummer + " erhielt die Teilverfüllung.");
                    }
                    else
                    {
                        solvino.GARVOTOR_errorList._Instance.addInfo("Haltung : " + item.Nummer + " konnte nicht geändert werden: " + mssg);
                    }
                }
            }
            bool e = errorTool.ShowErrors("Anzeige des Synchronisationsergebnis", true, false);
            return true;
        }

        /// <summary>
        /// Kopiert die Kennwerte von Baugrube Oberbau, Verfüllung, etc auf alle Haltungen.
        /// </summary>
        /// <param name="cutIndex">gewähltet Aushubdefinition</param>
        /// <param name="shoringIndex">gewähltet Oberbaudefinition</param>
        /// <param name="fillIndex">gewähltet Verfüllungsdefinition</param>
        /// <param name="relationIndex">0 = urgelände / 1 = Neugelände</param>
        /// <param name="lPitDepthIndex">gewählter virtueller Versatz der Geländeoberkante</param>
        public void copyExtendedOptionsAll(int cutIndex, int shoringIndex, int fillIndex, int relationIndex, int lPitDepthIndex)
        {
            foreach (var pipe in dictPipes.Values)
            {
                copyExtendedOptions(pipe, cutIndex, shoringIndex, fillIndex, relationIndex, lPitDepthIndex);
            }
        }

        /// <summary>
        /// Kopiert die Kennwerte von Baugrube Oberbau, Verfüllung, etc auf alle selektierten Haltungen.
        /// </summary>
        /// <param name="hSource">Haltung deren Kennwerte übernommen werden</param>
        public void copyExtendedOptionsSelected(GarvotorHaltung hSource)
        {
            int relation = 0;

            foreach (var pipe in dictPipes.Values)
            {
                if (pipe.isSelected)
                {                     
                    switch (hSource.okType)
                    {
                        case OkNewType.Urgelaende:
                            relation = 0;
                            break;
                        case OkNewType.Neuzustand:
                        default:
                            relation = 1;
                            break;
                    }
                    copyExtendedOptions(pipe, hSource.cutHorIndex , hSource.coverHorIndex, hSource.fillHorIndex, relation, hSource.pitDepthIndex);
                }
            }
        }


        /// <summary>
        /// Kopiert die Kennwerte von Baugrube Oberbau, Verfüllung, etc auf ein Objekt.
        /// </summary>
        /// <param name="h">Haltung die zu aktulisieren ist</param>
        /// <param name="cutIndex">gewähltet Aushubdefinition</param>
        /// <param name="shoringIndex">gewähltet Oberbaudefinition</param>
        /// <param name="fillIndex">gewähltet Verfüllungsdefinition</param>
        /// <param name="relationIndex">0 = urgelände / 1 = Neugelände</param>
        /// <param name="lPitDepthIndex">gewählter virtueller Versatz der Geländeoberkante</param>
        private void copyExtendedOptions(GarvotorHaltung h, int cutIndex, int shoringIndex, int fillIndex, int relationIndex, int lPitDepthIndex)
        {
            h.cutHorIndex = cutIndex;
            h.fillHorIndex = fillIndex;
            h.coverHorIndex = shoringIndex;
            h.pitDepthIndex = lPitDepthIndex;
            if (relationIndex == 0)
            {
                h.okType = OkNewType.Urgelaende;
            }
            else
            {
                h.okType = OkNewType.Neuzustand;
            }
        }

        /// <summary>
        /// Speichert die BRZ - Ort-IDs aus der Liste in das Haltung Schacht oder HA Objekt.
        /// </summary>
        /// <param name="ortList">temporäre Liste die die BRZ Orte hält.</param>
        public void saveOrte(List<ortLink> ortList)
        {
            foreach (var item in ortList)
            {
                // Entries that already have a valid location ID are not overwritten.
                if (!item.hasBRZid)
                {
                    if (!item.isPrivate)
                    {
                        item.kO._BrzOrtID = item.brzort;
                    }
                    else
                    {
                        if (item.kO is GarvotorHausanschluss)
                        {
                            (item.kO as GarvotorHausanschluss)._BrzOrtIDprivate = item.brzort;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Liest die in der BRZ angegebenen Orte ein und füllt eine temporäre Klasse,
        /// Konvertiert BRZ - Ortslisten IDs auf 0der lange Namen
        /// ==> Gleichbedeutend mit set ortShortName Long
        /// </summary>
        /// <returns>temporäre KLasse mit den Daten aus der BRZ Ortsliste</returns>
        public List<ortLink> getOrtList()
        {
            List<ortLink> ortList = new List<ortLink>();
            int length = 0;
            callator.clsBRZ._Instance.creatOrteDict();
            if (callator.clsBRZ._Instance.brzOrte.Count > 0)
            {
                // The key length of the last location entry sets the zero-padding width for IDs.
                // Example: with key "0042", ID 7 becomes "0007". This assumes all keys have the
                // same length.
                length = callator.clsBRZ._Instance.brzOrte.Keys.Last().Length;
            }
            foreach (var item in dictManholes.Values)
            {
                addOrtLink(item, ortList, length);
            }
            foreach (var pipe in dictPipes.Values)
            {
                addOrtLink(pipe, ortList, length);
            }
            foreach (var conn in dictConnectors.Values)
            {
                addOrtLink(conn, ortList, length);
                // A connection whose cost-bearer station is above 1 mm gets a second, private
                // entry with its own location fields.
                if (conn.KostentraegerStation > 0.001)
                {
                    addOrtLink(conn, ortList, length, true);
                }
            }
            return ortList;
        }

        /// <summary>
        /// Hilfsmethode um die Konvertierung von Long auf Short durchzuführen
        /// </summary>
        /// <param name="kO">Haltung, Schacht, Haus oder HA</param>
        /// <param name="tempList">Liste der Ortobjekte</param>
        /// <param name="length">Kürzel der Ortslänge</param>
        /// <param name="isPrivate">Kostenträger-Verteilt</param>
        private void addOrtLink(weldelinObjekt kO, List<ortLink> tempList, int length, bool isPrivate = false)
        {
            string brzIdString = "";

            ortLink oLink = new ortLink();
            oLink.kO = kO;
            oLink.isPrivate = isPrivate;
            if (!isPrivate)
            {
                oLink.brzort = kO._BrzOrtID;
                brzIdString = kO.iBrzID.ToString().PadLeft(length, '0');
            }
            else
            {
                if (oLink.kO is GarvotorHausanschluss)
                {
                    oLink.brzort = (oLink.kO as GarvotorHausanschluss)._BrzOrtIDprivate;
                    brzIdString = (kO as GarvotorHausanschluss).iBrzIDprivate.ToString().PadLeft(length, '0');
                }
            }
            // With no location list, length is 0 and no entry is marked as having an ID.
            if (length > 0)
            {
                // nur wenn eine Ortsliste vorhanden ist entsprechend kennzeichnen.
                if (callator.clsBRZ._Instance.brzOrte.ContainsKey(brzIdString))
                {
                    if (int.TryParse(brzIdString, out int d))
                    {
                        // ID 0, padded to all zeros, may exist as a key but does not count as an
                        // assigned location.
                        if (d > 0)
                        {
                            oLink.hasBRZid = true;
                        }
                    }
                }
            }
            tempList.Add(oLink);
        }

        /// <summary>
        /// Prüft ob für einen Schacht mit dem angegebenen Durchmesser eine Schachtbaugrube anzusetzen ist.
        /// </summary>
        /// <param name="manholeDiameter">Schachtdurchmesser</param>
        /// <returns>true wenn eine Schachtbaugrube anzusetzen ist</returns>
        public bool HasManholePit(double manholeDiameter)
        {
            if (!isManholePit)
            {
                return false;
            }
            // A threshold of 0 means every manhole gets a pit. Otherwise only diameters at or
            // above the threshold do: with threshold 1.0, diameter 0.8 gives false and 1.0 gives
            // true.
            if (isManholePit && optFromDiameter == 0.0)
            {
                return true;
            }
            if (manholeDiameter < optFromDiameter)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Liest aus den einzelnen Objekten die bereits hergestellt wurden
        /// die Fertigstellungs-Eigenschaft aus um Sie im Datenblock zu speichern.
        /// </summary>
        public void refreshFinalization()
        {
            foreach (var item in clsBRZ._Instance.listFinalization)
            {
                if (item.typ == "Haltung")
                {
                    if (dictPipes.ContainsKey(item.Nummer))
                    {
                        // DateTime.Parse uses the current culture and throws on an unreadable
                        // date, which stops the whole refresh. Entries whose number is not found
                        // are ignored.
                        dictPipes[item.Nummer].TotalFinalizationPlaned = DateTime.Parse(item.datum);
                    }
                }
                else if (item.typ == "Schacht")
                {
                    if (dictManholes.ContainsKey(item.Nummer))
                    {
                        dictManholes[item.Nummer].TotalFinalizationPlaned = DateTime.Parse(item.datum);
                    }
                }
                else if (item.typ == "Hausanschluss")
                {
                    if (dictConnectors.ContainsKey(item.Nummer))
                    {
                        dictConnectors[item.Nummer].TotalFinalizationPlaned = DateTime.Parse(item.datum);
                    }
                }
            }
        }

        /// <summary>
        /// In der BRZ Fassung ist ein DataBlocks 47 vorhanden - die Stationen der
        /// Hausanschlüsse and der "Kostenträger-nicht-verteilt" Hausanschlussleitung.
        /// Dieser wird  aus dem Hausanschlussdatenblock angesprochen
        /// und so  mit Werten gefüllt.
        /// </summary>
        public void refreshConnectorStationPoints()
        {
            foreach (var conn in dictConnectors.Values)
            {
                // Only top-level connections are refreshed. The argument true is passed through to
                // each top-level connection.
                if (conn.ParentConnector == null)
                {
                    conn.RefreshConnectingPoint2D(true);
                }
            }
        }


        /// <summary>
        /// Testet ob der Hausanschluss in offener Bauweise in Metern verlegt geschuen muss.
        /// </summary>
        /// <param name="hA">zu testendes objekt</param>
        /// <returns>true = offene Bauweise wird in Metern crechnet</returns> 
        public bool isConnctorCutAsMeter(GarvotorHausanschluss hA)
        {
            Einheit unit = Einheit.keine;
            string text = "";
            // Depth 1.0 is used as a probe: the first depth row of at least 1.0 m decides the
            // unit.
            GetOZAndTextByConnDepth(hA, 1.0, hA.entwaesserungsType, hA.anschlussType, out text, out unit);
            if (unit == Einheit.m)
            {
                return true;
            }
            return false;
        }

        public string GetOZAndTextByConnDepth(GarvotorHausanschluss hA, double maxDepth, entwTypeList typ, GarvotorHausanschluss.haTypeList hAtyp, out string shorttext, out Einheit unit)
        {
            shorttext = "";
            unit = Einheit.keine;
            string ozNoCharacter = "";
            double depth = 0;
            if (isPositionAtObjects)
            {
                ozNoCharacter = hA.getIndividualOZByDepth(isl_mengenTypen.Aushub, ref maxDepth);
                shorttext = "max Tiefe : " + maxDepth.ToString();
            }
            else
            {
                shorttext = "";
                DataView dv = dtConnectorDepth.DefaultView;
                // Rows are sorted by ascending depth, so the first row whose depth is at least
                // maxDepth is the shallowest that covers it. Example: rows 1.25, 1.75, 2.5 with
                // maxDepth 1.6 select 1.75.
                dv.Sort = "Tiefe ASC";
                DataTable sortedDT = dv.ToTable();
                foreach (DataRow dr in sortedDT.Rows)
                {
                    if (double.TryParse(dr["Tiefe"].ToString(), out depth))
                    {
                        if (maxDepth <= depth)
                        {
                            if (hAtyp == GarvotorHausanschluss.haTypeList.Strassenablauf)
                            {
                                // Street gullies always use column 01.01, whatever the drainage
                                // type.
                                ozNoCharacter = dr["01.01"].ToString();
                                break;
                            }
                            else
                            {
                                switch (typ)
                                {
                                    case entwTypeList.Mischwasser:
                                        ozNoCharacter = dr["01.02"].ToString();
                                        break;
                                    case entwTypeList.Regenwasser:
                                        // Rain and foul water fall back to the combined-sewer
                                        // column 01.02 when their own column is empty.
                                        ozNoCharacter = dr["02.01"].ToString();
                                        if (ozNoCharacter.Trim() == "")
                                        {
                                            ozNoCharacter = dr["01.02"].ToString();
                                        }
                                        break;
                                    case entwTypeList.Schmutzwasser:
                                        ozNoCharacter = dr["01.03"].ToString();
                                        if (ozNoCharacter.Trim() == "")
                                        {
                                            ozNoCharacter = dr["01.02"].ToString();
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        }
                    }
                }
                // depth holds the chosen row's depth, or the last parsed depth if no row was deep
                // enough.
                shorttext = "max Tiefe : " + depth.ToString() + " m";
            }

            if (ozNoCharacter == "")
            {
                // With positions stored on the objects, a missing number is not reported here.
                if (!WeldeLin.Get().isPositionAtObjects)
                {
                    GARVOTOR_errorList._Instance.addWarning("keine Position für den Hausanschluss " + hA.ToString()
                    + " bis zur Tiefe von " + garvotorFormat.format(maxDepth, 2) + " gefunden");
                }
                unit = Einheit.keine;
            }
            else
            {
                unit = GetUnitFromLV(ozNoCharacter);
            }

            return ozNoCharacter;
        }

        /// <summary>
        /// Testet die hinterlegten Bodenkennwerte der Schächte. Die LV-Texte sind 1 Zeile zu hoch,
        /// somit nur prüfen ob alle Einheiten gleich sind.
        /// </summary>
        /// <returns>true wenn alle Einheiten gleich sind, andernfalls false</returns>
        public bool TestManholeCutPosUnits(out string mssg)
        {
            DataTable dt = dtSoilPositionsManhole;
            Einheit unit;
            string oz = "";
            mssg = "";
            int index = 1;
            bool ok = true;
            foreach (DataRow dr in dtSoilPositionsManhole.Rows)
            {
                // index only numbers the messages. Any row with a defined unit is reported as not
                // in metres, and rows whose unit is undefined are skipped without error.
                oz = findOzOfRow(dr);
                if (oz != "")
                {
                    unit = GetUnitFromLV(oz);
                    if (unit == Einheit.keine)
                    {
                        continue;
                    }
                    // Only undefined units pass, so a position really stored in m still produces
                    // this message and sets ok to false.
                    mssg = AppendMssg(mssg, "Position : " + oz + " ist nicht in der Einheit m." + "Gefunden wurde: " + unit
                        + " - " + "Position muss in der Langfassung in einzelnen Metern angegeben werden.");
                    ok = false;
                }
                else
                {
                    mssg = AppendMssg(mssg, "Keine Position in Schacht-Soil-Position Datenblock " + index + " gefunden");
                    ok = false;
                }
                index++;
            }
            return ok;
        }

        private string AppendMssg(string mssg, string toAppend)
        {
            if (mssg == "")
            {
                return toAppend;
            }
            else
            {
                return mssg + Environment.NewLine + toAppend;
            }
        }

        /// <summary>
        /// Teste alle Oberbau-Positionen ob die Einheiten die gleichen sind.
        /// </summary>
        /// <returns>true wenn alle gleich andernfalls false</returns>
        public bool TestAllCoverPositions()
        {
            if (dtCoverPositions.Rows.Count > 1)
            {
                // Every row is compared to the first row's unit. Tables with zero or one row pass.
                Einheit unitCompare = GetUnitFromLV(findOzOfRow(dtCoverPositions.Rows[0]));
                for (int i = 1; i < dtCoverPositions.Rows.Count; i++)
                {
                    if (GetUnitFromLV(findOzOfRow(dtCoverPositions.Rows[i])) != unitCompare)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Testet wie die Standard-Oberbau Position im LV abgelegt ist in m und gibt ein Boolean zurück
        /// </summary>
        /// <returns>bei m = true andernfalls false</returns>
        public bool IsStandardShoringAsMeters()
        {
            if (dtCoverPositions.Rows.Count > 0)
            {
                string oz = findOzOfRow(dtCoverPositions.Rows[0]);
                if (oz != "")
                {
                    if (GetUnitFromLV(oz) == Einheit.m)
                    {
                        return true;
                    }
                    return false;
                }
            }
            GARVOTOR_errorList._Instance.addError("Keine Einheit ausgewiesen.");
            return false;
        }

        /// <summary>
        /// verfügbarkeit einer Rohrnummernzugabe
        /// </summary>
        /// <returns>gibt false wenn kein Parameter vorhanden ist.</returns>
        public bool hasAllowancePosition()
        {
            bool result = false;
            foreach (DataRow dr in dtSoilPositions.Rows)
            {
                // The first row with a parsable flag decides the result; rows that cannot be
                // parsed are skipped.
                if (bool.TryParse(dr[garvotor_cellnamesLV.columnName_RohrnummernZugabe].ToString(), out result))
                {
                    return result;
                }
            }
            return false;
        }

        /// <summary>
        /// Einheit der Haltungs- bzw. Hausanschlussgrabentiefe abfragen
        /// </summary>
        /// <param name="isPipe"></param>
        /// <returns>true wenn Einheit m</returns>
        public bool IsCutAsMeters(bool isPipe)
        {
            DataTable dt = dtSoilPositions;
            if (!isPipe)
            {
                dt = dtConnectorDepth;
            }
            if (dt.Rows.Count > 0)
            {
                string oz = "";
                {
                    oz = findOzOfRow(dt.Rows[0]);
                    if (oz != "")
                    {
                        if (GetUnitFromLV(oz) == Einheit.m)
                        {
                            return true;
                        }
                        return false;
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Suche im Datenblock nach dem ersten, i.d.R. einzigen Eintrag der als Ordnungszahl interprertiert werden kann.
        /// </summary>
        /// <param name="dr">Datenzeile des Datenblocks</param>
        /// <returns>gefundende Ordnungszahl als String, ansonsten leer</returns>
        private string findOzOfRow(DataRow dr)
        {                         
            // Columns are checked in the order 01.02, 01.03, 02.01; the first non-empty one wins.
            string oz = dr["01.02"].ToString();
            if (oz != "")
            {
                return oz;
            }
            oz = dr["01.03"].ToString();
            if (oz != "")
            {
                return oz;
            }
            oz = dr["02.01"].ToString();
            if (oz != "")
            {
                return oz;
            }
            return "";
        }


        /// <summary>
        /// Erstellt eine Liste aller Stationen an denen eine Berechnung durchgeführt werden soll.
        /// </summary>
        /// <param name="isENWidth">true = wird bei ENW Berechnung verwendet, so muss an der verbauAbTiefe gerechnet werden</param>
        /// <returns>Liste von Stationen</returns>
        public List<CalculationLimit> getStationsOfLimits(bool isENWidth)
        {
            List<CalculationLimit> limits = new List<CalculationLimit>();
            CalculationLimit limit = null;
            foreach (DataRow dr in dtConnectorDepth.Rows)
            {
                // Rows whose depth cannot be parsed add no station.
                if (double.TryParse(dr["Tiefe"].ToString(), out double station))
                {
                    limit = new CalculationLimit(station, "Tiefenstation : " + string.Format("{0:f3}", station), TrenchStations.TrenchStationMeanings.OtherChange);
                    limits.Add(limit);
                }
            }
            if (isENWidth)
            {
                // The extra width stations are added only when connection trenches are not billed
                // in metres. 1.75 m and 4.0 m are fixed depth limits.
                if (!IsCutAsMeters(false))
                {
                    // bei offener Wasserhaltung benötigt man die ENW bei Abschluss im E-Cut, nur an dieser Stelle erstellen
                    limit = new CalculationLimit(verbauAbTiefe, "ENW Station", TrenchStations.TrenchStationMeanings.WidthChange);
                    limits.Add(limit);
                    // aber auch testen ob die Tiefen 1,75m und 4,0m für Detailangaben erreicht sind.
                    limit = new CalculationLimit(1.75, "ENW Station < 1.75m", TrenchStations.TrenchStationMeanings.WidthChange);
                    limits.Add(limit);
                    limit = new CalculationLimit(4.0, "ENW Station > 4.0m", TrenchStations.TrenchStationMeanings.WidthChange);
                    limits.Add(limit);
                }
            }
            return limits;
        }

        /// <summary>
        /// Übermittelt dem Unterfenstser die Haltungen im Office - untereinander angeordnet,
        /// Gefällewerte werden in Quotienten umgewandelt (für die Bürowelt w.a.)
        /// es wird auch ein copy zurückgegeben falls man die ORginaldaten in den weiteren
        /// Prozess einfließen lässt.
        /// </summary>
        /// <param name="myProfile">aktuelles Profilfenster</param>
        /// <param name="profile">Vorgabe Profil</param>
        /// <returns>ob das Profil gefüllt werden konnte - i.d.R. wird nur im Fehlerfalle false übergeben</returns>
        public bool iniProfileForm(frmProfileDevEx myProfile, ISL_SectionProfile profile = null)
        {
            // Haltung ausschneiden
            if (profile == null)
            {
                profile = CurrentProfile.createCopy();
            }
            else
            {
                // A given profile also replaces CurrentProfile with a copy, so later edits to the
                // caller's object do not change the stored profile.
                CurrentProfile = profile.createCopy();
            }
            // An empty profile is rejected before the form or the crossing tests see it.
            if (profile._PipeSection.Count < 1)
            {
                return false;
            }
            myProfile._Profile = profile;
            testCrossing(profile);
            testDepthAndGradient(profile);
            return true;
        }

        /// <summary>
        /// Testet Überschneidungen
        /// </summary>
        /// <param name="profile"></param>
        private void testCrossing(ISL_SectionProfile profile)
        {
            double crossStat = 0;
            double crossStat2 = 0;
            double crossElevation = 0;
            foreach (var pipeSect in profile._PipeSection)
            {
                // Crossings are rebuilt from scratch each time, so the same crossing is not added
                // twice.
                pipeSect.Sewer.clearPipeCrossings();
                pipeSect.Sewer.testAndCreatePipePolylines();
                foreach (var cPS in dictPipes.Values)
                {
                    // Pipes joined at a manhole touch by design and are not treated as crossings.
                    if (!Get().AreConnectedAtManhole(pipeSect.Sewer, cPS))
                    {
                        if (!pipeSect.Sewer.Equals(cPS))
                        {
                            cPS.testAndCreatePipePolylines();
                            if (pipeSect.Sewer.PolylineCenter != null && cPS.PolylineCenter != null)
                            {
                                // The count check with a 0.05 tolerance skips computing meet
                                // points for pipes that do not cross.
                                if (pipeSect.Sewer.PolylineCenter.GetMeetCounter(cPS.PolylineCenter, 0.05) > 0)
                                {
                                    GeoObjectPolyline polyMeet = new GeoObjectPolyline();
                                    pipeSect.Sewer.PolylineCenter.GetMeetPoints(cPS.PolylineCenter, false, false, ref polyMeet);
                                    foreach (GeoPoint pointReal in polyMeet.PL)
                                    {
                                        // The station is measured along the other pipe to read its
                                        // axis height. Station on this pipe plus that height is
                                        // stored as the crossing.
                                        crossStat2 = cPS.getStationByPointOnAxis(new GeoPoint3D(pointReal));
                                        crossElevation = cPS.getPipeAxisElevationAtStation(crossStat2);
                                        crossStat = pipeSect.Sewer.getStationByPointOnAxis(new GeoPoint3D(pointReal));
                                        pipeSect.Sewer.addPipeCrossing(cPS, crossStat, crossElevation);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
