/*
 * Draws drainage pipe lines into a display list with a line pattern chosen by pipe type, and
 * splits pipes into depth-dependent quantity segments. clsPipeLinePrint is a singleton created on
 * first access that takes a base length and a print scale from the module options, and scales its
 * dash, dot and gap lengths from them. pipeOzTools keeps a table that maps a composite pipe key to
 * depth thresholds and OZ strings. PipeSectionTool builds that key for one pipe and finds the
 * stations where the pipe's depth crosses each threshold. It sorts those crossings as StationLimit
 * values and adds one quantity to the pipe for each segment between them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using solvino;
using talneRa;
using System.Linq;
using GeometrieManager;
using solsaBex;

namespace WeldeLin
{
    public class infoFromPipe
    {

        public string header = "";
        public string text = "";

        /// <summary>
        /// Only the header is set here; text keeps its empty default.
        /// </summary>
        public infoFromPipe(string Header)
        {
            this.header = Header;
        }

    }
    
    public class kinkText
    {

        public string header = "";
        public string text = "";

        public kinkText(string Header)
        {
            this.header = Header;
        }
    }

    sealed class clsPipeLinePrint
    {

        /// <summary>
        /// States of the walker in printDashDotedLine, which cycles through dash, gap, dot, gap and
        /// back to dash.
        /// </summary>
        enum dasDot
        {
            dash, dot, gap
        }

        private static clsPipeLinePrint instance = null;
        /// <summary>
        /// These defaults of 250 and 4 are replaced from the module options when the instance is
        /// first created.
        /// </summary>
        public double scale = 250;
        private double aDIN = 4;

        clsPipeLinePrint()
        {
        }

        /// <summary>
        /// The options are read only on first access, so later option changes take effect only
        /// after setParameters is called.
        /// </summary>
        public static clsPipeLinePrint _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new clsPipeLinePrint();
                    instance.aDIN = WeldeLin.Get().ModuleOptions.LengthDIN;
                    instance.scale = WeldeLin.Get().ModuleOptions.PrintScale;
                }
                return instance;
            }
        }
        public void setParameters()
        {
            aDIN = WeldeLin.Get().ModuleOptions.LengthDIN;
            scale = WeldeLin.Get().ModuleOptions.PrintScale;
        }
        /// <summary>
        /// Schmutzwasser, and any type when print mode is nein, are drawn solid. Regenwasser is
        /// dashed and Mischwasser is dash-dotted; any other type draws nothing here.
        /// </summary>
        public void printSingleLine(lorlaZa.localDisplayList GL, GeometrieManager.GeoLine line, double width, entwTypeList typ)
        {
            if (typ == entwTypeList.Schmutzwasser || WeldeLin.Get().ModuleOptions.IsPrintMode == WeldeLin.garvotor_Decision.nein)
            {
                GL.AddLine2D(line, width);
                return;
            }
            if (typ == entwTypeList.Regenwasser)
            {
                printDashedLine(GL, line, width);
            }
            else if (typ == entwTypeList.Mischwasser)
            {
                printDashDotedLine(GL, line, width);
            }
        }
        /// <summary>
        /// Applies the same type rule as printSingleLine to both walls of a pipe. One of the two
        /// lines gets an offset, so the patterns on the two walls are shifted against each other by
        /// the distance along the left line.
        /// </summary>
        public void printParallelLines(lorlaZa.localDisplayList GL, GeometrieManager.GeoLine lineLeft, GeometrieManager.GeoLine lineRight, double width, entwTypeList typ)
        {
 
            if (typ == entwTypeList.Schmutzwasser || WeldeLin.Get().ModuleOptions.IsPrintMode == WeldeLin.garvotor_Decision.nein)
            {
                GL.AddLine2D(lineLeft, width);
                GL.AddLine2D(lineRight, width);
                return;
            }
            GeometrieManager.GeoPoint intPoint = new GeometrieManager.GeoPoint();
            double dindentLeft = 0;
            //zunächst prüfen, welche Linie die gestrichelte ist
            bool dasdashedLeft = true;

            // If the right line's start projects onto the left line itself, the right line takes
            // the offset; otherwise the left line does.
            if(GeometrieManager.GeoTool.Get().CheckPointOnLineDistance(lineLeft.SP, lineLeft.EP, lineRight.SP, ref intPoint, out dindentLeft) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
            {
                dasdashedLeft = false;
            }
            // The offset is the 2D distance from the left start to the point found by the
            // projection, whichever line receives it.
            dindentLeft  = GeometrieManager.GeoTool.Get().CoordDistance2D(lineLeft.SP.X, lineLeft.SP.Y, intPoint.X, intPoint.Y);
            
            if (dasdashedLeft)
            {
                if (typ == entwTypeList.Regenwasser)
                {
                    printDashedLine(GL, lineLeft, width, dindentLeft);
                    printDashedLine(GL, lineRight, width);
                }
                else if (typ == entwTypeList.Mischwasser)
                {
                    printDashDotedLine(GL, lineLeft, width, dindentLeft);
                    printDashDotedLine(GL, lineRight, width);
                }
            }
            else
            {
                if (typ == entwTypeList.Regenwasser)
                {
                    printDashedLine(GL, lineLeft, width);
                    printDashedLine(GL, lineRight, width, dindentLeft);
                }
                else if (typ == entwTypeList.Mischwasser)
                {
                    printDashDotedLine(GL, lineLeft, width);
                    printDashDotedLine(GL, lineRight, width, dindentLeft);
                }
            }
        }

        /// <summary>
        /// The dash is 2*aDIN*scale/1000 and the gap is aDIN*scale/1000; with the defaults 4 and
        /// 250 that gives 2.0 and 1.0. A positive offset only lengthens the first dash.
        /// </summary>
        private void printDashedLine(lorlaZa.localDisplayList GL, GeometrieManager.GeoLine line, double width, double offset = 0)
        {
            double tl = ((GeometrieManager.GeoCurve)line).GetLength();
            double dash = 2 * this.aDIN * this.scale / 1000;
            // A line shorter than one dash cannot show the pattern, so it is drawn solid.
            if (tl < dash)
            {
                GL.AddLine2D(line, width);
                return;
            }
            double gap = this.aDIN * this.scale / 1000;
            double tmpsta = 0;
            double steS = dash + offset;
            bool dowrite = true;
            // Each piece is placed by walking a distance from line.SP along this fixed direction,
            // so the drawn pieces always lie on the original line.
            double dir = GeometrieManager.GeoTool.Get().PointDirection(line.SP, line.EP);
            GeometrieManager.GeoPoint VSP = new GeometrieManager.GeoPoint();
            GeometrieManager.GeoPoint VEP = new GeometrieManager.GeoPoint();
            int dc = 0;
            // Example with length 5.5, dash 2 and gap 1: a dash from 0 to 2, a gap to 3, a dash
            // from 3 to 5, a gap to 6; the next dash start of 6 exceeds 5.5, so the loop breaks.
            while (tmpsta < tl)
            {
                if (dowrite)
                {
                    // The first dash starts at 0 with the end already set from dash plus offset.
                    // Later dashes start where the preceding gap ended and are clipped to the line
                    // end.
                    if (dc > 0)
                    {
                        tmpsta = steS;
                        if (tmpsta > tl)
                        {
                            break;
                        }
                        steS += dash;
                        if (steS > tl)
                        {
                            steS = tl;
                        }
                    }
                    bool flag = GeometrieManager.GeoTool.Get().CalculatePointVector(line.SP, tmpsta, dir, ref VSP);
                    GeometrieManager.GeoTool.Get().CalculatePointVector(line.SP, steS, dir, ref VEP);
                    GL.AddLine2D(VSP.X, VSP.Y, VEP.X, VEP.Y, width);

                    dowrite = false;
                }
                else
                {
                    // A gap draws nothing; it only moves the window forward by the gap length.
                    tmpsta = steS;
                    steS += gap;
                    dowrite = true;
                }
                dc++;
            }
        }

        /// <summary>
        /// Here tl holds the dash length 3*aDIN*scale/1000 and dindent holds the line length, which
        /// is the reverse of printDashedLine. With the defaults 4 and 250 the dash is 3.0 and the
        /// gap is 1.0.
        /// </summary>
        private void printDashDotedLine(lorlaZa.localDisplayList GL, GeometrieManager.GeoLine line, double width, double offset = 0)
        {
            double tl = this.scale * this.aDIN * 3 / 1000;
            double dindent = ((GeometrieManager.GeoCurve)line).GetLength();
            if (dindent < tl)
            {
                GL.AddLine2D(line, width);
                return;
            }
            double gap = this.aDIN * this.scale / 1000;
            double tmpsta = 0;
            double steS = tl + offset;
            // dold remembers whether a dash or a dot came before the current gap, and so decides
            // what follows it.
            dasDot dd = dasDot.dash;
            dasDot dold = dasDot.dash;
            double dir = GeometrieManager.GeoTool.Get().PointDirection(line.SP, line.EP);
            GeometrieManager.GeoPoint VSP = new GeometrieManager.GeoPoint();
            GeometrieManager.GeoPoint VEP = new GeometrieManager.GeoPoint();
            int dc = 0;
            // Example with defaults, width 0.2 and length 9: a dash from 0 to 3, a gap to 4, a dot
            // from 4 to 4.3, a gap to 5.3, then a dash from 5.3 clipped to 8.3.
            while (tmpsta < dindent)
            {
                if (dd == dasDot.dash)
                {
                    if (dc > 0)
                    {
                        tmpsta = steS;
                        steS += tl;
                        if (tmpsta > dindent)
                        {
                            break;
                        }
                        if (steS > dindent)
                        {
                            steS = dindent;
                        }
                    }
                    bool flag = GeometrieManager.GeoTool.Get().CalculatePointVector(line.SP, tmpsta, dir, ref VSP);
                    bool flag2 = GeometrieManager.GeoTool.Get().CalculatePointVector(line.SP, steS, dir, ref VEP);
                    GL.AddLine2D(VSP.X, VSP.Y, VEP.X, VEP.Y, width);
                    dold = dd;
                    dd = dasDot.gap;
                }
                else
                {
                    // A gap after a dash leads to a dot, and a gap after a dot leads to the next
                    // dash.
                    if (dd != dasDot.dot)
                    {
                        tmpsta = steS;
                        steS += gap;
                        if (dold == dasDot.dash)
                        {
                            dd = dasDot.dot;
                        }
                        else
                        {
                            dd = dasDot.dash;
                        }
                    }
                    else
                    {
                        tmpsta = steS;
                        if (tmpsta > dindent)
                        {
                            break;
                        }
                        // The length of a dot depends on the drawing width, 1.5 times that width,
                        // and not on the scale.
                        steS += width * 1.5;
                        bool flag3 = GeometrieManager.GeoTool.Get().CalculatePointVector(line.SP, tmpsta, dir, ref VSP);
                        GeometrieManager.GeoTool.Get().CalculatePointVector(line.SP, steS, dir, ref VEP);
                        GL.AddLine2D(VSP.X, VSP.Y, VEP.X, VEP.Y, width);
                        dold = dd;
                        dd = dasDot.gap;
                    }
                }
                dc++;
            }
        }
    }

    /// <summary>
    /// Holds the lookup from pipe key to depth thresholds and OZ values. iniDataTable must run
    /// before addRow, because addRow writes the columns by index 0 to 2.
    /// </summary>
    public class pipeOzTools
    {
        public DataTable dtOptionsPipeOZList = new DataTable();

        public pipeOzTools()
        {
        }
        public void iniDataTable()
        {
            dtOptionsPipeOZList.TableName = "PipeDefaults";
            // DataColumnCollection.Add throws on a duplicate column name, so this method can run
            // only once for each table.
            dtOptionsPipeOZList.Columns.Add("PipeType", typeof(string));
            DataColumn dataColumn = dtOptionsPipeOZList.Columns.Add("OZ", typeof(string));
            DataColumn dataColumn2 = dtOptionsPipeOZList.Columns.Add("Depth", typeof(double));
        }
        
        /// <summary>
        /// The rows found for a key are read in the order the Select call returns them. Each row
        /// covers the depth range above the previous row's depth, up to and including its own.
        /// Example with rows 1.25 and 1.75: depth 1.5 misses (0, 1.25] and matches (1.25, 1.75], so
        /// the second row's OZ is returned.
        /// </summary>
        public string getOZ(string ID, double depthToTest)
        {
            string OZ = "";

            DataRow[] PipeOzRows;
            double stepDepth = 0;
            double lastDepth = 0;

            // Doubling single quotes keeps the key a literal inside the filter expression; a null
            // key is searched as an empty string.
            PipeOzRows = this.dtOptionsPipeOZList.Select("PipeType" + "='" + (ID ?? "").Replace("'", "''") + "'");
            if (PipeOzRows.Length != 0)
            {
                foreach (DataRow item in PipeOzRows)
                {
                    // An unparsable depth ends the scan, and the result stays empty unless an
                    // earlier row already matched.
                    if (!double.TryParse(item["Depth"].ToString(), out stepDepth)) break;

                    // The first lower bound is 0, so a depth of zero or less never matches and
                    // yields an empty string.
                    if (depthToTest > lastDepth && depthToTest <= stepDepth)
                    {
                        OZ = item["OZ"].ToString();
                        break;
                    }
                    lastDepth = stepDepth;
                }
            }
            return OZ;
        }
        public void addRow(string PipeManufactor, string Material, string profilTyp, double breite, double hoehe, string OZ, double depth)
        {
            DataRow newOZ = dtOptionsPipeOZList.NewRow();
            newOZ[0] = getID(PipeManufactor, Material, profilTyp, breite, hoehe);
            newOZ[1] = OZ;
            newOZ[2] = depth;
            dtOptionsPipeOZList.Rows.Add(newOZ);
        }
        public bool HasPipeData(string PipeManufactor, string Material, string profilTyp, double breite, double hoehe)
        {
            string ID = getID(PipeManufactor, Material, profilTyp, breite, hoehe);
            DataRow[] PipeOzRows = this.dtOptionsPipeOZList.Select("PipeType" + "='" + (ID ?? "").Replace("'", "''") + "'");
            if (PipeOzRows.Length == 0)
                return false;
            return true;
        }
        /// <summary>
        /// Unlike getOZ, unparsable depths are skipped here instead of ending the scan, and the
        /// thresholds are returned in row order.
        /// </summary>
        public List<double> getDepthSteps(string ID)
        {

            List<double> stepDepts = new List<double>();

            DataRow[] PipeOzRows;
            double stepDepth = 0;


            PipeOzRows = this.dtOptionsPipeOZList.Select("PipeType" + "='" + (ID ?? "").Replace("'", "''") + "'");
            if (PipeOzRows.Length != 0)
            {
                foreach (DataRow item in PipeOzRows)
                {
                    if (double.TryParse(item["Depth"].ToString(), out stepDepth))
                        stepDepts.Add(stepDepth);
                }
            }

            return stepDepts;
        }

        /// <summary>
        /// Example: manufacturer "", material "M", profile "P", width 300 and height 300 give
        /// "M_P_300_300". The numbers use double.ToString with the current culture, so keys match
        /// only when both sides are built through this method.
        /// </summary>
        public string getID(string PipeManufactor, string Material, string profilTyp, double breite, double hoehe)
        {
            string ID = Material + "_" + profilTyp + "_" + breite.ToString() + "_" + hoehe.ToString();
            if (PipeManufactor != "") ID = PipeManufactor + "_" + ID;

            return ID;
        }

    }

    public class PipeSectionTool
    {
        GarvotorHaltung currentPipe;
        public List<StationLimit> limitList;
        string ID = "";
        public string lastSectionOz = "";

        /// <summary>
        /// The key comes from the shared pipeOZTool, so it matches the rows that addRow stored with
        /// the same pipe attributes.
        /// </summary>
        public PipeSectionTool(GarvotorHaltung pipe)
        {
            this.currentPipe = pipe;
            this.ID = WeldeLin.Get().pipeOZTool.getID(currentPipe.PipeManufactor, currentPipe.Material, currentPipe.profilTyp.ToString(), currentPipe.Breite, currentPipe.Hoehe);
        }

        /// <summary>
        /// Assigns a single OZ to the whole pipe length, taken from the greatest depth found at the
        /// station of each point of the new top soil line.
        /// </summary>
        public void InsertPipe(double station)
        {
            List<double> stepDepts = WeldeLin.Get().pipeOZTool.getDepthSteps(ID);

            double MaxDepth = double.MinValue;
            double tmpDepth = 0;
            foreach (GeoPoint pt in currentPipe.pitTopSoilNew.PL)
            {
                tmpDepth = currentPipe.GetPipeSignDepthAtStation(pt.X, this.GetUpperLine(), this.GetLowerLine(station, currentPipe));
                if (tmpDepth > MaxDepth)
                {
                    MaxDepth = tmpDepth;
                }
            }

            string OZ = WeldeLin.Get().pipeOZTool.getOZ(ID, MaxDepth);

            // This also happens for an empty top soil line, because MaxDepth then stays at
            // double.MinValue and no row matches.
            if (OZ == string.Empty)
            {
                GARVOTOR_errorList._Instance.addError("Anhand der Kennung des Rohrs und der Rohrtiefe von " + formatTool.formatedStr(MaxDepth, 2) + " m konnte keine Ozdnungszahl ermittelt werden.\n" +
                "Daher konnte für diese Leitung keine Auzugsmenge erstellt werden.\n" +
                "Möglicherweise sind für diese Leitungsart keine Voreinstellungen verfügbar.");
                return;
            }

            string desc = "HaZ: " + System.Math.Round(MaxDepth, 2).ToString();

            AddSegment(OZ, 0, currentPipe.Rohrlaenge, desc);
        }
        /// <summary>
        /// Splits the pipe wherever its depth crosses one of the key's thresholds. Each segment
        /// gets the OZ for the depth at its middle, and lastSectionOz keeps the OZ of the final
        /// segment.
        /// </summary>
        public void CalcPipeSections()
        {
            GeoObjectPolyline topLine = this.GetUpperLine();
            GeoObjectPolyline baseLine = this.GetLowerLine(0, currentPipe);

            List<double> stepDepts = WeldeLin.Get().pipeOZTool.getDepthSteps(ID);

            limitList = new List<StationLimit>();

            foreach (var currentSignDepth in stepDepts)
            {
                limitList.AddRange(this.FindPipeSectionsLimit(currentPipe.RohrAnfangStation, currentPipe.RohrEndeStation,
                  currentSignDepth, topLine, baseLine));
            }

            // Crossings for all thresholds are merged and sorted by station through
            // StationLimit.CompareTo.
            limitList.Sort();

            double startDepth = currentPipe.GetPipeSignDepthAtStation(currentPipe.RohrAnfangStation, topLine, baseLine);
            double lastStat = 0;
            double nextStat = 0;
            string OZ = "";
            string desc = "HaZ: " + System.Math.Round(startDepth, 2).ToString();

            // With no crossing, the depth at the pipe start decides one OZ for the full pipe
            // length.
            if (limitList.Count < 1)
            {
                nextStat = currentPipe.Rohrlaenge;
                OZ = WeldeLin.Get().pipeOZTool.getOZ(ID, startDepth);
                AddSegment(OZ, 0, nextStat, desc);
                lastSectionOz = OZ;
                return;
            }

            double tmpDepth = 0;
            for (int i = 0; i < limitList.Count; i++)
            {
                //OZ bestimmen
                tmpDepth = currentPipe.GetPipeSignDepthAtStation(currentPipe.RohrAnfangStation + lastStat + ((limitList[i].stat - lastStat) / 2.0), topLine, baseLine);
                // Limit stations are relative to the pipe start, so the sample point adds
                // RohrAnfangStation. Example: a previous limit at 0 and the next at 12 sample the
                // depth at start station plus 6.
                OZ = WeldeLin.Get().pipeOZTool.getOZ(ID, tmpDepth);
                desc = "HaZ: " + System.Math.Round(startDepth, 2).ToString();

                //Menge zufügen
                nextStat = limitList[i].stat;
                // Segment bounds are converted with getStation3D before the quantity is added.
                AddSegment(OZ, currentPipe.getStation3D(lastStat), currentPipe.getStation3D(nextStat), desc);
                limitList[i].prevOZ = OZ;
                lastStat = nextStat;
                // The threshold just crossed becomes the start depth of the next segment.
                startDepth = limitList[i].BoundaryDepth;
            }

            nextStat = limitList.Last().stat;
            // The last segment takes its OZ from the average of the last crossed threshold and the
            // depth at the pipe end, not from a midpoint sample.
            tmpDepth = (startDepth + currentPipe.GetPipeSignDepthAtStation(currentPipe.RohrEndeStation, topLine, baseLine)) / 2.0;
            OZ = WeldeLin.Get().pipeOZTool.getOZ(ID, tmpDepth);
            desc = "HaZ: " + System.Math.Round(startDepth, 2).ToString();
            
            AddSegment(OZ, currentPipe.getStation3D(nextStat), currentPipe.Rohrlaenge, desc);

            lastSectionOz = OZ;

        }
        /// <summary>
        /// Adds a quantity only when IsQuantityTakeOff approves this OZ for the pipe's cost unit.
        /// The amount is computed as end minus start.
        /// </summary>
        void AddSegment(string OZ, double start, double end, string description)
        {
            if (WeldeLin.Get().IsQuantityTakeOff(OZ, QtoTypes.Rohr, currentPipe.KostentraegerID))
            {
                if (description == string.Empty) description = "HaZ";
                QuantityContainer q = new QuantityContainer(OZ, Einheiten.Einheit.m, WeldeLin.Get().GetShortTextByOZ(OZ, description), QtoTypes.Rohr, currentPipe.cLink, false);
                q.FromFormattableFunc<double, double>(FormulaCollection.Minus, ("end", end), ("start", start));
                currentPipe.RohrMenge.Add(q);
            }
           
        }

        /// <summary>
        /// Picks one of the pipe's four surface polylines by the global option; any other option
        /// value gives null.
        /// </summary>
        GeoObjectPolyline GetUpperLine()
        {
            switch (WeldeLin.Get().UpperPipeCalcLimit)
            {
                case UpperPipeCalcLimits.baseSurface: return currentPipe.pitTopSoilOld;
                case UpperPipeCalcLimits.baseSurfaceBase: return currentPipe.pitTopSoilCut;
                case UpperPipeCalcLimits.newSurface: return currentPipe.pitTopSoilNew;
                case UpperPipeCalcLimits.newSurfaceBase: return currentPipe.pitTopSoilFill;
                default: return null;
            }
        }
        /// <summary>
        /// For pitBase the pipe's own base polyline is returned unchanged, and only the other
        /// options work on a copy.
        /// </summary>
        GeoObjectPolyline GetLowerLine(double station, GarvotorHaltung currentPipe)
        {
            if (WeldeLin.Get().LowerPipeCalcLimit == LowerPipeCalcLimits.pitBase)
            {
                return this.currentPipe.basePolyLine;
            }

            GeoObjectPolyline lowerLine = this.currentPipe.basePolyLine.CreateCopy();
            // With manhole pits, the first and last segments are extended by half of each
            // manhole's pit length; this needs at least two points.
            if (WeldeLin.Get().isManholePit)
            {
                if (lowerLine.PL.Count > 1)
                {
                    double ws1 = currentPipe.Manhole1.SchachtGrubenLaenge / 2;
                    double ws2 = currentPipe.Manhole2.SchachtGrubenLaenge / 2;
                    GeometrieManager.GeoTool.Get().LineChangeLength(lowerLine.PL[0], lowerLine.PL[1], ws1, 0);
                    GeometrieManager.GeoTool.Get().LineChangeLength(lowerLine.PL[lowerLine.PL.Count - 2], lowerLine.PL.Last(), ws2, 0);
                }
            }


            double cuttDepth = 0;              
                  
            // pipeTop raises the line by the outer height plus the bedding, flowBottom by the
            // bottom wall value divided by 1000 plus the bedding, and pipeBase by the bedding
            // alone; any other option leaves it unchanged.
            switch (WeldeLin.Get().LowerPipeCalcLimit)
            {
                case LowerPipeCalcLimits.pipeTop:
                    cuttDepth = this.currentPipe.AussenHoeheInM + this.currentPipe.AuflagerStaerke(station);
                    break;
                case LowerPipeCalcLimits.flowBottom:
                    cuttDepth = this.currentPipe.WandstaerkeSohle / 1000 + this.currentPipe.AuflagerStaerke(station);
                    break;
                case LowerPipeCalcLimits.pipeBase:
                    cuttDepth = this.currentPipe.AuflagerStaerke(station);
                    break;
            }

            foreach (var item in lowerLine.PL)
            {
                item.Y = item.Y + cuttDepth;
            }

            return lowerLine;
        }

        /// <summary>
        /// Shifts each top polyline segment down by signDepth and intersects it with every base
        /// segment. A crossing strictly after the start station and before the end station becomes
        /// a limit at a station relative to the pipe start.
        /// </summary>
        List<StationLimit> FindPipeSectionsLimit(double pipeStartStat, double pipeStartEnd, double signDepth, GeoObjectPolyline topPolyLine, GeoObjectPolyline basePolyLine)
        {
            Dictionary<int, StationLimit> limitDic = new Dictionary<int, StationLimit>();

            GeoLine tmpLine;
            GeoLine cutLine = new GeoLine();
            GeoToolIntersection intersection = new GeoToolIntersection();
            GeoToolIntersectionPoint currentMeetPoint = new GeoToolIntersectionPoint();

            for (int j = 1; j < topPolyLine.PL.Count; j++)
            {
                cutLine.SP = topPolyLine.PL[j - 1].createCopy();
                cutLine.EP = topPolyLine.PL[j].createCopy();

                cutLine.SP.Y = cutLine.SP.Y - signDepth;
                cutLine.EP.Y = cutLine.EP.Y - signDepth;

                for (int k = 0; k < basePolyLine.PL.Count - 1; k++)
                {
                    tmpLine = new GeoLine(basePolyLine.PL[k], basePolyLine.PL[k + 1]);

                    intersection.SetData(tmpLine, cutLine);
                    if (intersection.Perform())
                    {
                        for (int m = 0; m < intersection.GetCutCount(); m++)
                        {
                            currentMeetPoint = intersection.GetCutPoint(m);

                            if (currentMeetPoint.X > pipeStartStat)
                            {
                                // This break leaves only the loop over cut points of the current
                                // intersection; the remaining segment pairs are still tested.
                                if (currentMeetPoint.X >= pipeStartEnd)
                                {
                                    break;
                                }

                                //Add limit

                                StationLimit currentPLimit = new StationLimit();
                                // Example: a crossing at X 105.12345 with a start at 100 gives
                                // station 5.123.
                                currentPLimit.stat = System.Math.Round(currentMeetPoint.X - pipeStartStat, 3);

                                currentPLimit.BoundaryDepth = signDepth;
                                currentPLimit.IsInCreasingDepth = IsIncreasing(tmpLine, cutLine);

                                // The rounded station in thousandths, such as 5123, is the key, so
                                // crossings at the same rounded station found on neighbouring
                                // segments are kept only once.
                                int posKey = (int)(currentPLimit.stat * 1000);

                                if (!limitDic.ContainsKey(posKey))
                                {
                                    limitDic.Add(posKey, currentPLimit);
                                }
                            }

                        }
                    }

                }
            }
            return limitDic.Values.ToList();
        }

        /// <summary>
        /// Returns false when the cut line's start lies on the left of the extended base segment,
        /// and true otherwise. The extension of 100 at both ends changes the passed segment in
        /// place.
        /// </summary>
        bool IsIncreasing(GeoLine baseLine, GeoLine cutLine)
        {
            //note: Die Bsssline muss nach unten kurz verlängert werden, um schleifende Übertritte zu verhindern!!

            baseLine.ChangeLength(100, 100);
            if (GeometrieManager.GeoTool.Get().GetIsLeftSide(baseLine.SP, baseLine.EP, cutLine.SP))
            {
                //Left
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// One threshold crossing along a pipe: its station relative to the pipe start, the threshold
    /// depth crossed, and the OZ of the segment that ends there.
    /// </summary>
    public class StationLimit : IComparable<StationLimit>
    {
        public double stat;
        public double BoundaryDepth;
        public bool IsInCreasingDepth = true;//Einlaufend
        public string prevOZ = "";

        public StationLimit()
        {
        }

        /// <summary>
        /// Orders limits only by station; equal stations compare as 0, whatever their depth.
        /// </summary>
        public int CompareTo(StationLimit other)
        {
            int rt = 0;

            if (this.stat < other.stat) rt = -1;
            else if (this.stat > other.stat) rt = 1;
            
            return rt;

        }
    }

}
