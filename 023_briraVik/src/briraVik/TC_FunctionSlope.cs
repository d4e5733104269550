/*
 * Builds embankment slope surfaces from a source horizon or a line out to a target terrain
 * horizon, cuts them against that terrain and registers the results in the project. For a source
 * horizon, its single outer hull is compared with the terrain to decide whether a cut slope, a
 * fill slope or both are needed. Each slope is offset at its ratio through LineOffsetTriangulator
 * and merged with the source in GetHorizonWithEmbankment, then intersected with the terrain in
 * CreateCutFill. For a line, CreateEmbankmentsOnLine builds the slopes directly, without a source
 * surface. Numbers for new horizons come from GetNextKZ, whose lastKZ counter lives on the shared
 * singleton and is reset from slopeParam.KZ by the entry points.
 */
using valtenia.VectorGeometry;
using static GeometrieManager.GeoTool;
using ixderen;
using ixderen.LineDataFunctions;
using drareTra;
using zendaZa;
using torvaRel;
using talneRa;
using solsaBex;
using bridaVik;
using bridaVik.DataStructures;
using solvino.zalroRia;
using ralvelin;
using caltaBex;
using fennoNor;
using fennoNor.garvotor_common;
using solbeNia;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static solvino.zalroRia.LineOffsetTriangulator;
using Point = valtenia.VectorGeometry.Point;

namespace briraVik
{
    /// <summary>
    /// Singleton dieser Klasse, zum vereinfachten Handling im GARVOTOR 
    /// </summary>
    public sealed class TC_FunctionSlope : isl_interface_dgmFunctionSlopeNew
    {
        /// <summary>
        /// Last number handed out by GetNextKZ. CreateEmbankmentsOnLine and
        /// GetHorizonWithEmbankment set it to slopeParam.KZ - 1, so the first GetNextKZ after them
        /// yields slopeParam.KZ. A value of 0 makes GetNextKZ fetch a fresh number from the DGM
        /// module instead.
        /// </summary>
        private int lastKZ = 0;

        /// <summary>
        /// Private by default, so the only instance is the one created by Instance.
        /// </summary>
        TC_FunctionSlope()
        {

        }
        /// <summary>
        /// Created lazily by Instance on first access and never reset here; lastKZ lives on it, so
        /// every caller shares that counter.
        /// </summary>
        private static TC_FunctionSlope instance = null;
        /// <summary>
        /// Lock object guarding the null check and creation in Instance, so two threads reaching
        /// the getter together cannot build two instances.
        /// </summary>
        private static readonly object padlock = new object();

