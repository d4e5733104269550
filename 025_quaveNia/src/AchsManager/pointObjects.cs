/*
 * Holds point records and curve-band segments along an axis, a container that saves and loads
 * those segments, and a number formatter used for their labels. mVertex and PickPoint route the
 * interface X and Y to their public fields and report themselves as 2D with Z read as 0.
 * curveBeltObject sorts by start station, serializes a fixed subset of its fields in a fixed
 * order, and zooms a graphics source onto its band using the offset and scale held statically by
 * clsAxisFinder. curveBeltListCcontainer hands itself to SerializationTool, which calls back into
 * DefineSerializationData to write or read the list.
 */
using GeometrieManager;
using solsaBex;
using System.Collections.Generic;
using caldero;


namespace AchsManager
{
    /// <summary>
    /// A point carrying a station and an axisDistance alongside its public X and Y fields; the
    /// constructor fills all four directly.
    /// </summary>
    public class limitExceedVertex : InterfacePointBase
    {
        public double X;
        public double Y;
        public double Station;
        public double axisDistance;

        public limitExceedVertex(double x, double y, double stat, double dist)
        {
            X = x;
            Y = y;
            Station= stat;
            axisDistance = dist;
        }

        double InterfacePointBase.X
        {
            get
            {
                throw new System.NotImplementedException();
            }

            set
            {
                throw new System.NotImplementedException();
            }
        }

        double InterfacePointBase.Y
        {
            get
            {
                throw new System.NotImplementedException();
            }

            set
            {
                throw new System.NotImplementedException();
            }
        }

        public double Z
        {
            get
            {
                throw new System.NotImplementedException();
            }

            set
            {
                throw new System.NotImplementedException();
            }
        }

        public bool Is3D
        {
            get
            {
                throw new System.NotImplementedException();
            }

        }
    }

    /// <summary>
    /// A vertex annotated with station, side, element type and index; only X and Y are set by the
    /// constructor, so the other fields keep their defaults until assigned.
    /// </summary>
    public class mVertex : InterfacePointBase
    {
        public double X;
        public double Y;
        public double Station;
        public double changeAnglePerMeter;
        public side mySide;
        public elementType eType;
        public int index;
        public mVertex(double x, double y)
        {
            X = x;
            Y = y;

        }


        /// <summary>
        /// The value shown after the radius label is changeAnglePerMeter multiplied by 400/(2π);
        /// for example 0.0157 gives about 1.0, which prints as "001.0000000".
        /// </summary>
        public override string ToString()
        {
            return index.ToString() + "\ntype:" + eType.ToString() + "\nstation: " + formatTool.formatedStr(Station, 3) 
                + "\nradius: " + formatTool.formatedStr(changeAnglePerMeter * 400/(2*System.Math.PI), 7) + "  " + mySide.ToString();
        }

        /// <summary>
        /// Callers using InterfacePointBase read and write the same public X field, so both views
        /// always agree.
        /// </summary>
        double InterfacePointBase.X
        {
            get
            {
                return X;
            }

            set
            {
                X = value;
            }
        }

        double InterfacePointBase.Y
        {
            get
            {
                return Y;
            }

            set
            {
                Y = value;
            }
        }

        public bool Is3D
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Z always reads 0, matching Is3D returning false.
        /// </summary>
        public double Z
        {
            get
            {
                return 0;
            }

            set
            {
                throw new System.NotImplementedException();
            }
        }
    }

    /// <summary>
    /// A picked point tied to a station and an index, with interface X and Y mapped onto its public
    /// fields like mVertex.
    /// </summary>
    public class PickPoint : InterfacePointBase
    {
        public double X;
        public double Y;
        public double Station;
        public int index;

        public PickPoint(double x, double y, double stat, int ind)
        {
            X = x;
            Y = y;
            Station = stat;
            index = ind;

        }

        double InterfacePointBase.X
        {
            get
            {
                return X;
            }

            set
            {
                X = value;
            }
        }

        double InterfacePointBase.Y
        {
            get
            {
                return Y;
            }

            set
            {
                Y = value;
            }
        }

        public bool Is3D
        {
            get
            {
                return false;
            }
        }

        public double Z
        {
            get
            {
                return 0;
            }

            set
            {
                throw new System.NotImplementedException();
            }
        }
    }

    /// <summary>
    /// The list is serialized as one generic object list under version 1, so each element writes
    /// itself through its own DefineSerializationData.
    /// </summary>
    public class curveBeltListCcontainer : SerializationInterface
    {
        public List<curveBeltObject> curveBeltList = new List<curveBeltObject>();

