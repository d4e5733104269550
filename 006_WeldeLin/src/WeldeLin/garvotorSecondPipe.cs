using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using zendaZa;
using callator;
using solvino;
using static solvino.Einheiten;
using lorlaZa;
using sytaTec;
using zalroRia;
using ObreDex;
using GeometrieManager;

namespace WeldeLin
{
    //TASK 595 SecondPipe

    /// <summary>
    /// Hilfsklasse kapselt die paar zusätzlich nötigen Eigenschaften eines Sekundärrohres
    /// </summary>
    internal class garvotorSecondPipe //TASK 595 SecondPipe
    {
        private GarvotorHaltung parentPipe;//direkter Parent, also: Hauptrohr

private pipe3D p3D;
private double zA; //Höhe am Ort der Leitungszone in zoffsicht des Knotenpunktes
private double zE;

//TASK 595: SecondPipe, Anfang
private int    simplePipeID; //TASK 595: pipe
private basicSimplePipe mySimplePipe; //diese sind fix abgelegt

private bool   isOwnPitWidth;
private entwTypeList sewerType = entwTypeList.Regenwasser; //setzen wir mangels Info auf Regenwasser! (klappt bei Mischsystem aus unerklärlichen Gründen nicht!)

private List<SewerParts3D> calcCylinders3D = new List<SewerParts3D>(); //anzuzeigende Zylinder

private double minDistSupport     = 0.01;
private double supportAngle       = 120.0;
private double supportSlope       = 3.0;
private double minMainCover       = 0.15;
private double minSecondCover     = 0.30;

//TASK 595: SecondPipe, Ende

//Zeilen für OZ!
private string suppOZ = "";
private string sideOZ = "";
private string vliesOZ = "";
private string coverOZ = "";
private string cutOZ = "";
private string extraOZ = "";
private string sumOZ = "";

public double innerWidth = -999.0; // Task 595

private List<widthStat> wStationList = new List<widthStat>();//Abfragefunktion im SecondPipe macht die Auswertung des Querschnitts genauer als die im Haupttool

public GarvotorHaltung MyParentPipe { get => parentPipe; set => parentPipe = value; }

/// <summary>
/// Höhe am Anfangsschacht um welchen das Rohr links verschoben wird
/// </summary>
public double ZA { get => zA; set => zA = value; }

/// <summary>
/// Höhe am Endschacht um welchen das Rohr rechts verschoben wird
/// </summary>
public double ZE { get => zE; set => zE = value; }

public int SimplePipeID { get => simplePipeID; set => simplePipeID = value; }

public basicSimplePipe SimplePipe { get => mySimplePipe; set => mySimplePipe = value; }

public entwTypeList SewerType { get => sewerType; set => sewerType = value; }

public double MinDistSupport { get => minDistSupport; set => minDistSupport = value; }

public double SupportAngle { get => supportAngle; set => supportAngle = value; }

public double MinMainCover { get => minMainCover; set => minMainCover = value; }

public double MinSecondCover { get => minSecondCover; set => minSecondCover = value; }

public double SupportSlope { get => supportSlope; set => supportSlope = value; }

public string ZaStr => (Math.Round(zA, 3)).ToString();

public string ZEStr => (Math.Round(zE, 3)).ToString();

public List<SewerParts3D> CalcCylinders3D { get => calcCylinders3D; set => calcCylinders3D = value; }

public bool IsOwnPitWidth { get => isOwnPitWidth; set => isOwnPitWidth = value; }

public string SuppOZ { get => suppOZ; set => suppOZ = value; }
public string SideOZ { get => sideOZ; set => sideOZ = value; }
public string VliesOZ { get => vliesOZ; set => vliesOZ = value; }

public string CoverOZ { get => coverOZ; set => coverOZ = value; }
public string CutOZ { get => cutOZ; set => cutOZ = value; }
public string ExtraOZ { get => extraOZ; set => extraOZ = value; }
public string SumOZ { get => sumOZ; set => sumOZ = value; }


public override string ToString()
{
    // The prefix is followed by the main pipe text, not the diameter of the secondary pipe.
    return "DN" + parentPipe.ToString();
}

/// <summary>
/// Update der im Secondpipe gespeicherten LV-Ordnungszahlen (passiert bei Bereichsumbenennung im Knotenvormular)
/// </summary>
/// <param name="oldToNew"></param>
public void UpdateLOrdinalNumbers(IReadOnlyDictionary<string, PositionStufe> oldToNew)
{
    suppOZ  = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, suppOZ);
    sideOZ  = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, sideOZ);
    vliesOZ = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, vliesOZ);
    coverOZ = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, coverOZ);
    cutOZ   = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, cutOZ);
    extraOZ = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, extraOZ);
    sumOZ   = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, sumOZ);
}

/// <summary>
/// Holt alle verwendeten OZ aus dem Nebenrohr
/// </summary>
/// <param name="tempDict"></param>
public void getUsedOZ(ref Dictionary<string, string> tempDict)
{
    addOZ(suppOZ, ref tempDict);
    addOZ(sideOZ, ref tempDict);
    addOZ(vliesOZ, ref tempDict);
    addOZ(coverOZ, ref tempDict);
    addOZ(cutOZ, ref tempDict);
    addOZ(extraOZ, ref tempDict);
    addOZ(sumOZ, ref tempDict);
}

private void addOZ(string OZ, ref Dictionary<string, string> tempDict) //nur Helferle...
{
    // Empty OZ strings are skipped, and a duplicate key is added only once. A null OZ would throw
    // here.
    if (OZ.Length > 0)
    {
        if (!tempDict.ContainsKey(OZ))
        {
            tempDict.Add(OZ, OZ);
        }
    }
}

