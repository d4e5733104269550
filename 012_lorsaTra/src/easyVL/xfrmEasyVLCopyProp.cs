using solsaBex;
using WeldeLin;
using brisaVia;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// Copies the pavement of a supply pipe to other supply pipes through PipeEditTools; the list
    /// holds every other pipe.
    /// </summary>
    public class xfrmEasyVLCopyProp : xFrmCopyPropBase
    {
        public xfrmEasyVLCopyProp(kopierFunktion kF, garvotor_interface_oberbauten3D_sewerPavement pavement, bool isOld, SupplyPipe parent)
            : base(kF, pavement, isOld, parent)
        {
        }

        protected override void setEditTool()
        {
            locEditTool = PipeEditTools._Instance;
        }

        protected override void fillObjectsList()
        {
            base.fillObjectsList();
            foreach (SupplyPipe pipe in SupplyPipes._Instance.DictOfPipes.Values)
                if (!ReferenceEquals(pipe, locObj))
                    clbObjects.Items.Add(pipe, pipe.GetDisplayName());
        }
    }
}
