using System.Collections.Generic;
using System.Linq;
using solsaBex;
using torvaRel;

namespace WeldeLin
{
    /// <summary>
    /// Project node object of the sewer module (easyKM). The network itself is kept by WeldeLin
    /// and written to its own file by kanalModuleInterface.saveData; the node names the module
    /// and hands global changes on to the manholes, pipes and connectors.
    /// </summary>
    public class KanalProject : CommonDataExternalProject, garvotor_interface_node_displayname, garvotor_interface_node_displaydescription, IGlobalChangeable
    {
        public KanalProject() { }

        public string GetNodeDisplayName()
        {
            // The same name FormulaManagerKM falls back to without a project.
            return "Kanal";
        }

        public string IF_GetNodeDisplayDescription()
        {
            return "Bearbeitung von Kanalnetzen";
        }

        public override void ProjectNodeActivated()
        {
            kanalModuleInterface._Instance.PerformRefreshLocalGraphic();
        }

        #region IGlobalChangeable Member
        public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools)
        {
            transferTools.ForEach(t => t.SetChangedObjectDataTo(this));
        }

        public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
        {
            WeldeLin net = WeldeLin.Get();
            return net.dictManholes.Values.OfType<IGlobalChangeable>()
                .Concat(net.dictPipes.Values.OfType<IGlobalChangeable>())
                .Concat(net.dictConnectors.Values.OfType<IGlobalChangeable>()).ToList();
        }
        #endregion
    }
}