public double getExtraThickness(double station) //nach dieser Höhe bricht die Sicht (kommt ins Verfüllungstool)
{//nach außen hier leider nur mit Unterstützung (wenn man es korrekter haben möchte muss man dann auch diese Berechnung irgendwo dupliziert haben!)!!!
    // Height between the backfill top of the main pipe and the top of the cut zone, e.g. fill top
    // 102.40, outer pipe level 100.00 and cut thickness 0.55 give 1.85.
    double extraHeight = parentPipe.getOkFillByOption(station) - (getOuterPipeElevationatStation(station) + getCutThickness());
    return extraHeight;
}

/// <summary>
/// Dicke einer möglichen Ummantelung (Außenkante Unterstützung)
/// </summary>
public double getTotalThickness() //für sicht
{
    // Adds the support distance below the pipe, e.g. 0.01 + 0.64 = 0.65 m.
    return MinDistSupport + getCutThickness();
}

/// <summary>
/// Dicke im Leistungsverzeichnis für Aushub, entspricht Durchbruch
/// </summary>
/// <returns></returns>
public double getCutThickness() //LS-Menge, bzw. auch Verfüllmenge
{//wird noch mindestens, unbedingt auch mit Außendurchmesser gerechnet!!!
    // Outer diameter plus the minimum cover over the secondary pipe, e.g. 0.34 + 0.30 = 0.64 m.
    // This is the height of the extra cut band above the outer pipe level.
    double cutThickness = mySimplePipe.OuterDiameterAsMeter + minSecondCover;
    return cutThickness;
}

public double getPipeElevationatStation(double station)
{
    // Linear interpolation between zA and zE over the horizontal length of the main pipe. A zero
    // length divides by zero and yields infinity or NaN, not an exception.
    return zA + ((zE - zA) / parentPipe.RohrlaengeHorizontal) * station;
}

public double getOuterPipeElevationatStation(double station)
{
    // WallThickness is taken in millimetres and converted to metres, e.g. 20 mm lowers the level
    // by 0.020 m.
    return getPipeElevationatStation(station) - ((double)mySimplePipe.WallThickness)/1000;
}

/// <summary>
/// vertikale Rechenkante Support/Auflager (Wandunterkante - Wanddicke bzw. EROK wenn angelegt)
/// </summary>
public double getOuterSuppElevationatStation(double station)
{
    return getOuterPipeElevationatStation(station) - minDistSupport;
}

/// <summary>
/// massenberechnung für die Vorbemessung des Sekundärrohrs
/// </summary>
/// <param name="mainListQT"></param>
public bool calcMasses(List<quantityObjAtStation> mainListQT)
{
    Dictionary<string, sumBuffer> sumValues = new Dictionary<string, sumBuffer>();
    double pipeRecessSupport;

    // pipeRecessSupport feeds the side fill and cover profiles below. Its return value is ignored
    // here.
    quantityTools._Instance.GetAreaOfPipeRecess(mySimplePipe.OuterDiameterAsMeter, mySimplePipe.Diameter, simplePipeID, ProfilePipeTypes.Kreis, out pipeRecessSupport); //nur zur Info auf das erste - Fehlerprüfung ist auch außerhalb

    CalcRectangle(mainListQT, rectMassType.support, "01_Auflager", suppOZ, ref sumValues);
    // The order matters: support and extra cut run first, and sumValues receives only extraCut and
    // extraFill entries. calcSum at the end reads what those calls stored.
    bool retCutExtra = CalcRectangle(mainListQT, rectMassType.extraCut, "03_Aushubzusatz", cutOZ, ref sumValues);

    bool retLiner = calcVlies(mainListQT);
    bool retSideFill = CalcSideFill(mainListQT, pipeRecessSupport);
    // calcCover also fills wStationList, which GetWidthAtStation reads. calcCover clears that list
    // first, so a repeated calcMasses rebuilds it.
    calcCover(mainListQT, pipeRecessSupport);
    bool retExtraFill = CalcRectangle(mainListQT, rectMassType.extraFill, "45_Verfuellung", extraOZ, ref sumValues);
    calcSum(sumValues);

    return true;
}

private WidthPair getLocalWidthAndBase(WidthPair mainWidth, double station, double upperLevel, out double baseLevel)
{
    // The base lies minDistSupport below the given upper level, e.g. 100.000 − 0.01 = 99.990.
    baseLevel = upperLevel - minDistSupport;
    return GetLocalWidth(mainWidth, station, baseLevel);
}

public double GetWidthAtStation(double station)
{
    if (wStationList.Count == 0)
        return 0;
    // The list is filled in ascending station order by calcCover, so the last entry at or below
    // the station is found by searching from the list end, e.g. entries (0.0, 1.2) and (5.0, 1.4)
    // give 1.4 at station 7.0.
    foreach (widthStat wStation in Enumerable.Reverse(wStationList))
    {
        if (station >= wStation.station)
            return wStation.width;
    }
    // Reached only when station lies before the first entry; that entry's width is then returned.
    if (station < wStationList[0].station)
        return wStationList[0].width;
    if (station < wStationList.Last().station)
        return wStationList.Last().width;
    return 0.0;
}

