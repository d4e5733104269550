/*
 * Stores a point as three double coordinates and connects it to the CAD layer's serialization,
 * transformation, extent and drawing calls. The X/Y/Z properties, the IF_ getters and setters and
 * both Set overloads all read or write the same three fields. Transforms change the fields in
 * place, while extents and drawing use only X and Y. Equality compares coordinates within a
 * tolerance rather than exactly.
 */
using System;
using BralaVel;
using GeometrieManager;
using talneRa;
using galnono;
using solsaBex;
using caldero;
using valtenia.VectorGeometry;
using lorlaZa;


namespace BralaVel
{
    /// <summary>
    /// 3D Punkt für CAD-Daten
    /// </summary>
    [Serializable()]
    public class CAD_Vertex_3D : CAD_Data_Base, InterfacePointBase, SerializationInterface, garvotor_interface_transformable, garvotor_interface_CADLAYER_Vertex3D,garvotor_interface_drawable
    {
        private double xcoord;
        private double ycoord;
        private double zcoord;

        public CAD_Vertex_3D()
        {
            
        }

        /// <summary>
        /// Z is not assigned here and keeps its default of 0, so this constructor gives a point in
        /// the XY plane.
        /// </summary>
        public CAD_Vertex_3D(double xc, double yc)
        {
            this.xcoord = xc;
            this.ycoord = yc;
        }

        public CAD_Vertex_3D(double xc, double yc, double zc)
        {
            Set(xc, yc, zc);
        }

        
        

        /// <summary>
        /// Writes the version marker, then X, Y and Z by reference, then the base class data. Keep
        /// this order so each stored value stays mapped to the same field.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddDouble(ref this.xcoord);
            cb.AddDouble(ref this.ycoord);
            cb.AddDouble(ref this.zcoord);
            base.DefineSerializationData(cb);
        }

        public void Set(double xc, double yc, double zc)
        {
            X = xc;
            Y = yc;
            Z = zc;
        }


        public void Set(InterfacePointBase vertex)
        {
            X = vertex.X;
            Y = vertex.Y;
            Z = vertex.Z;
        }


        public double X { get { return xcoord; } set { xcoord = value; } }
        public double Y { get { return ycoord; } set { ycoord = value; } }
        public double Z { get { return zcoord; } set { zcoord = value; } }


        public bool Is3D
        {
            get { return true; }
        }

        public override void Transform(transformationDefinitionBase transform)
        {
            transform.Transform(ref xcoord, ref ycoord, ref zcoord);
        }

        /// <summary>
        /// Performs the same in-place transform of all three coordinates as Transform.
        /// </summary>
        public override void TransformProject(transformationDefinitionBase transform)
        {
            transform.Transform(ref xcoord, ref ycoord, ref zcoord);
        }

        public override string ToString()
        {
            try
            {
                return " (" + talneRa.formatTool.formatedStr(zcoord, 3) + ")";
            }
            catch
            {
                return " (ERROR)";
            }
        }


        /// <summary>
        /// Only X and Y grow the box, so Z never affects the extents. The method always reports
        /// true.
        /// </summary>
        public override bool GetExtents(GeoExtents ext)
        {
            var d = ext.ExtendByCoord(this.X, this.Y);
            return true;
        }

     


        public double IF_GetX()
        {
            return X;
        }

        public double IF_GetY()
        {
            return Y;
        }

        public double IF_GetZ()
        {
            return Z;
        }

        public void IF_SetX(double value)
        {
            X = value;
        }

        public void IF_SetY(double value)
        {
            Y = value;
        }

        public void IF_SetZ(double value)
        {
            Z = value;
        }

        /// <summary>
        /// Combines the hash codes of the string forms of the three coordinates with XOR.
        /// </summary>
        public override int GetHashCode()
        {
            var dx = this.xcoord.ToString().GetHashCode();
            var dy = this.ycoord.ToString().GetHashCode();
            var dz = this.zcoord.ToString().GetHashCode();

            return dx ^ dy ^ dz;
        }

        /// <summary>
        /// Through 'as', any object that is not a CAD_Vertex_3D becomes null and therefore compares
        /// unequal to this instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this == (obj as CAD_Vertex_3D);
        }

        public static bool operator==(CAD_Vertex_3D left, CAD_Vertex_3D right)
        {
           
            // Covers the same instance and also two null references, which count as equal.
            if (object.ReferenceEquals(left, right))
            {
                return true;
            }

            // Sonderfall, falls eines der mitgegebenen Objekte null ist -> Kein Vergleich möglich
            if (((object)left == null) || ((object)right == null))
            {
                return false;
            }

            // Each coordinate pair is checked with Global.AlmostEquals, and the first pair that
            // differs ends the comparison with false.
            if (!Global.AlmostEquals(left.xcoord, right.xcoord))
                return false;

            if (!Global.AlmostEquals(left.ycoord, right.ycoord))
                return false;

            if (!Global.AlmostEquals(left.zcoord, right.zcoord))
                return false;

            return true;
        }
        public static bool operator !=(CAD_Vertex_3D left, CAD_Vertex_3D right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Draws only the XY position, and Z is dropped.
        /// </summary>
        public override bool drawObject(localDisplayList displaylist)
        {
            displaylist.AddPoint2D(this.X, this.Y, 0.2, 0.05);
            return true;
        }

    }
}
