using System;
using System.Collections.Generic;
using System.Linq;

namespace callator
{
    /// <summary>
    /// Stationierte Fläche, für Grund- und Feinplanum, benötigte Breite
    /// </summary>
    public class stationedArea : mengenObj
    {
        private List<AreaStation> stationList = new List<AreaStation>();

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="gmObjectInfo">Gemeinsame Objektinformationen</param>
        /// <param name="stationListExt">Liste der Stationen</param>
        /// <param name="LvPosListExt">Liste der LV-Positionen</param>
        /// <param name="cLinkExt">Layerzugehörigkeit</param>
        /// <param name="sAreaExt">Fläche, die abgezogen (subtrahiert) werden soll</param>
        public stationedArea(GmObjectInfo gmObjectInfo, List<AreaStation> stationListExt,
            List<lvPosition> LvPosListExt, clsCalculationLink cLinkExt, List<subtractArea> sAreaExt)
        {
            this.objectName = gmObjectInfo.ObjectName;
            this.SecondName = gmObjectInfo.SecondName;
            this.plotName = gmObjectInfo.PlotName;
            this.StationInfo = gmObjectInfo.StationInfo;
            this.UserComment = gmObjectInfo.UserComment;

            this.LvPosListDirect = LvPosListExt;
            this.stationList = stationListExt;
            this.cLink = cLinkExt;
            this.SArea = sAreaExt;
        }

        /// <summary>
        /// Liste mit den Stationen
        /// </summary>
        public List<AreaStation> StationList
        {
            get
            {
                return (this.stationList);
            }
            set
            {
                this.stationList = value;
            }
        }

        /// <summary>
        /// Gesamtanzahl der Zeilen für den Ausdruck
        /// </summary>
        /// <returns>int, Summe der Zeilen (LV-Positionen + Anzahl an Stationen)</returns>
        public override int getTotalPrintRows()
        {
            int sum = 0;
            // One row per station, one per arc, plus the result rows of the base class.
            sum = this.stationList.Count + base.ArcList.Count + base.getResultPrintRows();
            return (sum);
        }

        /// <summary>
        /// Anzahl der Summenzeilen pro Position
        /// </summary>
        /// <param name="pos">Position</param>
        /// <returns>Anzahl benötigter Summenzeilen</returns>
        public override int getSumPrintRows(lvPosition pos)
        {
            int rows = 1;//eine Summenzeile eigentlich immer
            // m² and t positions each need one extra sum row beyond the basic one; the unit
            // comparison ignores case.
            if (pos.unit.ToLower() == "m²")
            {
                rows = rows + 1;
            }
            if (pos.unit.ToLower() == "t")
            {
                rows = rows + 1;
            }
            return rows;
        }

        /// <summary>
        /// Anzahl Zeilen für stationsliste
        /// </summary>
        /// <returns>int, Anzahl Zeilen</returns>
        public override int getListPrintRows()
        {
            return (this.stationList.Count);
        }

        /// <summary>
        /// Positionsergebnis berechnen (Einheit anpassen)
        /// </summary>
        /// <param name="pos">LV-Position</param>
        /// <param name="baseVal">Basiswert</param>
        /// <returns>Double Position</returns>
        public override double calcPosResult(lvPosition pos, double baseVal)
        {
            double posVal = 0;
            if (pos.unit.ToLower() == "m")
            {
                posVal = baseVal;
            }
            else if (pos.unit.ToLower() == "m²")
            {
                // For m² positions the base value is multiplied by thickness. Example: 380 with
                // thickness 0.2 gives 76.
                posVal = baseVal * pos.thickness;
            }
            else if (pos.unit.ToLower() == "t")
            {
                // For t, base value times thickness times specific weight. Example: 380 * 0.2 *
                // 2.3 = 174.8.
                posVal = baseVal * pos.thickness * pos.specificWeight;
            }
            // A unit other than m, m² or t (case-insensitive) yields 0.
            return (posVal);
        }

