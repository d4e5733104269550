/*
 * Data holders for an elling model. ellingObjectValues keeps the station polygons (ellingPoly) of
 * one GmObjectInfo. Each polygon carries station values and a list of pointNumber vertices.
 * subtractArea describes a recess or deduction: it gets its area from its connected curve, or from
 * length times width. isSubstract then decides from type, VOB mode and size whether the area is
 * deducted, and stores that decision in isGeneralSubstract. createCopy hands out a subtraction as
 * an independent instance by copying its curve, points and arcs item by item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using sytaTec;
using fennoNor;

namespace callator
{
    /// <summary>
    /// Holds the station polygons of an elling object. 
    /// </summary>
    public class ellingObjectValues
    {
        private readonly List<ellingPoly> _stationPolyList = new List<ellingPoly>();

        public ellingObjectValues(GmObjectInfo gmObjectInfo)
        {
            GmObjectInfo = gmObjectInfo;
        }

        public GmObjectInfo GmObjectInfo { get; }

        /// <summary>
        /// The list is exposed through AsReadOnly, so callers can read stations but must use
        /// AddStation to add one. The read-only view still reflects stations added later.
        /// </summary>
        public IReadOnlyCollection<ellingPoly> StationPolyList
        {
            get { return _stationPolyList.AsReadOnly(); }
        }

        public void AddStation(ellingPoly poly)
        {
            _stationPolyList.Add(poly);
        }
    }

    /// <summary>
    /// station polygon with its station values  
    /// </summary>
    public class ellingPoly
    {
        public double stationValue;
        public string stationSurfaceName = "";
        public double stationCorrectionFactor;
        public double stationCenterDistance;
        public double stationRadius;
        public double stationSurfaceArea;
        internal  double Length3D;
        public List<pointNumber> PL = new List<pointNumber>();
    }


    /// <summary>
    /// A point with validity state and point name 
    /// </summary>
    public class pointNumber : GeoPoint3D
    {
        public typ isValid;
        public string PointName = "";
        /// <summary>
        /// Returns a new pointNumber with the base coordinates plus isValid and PointName. Being
        /// virtual, it lets a subclass return a copy of its own type.
        /// </summary>
        public virtual pointNumber createCopy()
        {
            pointNumber pCopy = new pointNumber();
            this.CopyTo(pCopy);
            return pCopy;
        }
        protected void CopyTo(pointNumber point)
        {
            // Base geometry is copied first through GeoPoint3D's CopyTo, then the two fields this
            // class adds.
            base.CopyTo((GeoPoint3D)point);
            point.isValid = this.isValid;
            point.PointName = this.PointName;
        }

        public enum typ
        {
            valid,
            invalid
        }
    }



    /// <summary>
    /// Subtract Area in elling model
    /// </summary>
    public class subtractArea
    {
        public recessTypeList recessType;
        public double area = 0; //gross area m²
        /// <summary>
        /// volume of subtracted in elling model value
        /// </summary>
        public double volume = 0; //m³
        public double length = 0;
        public double width = 0;
        public double thickness = 0;
        public bool isZulage;
        public bool isGeneralSubstract;

        public vobTyp myType = vobTyp.other;
        public string Name = "";
        public bool isAreaPos = true; // Aussparung = true Aussparungsvolumen = false

        public GeoConnectedCurve cCurve = new GeoConnectedCurve();

        public List<pointNumber> pList = new List<pointNumber>();
        public List<D11Arc> ArcList = new List<D11Arc>();

        public bool isClockWise = true; 
        public subtractArea() { }

        /// <summary>
        /// Resets isGeneralSubstract to false on every call, then decides. A statArea is always
        /// deducted outside VOB mode. In VOB mode an area position needs an area of at least 2.5,
        /// e.g. 2.4 gives false and 2.5 gives true, and a volume position needs a volume of at
        /// least 0.5. Any other type is deducted unless it is a Zulage.
        /// </summary>
        public bool isSubstract()
        {
            
            isGeneralSubstract = false;
            if (myType == vobTyp.statArea) //here we check if area or volume is bigger as for area 2,5 and for volume 0.5
            {
                if (!exportD11._Instance.IsVOB)
                {
                    isGeneralSubstract = true;
                    return true;
                }

                if (isAreaPos)
                {

                    if (area >= 2.5)
                    {
                        isGeneralSubstract = true;
                    }
                }
                else
                {
                    if (volume >= 0.5)
                    {
                        isGeneralSubstract = true;
                    }

                }
            }
            else
            {
                if (!isZulage)
                {
                    isGeneralSubstract = true;
                }
            }
            return isGeneralSubstract;
        }

        /// <summary>
        /// fetch Area and volume from this physical object (area, volumen length width thickness)
        /// </summary>
        public void calcAreaAndVolume()
        {
            // The curve takes precedence over length and width whenever it has segments. Math.Abs
            // drops the sign that the polyline's winding gives the computed area.
            if (cCurve.CurveList.Count > 0)
            {
                var g = cCurve.CreatePolyline();
                area = Math.Abs(g.CalculateArea());
            }
            else
            {
                area = length * width;
            }
            // With a thickness of zero or below, volume keeps whatever value it had before this
            // call.
            if (thickness > 0)
                volume = area * thickness;
        }

        public string strAreaFormated()
        {
            return string.Format(exportD11.d11Format, area);
        }

        public string strVolumeFormated()
        {
            // Recomputes area times thickness instead of reading the volume field, so this shows 0
            // when thickness is 0 even if volume holds a value.
            return string.Format(exportD11.d11Format, (area * thickness));
        }


        /// <summary>
        /// gets the borders orientations (clockwise)
        /// </summary>
        public void testBorderDirectrionClocwise()
        {

            // isClockWise comes from constructor (true)
            if (cCurve.CurveList.Count > 0)
            {
                var polyL = cCurve.CreatePolyline();
                if (polyL.PL.Count > 0)
                {
                    // Only a positive signed area changes the flag, and only to false. Nothing
                    // here sets it back to true, so the result depends on the default or on an
                    // earlier call.
                    if (polyL.CalculateArea() > 0)
                    {
                        isClockWise = false;
                    }

                }

            }
        }



        /// <summary>
        /// Returns the Z of the point at pIndex, or 0 when the list is null or empty, the index is
        /// past the end, or the point is marked invalid. A caller cannot tell these cases apart
        /// from a real Z of 0.
        /// </summary>
        public double getZ_ValFromPointlist(int pIndex)
        {
            if (pList == null)
            {
                return 0;
            }
            if (pList.Count == 0)
            {
                return 0;
            }
            if (pIndex > pList.Count - 1)
            {
                return 0;
            }
            if (pList[pIndex].isValid == pointNumber.typ.valid)
            {
                return pList[pIndex].Z;
            }
            return 0;
        }


        /// <summary>
        /// we need a copy for remove already subtracted object from relevant surfaces
        /// </summary>
        /// <returns></returns>
        public subtractArea createCopy()
        {
            subtractArea sSA = new subtractArea();
            sSA.recessType = this.recessType;
            sSA.myType = this.myType;
            sSA.Name = this.Name;
            sSA.area = this.area;
            sSA.volume = this.volume;
            sSA.length = this.length;
            sSA.width = this.width;
            sSA.thickness = this.thickness;
            sSA.isZulage = this.isZulage;
            sSA.isAreaPos = this.isAreaPos;
            sSA.isGeneralSubstract = this.isGeneralSubstract;
            // The curve, the points and the arcs are copied item by item rather than sharing
            // lists. Removing or changing geometry in the copy therefore leaves this object's own
            // lists untouched.
            sSA.cCurve = (GeoConnectedCurve)this.cCurve.CreateNewCopy();

            foreach (var item in this.pList)
            {
                sSA.pList.Add(item.createCopy());
            }
            foreach (var item in this.ArcList)
            {
                sSA.ArcList.Add(item.createCopy());
            }
            sSA.isClockWise = this.isClockWise;
            return sSA;

        }

    }
}