/// <summary>
/// Die Öffnungsbreite abhängig der Vorgaben im Sekundärrohrtool, oder wenn nicht aktiv der Hauptrohreinstellung
/// </summary>
/// <returns></returns>
private WidthPair GetLocalWidth(WidthPair mainWidth, double station, double baseLevel)
{
    // The width from the selected norm is always computed and kept in innerWidth. It replaces the
    // main pipe width only when isOwnPitWidth is set.
    WidthPair seiko = mainWidth;
    // baseLevel is passed in but not used by the shown width selection.
    if (WeldeLin.Get().PitWidthDef == PitWidth.EuroNorm)
        seiko = parentPipe.GetPitWidthEuroNorm(getCutThickness(), mySimplePipe.OuterDiameterAsMeter, (int)mySimplePipe.Diameter, 0.0, false, false, station);
    else
    if (WeldeLin.Get().PitWidthDef== PitWidth.OeNorm)
        seiko = parentPipe.GetPitWidthOeNorm(getCutThickness(), (int)(mySimplePipe.OuterDiameterAsMeter*1000), false, false, station); //Process4 macht die Absetzlänge als oben nach unten am Support

    innerWidth = seiko.TotalWidth;
    if (isOwnPitWidth)
        return seiko;

    return mainWidth;
}

/// <summary>
/// Alle Rechenkörper für die Massen berechnen, das ordnet die gleichen CrossSections laufend zu Körpern zusammen!
/// Nebenbei: Rohrdurchbruch=pipeRecess für das Sekundärrohr oder einfach das Rohr ggf. Ummantelung/Leitungszone
/// </summary>
/// <param name="mainListQT"></param>
private bool CalcRectangle(List<quantityObjAtStation> mainListQT, rectMassType mType, string descr, string OZ, ref Dictionary<string, sumBuffer> valueList)
{
    VolumeWiederlagerTool myVwTool = new zalroRia.VolumeWiederlagerTool();
    if (parentPipe.middleAxis.PL.Count < 2) //ohne Weg doch kein Tool
        return false;
    myVwTool.CreateAxisDataByPolyline3D(parentPipe.middleAxis);

    myVwTool.StartObjectCreation(descr + "_"+ parentPipe.Nummer, Color.Blue, null);

    garvotorRectangle shortestRect = null;
    garvotorRectangle longestRect = null;

    for (int i = 0; i < mainListQT.Count; i++)
    {
        // Neighbouring stations closer than 0.002 m are skipped as duplicates; the last index is
        // always taken, because the i+1 lookup is guarded by the first condition.
        if (i >= mainListQT.Count - 1 || Math.Abs(mainListQT[i + 1].station - mainListQT[i].station) >= 0.002)
        { //diese Überprüfung um Einzelstationen auszuscheiden

            GeoObjectPolyline myPoly = getRectPoly(mainListQT, i, mType, out shortestRect);

            int polyDesc = myVwTool.CreateCrossSectionCreationByPolyline(myPoly, new GeoPoint(0.0, 0.0), mainListQT[i].station.ToString(), 1.0);
            bool ret = myVwTool.CreateCrossSectionAtStationValue(polyDesc, mainListQT[i].station, VolumeWiederlagerTool.crossSectionType.axispoint, 2.0, 2.0);
        }
    }

    bool retTri = myVwTool.CreateTriangulation(false);

    VolumenObjektSewer myVolumeObjectSewer = new VolumenObjektSewer(myVwTool.CurrentVolumeObject, Guid.NewGuid(), QtoTypes.Ummantelung, parentPipe.Nummer, sewerType.ToString(), parentPipe.TotalFinalizationReal);
    // The volume objects in the loop use fresh per-segment tools, while myVolumeObjectSewer keeps
    // the whole-length body built above as its container.
    string calcVolumeDesc = "";
    QuantityContainer myQuantity = null;
    string positionText = descr + ToString();
    QtoTypes qt = QtoTypes.Aushub;
    if (mType == rectMassType.extraFill)
        qt = QtoTypes.Verfuellung;

    // Each pair of consecutive stations forms one segment body. The last station has no successor,
    // so the loop stops one early. A list with fewer than two entries yields no segments.
    for (int i = 0; i < mainListQT.Count - 1; i++)
    {
        if (Math.Abs(mainListQT[i + 1].station - mainListQT[i].station) >= 0.002)
        { //diese Überprüfung um Einzelstationen auszuscheiden
            //Mengenmodul
            QuantityContainer myQT = new QuantityContainer(OZ, Einheit.m3, positionText, qt, parentPipe.cLink);

            myQT.BrzOrtID = this.parentPipe.getBrzOrtIDbrzFormat(mainListQT[i].station);

            //laufendes Objekt erzeugen
            WidthPair seiko = mainListQT[i].GetMaxWidth(mainListQT[i + 1]);

            myVwTool = new zalroRia.VolumeWiederlagerTool();
            myVwTool.CreateAxisDataByPolyline3D(parentPipe.middleAxis);

            calcVolumeDesc = descr + "_" + parentPipe.Nummer + "_von_" + callator.exportD11.formatedStr(mainListQT[i].station);

            myVwTool.StartObjectCreation(calcVolumeDesc, Color.Brown, null);

            double dist = mainListQT[i + 1].station - mainListQT[i].station;
            double oldDist = mainListQT[i].station - mainListQT[i].station;

            // The rectangle at station i lands in longestRect and the one at i+1 in shortestRect.
            // The extraFill formula relies on this order: TiefeOben comes from the start station
            // and TiefeUnten from the end station.
            GeoObjectPolyline myPoly = getRectPoly(mainListQT, i, mType, out longestRect);
            int desc = myVwTool.CreateCrossSectionCreationByPolyline(myPoly, new GeoPoint(0.0, 0.0), mainListQT[i].station.ToString(), 1.0);
            bool ok = myVwTool.CreateCrossSectionAtStationValue(desc, mainListQT[i].station, VolumeWiederlagerTool.crossSectionType.axispoint, 2.0, 2.0);

            // After this call shortestRect describes station i+1, so the Quader width and depth
            // come from the end of the segment, not the start.
            myPoly = getRectPoly(mainListQT, i + 1, mType, out shortestRect);
            desc = myVwTool.CreateCrossSectionCreationByPolyline(myPoly, new GeoPoint(0.0, 0.0), mainListQT[i + 1].station.ToString(), 1.0);
            ok = myVwTool.CreateCrossSectionAtStationValue(desc, mainListQT[i + 1].station, VolumeWiederlagerTool.crossSectionType.axispoint, 2.0, 2.0);

            bool retTri2 = myVwTool.CreateTriangulation(false);

            //Mengenkalkulation wenn gewünscht
            if (OZ != string.Empty)
            {
                if (myQT.MengeEinheit == Einheit.m)
                    myQT.AddSingleQuantity(solvino.FormulaCollection.laengeBrz, mainListQT[i].calcLength3D(mainListQT[i + 1]));
                else
                {
                    // myQuantity is rebuilt for every segment; for support it is the segment
                    // container itself. The sum buffer below keeps one entry per segment.
                    myQuantity = mType == rectMassType.support ? myQT : new QuantityContainer(OZ, Einheit.m3, positionText, qt, parentPipe.cLink);

                    if (mType == rectMassType.extraFill)
                    {
                        myQuantity.FromFormattableFunc(FormulaCollection.AverageQuader,
                            (FormulaCollection.LaengeBOE, mainListQT[i].calcLength3D(mainListQT[i + 1])),
                            (FormulaCollection.Breite, shortestRect.width),
                            (FormulaCollection.TiefeOben, longestRect.thickness),
                            (FormulaCollection.TiefeUnten, shortestRect.thickness));
                    }
                    else
                    {
                        myQuantity.FromFormattableFunc(FormulaCollection.Quader,
                            (FormulaCollection.LaengeBOE, (mainListQT[i].calcLength3D(mainListQT[i + 1]))),
                            (FormulaCollection.Breite, shortestRect.width),
                            (FormulaCollection.Tiefe, shortestRect.thickness));
                    }

                    if (myQT.IsWeight())
                        myQT.AddWeightFactor();
                }


                myQT.MengePosText = descr + "_Sekundärrohr";
            }

            //Summenkalkulation für die Verfüllung wenn gewünscht
            if (mType == rectMassType.extraFill || mType == rectMassType.extraCut)
            {
                sumBuffer myBuf = null;
                double myStation = Math.Round(mainListQT[i].station, 3);
                string bufKey = descr + "_" + myStation.ToString();

                if (!valueList.ContainsKey(bufKey))
                {
                    myBuf = new sumBuffer();
                    myBuf.type = descr;

                    valueList.Add(bufKey, myBuf);
                }
                else
                    myBuf = valueList[bufKey];

                // For the extra types, each segment keeps its own buffer entry, so calcSum
                // receives the containers of all qualifying segments.
                if (myBuf != null)
                    myBuf.quantityExtra = myQuantity;

            }

            VolumeCalcObjects myCalcVolume = myVolumeObjectSewer.AddCalcVolume(myVwTool.CurrentVolumeObject, myQT, "");


        }
    }
    // Only extra cut is booked to the shoring objects of the main pipe; support and extra fill
    // both go to the backfill objects.
    if (mType==rectMassType.extraCut)
        parentPipe.VerbauObjekte.Add(myVolumeObjectSewer);
    else
        parentPipe.VerfuellObjekte.Add(myVolumeObjectSewer);

    return true;
}

