/*
 * Presents one wall vertex as a property-grid item. Name, edge kind and fix state are read from
 * the vertex code, and coordinates show rounded to three decimals. Only the height lacks the
 * read-only attribute. The position comes from a second vertex, while the height is the first
 * vertex's Y value. SaveChanges writes the point back to the wall geometry through
 * AddFreeWallVertex. It does so only when the wall still resolves, the vertex is neither fixed nor
 * coded "unten", and the geometry is an HB_GeoWand.
 */
using System.Drawing.Design;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid;
using valtenia.VectorGeometry;
using torvaRel;
using System.ComponentModel;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Repository;
using lorlaZa;
using GeometrieManager;

namespace evneVio
{
    public class HB_WallPropertyPoint : graphicInteractivePropertyDataBase
    {
        private double x;
        private double y;
        private double z;
        private double radius;
        private string name = "";
        private CommonDataLineVertex originalVertex;
        /// <summary>
        /// Holds the wall by ID; GetParentWall resolves it on demand, and SaveChanges checks the
        /// result for null.
        /// </summary>
        private HB_GuidBauteil parentWallLink = new HB_GuidBauteil();
       
        public HB_WallPropertyPoint(string name, HB_Bauteil wall, CommonDataLineVertex vertex, CommonDataLineVertex verticalVertex)
        {
            this.name = name;
            parentWallLink = new HB_GuidBauteil(wall._MyID);
            originalVertex = vertex;
            // x and y come from verticalVertex while z is vertex.Y, so the height shown is the
            // first vertex's Y coordinate.
            x = verticalVertex.X;
            y = verticalVertex.Y;
            z = vertex.Y;
            // The radius is shown read-only and is never written back by SaveChanges.
            radius = vertex.Radius;
        }

        #region Properties

        #region Information

        #region LocalMembers



        [ReadOnly(true)]
        [Description("Punktname")]
        [Category("Information")]
        [DisplayName("Punktname")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [ReadOnly(true)]
        [Description("Kantentyp")]
        [Category("Information")]
        [DisplayName("Kante")]
        public EdgeType Kante
        {
            get 
            {
                // Checked in this order, so a code containing both "oben" and "unten" counts as
                // Oberkante.
                if (originalVertex.Code.Contains("oben"))
                    return EdgeType.Oberkante;
                else if (originalVertex.Code.Contains("unten"))
                    return EdgeType.Unterkante;
                else
                    return EdgeType.Undefiniert;
            }
            // The setter ignores the value, because the edge kind is derived from the vertex code.
            set { }
        }

        [ReadOnly(true)]
        [Description("Nicht veränderbarer Stützpunkt")]
        [Category("Information")]
        [DisplayName("fixer Punkt")]
        public FixBool isFix
        {
            get 
            {
                // Derived from the code on every read; SaveChanges skips vertices with this fix
                // code.
                if (originalVertex.Code.Contains(CommonDataMemberString.PunktFixCode))
                    return FixBool.ja;
                else
                    return FixBool.nein;
            }
            set { }
        }

        #endregion

        #endregion

        #region Geometrie

        #region LocalMembers

        [ReadOnly(true)]
        [Description("die X-Koordinate")]
        [Category("Geometrie")]
        [DisplayName("X")]
        public double X
        {
            // Shown rounded to three decimals, e.g. 12.34567 appears as 12.346, while the field
            // keeps full precision for SaveChanges.
            get { return System.Math.Round(x, 3); }
            set { x = value; }
        }

        [ReadOnly(true)]
        [Description("die Y-Koordinate")]
        [Category("Geometrie")]
        [DisplayName("Y")]
        public double Y
        {
            get { return System.Math.Round(y, 3); }
            set { y = value; }
        }

        [DisplayName("Höhe")]
        [Description("die Z-Koordinate")]
        [Category("Geometrie")]
        public double Z
        {
            get { return System.Math.Round(z, 3); }
            set { z = value; }
        }

        [ReadOnly(true)]
        [Description("der Radius")]
        [Category("Geometrie")]
        [DisplayName("Radius")]
        public double Radius
        {
            get { return System.Math.Round(radius, 3); }
            set { radius = value; }
        }




        #endregion

        #endregion

        #endregion

        #region Structs + Enums

        #region Enums

        public enum EdgeType { Oberkante, Unterkante, Undefiniert }
        public enum FixBool {nein, ja }


        #endregion

        #endregion

        #region public Methods

        public override void SaveChanges()
        {
            
            HB_Bauteil wall = GetParentWall();
            // The wall's normal line is built first and passed to AddFreeWallVertex together with
            // the wall's start point.
            GeoLine line = wall != null ? wall.CreateNormalLine() : null;

            if (wall != null)
            {
                if(!originalVertex.Code.Contains(CommonDataMemberString.PunktFixCode))
                {
                    // Vertices coded "unten" are never written back, so only upper or undefined
                    // edges change.
                    if (!originalVertex.Code.Contains("unten"))
                    {
                        if (wall.GetGeoObject() is HB_GeoWand)
                        {
                            HB_GeoWand geoWall = wall.GetGeoObject() as HB_GeoWand;

                            // Writes the edited height z at the position (x, y).
                            geoWall.AddFreeWallVertex(line, wall._StartPoint, new GeoPoint(x, y), z);
                        }
                    }
                }
                
            }
        }

        #endregion

        public HB_Bauteil GetParentWall()
        {
            return parentWallLink.GetBauteil();
        }
    }


}
