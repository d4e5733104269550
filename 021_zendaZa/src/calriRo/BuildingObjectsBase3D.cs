/*
 * Adds one serialized flag, DrawOnly3D, to the building object base, and BuildingObjectsVolume3D
 * reads it when drawing. The flag is written right after this class's version stamp and before the
 * base class data.
 */
using GeometrieManager;
using valtenia;
using lorlaZa;
using caldero;

namespace calriRo
{
    public class BuildingObjectsBase3D : BuildingObjectsBase
    {
        private bool drawOnly3D;

        public BuildingObjectsBase3D()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddBool(ref drawOnly3D);

            base.DefineSerializationData(cb);
        }

        

        #region Properties
        public bool DrawOnly3D
        {
            get
            {
                return this.drawOnly3D;
            }

            set
            {
                this.drawOnly3D = value;
            }
        }
        #endregion //Properties
    }
}
