using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using GeometrieManager;
using solsaBex;
using static talbeNia.filterFramework;
using solvino;
using solvino.CalleVia;
using lorlaZa;
using static lorlaZa.graphicInteractiveGripTool;
using fennoNor;

namespace WeldeLin
{
    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, lorlaZa.garvotor_interface_grip,
        IComparable<GarvotorHaltung>, IRegenerateLocalGraphic, ICalleViaImportUpdatable, zendaZa.Interactive.IGuidingLines
    {


        /// <summary>
        /// setzt die Lagekoordinaten des Haltungsanfangs bzw. -endes am übergebenen Schacht neu
        /// </summary>
        /// <param name="s">gerade geänderter Schacht</param>
        /// <param name="p">neue Koordinate des gerade geänderten neuen Schacht-Endes</param>
        public void setEndCoord(GarvotorSchacht s, GeoPoint p)
        {
            if (s.Equals(manhole1))
            {
                haltungsanfang.X = p.X;
                haltungsanfang.Y = p.Y;

            }
            else
            {
                haltungsende.X = p.X;
                haltungsende.Y = p.Y;
            }
        }

        /// <summary>
        /// Prüft, ob die aus der alten Höhe berechnete Rohrhöhe der aktuellen Schachthöhe entspricht
        /// </summary>
        /// <param name="oldZ">alte Höhe</param>
        /// <param name="isFistManhole">true, wenn der Anfangsschacht geprüft wird</param>
        /// <returns>true, wenn die Höhe dem alten Gefälle entspricht</returns>
        public bool isOnOldFall(double oldZ, bool isFistManhole)
        {
            if (isFistManhole)
            {
                // The tolerance of 0.005 is half of the third decimal the interpolation rounds to,
                // so a height from the old fall still counts as matching.
                if (Math.Abs(interpolPipeStart(oldZ) - manhole1.Schachtmitte.Z) < 0.005)
                {
                    return true;
                }
                return false;
            }
            if (Math.Abs(InterpolPipeEnd(oldZ) - manhole2.Schachtmitte.Z) < 0.005)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Setzt die Rohrhöhen bei der Schnellerfassung
        /// </summary>
        public void setPipeElevaltionQuickCapture()
        {
            if (WeldeLin.Get().ModuleOptions.IsAutomaticManholeFall == WeldeLin.garvotor_Decision.ja)
            {
                interpolPipeElevationSilent();
                return;
            }
            // Without automatic fall the heights start 0.01 above manhole 1 and end 0.01 below
            // manhole 2 before the fixed fall is applied.
            setPipeStart(manhole1.Schachtmitte.Z + 0.01);
            setPipeEnd(manhole2.Schachtmitte.Z - 0.01);
        }

        /// <summary>
        /// Setzt die Höhe des Rohranfangs
        /// </summary>
        /// <param name="zStart">vorgegebene Höhe</param>
        public void setPipeStart(double zStart)
        {
            haltungsanfang.Z = interpolPipeStart(zStart);
        }

        /// <summary>
        /// Setzt die Höhe des Rohrendes
        /// </summary>
        /// <param name="zEnd">vorgegebene Höhe</param>
        public void setPipeEnd(double zEnd)
        {
            haltungsende.Z = InterpolPipeEnd(zEnd);
        }

        /// <summary>
        /// gibt die berechnete Rohranfangshöhe als Text zurück
        /// </summary>
        /// <param name="zStart"></param>
        /// <returns></returns>
        public string interpolPipeStartAsText(double zStart)
        {
            return garvotorFormat.format(interpolPipeStart(zStart), 3);
        }

        /// <summary>
        /// gibt die berechnete Rohrendhöhe als Text zurück
        /// </summary>
        /// <param name="zEnd"></param>
        /// <returns></returns>
        public string interpolPipeEndAsText(double zEnd)
        {
            return garvotorFormat.format(InterpolPipeEnd(zEnd), 3);
        }

        /// <summary>
        /// weisst die Höhen der Rohhrausfangs-Höhe
        /// bzw. der Rohrendhöhe zu
        /// Die eine Rohranfang-Höhe wird vom jeweils anderen Schacht übernommen (oder berechnet) und ungeftagt gesetzt
        /// </summary>
        /// <param name="manhole"></param>
        public void InterpolPipeOtherElevations(GarvotorSchacht manhole)
        {
            // Changing manhole 1 recomputes the pipe end, changing manhole 2 recomputes the pipe
            // start; the side is skipped when its elevation is fixed.
            if (manhole1.Equals(manhole))
            {
                if (!isEndElevFix)
                {
                    haltungsende.Z = InterpolPipeEnd(manhole2.Schachtmitte.Z);
                }
            }
            else
            {
                if (!isStartElevFix)
                {
                    haltungsanfang.Z = interpolPipeStart(manhole1.Schachtmitte.Z);
                }
            }
        }

        /// <summary>
        /// Ermittelt Höhe der Rohranfangs-Höhe, falls ein Schacht mit automatischem Ausfall verknüpft ist 
        /// </summary>
        /// <param name="zStart">Die vorgegebene Höhe Rohranfang-Höhe</param>
        /// <param name="zEnd">Die vorgegebene Rohrendhöhe, falls hier Wert <-998 steht die Schachthöhe </param>
        /// <returns>Endhöhe</returns>
        public double interpolPipeStart(double zStart, double zEnd = -999)
        {
            if (manhole1 == null)
            {
                // -999 is the marker for a height that cannot be computed; callers compare against
                // -998.
                return -999;
            }

            if (manhole2 == null)
            {
                // Without an end manhole there is no slope, so the pipe starts at the manhole
                // height.
                return manhole1.Schachtmitte.Z;
            }

            // Values below -998 mean no end height was passed, so the height of manhole 2 is used.
            if (zEnd < -998)
            {
                zEnd = manhole2.Schachtmitte.Z;
            }

            if (manhole1.IsAutomaticFall)
            {
                // With automatic fall the pipe start sits half the base diameter into the manhole
                // along the slope; e.g. zStart 100, zEnd 99, length 50, diameter 1.0 gives 100 +
                // (-1/50)*0.5 = 99.990.
                return Math.Round(zStart + (zEnd - zStart) / haltungslaenge * (manhole1.BasisDurchmesser / 2), 3);
            }
            else
            {
                // FixFall is divided by 200, so a FixFall of 2 lifts the pipe start 0.01 above the
                // given height.
                return zStart + manhole1.FixFall / 200;
            }
        }

        /// <summary>
        /// Ermittelt die Rohrendhöhe, falls ein Schacht mit automatischem Ausfall verknüpft ist 
        /// </summary>
        /// <param name="zEnd">Die vorgegebene Rohrendhöhe</param>
        /// <param name="zStart">Die vorgegebene Anfangshöhe Rohranfang-Höhe, falls hier Wert <-998 steht die Schachthöhe </param>
        /// <returns>Endhöhe</returns>
        public double InterpolPipeEnd(double zEnd, double zStart = -999)
        {
            if (manhole1 == null || manhole2 == null)
            {
                return -999;
            }

            // Values below -998 mean no start height was passed, so the height of manhole 1 is
            // used.
            if (zStart < -998)
            {
                zStart = manhole1.Schachtmitte.Z;
            }

            if (manhole2.IsAutomaticFall)
            {
                // A length below the station tolerance may be stale, so the geometry is recomputed
                // before it is used as a divisor.
                if (haltungslaenge < STATION_DISTANCE_TOLERANCE)
                {
                    CalcPipeGeometry();
                }
                if (haltungslaenge > 0.00001)
                {
                    // The end height is pulled back half the base diameter of manhole 2 toward the
                    // start; e.g. zEnd 99, zStart 100, length 50, diameter 1.0 gives 99 + 0.01 =
                    // 99.010.
                    return Math.Round(zEnd - (zEnd - zStart) / haltungslaenge * (manhole2.BasisDurchmesser / 2), 3);
                }
                // A zero-length pipe cannot be interpolated; the height falls back to the manhole
                // centre minus FixFall/200 and the user is told the value.
                double ret = manhole2.Schachtmitte.Z - manhole2.FixFall / 200;
                System.Windows.Forms.DialogResult res = garvotorMessageBox.ShowMessage("Rohr hat die Länge null. Rohrhöhe wird auf " + ret.ToString() + " gesetzt",
                    cPipe.MESSAGE_TITLE_INVALIDPIPE);
                return ret;
            }
            else
            {
                // Unlike the start, the fixed fall is subtracted at the end, so the pipe always
                // falls from manhole 1 to manhole 2 by the fixed amount.
                return zEnd - manhole2.FixFall / 200;
            }
        }


        /// <summary>
        /// rechnet die untere Rechts startwert um
        /// </summary>
        /// <param name="zStart"></param>
        /// <param name="zEnd"></param>
        /// <returns></returns>
        public string interpolPipeStartBothStr(double zStart, double zEnd)
        {
            return garvotorFormat.format(interpolPipeStart(zStart, zEnd), 3);
        }

        /// <summary>
        /// rechnet die untere Rechts Endwert um
        /// </summary>
        /// <param name="zStart"></param>
        /// <param name="zEnd"></param>
        /// <returns></returns>
        public string interpolPipeEndBothStr(double zStart, double zEnd)
        {
            return garvotorFormat.format(InterpolPipeEnd(zEnd, zStart), 3);
        }

        /// <summary>
        /// rechnet das Rohrprofile neu aus, ohne den Benutzer zu fragen und ohne zu plotten 
        /// </summary>
        public void interpolPipeElevationSilent()
        {
            string ret = "";
            interpolPipeElevation(out ret, true);
        }

        /// <summary>
        /// Rechnet die Höhen des Rohres neu aus  und gibt Meldung aus 
        /// </summary>
        /// <param name="msg">Meldung, die ausgegeben werden soll</param>
        /// <param name="isSilent"></param>
        public void interpolPipeElevation(out string msg, bool isSilent = false)
        {
            msg = "";
            // Only round manholes are interpolated; other types keep their pipe height and a
            // message is added.
            if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.rund)
            {
                if (!IsStartElevFix)
                {
                    setPipeStart(manhole1.Schachtmitte.Z);
                }
                else
                {
                    if (!isSilent) addMessage(ref msg, this.ToString() + ": Fixer Rohranfang von Schacht " + manhole1.ToString() + " gesetzt.");
                }
            }
            else
            {
                addMessage(ref msg, this.ToString() + ": Fixer Rohranfang von Schacht " + manhole1.ToString() +
                    " gesetzt. Polygonal nicht möglich, Schachttype: " + manhole1.ManholeType.ToString());

            }
            if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.rund)
            {
                if (!IsEndElevFix)
                {
                    setPipeEnd(manhole2.Schachtmitte.Z);
                }
                else
                {
                    if (!isSilent) addMessage(ref msg, this.ToString() + ": Fixer Rohranfang von Schacht " + manhole2.ToString() + " gesetzt.");
                }
            }
            else
            {
                if (!isSilent) addMessage(ref msg, ": Fixer Rohranfang von Schacht " + manhole2.ToString() +
                                                   " gesetzt. Polygonal nicht möglich, Schachttype: " + manhole2.ManholeType.ToString());
            }
        }

