/*
 * Holds a GUID-based link to a PositionStufe together with that position's OZ string. The OZ
 * string lets the link be rebuilt when it is missing. GetInternalPosition resolves the link on
 * demand, falling back to a lookup by OZ in the Leistungsverzeichnis singleton.
 */
using caldero;
using telsaLor;

namespace sytaTec
{
    public class GAEBObjectDescriptionPositionBase : BaseClassGUIDLink, SerializationInterface
    {
        private string reconstructionOZ = string.Empty;

        /// <summary>
        /// Initialisiert GAEBObjectDescriptionPositionBase.
        /// </summary>
        public GAEBObjectDescriptionPositionBase()
        {
            
        }

        /// <summary>
        /// Initialisiert GAEBObjectDescriptionPositionBase.
        /// </summary>
        public GAEBObjectDescriptionPositionBase(PositionStufe pos)
        {
            SetLink(pos);
            // The OZ is kept alongside the link so GetInternalPosition can find the position again
            // if the link comes back empty.
            reconstructionOZ = pos.ValueOZ;
        }

        /// <summary>
        /// Defines the serialization data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Only the version and the inherited link data go through the callback here.
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// ReconstructionOZ.
        /// </summary>
        public string ReconstructionOZ { get => reconstructionOZ; set => reconstructionOZ = value; }

        public PositionStufe GetInternalPosition()
        {
            // The cast throws if the link refers to an object that is not a PositionStufe.
            PositionStufe ret = (PositionStufe)GetLink();
            if (ret == null)
            {
                // When the OZ lookup succeeds, the result is stored with SetLink so later calls
                // skip the lookup. A failed lookup returns null and is tried again on the next
                // call.
                ret = Leistungsverzeichnis.Instance.GetStufe(reconstructionOZ);
                if (ret != null)
                    SetLink(ret);
            }
            return ret;
        }
    }

}
