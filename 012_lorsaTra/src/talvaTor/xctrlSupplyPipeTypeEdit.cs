using pririVan;
using bridaVo;

namespace talvaTor
{
    public class xctrlSupplyPipeTypeEdit : xctrlAllocationDataEdit<brisaVia.SupplyPipeType>
    {
        /// <summary>
        /// Parameterless constructor with no allocation, which leaves the base without an
        /// allocation or provider.
        /// </summary>
        public xctrlSupplyPipeTypeEdit()
        {
        }

        /// <summary>
        /// Initialisiere dieses Control für eine bestimme Satzherkunft als Punkt oder Linieninformation
        /// </summary>
        public xctrlSupplyPipeTypeEdit(GARVOTOR_PointcodeLVPosAllocation allocation, IAllocationDataProvider modul) : base(
            allocation, modul)
        {
        }

        /// <summary>
        /// Adds nothing to the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
