/*
 * Stores one station and elevation point of a layer line. It exposes both values as properties
 * whose attributes label them for a property grid, and it sorts by station. It copies itself
 * together with its source name. It also defines and fills the data table row that stores it under
 * a layer's ID.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace WeldeLin
{
    public class layerVertex : System.IComparable<layerVertex>
    {
        double station;
        double height;
        /// <summary>
        /// These attributes show FromPipe as a read-only entry in a property grid, while Elevation
        /// and Station below are marked editable.
        /// </summary>
        [Description("Kopiert von anderer Haltung")]
        [DisplayName("von Haltung")]
        [ReadOnly(true)]
        [Category("Sonstiges")]
        public string FromPipe { get; set; } = "";

        public layerVertex(double stat, double height)
        {
            this.station = stat;
            this.height = height;
        }
        /// <summary>
        /// Orders by station only; vertices at the same station compare as 0, so List.Sort leaves
        /// their relative order unspecified.
        /// </summary>
        public int CompareTo(layerVertex otherVertex)
        {
            int returnValue = 0;

            if (this.station < otherVertex.station)
            {
                returnValue = -1;
            }
            else
            {
                if (this.station > otherVertex.station)
                {
                    returnValue = 1;
                }
            }

            return returnValue;
        }
        public layerVertex createCopy()
        {
            return new layerVertex(this.station, this.height)
            {
                FromPipe = this.FromPipe
            };
        }
        /// <summary>
        /// Rounds both values to three decimals, so 12.34567 and 100.0004 show as "12.346 | 100".
        /// </summary>
        public override string ToString()
        {
            return $"{System.Math.Round(station,3)} | {System.Math.Round(height,3)}";
        }

        [DisplayName("Höhe [m +NN]")]
        [Description("Höhe [m]")]
        [ReadOnly(false)]
        [Category("Geometrie")]
        public double Elevation
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }
        [Description("Station [m]")]
        [ReadOnly(false)]
        [DisplayName("Station [m]")]
        [Category("Geometrie")]
        public double Station
        {
            get
            {
                return this.station;
            }
            set
            {
                this.station = value;
            }
        }
        /// <summary>
        /// Creates the vertex table that saveVertex writes to and that soilLayer.loadVertices
        /// reads. It must be added to the DataSet before any vertex is saved.
        /// </summary>
        public static void addSaveTable(DataSet ds)
        {
            DataTable dtLayers = new DataTable("T_DefVertical_Soll_vertex");
            DataColumn LayerID = dtLayers.Columns.Add("LayerID", typeof(string));
            DataColumn Station = dtLayers.Columns.Add("Station", typeof(double));
            DataColumn Elevation = dtLayers.Columns.Add("Elevation", typeof(double));
            ds.Tables.Add(dtLayers);
        }
        /// <summary>
        /// Each call appends one row, and the id ties the row to its owning layer for filtering on
        /// load.
        /// </summary>
        public void saveVertex(DataTable dt, Guid id)
        {
            DataRow myRow = dt.NewRow();
            myRow["LayerID"] = id;
            myRow["Station"] = this.station;
            myRow["Elevation"] = this.height;
            dt.Rows.Add(myRow);
        }
    }
}