        /// <summary>
        /// Fügt eine neue Nachricht der Übergebenen Liste hinzu 
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="newPart"></param>
        private void addMessage(ref string msg, string newPart)
        {
            if (msg != "")
            {
                msg += "; ";
            }
            else
            {
                // The first message begins with the pipe name; later ones are joined with "; ".
                msg = ToString();
            }

            msg += newPart;

        }

        /// <summary>
        /// Gibt die Länge der Haltung zurück 
        /// </summary>
        /// <returns>Länge der Haltung</returns>
        public override double getPipeLength2D()
        {
            return haltungslaenge;
        }


        /// <summary>
        /// Setzt die Harmonisierungspostfixes und den Naummer
        /// </summary>
        public void SetNamePostfixByType(string pipeName)
        {

            switch (EntwaesserungsType)
            {
                case entwTypeList.Mischwasser:
                    nummer = pipeName + postfixHarmonised.MISCH;
                    break;
                case entwTypeList.Regenwasser:
                    nummer = pipeName + postfixHarmonised.REGEN;
                    break;
                case entwTypeList.Schmutzwasser:
                    nummer = pipeName + postfixHarmonised.SCHMUTZ;
                    break;

            }
        }

        /// <summary>
        /// Gibt die auszutauschende Dicke am Übergebenen Schacht aus 
        /// </summary>
        /// <param name="manHole">der übergebene Schacht, von der die verlinkte Haltung betrachtet wird </param>
        /// <returns>Dicke des auszutauschenden Bodens </returns>
        public double getSoilExchangeAtManhole(GarvotorSchacht manHole)
        {
            if (bodenAustausch.Count == 0)
            {
                return 0;
            }

            if (manHole.Equals(manhole1))
            {
                // The exchange only counts at manhole 1 if the first entry lies at station zero
                // within the tolerance, so the list is expected sorted by station.
                if (bodenAustausch[0].Station < STATION_DISTANCE_TOLERANCE)
                {
                    return bodenAustausch[0].Dicke;
                }
            }
            else if (manHole.Equals(manhole2))
            {
                // At manhole 2 the last entry must lie at the pipe end within the tolerance.
                if (bodenAustausch.Last().Station > haltungslaenge - STATION_DISTANCE_TOLERANCE)
                {
                    return bodenAustausch.Last().Dicke;
                }
            }
            // A manhole that is neither end of this pipe also yields 0.
            return 0;
        }