        public curveBeltListCcontainer()
        {

        }

        #region serialization
        public void WriteToFile(string filepath)
        {
            SerializationTool ST = new SerializationTool();
            ST.WriteToFile(this, filepath);
        }

        public void ReadFromFile(string filepath)
        {
            SerializationTool ST = new SerializationTool();
            bool succ = ST.ReadFromFile(this, filepath, true, false);
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(curveBeltList);
        }
        #endregion
    }

    /// <summary>
    /// A band between two vertex indices and two stations; only indices, type, stations, band
    /// value, end cause and side are persisted, while myArc, myLine and calculatedLength are not.
    /// </summary>
    public class curveBeltObject : System.IComparable<curveBeltObject>, SerializationInterface
    {
        public int startIndex;
        public int endIndex;
        public elementType Type;
        public string causeOfEnd = "";

        public double startStat;
        public double endStat;
        public double curveBandValue;
        public side mySide;
        public GeoArc myArc;
        public GeoLine myLine;
        public double calculatedLength;
        /// <summary>
        /// Reused by every zoomToMe call instead of allocating a new point.
        /// </summary>
        private GeoPoint zoomTo = new GeoPoint();

        public curveBeltObject()
        {

        }

        public curveBeltObject(int start, double stat)
        {
            startIndex = start;
            startStat = stat;
        }

        /// <summary>
        /// Counts vertex indices, not distance; start 4 and end 10 give 6.
        /// </summary>
        public int Length
        {
            get { return (endIndex-startIndex); }
        }

        /// <summary>
        /// Orders by startStat alone, so two bands starting at the same station compare as equal
        /// whatever their ends.
        /// </summary>
        public int CompareTo(curveBeltObject other)
        {
            int ret = 0;
            if (this.startStat < other.startStat)
            {
                ret = -1;
            }
            else if (this.startStat > other.startStat)
            {
                ret = 1;
            }
            return ret;
        }

        public override string ToString()
        {
            return startIndex.ToString() + " - " + endIndex.ToString() + "\nstat: " + formatTool.formatedStr(startStat,3) + " - " + 
                formatTool.formatedStr(endStat,3) + "  " + Type.ToString() + "  " + Length.ToString()+"\n" + causeOfEnd;
        }

        public void zoomToMe(lorlaZa.graphicDataSourceModule GI)
        {
            GeoExtents tmpExt = clsAxisFinder.ext;
            tmpExt.Init();

            // Centres horizontally on the midpoint station: startStat 100 and endStat 160 give
            // mLen 60 and X at offset.X plus 130.
            double mLen = this.endStat - this.startStat;
            zoomTo.X = clsAxisFinder.offset.X + this.startStat + mLen / 2;
            // The band value is scaled by bandScale before the offset is added, so Y follows the
            // drawing scale of clsAxisFinder.
            zoomTo.Y = clsAxisFinder.offset.Y + this.curveBandValue * clsAxisFinder.bandScale;

            bool success = tmpExt.ExtendByCoord(zoomTo.X, zoomTo.Y);

            if(tmpExt.IsValid())
            {
                // Extends by the band length in stations so the whole range stays in view around
                // the single centre point.
                tmpExt.ExtendByOffset(mLen);
                GI.ZoomToExtents(tmpExt);
            }
        }



        #region serialization

        /// <summary>
        /// Reading and writing share this method, so the order of Add calls is the file layout;
        /// reordering or inserting fields breaks files written under version 1.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {

            cb.HandleVersion(1);

            // data type int:
            cb.AddInt(ref this.startIndex);
            cb.AddInt(ref this.endIndex);

            // data type ENUM:
            this.Type = (elementType)cb.AddEnum((int)this.Type);

            // data type double:
            cb.AddDouble(ref this.startStat);
            cb.AddDouble(ref this.endStat);
            cb.AddDouble(ref this.curveBandValue);

            // data type string:
            cb.AddString(ref this.causeOfEnd);

            // data type ENUM:
            this.mySide = (side)cb.AddEnum((int)this.mySide);


        }

        #endregion
    }

    public static class formatTool
    {
        /// <summary>
        /// Builds a fixed-point format with three leading digits; 12.5 at precision 3 prints
        /// "012.5000".
        /// </summary>
        public static string formatedStr(double val, int precision)
        {
            string format = "000.0000";
            if (precision == 0)
                format ="000";
            else
                format = format.PadRight(5 + precision, '0') + "";

            return (val.ToString(format));            
        }

    }
}
