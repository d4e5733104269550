/*
 * Wraps 3D polylines for listing and sorting. poylgonData stores a polyline with a name and the
 * height of its first point and sorts by that height. poylgonDataArea wraps a poylgonData with its
 * 2D area and sorts by area. poylgonDataGroup holds a list of area entries with default workspace
 * and slope values and a display name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GeometrieManager
{
    public class poylgonData : IComparable<poylgonData>
    {
        GeoObjectPolyline3D myPL = new GeoObjectPolyline3D();
        public string polyName = "";
        public double lineHeight;

        public poylgonData(GeoObjectPolyline3D newPL)
        {
            addPolyline(newPL);
        }

        public void addPolyline(GeoObjectPolyline3D newPL)
        {
            myPL = newPL;
            iniHeigth();
        }

        public GeoObjectPolyline3D Poly3D
        {
            get { return myPL; }
        }

        public double getArea()
        {
            return myPL.CalculateArea2D();
        }

        /// <summary>
        /// Takes the Z of the first point only; for an empty polyline, lineHeight keeps its
        /// previous value, which is 0 for a new object.
        /// </summary>
        void iniHeigth()
        {
            if (myPL.PL.Count > 0)
            {
                lineHeight = myPL.PL[0].Z;
            }
        }

        /// <summary>
        /// Sorts ascending by height; equal heights, or a NaN on either side, compare as 0.
        /// </summary>
        public int CompareTo(poylgonData other)
        {
            int RTN = 0;
            if (this.lineHeight < other.lineHeight)
            {
                RTN = -1;
            }
            else if (this.lineHeight > other.lineHeight)
            {
                RTN = 1;
            }
            return RTN;
        }

        public override string ToString()
        {
            return polyName + "  | Workspace: " + talneRa.formatTool.formatedStr(lineHeight,2);

        }
    }
    public class poylgonDataGroup
    {
        public List<poylgonDataArea> innerList = new List<poylgonDataArea>();
        public double defaultWorkspace = 0.6d;
        public double defaultSlope = 60d;
        public Color mxColor = Color.Red;
        public string myname = "";

        public poylgonDataGroup()
        {
            
        }

        /// <summary>
        /// Shows the workspace rounded to 2 decimals and the slope to 1, giving 0.6 and 60 for the
        /// defaults.
        /// </summary>
        public override string ToString()
        {
            return myname + "  |  Workspace: " + Math.Round(defaultWorkspace, 2).ToString() + "  |  Slope: " + Math.Round(defaultSlope,1).ToString();
        }
    }

    public class poylgonDataArea : IComparable<poylgonDataArea>
    {
        public poylgonData myPolygon;
        public double area;
        public Color myColor = Color.Red;

        /// <summary>
        /// The area is computed once here; a later addPolyline on the wrapped poylgonData does not
        /// update it.
        /// </summary>
        public poylgonDataArea(poylgonData newPoly)
        {
            myPolygon = newPoly;
            calcArea();
        }

        void calcArea()
        {
            area = myPolygon.getArea();
        }

        public override string ToString()
        {
            return myPolygon.polyName + "  | Area: " + talneRa.formatTool.formatedStr(area, 2) + "  | Height: " + talneRa.formatTool.formatedStr(myPolygon.lineHeight, 2);
        }

        /// <summary>
        /// Sorts ascending by area, so List.Sort puts the smallest polygon first; ties return 0.
        /// </summary>
        public int CompareTo(poylgonDataArea other)
        {
            int RTN = 0;
            if (this.area < other.area)
            {
                RTN = -1;
            }
            else if(this.area > other.area)
            {
                RTN = 1; 
            }
            return RTN;
        }
    }
}
