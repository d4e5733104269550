/*
 * Keeps a list of typed macro areas and a base line of profile points, and turns a chosen point of
 * an area's polyline into a 3D vertex. Polyline coordinates are read as a horizontal offset (X)
 * and a height difference (Y) relative to ProfileOptions.originalVertex.
 */
using System.Collections.Generic;
using GeometrieManager;
using torvaRel;
using solsaBex;

namespace priteRia
{
    public class MacroAreaContainer
    {
        private List<MacroArea> areas = new List<MacroArea>();

        private List<PavementProfilePoint> baseLine = new List<PavementProfilePoint>();

        public MacroAreaContainer()
        {
        }

        public List<MacroArea> Areas
        {
            get
            {
                return this.areas;
            }
            set
            {
                this.areas = value;
            }
        }

        public List<PavementProfilePoint> BaseLine
        {
            get
            {
                return this.baseLine;
            }
            set
            {
                this.baseLine = value;
            }
        }

        /// <summary>
        /// Appends a new area without checking for one of the same type. Lookups take the first
        /// match, so a later duplicate is never returned by TryGetVertexByType.
        /// </summary>
        public void AddMacroArea(GeoObjectPolyline Area, sideAreaTypes Type)
        {
            areas.Add(new MacroArea()
            {
                ProfileArea = Area,
                AreaType = Type,
            });
        }

        public bool TryGetVertexByType(ProfileOptions options, sideAreaTypes areaType, int pointIndex, out CommonDataLineVertex vertex)
        {
            MacroArea macroArea = null;
            foreach (MacroArea area in this.areas)
            {
                if (area.AreaType == areaType)
                {
                    macroArea = area;
                    break;
                }
            }

            // Fails when no area of that type exists or when pointIndex is past the end of the
            // polyline.
            if (macroArea != null && macroArea.ProfileArea.PL.Count > pointIndex)
            {
                GeoPoint retPoint = new GeoPoint();

                // X is passed as the distance along floorAngleRAD from the original vertex, which
                // gives the plan position. The height is the original Z plus Y, e.g. Z 100.0 and Y
                // -0.3 give 99.7.
                GeoTool.Get().CalculatePointVector(options.originalVertex, macroArea.ProfileArea.PL[pointIndex].X, options.floorAngleRAD, ref retPoint);

                vertex = new CommonDataLineVertex()
                {
                    X = retPoint.X,
                    Y = retPoint.Y,
                    Z = options.originalVertex.Z + macroArea.ProfileArea.PL[pointIndex].Y
                };

                return true;
            }

            vertex = null;
            return false;
        }
    }
}
