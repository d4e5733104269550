/*
 * A connVertex subtype for connection points that keeps its own station field alongside the
 * inherited one, and that copies and prints itself as its own type.
 */
using System;
using solsaBex;
using fennoNor;
using GeometrieManager;

namespace WeldeLin
{
    [System.Serializable]
    public class connectionVertex:connVertex
    {
        /// <summary>
        /// Separate from the inherited innerStation; createNewCopy copies both.
        /// </summary>
        double station = 0.0;

        #region Constructors

        public connectionVertex()
        {
        }

        public connectionVertex(double px, double py, double pz)
        {
            X = px;
            Y = py;
            Z = pz;
        }

        /// <summary>
        /// Returns a connectionVertex, so callers of the virtual base method keep the subtype.
        /// </summary>
        public override connVertex createNewCopy()
        {
            connectionVertex retConVert = new connectionVertex();

            retConVert.X = this.X;
            retConVert.Y = this.Y;
            retConVert.Z = this.Z;
            retConVert.GelHoehe = this.GelHoehe;
            retConVert.Station = this.station;
            retConVert.vStation = this.vStation;

            if (vSource != null)
            {
                retConVert.vSource = vSource.createCopy();
            }
            return retConVert;
        }

        /// <summary>
        /// The getter returns this vertex itself, so changes made through it change this object;
        /// the setter copies coordinates in through set3D.
        /// </summary>
        public GeoPoint3D Punkt
        {
            set
            {
                this.set3D(value);
            }
            get
            {
                return this;
            }
        }

        public double Station
        {
            set
            {
                station = value;
            }
            get
            {
                return station;
            }
        }
        #endregion Constructors

        #region Object Functions
        /// <summary>
        /// Shows the terrain height and Z, labelled as depth.
        /// </summary>
        public override string ToString()
        {
            return "Höhe " + garvotorFormat.format(GelHoehe) + ", Tiefe " + garvotorFormat.format(Z);
        }
        #endregion
    }
}
