/*
 * Cuts groups of triangulated surfaces with a vertical plane through two 3D points and collects
 * the resulting line segments for each surface. Callers pick or create a named group with
 * AddNewGroup, which sets CurrentGroup, and then add containers to that group;
 * CreateVerticalCutByLine3D builds the shared CutDefinition. InitCut clears old segments.
 * PerformCut then walks every active group and lets CutDefinition clip each triangle's plane
 * intersection to the stretch between two border planes. It stores a segment container on an
 * object for each triangle group that produced segments, and PerformTriangleCut lowers the shared
 * MinimumValueZ along the way.
 */
using GeometrieManager;
using solsaBex;
using galnono;
using static zalroRia.TriangulationToolCutCommonData;
using System.Collections.Generic;
using System.Drawing;

namespace zalroRia
{
    public class TriangulationToolCutAtPlane3D
    {
        /// <summary>
        /// Target of every AddCutObjectWithOriginal overload; it stays null until AddNewGroup runs,
        /// so adding an object before that throws a NullReferenceException.
        /// </summary>
        public TriangulationDataGroup CurrentGroup;
        /// <summary>
        /// Created on first use by CreateVerticalCutByLine3D; PerformCut needs it set, because
        /// PerformCutWithObject dereferences it for every object it visits.
        /// </summary>
        public CutDefinition CurrentCutDefinition;
        public List<TriangulationDataGroup> GroupList = new List<TriangulationDataGroup>();
        /// <summary>
        /// Lowest Z of any triangle-plane intersection edge that produced a kept segment during the
        /// last PerformCut; it stays double.MaxValue when nothing was cut.
        /// </summary>
        public double MinimumValueZ = double.MaxValue;

        public TriangulationToolCutAtPlane3D()
        {
        }

        public void Clear()
        {
            this.GroupList.Clear();
        }

        /// <summary>
        /// Linear search by exact, case-sensitive string comparison; returns the first match, or
        /// null when no group has that name.
        /// </summary>
        public TriangulationDataGroup GetGroupByName(string groupname)
        {
            foreach (TriangulationDataGroup grp in this.GroupList)
            {
                if (grp.GroupName == groupname)
                {
                    return grp;
                }
            }
            return null;
        }

        /// <summary>
        /// An existing group with the same name is reused and its ModulName is left as it was, so
        /// repeated calls with one name never create duplicates; in both cases the group becomes
        /// CurrentGroup.
        /// </summary>
        public void AddNewGroup(string groupname, string modulname = "")
        {
            this.CurrentGroup = this.GetGroupByName(groupname);
            if (this.CurrentGroup == null)
            {
                this.CurrentGroup = new TriangulationDataGroup();
                this.CurrentGroup.GroupName = groupname;
                this.CurrentGroup.ModulName = modulname;
                this.GroupList.Add(this.CurrentGroup);
            }
        }

