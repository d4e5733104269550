/*
 * Links a view to a module by name. Only the name is serialized, so after loading, the module is
 * looked up by name through the project manager on the first GetModule call and cached.
 */
using caldero;
using telsaLor;
using caltaBex;

namespace zendaZa.torvaRel
{
    public class ViewLinkMODULE : ViewLinkBase
    {
        public string ModuleName = string.Empty;
        ModuleBase Module;
        public ViewLinkMODULE()
        {

        }
        public ViewLinkMODULE(caltaBex.ModuleBase module)
        {
            // Storing the module here skips the later lookup.
            this.ModuleName = module.ModuleInformation.ModuleName;
            Module = module;
        }

        public ViewLinkMODULE(string name)
        {
            this.ModuleName = name;
        }

        public caltaBex.ModuleBase GetModule()
        {
            // A failed lookup leaves Module null, so the next call tries again.
            if (this.Module == null)
            {
                this.Module = projectManagermentInterface._Instance.GetModuleByName(this.ModuleName);
            }

            return this.Module;
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref this.ModuleName);
            base.DefineSerializationData(cb);
        }
        public override bool IsModuleLinkTo(string modulname)
        {
            // The comparison is exact and case-sensitive, as string == is ordinal.
            if (this.ModuleName == modulname)
                return true;

            return false;
        }

    }
}