/// <summary>
/// getCutThickness ist aktuell noch ausschließlich auf Support gerechnet, für anders wie erst bei Änderungswunsch
/// </summary>
/// <param name="mainListQT"></param>
/// <param name="actIndex"></param>
/// <param name="mType"></param>
/// <param name="rect"></param>
/// <returns></returns>
private GeoObjectPolyline getRectPoly(List<quantityObjAtStation> mainListQT, int actIndex, rectMassType mType, out garvotorRectangle rect)
{
    rect = new garvotorRectangle();


    double outerPipeElevation = getOuterPipeElevationatStation(mainListQT[actIndex].station);

    WidthPair shortestWidth;
    double baseLevel;
    shortestWidth = getLocalWidthAndBase(mainListQT[actIndex].PitWidth, mainListQT[actIndex].station, outerPipeElevation, out baseLevel);

    // Support spans from the base up to the outer pipe, and extra cut spans from the outer pipe up
    // by the cut thickness. Any other type is treated as extra fill, from the cut top up to the
    // fill top, using the main pipe width instead of the local width.
    if (mType == rectMassType.support)
    {
        rect.upperLevel = outerPipeElevation;
        rect.lowerLevel = baseLevel;
        rect.width = shortestWidth.TotalWidth;
    }
    else if (mType == rectMassType.extraCut)
    {
        rect.upperLevel = outerPipeElevation + getCutThickness();
        rect.lowerLevel = outerPipeElevation;
        rect.width = shortestWidth.TotalWidth;
    }
    else
    {
        rect.upperLevel = parentPipe.getOkFillByOption(mainListQT[actIndex].station);
        rect.lowerLevel = outerPipeElevation + getCutThickness();
        rect.width = mainListQT[actIndex].PitWidth.TotalWidth;

    }

    return mainListQT[actIndex].getRectAreaAsPoly(rect);
}

