/*
 * Border line group type that adds nothing to its base class.
 */
using GeometrieManager;
using torvaRel;
using caldero;

namespace LanbeTec
{
    public class GARVOTOR_SurfaceBorderLineGroup : CommonDataLineGroupInternal
    {
        public GARVOTOR_SurfaceBorderLineGroup()
        {
        }
    }
}
