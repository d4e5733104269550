/*
 * Builds a closed 3D volume from a top and a bottom horizon, or from two line groups turned into
 * horizons. BottomTopSurfaceTool, a shared singleton, holds both horizons, adds their triangles to
 * a new VolumeObject3D and pairs their outer and inner hull point lists as HullPair objects.
 * TC_linesToLateralSurface, another singleton, receives the outer HullPair and builds the side
 * edges and lateral surfaces. Only after that can the finished volume be read from it. Every entry
 * point works on this shared singleton state, so the horizons must be set before hulls are
 * extracted, and hulls must exist before the lateral step runs.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using valtenia;
using zalroRia;
using drareTra;
using solsaBex;
using System.Drawing;

using ObreDex;
using Oklabi_NET;
using GeometrieManager;

using fennoNor;
using fennoNor.garvotor_customComparer;


namespace zendaZa
{
    using valtenia.VectorGeometry;
    using global::ixderen;
    using global::torvaRel;
    using global::lorlaZa;
    using global::zalroRia;
    using torvaRel;
    using solvino;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;

    /// <summary>
    /// Three steps that the user interface runs in turn. Each reports failure through a message box
    /// and a false or null return instead of throwing.
    /// </summary>
    public static class LateralVolumeCreationTool
    {


        public static bool CreateEdges(bool isSingleStart)
        {
            // A true isSingleStart opens a new progress bar; otherwise it assumes a bar is already
            // open and only changes its text.
            if (isSingleStart) baseModuleInterface._Instance.graphicConnection.StartProgressBar("Creating lateral volume...", null, null, null);
                    else baseModuleInterface._Instance.graphicConnection.ChangeTextProgressBar("Creating lateral volume...");
            // Re-reads the outer and inner hulls from the horizons held by BottomTopSurfaceTool,
            // so edges are always built from the current horizons. If either horizon is null, the
            // hulls from earlier are kept.
            BottomTopSurfaceTool._Instance.ExtractHulls();
            // Unlike createVolumeByHorizons, no volume is passed to TC_linesToLateralSurface here;
            // it keeps whichever volume it already holds.
            TC_linesToLateralSurface._Instance.setHullData(BottomTopSurfaceTool._Instance.OuterHullPair);
            baseModuleInterface._Instance.graphicConnection.ChangeTextProgressBar("Creating edges...");
            String mssg;
            if (!TC_linesToLateralSurface._Instance.CreateEdgesByLines(out mssg))
            {
                garvotorMessageBox.ShowMessage(mssg, "Problem", null);
                return false;
            }
            return true;
        }

        public static bool CreateAreas()
        {
            baseModuleInterface._Instance.graphicConnection.ChangeTextProgressBar("Creating Areas...");
            String mssg;
            // Lateral surfaces are built from the edges made in CreateEdges, so that call has to
            // come first.
            if (!TC_linesToLateralSurface._Instance.createLateralSurfaces(out mssg))
            {
                DialogResult result = garvotorMessageBox.ShowMessage(mssg, "Problem", null);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Returns null when no lateral volume exists, or when the user chooses No after a failed
        /// volume test. Otherwise it returns the singleton's own volume object, renamed, and not a
        /// copy.
        /// </summary>
        public static VolumeObject3D CreateVolume(string name)
        {
            VolumeObject3D resultVol = null;
            
            if (TC_linesToLateralSurface._Instance.resultVolume != null)
            {
                resultVol = TC_linesToLateralSurface._Instance.resultVolume;
                String testResults;
                // The mesh is repaired in place before it is tested, so the test judges the
                // repaired mesh.
                bool repairResults = solvino.zalroRia.MeshMedic.RepairVolumeObject3D(resultVol, solvino.zalroRia.MeshMedic.Options.Default);
                
                if (!resultVol.TestVolume(out testResults))
                {
                    // A failed test does not stop the method by itself. Only an explicit No
                    // returns null; any other answer goes on with the volume as it is.
                    if (garvotorMessageBox.ShowMessage(testResults + Environment.NewLine + Environment.NewLine + "Do you want to continue?", null) == System.Windows.Forms.DialogResult.No)
                    {
                        return null;
                    }
                }
                // An empty name keeps the current name, while createVolumeByHorizons always
                // overwrites the name.
                if (name != "") resultVol._Name = name;
                // Runs the volume calculation before the object is handed back; the number is not
                // returned.
                double volume = resultVol.CalculateVolumeIfNecessary();
            }
            return resultVol;
        }
    }


    /// <summary>
    /// Pairs the hull of the upper surface with the matching hull of the lower surface, point for
    /// point. The side wall between them is then triangulated quad by quad.
    /// </summary>
    public class HullPair
    {

        public List<TriangulationPoint> UpperHull;
        public List<TriangulationPoint> LowerHull;


        public HullPair()
        {

        }

        public bool IsComplete()
        {
            if (UpperHull == null || LowerHull == null) return false;
            else return true;
        }

        /// <summary>
        /// Returns false without changing anything when a hull is missing or the counts differ.
        /// Otherwise it returns true, even if single quads failed; those failures only appear in
        /// GARVOTOR_errorList.
        /// </summary>
        public bool AddTrianglesInnerHulls(VolumeObject3D resultVol)
        {
            if (!IsComplete()) return false;
            if (UpperHull.Count != LowerHull.Count) return false;
            // Rotates LowerHull so that its first point sits under UpperHull[0]. Without this, the
            // quads would join points that are not opposite each other.
            SynchroniseHulls();
            // The container is cleared once per call, so triangles from every quad collect in it
            // before they are applied together.
            this.myContainer.ClearTriangleData();
            
            // With 4 points per hull, the loop builds the quads between index pairs (1,0), (2,1)
            // and (3,2), three in all. No quad is added between the last index and index 0.
            for (int vertexIndex = 1; vertexIndex < UpperHull.Count; vertexIndex++)
            {
                bool created =  CreateTrianglesInsideFourVertices(vertexIndex, vertexIndex - 1);
            }
            // Adds all side triangles to the container of the given volume.
            resultVol._Container.ApplyData(myContainer);
            return true;
        }

        

        /// <summary>
        /// Shared by all quads of one AddTrianglesInnerHulls call and passed by ref to the
        /// triangulation. It is cleared only at the start of that method.
        /// </summary>
        constrainedTriangulationContainer myContainer = new constrainedTriangulationContainer();

        /// <summary>
        /// The first argument is the higher index when AddTrianglesInnerHulls calls this. The quad
        /// runs upper[second], upper[first], lower[first], lower[second], which makes a closed
        /// four-point ring.
        /// </summary>
        public bool CreateTrianglesInsideFourVertices(int VertexIndexPrevious, int VertexIndex)
        {
            // Only three of the four corners go into vList. The full four-corner ring is passed
            // separately as transformedPolyLine.
            List<InterfacePointBase> vList = new List<InterfacePointBase>();
            vList.Add(UpperHull[VertexIndex]);
            vList.Add(UpperHull[VertexIndexPrevious]);
            vList.Add(LowerHull[VertexIndexPrevious]);

            List<TriangulationPoint> transformedPolyLine = new List<TriangulationPoint>();
            transformedPolyLine.Add(UpperHull[VertexIndex]);
            transformedPolyLine.Add(UpperHull[VertexIndexPrevious]);
            transformedPolyLine.Add(LowerHull[VertexIndexPrevious]);
            transformedPolyLine.Add(LowerHull[VertexIndex]);

            String mssg;
            if (!TC_TriangulationBorder.CreateTransformedTriangulation(ref myContainer, vList, transformedPolyLine, out mssg))
            {
                GARVOTOR_errorList._Instance.addError("Problem in constructing the inner part of volume object in polyline position " + VertexIndex.ToString() + ", original error:" + mssg);
                return false;
            }
            // Because myContainer collects triangles across quads, this checks the total so far.
            // Only a first quad that yields nothing fails here.
            if (myContainer.GetTriangleCount() < 1) {
                GARVOTOR_errorList._Instance.addError(this.ToString()+" did not deliver any triangles inside, but it was needed.");
                return false;
                }
            return true;




        }

        /// <summary>
        /// The precondition is equal hull counts, because pos indexes LowerHull up to
        /// UpperHull.Count - 1.
        /// </summary>
        private void SynchroniseHulls()
        {
            // A distance under 0.002 counts as the same position. In that case the hulls are
            // already aligned and nothing changes.
            if (Math.Abs(GeoTool.Get().PointDistance(this.UpperHull[0], this.LowerHull[0])) < 0.002) return;
            int synchronizePosition = 0;
            // Looks for the lower point that lies under UpperHull[0]. If none is found,
            // synchronizePosition stays 0 and LowerHull is left unchanged.
            for (int pos=1;pos<this.UpperHull.Count;pos++)
            {
                if (Math.Abs(GeoTool.Get().PointDistance(this.UpperHull[0], this.LowerHull[pos])) < 0.002)
                {
                    synchronizePosition = pos;
                    break;
                }
            }
            if (synchronizePosition > 0)
            {
                //shift the list
                for (int posNew = 0; posNew < synchronizePosition; posNew++)

                {
                    this.LowerHull.Add(this.LowerHull[posNew]);
                }
                // Removal runs from the highest index down, so the front indices still to be
                // removed do not shift. Example: [A,B,C,D] with a match at 2 becomes [A,B,C,D,A,B]
                // and then [C,D,A,B].
                for (int posNew = synchronizePosition - 1; posNew > -1; posNew--)
                {
                    this.LowerHull.RemoveAt(posNew);
                }
            }



        }
    }

    public class BottomTopSurfaceTool
    {


        /// <summary>
        /// Compares points only by X and Y. Two points at the same ground position but different
        /// heights count as equal.
        /// </summary>
        private IEqualityComparer<Point> pointEquality2D = ProxyEqualityComparer.Create<Point, ValueTuple<double, double>>(p => (p.X, p.Y));
        
        private static BottomTopSurfaceTool _instance = new BottomTopSurfaceTool();
        private static readonly object padlock = new object();

        public static BottomTopSurfaceTool _Instance
        {
            get
            {

                // The lock makes concurrent first reads share one instance. _instance is already
                // set when it is declared, so here it is normally just returned.
                lock (padlock)
                {
                    if (_instance == null) _instance = new BottomTopSurfaceTool();



                    return _instance;
                }
            }
        }

        public VolumeObject3D resultVolume;
        private HullPair outerHullPair;


        public  HullPair OuterHullPair
        {
            get { return outerHullPair; }

        }
        List<HullPair> innerHulls;
        /// <summary>
        /// Gives a read-only view of the live list. ExtractInnerHulls later clears and refills that
        /// list in place.
        /// </summary>
        public ReadOnlyCollection<HullPair> InnerHulls {
            get { return innerHulls.AsReadOnly(); }
            }

                // Holt vom Hoerizont den Umrissbereich des Objekts 
        public List<TriangulationPoint> getPointsBetween(String EdgeName, TriangulationPoint start, TriangulationPoint end)
        {
            // Find start and end point in the lower part of the outer hull
            String messageBase = "Problem in getting points between access points " + EdgeName;
            // The method only reads the lower outer hull, so ExtractHulls must have filled
            // OuterHullPair first. Every failure is logged as a 2D error at a point, and the
            // method returns null.
            if (start == null) {
                GARVOTOR_errorList._Instance.addError2D(messageBase+ ". The start point is null, cannot create a list of points between the end point "
                    ,new GeoPoint(end), ISL_ErrorTyp.Fehler);
				return null;
            }
            if (end == null)
            {
                GARVOTOR_errorList._Instance.addError2D(messageBase + ". The end point is null, cannot create a list of points between the start point "
                    , new GeoPoint(start), ISL_ErrorTyp.Fehler);
                return null;
            }
            if (start.Equals(end))
            {
                GARVOTOR_errorList._Instance.addError2D(messageBase + ". The start and end point are equal and define the same position."
                    , new GeoPoint(end), ISL_ErrorTyp.Fehler);
                return null;
            }

            List<TriangulationPoint> result = new List<TriangulationPoint>();

            int startPositionInList = -1;
            int endPositionInList = -1;
            int lowPos = 0;
            // The loop does not stop at the first match, so with duplicate 2D positions the last
            // matching index is used.
            foreach(var p in this.outerHullPair.LowerHull)
            {
                if (pointEquality2D.Equals(p, start)) startPositionInList = lowPos;
                if (pointEquality2D.Equals(p, end)) endPositionInList = lowPos;
                lowPos++;
            }
            if (startPositionInList < 0 || endPositionInList < 0)
            {
                GARVOTOR_errorList._Instance.addError2D(messageBase + ", the start and or the end point has not been found while assuming that they are part of the hull of the volume"
                                                        , new GeoPoint(end), ISL_ErrorTyp.Fehler);
                return null;
            }

            // Extract the points in between the two points: 
            if (endPositionInList > startPositionInList && startPositionInList == 0)
            {
                //start and end go over the list boundaries, so extract the points from both ends:
                for(int i = endPositionInList + 1; i< outerHullPair.LowerHull.Count-1; i++)
                {
                    // This is the path when start is index 0. It walks the other way round the
                    // ring and leaves out the last index. Example: 6 points, start 0, end 2 gives
                    // indices 3 and 4.
                    result.Add(outerHullPair.LowerHull[i]);
                }

            }
            else
            if (endPositionInList > startPositionInList)
            {
                //extract from the middle
                for (int i = startPositionInList+1; i < endPositionInList; i++)
                {
                    // Plain case: the points strictly between the two, for example start 1 and end
                    // 4 give indices 2 and 3.
                    result.Add(outerHullPair.LowerHull[i]);
                }
            }
            else
            {
                // Here end lies before start, or both match the same index, and the walk wraps
                // over the list end. Example: 6 points, start 4, end 2 give indices 5, 0 and 1.
                int start2 = 0;
                for (int i = startPositionInList + 1; i < outerHullPair.LowerHull.Count; i++)
                {
                    result.Add(outerHullPair.LowerHull[i]);
                }
                // When start is the last index, the wrap begins at 1 rather than 0. Example: start
                // 5, end 2 gives only index 1.
                if (startPositionInList == outerHullPair.LowerHull.Count - 1) start2 = 1;
                for (int i = start2; i < endPositionInList; i++)
                {
                    result.Add(outerHullPair.LowerHull[i]);
                }
            }
            return result;
        }
        
     

        isl_interface_dgmHorizon topHor;
        isl_interface_dgmHorizon bottomHor;
        
        public void setHorizonData (isl_interface_dgmHorizon topHoriozon, isl_interface_dgmHorizon bottomHorizon)
        {

            // Stores whatever IF_CreateCopyWithoutPoints returns, not the horizon objects passed
            // in. Each one is then prepared with IF_REALLYSetCalculationData.
            topHor = topHoriozon.IF_CreateCopyWithoutPoints(false);
            topHor.IF_REALLYSetCalculationData();
            bottomHor = bottomHorizon.IF_CreateCopyWithoutPoints(false);
            bottomHor.IF_REALLYSetCalculationData();
        }

        /// <summary>
        /// Always starts a new volume; the earlier resultVolume is dropped from this field.
        /// </summary>
        public void fillVolume( bool switchBottomOrientation)
        {
            resultVolume = new VolumeObject3D();
            addTopOrBottomTriangles(topHor, ref resultVolume, false);
            // The flag is inverted: by default the bottom triangles are flipped, and only a true
            // switchBottomOrientation keeps them unflipped.
            if (!switchBottomOrientation) addTopOrBottomTriangles(bottomHor, ref resultVolume, true);
                else
            {
                addTopOrBottomTriangles(bottomHor, ref resultVolume, false);
            }
        }

        public BottomTopSurfaceTool()
        {
            outerHullPair = new HullPair();
            innerHulls = new List<HullPair>();
        }

        CommonDataLineGroupInternal groupOne;
        CommonDataLineGroupInternal groupTwo;
        
       

        public bool createTopAndBottom(CommonDataLineGroupInternal groupOneSelected, CommonDataLineGroupInternal groupTwoSelected,out string mssg)
        {
            groupOne = groupOneSelected;
            groupTwo = groupTwoSelected;

            // Each group has its borders prepared before its horizon is made. If the second group
            // fails, topHor has already been replaced by the first.
            if (!TC_dgmCreationByLineGroup._Instance.prepareBorders(groupOne, out mssg)) return false;
            topHor = TC_dgmCreationByLineGroup._Instance.createHorizon(groupOne.Name,false);
            topHor.IF_REALLYSetCalculationData();

            if (!TC_dgmCreationByLineGroup._Instance.prepareBorders(groupTwo, out mssg)) return false;
            bottomHor = TC_dgmCreationByLineGroup._Instance.createHorizon(groupTwo.Name, false);
            bottomHor.IF_REALLYSetCalculationData();
           
            return true;
        }
        public void ExtractHulls()
        {

            // Both horizons must be set. If either is null, the hull data from an earlier run
            // stays unchanged.
            if (topHor != null)
            {
                if (bottomHor != null)
                {
                    outerHullPair.UpperHull = getSingleHull(topHor);
                    outerHullPair.LowerHull = getSingleHull(bottomHor);
                    ExtractInnerHulls();


                }
            }
        }

        /// <summary>
        /// Pairs the inner hulls of the top and bottom horizons by their position after sorting. It
        /// adds no pairs unless the counts match and every pair has matching areas.
        /// </summary>
        void ExtractInnerHulls()
        {
            innerHulls.Clear();
            List<TriangulationNeighbourTool.HullData> topList = GetInnerHulls(topHor);
            List<TriangulationNeighbourTool.HullData> bottomList = GetInnerHulls(bottomHor);


            // If the counts differ, no inner pairs are added. innerHulls is cleared first, so
            // pairs from earlier runs do not stay in it.
            if (topList.Count != bottomList.Count)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("There was an error with parametrisation of inner area borders. Please see in detail description.", "Problem", null);
                 return;
            }

            for(int pos = 0; pos<topList.Count; pos++)
            {
                // Areas may differ by at most 0.01. For example, 12.500 and 12.515 differ by
                // 0.015, and the whole inner-hull set is rejected.
                if (Math.Abs(topList[pos].CalculatedArea - bottomList[pos].CalculatedArea) > 0.01)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage("Opposite hull position do not have the same area, please see the criterion: 'Hull-Area' in the detailed description.", "Problem", null);
                    // This will result in a problem later on when assigning the polylines of different size to the hor
                    return;
                }
            }

                // Pairing by index relies on the sort in GetInnerHulls, which puts the two lists
                // into the same order.
                for (int pos = 0; pos<topList.Count; pos++)
                {
                    HullPair newPair = new HullPair();
                    newPair.LowerHull = bottomList[pos].HullPoints;
                    newPair.UpperHull=topList[pos].HullPoints;
                    innerHulls.Add(newPair);
                }
           
        }

        /// <summary>
        /// Turns each inner hull of the horizon into a CommonDataNamedLine, with its points in hull
        /// order.
        /// </summary>
        public static List<CommonDataNamedLine> GetInnerHullsAsNamedLine(isl_interface_dgmHorizon dgmHor)
        {
            var result = new List<CommonDataNamedLine>();
            foreach (var tmp in GetInnerHulls(dgmHor))
            {
                var namedLine = new CommonDataNamedLine();
                foreach (var point in tmp.HullPoints)
                {
                    var cdLinePoint = namedLine.AddNewPoint(point);
                }
                
                result.Add(namedLine);
            }
            return result;
        }

        public static List<TriangulationNeighbourTool.HullData> GetInnerHulls(isl_interface_dgmHorizon dgmHor)
        {
            var result = new List<TriangulationNeighbourTool.HullData>();
            dgmHor.IF_REALLYSetCalculationData();
            dgmHor.IF_PerformCalculateHullData();
            TriangulationNeighbourTool dCd = (TriangulationNeighbourTool)dgmHor.IF_GetInternalCalculationData();
            // Entry 0 of ListOfHulls is skipped, so only the entries from index 1 on count as
            // inner hulls. Null entries are dropped.
            if (dCd.OwnHullData.ListOfHulls.Count > 0) for (int position = 1; position < dCd.OwnHullData.ListOfHulls.Count; position++)
            {
                var tmp = dCd.OwnHullData.ListOfHulls[position];
                if (tmp != null)
                    result.Add(tmp);
            }
            // Sorts by HullData's own ordering. ExtractInnerHulls depends on this order to line up
            // top and bottom hulls.
            result.Sort();
            return result;
        }


        /// <summary>
        /// Returns an empty list, never null, when the horizon has no outer hull. The internal
        /// calculation data must be a TriangulationNeighbourTool, or the cast throws.
        /// </summary>
        public static List<TriangulationPoint> getSingleHull(isl_interface_dgmHorizon dgmHor)
        {
            List<TriangulationPoint> result = new List<TriangulationPoint>();
            dgmHor.IF_PerformCalculateHullData();
            // This copies the points into a new list, so the HullPair rotation in SynchroniseHulls
            // does not change the order of the horizon's own hull list.
            var tmp = ((TriangulationNeighbourTool)dgmHor.IF_GetInternalCalculationData()).OwnHullData.GetOuterHull();
            if (tmp != null)
            {
                foreach (var point in tmp.HullPoints)
                {
                    result.Add(point);
                }
            }
            return result;
        }








        /// <summary>
        /// Adds one horizon's triangles to the volume as a new triangle group. resultVolume is not
        /// reassigned, even though it is passed by ref.
        /// </summary>
        public void addTopOrBottomTriangles(isl_interface_dgmHorizon hor, ref VolumeObject3D resultVolume, bool switchOrientation)
        { 

            hor.IF_ClearUnusedTriangles();
            
            var newGroup = resultVolume._Container.Groups.CreateNewGroup();
            // The group counts as Top only when the object is topHor itself. Any other horizon is
            // marked as Bottom.
            if(hor.Equals(topHor)) newGroup.QuantityType =   TriangleGroupQuantityTypes.Top;
                else
            {
                newGroup.QuantityType = TriangleGroupQuantityTypes.Bottom;
            }
            if (switchOrientation)
            {

                // Each triangle is deep-cloned before its vertices are swapped, so the horizon's
                // own triangles keep their orientation. Select runs lazily, when ApplyData
                // enumerates it.
                var triangles = ((TriangulationContainer)hor.IF_GetTriangulationContainer()).GetCompleteTriangleList().Select(t =>
                {
                    Triangle newTri = t.DeepCloneGARVOTOR(true);
                    newTri.InvertNormalVectorByVertexSwitching();
                    return newTri;
                });
                resultVolume._Container.ApplyData(triangles);
            }
            else
            {
                // Without a flip, the horizon's container is applied as it is.
                resultVolume._Container.ApplyData((TriangulationContainer)hor.IF_GetTriangulationContainer());
            }
        }


    }


    public static class TC_VolumeCreation
    {

        /// <summary>
        /// Static and shared: changing it affects every volume made afterwards by
        /// createVolumeByHorizons.
        /// </summary>
        public static GARVOTORMaterial extMaterial = StyleManagement.NoneMaterial;
      


        /// <summary>
        /// Returns null for a missing horizon or when either lateral step fails. Otherwise it
        /// returns the TC_linesToLateralSurface volume, named and with extMaterial set.
        /// </summary>
        public static VolumeObject3D createVolumeByHorizons(isl_interface_dgmHorizon topHor, isl_interface_dgmHorizon bottomHor, string name, bool switchBottomOrientation)
        {
            
            if (topHor == null) return null;
            if (bottomHor == null) return null;

            // The order matters: the horizons are stored first, then their triangles fill the new
            // volume, then their hulls are read.
            BottomTopSurfaceTool._Instance.setHorizonData(topHor, bottomHor);
            BottomTopSurfaceTool._Instance.fillVolume(switchBottomOrientation);
            BottomTopSurfaceTool._Instance.ExtractHulls();

            // Hands over the volume filled just before, so the lateral surfaces join the top and
            // bottom triangles in one object.
            TC_linesToLateralSurface._Instance.setVolume(BottomTopSurfaceTool._Instance.resultVolume);
            TC_linesToLateralSurface._Instance.setHullData(BottomTopSurfaceTool._Instance.OuterHullPair);

            //prepare the border edges
            String mssg;
            if (!TC_linesToLateralSurface._Instance.CreateEdgesByLines(out mssg))
            {
                DialogResult result = garvotorMessageBox.ShowMessage(mssg, "Problem", null);
                return null;
            }
            if (!TC_linesToLateralSurface._Instance.createLateralSurfaces(out mssg))
            {
                DialogResult result = garvotorMessageBox.ShowMessage(mssg, "Problem", null);
                return null;
            }

            
            double volume = TC_linesToLateralSurface._Instance.resultVolume.CalculateVolumeIfNecessary();


            // Always overwrites the name, even with an empty string.
            TC_linesToLateralSurface._Instance.resultVolume._Name = name;


            TC_linesToLateralSurface._Instance.resultVolume._Material = extMaterial;


            return TC_linesToLateralSurface._Instance.resultVolume;
        }




    }

}