/// <summary>
/// Vlies einmalig oben am Anfang des Sekundärrohrs für die LS-Masse
/// </summary>
/// <param name="mainListQT"></param>
private bool calcVlies(List<quantityObjAtStation> mainListQT)
{
    // An empty OZ skips the liner entirely. Its quantity is taken only once, at the first station,
    // so mainListQT must not be empty.
    if (vliesOZ != "")
    {
        QuantityContainer vliesQC = new QuantityContainer(vliesOZ, Einheit.m2, ToString() + "_Vlies", QtoTypes.unknown, parentPipe.cLink);
        //zwingende Eigenschaften
        WidthPair ww = GetLocalWidth(mainListQT[0].PitWidth, mainListQT[0].station, getOuterSuppElevationatStation(mainListQT[0].station));

        //Liste der Rechenformeln
        vliesQC.FromFormattableFunc(FormulaCollection.Plus,
            ("~A", getCutThickness()), //soll die ok. Fzul sein - eine sinnvolle tiefe gibt es hier sowieso nicht!
            (FormulaCollection.Breite, ww.TotalWidth));
        // Factor 2 doubles the result of height plus width from the formula above.
        vliesQC.AddFactor(2);
        parentPipe.VerbauMengen.Add(vliesQC);
    }
    return true;
}

/// <summary>
/// Aufbereiten der Informationen um für jeweils eine OrdnungsZahl des Zusatztools, die Gesamtmenge in die Gesamtsumme des Hauptrohres zu nehmen!
/// Abzug Rohr am gesamtvolumen + (AussenVolumen-InnneResistance)
/// </summary>
/// <param name="bufferList"></param>
private bool calcSum(Dictionary<string, sumBuffer> bufferList)
{
    // Without a sum OZ nothing is booked, including the buffered extra quantities collected in
    // calcMasses.
    if (sumOZ == "")
        return false; //keine Aktion gewünscht, da muss es wohl andere Gründe geben!

    //eigenliche Verfüllung bzw. Zusatzmenge in Bereich Orgodat übergeben
    foreach (sumBuffer buf in bufferList.Values)
        if (buf.quantityExtra != null)
            parentPipe.VerfuellungungsMengen.Add(buf.quantityExtra);

    //einmalig Rohrabzug (am Ende für den gesamten Teil!
    double h, b, w;

    // Sloped length of the pipe zone, combining the horizontal zone length with the height
    // difference zE − zA. For example, 30 m and 0.4 m give about 30.003 m.
    b = Math.Sqrt(((parentPipe.EndeLeitungszone - parentPipe.StartLeitungszone) * (parentPipe.EndeLeitungszone - parentPipe.StartLeitungszone) + (zE - zA) * (zE - zA)));
    // The pipe deduction is booked only for a positive deduction value. It is stored as a negative
    // quantity.
    if (parentPipe._RohrAbzug > 0)
    {
        QuantityContainer myQuantity = new QuantityContainer(sumOZ, Einheit.m3, "Abzug", QtoTypes.Rohrabzug, parentPipe.cLink);
        myQuantity.FromFormattableFunc(FormulaCollection.Multiplicate,
            (FormulaCollection.LaengeBOE, b),
            ("~B", parentPipe._RohrAbzug));
        myQuantity.AddNegativSign();

        parentPipe.VerfuellungungsMengen.Add(myQuantity);
    }

    // h is computed but does not enter the quantity below; that quantity uses b for both length
    // and width.
    h = (parentPipe.GetTrenchDepthAtStation(parentPipe.StartLeitungszone) + parentPipe.GetTrenchDepthAtStation(parentPipe.EndeLeitungszone)) / 2.0;
    w = b;

    QuantityContainer myQT = new QuantityContainer(sumOZ, Einheit.m3, "Abzug_Zusatz", QtoTypes.Rohrabzug, parentPipe.cLink);
    myQT.FromFormattableFunc(FormulaCollection.Quader,
        (FormulaCollection.LaengeBOE, b),
        (FormulaCollection.Breite, w),
        ("~B", this.parentPipe._RohrAbzug));
    parentPipe.VerfuellungungsMengen.Add(myQT);

    return true;
}