        /// <summary>
        /// Zu Summen hinzufügen
        /// </summary>
        public override void addSumData()
        {
            // The totals use the strip area less the SArea deductions, like addExeldata
            // and createFormatedValueString.
            double baseVal = 0;
            //Damm- und Planumsbreite
            baseVal = this.getTotalArea();
            foreach (subtractArea sArea in SArea)
                baseVal = baseVal - sArea.area;
            foreach (lvPosition pos in base.lvPosListDirect)
            {
                //Positionsnummer und Summenwert
                exportD11Sum._Instance.addObjectToPos(pos.oz, calcPosResult(pos, baseVal));
            }
        }

        /// <summary>
        /// Zu Excel-Liste hinzufügen
        /// </summary>
        public override void addExeldata()
        {
            // The deductions are applied here as in addSumData, so the spreadsheet area and
            // the summed totals agree.
            double area = this.getTotalArea();
            foreach (subtractArea sArea in SArea)
                area = area - sArea.area;

            foreach (lvPosition pos in base.lvPosListDirect)
            {
                exelExport newExel = new exelExport();
                newExel.OZ = pos.oz;
                newExel.shortText = pos.ShortText;
                newExel.unit = pos.unit;
                newExel.area = area;
                newExel.name = "ArealobjektLinie " + this.fullName;
                newExel.width = pos.witdh;
                newExel.thickness = pos.thickness;
                newExel.weight = pos.specificWeight;

                exportD11._Instance._ExelSortList.Add(newExel);
            }
        }

        /// <summary>
        /// Formel Ausgeben
        /// </summary>
        /// <returns>Ergebnis</returns>
        public override bool writeFormula()
        {
            if (exportD11._Instance.isBRZ_Free)
            {
                return (this.writeResult());
            }
            else
            {
                // Every record below refers to the first position, so an empty position list
                // writes nothing and reports failure.
                if (base.lvPosListDirect.Count < 1)
                    return (false);

                // Sorting must come before ergPos is taken, because the first position after
                // sorting becomes the reference for all the others.
                if (exportD11._Instance.REB_Mode == exportREB_Mode.orderByURSID)
                    base.lvPosListDirect.Sort();

                string ergFormula = ""; // Formel für das Ergebnis, das später verwendet wird
                lvPosition ergPos = base.lvPosListDirect[0];
                string posFactors = "";// Faktoren, die später in Formel eingefügt werden
                bool zFactors = false;
                string posIS = "";
                
                this.writeComment(base.lvPosListDirect[0], "Berechnung für die Positionen: " + this.fullName);
                base.writeAdditionalComments(ergPos);
                //Überprüfung, ob Faktoren vorhanden sind, zFactors == true -> ja
                zFactors = exportTools._Instance.getIsfactors(ergPos, out posFactors, true, false);
                if (!exportD11._Instance.isBRZ_Free)
                {
                    // Earlier open quantity records are closed before the station records for this
                    // object begin.
                    this.closePreviousQTs(ergPos);
                }

                int i = 0;
                bool closingBRZLine = false;
                foreach (AreaStation station in this.stationList)
                {
                    Datenart11 posMengen = new Datenart11(base.cLink);
                    posMengen.objectName = this.fullName + " für Station: " + station.ToString();
                    posMengen.position = base.lvPosListDirect[0];//erstmal eine erste Position, wird später für jede position neu übergeben
                    // This overwrites the station-specific name set just above, so each record
                    // carries only the object name.
                    posMengen.objectName = this.fullName;
                    posMengen.flag = Datenart11.Kennzeichen.leer;
                    posMengen.formula = "st1";
                    posMengen.valueList.Add(station.Station);
                    posMengen.valueList.Add(station.Width);

                    //Letzter DA11 Satz
                    if (i == stationList.Count - 1)
                    {
                        posMengen.flag = Datenart11.Kennzeichen.Z;
                        closingBRZLine = true;
                    }

                    //schreiben in datei
                    posMengen.createDA11Line(closingBRZLine, out posIS, true);
                    i++;
                }

                //write factors and qts for first position
                if (zFactors)
                {
                    this.stornoAreas(ref posIS, ergPos);
                    exportTools._Instance.writePosFactors(this.fullName, ergPos, ref posFactors, posIS, true, true, base.cLink);
                }
                //write factors and qts for following positions
                if (base.lvPosListDirect.Count > 1)
                {
                    //Schleife beginnt bei 1, weil die erste Position schon oben besprochen wurde
                    for (int j = 1; j < base.lvPosListDirect.Count; j++)
                    {
                        this.writeComment(base.lvPosListDirect[j], "Weiter wie OZ: " + exportTools._Instance.getMaxStringLength(this.fullName, 18) + ";" + ergPos.oz);
                        base.writeAdditionalComments(base.lvPosListDirect[j]);

                        if (exportTools._Instance.getIsfactors(base.lvPosListDirect[j], out posFactors, true, false))
                        {
                            exportTools._Instance.writePosFactors(this.fullName, base.lvPosListDirect[j], ref posFactors, posIS, false, true, base.cLink);
                        }
                        else
                        {
                            Datenart11 posMengen = new Datenart11(base.cLink);
                            posMengen.position = base.lvPosListDirect[j];
                            posMengen.objectName = this.fullName;
                            posMengen.formula = "ref";
                            posMengen.flag = Datenart11.Kennzeichen.leer;
                            //Seiten- bzw. Zeilenverweis
                            clsBRZ._Instance.setRefPage(ref posIS);
                            posMengen.strValue = posIS;
                            posMengen.isPageNumberRef = true;
                            //schreiben in datei
                            bool s = posMengen.createDA11Line(true, out ergFormula, true);
                        }
                    }
                }
                return (true);
            }
        }

