/*
 * Border line of a surface that stores the owning surface's name and can look up one of its
 * vertices by exact coordinates.
 */
namespace LanbeTec
{
    using valtenia.VectorGeometry;
    using GeometrieManager;
    using caldero;

    public class GARVOTOR_SurfaceBorderLine : torvaRel.CommonDataNamedLine, SerializationInterface
    {
        private string surfacename = "";

        public GARVOTOR_SurfaceBorderLine()
        {
        }

        public string _SurfaceName
        {
            get
            {
                return surfacename;
            }

            set
            {
                surfacename = value;
            }
        }

        /// <summary>
        /// The surface name is written before the base class data, so stored data depends on this
        /// order.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref surfacename);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Scans VertexList from the start and returns the first vertex whose X and Y both equal
        /// the inputs exactly; no match gives index -1 and false.
        /// </summary>
        public bool GetVertexByCoord(double x, double y, out int index)
        {
            int id = 0;
            while (id < this.VertexList.Count)
            {
                if (this.VertexList[id].X == x)
                {
                    if (this.VertexList[id].Y == y)
                    {
                        index = id;
                        return true;
                    }
                }
                id++;
            }
            index = -1;
            return false;
        }
    }
}
