/*
 * A connVertex subtype for the end of a line, which copies itself as its own type and prints its
 * station, source, terrain height and depth.
 */
using System;
using fennoNor;


namespace WeldeLin
{
    [System.Serializable]
    public class endVertex : connVertex
    {
        #region new Constructors
        public endVertex()
        {
        }

        public endVertex(double px, double py, double pz)
        {
            X = px;
            Y = py;
            Z = pz;
        }

        /// <summary>
        /// Returns an endVertex, so the virtual copy keeps the subtype; vSource is duplicated, not
        /// shared.
        /// </summary>
        public override connVertex createNewCopy()
        {
            endVertex retConVert = new endVertex();

            retConVert.X = this.X;
            retConVert.Y = this.Y;
            retConVert.Z = this.Z;
            retConVert.GelHoehe = this.GelHoehe;
            retConVert.vStation = this.vStation;

            if (vSource != null)
            {
                retConVert.vSource = vSource.createCopy();
            }
            return retConVert;
        }

        #endregion Constructors

        #region Object Functions
        public override string ToString()
        {
            // Prefixed with "End:"; distance and offset are included only when a vSource exists,
            // and Z is labelled as depth.
            string retString = "End: Station " + garvotorFormat.format(vStation);

            if (vSource != null)
            {
                retString += " Abstand " + garvotorFormat.format(vSource.dist) + " Versatz " + garvotorFormat.format(vSource.offSet);
            }

            retString += ", Höhe " + garvotorFormat.format(GelHoehe) + ", Tiefe " + garvotorFormat.format(Z);

            return retString;
        }
        #endregion
    }
}