        /// <summary>
        /// vereinfachtes Ausgeben des Formelergebnisses
        /// </summary>
        /// <param name="actPos">Position</param>
        /// <returns>bool Ergebnis</returns>
        public override bool writeResultSimple(lvPosition actPos)
        {
            base.writeAdditionalComments(actPos);
            this.writeComment(actPos, "Mengenermittlung für Fläche: " + this.fullName);
            string outFormula;
            // With useThickness the connected curve length is the base, otherwise the strip area
            // without deductions.
            if (actPos.useThickness == true)
            {
                outFormula = actPos.getDA11Formula91(this.getConnectedCurveLength(), true, true);
            }
            else
            {
                outFormula = actPos.getDA11Formula91(this.getTotalArea(), true, true);
            }
            string s = base.writeFormula91(actPos, outFormula, Datenart11.Kennzeichen.leer);
            return (true);
        }

        /// <summary>
        /// Formelergebnis ausgeben
        /// (für nachgeordnete MATERIALBILANZ-Berechnung notwendig)
        /// </summary>
        /// <returns>Formelergebnis</returns>
        public override bool writeResult()
        {
            if (base.lvPosListDirect.Count < 1)
                return (false);
            Datenart11 posQT = null;
            string posIS = "";
            string ergFormula = "";//Formel für das Ergebnis, das später verwendet wird
            double baseVal = this.getTotalArea();//Bezugswert für das Ergebnis (prim. Mengen)

            if (exportD11._Instance.REB_Mode == exportREB_Mode.orderByURSID)
                base.lvPosListDirect.Sort();

            int i = 0;
            bool copyPos = false;
            string posFactors = "";// Faktoren, die später in Formel eingefügt werden
            bool zFactors = false;
            foreach (lvPosition pos in base.lvPosListDirect)
            {
                posQT = new Datenart11(base.cLink);
                if (pos.unit == "m")
                {
                    posQT.description = "Länge/m;{8}2";
                }
                else
                {
                    posQT.description = "Flächen/m²;{8}2";
                }

                //Überprüfung, ob Faktoren vorhanden sind, zFactors == true -> ja
                zFactors = exportTools._Instance.getIsfactors(pos, out posFactors, true, false);

                posQT.flag = Datenart11.Kennzeichen.leer;
                // Only the first position writes the numeric area; later positions refer to it
                // through ergFormula.
                if (i > 0)
                {
                    copyPos = true;
                    this.writeComment(pos, "Weiter wie OZ: " + base.lvPosListDirect[0].oz + " für Fläche: " + this.fullName);
                }
                else
                {
                    this.writeComment(pos, "Berechnung für Fläche: " + this.fullName);
                    if (exportD11._Instance.REB_Mode == exportREB_Mode.orderByURSID)
                    {
                        // When positions are ordered by ID, the first record is flagged E; a flag
                        // of H for positions with factors replaces it.
                        posQT.flag = Datenart11.Kennzeichen.E;
                    }
                }

                if (zFactors)
                {
                    if (!exportD11._Instance.isBRZ_Free)
                    {
                        this.closePreviousQTs(pos);
                    }
                }

                posQT.position = pos;
                posQT.position.thickness = pos.thickness;//HACK
                posQT.objectName = this.fullName;
                posQT.formula = "ref";

                if (zFactors)
                {
                    posQT.flag = Datenart11.Kennzeichen.H;
                }

                // A later position with factors writes no reference line of its own;
                // writePosFactors then refers to ergFormula.
                if (copyPos && !zFactors)
                {
                    posQT.strValue = ergFormula + ";{0}3";
                    posQT.isPageNumberRef = true;
                    bool x = posQT.createDA11Line(false, out posIS, true);
                }
                else if (!copyPos)
                {
                    // The area is rounded to three decimals and tagged ";{0}3", matching the
                    // three-place format in createFormatedValueString.
                    posQT.strValue = System.Math.Round(baseVal, 3).ToString() + ";{0}3";
                    bool x = posQT.createDA11Line(false, out posIS, true);
                }

                // posSumValue gets the gross area, even when deductions are written afterwards.
                posQT.position.posSumValue = baseVal;

                if (!copyPos)
                {
                    // The deductions may change posIS, so ergFormula is taken only after them;
                    // later positions then refer to the net result.
                    if (this.SArea.Count > 0)
                    {
                        this.substractArea(ref posIS, pos, Datenart11.Kennzeichen.leer);
                    }
                    ergFormula = posIS;
                }

                if (zFactors)
                {
                    exportTools._Instance.writePosFactors(this.fullName, pos, ref posFactors, ergFormula, true, true, base.cLink);
                }

                i++;
            }
            return (true);
        }