/// <summary>
/// seitliche Umhüllung unter der Leitungszone am ursprünglich paralleen Graben (also inkl. vorhandener Verfüllung unterhalb des Auflagers) für die Baumasse
/// </summary>
/// <param name="mainListQT"></param>
/// <param name="pipeRecessSupport"></param>
private bool CalcSideFill(List<quantityObjAtStation> mainListQT, double pipeRecessSupport)
{
    string shp = "03_Nebenrohr_" + parentPipe.Nummer;

    VolumeWiederlagerTool myVwTool = new zalroRia.VolumeWiederlagerTool();
    if (parentPipe.middleAxis.PL.Count < 2) //ohne Weg doch kein Tool
        return false;
    myVwTool.CreateAxisDataByPolyline3D(parentPipe.middleAxis);
    myVwTool.StartObjectCreation(shp, Color.Gray, null);

    WidthPair seiko = null;
    GeoObjectPolyline myPoly;
    //from support
    for (int i = 0; i < mainListQT.Count; i++)
    {
        if (i >= mainListQT.Count - 1 || Math.Abs(mainListQT[i + 1].station - mainListQT[i].station) >= 0.002)
        { //diese Überprüfung um Einzelstationen auszuscheiden


            seiko = GetLocalWidth(mainListQT[i].PitWidth, mainListQT[i].station, getOuterSuppElevationatStation(mainListQT[i].station));

            // The side profile is cut from the outer pipe level using the local width at this
            // station, not the maximum width of the segment.
            myPoly = mainListQT[i].getSideAreaAsPolySecond(seiko, getOuterPipeElevationatStation(mainListQT[i].station),
                                        mySimplePipe.OuterDiameterAsMeter, pipeRecessSupport, supportSlope, supportAngle);

            int polyDesc = myVwTool.CreateCrossSectionCreationByPolyline(myPoly, new GeoPoint(0.0, 0.0), mainListQT[i].station.ToString(), 1.0);
            bool ret = myVwTool.CreateCrossSectionAtStationValue(polyDesc, mainListQT[i].station, VolumeWiederlagerTool.crossSectionType.axispoint, 2.0, 2.0);
        }
        }


    bool retTri = myVwTool.CreateTriangulation(false);

    //**************** Gesamtmenge obendrauf packen:
    VolumenObjektSewer myVolumeObjectSewer = new VolumenObjektSewer(myVwTool.CurrentVolumeObject, Guid.NewGuid(), QtoTypes.Auflager, parentPipe.Nummer, sewerType.ToString(), parentPipe.TotalFinalizationReal);
    string calcVolumeDesc = "";
    QuantityContainer myQT;

    for (int i = 0; i < mainListQT.Count-1; i++)
    {
        if (Math.Abs(mainListQT[i + 1].station - mainListQT[i].station) >= 0.002)
        { //diese Überprüfung um Einzelstationen auszuscheiden
            myQT = new QuantityContainer(SideOZ, Einheit.m3, shp, QtoTypes.Auflager, parentPipe.cLink);

            myQT.BrzOrtID = this.parentPipe.getBrzOrtIDbrzFormat(mainListQT[i].station);

            // seti is not used further; the profile below is built from the local width.
            WidthPair seti = mainListQT[i].GetMaxWidth(mainListQT[i + 1]);
            myVwTool = new zalroRia.VolumeWiederlagerTool();
            myVwTool.CreateAxisDataByPolyline3D(parentPipe.middleAxis);

            calcVolumeDesc = "Auflager_" + parentPipe.Nummer + "_von_" + callator.exportD11.formatedStr(mainListQT[i].station);

            myVwTool.StartObjectCreation(calcVolumeDesc, Color.Brown, null);
            double dist = mainListQT[i + 1].station - mainListQT[i].station;
            double oldDist = mainListQT[i].station - mainListQT[i].station;

            seiko = GetLocalWidth(mainListQT[i].PitWidth, mainListQT[i].station, getOuterSuppElevationatStation(mainListQT[i].station));

            myPoly = mainListQT[i].getSideAreaAsPolySecond(seiko, getOuterPipeElevationatStation(mainListQT[i].station),
                                        mySimplePipe.OuterDiameterAsMeter, pipeRecessSupport, supportSlope, supportAngle);

            int desc = myVwTool.CreateCrossSectionCreationByPolyline(myPoly, new GeoPoint(0.0, 0.0), mainListQT[i].station.ToString(), 1.0);
            bool ok = myVwTool.CreateCrossSectionAtStationValue(desc, mainListQT[i].station, VolumeWiederlagerTool.crossSectionType.axispoint, 2.0, 2.0);

            seiko = GetLocalWidth(mainListQT[i + 1].PitWidth, mainListQT[i + 1].station, getOuterSuppElevationatStation(mainListQT[i + 1].station));

            myPoly = mainListQT[i + 1].getSideAreaAsPolySecond(seiko, getOuterPipeElevationatStation(mainListQT[i + 1].station),
                                        mySimplePipe.OuterDiameterAsMeter, pipeRecessSupport, supportSlope, supportAngle);

            desc = myVwTool.CreateCrossSectionCreationByPolyline(myPoly, new GeoPoint(0.0, 0.0), mainListQT[i + 1].station.ToString(), 1.0);
            bool ok2 = myVwTool.CreateCrossSectionAtStationValue(desc, mainListQT[i + 1].station, VolumeWiederlagerTool.crossSectionType.axispoint, 2.0, 2.0);

            bool retTri2 = myVwTool.CreateTriangulation(false);

            //Mengenkalkulation wenn gewünscht
            if (SideOZ != string.Empty)
            {
                if (myQT.MengeEinheit == Einheit.m)
                    myQT.AddSingleQuantity(solvino.FormulaCollection.laengeBrz, mainListQT[i].calcLength3D(mainListQT[i + 1]));
                else
                {
                    // The volume uses the end-station profile area, because myPoly was last set
                    // for i+1, times the 3D segment length.
                    myQT.FromFormattableFunc(FormulaCollection.Multiplicate,
                        (FormulaCollection.LaengeBOE, mainListQT[i].calcLength3D(mainListQT[i + 1])),
                        ("~B", Math.Abs(myPoly.CalculateArea())));
                    if (myQT.IsWeight())
                        myQT.AddWeightFactor();
                }
            }

            VolumeCalcObjects myCalcVolume = myVolumeObjectSewer.AddCalcVolume(myVwTool.CurrentVolumeObject, myQT, "");


        }

        }
    parentPipe.VerfuellObjekte.Add(myVolumeObjectSewer);

    return true;
}


