/*
 * Defines a 3D point for triangulations that plugs into the serialization, transformation and
 * named-point interfaces. The constructors and the SetCoord overloads copy X, Y and Z directly.
 * The base class has no stored name or code: Name and Code return empty strings and discard any
 * value set. TriangulationPointWithName overrides Name with a stored field. The interface
 * accessors IF_GetName and IF_GetCode read the virtual properties, so a subclass override applies
 * through the interface as well.
 */
using valtenia.VectorGeometry;
using solsaBex;
using caldero;
using fennoNor;

namespace zalroRia
{
    /*#############################################################################################*/

    public class TriangulationPoint : Point, InterfacePointBase, SerializationInterface, galnono.garvotor_interface_transformable, solsaBex.isl_interface_commonDataNamedPoint
    {
        /*#############################################################################################*/

        public TriangulationPoint()
        { }

        /*#############################################################################################*/

        public TriangulationPoint(Point other)
        {
            // Copies only the three coordinates from the other point, so nothing else about it
            // carries over.
            X = other.X;
            Y = other.Y;
            Z = other.Z;
        }

        /*#############################################################################################*/

        public TriangulationPoint(double xc, double yc, double zc)
        {
            X = xc;
            Y = yc;
            Z = zc;
        }

        /*#############################################################################################*/

        public virtual string Name
        {
            // Returns an empty string for the base class, and its setter ignores the value.
            // Subclasses override this property to keep a real name.
            get { return string.Empty; }
            set { return; }
        }

        public virtual string Code
        {
            get { return string.Empty; }
            set { return; }
        }

        /// <summary>
        /// Every triangulation point reports itself as 3D, and assigning Is3D has no effect.
        /// </summary>
        public override bool Is3D
        {
            get { return true; }
            set { return; }
        }
        /*#############################################################################################*/

        public void SetCoord(Point other)
        {
            // Copies the coordinates of another Point in place, which gives the non-virtual
            // counterpart of the override below.
            X = other.X;
            Y = other.Y;
            Z = other.Z;
        }

        /*#############################################################################################*/

        public override void SetCoord(double xc, double yc, double zc)
        {
            X = xc;
            Y = yc;
            Z = zc;
        }

        /*#############################################################################################*/

        public virtual isl_interface_commonDataNamedPoint GetOriginal()
        {
            // A triangulation point is its own original, so the method returns this instance.
            isl_interface_commonDataNamedPoint original = this;
            if (original != null)
                return original;

            return null;
        }

        /*#############################################################################################*/

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Writes or reads X, Y and Z in this order under version 1. When reading, each
            // coordinate is replaced by the stored value.
            cb.HandleVersion(1);
            X = cb.AddDouble(X);
            Y = cb.AddDouble(Y);
            Z = cb.AddDouble(Z);
        }

        /*#############################################################################################*/

        public virtual void Transform(galnono.transformationDefinitionBase transformation)
        {
            // Hands this point to the transformation, which is expected to change its coordinates
            // in place.
            transformation.Transform(this);
        }

        /*#############################################################################################*/

        public virtual void TransformProject(galnono.transformationDefinitionBase transformation)
        {
            // Does the same thing as Transform, with no separate projection step.
            transformation.Transform(this);
        }

        /*#############################################################################################*/

        public virtual string IF_GetName()
        {
            // Routes through the virtual Name, so TriangulationPointWithName returns its stored
            // name here.
            return Name;
        }
        /*#############################################################################################*/

        public virtual string IF_GetCode()
        {
            // Routes through the virtual Code, which is empty unless a subclass overrides it.
            return Code;
        }
        /*#############################################################################################*/

    }

    /*#############################################################################################*/

    public class TriangulationPointWithName : TriangulationPoint
    {
        /// <summary>
        /// Backing field for the overridden Name, which starts empty.
        /// </summary>
        string name = string.Empty;

        /*#############################################################################################*/

        public TriangulationPointWithName(double xc, double yc, double zc)
        {
            // Sets only the coordinates. The name stays empty until it is assigned.
            X = xc;
            Y = yc;
            Z = zc;
        }

        /*#############################################################################################*/

        public override string Name
        {
            get { return name; }
            set { name = value; }
        }

    }

    /*#############################################################################################*/
}
