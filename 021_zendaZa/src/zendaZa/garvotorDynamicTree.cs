/*
 * Builds a tree as two volume objects: a trunk extruded from a circle of the trunk diameter, and a
 * top sitting on it, extruded from either a supplied cross section or a circle of the top
 * diameter. Callers set diameters, heights, materials, name and extrusion type through the
 * properties, then call createTree. createTree fills the two freeVerticalSegment fields through
 * setValues and clones them into world position via TC_3Dparts, with getShapeFactor supplying the
 * top's extrusion factor.
 */
using GeometrieManager;
using torvaRel;
using solvino;
using solvino.zalroRia;
using zalroRia;
using caltaBex;
using System;
using System.Collections.Generic;

namespace zendaZa
{
    public class garvotorDynamicTree
    {
        private double topHeight;
        private double trunkDiamater;
        private double topDiamater;

        private zendaZa.isl_ComponentCrossSection trunkSection;
        private zendaZa.isl_ComponentCrossSection topSection;
        private bool isStandardCircle;

        private freeVerticalSegment myTrunk = new freeVerticalSegment();
        private freeVerticalSegment myTop = new freeVerticalSegment();

        private extrusionTypes extrusionType = extrusionTypes.spheric;

        private string name = "";

        #region get/set
        /// <summary>
        /// Write-only setters; TrunkHeight writes straight into myTrunk, while the top height waits
        /// in topHeight until createTree.
        /// </summary>
        public double TrunkDiamater { set { trunkDiamater = value; } }
        public double TopDiamater { set { topDiamater = value; } }
        public double TrunkHeight { set { myTrunk.height = value; } }
        public double TopHeight { set { topHeight = value; } }
        public string Name { get { return name; } set { name = value; } }

        public zendaZa.isl_ComponentCrossSection TopSection { set { topSection = value; } }

        public ObreDex.GARVOTORMaterial TruncMat
        {
            get { return myTrunk.myMaterial; }
            set { myTrunk.myMaterial = value; }
        }

        public ObreDex.GARVOTORMaterial TopMat
        {
            get { return myTop.myMaterial; }
            set { myTop.myMaterial = value; }
        }
        public extrusionTypes ExtrusionType { get { return extrusionType; } set { extrusionType = value; } }


        #endregion
        #region Basics

        /// <summary>
        /// A section is usable when it has at least one inner line and the first one is closed.
        /// </summary>
        public static bool testShapeSection(isl_ComponentCrossSection sectionToTest)
        {
            if (sectionToTest == null || sectionToTest.InnerLineList.Count < 1)
                return false;
            return sectionToTest.InnerLineList[0].isClosed();
        }

        #endregion

        /// <summary>
        /// Creation of a tree with a given component cross section.Both sections (trunk and top) must have the same footprint. If the center value is given, the trunk must contain it.
        /// </summary>
        /// <param name="centerWorld">The world coordinates of the center of the trunk </param>
        /// <param name="locList">the list the created trunk and top are added to</param>

