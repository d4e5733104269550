/*
 * Represents a 3D point along a line that carries a station value, an optional vertexSource with
 * distance and offset, and a terrain height. Instances sort by innerStation through CompareTo, so
 * lists of them can be ordered along the line. The subclasses connectionVertex and endVertex are
 * detected by type checks in vertexType2D, Type and GelaendeHoehe, which choose the point kind and
 * whether a height is shown. createNewCopy is virtual, so each subclass returns a copy of its own
 * type.
 */
using System;
using GeometrieManager;
using solsaBex;
using fennoNor;

namespace WeldeLin
{
    [System.Serializable]
    public class connVertex : GeoPoint3D, IComparable<connVertex>
    {
        /// <summary>
        /// Null until addSource or a copy assigns it; Abstand, Versatz and ToString check for null
        /// and fall back to 0.0 or leave that part out.
        /// </summary>
        public vertexSource vSource;
        /// <summary>
        /// Sort key used by CompareTo; the vStation property reads and writes this same field.
        /// </summary>
        public double innerStation;
        /// <summary>
        /// Members are numbered 0, 1 and 2 in declaration order, and vertexType2D returns these
        /// numbers as integers.
        /// </summary>
        internal enum pointType2D 
        {
            Anschluss, Zwischenpunkt, Endpunkt
        }

        public connVertex()
        {
        }

        public connVertex(GeoPoint3D byPoint)
        {
            X = byPoint.X;
            Y = byPoint.Y;
            Z = byPoint.Z;
        }

        public connVertex(double px, double py, double pz)
        {
            X = px;
            Y = py;
            Z = pz;
        }

        public connVertex(double px, double py, double pz, double dist, double offSet, double slope, vertexType eType)
        {
            X = px;
            Y = py;
            Z = pz;
            addSource(dist, offSet, slope, eType);
        }

        public string Isybauname { get; set; }
        public string  PointAttribute { get; set; }
        public entwTypeList SewerType { get; set; }

        /// <summary>
        /// Example: a connectionVertex gives 0, an endVertex gives 2, and any other connVertex
        /// gives 1. The connectionVertex check runs first.
        /// </summary>
        public int vertexType2D
        {
            get
            {
                if (this is connectionVertex)
                {
                    return (int)pointType2D.Anschluss;
                }
                if (this is endVertex)
                {
                    return (int)pointType2D.Endpunkt;
                }
                return (int)pointType2D.Zwischenpunkt;
            }
        }

        public string Type
        {
            get
            {
                if (this is connectionVertex)
                {
                    return pointType2D.Anschluss.ToString();
                }
                if (this is endVertex)
                {
                    return pointType2D.Endpunkt.ToString();
                }
                return pointType2D.Zwischenpunkt.ToString();
            }
        }

        /// <summary>
        /// Holds -100.0 until a value is set.
        /// </summary>
        double gelHoehe = -100.0;
        public double GelHoehe
        {
            get
            {
                return gelHoehe;
            }
            set
            {
                gelHoehe = value;
            }
        }

        public double vStation
        {
            get
            {
                return innerStation;
            }
            set
            {
                innerStation = value;
            }
        }

        /// <summary>
        /// Only the two subclasses expose a height as text; a plain connVertex reads as an empty
        /// string and ignores writes.
        /// </summary>
        public string GelaendeHoehe
        {
            get
            {
                if (this is connectionVertex)
                {
                    return garvotorFormat.format(((connectionVertex)this).GelHoehe);
                }
                if (this is endVertex)
                {
                    return garvotorFormat.format(((endVertex)this).GelHoehe);
                }
                return string.Empty;
            }
            set
            {
                if (this is connectionVertex)
                {
                    ((connectionVertex)this).GelHoehe = Convert.ToDouble(value);
                }
                else
                {
                    if (this is endVertex)
                    {
                        ((endVertex)this).GelHoehe = Convert.ToDouble(value);
                    }
                }
            }
        }

        #region Implementation of ICompare

        /// <summary>
        /// Orders by innerStation only; equal stations compare as 0, so List.Sort may place them in
        /// any order. The argument must not be null.
        /// </summary>
        public int CompareTo(connVertex otherVertex)
        {
            int retVal = 0;

            if (innerStation < otherVertex.innerStation)
            {
                retVal = -1;
            }
            else if (innerStation > otherVertex.innerStation)
            {
                retVal = 1;
            }

            return retVal;
        }

        #endregion

        #region Copy

        /// <summary>
        /// Builds a new base-type object; vSource is duplicated through createCopy, so the copy and
        /// the original do not share it.
        /// </summary>
        public virtual connVertex createNewCopy()
        {
            connVertex retConVert = new connVertex();

            retConVert.X = this.X;
            retConVert.Y = this.Y;
            retConVert.Z = this.Z;
            retConVert.gelHoehe = this.gelHoehe;
            retConVert.vStation = vStation;

            if (vSource != null)
            {
                retConVert.vSource = vSource.createCopy();
            }
            return retConVert;
        }

        #endregion Copy

        #region new version

        /// <summary>
        /// For connection vertices the slope is dropped and stored as 0.0, while other types keep
        /// the given slope. Any previous vSource is replaced.
        /// </summary>
        public void addSource(double dist, double offSet, double slope, vertexType eType)
        {
            if (eType == vertexType.connection)
            {
                vSource = new vertexSource(dist, offSet, 0.0, eType);
            }
            else
            {
                vSource = new vertexSource(dist, offSet, slope, eType);
            }
        }

        public double Abstand
        {
            get
            {
                if (vSource != null)
                {
                    return vSource.dist;
                }
                return 0.0;
            }
        }

        public double Versatz
        {
            get
            {
                if (vSource != null)
                {
                    return vSource.offSet;
                }
                return 0.0;
            }
        }

        #endregion

        #region general
        /// <summary>
        /// The station comes from vStation, distance and offset appear only when a vSource exists,
        /// and Z is labelled as the height.
        /// </summary>
        public override string ToString()
        {
            string retString = "Station " + garvotorFormat.format(vStation);

            if (vSource != null)
            {
                retString += " Abstand " + garvotorFormat.format(vSource.dist) + " Versatz " + garvotorFormat.format(vSource.offSet);
            }

            retString += ", Höhe " + garvotorFormat.format(Z);
            return retString;
        }
        #endregion
    }
}