        /// <summary>
        /// Setzt neue Zusatzoptionen für Aushub und Verfüllung 
        /// </summary>
        public void setExtendetOptions()

        {
            if (AushubOberbau.Count > 0)
            {
                cutHorIndex = 1;
            }
            if (EinbauOberbau.Count > 0)
            {
                fillHorIndex = 2;
            }
        }

        /// <summary>
        /// Test ob Haltung im unteren Teil des Schachtes verlinkt ist 
        /// </summary>
        /// <param name="manhole">zu testenden Schacht</param>
        /// <returns></returns>
        public bool IsSewerInBasePart(GarvotorSchacht manhole)
        {
            // The pipe counts as in the base part when its height above the manhole centre does
            // not exceed the MaxPipeHightDiff option.
            if (GetRelativHeightAtManhole(manhole) > WeldeLin.Get().ModuleOptions.MaxPipeHightDiff)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// berechnet die rltative Höhenlage, der Verlinkung eines Schachtes 
        /// </summary>
        /// <param name="manhole"></param>
        /// <returns></returns>
        public double GetRelativHeightAtManhole(GarvotorSchacht manhole)
        {
            if (manhole.Equals(manhole1))
            {
                return haltungsanfang.Z - manhole.Schachtmitte.Z;
            }
            else
            {

                return haltungsende.Z - manhole.Schachtmitte.Z;
            }
        }

        /// <summary>
        /// Trenenne einen Oberbau an der Unterteilung die Haltung
        /// </summary>
        /// <param name="splitStation">Station, an der getrennt werden soll</param>
        /// <param name="newPipe">Neue Haltung</param>
        /// <param name="pavementList">Used list</param>
        /// <param name="isNew"></param>
        private void splittPavement(double splitStation, GarvotorHaltung newPipe,
                    List<garvotor_interface_oberbauten3D_sewerPavement> pavementList, bool isNew)
        {


            foreach (garvotor_interface_oberbauten3D_sewerPavement pavement in AushubOberbau)
            {
                // A pavement crossing the split is copied to the new pipe from station 0 and the
                // old one is cut at the split station.
                if (pavement.GetStartStationValue() < splitStation)
                {
                    if (pavement.GetEndStationValue() > splitStation)
                    {
                        garvotor_interface_oberbauten3D_sewerPavement newPav = pavement.IF_CreateCopy();
                        newPav.SetStartStationValue(0);
                        newPav.SetEndStationValue(newPav.GetEndStationValue() - splitStation);
                        // isNew decides whether copies go to the excavation or the fill list of
                        // the new pipe.
                        if (!isNew)
                        {
                            newPipe.AushubOberbau.Add(newPav);
                        }
                        else
                        {
                            newPipe.EinbauOberbau.Add(newPav);
                        }
                        pavement.SetEndStationValue(splitStation);
                        continue;
                    }
                }

                // Pavements lying wholly after the split are copied with shifted stations; the
                // original stays in this list.
                if (pavement.GetStartStationValue() > splitStation)
                {
                    if (pavement.GetEndStationValue() > splitStation)
                    {
                        garvotor_interface_oberbauten3D_sewerPavement newPav = pavement.IF_CreateCopy();
                        newPav.SetStartStationValue(newPav.GetStartStationValue() - splitStation);
                        newPav.SetEndStationValue(newPav.GetEndStationValue() - splitStation);
                        if (!isNew)
                        {
                            newPipe.AushubOberbau.Add(newPav);
                        }
                        else
                        {
                            newPipe.EinbauOberbau.Add(newPav);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Trennt die Haltung an der übergebenden Station 
        /// 
        /// 4 Varianten :
        /// s nach Haltung
        /// 
        /// Haltung          s => nicht erlaubt
        /// |----------------|
        /// 
        /// s vor Haltung
        /// s            |---------------------------|
        /// 
        /// s innerhalb der Haltung
        /// 
        /// |-------------------------|
        ///       |---------------------------|
        /// 
        /// s genau auf einer Gelenkpunkt
        ///                  s
        /// |--------------------------|---------------|
        /// </summary>
        /// <param name="splitStation">Stationierung wo das Rohr getrennt wird</param>
        /// <param name="ManholeName"></param>
        /// <param name="mssg"></param>
        public bool SplitPipe(double splitStation, string ManholeName, out string mssg)
        {
            mssg = "";
            // The split must stay at least 1 from both ends; e.g. a length of 30 allows stations
            // strictly between 1 and 29.
            double smallOffset = 1;
            double maxStation = haltungslaenge - smallOffset;
            if (splitStation <= smallOffset)
            {
                mssg = String.Format("Stationierung muss größer als {0:F3} sein, eine Trennung bereits bei der Haltungsrichtung ist nicht erlaubt", smallOffset);
                return false;

            }
            if (splitStation >= maxStation)
            {
                mssg = String.Format("Stationierung muss kleiner als {0:F3} sein, eine Trennung bereits am Ende der Haltungsrichtung ist nicht erlaubt", maxStation);
                return false;
            }

            if (ManholeName == "")
            {
                // An empty name yields the start manhole number with " neu" appended.
                ManholeName = manhole1.Nummer + " neu";
            }
            GarvotorSchacht newManhole;
            GeoPoint MitPoint = GetCoordByStation(splitStation);

            // der neue Haltungsende Schacht wird als Schacht erzeugt und übernimmt aber die Basisdaten des 1. Punktes
            newManhole = new GarvotorSchacht();
            newManhole.setGlobalOptions();
            newManhole.entwaesserungsType = Manhole1.entwaesserungsType;
            newManhole.Nummer = ManholeName;

            // Koordinaten im Modell setzen
            newManhole.Schachtmitte.X = MitPoint.X;
            newManhole.Schachtmitte.Y = MitPoint.Y;
            // The new manhole bottom is the pipe bottom at the split, its cover the new terrain
            // height there.
            newManhole.Schachtmitte.Z = getPipeBottomAtStation(splitStation);

            newManhole.Deckelmitte.X = MitPoint.X;
            newManhole.Deckelmitte.Y = MitPoint.Y;
            newManhole.Deckelmitte.Z = getNewTopSoilHeigthAtStation(splitStation);



            // jetzt die Attribute den Schachtes setzen
            bool bm = WeldeLin.Get().AddManhole(newManhole, true);



            GarvotorSchacht oldEndMh = manhole2;
            GarvotorHaltung newpipe = createForDivide();
            newpipe.manhole1 = newManhole;
            newpipe.manhole2 = manhole2;
            newpipe.Nummer = newpipe.manhole1.Nummer + postfixHarmonised.PIPECON_SIGN + newpipe.manhole2.Nummer;

            // This pipe now ends at the new manhole; the old end manhole must drop this pipe and
            // take the new one instead.
            manhole2 = newManhole;
            oldEndMh.removePipeFromConnPipeList(this);
            try
            {
                newManhole.ConnectedPipeList.Add(this);
                newManhole.ConnectedPipeList.Add(newpipe);
                oldEndMh.ConnectedPipeList.Add(newpipe);
                newManhole.SetCoverPosition();
            }
            catch
            {
            }
            // Geometry must be rebuilt for both pipes before the heights are interpolated, because
            // the interpolation divides by the new lengths.
            bool b = CreatePipeGeom();

            bool b2 = newpipe.CreatePipeGeom();



            newpipe.haltungsanfang.Z = newpipe.interpolPipeStart(newpipe.manhole1.Schachtmitte.Z);
            newpipe.haltungsende.Z = newpipe.InterpolPipeEnd(newpipe.manhole2.Schachtmitte.Z);

            haltungsanfang.Z = interpolPipeStart(manhole1.Schachtmitte.Z);
            haltungsende.Z = InterpolPipeEnd(manhole2.Schachtmitte.Z);

            // jetzt die Anschlüsse prüfen, welche zu der neuen Haltung gehören 
            List<GarvotorHausanschluss> connectors = new List<GarvotorHausanschluss>();
            foreach (GarvotorHausanschluss con in linkedConnectors)
            {


                // Connections past the split move to the new pipe with stations shifted by the
                // split station; they are collected first because the loop cannot change
                // linkedConnectors while iterating it.
                if (con.Station > splitStation)
                {
                    con.Station -= splitStation;
                    connectors.Add(con);
                }
            }
            // jetzt die gefundenen  Anschlüsse sensen
            foreach (GarvotorHausanschluss con in connectors)
            {

                con.Haltung = newpipe;
                newpipe.linkedConnectors.Add(con);
                bool ret = linkedConnectors.Remove(con);
            }

            // jetzt die Querungen 
            for (int i = listeQuerungen.Count - 1; i > -1; i--)
            {
                if (listeQuerungen[i].Station > splitStation)
                {
                    listeQuerungen[i].Station -= splitStation;
                    newpipe.listeQuerungen.Add(listeQuerungen[i]);
                    listeQuerungen.RemoveAt(i);
                }

            }

            // jetzt die Schalungen 
            foreach (garvotor_interface_oberbauten3D_sewerPavement pavement in AushubOberbau.ToList())
            {
                if (pavement.GetStartStationValue() < splitStation)
                {
                    if (pavement.GetEndStationValue() > splitStation)
                    {
                        garvotor_interface_oberbauten3D_sewerPavement newPav = pavement.IF_CreateCopy();
                        newPav.SetStartStationValue(0);
                        newPav.SetEndStationValue(newPav.GetEndStationValue() - splitStation);
                        newpipe.AushubOberbau.Add(newPav);
                        pavement.SetEndStationValue(splitStation);
                        continue;
                    }
                }
                if (pavement.GetStartStationValue() > splitStation)
                {
                    if (pavement.GetEndStationValue() > splitStation)
                    {
                        garvotor_interface_oberbauten3D_sewerPavement newPav = pavement.IF_CreateCopy();
                        newPav.SetStartStationValue(newPav.GetStartStationValue() - splitStation);
                        newPav.SetEndStationValue(newPav.GetEndStationValue() - splitStation);
                        newpipe.AushubOberbau.Add(newPav);
                        bool ret = AushubOberbau.Remove(pavement);

                    }
                }
            }

            // Die Bodenprofile 
            moveSoilProfile(newpipe, listeGelaendeProfil, splitStation, true);
            moveSoilProfile(newpipe, listeProfilStation, splitStation, false);
            moveSoilProfile(newpipe, ListeProfilStationNeu, splitStation, false);

            // die Verfüll-Sections
            moveFillsection(newpipe, verfuellSections, splitStation, true);
            moveFillsection(newpipe, verfuellSectionsBackUp, splitStation, false);

            // die Bodenaustarausch
            for (int i = bodenAustausch.Count - 1; i > -1; i--)
            {
                // Walking back from the end, the first entry before the split ends the search,
                // which relies on the list being sorted by station.
                if (bodenAustausch[i].Station < splitStation)
                {
                    break;
                }
                if (bodenAustausch[i].Station > splitStation)
                {
                    bodenAustausch[i].Station -= splitStation;

                    newpipe.bodenAustausch.Add(bodenAustausch[i]);
                    bodenAustausch.RemoveAt(i);
                }

            }
            // The last remaining entry is copied to station 0 of the new pipe so its start keeps
            // the exchange in effect at the split.
            if (bodenAustausch.Count > 0)
            {
                GARVOTOR_soilExchange soil = bodenAustausch.Last().createCopy();
                soil.Station = 0;
                newpipe.bodenAustausch.Add(soil);
            }
            // The new list was filled back to front and by the extra copy, so it is sorted to keep
            // station order.
            newpipe.bodenAustausch.Sort();

            // in das Netz eingliedern 
            if (!WeldeLin.Get().addPipe(newpipe))
            {
                DialogResult res = garvotorMessageBox.ShowMessage(
                    "Rohr konnte nicht in das Kanalnetz übernommen werden. Rohr wird verworfen ",
                    "Kanalrohr verwerfen?");
            }




            // jetzt alles zeichen lassen 
            WeldeLin.Get().DrawNet();
            return true;
        }

        /// <summary>
        /// Trennt 
        /// </summary>
        /// <param name="newPipe"></param>
        /// <param name="profileList"></param>
        /// <param name="splitStation"></param>
        /// <param name="isTopSoil"></param>
        private void moveSoilProfile(GarvotorHaltung newPipe, List<GarvotorProfilStation> profileList, double splitStation, bool isTopSoil)
        {
            for (int i = profileList.Count - 1; i > -1; i--)
            {
                if (profileList[i].Station > splitStation)
                {
                    // Entries past the split move to the new pipe with the split station
                    // subtracted; isTopSoil chooses the terrain or the profile list.
                    profileList[i].Station -= splitStation;
                    if (isTopSoil)
                    {
                        newPipe.listeGelaendeProfil.Add(profileList[i]);
                    }
                    else
                    {
                        newPipe.listeProfilStation.Add(profileList[i]);
                    }

                    profileList.RemoveAt(i);
                }
            }
        }

        private void moveFillsection(GarvotorHaltung newPipe, List<garvotorFillSection> sectionList, double splitStation, bool isFill)
        {
            for (int i = sectionList.Count - 1; i > -1; i--)
            {
                if (sectionList[i].StartStat > splitStation)
                {
                    sectionList[i].StartStat -= splitStation;
                    sectionList[i].EndStat -= splitStation;

                    if (isFill)
                    {
                        newPipe.verfuellSections.Add(sectionList[i]);
                    }
                    else
                    {
                        newPipe.verfuellSectionsBackUp.Add(sectionList[i]);
                    }
                    sectionList.RemoveAt(i);
                    continue;
                }
                // A section spanning the split is cut at the split; the part after it starts at
                // the split station unshifted and always goes to the fill sections.
                if (sectionList[i].StartStat < splitStation)
                {
                    if (sectionList[i].EndStat > splitStation)
                    {
                        garvotorFillSection newPip = sectionList[i].CreateCopy();
                        sectionList[i].EndStat = splitStation;
                        newPip.StartStat = splitStation;
                        newPipe.verfuellSections.Add(newPip);

                    }
                }
            }
        }

        /// <summary>
        /// standard Objekt zeichnen 
        /// </summary>
        /// <param name="GL"></param>
        /// <returns></returns>
        public bool drawObject(localDisplayList GL)
        {
            WeldeLin.Get().drawStandardPipe(GL, this, true, false);
            return true;
        }


        /// <summary>
        /// Griff
        /// </summary>
        /// <param name="grip"></param>
        public void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
            if (offsetTextPoint == null)
            {
                offsetTextPoint = new GeoPoint();
            }

            if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                if (WeldeLin.HasCoordinates2D(Beschriftung))
                {
                    // Grip indices 10 and 11 are the free label point and its rotation; 0 and 1
                    // are the offset point and the text base when no free label exists.
                    grip.AddGripPoint(Beschriftung.X, Beschriftung.Y, 10);
                    int gripSize = 5;
                    grip.AddGripPointRotationAngle(Beschriftung, textAngleFree, gripSize / 1.3, 11);
                }
                else
                {
                    SizeF size = kanalModuleInterface.GraficSoureSewerModule.MeasureText(WeldeLin.Get().ModuleOptions.TextHeightPipe, getPipeText());
                    GeoPoint pabe = new GeoPoint();

                    // Straight pipes place the label on the start to end line; kinked pipes use
                    // the kinked text base points when both are set.
                    if (pipeAxis.VertexList.Count == 0)
                    {
                        GeoTool.Get().GetPointOnLineBySideOffset(haltungsanfang, haltungsende, midPoint, textOffset, ref offsetTextPoint);
                        GeoTool.Get().GetPointOnLineByLengthAndSideOffset(haltungsanfang, haltungsende, midPoint, (size.Width / -2), textOffset, ref pabe);
                    }
                    else if (paKinkedTextBase != null && peKinkedTextBase != null)
                    {
                        GeoTool.Get().GetPointOnLineBySideOffset(paKinkedTextBase, peKinkedTextBase, midPoint, textOffset, ref offsetTextPoint);
                        GeoTool.Get().GetPointOnLineByLengthAndSideOffset(paKinkedTextBase, peKinkedTextBase, midPoint, (size.Width / -2), textOffset, ref pabe);

                    }
                    grip.AddGripPoint(offsetTextPoint, 0);
                    grip.AddGripPoint(pabe, 1);
                }
                return;
            }

            if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                foreach (graphicInteractiveGripTool.GripPoint gp in grip.ChangedGrippoints)
                {
                    if (gp.index == 0)
                    {
                        if (pipeAxis.VertexList.Count == 0)
                        {

                            GeoTool.Get().GetSideOffsetByPointOnLine(haltungsanfang, haltungsende, gp, out textOffset);
                            GeoTool.Get().GetMiddleLengthwiseOffsetByPointOnLine(haltungsanfang, haltungsende, gp, out textOffsetQuer);
                        }
                        else if (paKinkedTextBase != null && peKinkedTextBase != null)
                        {
                            GeoTool.Get().GetSideOffsetByPointOnLine(paKinkedTextBase, peKinkedTextBase, gp, out textOffset);
                            GeoTool.Get().GetMiddleLengthwiseOffsetByPointOnLine(paKinkedTextBase, peKinkedTextBase, gp, out textOffsetQuer);

                        }
                    }

                    if (gp.index == 1)
                    {
                        // Dragging the text base switches to a free label at that point and clears
                        // the side offset.
                        textOffset = 0;
                        Beschriftung.X = gp.X;
                        Beschriftung.Y = gp.Y;
                    }

                    if (gp.index == 10)
                    {
                        Beschriftung.X = gp.X;
                        Beschriftung.Y = gp.Y;
                    }
                    if (gp.index == 11)
                    {
                        double angle = GeoTool.Get().PointDirection(Beschriftung, gp);
                        textAngleFree = angle;
                    }
                }
            }
            else
            {
                if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
                {
                    // After an edit all label offsets and the free label position are reset to
                    // zero.
                    textOffset = 0;
                    textOffsetQuer = 0;
                    Beschriftung.X = 0;
                    Beschriftung.Y = 0;
                }
            }
        }


        /// <summary>
        /// Rechnet die Beschriftung neu aus 
        /// </summary>
        public void RegenerateLocalGraphic()
        {
            WeldeLin.Get().drawNetWithoutRedrawAll();
        }

        /// <summary>
        /// Prüft, ob das Objekt vollständig in einem Filter legt und ergänzt die im ggf. im Filter 
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns></returns>
        public override bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
        {
            if (filter.CheckInsideComplete(new InterfacePointBase[] { Manhole1.Schachtmitte, Manhole2.Schachtmitte }))
            {
                filterEntryBaseClass fe = filter.addObject(this);
            }
            return true;
        }


        /// <summary>
        /// gibt den tatsächlichen Entwässerungstyp zurück 
        /// </summary>
        /// <returns>tatsächlichen Entwässerungstyp</returns>
        public entwTypeList GetDewateringTypeParent()
        {

            // vonSchacht means the drainage type is taken from the start manhole.
            if (entwaesserungsType == entwTypeList.vonSchacht)
            {
                return manhole1.entwaesserungsType;
            }
            else
            {
                return entwaesserungsType;
            }

        }

        /// <summary>
        /// Gibt die Anzahl der Gelenke an 
        /// </summary>
        /// <returns>Anzahl der Gelenke</returns>
        public int getAnzahlGelenkstuecke()
        {
            int anzahl = 0;
            // Each non-fictitious end manhole counts as one joint, so the result is 0 to 2.
            if (manhole1.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
            {
                anzahl++;
            }
            if (manhole2.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv)
            {
                anzahl++;
            }
            return anzahl;
        }

        /// <summary>
        /// Testet ob die Schächte Verschiebbar sind 
        /// </summary>
        /// <param name="moveSecondManhole">Test ob der 2.Schacht verschoben werden soll </param>
        /// <param name="mssg">Meldung, warum ein Schacht nicht verschiebbar ist</param>
        /// <returns>True, die Schächte sind verschiebbar </returns>
        public bool testManholeTypes(bool moveSecondManhole, out string mssg)
        {
            mssg = "";
            // Polygonal and existing manholes cannot be moved; only the manhole to be moved is
            // checked.
            if ((moveSecondManhole && manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            || (!moveSecondManhole && manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal))
            {
                mssg = "polygonale Schächte können nicht verschoben werden";
                return false;
            }
            if ((moveSecondManhole && manhole2.IsExisting)
            || (!moveSecondManhole && manhole1.IsExisting))
            {
                mssg = "bestehende Schächte können nicht verschoben werden";
                return false;
            }
            return true;
        }



        /// <summary>
        /// berechnet die neue Position des zu verschiebenen Schachtes "moveSecondManhole" 
        /// entweder Richtungstreue, d.h fester 2D Punkt :
        /// 

        /// 
        ///        Schacht 1   /                   Richtung
        ///        -----------|----------------------------------------->
        ///                      \newLength\
        ///                                   S2 gibts die neue Pos  --->        
        ///  oder 
        /// 
        /// undTiefenabhängig/ Punkt liegt auf NullpunktHöhe :
        ///  
        ///        Schacht 1   /                   Richtung
        ///        ------------|----------------------------------------->
        ///        |           \newLength\
        ///        |                               S2 gibts die neue Pos  --->  
        ///        |    
        ///        |----------------
        ///                      Länge2D
        /// 
        /// </summary>
        /// <returns>Posistion des neuen Schachtes</returns>
        public GeoPoint3D newManholePos(bool moveSecondManhole, double newLength, bool isPipelentgh)
        {
            GeoPoint3D ret = new GeoPoint3D();

            if (isPipelentgh)
            {
                // die gewünschte Länge ist die Rohrlänge ist der berechneten
                double laenge2D = haltungsende.Z - haltungsanfang.Z;
                double rohrlaenge = Math.Sqrt(newLength * newLength - laenge2D * laenge2D);

                // und für die erzeugten Halbkugeln muss noch die Differenz zur Rohrlänge gerechnet werden
                if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                {
                    rohrlaenge += manhole1.BasisDurchmesser / 2;
                }
                if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                {
                    rohrlaenge += manhole2.BasisDurchmesser / 2;
                }
                newLength = rohrlaenge;
            }
            if (moveSecondManhole)
            {
                // Der 2.Schacht soll verschoben werden 
                ret.X = (newLength * Math.Cos(HaltungsWinkelS1_S2) + manhole1.Schachtmitte.X);
                ret.Y = (newLength * Math.Sin(HaltungsWinkelS1_S2) + manhole1.Schachtmitte.Y);
                ret.Z = manhole2.Schachtmitte.Z;
            }
            else
            {
                // Der 1.Schacht soll verschoben werden 
                ret.X = (newLength * Math.Cos(HaltungsWinkelS2_S1) + manhole2.Schachtmitte.X);
                ret.Y = (newLength * Math.Sin(HaltungsWinkelS2_S1) + manhole2.Schachtmitte.Y);
                ret.Z = manhole1.Schachtmitte.Z;
            }
            return ret;
        }


        /// <summary>
        /// verschiebt einen Schacht und aktualisiert die betroffenen Komponenten 
        /// </summary>
        /// <param name="newPosistion">neue Position des Schachtes</param>
        /// <param name="moveSecondManhole">Test ob der 2.Schacht verschoben werden soll </param>
        public void MoveManhole(GeoPoint3D newPosistion, bool moveSecondManhole)
        {
            GarvotorSchacht oldMH = null;
            if (moveSecondManhole)
            {
                oldMH = manhole2;
            }
            else
            {
                oldMH = manhole1;
            }
            coordOffset off, offset;
            // The cover offset is read before the centre moves and restored after, so the cover
            // follows the centre.
            off = oldMH.GetCoverOffset(out offset);
            // Coordinates are rounded to three decimals, away from zero at the midpoint.
            oldMH.Schachtmitte.X = Math.Round(newPosistion.X, 3, MidpointRounding.AwayFromZero);
            oldMH.Schachtmitte.Y = Math.Round(newPosistion.Y, 3, MidpointRounding.AwayFromZero);
            oldMH.ResetCoverOffset(off, offset);
            oldMH.SetTextBlock();
            oldMH.RefreshAfterEdit(oldMH.Schachtmitte.Z, oldMH.Deckelmitte.Z, true, false, false, true);
            WeldeLin.Get().DrawNet();
        }

        /// <summary>
        /// gibt die nächstt Länge zurück 
        /// </summary>
        /// <returns>nächste mögliche Länge</returns>
        public double getNextLength3D()
        {
            double gelenkLaenge = 1;
            double paketLaenge = clsPipeTools.getPipeConstrLength(PipeID, out gelenkLaenge);
            // Without a package length the next length is 0.
            if (paketLaenge < STATION_DISTANCE_TOLERANCE)
            {
                return 0;
            }
            // Two joint pieces plus a whole number of packages; e.g. length 10.3, joint 1, package
            // 2 gives round(4.15)=4 and 1*2 + 4*2 = 10.
            int countGelenke = (int)Math.Round((rohrlaenge - 2 * gelenkLaenge) / paketLaenge, 0);
            return gelenkLaenge * 2 + countGelenke * paketLaenge;
        }
    }
}