        public void createTree(GeoPoint3D centerWorld, ref List<VolumeObject3D> locList)
        {
            // The trunk section is rebuilt from trunkDiamater on every call. The top is replaced
            // by a circle only when no section or the empty section was set.
            createTrunk();
            if (topSection == null || (object)topSection == zendaZa.isl_ComponentCrossSections.EmptySection)
            {
                createTop();
            }
            // createTrunk always fills trunkSection, so only a supplied top section without inner
            // lines makes this method throw.
            if (trunkSection == null || trunkSection.InnerLineList.Count < 1)
            {
                throw new ArgumentNullException("trunkSection", "GeometryCreator No trunk section set");
            }
            if (topSection == null || topSection.InnerLineList.Count < 1)
            {
                throw new ArgumentNullException("topSection", "GeometryCreator No top section set");
            }


            setValues(ref myTrunk, trunkSection.InnerLineList[0], myTrunk.height, "Tree - trunk of Tree " + name);

            // The trunk always uses a conical extrusion with factor 0.5, whatever ExtrusionType
            // says.
            VolumeObject3D vol1 = TC_3Dparts.cloneSpecialForm(myTrunk, centerWorld, false, false, false, extrusionTypes.conical, 0.5);

            locList.Add(vol1);


            setValues(ref myTop, topSection.InnerLineList[0], topHeight, "Tree - top of Tree " + name);

            // The top starts at the trunk's upper end: a copy of the center raised by the trunk
            // height, leaving centerWorld itself unchanged.
            GeoPoint3D centerNewWorld = centerWorld.createCopy();
            centerNewWorld.Z += myTrunk.height;

            VolumeObject3D vol2 = TC_3Dparts.cloneSpecialForm(myTop, centerNewWorld, false, false, false, extrusionType, getShapeFactor());

            // Closes simple holes in the top mesh before it is added.
            bool msgOK = (MeshMedic.RepairVolumeObject3D(vol2, MeshMedic.Options.Default.WithMode(MeshMedic.MedicModes.CloseSimpleHoles)));
            vol2.FlagCalculateView2D = true;
            locList.Add(vol2);
        }

        /// <summary>
        /// A spheric extrusion always gets 0.1 and the standard circle gets 1.0. Otherwise the
        /// factor is half the top diameter over the largest distance from the section's gravity
        /// point to its vertices; for example, a top diameter of 6 and a farthest vertex at 4 give
        /// 3 / 4 = 0.75.
        /// </summary>
        private double getShapeFactor()
        {
            double retVal = 1.0;

            if (extrusionType == extrusionTypes.spheric)
            {
                return 0.1;
            }

            if (isStandardCircle) { return retVal; }

            if (topSection.InnerLineList.Count > 0)
            {
                GeoPoint gravity = new GeoPoint();
                bool gOK = topSection.InnerLineList[0].CalculateGravityPoint(ref gravity);
                double mind = Double.MinValue;
                double dist = 0;
                foreach (GeoPoint p in topSection.InnerLineList[0].PL)
                {
                    dist = GeoTool.Get().PointDistance(gravity, p);
                    if (dist > mind)
                    {
                        mind = dist;
                    }
                }
                retVal = (topDiamater / 2.0) / mind;
            }

            return retVal;
        }

        /// <summary>
        /// Sets the segment's parametric definition to footprint pl and the given height, sets up
        /// the vertical brep from them, and tessellates it under the new name with the segment's
        /// material.
        /// </summary>
        private void setValues(ref freeVerticalSegment actsegment, GeoObjectPolyline pl, double height, string newName)
        {


            actsegment.ObjectName = newName;
            actsegment.ParamCubeDef.Length = height;
            actsegment.ParamCubeDef.PolyDef = pl;
            bool stok = actsegment.ParamCubeDef.brepVerticalDef.setPointsOriginVertical(pl, actsegment.ParamCubeDef.Length);

            string message;
            actsegment.ParamCubeDef.brepVerticalDef.createTesselation(actsegment.ObjectName, actsegment.myMaterial, false, false, out message);
        }

        #region secondary

        private void createTrunk()
        {
            trunkSection = new zendaZa.isl_ComponentCrossSection();

            // A circle of 20 points around the local origin, which createTree then places at
            // centerWorld.
            trunkSection.InnerLineList.Add(ixderen.LineDataFunctions.TC_CreateSementedCircle.getCirclePoly2D(new GeoPoint3D(0.0, 0.0, 0.0), trunkDiamater / 2.0, 20));
        }

        private void createTop()
        {

            topSection = new zendaZa.isl_ComponentCrossSection();
            topSection.InnerLineList.Add(ixderen.LineDataFunctions.TC_CreateSementedCircle.getCirclePoly2D(new GeoPoint3D(0.0, 0.0, 0.0), topDiamater / 2.0, 20));
            isStandardCircle = true;
        }



        #endregion

    }
}
