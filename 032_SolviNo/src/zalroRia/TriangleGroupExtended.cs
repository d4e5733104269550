/*
 * Defines a triangle group that carries a name and a quantity type and stores itself through the
 * shared serialization callback. The public constructors set QuantityType and Name, and the third
 * one also fills the group from a triangle list. The private constructor gives the blank instance
 * that CreateInstance hands out. DefineSerializationData writes version 2. When it reads version 1
 * data, it consumes one extra enum value before the base fields.
 */
using valtenia.VectorGeometry;
using caldero;
using System.Collections.ObjectModel;

namespace zalroRia
{
    public class TriangleGroupExtended : TriangleGroup, SerializationInterface
    {
        private TriangleGroupExtended()
        { }

        /*#############################################################################################*/

        public TriangleGroupExtended(string newName, TriangleGroupQuantityTypes extType)
            : this()
        {
            QuantityType = extType;
            Name = newName;
        }

        /*#############################################################################################*/

        public TriangleGroupExtended(string newName, TriangleGroupQuantityTypes extType, ReadOnlyCollection<Triangle> triangleList)
            : this()
        {
            QuantityType = extType;
            Name = newName;
            AddTriangles(triangleList);
        }

        /*#############################################################################################*/

        public override TriangleGroup CreateInstance()
        {
            var result = new TriangleGroupExtended();
            return result;
        }

        /*#############################################################################################*/

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // HandleVersion(2) sets cb.SerializationVersion: 2 when writing, or the stored version
            // when reading, which picks the case below.
            cb.HandleVersion(2);
            switch (cb.SerializationVersion)
            {
                case 1:
                    // Version 1 data holds one enum value ahead of the base fields. Reading it
                    // here keeps the stream aligned for the base call, and the value read is not
                    // kept.
                    int dummy = cb.AddEnum((int)0);
                    break;
                case 2:
                    break;
            }
            // The base fields come after this class's own version and data, so the base call must
            // stay last.
            base.DefineSerializationData(cb);
        }
    }
}