        /// <summary>
        /// Walks backwards so that RemoveAt does not shift the indexes still to be visited.
        /// </summary>
        public void RemoveEmptyGroups()
        {
            for (int i = this.GroupList.Count - 1; i >= 0; i--)
            {
                if (this.GroupList[i].CutObjectList.Count == 0)
                {
                    this.GroupList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// The three overloads differ only in which colors they forward to the new container; each
        /// appends to CurrentGroup.
        /// </summary>
        public void AddCutObjectWithOriginal(TriangulationContainer cont, object original)
        {
            TriangulationDataContainer can = new TriangulationDataContainer();
            can.SetTriangulationContainer(cont, original);
            this.CurrentGroup.CutObjectList.Add(can);
        }

        public void AddCutObjectWithOriginal(TriangulationContainer cont, Color segmentcolor, object original)
        {
            TriangulationDataContainer can = new TriangulationDataContainer();
            can.SetTriangulationContainer(cont, segmentcolor, original);
            this.CurrentGroup.CutObjectList.Add(can);
        }

        public void AddCutObjectWithOriginal(TriangulationContainer cont, Color segmentcolor, Color fillcolor, object original)
        {
            TriangulationDataContainer can = new TriangulationDataContainer();
            can.SetTriangulationContainer(cont, segmentcolor, fillcolor, original);
            this.CurrentGroup.CutObjectList.Add(can);
        }

        /// <summary>
        /// Reuses an existing CutDefinition when there is one, so only its planes and its station
        /// are replaced.
        /// </summary>
        public void CreateVerticalCutByLine3D(InterfacePointBase linepa, InterfacePointBase linepe, double startstation = 0)
        {
            if (this.CurrentCutDefinition == null)
            {
                this.CurrentCutDefinition = new CutDefinition();
            }

            this.CurrentCutDefinition.SetVerticalCutByLine3D(linepa, linepe, startstation);
        }

        /// <summary>
        /// Must run before a repeated PerformCut, because PerformCut only appends segment
        /// containers and never clears them; groups that are inactive keep their old segments.
        /// </summary>
        public void InitCut()
        {
            foreach (TriangulationDataGroup grp in this.GroupList)
            {
                if (grp.IsActive == false)
                {
                    continue;
                }

                foreach (TriangulationDataContainer cutobj in grp.CutObjectList)
                {
                    cutobj.CutSegmentContainerList.Clear();
                }
            }
        }

        /// <summary>
        /// Resets MinimumValueZ, then cuts every object of each active group in list order.
        /// </summary>
        public void PerformCut()
        {
            this.MinimumValueZ = double.MaxValue;
            foreach (TriangulationDataGroup grp in this.GroupList)
            {
                if (grp.IsActive == false)
                {
                    continue;
                }

                foreach (TriangulationDataContainer cutobj in grp.CutObjectList)
                {
                    this.PerformCutWithObject(cutobj);
                }
            }
        }

        /// <summary>
        /// The extents check skips objects that cannot reach the cut. Otherwise each triangle group
        /// gets its own segment container, which is stored only if at least one triangle produced a
        /// segment; the result of each single triangle cut is not needed here.
        /// </summary>
        private void PerformCutWithObject(TriangulationDataContainer cutobj)
        {
            if (this.CurrentCutDefinition.FastCheckCollisionPossible(cutobj.CollisionCheck) == true)
            {
                foreach (TriangleGroup grp in cutobj.Container.Groups.Groups)
                {
                    TriangulationDataBase.CutSegmentContainer3D newcontainer = new TriangulationDataBase.CutSegmentContainer3D();
                    foreach (valtenia.VectorGeometry.Triangle tri in grp.Triangles)
                    {
                        bool hasCut = this.CurrentCutDefinition.PerformTriangleCut(this, newcontainer, tri);
                    }

                    if (newcontainer.CutSegmentList.Count > 0)
                    {
                        cutobj.CutSegmentContainerList.Add(newcontainer);
                    }
                }
            }
        }

        public class TriangulationDataGroup
        {
            public bool IsActive = true;
            public string GroupName = string.Empty;
            public string ModulName = string.Empty;
            public List<TriangulationDataContainer> CutObjectList = new List<TriangulationDataContainer>();
            public TriangulationDataGroup()
            {
            }

            public override string ToString()
            {
                return this.GroupName;
            }
        }

        /// <summary>
        /// Holds the vertical cut plane and two border planes that limit the cut to the stretch
        /// between the defining points; OffsetX is added as the starting station when segments are
        /// mapped to 2D.
        /// </summary>
        public class CutDefinition
        {
            public double OffsetX = 0;
            public PlaneDefinitionCoordSys CutPlane = new PlaneDefinitionCoordSys();
            public PlaneDefinition BorderPlaneStart = new PlaneDefinition();
            public PlaneDefinition BorderPlaneEnd = new PlaneDefinition();

            public CutDefinition()
            {
            }

            /// <summary>
            /// The start border is built from linepa toward linepe and the end border from linepe
            /// toward linepa, with the arguments swapped, so the two planes mirror each other at
            /// opposite ends of the line; every plane gets CreateInternalPlaneTroughZero, and the
            /// cut plane also gets its transform.
            /// </summary>
            public void SetVerticalCutByLine3D(InterfacePointBase linepa, InterfacePointBase linepe, double startstation = 0)
            {
                this.CutPlane.CreateThroughTwoPointsVertical(linepa, linepe);
                this.CutPlane.CreateInternalPlaneTroughZero();
                this.CutPlane.CreateTransform();

                this.BorderPlaneStart.CreateByOriginAndDirection(linepa, linepe);
                this.BorderPlaneStart.CreateInternalPlaneTroughZero();

                this.BorderPlaneEnd.CreateByOriginAndDirection(linepe, linepa);
                this.BorderPlaneEnd.CreateInternalPlaneTroughZero();

                this.OffsetX = startstation;
            }

            /// <summary>
            /// True only when the extents are partly touched by the cut plane and lie at least
            /// partly on the positive side of both border planes.
            /// </summary>
            public bool FastCheckCollisionPossible(CollisionTestExtents3D check)
            {
                if (check.FastCheckIsPartlyAffectedByPlane(this.CutPlane))
                {
                    if ((check.FastCheckIsPartlyOnPositivePlaneSide(this.BorderPlaneStart) == true) & (check.FastCheckIsPartlyOnPositivePlaneSide(this.BorderPlaneEnd) == true))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Intersects the triangle with the cut plane, clips the resulting edge first against
            /// the start border and then against the end border, and stores what is left with 2D
            /// coordinates; returns true only when a segment was added.
            /// </summary>
            public bool PerformTriangleCut(TriangulationToolCutAtPlane3D tool, TriangulationDataBase.CutSegmentContainer3D segmentContainer, valtenia.VectorGeometry.Triangle tri)
            {
                // Tolerances are set to 1e-8 just for the intersection and popped straight after,
                // so later geometry runs with the previous values.
                valtenia.VectorGeometry.Global.PushEpsilon(1e-8, 1e-8);
                valtenia.VectorGeometry.Edge startedge = tri.Intersect3d(this.CutPlane.GetInternalPlane());
                valtenia.VectorGeometry.Global.PopEpsilon();

                if (startedge != null)
                {
                    CutSegment3D segment3D = null;

                    GeoPoint3D cp = new GeoPoint3D();
                    // Classifies the edge against the start border; when the edge is split, cp
                    // receives the crossing point.
                    galnono.PlaneDefinition.CutDescriptionTypeDef type = this.BorderPlaneStart.GetCompleteCutPositiveSide(startedge.StartPoint, startedge.EndPoint, ref cp);

                    // NoCutBoothPositive keeps the whole edge, CutStartPositive keeps the start
                    // point to cp, and CutEndPositive keeps the end point to cp; any other result
                    // leaves segment3D null and drops the triangle.
                    if (type == PlaneDefinition.CutDescriptionTypeDef.NoCutBoothPositive)
                    {
                        segment3D = new CutSegment3D(startedge);
                    }
                    else if (type == PlaneDefinition.CutDescriptionTypeDef.CutStartPositive)
                    {
                        segment3D = new CutSegment3D(startedge.StartPoint, cp);
                    }
                    else if (type == PlaneDefinition.CutDescriptionTypeDef.CutEndPositive)
                    {
                        segment3D = new CutSegment3D(startedge.EndPoint, cp);
                    }

                    if (segment3D != null)
                    {
                        CutSegment3D finalsegment = null;
                        // The same classification against the end border, applied to the already
                        // clipped segment; cp is overwritten.
                        type = this.BorderPlaneEnd.GetCompleteCutPositiveSide(segment3D.StartPointWCS, segment3D.EndPointWCS, ref cp);

                        if (type == PlaneDefinition.CutDescriptionTypeDef.NoCutBoothPositive)
                        {
                            finalsegment = new CutSegment3D(segment3D);
                        }
                        else if (type == PlaneDefinition.CutDescriptionTypeDef.CutStartPositive)
                        {
                            finalsegment = new CutSegment3D(segment3D.StartPointWCS, cp);
                        }
                        else if (type == PlaneDefinition.CutDescriptionTypeDef.CutEndPositive)
                        {
                            finalsegment = new CutSegment3D(segment3D.EndPointWCS, cp);
                        }

                        if (finalsegment != null)
                        {
                            // The Z minimum comes from the unclipped intersection edge, so it can
                            // be lower than the endpoints of the kept segment.
                            tool.MinimumValueZ = System.Math.Min(startedge.StartPoint.Z, tool.MinimumValueZ);
                            tool.MinimumValueZ = System.Math.Min(startedge.EndPoint.Z, tool.MinimumValueZ);

                            // Maps the segment into the cut plane's coordinate system and shifts
                            // the station by OffsetX.
                            finalsegment.CalculatePoints2D(this.CutPlane.CS, this.OffsetX);
                            segmentContainer.CutSegmentList.Add(finalsegment);
                            return true;
                        }
                    }
                }

                return false;
            }
        }
    }
}