        public override string createFormatedValueString()
        {
            // The value with group separators and three decimals, including the deductions
            // (printFormat is a number format such as "0.00", no field width).
            return (String.Format("{0:#,#0.000}",
                this.getTotalAreaWithSubstract()) + ";{0}3");
        }

        /// <summary>
        /// Ermittelt die Fläche
        /// </summary>
        /// <returns>Gesamtfläche</returns>
        public double getTotalArea()
        {
            // The stations are used in list order and never sorted here, so the caller must supply
            // them in ascending chainage for a positive area.
            double area = 0;
            int i = 1;
            while (i < this.stationList.Count)
            {
                // Trapezoid rule over consecutive stations: each segment adds its length times the
                // mean of its two end widths. Example: stations 0, 20, 50 with widths 6, 8, 8 give
                // 20*(6+8)/2 + 30*(8+8)/2 = 140 + 240 = 380. Fewer than two stations give 0; a
                // station that goes backwards adds a negative segment.
                area = area + ((stationList[i].Station - stationList[i - 1].Station) *
                    (((stationList[i].Width + stationList[i - 1].Width) / 2)));
                i++;
            }

            return (area);
        }

        /// <summary>
        /// Totale Fläche, Flächenabzüge werden berücksichtigt
        /// </summary>
        /// <returns>Bilanzierte Fläche in m²</returns>
        public double getTotalAreaWithSubstract()
        {
            double area = this.getTotalArea();

            foreach (subtractArea sa in this.SArea)
            {
                area = area - sa.area;
            }

            // Rounding happens only after all deductions, to the display precision. The result can
            // be negative if the deductions exceed the strip area.
            return (System.Math.Round(area, exportD11._Instance.intDisplayPrecision));
        }
    }

    /// <summary>
    /// Objekt für die Stationierung
    /// </summary>
    public class AreaStation
    {
        public AreaStation()
        {
        }

        /// <summary>
        /// Station
        /// </summary>
        public double Station { get; set; }

        /// <summary>
        /// Breite in m
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Nutze Stationsformat
        /// </summary>
        public bool UseStationFormat { get; set; }

        /// <summary>
        /// ToString Überschreibung
        /// </summary>
        /// <returns>formatierter String</returns>
        public override string ToString()
        {
            // UseStationFormat picks chainage notation; otherwise the plain number is printed,
            // both to three decimals.
            string statString =
                (this.UseStationFormat == true) ?
                fennoNor.garvotorFormat.GetFormattedStationString(this.Station, 3) :
                (fennoNor.garvotorFormat.format(this.Station, 3));
            return ("Station " + statString);
        }
    }
}
