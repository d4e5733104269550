/*
 * Splits a building-block cube into a vertical stack of segments, one for each wall panel, and
 * tessellates each segment with its own name and material. createSegments reads the cube's start
 * and end top and base elevations from BrepCubeDef. It reserves the height of the first fixed
 * panel at the bottom, fills the space from the top down with the other panels, and finally places
 * the fixed panel at the original base. createTessalation then runs each stored segment's
 * tessellation, or the base cube's tessellation when no segments exist.
 */
using GeometrieManager;
using zendaZa;
using solvino;
using caldero;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zendaZa
{
    /// <summary>
    /// Ties a segment name and material to the cube that createTessalation tessellates.
    /// </summary>
    public class SegmentBufferObj
    {
        public string _SegmentName = "";
        public Parameter_Cube internalCube;
        public ObreDex.GARVOTORMaterial material;

        public SegmentBufferObj(string segmentName, ObreDex.GARVOTORMaterial extMaterial, Parameter_Cube externalCube)
        {
            _SegmentName = segmentName;
            material = extMaterial;
            internalCube = externalCube;
        }

        /// <summary>
        /// Only a vertical segment has a polygon definition; for any other cube this returns null,
        /// and that null is what reSetPointsTrapezoid receives.
        /// </summary>
        public GeometrieManager.GeoObjectPolyline getPolyDef()
        {
            if (this.internalCube is Parameter_VerticalSegment)
            {
                return ((Parameter_VerticalSegment)this.internalCube).PolyDef;
            }
            return null;
        }
    }
    /// <summary>
    /// parameter object for a building block panel
    /// </summary>
    public class Parameter_SegmentCube : Parameter_Cube, SerializationInterface
    {
        #region Data

        /// <summary>
        /// Stays null until createSegments runs or PanelCubes is set.
        /// </summary>
        private List<SegmentBufferObj> panelCubes;

        #endregion Data
        #region SerializationData
        public Parameter_SegmentCube(): base() { }

        public List<SegmentBufferObj> PanelCubes
        {
            get { return panelCubes; }
            set { panelCubes = value; }
        }
        #endregion SerializationData
        public override bool createTessalation(out string mssg )
        {
            mssg = "";

            // With no segments, the cube is tessellated as a single body.
            if (panelCubes == null  || panelCubes.Count == 0)
            {
                // the segments are missing
               return base.createTessalation( out mssg );
            }
            bool localTessalation = false;
            // Stops at the first failing segment and logs its message; the result is true only if
            // every segment succeeds.
            foreach (SegmentBufferObj actSegmentObj in this.panelCubes)
            {
                localTessalation = actSegmentObj.internalCube.createPanelTessalation(actSegmentObj._SegmentName, actSegmentObj.material, out mssg);
                if (!localTessalation)
                {
                    GARVOTOR_errorList._Instance.addError(actSegmentObj._SegmentName + " colldescription:" + mssg, ISL_ErrorTyp.Fehler);
                    break;
                }
            }

            return localTessalation;
        }

        public void createSegments(List<WallPanel> panels)
        {
            double height = 0;
            // 50/1000 gives 0.05, the smallest gap at both ends for which a slope segment or the
            // fixed panel is kept.
            double tolerance = 50.0 / 1000;
            double localStartElevTop, localEndElevTop;  // >>obere Höhe an der Neigungslinie
            double localStartElevBase, localEndElevBase; // >>untere Höhe an der Neigungslinie
            double localStartElevBase1, localEndElevBase1; // >>untere Höhe
            WallPanel fixPanel = null;
            double actCubeHeight;

            localStartElevTop = BrepCubeDef.elevStartTop;
            localEndElevTop = BrepCubeDef.elevEndTop;
            localStartElevBase = BrepCubeDef.elevStartBase;
            localEndElevBase = BrepCubeDef.elevEndBase;

            localStartElevBase1 = BrepCubeDef.elevStartBase;
            localEndElevBase1 = BrepCubeDef.elevEndBase;

            // Example: top 3.0/2.5 over base 0/0 gives 3.0 available, the larger of the two end
            // heights.
            actCubeHeight = Math.Max(localStartElevTop - localStartElevBase, localEndElevTop - localEndElevBase);

            panelCubes = new List<SegmentBufferObj>();
            foreach (WallPanel panel in panels)
            {
                // Only the first fixed panel counts: with a height of 0.3, the working base rises
                // to 0.3 and the available height drops to 2.7.
                if(panel.isFix)
                {
                    fixPanel = panel;
                    bool isCompensate = panel.isCompensate;
                    actCubeHeight -= panel.height;
                    localStartElevBase1 += panel.height;
                    localEndElevBase1 += panel.height;
                    break;
                }
            }
            SegmentBufferObj panelSegment;
            foreach (WallPanel panel in panels)
            {
                if (!panel.isFix)
                {
                    panelSegment = panel.getSegmentDef(this.length, this.width);
                    height = panel.height;

                    // The last panel does not fit, so it fills the space between the current top
                    // and the raised base. It is kept only if both ends exceed the tolerance, and
                    // the available height is then set to 0, which ends the loop.
                    if (actCubeHeight < height)
                    {
                        if (panelSegment.internalCube != null)
                        {
                            if (localStartElevTop - localStartElevBase1 > tolerance && localEndElevTop - localEndElevBase1 > tolerance)
                            {
                                panelSegment.internalCube.getBrepBaseDef().reSetPointsSlope(this, localStartElevTop, localEndElevTop, localStartElevBase1, localEndElevBase1);
                                panelSegment.internalCube.height = Math.Min(localStartElevTop - localStartElevBase1, localEndElevTop - localEndElevBase1);
                                this.panelCubes.Add(panelSegment);
                            }
                        }
                        else
                        {
                            GARVOTOR_errorList._Instance.addError("segment definition without cube");
                        }
                        actCubeHeight = 0;
                    }
                    else
                    {
                        // The panel is taller than the space at one end, so it is cut along the
                        // slope to the raised base; it is kept only while the cube's own height
                        // exceeds 0.001.
                        if (localStartElevTop - localStartElevBase1 < height || localEndElevTop - localEndElevBase1 < height)
                        {
                            if (panelSegment.internalCube != null)
                            {
                                panelSegment.internalCube.getBrepBaseDef().reSetPointsSlope(this, localStartElevTop, localEndElevTop, localStartElevBase1, localEndElevBase1);
                                panelSegment.internalCube.height = Math.Min(localStartElevTop - localStartElevBase1, localEndElevTop - localEndElevBase1);
                                if (this.height > 0.001)
                                {
                                    this.panelCubes.Add(panelSegment);
                                }
                            }
                            else
                            {
                                GARVOTOR_errorList._Instance.addError("segment definition without cube");
                            }
                        }
                        else
                        {
                            //  setz den panel dierekt auf die elevation des top, falls was nachheizt
                            localStartElevBase = localStartElevTop - height;
                            // Example: current top 3.0/2.5 and height 1.0 give a segment bottom of
                            // 2.0/1.5, which becomes the top for the next panel.
                            localEndElevBase = localEndElevTop - height;

                            panelSegment.internalCube.getBrepBaseDef().reSetPointsTrapezoid(this, panelSegment.getPolyDef(), height, localStartElevBase, localEndElevBase);
                            panelSegment.internalCube.height = height;
                            localStartElevTop = localStartElevBase;
                            localEndElevTop = localEndElevBase;

                            if (this.height > 0.001)
                            {
                                this.panelCubes.Add(panelSegment);
                            }
                        }

                        // Whatever is left is what the next panel can use.
                        actCubeHeight -= height;
                    }
                    // Stops once less than 0.01 remains.
                    if (actCubeHeight < 0.01) break;
                }
            }

            // The fixed panel is placed on the cube's original base elevations, and only when its
            // reserve exceeds the tolerance at both ends.
            if (fixPanel != null && localStartElevBase1 - BrepCubeDef.elevStartBase > tolerance
                && localEndElevBase1 - BrepCubeDef.elevEndBase > tolerance)
            {
                panelSegment = fixPanel.getSegmentDef(this.length, this.width);
                panelSegment.internalCube.height = fixPanel.height;
                bool bb= panelSegment.internalCube.getBrepBaseDef().reSetPointsTrapezoid(this, panelSegment.getPolyDef(), fixPanel.height, BrepCubeDef.elevStartBase, BrepCubeDef.elevEndBase);
                this.panelCubes.Add(panelSegment);

            }
        }
    }
}