        /// <summary>
        /// ÜBERFÜHRT DIE INSTANZ DER FUNKTION KLASSE
        /// </summary>
        public static TC_FunctionSlope Instance
        {
            get
            {
                // Every read takes the lock, not just the first, so the check and the assignment
                // run as one step.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new TC_FunctionSlope();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Entry for a source horizon. GetBorder yields its outer hull, and TestLineHorizonRelation
        /// decides whether a cut slope (border below the terrain) and/or a fill slope (border above
        /// it) is needed. GetHorizonWithEmbankment builds each uncut slope merged with the source,
        /// and CreateCutFill intersects it with the terrain and fills hpc. isOK turns false only
        /// when a slope cannot be built; null is then returned at once, without the final refresh.
        /// </summary>
        public dgmHorizon CreateHorionsWithEmbankment(dgmHorizon sourceHorion, dgmHorizon targetHorizon, PC_SlopeParameter slopeParam, out HorizonPairContainer hpc, out bool isOK)
        {
            isOK = true;
            hpc = new HorizonPairContainer();
            bool calculateCut = false;
            bool calculateFill = false;

            // The single outer hull of the source; this same line is offset for both the cut and
            // the fill slope.
            CommonDataNamedLine innerBorder = GetBorder(sourceHorion);

            // 1. Testen, welche angesetzt werden müssen
            TestLineHorizonRelation(innerBorder, targetHorizon, out calculateCut, out calculateFill);

            dgmHorizon cutResult = null;
            dgmHorizon fillResult = null;

            dgmHorizon unCutHorizonUp = null;
            dgmHorizon unCutHorizonDown = null;

            dgmHorizon resultHor = null;

            try
            {
                // Cut uses slopeDegreeUp with isUp true, fill uses slopeDegreeDown with isUp
                // false. A failure in either ends the whole call with isOK false and nothing
                // stored in hpc.
                if (calculateCut)
                {
                    if (!GetHorizonWithEmbankment(sourceHorion, innerBorder, targetHorizon, slopeParam.slopeDegreeUp, slopeParam, true, out unCutHorizonUp))
                    {
                        isOK = false;
                        return null;
                    }
                }
                if (calculateFill)
                {
                    if (!GetHorizonWithEmbankment(sourceHorion, innerBorder, targetHorizon, slopeParam.slopeDegreeDown, slopeParam, false, out unCutHorizonDown))
                    {
                        isOK = false;
                        return null;
                    }
                }
                // Each uncut surface is cut against the terrain. For the cut case CreateCutFill
                // returns the Topf part, for fill the Deckel part, and hp carries both parts.
                if (unCutHorizonUp != null)
                {
                    HorizonPair hp;
                    cutResult = CreateCutFill(unCutHorizonUp, targetHorizon, slopeParam, true, out hp);
                    hpc.cut = hp;
                }
                if (unCutHorizonDown != null)
                {
                    HorizonPair hp;
                    // CreateCutFill raises slopeParam.KZ by 10 here, on the caller's parameter
                    // object.
                    fillResult = CreateCutFill(unCutHorizonDown, targetHorizon, slopeParam, false, out hp);
                    hpc.fill = hp;
                }
            }
            catch (Exception ex)
            {
                // Any exception while building or cutting is only shown to the user. Results
                // produced before it are still used below, and isOK stays true.
                garvotorMessageBox.ShowMessage(ex.Message, "Ex.Message");
            }
            // Only when both a cut and a fill result exist are they merged into one horizon named
            // after slopeParam.name; MergeHorizons also consumes one number from GetNextKZ.
            if (cutResult != null && fillResult != null)
            {
                resultHor = MergeHorizons(cutResult, fillResult);
                resultHor.IF_SetGroupName(slopeParam.name);
                resultHor.IF_SetPropertyName("ges. Böschung: " + slopeParam.name);
                resultHor.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Schattiert;
            }
            if (resultHor != null)
            {                
                // Only the merged horizon is added here, as returned by
                // IF_CreateCopyWithoutPoints. Single cut or fill parts were already added by
                // CreateCutFill when addToProject is set.
                if (slopeParam.addToProject)
                {
                    InterfaceModuleDGM._Instance.IF_AddHorizonNode(resultHor.IF_CreateCopyWithoutPoints(true));
                }
            }

            // The refresh runs on every path that reaches this point, including after a caught
            // exception.
            InterfaceModuleDGM._Instance.IF_PerformCompleteRefresh();

            // Order of preference: merged result, then the single cut or fill result, else null.
            if (resultHor != null)
                return resultHor;

            if (cutResult != null && fillResult == null)
                return cutResult;
            if (cutResult == null && fillResult != null)
                return fillResult;
            return null;
        }

        /// <summary>
        /// Maps GetRelation onto the two flags. A line entirely above the terrain needs only fill,
        /// one entirely below needs only cut, and any mixed or touching case needs both. Example:
        /// differences of 0.5 and 2.0 give over, so only calculateFill is set.
        /// </summary>
        private void TestLineHorizonRelation(CommonDataNamedLine sourceLine, dgmHorizon targetHorizonExt, out bool calculateCut, out bool calculateFill)
        {
            LineHorizonRelation lineHorRelation = GetRelation(sourceLine, targetHorizonExt);
            calculateCut = false;
            calculateFill = false;
            if (lineHorRelation == LineHorizonRelation.both)
            {
                calculateCut = true;
                calculateFill = true;
                return;
            }
            if (lineHorRelation == LineHorizonRelation.over)
            {
                calculateFill = true;
            }
            if (lineHorRelation == LineHorizonRelation.under)
            {
                calculateCut = true;
            }
        }

        /// <summary>
        /// Builds slopes along a line rather than around a surface. In automatic mode it tests the
        /// line against the terrain, builds each needed slope, cuts it via CreateCutHorizons (which
        /// adds non-empty results to the project) and returns null. In down mode only the cut slope
        /// (slopeDegreeUp, isUp true) is built; in any other mode only the fill slope. In both of
        /// these modes the uncut slope is returned without a cut against the terrain.
        /// </summary>
        public dgmHorizon CreateEmbankmentsOnLine(CommonDataNamedLine sourceLineExt, dgmHorizon targetHorizonExt, PC_SlopeParameter slopeParam)
        {
            // Resets the shared counter so the first GetNextKZ returns slopeParam.KZ. For example,
            // KZ 20 sets lastKZ to 19, and the following calls yield 20, 21 and so on. With KZ 1
            // the counter becomes 0, and GetNextKZ asks the DGM module instead.
            lastKZ = slopeParam.KZ - 1;
            // All later steps, including the relation test and CreateSingleEmbankmentOnLine, use
            // the line returned by CreateCopyWithoutArcs, not sourceLineExt itself.
            CommonDataNamedLine sourceLine = sourceLineExt.CreateCopyWithoutArcs(5, false);

            bool calculateCut = false;
            bool calculateFill = false;

            if (slopeParam.resultType == SlopeResultTypes.automatic)
            {
                TestLineHorizonRelation(sourceLine, targetHorizonExt, out calculateCut, out calculateFill);
            }
            else if (slopeParam.resultType == SlopeResultTypes.down)
            {
                calculateCut = true;                
            }
            else
            {
                calculateFill = true;               
            }


            dgmHorizon cutResult = null;
            dgmHorizon fillResult = null;

            dgmHorizon unCutHorizonUp = null;

            if (calculateCut)
            {
                // The raw slope is rebuilt into a fresh horizon. AddRepairedHorizonToProject adds
                // it to the project only when addUnCutHorizons is set, and returns null if the
                // slope has no triangles.
                cutResult = CreateSingleEmbankmentOnLine(sourceLine, targetHorizonExt, slopeParam, true);
                unCutHorizonUp = AddRepairedHorizonToProject(cutResult, "1", Color.Brown, slopeParam);


                if (slopeParam.resultType == SlopeResultTypes.automatic)
                {
                    // In automatic mode the rebuilt slope is cut against the terrain. A null input
                    // to CreateCutHorizons returns null without a message.
                    dgmHorizon abtrag = CreateCutHorizons(unCutHorizonUp, targetHorizonExt, slopeParam.name, slopeParam.KZ, true);

                }
            }
            if (calculateFill)
            {
                fillResult = CreateSingleEmbankmentOnLine(sourceLine, targetHorizonExt, slopeParam, false);
                // The fill branch reuses unCutHorizonUp for its own rebuilt slope and passes KZ +
                // 10 on to CreateCutHorizons.
                unCutHorizonUp = AddRepairedHorizonToProject(fillResult, "4", Color.LimeGreen, slopeParam);

                if (slopeParam.resultType == SlopeResultTypes.automatic)
                {
                    dgmHorizon abtrag = CreateCutHorizons(unCutHorizonUp, targetHorizonExt, slopeParam.name, slopeParam.KZ + 10, false);
                }
            }

            // Automatic mode ends here with null; its results are reachable only through the
            // project tree.
            if (slopeParam.resultType == SlopeResultTypes.automatic)
            {
                InterfaceModuleDGM._Instance.IF_PerformCompleteRefresh();
                return null;
            }
            if (slopeParam.resultType == SlopeResultTypes.down)
            {
                // In down mode the raw cut slope goes through AddRepairedHorizonToProject a second
                // time, with its own name prefix and magenta colour. That copy is returned, or
                // null if the slope is empty.
                return AddRepairedHorizonToProject(cutResult, "Böschung: ", Color.Magenta, slopeParam);
            }

            // Any mode other than automatic or down returns a repaired copy of the fill slope in
            // the same way.
            return AddRepairedHorizonToProject(fillResult, "B4", Color.Magenta, slopeParam);

        }

        /// <summary>
        /// Copies the triangles of resultHorizon into a new shaded horizon, wrapping each vertex in
        /// a new constrainedTriangulationVertex and putting every triangle in the standard solid
        /// group. The name is praeFix + ": " + slopeParam.name, e.g. "1: Damm" for prefix "1" and
        /// name "Damm". The copy is returned whether or not addUnCutHorizons adds it to the
        /// project; a null or triangle-free input gives null.
        /// </summary>
        private dgmHorizon AddRepairedHorizonToProject(dgmHorizon resultHorizon, string praeFix, Color triCol, PC_SlopeParameter slopeParam)
        {
            if (resultHorizon != null)
            {
                if (resultHorizon.InternalTriangulation.GetTriangleCount()>0)                        
                {
                    dgmHorizon repHor = new dgmHorizon();
                    repHor.IF_SetGroupName(slopeParam.name);

                    repHor.IF_SetPropertyName(praeFix + ": " + slopeParam.name);
                    repHor.IF_SetPropertyTriangleColor(triCol);
                    repHor.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Schattiert;

                    Triangle lastTri;
                    TriangleGroup tg = repHor.InternalTriangulation.GetStandardSolidgroup();
                    foreach (Triangle t in resultHorizon.InternalTriangulation.GetTriangleList())
                    {
                        lastTri = new Triangle(new constrainedTriangulationVertex(t.Vertex1), new constrainedTriangulationVertex(t.Vertex2), new constrainedTriangulationVertex(t.Vertex3));
                        repHor.InternalTriangulation.AddTriangle(tg, lastTri);
                    }                                        

                    if (slopeParam.addUnCutHorizons)
                    {
                        InterfaceModuleDGM._Instance.IF_AddHorizonNode(repHor);
                    }
                    return repHor;
                }
            }
            return null;            
        }

        /// <summary>
        /// Builds a slope along sourceLine at the ratio for the chosen direction. GetOuterPoly
        /// estimates the horizontal reach, GetAbsolutSlopeElevation turns it into the absolute
        /// height the slope runs to, and CreateSlopeAtLine triangulates toward the side from
        /// slopeParam.sideDef. Unlike the two overloads below, it uses the line as passed, without
        /// removing arcs.
        /// </summary>
        public dgmHorizon CreateSingleEmbankmentOnLine(CommonDataNamedLine sourceLine, dgmHorizon targetHorizon, PC_SlopeParameter slopeParam, bool isUp)
        {
            double slopeFactor = 0;

            List<CommonDataNamedLine> innerBorderList = new List<CommonDataNamedLine>();

            if (isUp)
            {
                slopeFactor = slopeParam.slopeDegreeUp;
                
            }
            else
            {
                slopeFactor = slopeParam.slopeDegreeDown;
            }

            double parallelDist;
            // SideUndefined is passed for the parallel line whatever slopeParam.sideDef says.
            // parallelDist is the reach estimated from the largest height gap times the slope
            // ratio, widened for higher terrain.
            bool getOuterOK = GetOuterPoly(sourceLine, targetHorizon, slopeFactor, isUp, SideDef.SideUndefined, out parallelDist);
            double outerAbsolutElevation = GetAbsolutSlopeElevation(sourceLine, slopeFactor, parallelDist, isUp);

            // Only SideRight maps to Right; every other sideDef value offsets to the Left.
            HorizontalOffsetDirection res = HorizontalOffsetDirection.Left;
            if (slopeParam.sideDef == SideDef.SideRight)
            {
                res = HorizontalOffsetDirection.Right;
            }

            List<Triangle> resultTriList = CreateSlopeAtLine(sourceLine, outerAbsolutElevation, slopeFactor, res, slopeParam);




            dgmHorizon result = new dgmHorizon();
            // Triangles are inserted one by one. One that fails shows a message and is skipped, so
            // the horizon may hold fewer triangles than resultTriList.
            foreach (Triangle t in resultTriList)
            {
                try
                {
                    result.InternalTriangulation.AddTriangleByPointsFast(t.Vertex1, t.Vertex2, t.Vertex3);                    
                }
                catch (Exception ex)
                {
                    DialogResult dialRes = garvotorMessageBox.ShowMessage("Vertex konnte nicht eingefügt werden: " + ex.Message, "");
                }
            }
            // Calculation data is built once, after all insertions.
            result.IF_REALLYSetCalculationData();

            return result;
        }

        /// <summary>
        /// Variant with a fixed target height: absolutZ is used directly instead of being derived
        /// from the terrain, so no target horizon is involved. It strips arcs, triangulates with
        /// the ratio for isUp, and returns true with resultHor only when at least one triangle came
        /// back; otherwise resultHor stays null and the result is false.
        /// </summary>
        public bool CreateSingleEmbankmentOnLine(CommonDataNamedLine sourceLineExt, PC_SlopeParameter slopeParam, double absolutZ, bool isUp, out dgmHorizon resultHor)
        {
            double slopeFactor = 0;
            resultHor = null;
            CommonDataNamedLine sourceLine = sourceLineExt.CreateCopyWithoutArcs(5, false);

            List<CommonDataNamedLine> innerBorderList = new List<CommonDataNamedLine>();

            if (isUp)
            {
                slopeFactor = slopeParam.slopeDegreeUp;

            }
            else
            {
                slopeFactor = slopeParam.slopeDegreeDown;
            }
            
            HorizontalOffsetDirection res = HorizontalOffsetDirection.Left;
            if (slopeParam.sideDef == SideDef.SideRight)
            {
                res = HorizontalOffsetDirection.Right;
            }

            List<Triangle> resultTriList = CreateSlopeAtLine(sourceLine, absolutZ, slopeFactor, res, slopeParam);

            // An empty list (fewer than two points, or an exception inside the triangulator) gives
            // false.
            if (resultTriList.Any())
            {
                resultHor = new dgmHorizon();
                foreach (Triangle t in resultTriList)
                {
                    try
                    {
                        resultHor.InternalTriangulation.AddTriangleByPointsFast(t.Vertex1, t.Vertex2, t.Vertex3);
                    }
                    catch (Exception ex)
                    {
                        DialogResult dialRes = garvotorMessageBox.ShowMessage("Vertex konnte nicht eingefügt werden: " + ex.Message, "");
                    }
                }
                resultHor.IF_REALLYSetCalculationData();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same as the overload above, but the slope angle comes from angleProvider rather than a
        /// fixed ratio, so slopeDegreeUp, slopeDegreeDown and isUp play no part in the
        /// triangulation. This path needs at least three points in the line, one more than the
        /// fixed-ratio path.
        /// </summary>
        public bool CreateSingleEmbankmentOnLine(CommonDataNamedLine sourceLineExt, PC_SlopeParameter slopeParam, LineOffsetTriangulator.IAngleProvider angleProvider, double absolutZ, bool isUp, out dgmHorizon resultHor)
        {            
            resultHor = null;
            CommonDataNamedLine sourceLine = sourceLineExt.CreateCopyWithoutArcs(5, false);

            List<CommonDataNamedLine> innerBorderList = new List<CommonDataNamedLine>();

            HorizontalOffsetDirection res = HorizontalOffsetDirection.Left;
            if (slopeParam.sideDef == SideDef.SideRight)
            {
                res = HorizontalOffsetDirection.Right;
            }

            List<Triangle> resultTriList = CreateSlopeAtLine(sourceLine, absolutZ, angleProvider, res, slopeParam);


            if (resultTriList.Any())
            {
                resultHor = new dgmHorizon();
                foreach (Triangle t in resultTriList)
                {
                    try
                    {
                        resultHor.InternalTriangulation.AddTriangleByPointsFast(t.Vertex1, t.Vertex2, t.Vertex3);
                    }
                    catch (Exception ex)
                    {
                        DialogResult dialRes = garvotorMessageBox.ShowMessage("Vertex konnte nicht eingefügt werden: " + ex.Message, "");
                    }
                }
                resultHor.IF_REALLYSetCalculationData();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Cuts an uncut slope horizon against the terrain and keeps one part: the Abtrag Topf for
        /// a cut, the Auftrag Deckel for a fill. Calculation data and hulls are refreshed on
        /// hoizonToCut first. An empty input or terrain stops with a message and null. A non-empty
        /// result is named, coloured, numbered through GetNextKZ and added to the project via
        /// IF_CreateCopyWithoutPoints. An empty result only shows a message and is still returned.
        /// </summary>
        private dgmHorizon CreateCutHorizons(dgmHorizon hoizonToCut, dgmHorizon targetHorizon, string name, int KZ, bool isCut)
        {
            if (hoizonToCut == null)
                return null;

            hoizonToCut.IF_REALLYSetCalculationData();
            int outer = hoizonToCut.PerformCalculateHullsAndBorderlines(false);
            
            if (hoizonToCut.InternalTriangulation.GetTriangleCount() < 1)
            {
                garvotorMessageBox.ShowMessage("zu berechnendes Horizon ist leer - interner Fehler", "Fehler");
                return null;
            }
            if (targetHorizon.InternalTriangulation.GetTriangleCount() < 1)
            {
                garvotorMessageBox.ShowMessage("Zielhorizont ist leer", "Fehler");
                return null;
            }
            
            string addName = "";
            Color pastCol = Color.SandyBrown;

            isl_interface_TriangulationCutInterface resultCutTri;
            resultCutTri = InterfaceTriangulationCutInterface._Instance.CreateNewInstance();
            // The terrain goes in as the first horizon and the slope as the second. The standard
            // solution runs before the separation that yields the parts read below.
            resultCutTri.SetData(targetHorizon, hoizonToCut, true);
            resultCutTri.PerformStandardSolution();
            resultCutTri.PerformStandardSolutionSeparation();


            dgmHorizon result = null;
            if (isCut)
            {
                result = (dgmHorizon)resultCutTri.GetSeparateHorizonAbtragTopf();
                addName = "1";
            }
            else
            {
                result = (dgmHorizon)resultCutTri.GetSeparateHorizonAuftragDeckel();
                addName = "4";
                pastCol = Color.LimeGreen;
                KZ = KZ + 10;
            }            

            // Name, colour and number are set only on a non-empty result, which is also the only
            // case that reaches the project.
            if (result.InternalTriangulation.GetTriangleCount() > 0)
            {
                result.IF_SetPropertyName(addName + " Erdmodell: " + name);
                result.IF_SetPropertyTriangleColor(pastCol);
                result.IF_SetPropertyHerkunft("Böschung");
                result.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Schattiert;
                result.IF_SetGroupName(name);
                result.IF_SetPropertyKennziffer(GetNextKZ().ToString());
                InterfaceModuleDGM._Instance.IF_AddHorizonNode(result.IF_CreateCopyWithoutPoints(true));
            }
            else
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Truncate lieferte kein Ergebnis", "Böschung");
            }
            
            return result;
        }

        /// <summary>
        /// ERMITTELT DIE KZ
        /// </summary>
        private int GetNextKZ()
        {
            // Hands out consecutive numbers. The first call while lastKZ is 0 fetches one from the
            // DGM module; later calls add 1. Example: with lastKZ 19 the next three calls return
            // 20, 21 and 22.
            if (lastKZ == 0)
            {
                lastKZ = InterfaceModuleDGM._Instance.IF_GetNextKZ();
            }
            else
            {
                lastKZ++;
            }
            return lastKZ;
        }

        /// <summary>
        /// Intersects an uncut slope horizon with the terrain and returns the part the caller uses:
        /// the Topf for a cut, the Deckel for a fill. horPair receives both parts (top = Deckel,
        /// bottom = Topf) only when the Topf part has triangles; otherwise it stays as constructed.
        /// With createVolume set, the two parts are also joined into a volume body that the user
        /// confirms and names before it is stored.
        /// </summary>
        private dgmHorizon CreateCutFill(dgmHorizon cutFillHor, dgmHorizon targetHorizon, PC_SlopeParameter param, bool isCut, out HorizonPair horPair)
        {
            horPair = new HorizonPair();

            string addName = "";
            Color pastCol = Color.SandyBrown;

            isl_interface_TriangulationCutInterface resultCutTri;
            resultCutTri = InterfaceTriangulationCutInterface._Instance.CreateNewInstance();            
            resultCutTri.SetData(targetHorizon, cutFillHor, true);
            bool performCut_Standard = resultCutTri.PerformStandardSolution();
            bool performSeparation = resultCutTri.PerformStandardSolutionSeparation();


            dgmHorizon result = null;
            dgmHorizon resultDeckel = null;
            // Cut takes the Abtrag pair and fill the Auftrag pair, each as a Topf and a Deckel
            // horizon.
            if (isCut)
            {
                result = (dgmHorizon)resultCutTri.GetSeparateHorizonAbtragTopf();
                resultDeckel = (dgmHorizon)resultCutTri.GetSeparateHorizonAbtragDeckel();
                addName = "1";
            }
            else
            {
                result = (dgmHorizon)resultCutTri.GetSeparateHorizonAuftragTopf();
                resultDeckel = (dgmHorizon)resultCutTri.GetSeparateHorizonAuftragDeckel();
                addName = "4";
                pastCol = Color.LimeGreen;
                // Fill raises param.KZ by 10 on the caller's object, and the change persists after
                // the call. The numbers set below come from GetNextKZ, not from param.KZ.
                param.KZ = param.KZ + 10;
            }

            // Nothing below, horPair included, is set when the Topf part is empty.
            if (result.InternalTriangulation.GetTriangleCount() > 0)
            {
                result.IF_SetPropertyName(addName + " Erdmodell: " + param.name);
                result.IF_SetPropertyTriangleColor(pastCol);
                result.IF_SetPropertyHerkunft("Böschung");
                result.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Schattiert;

                resultDeckel.IF_SetPropertyName(addName + " Erdmodell Deckel: " + param.name);
                resultDeckel.IF_SetPropertyTriangleColor(pastCol);
                resultDeckel.IF_SetPropertyHerkunft("Böschung");
                resultDeckel.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Schattiert;

                result.IF_SetGroupName(param.name);
                resultDeckel.IF_SetGroupName(param.name);
                // The Deckel is numbered first, so with lastKZ 19 it gets 20 and the Topf gets 21.
                resultDeckel.IF_SetPropertyKennziffer(GetNextKZ().ToString());
                result.IF_SetPropertyKennziffer(GetNextKZ().ToString());



                horPair.top = resultDeckel;
                horPair.bottom = result;

                // The project receives what IF_CreateCopyWithoutPoints returns for each part, not
                // the horizons handed back from here.
                if (param.addToProject)
                {
                    InterfaceModuleDGM._Instance.IF_AddHorizonNode(resultDeckel.IF_CreateCopyWithoutPoints(true));
                    InterfaceModuleDGM._Instance.IF_AddHorizonNode(result.IF_CreateCopyWithoutPoints(true));                                        
                }

                if (param.createVolume)
                {
                    VolumeObject3D newVol = new VolumeObject3D();
                    newVol._Name = "Böschung " + addName;
                    IEnumerable<Triangle> resTri;


                    // Only triangles passing CheckIsValid are taken, and each is deep-cloned with
                    // its normal set to face downward. The query is deferred, so the cloning
                    // happens when ApplyData enumerates it.
                    resTri = ((zalroRia.TriangulationContainer)result.IF_GetTriangulationContainer()).GetCompleteTriangleList().Where(t => t.CheckIsValid()).Select(t =>
                    {                        
                        Triangle res = t.DeepCloneGARVOTOR(true);
                        res.SetNormalVectorDownside();
                        return res;
                    });
                    

                    newVol._Container.ApplyData(resTri);

                    // Sicherheitshalber alle anderen drannhängen, falls undicht

                    newVol._Container.ApplyData(resultDeckel.InternalTriangulation.GetUsedTriangleList().ToList());
                    // Points of the combined triangle sets lying within 0.002 of each other are
                    // merged before the volume is computed, so near-coincident points from the two
                    // parts count as one.
                    newVol._Container.UnifyPointsByTolerance(0.002);
                    double newVolume = newVol.CalculateAndSetVolume(true);
                    
                    bool tryToAdd = true;

                    // If the volume test fails, the user is asked whether to add the body anyway;
                    // only an explicit No drops it.
                    if (!clsTestTriangulation.TestVolumeWithUserPrompt(newVol))
                    {
                        if (garvotorMessageBox.ShowMessage("Volumenkörper: " + newVol._Name + " wird nicht korrekt berechnet. Dennoch einfügen?"+Environment.NewLine+"Nur für daten die Richtig sind", null) == DialogResult.No)
                            tryToAdd = false;
                    }

                    if (tryToAdd)
                    {
                        ObreDex.GARVOTORMaterial newMat;
                        garvotor_ComponentType newCompType;
                        // Frage wegen dem DGM-Namen vom Nutzer beantworten lassen
                        if (dgmModuleUI._Instance.CallSetNameAndColor(ref newVol._Name, out newMat, out newCompType))
                        {
                            // Material and component type are applied, and the body is stored,
                            // only if the name and colour dialog returns true. Otherwise the
                            // volume is dropped without a further message.
                            newVol._Material = newMat;
                            newVol.ComponentType = newCompType;
                            VolumeObjectStorage.Default.AddVolumeObject(newVol, true);
                        }
                    }                    
                }
            }

            // Cut returns the Topf part and fill the Deckel part, matching horPair.bottom and
            // horPair.top.
            if (isCut)
                return result;

            return resultDeckel;
        }

        /// <summary>
        /// Estimates the horizontal reach of the slope: the largest vertical gap between a border
        /// vertex and the terrain at that point, times the slope ratio. Example: gaps of 2.0 and
        /// 3.5 with slopeFactor 1.5 give 5.25. Vertices outside the terrain are skipped. If none
        /// hits it, maxDelta stays at double.MinValue, and for a non-zero ratio the result is
        /// enormous or infinite.
        /// </summary>
        private double GetSupposedDistance(CommonDataNamedLine borderLine, dgmHorizon targetHorizon, double slopeFactor)
        {
            double delta = 0;
            double maxDelta = double.MinValue;


            foreach (CommonDataLineVertex v in borderLine.VertexList)
            {
                double soilElevation;
                if (targetHorizon.IF_GetZCoordOnPoint(v, out soilElevation))
                {
                    delta = Math.Abs(v.Z - soilElevation);
                    if (delta > maxDelta)
                        maxDelta = delta;
                }
            }
            return Math.Abs(maxDelta * slopeFactor);
        }

        /// <summary>
        /// Ermittelt das äußere Polygon einer Kotangenten-Neigung
        /// </summary>
        private bool GetOuterPoly(CommonDataNamedLine borderLine, dgmHorizon targetHorizon, double slopeFactor, bool isUp, SideDef sideDef, out double outerDist)
        {
            // Builds a parallel line at the estimated reach, drops its vertices onto the terrain
            // and then widens the reach where the terrain rises above the slope's end height. A
            // reach of 1 or less uses one parallel line without soil heights. Otherwise the loop
            // builds the line, shows it as a temporary polyline, and stops after 100 passes with
            // an error message. False means no parallel line could be made, or no vertex of it lay
            // on the terrain.
            CommonDataNamedLine newOuterLine = null;
            outerDist = GetSupposedDistance(borderLine, targetHorizon, slopeFactor);

            double maxDiff = 0;
            int parCount = 0;
            bool noSoilLineBroken = false;

            if (outerDist <= 1)
            {
                newOuterLine = baseModuleLineEdit._Instance.GetParallelLine3D(borderLine, sideDef, outerDist, true, true);
            }
            else
            {
                while (Math.Abs(maxDiff - outerDist) > 1)
                {
                    noSoilLineBroken = false;
                    newOuterLine = baseModuleLineEdit._Instance.GetParallelLine3D(borderLine, sideDef, outerDist, true, true);
                    if (newOuterLine == null)
                        return false;

                    baseModuleInterface._Instance.GC.TGL.AddPolyline2D(newOuterLine.CreatePolyline2D(), 0.5);
                    baseModuleInterface._Instance.GC.RedrawTemp();

                    if (!SetSoilElevation(newOuterLine, targetHorizon, isUp))
                    {
                        noSoilLineBroken = true;
                    }

                    // maxDiff takes the current reach, so the loop condition compares it with the
                    // same outerDist on the next test.
                    maxDiff = outerDist;
                    parCount++;

                    if (parCount > 100)
                    {
                        garvotorMessageBox.ShowMessage("error 89676 in modulesTiefbau", "");
                        break;
                    }
                }
            }
            if (noSoilLineBroken)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Die Berechnung des Erdmodells wurde abgebrochen"
                    + Environment.NewLine +
                    "Bitte nutzen Sie die Funktion zum limitieren bzw. wählen sie die tiefere/erhöhte linie erneut aus um ein gültiger Ergebnis zu erhalten."
                    , "Überschreitung der Schleifenzahl");
                return false;
            }

            // Extra height is measured with the line raised by outerDist / slopeFactor, the
            // slope's rise over its reach. Example: outerDist 6 and slopeFactor 1.5 give a rise of
            // 4. Terrain 1.5 above that raised line adds 1.5 × 1.5 = 2.25, so outerDist becomes
            // 8.25.
            double extraOutElevation =  TestExtraElevation(newOuterLine, targetHorizon, outerDist / slopeFactor, isUp);
            outerDist = outerDist + Math.Abs(extraOutElevation) * Math.Abs(slopeFactor);
            
            newOuterLine = baseModuleLineEdit._Instance.GetParallelLine3D(borderLine, sideDef, outerDist, true, true);
            return true;
        }


        /// <summary>
        /// Samples the line against the terrain. GetLineOnHorizon yields the line's vertices at
        /// terrain height. For each line segment, every terrain sample whose station falls inside
        /// it is compared with the line height at that station. diff is line minus terrain: all
        /// positive means over, all negative means under, and anything else (a zero, mixed signs or
        /// no samples) means both.
        /// </summary>
        private LineHorizonRelation GetRelation(CommonDataNamedLine lineToTest, dgmHorizon targetHor)
        {
            double lastStation = 0;
            double lastStartStation = 0;
            int lastStartIndex = 0;
            double heightOnOrigin, heightOnTest, diff;
            double topDiff = double.MinValue;
            double bottomDiff = double.MaxValue;
            
            VolumeCreationLine volLine = new VolumeCreationLine(lineToTest);
            VolumeCreationLine volLineOnHorizon = GetLineOnHorizon(lineToTest, targetHor);            

            for (int i = 1; i < volLine.VertexList.Count; i++)
            {
                lastStation = ((VolumeCreationVertex)volLine.VertexList[i]).Station;
                // The first segment scans from index 0. Later segments resume at the terrain
                // sample whose station matches the segment start within 0.001; if none matches,
                // the previous start index is kept.
                if (lastStartStation == 0)
                {
                    lastStartIndex = 0;
                }
                else
                {
                    for (int j = 1; j < volLineOnHorizon.VertexList.Count; j++)
                    {
                        if (Math.Abs(((VolumeCreationVertex)volLineOnHorizon.VertexList[j]).Station - lastStartStation) < 0.001)
                        {
                            lastStartIndex = j;
                            break;
                        }
                    }
                }

                for (int k = lastStartIndex; k < volLineOnHorizon.VertexList.Count; k++)
                {
                    // Height of the line at the sample's station, interpolated from the segment's
                    // two end heights.
                    heightOnOrigin = dataFunctions.interPolValue(((VolumeCreationVertex)volLineOnHorizon.VertexList[k]).Station, lastStartStation, lastStation, ((VolumeCreationVertex)volLine.VertexList[i-1]).Z, ((VolumeCreationVertex)volLine.VertexList[i]).Z);
                    
                    
                    // A sample past the segment end closes the segment; the next segment resumes
                    // from its start station.
                    if (((VolumeCreationVertex)volLineOnHorizon.VertexList[k]).Station > lastStation)
                        break;
                    
                    heightOnTest = volLineOnHorizon.VertexList[k].Z;
                    diff = heightOnOrigin - heightOnTest;

                    if (diff > topDiff)
                        topDiff = diff;
                    if (diff < bottomDiff)
                        bottomDiff = diff;
                }

                lastStartStation = lastStation;
            }

            // With no samples at all, bottomDiff stays double.MaxValue and topDiff
            // double.MinValue, which falls through to both.
            if (bottomDiff > 0 && topDiff > 0)
                return LineHorizonRelation.over;

            if (bottomDiff < 0 && topDiff < 0)
                return LineHorizonRelation.under;

            return LineHorizonRelation.both;
        }

        private VolumeCreationLine GetLineOnHorizon(CommonDataNamedLine sourceLine, dgmHorizon horizon)
        {
            // Returns a copy of the line with its vertex heights taken from the horizon, wrapped
            // as a VolumeCreationLine for station access. It goes through the shared height
            // editor, so that editor's current line is left set to this copy.
            CommonDataNamedLine lineOnHorizon = sourceLine.CreateCopy();
            BaseModuleLineEditHeight._Instance.SetCurrentLine(lineOnHorizon);
            string errorString;
            bool isOK = BaseModuleLineEditHeight._Instance.SetVertexHeightByHorizon(horizon, true, out errorString);
            VolumeCreationLine volLineOnHorizon = new VolumeCreationLine(lineOnHorizon);
            return volLineOnHorizon;
        }

        /// <summary>
        /// Testet, ob eine höhere Etage zu erwarten ist
        /// </summary>
        private double TestExtraElevation(CommonDataNamedLine outerBorderLine, dgmHorizon targetHorizon, double deltaZ_Main, bool isUp)
        {
            // Returns how far the terrain rises above the outer line once that line is lifted by
            // deltaZ_Main; the result is 0 when the terrain stays at or below it. Example: a line
            // at 100 lifted by 4 to 104, with terrain at 105.5 at one sample, returns 1.5.
            // Segments are walked as in GetRelation, with the difference taken as terrain minus
            // line.
            double maxSoilUpperLine = 0; 

            VolumeCreationLine volLine = new VolumeCreationLine(outerBorderLine);

            

            // Every vertex of volLine is lifted by the same amount, giving the slope's end height
            // along the line.
            foreach (CommonDataLineVertex v in volLine.VertexList)
            {
                v.Z = v.Z + deltaZ_Main;
            }


            VolumeCreationLine volLineOnHorizon = GetLineOnHorizon(outerBorderLine, targetHorizon);


            double lastStation = 0;
            double lastStartStation = 0;
            int lastStartIndex = 0;
            double heightOnOrigin, diffTemp;

            for (int i = 1; i < volLine.VertexList.Count; i++)
            {
                lastStation = ((VolumeCreationVertex)volLine.VertexList[i]).Station;
                if (lastStartStation == 0)
                {
                    lastStartIndex = 0;
                }
                else
                {
                    for (int j = 1; j < volLineOnHorizon.VertexList.Count; j++)
                    {
                        if (Math.Abs(((VolumeCreationVertex)volLineOnHorizon.VertexList[j]).Station - lastStartStation) < 0.001)
                        {
                            lastStartIndex = j;
                            break;
                        }
                    }
                }

                for (int k = lastStartIndex; k < volLineOnHorizon.VertexList.Count; k++)
                {
                    heightOnOrigin = dataFunctions.interPolValue(((VolumeCreationVertex)volLineOnHorizon.VertexList[k]).Station, lastStartStation, lastStation, ((VolumeCreationVertex)volLine.VertexList[i - 1]).Z, ((VolumeCreationVertex)volLine.VertexList[i]).Z);


                    if (((VolumeCreationVertex)volLineOnHorizon.VertexList[k]).Station > lastStation)
                        break;

                    diffTemp = volLineOnHorizon.VertexList[k].Z - heightOnOrigin;

                    // Starting at 0 means only positive excesses count; terrain below the lifted
                    // line adds nothing.
                    if (diffTemp > maxSoilUpperLine)
                        maxSoilUpperLine = diffTemp;
                }

                lastStartStation = lastStation;
            }

            return maxSoilUpperLine;
        }

        /// <summary>
        /// Drops every vertex onto the terrain. A vertex outside the terrain takes its
        /// predecessor's height, or -999 if it is the first. For isUp, the first such vertex also
        /// records the line in a line group and warns once. Returns false when no vertex hit the
        /// terrain.
        /// </summary>
        private bool SetSoilElevation(CommonDataNamedLine resultLine, dgmHorizon targetHorizon, bool isUp)
        {
            CommonDataLineVertex actPoint;
            bool warned = false;
            int warnCounter = 0;
            for (int i = 0; i < resultLine.VertexList.Count; i++)
            {
                actPoint = resultLine.VertexList[i];
                double soilElevation;
                if (targetHorizon.IF_GetZCoordOnPoint(actPoint, out soilElevation))
                {
                    actPoint.Z = soilElevation;
                }
                else
                {
                    warnCounter++;
                    if (i > 0)
                        actPoint.Z = resultLine.VertexList[i - 1].Z;
                    else
                        actPoint.Z = -999;

                    if (isUp && !warned)
                    {
                        CreateLineGroup("Linie über DGM", resultLine, null, null, isUp);
                        garvotorMessageBox.ShowMessage("Die Linie liegt außerhalb des Targethorizons", "Ex.Message");
                        warned = true;
                    }
                }
            }

            if (warnCounter == resultLine.VertexList.Count)
                return false;

            // A first vertex still at -999 gets the last vertex's height, after its links to
            // original points are removed. Example: heights (miss, 101, 102) end as (102, 101,
            // 102).
            if (resultLine.VertexList[0].Z < -998)
            {
                resultLine.RemovePointLinksToOriginals();
                resultLine.VertexList[0].Z = resultLine.VertexList.Last().Z;
            }

            return true;
        }


        private List<CommonDataNamedLine> GetAllHulls(dgmHorizon sourceHoriont)
        {
            // Collects every non-null hull of the horizon as a new line, one vertex per hull point
            // in hull order. Hull data is calculated first, so the list reflects the current
            // triangulation.
            List<CommonDataNamedLine> allHulls = new List<CommonDataNamedLine>();

            sourceHoriont.IF_PerformCalculateHullData();
            CommonDataNamedLine newLine;
            foreach (TriangulationNeighbourTool.HullData hull in ((TriangulationNeighbourTool)sourceHoriont.IF_GetInternalCalculationData()).OwnHullData.ListOfHulls)
            {
                if (hull != null)
                {
                    newLine = new CommonDataNamedLine();
                    foreach (TriangulationPoint tp in hull.HullPoints)
                    {
                        CommonDataLineVertex newVertex = newLine.AddNewPoint(tp);
                    }
                    allHulls.Add(newLine);
                }
            }
            return allHulls;
        }
        

        private CommonDataNamedLine GetBorder(dgmHorizon sourceHorizon)
        {
            // Turns the horizon's single hull into a line with copied X, Y and Z values, then runs
            // CheckDirection on it, as GetHorizonWithEmbankment also does for each inner hull
            // before offsetting it.
            List<TriangulationPoint> outerPolygon = BottomTopSurfaceTool.getSingleHull(sourceHorizon);

            CommonDataNamedLine resLine = new CommonDataNamedLine();

            foreach (TriangulationPoint tp in outerPolygon)
            {
                resLine.VertexList.Add(new CommonDataLineVertex() { X = tp.X, Y = tp.Y, Z = tp.Z }) ;
            }
            resLine.CheckDirection();
            return resLine;
        }

        private double GetRadianFromSlope(double slopeFactor)
        {

            // slopeFactor is horizontal run per unit of height, matching its use in
            // GetSupposedDistance and GetAbsolutSlopeElevation, so atan(1/slopeFactor) is the
            // slope's angle from horizontal. Example: 2 gives atan(0.5) ≈ 0.4636 rad (26.57°).
            double rad = Math.Atan(1/slopeFactor);
            return rad;
        }

        private double InvertSlope(double slopeRad)
        {
            // Complement of that angle: 0.4636 rad becomes π/2 − 0.4636 ≈ 1.107 rad (63.43°), the
            // value CreateSlopeAtLine hands to the triangulator.
            double res = Math.PI / 2 - slopeRad;
            return res;
        }

        private double GetAbsolutSlopeElevation(CommonDataNamedLine innerBorder, double slopeFactor, double parallelDist, bool isUp)
        {
            // Height the slope runs out to. For isUp it is the highest border vertex plus 1 plus
            // the rise over parallelDist; otherwise the lowest vertex minus that rise minus 1.
            // Example: top 105, parallelDist 6 and slopeFactor 1.5 give 105 + 1 + 4 = 110; a
            // bottom of 100 gives 100 − 4 − 1 = 95.
            double resulElevation = double.MinValue;
            if (isUp)
            {
                foreach (CommonDataLineVertex v in innerBorder.VertexList)
                {
                    resulElevation = Math.Max(resulElevation, v.Z);
                }
                resulElevation = resulElevation + 1 + parallelDist / slopeFactor;
            }
            else
            {
                resulElevation = double.MaxValue;
                foreach (CommonDataLineVertex v in innerBorder.VertexList)
                {
                    resulElevation = Math.Min(resulElevation, v.Z);
                }
                resulElevation = resulElevation - parallelDist / slopeFactor - 1;
            }            
            
            return resulElevation;
        }

        /// <summary>
        /// Builds the uncut slope around a source horizon. The outer border is offset to the Left
        /// and every inner hull, after CheckDirection, to the Right, all at one absolute height
        /// from GetAbsolutSlopeElevation. The slope triangles are merged into a clone of the
        /// source, which is optionally added to the project with a C1 (cut) or C4 (fill) prefix and
        /// optionally recorded as a line group. Returns false with null only when GetOuterPoly
        /// fails.
        /// </summary>
        public bool GetHorizonWithEmbankment(dgmHorizon sourceHorionExt, CommonDataNamedLine innerBorder, dgmHorizon targetHorizonExt, double slopeFactor, PC_SlopeParameter slopeParam, bool isUp, out dgmHorizon unCutHorizon)
        {
            // Each call resets the counter to slopeParam.KZ - 1. When CreateHorionsWithEmbankment
            // builds both directions, the fill call therefore starts again from the same number as
            // the cut call.
            lastKZ = slopeParam.KZ - 1;
            dgmHorizon result = new dgmHorizon();

            double parallelDist = 0;
            List<CommonDataNamedLine> innerBorderList = new List<CommonDataNamedLine>();
            List<CommonDataNamedLine> innerHulls = BottomTopSurfaceTool.GetInnerHullsAsNamedLine(sourceHorionExt);

            if (!GetOuterPoly(innerBorder, targetHorizonExt, slopeFactor, isUp, SideDef.SideUndefined, out parallelDist))
            {
                unCutHorizon = null;
                return false;
            }
            double outerElevation = GetAbsolutSlopeElevation(innerBorder, slopeFactor, parallelDist, isUp);

            // Slope triangles are applied directly to the new horizon's triangulation, without the
            // per-triangle error handling used in CreateSingleEmbankmentOnLine.
            result.InternalTriangulation.ApplyData(CreateSlopeAtLine(innerBorder, outerElevation, slopeFactor, HorizontalOffsetDirection.Left, slopeParam));
            foreach (CommonDataNamedLine inner in innerHulls)
            {
                inner.CheckDirection();
                result.InternalTriangulation.ApplyData(CreateSlopeAtLine(inner, outerElevation, slopeFactor, HorizontalOffsetDirection.Right, slopeParam));                
            }
            // The merge consumes one GetNextKZ number; with addUnCutHorizons set, another number
            // replaces it just below.
            unCutHorizon = MergeHorizons(sourceHorionExt, result);
            unCutHorizon.IF_REALLYSetCalculationData();

            if (slopeParam.addUnCutHorizons)
            {
                unCutHorizon.IF_SetGroupName(slopeParam.name);
                unCutHorizon.IF_SetPropertyKennziffer(GetNextKZ().ToString());
                string praeFix1 = "C4";
                if (isUp)
                    praeFix1 = "C1";

                unCutHorizon.IF_SetPropertyName(praeFix1 + ": " + slopeParam.name);
                unCutHorizon.IF_SetPropertyTriangleColor(Color.Magenta);
                unCutHorizon.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Schattiert;

                dgmModuleInterface._Instance.AddHorizonNode(unCutHorizon, false, false);
                CommonDataLineTool.UpdateProjectDataNodes();
            }

            if (slopeParam.addLineGroup)
            {
                // GetAllHulls recalculates hull data on the merged horizon to list its borders for
                // the line group.
                CreateLineGroup(slopeParam.name, innerBorder, GetAllHulls(unCutHorizon), innerHulls, isUp);
            }

            return true;
        }

        private dgmHorizon MergeHorizons(dgmHorizon sourceHorizon, dgmHorizon additionalHor)
        {
            // Deep-clones sourceHorizon and gives the clone additionalHor's name and a new number.
            // It then appends additionalHor's used triangles with fresh vertex wrappers; triangles
            // that Triangle.TryCreate rejects are dropped without notice. The orientation of the
            // combined result is checked and repaired at the end.
            dgmHorizon result = (dgmHorizon)sourceHorizon.IF_DeepClone();
            result.IF_SetPropertyName(additionalHor.IF_GetPropertyName());
            result.IF_SetPropertyKennziffer(GetNextKZ().ToString());
            result.InternalPropertyData.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Schattiert;

           
            List<Triangle> tmpList = new List<Triangle>();
            Triangle tmpTri;

            foreach (Triangle t in additionalHor.InternalTriangulation.GetUsedTriangleList().ToList())
            {
                if (Triangle.TryCreate(new constrainedTriangulationVertex(t.Vertex1),
                    new constrainedTriangulationVertex(t.Vertex2),
                    new constrainedTriangulationVertex(t.Vertex3), out tmpTri))
                {
                    tmpList.Add(tmpTri);
                }
            }
            result.InternalTriangulation.ApplyData(tmpList);

            // The clone's outer hull edges are removed first, then the edges of additionalHor are
            // added.
            bool tempRes = result.InternalTriangulation.InternalEdgeData.RemoveOuterHull();
            result.InternalTriangulation.AddEdges(additionalHor.InternalTriangulation);


            result.IF_checkAndRepairOrientation();

            return result;
        }

        /// <summary>
        /// Berechnet die Böschungsvermaschung als Liste von Dreiecken
        /// </summary>
        private List<Triangle> CreateSlopeAtLine(CommonDataNamedLine innerBorder, double absolutZ, double slopeFactor, HorizontalOffsetDirection sideDef, PC_SlopeParameter slopeParam)
        {            
            // Offsets the line into a slope mesh reaching absolutZ (OffsetMode.GlobalAbsolute), at
            // the angle from InvertSlope(GetRadianFromSlope(slopeFactor)). Every tuning value is
            // taken from slopeParam.LineOffsetOptions. At least two points are needed, and any
            // exception inside the triangulator is swallowed, leaving an empty list.
            List<Triangle> resultTriList = new List<Triangle>();            
            List<Point> inPoints = innerBorder.VertexList.Select(v => new Point(v)).ToList();

            // Example: slopeFactor 2 gives 63.43° here, and slopeFactor 1 gives 45°.
            var angle = Angle.FromRAD(InvertSlope(GetRadianFromSlope(slopeFactor)));

            
            var slopeOptions = slopeParam.LineOffsetOptions;
            var opts = new LineOffsetTriangulator.OffsetOptions(
                sideDef,
                LineOffsetTriangulator.OffsetMode.GlobalAbsolute,
                absolutZ,
                slopeOptions.PointSnappingDistance,
                    slopeOptions.Reduction,
                    slopeOptions.PointReductionDelta,
                    slopeOptions.ClippingFactor,
                    slopeOptions.SelfIntersectionDistance,
                    slopeOptions.ShowDebugger,
                    slopeOptions.IgnoreDirtyConnections,
                    slopeOptions.NarrowAngleOptions,
                    slopeOptions.CreateClosedTriangulation,
                    slopeOptions.CreateOutlines,
                    slopeOptions.CustomExport,
                    slopeOptions.MeshValidator
    
                );




            try
            {
                if (inPoints.Count > 1)
                {
                    resultTriList.AddRange(LineOffsetTriangulator.Offset(
                        inPoints,
                        angle,
                        opts
                       ));
                }
            }
            catch (Exception ex)
            {

            }
            
            

            return resultTriList;
        }

        /// <summary>
        /// Berechnet die Böschungsvermaschung als Liste von Dreiecken
        /// </summary>
        private List<Triangle> CreateSlopeAtLine(CommonDataNamedLine innerBorder, double absolutZ, 
            LineOffsetTriangulator.IAngleProvider  angleProvider, 
            HorizontalOffsetDirection sideDef, 
            PC_SlopeParameter slopeParam)
        {
            // Angle-provider variant of the method above: the angle comes from angleProvider, and
            // at least three points are required. Exceptions are swallowed in the same way,
            // leaving an empty list.
            List<Triangle> resultTriList = new List<Triangle>();
            List<Point> inPoints = innerBorder.VertexList.Select(v => new Point(v)).ToList();

            var slopeOptions = slopeParam.LineOffsetOptions;
            var opts = new LineOffsetTriangulator.OffsetOptions(
                sideDef,
                LineOffsetTriangulator.OffsetMode.GlobalAbsolute,
                absolutZ,
                slopeOptions.PointSnappingDistance,
                    slopeOptions.Reduction,
                    slopeOptions.PointReductionDelta,
                    slopeOptions.ClippingFactor,
                    slopeOptions.SelfIntersectionDistance,
                    slopeOptions.ShowDebugger,
                    slopeOptions.IgnoreDirtyConnections,
                    slopeOptions.NarrowAngleOptions,
                    slopeOptions.CreateClosedTriangulation,
                    slopeOptions.CreateOutlines,
                    slopeOptions.CustomExport,
                    slopeOptions.MeshValidator

                );
            


            try
            {
                if (inPoints.Count > 2)
                {
                    resultTriList.AddRange(LineOffsetTriangulator.Offset(
                        inPoints,
                        angleProvider,
                        opts
                       ));
                }
            }
            catch (Exception ex)
            {

            }


            

            return resultTriList;
        }

        private static void CreateLineGroup(string groupName, CommonDataNamedLine innerBorder, List<CommonDataNamedLine> allHulls, List<CommonDataNamedLine> holes, bool isUp)
        {
            // Fills the project line group named groupName followed by "Abtrag Böschung" (isUp) or
            // "Auftrag Böschung", with no separator, so "Damm" gives "DammAbtrag Böschung".
            // Existing lines in that group are cleared first. innerBorder, the hulls and the holes
            // are added as the passed objects, and their Name properties are overwritten.
            if (isUp)
            {
                groupName += "Abtrag Böschung";
            }
            else
            {
                groupName += "Auftrag Böschung";
            }

            CommonDataLineGroupInternal currentLineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(groupName);
            currentLineGroup.Clear();

            if (innerBorder != null)
            {
                innerBorder.Name = "Topf aus dem Soll resultiert";
                currentLineGroup.LineList.Add(innerBorder);
            }
            if (allHulls != null)
            {
                AddLineList(currentLineGroup, allHulls, "Borderline");
            }
            if (holes != null)
            {
                AddLineList(currentLineGroup, holes, "hole");
            }

            if (innerBorder != null)
            {                
                // The redraw goes through innerBorder's parent group only; the null-conditional
                // skips it when the line has none.
                innerBorder.ParentLinegroup?.GetDrawDataBuffer().Redraw();
            }
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            projectManagermentUI._Instance.CallReloadLinegroup();
        }

        private static void AddLineList(CommonDataLineGroupInternal currentLineGroup, List<CommonDataNamedLine> allHulls, string comment)
        {
            // Numbers lines from 1 in list order, e.g. "hole: 1", "hole: 2", renaming the caller's
            // line objects in place.
            int counter = 1;
            foreach (CommonDataNamedLine line in allHulls)
            {
                line.Name = comment + ": " + counter.ToString();
                currentLineGroup.LineList.Add(line);
                counter++;
            }
        }
    
        public solsaBex.isl_interface_dgmHorizon IF_CreateEmbankmentsOnLine(solsaBex.isl_interface_commonDataNamedLine sourceLine, solsaBex.isl_interface_dgmHorizon targetHorizonExt, solsaBex.PC_SlopeParameter slopeParam)
        {
            // Casts the interface arguments to the concrete classes, so other implementations of
            // those interfaces raise an InvalidCastException.
            return CreateEmbankmentsOnLine((CommonDataNamedLine)sourceLine, (dgmHorizon)targetHorizonExt, slopeParam);
        }

        public IHorizonPairContainer IF_CreateHorionContainerWithEmbankment(isl_interface_dgmHorizon sourceHorion, isl_interface_dgmHorizon targetHorizon, PC_SlopeParameter slopeParam)
        {

            // Runs the full surface workflow but returns only the container of horizon pairs; the
            // combined horizon and isOK are discarded. A failed slope leaves the container without
            // the pairs that were not produced.
            HorizonPairContainer hpc;
            bool isOK;
            var tempRes = CreateHorionsWithEmbankment((dgmHorizon)sourceHorion, (dgmHorizon)targetHorizon, slopeParam, out hpc, out isOK);
            return hpc;
        }

        isl_interface_dgmHorizon solsaBex.isl_interface_dgmFunctionSlopeNew.IF_CreateHorionsWithEmbankment(isl_interface_dgmHorizon sourceHorion, isl_interface_dgmHorizon targetHorizon, PC_SlopeParameter slopeParam)
        {
            // This explicit interface member always throws NotSupportedException; the combined
            // horizon is reachable through the public CreateHorionsWithEmbankment.
            throw new NotSupportedException();
        }
    }
}