/// <summary>
/// Ummantelung für die Menge Leitungszone am Sekundärrohr
/// </summary>
/// <param name="mainListQT"></param>
/// <param name="pipeRecessSupport"></param>
/// <returns></returns>
private bool calcCover(List<quantityObjAtStation> mainListQT, double pipeRecessSupport)
{
    wStationList.Clear();
    VolumeWiederlagerTool myVwTool = new zalroRia.VolumeWiederlagerTool();
    if (parentPipe.middleAxis.PL.Count < 2) //ohne Weg doch kein Tool
        return false;
    myVwTool.CreateAxisDataByPolyline3D(parentPipe.middleAxis);
    myVwTool.StartObjectCreation("05_Ummantelung_Nebenrohr_" + parentPipe.Nummer, Color.Green, null);

    WidthPair seiko;
    GeoObjectPolyline myPoly;
    //from support
    for (int i = 0; i < mainListQT.Count; i++)
    {
        if (i >= mainListQT.Count - 1 || Math.Abs(mainListQT[i + 1].station - mainListQT[i].station) >= 0.002)
        { //diese Überprüfung um Einzelstationen auszuscheiden
            seiko = GetLocalWidth(mainListQT[i].PitWidth, mainListQT[i].station, getOuterSuppElevationatStation(mainListQT[i].station));
            // Entries are appended in list order, which GetWidthAtStation assumes.
            wStationList.Add(new widthStat(mainListQT[i].station, seiko.TotalWidth));
            myPoly = mainListQT[i].getCoverAreaAsPolySecond(seiko, getOuterPipeElevationatStation(mainListQT[i].station),
                                        mySimplePipe.OuterDiameterAsMeter, minSecondCover, pipeRecessSupport, supportSlope, supportAngle);

            int polyDesc = myVwTool.CreateCrossSectionCreationByPolyline(myPoly, new GeoPoint(0.0, 0.0), mainListQT[i].station.ToString(), 1.0);
            bool ret = myVwTool.CreateCrossSectionAtStationValue(polyDesc, mainListQT[i].station, VolumeWiederlagerTool.crossSectionType.axispoint, 2.0, 2.0);
        }
        }


    bool retTri = myVwTool.CreateTriangulation(false);

    //**************** Gesamtmenge obendrauf packen:
    VolumenObjektSewer myVolumeObjectSewer = new VolumenObjektSewer(myVwTool.CurrentVolumeObject, Guid.NewGuid(), QtoTypes.Ummantelung, parentPipe.Nummer, sewerType.ToString(), parentPipe.TotalFinalizationReal);
    string calcVolumeDesc = "";

    // Each segment gets its own container with its own formula and BrzOrtID.
    for (int i = 0; i < (mainListQT.Count) - 1; i++)
    {
        if (Math.Abs(mainListQT[i + 1].station - mainListQT[i].station) >= 0.002)
        { //diese Überprüfung um Einzelstationen auszuscheiden
            QuantityContainer myQT = new QuantityContainer(coverOZ, Einheit.m3, "Ummantelung_" + ToString(), QtoTypes.unknown, parentPipe.cLink);
            myQT.BrzOrtID = this.parentPipe.getBrzOrtIDbrzFormat(mainListQT[i].station);

            seiko = mainListQT[i].GetMaxWidth(mainListQT[i + 1]);
            myVwTool = new zalroRia.VolumeWiederlagerTool();
            myVwTool.CreateAxisDataByPolyline3D(parentPipe.middleAxis);

            calcVolumeDesc = "05_Ummantelung_Nebenrohr_" + parentPipe.Nummer + "_von_" + callator.exportD11.formatedStr(mainListQT[i].station);

            myVwTool.StartObjectCreation(calcVolumeDesc, Color.Brown, null);

            double dist = mainListQT[i + 1].station - mainListQT[i].station;
            double oldDist = mainListQT[i].station - mainListQT[i].station;

            seiko = GetLocalWidth(mainListQT[i].PitWidth, mainListQT[i].station, getOuterSuppElevationatStation(mainListQT[i].station));

            myPoly = mainListQT[i].getCoverAreaAsPolySecond(seiko, getOuterPipeElevationatStation(mainListQT[i].station),
                                        mySimplePipe.OuterDiameterAsMeter, minSecondCover, pipeRecessSupport, supportSlope, supportAngle);

            int desc = myVwTool.CreateCrossSectionCreationByPolyline(myPoly, new GeoPoint(0.0, 0.0), mainListQT[i].station.ToString(), 1.0);
            bool ok = myVwTool.CreateCrossSectionAtStationValue(desc, mainListQT[i].station, VolumeWiederlagerTool.crossSectionType.axispoint, 2.0, 2.0);

            seiko = GetLocalWidth(mainListQT[i + 1].PitWidth, mainListQT[i + 1].station, getOuterSuppElevationatStation(mainListQT[i + 1].station));

            myPoly = mainListQT[i + 1].getCoverAreaAsPolySecond(seiko, getOuterPipeElevationatStation(mainListQT[i + 1].station),
                                        mySimplePipe.OuterDiameterAsMeter, minSecondCover, pipeRecessSupport, supportSlope, supportAngle);

            desc = myVwTool.CreateCrossSectionCreationByPolyline(myPoly, new GeoPoint(0.0, 0.0), mainListQT[i + 1].station.ToString(), 1.0);
            bool ok2 = myVwTool.CreateCrossSectionAtStationValue(desc, mainListQT[i + 1].station, VolumeWiederlagerTool.crossSectionType.axispoint, 2.0, 2.0);

            bool retTri2 = myVwTool.CreateTriangulation(false);

            //Mengenkalkulation wenn gewünscht
            if (coverOZ != string.Empty)
            {
                if (myQT.MengeEinheit == Einheit.m)
                    myQT.AddSingleQuantity(solvino.FormulaCollection.laengeBrz, mainListQT[i].calcLength3D(mainListQT[i + 1]));
                else
                {
                    myQT.FromFormattableFunc(FormulaCollection.Multiplicate,
                        (FormulaCollection.LaengeBOE, mainListQT[i].calcLength3D(mainListQT[i + 1])),
                        ("~B", Math.Abs(myPoly.CalculateArea())));
                    if (myQT.IsWeight())
                        myQT.AddWeightFactor();
                }
            }

            VolumeCalcObjects myCalcVolume = myVolumeObjectSewer.AddCalcVolume(myVwTool.CurrentVolumeObject, myQT, "");


        }
        }

    parentPipe.VerfuellObjekte.Add(myVolumeObjectSewer);

    return true;
}

