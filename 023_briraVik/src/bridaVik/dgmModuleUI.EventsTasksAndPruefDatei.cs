/*
 * Extends dgmModuleUI with an edit-finished event, a Kennziffer sort of the module's data tree, a
 * triangulation task and a hook for a horizon correction dialog, and declares an options holder,
 * the event arguments and DgmExportPruefDatei. The tree sort runs compareNodeByKennziffer over the
 * root's subnodes, clears their connected subnode lists, reloads horizon data and then refreshes
 * the module and the current master project graphics, in that order. DgmExportPruefDatei keeps a
 * name dictionary, a point list and a counter for generated names, which SaveAllHorizonPoints and
 * SaveHorizonPoint fill together and InitPointData resets. Its other members pair and correct the
 * hulls of two horizons, format numeric strings and find nearby points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fennoNor;
using fennoNor.mitaZo;
using System.Windows.Forms;
using solsaBex;
using torvaRel;
using solbeNia;
using valtenia.VectorGeometry;
using solvino;
using solvino.garvotor_taskManager;

namespace bridaVik
{
    //-------------------------------------
    public partial class dgmModuleUI
    {
        internal delegate void DGMEditFinishedEventHandler(object sender, garvotor_DGMEditFinishedEventArgs a);
        internal event DGMEditFinishedEventHandler DGMEditFinishedEvent;

        /// <summary>
        /// The event is copied to a local before invoking, and the null-conditional call makes
        /// raising with no subscribers a no-op.
        /// </summary>
        protected virtual void OnRaiseDGMEditFinishedEvent(garvotor_DGMEditFinishedEventArgs e)
        {
            DGMEditFinishedEventHandler handler = DGMEditFinishedEvent;
            handler?.Invoke(this, e);
        }

        /// <summary>
        /// Orders horizons by Kennziffer and groups by Name, and puts any group after a non-group
        /// node: a horizon compared with a group gives -1, so the horizon comes first. Two nodes
        /// that are neither both horizons nor include a group compare as 0. Comparing two horizons
        /// also redraws the first one's draw buffer.
        /// </summary>
        private int compareNodeByKennziffer(torvaRel.CommonDataObjectNode one, torvaRel.CommonDataObjectNode two)
        {
            if ((one.InternalObject is bridaVik.DataStructures.dgmHorizon) && (two.InternalObject is bridaVik.DataStructures.dgmHorizon))
            {
                ((bridaVik.DataStructures.dgmHorizon)(one.InternalObject)).GetDrawDataBuffer().Redraw();
                return ((bridaVik.DataStructures.dgmHorizon)(one.InternalObject)).InternalPropertyData.Kennziffer.CompareTo(((bridaVik.DataStructures.dgmHorizon)(two.InternalObject)).InternalPropertyData.Kennziffer);
            }
            else if ((one.InternalObject is bridaVik.DataStructures.dgmGroupData) && (two.InternalObject is bridaVik.DataStructures.dgmGroupData))
            {
                // Group children are sorted with this same comparer, so nested groups are ordered
                // recursively. This re-sort happens on every comparison that involves a group, not
                // once per group.
                one.SubObjectList.Sort(compareNodeByKennziffer);
                two.SubObjectList.Sort(compareNodeByKennziffer);
                return ((bridaVik.DataStructures.dgmGroupData)(one.InternalObject)).Name.CompareTo(((bridaVik.DataStructures.dgmGroupData)(two.InternalObject)).Name);
            }
            else if ((one.InternalObject is bridaVik.DataStructures.dgmGroupData))
            {
                one.SubObjectList.Sort(compareNodeByKennziffer);
                return 1;
            }
            else if ((two.InternalObject is bridaVik.DataStructures.dgmGroupData))
            {
                two.SubObjectList.Sort(compareNodeByKennziffer);
                return -1;
            }
            else
            {
                return 0;
            }
        }

        //-------------------------------------
        public void PerformSortTreeByKennziffer()
        {
            // Without a root node there is nothing to sort or refresh.
            torvaRel.CommonDataObjectNode rootNode = dgmModuleInterface._Instance.GetRootNode();
            if (rootNode == null)
            {
                return;
            }

            rootNode.SubObjectList.Sort(compareNodeByKennziffer);
            foreach (var item in rootNode.SubObjectList)
            {
                // Connected subnode lists are cleared after the reorder and before the horizon
                // data reload and the refreshes that follow.
                item.ClearConnectedSubnodesList();
            }

            bool datavalid = this.ReloadHorizonData(true);
            dgmModuleInterface._Instance.PerformCompleteRefresh();

            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
        }

        //-------------------------------------
        //-------------------------------------
        private class triangulationTask : taskDescriptionBase
        {
            /// <summary>
            /// The caller must set CurrentHorizon, complete and removedefinedhulls before the task
            /// runs.
            /// </summary>
            public triangulationTask()
            {
                //nothing to do
            }

            /// <summary>
            /// Horizon whose InternalTriangulation is rebuilt and whose draw buffer is redrawn at
            /// the end.
            /// </summary>
            public bridaVik.DataStructures.dgmHorizon CurrentHorizon;
            /// <summary>
            /// Selects between the two triangulation paths in EventTaskPerformingMainfunction,
            /// which pass different flag sets to PerformTriangulationWithEdgeControl.
            /// </summary>
            public bool complete;
            /// <summary>
            /// When set, all defined hulls are removed from the horizon before triangulating, in
            /// either path.
            /// </summary>
            public bool removedefinedhulls;

            /// <summary>
            /// Both paths triangulate with edge control and report the elapsed time through
            /// GC.DisplayText. They then compute hulls and borderlines between two
            /// REALLYSetCalculationData calls. Only the complete path runs the small-triangle check
            /// with tolerance 0.003 and times it separately. Only the other path calls
            /// SetCalculationData before triangulating.
            /// </summary>
            public override void EventTaskPerformingMainfunction()
            {
                TimerTool T = new TimerTool();
                T.StartWatch();
                if (this.complete)
                {
                    if (this.removedefinedhulls)
                    {
                        CurrentHorizon.PerformRemoveAllDefinedHulls();
                    }

                    var returntest = zalroRia.TriangulationFunctionInterface.PerformTriangulationWithEdgeControl(CurrentHorizon.InternalTriangulation,
                                                                                                                         false,
                                                                                                                         false,
                                                                                                                         true,
                                                                                                                         false,
                                                                                                                         false);
                    T.StopWatch();
                    dgmModuleInterface._Instance.GC.DisplayText("TRIANGULATION TIME=" + T.GetTotalMilliseconds().ToString() + "ms");
                    // The timer is started again around the small-triangle pass so that its time
                    // is reported under its own label.
                    T.StartWatch();
                    zalroRia.constrainedTriangulationPartialTriangulationTool.PerformCheckAndSwitchSmallTriangles(CurrentHorizon.InternalTriangulation.GetStandardSolidgroup(), null, CurrentHorizon.InternalTriangulation.InternalCalculationData.NeighbourTool, 0.003, false, null);
                    T.StopWatch();
                    dgmModuleInterface._Instance.GC.DisplayText("TRIANGULATION FALSE TIME=" + T.GetTotalMilliseconds().ToString() + "ms");
                    // Calculation data is set before the hull and borderline calculation and again
                    // after it, since that calculation changes the triangulation.
                    CurrentHorizon.InternalTriangulation.REALLYSetCalculationData();
                    var returnval = CurrentHorizon.PerformCalculateHullsAndBorderlines(false);
                    CurrentHorizon.InternalTriangulation.REALLYSetCalculationData();
                }
                else
                {
                    if (this.removedefinedhulls)
                    {
                        CurrentHorizon.PerformRemoveAllDefinedHulls();
                    }

                    CurrentHorizon.InternalTriangulation.SetCalculationData();
                    
                    var returntest = zalroRia.TriangulationFunctionInterface.PerformTriangulationWithEdgeControl(CurrentHorizon.InternalTriangulation,
                                                                                                                            true,
                                                                                                                            true,
                                                                                                                            false,
                                                                                                                            true,
                                                                                                                            false);
                    T.StopWatch();
                    dgmModuleInterface._Instance.GC.DisplayText("TRIANGULATION TIME=" + T.GetTotalMilliseconds().ToString() + "ms");
                    CurrentHorizon.InternalTriangulation.REALLYSetCalculationData();
                    var returnval = CurrentHorizon.PerformCalculateHullsAndBorderlines(false);
                    CurrentHorizon.InternalTriangulation.REALLYSetCalculationData();
                }

                // The horizon's buffer is redrawn first, then temporary graphics are cleared and
                // everything is redrawn.
                CurrentHorizon.GetDrawDataBuffer().Redraw();
                dgmModuleInterface._Instance.GC.ClearTemporaryGraphicAndRedrawAll();
            }
        }

        //-------------------------------------
        //-------------------------------------

        //-------------------------------------
        public void CallHorizonCorrectionDialog(bridaVik.DataStructures.dgmHorizon dgm)
        {
            // Wraps the horizon in a dgmFunctionHorizonCorrection object and hands it to the
            // virtual dialog method.
            bridaVik.FunctionCheck.dgmFunctionHorizonCorrection functionobj = new bridaVik.FunctionCheck.dgmFunctionHorizonCorrection();
            functionobj.CurrentDGM = dgm;
            this.PerformCallHorizonCorrectionDialog(functionobj);
        }

        /// <summary>
        /// Empty here, so the correction dialog call has no effect unless a derived class overrides
        /// this method.
        /// </summary>
        public virtual void PerformCallHorizonCorrectionDialog(bridaVik.FunctionCheck.dgmFunctionHorizonCorrection functionobj)
        {
        }
    }

    //-------------------------------------
    public class HorizonDataEditProperties
    {
        /// <summary>
        /// Plain option fields with no logic. The two point group flags default to true, while the
        /// line group flags, interactivForm and the references default to false or null.
        /// </summary>
        public torvaRel.CommonDataNamedPointGroupInternal pointgroup;
        public torvaRel.CommonDataLineGroupInternal linegroup;
        public bool selectLineGroup;
        public bool enableCheckedComboboxEdit_LineGroup;
        public bool interactivForm;
        public object caller;
        public bool selectpointgroup = true;
        public bool enableComboBoxEdit_Pointgroup = true;
    }

    /// <summary>
    /// Carries the edited horizon and the caller, both fixed at construction and exposed read-only.
    /// </summary>
    public class garvotor_DGMEditFinishedEventArgs : EventArgs
    {
        private bridaVik.DataStructures.dgmHorizon dgm;
        private object caller;
        public garvotor_DGMEditFinishedEventArgs(bridaVik.DataStructures.dgmHorizon dgm, object caller)
        {
            this.dgm = dgm;
            this.caller = caller;
        }

        public bridaVik.DataStructures.dgmHorizon DGM => dgm;
        public object Caller => caller;
    }

    //-------------------------------------
    public class DgmExportPruefDatei
    {
        //-------------------------------------
        public class PointEntry : IComparable<PointEntry>
        {
            /// <summary>
            /// The sort key is taken from IF_GetName once, so setting Vertex later does not change
            /// SortValue.
            /// </summary>
            public PointEntry(zalroRia.constrainedTriangulationVertex vx)
            {
                Vertex = vx;
                this.SortValue = this.Vertex.IF_GetName();
            }

            public zalroRia.constrainedTriangulationVertex Vertex { get; set; }

            public string SortValue { get; set; } = string.Empty;

            /// <summary>
            /// Compares the keys with string.CompareTo, which is culture-sensitive, and other must
            /// not be null.
            /// </summary>
            public int CompareTo(PointEntry other)
            {
                return this.SortValue.CompareTo(other.SortValue);
            }
        }

        //-------------------------------------
        public class TriangleEntry : IComparable<TriangleEntry>
        {
            /// <summary>
            /// Rotates the three vertex names so the strictly smallest comes first while keeping
            /// their cyclic order. For example B, C, A gives A, B, C and the key "ABC". If no name
            /// is strictly smallest, as with A, A, B, the original order is kept. All three
            /// vertices must be constrainedTriangulationVertex objects with non-null names.
            /// </summary>
            public TriangleEntry(Triangle tri)
            {
                Tri = tri;
                string n1 = ((zalroRia.constrainedTriangulationVertex)(tri.Vertex1)).Name;
                string n2 = ((zalroRia.constrainedTriangulationVertex)(tri.Vertex2)).Name;
                string n3 = ((zalroRia.constrainedTriangulationVertex)(tri.Vertex3)).Name;
                if (n1.CompareTo(n2) < 0 && n1.CompareTo(n3) < 0)
                {
                    P1NAME = n1;
                    P2NAME = n2;
                    P3NAME = n3;
                }
                else if (n2.CompareTo(n1) < 0 && n2.CompareTo(n3) < 0)
                {
                    P1NAME = n2;
                    P2NAME = n3;
                    P3NAME = n1;
                }
                else if (n3.CompareTo(n1) < 0 && n3.CompareTo(n2) < 0)
                {
                    P1NAME = n3;
                    P2NAME = n1;
                    P3NAME = n2;
                }
                else
                {
                    P1NAME = n1;
                    P2NAME = n2;
                    P3NAME = n3;
                }

                this.SortValue = P1NAME + P2NAME + P3NAME;
            }

            public Triangle Tri { get; set; }

            public string SortValue { get; set; } = string.Empty;
            public string P1NAME { get; set; } = string.Empty;
            public string P2NAME { get; set; } = string.Empty;

            public string P3NAME { get; set; } = string.Empty;
            public int CompareTo(TriangleEntry other)
            {
                return this.SortValue.CompareTo(other.SortValue);
            }
        }

        /// <summary>
        /// FindCorrespondingHulls replaces this tool on each call, so its CorrespondingHorizonList
        /// reflects only the last call.
        /// </summary>
        public bridaVik.FunctionHorizonCut.ToolHullFunctions HullTool = new bridaVik.FunctionHorizonCut.ToolHullFunctions();
        /// <summary>
        /// Counter behind generated "T-n" names; it is reset only by InitPointData.
        /// </summary>
        private int _correctionPointNumber;
        /// <summary>
        /// Name index used to drop later vertices whose name has already been collected.
        /// </summary>
        private Dictionary<string, zalroRia.constrainedTriangulationVertex> _pointNames = new Dictionary<string, zalroRia.constrainedTriangulationVertex>();
        /// <summary>
        /// Collected vertices in order of first appearance, exposed read-only through PointList.
        /// </summary>
        private List<zalroRia.constrainedTriangulationVertex> _pointList = new List<zalroRia.constrainedTriangulationVertex>();

        public IReadOnlyList<zalroRia.constrainedTriangulationVertex> PointList => this._pointList.AsReadOnly();
        /// <summary>
        /// Call this before a new collection. Otherwise points and generated numbering carry over
        /// from the previous run.
        /// </summary>
        public void InitPointData()
        {
            this._pointNames.Clear();
            this._pointList.Clear();
            this._correctionPointNumber = 0;
        }

        /// <summary>
        /// Only triangles flagged IsCurrentlyUsedTriangle contribute. Each of their three vertices
        /// is offered, and shared vertices are kept once by name.
        /// </summary>
        public void SaveAllHorizonPoints(List<bridaVik.DataStructures.dgmHorizon> dgmList)
        {
            foreach (var dgm in dgmList)
            {
                foreach (Triangle t in dgm.InternalTriangulation.Groups.GetCompleteTriangleList())
                {
                    if (t.IsCurrentlyUsedTriangle)
                    {
                        this.SaveHorizonPoint(_pointNames, _pointList, (zalroRia.constrainedTriangulationVertex)(t.Vertex1));
                        this.SaveHorizonPoint(_pointNames, _pointList, (zalroRia.constrainedTriangulationVertex)(t.Vertex2));
                        this.SaveHorizonPoint(_pointNames, _pointList, (zalroRia.constrainedTriangulationVertex)(t.Vertex3));
                    }
                }
            }
        }

        /// <summary>
        /// A vertex with an empty name is renamed on the vertex itself: with the counter at 4 it
        /// becomes "T-5". Any vertex whose name is already in the dictionary is skipped, even if it
        /// sits at another position. The name must not be null.
        /// </summary>
        public void SaveHorizonPoint(Dictionary<string, zalroRia.constrainedTriangulationVertex> pointht, List<zalroRia.constrainedTriangulationVertex> pointlist, zalroRia.constrainedTriangulationVertex checkpoint)
        {
            string pname = checkpoint.Name;
            if (pname.Length < 1)
            {
                this._correctionPointNumber++;
                pname = "T-" + _correctionPointNumber.ToString();
                checkpoint.Name = pname;
            }

            if (!pointht.ContainsKey(pname))
            {
                pointht.Add(pname, checkpoint);
                pointlist.Add(checkpoint);
            }
        }

        /// <summary>
        /// Returns the closest point strictly within 0.1 of searchpoint, or null if there is none
        /// or the list is empty. Because the limit shrinks to each better distance and the test is
        /// strict, the first of equally close points wins.
        /// </summary>
        public static zalroRia.constrainedTriangulationVertex GetNearestPoint(IReadOnlyList<zalroRia.constrainedTriangulationVertex> pointlist, InterfacePointBase searchpoint)
        {
            zalroRia.constrainedTriangulationVertex retval = null;
            double maxdist = 0.1;
            foreach (var pointtest in pointlist)
            {
                double dist = GeometrieManager.GeoTool.Get().PointDistance(searchpoint, pointtest);
                if (dist < maxdist)
                {
                    maxdist = dist;
                    retval = pointtest;
                }
            }

            return retval;
        }

        /// <summary>
        /// Trims, turns a comma into a point and right-pads the decimals with zeros, without
        /// truncating. For example "12,5" with 3 gives "12.500", "7" with 2 gives "7.00", and
        /// "1.23456" with 2 stays unchanged. With decLen 0 and no point, "7" becomes "7.".
        /// </summary>
        public static string FormatStringLikeFloat(string inVal, int decLen)
        {
            inVal = inVal.Trim();
            inVal = inVal.Replace(",", ".");
            int pospoint = inVal.IndexOf(".");
            string dec = "";
            if (pospoint >= 0)
            {
                string ival = inVal.Substring(0, pospoint);
                dec = inVal.Substring(pospoint + 1, inVal.Length - pospoint - 1);
                dec = dec.PadRight(decLen, '0');
                return ival + "." + dec;
            }
            else
            {
                inVal = inVal + ".";
                int strlen = inVal.Length;
                return inVal.PadRight(strlen + decLen, '0');
            }
        }

        /// <summary>
        /// Returns true only when the tool creates corresponding horizons and the list is not
        /// empty. Before that, both horizons of every pair get calculation data set and their hulls
        /// and borderlines recomputed.
        /// </summary>
        public bool FindCorrespondingHulls(bridaVik.DataStructures.dgmHorizon dgmOne, bridaVik.DataStructures.dgmHorizon dgmTwo)
        {
            this.HullTool = new bridaVik.FunctionHorizonCut.ToolHullFunctions();
            if (this.HullTool.CreateCorrespondingHorizonsFromHulls(dgmOne, dgmTwo))
            {
                foreach (var c in this.HullTool.CorrespondingHorizonList)
                {
                    c.horizonONE.IF_SetCalculationData();
                    c.horizonONE.PerformCalculateHullsAndBorderlines(false);
                    c.horizonTWO.IF_SetCalculationData();
                    c.horizonTWO.PerformCalculateHullsAndBorderlines(false);
                }

                return this.HullTool.CorrespondingHorizonList.Any();
            }

            return false;
        }

        /// <summary>
        /// Builds search data for both horizons, checks point names by distance, adjusts hulls and
        /// connects the horizons into two result horizons. The results then take the input
        /// Kennziffer values and get additional point names.
        /// </summary>
        public void HorizonsCorrection(bridaVik.DataStructures.dgmHorizon dgmOne, bridaVik.DataStructures.dgmHorizon dgmTwo)
        {
            string savepositionOne = dgmOne.InternalPropertyData.Position;
            dgmOne.InternalTriangulation.InternalPointData.CreateSearchData(2000);
            dgmTwo.InternalTriangulation.InternalPointData.CreateSearchData(2000);
            bridaVik.FunctionHorizonCut.ToolPointNameCheck.Init();
            bridaVik.FunctionHorizonCut.ToolPointNameCheck.CheckPointNamesWithOriginalByDistance(new List<bridaVik.DataStructures.dgmHorizon> { dgmOne, dgmTwo }, dgmOne, dgmTwo);
            briraVik.bridaVik.FunctionQuantitativeDetermination.FunctionToolHorizonHullAdjustment test = new briraVik.bridaVik.FunctionQuantitativeDetermination.FunctionToolHorizonHullAdjustment();
            test.Perform(dgmOne, dgmTwo);

            var assignmenttool = new zalroRia.TriangulationToolConnectObjectsNEWSOLUTION();
            assignmenttool.StartForCorrectionREB(dgmOne, dgmTwo);

            ((bridaVik.DataStructures.dgmHorizon)(assignmenttool.resultHorizonONE)).InternalPropertyData.Kennziffer = dgmOne.InternalPropertyData.Kennziffer;
            ((bridaVik.DataStructures.dgmHorizon)(assignmenttool.resultHorizonTWO)).InternalPropertyData.Kennziffer = dgmTwo.InternalPropertyData.Kennziffer;

            bridaVik.FunctionHorizonCut.ToolPointNameCheck.Init();
            // Both result counters are set before additional names are created for either horizon.
            bridaVik.FunctionHorizonCut.ToolPointNameCheck.SetPointCounter((bridaVik.DataStructures.dgmHorizon)(assignmenttool.resultHorizonONE));
            bridaVik.FunctionHorizonCut.ToolPointNameCheck.SetPointCounter((bridaVik.DataStructures.dgmHorizon)(assignmenttool.resultHorizonTWO));

            bridaVik.FunctionHorizonCut.ToolPointNameCheck.CreateAdditionalPointNames((bridaVik.DataStructures.dgmHorizon)(assignmenttool.resultHorizonONE));
            bridaVik.FunctionHorizonCut.ToolPointNameCheck.CreateAdditionalPointNames((bridaVik.DataStructures.dgmHorizon)(assignmenttool.resultHorizonTWO));
            // Reassigning the parameters only changes the local variables. The caller's references
            // still point to the input horizons, and the saved Position is written onto the first
            // result horizon.
            dgmOne = (bridaVik.DataStructures.dgmHorizon)(assignmenttool.resultHorizonONE);
            dgmTwo = (bridaVik.DataStructures.dgmHorizon)(assignmenttool.resultHorizonTWO);

            dgmOne.InternalPropertyData.Position = savepositionOne;
        }

        /// <summary>
        /// Runs the same hull tool steps on each horizon's standard solid group to remove all
        /// sub-triangles.
        /// </summary>
        public void RemoveInnerHulls(bridaVik.DataStructures.dgmHorizon dgmOne, bridaVik.DataStructures.dgmHorizon dgmTwo)
        {
            zalroRia.constrainedTriangulationHullTool tool = new zalroRia.constrainedTriangulationHullTool();
            tool.SetData(dgmOne.InternalTriangulation, dgmOne.InternalTriangulation.GetStandardSolidgroup());
            tool.PerformCreateCalculationDataComplete();
            tool.PerformRemoveAllSubTriangles();

            zalroRia.constrainedTriangulationHullTool tool2 = new zalroRia.constrainedTriangulationHullTool();
            tool2.SetData(dgmTwo.InternalTriangulation, dgmTwo.InternalTriangulation.GetStandardSolidgroup());
            tool2.PerformCreateCalculationDataComplete();
            tool2.PerformRemoveAllSubTriangles();
        }

        /// <summary>
        /// Returns the lowest z of the used triangles across all horizons, or double.MaxValue for
        /// an empty list. The upper bound from GetUsedTriangleZRange is ignored.
        /// </summary>
        public double GetHorizonsMinZ(List<bridaVik.DataStructures.dgmHorizon> dgmList)
        {
            double minx = double.MaxValue;
            foreach (var dgm in dgmList)
            {
                dgm.InternalTriangulation.GetUsedTriangleZRange(out var tminz, out var tmaxz);
                minx = System.Math.Min(minx, tminz);
            }

            return minx;
        }
    }
}
