/*
 * Serves as the internal object of the surface module's tree node, which LoadRootNode creates when
 * the node has none. It supplies a fixed display name, description, icon and sort key, and saves
 * its base data under version 2. On activation and drawing it calls into SurfaceModuleInterface
 * and the TorlaVia singletons.
 */
using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;
using L = ralvelin;
namespace LanbeTec
{
    using A = stringObfuscatorHelper.ObmBox.ObmBoxString;
    public class SurfaceProject : CommonDataExternalProject, SerializationInterface, garvotor_interface_drawable,
        garvotor_interface_node_displayname, garvotor_interface_node_displaydescription, garvotor_interface_node_sortEnabled, garvotor_interface_node_iconname
    {
        public string GetNodeDisplayName()
        {
            return A.ukdA65LX3oXqGeUTgMOFeHsTxPX("TB_Surface");
        }

        public string IF_GetNodeDisplayDescription()
        {
            return A.ukdA65LX3oXqGeUTgMOFeHsTxPX("ModulesTiefbau");
        }
        public string GetNodeIconName()
        {
            return A.ukdA65LX3oXqGeUTgMOFeHsTxPX("ObjectBox_16x16");
        }



        public string IF_GetNodeSortString()
        {
            return A.ukdA65LX3oXqGeUTgMOFeHsTxPX("3");
        }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Writes version 2. The base data is handled only when the callback reports version 2,
            // so data at any other version, such as 1, carries none of it.
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                base.DefineSerializationData(cb);
            }
        }

        /// <summary>
        /// Ignores the GL argument, draws through the module's graphic connection instead, and
        /// reports success regardless.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            TorlaVia.TorlaViaCLS._Instance.drawSurfaces(SurfaceModuleInterface.GI.GL, TorlaVia.Fachkonzept._Instance.isFirstCall, TorlaVia.Fachkonzept._Instance.isColorTriangles, true);
            return true;
        }

        public override void ProjectNodeActivated()
        {
            SurfaceModuleInterface._Instance.LoadRootNode();
            // Loads surfaces from disk only while the shared list is empty, so activating the node
            // again keeps the surfaces already in memory. The path is rebuilt from the project
            // path rather than read from _SurfacePath, so a value set through that property is not
            // used here.
            if (TorlaVia.TorlaViaCLS._Instance._SurfaceList.Count == 0)
            {
                TorlaVia.Fachkonzept._Instance.LoadProject(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + A.ukdA65LX3oXqGeUTgMOFeHsTxPX(@"\TB_Surface"));
            }
            SurfaceModuleInterface._Instance.RefreshModuleGraphic();
        }

    }

}