/// <summary>
/// Höhendifferenz des Sekundärrohres zum Hauptrohr am angegebenen Schacht
/// </summary>
/// <param name="manhole"></param>
/// <returns></returns>
public double getDistToMain(GarvotorSchacht manhole)
{
    // Any manhole other than Manhole1 is treated as the end manhole, without checking that it is
    // Manhole2.
    if (manhole.Equals(parentPipe.Manhole1))
        return zA - parentPipe.Haltungsanfang.Z;
    return zE - parentPipe.Haltungsende.Z;
}

public void draw3DObjects(localDisplayList GL)
{
    foreach (SewerParts3D pp3d in calcCylinders3D)
        pp3d.drawObject(GL);
}

//Pipe 3D
public void createREB_Pipe3D()
{
    calcCylinders3D.Clear();

    Color pipeColor = Color.Blue;

    List<connVertex> vertices = getPipeMiddleAxis();
    if (vertices == null)
        return;

    // The loop starts at index 1 and stops before the last segment, so the first and last segments
    // of the axis are not drawn. An axis with fewer than four points draws nothing.
    for (int i = 1; i < vertices.Count - 2; i++)
    {
        // The radius is half the outer diameter, and 20 is passed as the segment count of the
        // cylinder.
        p3D = new pipe3D(vertices[i], vertices[i + 1], SimplePipe.OuterDiameterAsMeter / 2.0, 20,
        false, pipeColor, this.parentPipe, "rohr3D");

        p3D.length = GeoTool.Get().CoordDistance3D(vertices[i].X, vertices[i].Y, vertices[i].Z,
            vertices[i + 1].X, vertices[i + 1].Y, vertices[i + 1].Z);
        p3D.shortText = "DN" + mySimplePipe.Diameter.ToString() + "_" + mySimplePipe.Material;
        p3D.bezeichnung = ToString() + ",Von Station: " + string.Format("{0:f2}", vertices[i].vStation);
        p3D.objectName = "SecondaryPipe_" + parentPipe.ToString();

        calcCylinders3D.Add(p3D);
    }
}

public void setSimplePipe(int pipeID)
{
    // The ID is stored even when the lookup returns null; getPipeMiddleAxis then reports a missing
    // pipe.
    mySimplePipe = pipeCreationTools.getSimplePipe(pipeID);
    simplePipeID = pipeID;

}

private List<connVertex> getPipeMiddleAxis()
{
    if (SimplePipe == null)
    {
        garvotorMessageBox.ShowMessage(string.Format("Für das Sekundärrohr ist kein Rohr gewählt: {0}", MyParentPipe), "Sekundärrohr", null);
        return null;
    }


    var pipeAxis = new List<connVertex>();
    double station = 0.0;
    int count = 0;
    GeoPoint3D p1 = null;
    foreach (GeoPoint3D geoPoint in parentPipe.middleAxis.PL)
    {
        var connVertex = new connVertex(geoPoint);
        if (count > 0)
        {
            // Station accumulates the point distance from the previous vertex; the first vertex
            // stays at 0.
            station += GeoTool.Get().PointDistance(p1, geoPoint);
        }
        connVertex.vStation = station;
        // Vertex heights are raised by the pipe radius so that the cylinder axis lies at the
        // centre. Stations run along the 2D point distance, but the slope divides by
        // RohrlaengeHorizontal.
        connVertex.Z = SimplePipe.RadiusAsMeter + zA + ((zE - zA) / parentPipe.RohrlaengeHorizontal) * station;
        p1 = geoPoint;
        count++;
        pipeAxis.Add(connVertex);
    }
    
    return pipeAxis;
}

public void saveData(ref DataTable savetable)
{
    // Column names must match the table schema; the row is appended but not saved by this method.
    DataRow dbRow = savetable.NewRow();
    //das ist im TableAdapter so angelegt, daher hier kein _Seco, richtiger wäre natürlich hier noch das kanalSegment zu verwenden
    dbRow["secpipeMainParent"] = parentPipe._ObjectID;
    dbRow["secpipeZa"] = zA;
    dbRow["secpipeZe"] = zE;
    dbRow["ownPipeWidth"] = isOwnPitWidth;
    dbRow["secpipeSimplePipeID"] = simplePipeID;
    dbRow["secpipeMainDist"] = minDistSupport;
    dbRow["secpipeSuppAngle"] = supportAngle;
    dbRow["secpipeMainCover"] = minMainCover;
    dbRow["secpipeSplitterCover"] = minSecondCover;
    dbRow["secpipeSuppSlope"] = supportSlope;
    dbRow["SecpipeSuppOZ"] = suppOZ;
    dbRow["SecpipeSideOZ"] = sideOZ;
    dbRow["SecpipeVliesOZ"] = vliesOZ;
    dbRow["SecpipeCoverOZ"] = coverOZ;
    dbRow["SecpipeCutOZ"] = cutOZ;
    dbRow["SecpipeExtraOZ"] = extraOZ;
    dbRow["SecpipeSumOZ"] = sumOZ;

    savetable.Rows.Add(dbRow);
}
}
} //TASK 595 SecondPipe
