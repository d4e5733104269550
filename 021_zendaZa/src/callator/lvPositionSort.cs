/*
 * Groups mengenObj objects under one OZ with the dimensions and user factor they share, and sorts
 * by OZ as text. getLvPos turns these fields into an lvPosition for a named object. writeDA11 asks
 * each grouped object to write its result for this OZ.
 */
using solvino;
using sytaTec;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;

namespace callator
{
    public class lvPositionSort : System.IComparable<lvPositionSort>
    {
        public double posSumValue = 0;
        public double thickness = 0;
        public double width = 0;
        public double weight = 0;
        public bool isPointPos = false;
        public bool useThickness = false;
        public geomType myType = geomType.Undefined;

        public string OZ = "";
        public string PosNumber = "";
        public string unit = "";
        public string shortText = "";

        public List<mengenObj> listOfObj = new List<mengenObj>();
        public string userFactor = "";

        public lvPositionSort() 
        {
        }

        public override string ToString()
        {
            return OZ;
        }
        /// <summary>
        /// Maps width to witdh and weight to specificWeight. posSumValue, isPointPos and myType are
        /// not carried over. OzOutput is set only when testOZ succeeds for this OZ and object name,
        /// otherwise it stays empty.
        /// </summary>
        public lvPosition getLvPos(string objName)
        {
            lvPosition retVal = new lvPosition();
            retVal.oz = OZ;
            retVal.PosNumber = PosNumber;
            retVal.unit = unit;
            retVal.ShortText = shortText;
            retVal.thickness = thickness;
            retVal.witdh = width;
            retVal.specificWeight = weight;
            retVal.userFactor = userFactor;
            retVal.useThickness = useThickness;

            string outPutOZ = "";
            if (exportD11._Instance.testOZ(OZ, objName, out outPutOZ))
            {
                retVal.OzOutput = outPutOZ;
            }

            return retVal;
        }
        public int CompareTo(lvPositionSort other)
        {
            return this.OZ.CompareTo(other.OZ);
        }
        /// <summary>
        /// Writes the objects in list order. Each one looks up its own position for this OZ through
        /// getPosByOZ.
        /// </summary>
        public void writeDA11()
        {
            foreach(mengenObj mObj in listOfObj)
            {
                mObj.writeResultSimple(mObj.getPosByOZ(OZ));
            }
        }
    }
}
