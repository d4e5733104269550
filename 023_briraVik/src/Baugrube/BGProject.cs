/*
 * Holds the excavation module's project node. It supplies the node's display name, description,
 * icon and sort string, and it serializes the shared Data singleton. It shows each BG in
 * Data._Instance.listOfBG as a checkable external child node. Transforms are forwarded to every
 * BG, and activating the node refreshes the module graphic through bgModuleInterface._Instance.
 */
using torvaRel;
using solsaBex;
using lorlaZa;
using ralvelin;
using caltaBex;
using caldero;
using galnono;



namespace Baugrube
{
    public class BGProject : CommonDataInternalProject, SerializationInterface, garvotor_interface_drawable, garvotor_interface_commonnode_external, garvotor_interface_node_displayname, garvotor_interface_node_displaydescription, garvotor_interface_node_sortEnabled, garvotor_interface_node_iconname, garvotor_interface_transformable
    {
        public BGProject() { }
        public string GetNodeDisplayName() { return NonTranslatableTexts.BG_ModuleName; }
        public string IF_GetNodeDisplayDescription() { return TranslatedTexts.SYSTEM_BRANCH; }
        public string GetNodeIconName() { return NonTranslatableTexts.BG_IconName; }
        public string IF_GetNodeSortString() { return NonTranslatableTexts.NODE_SORT_STRING_ALLWAYS_LAST_MASTERDATA; }


        /// <summary>
        /// Version 2 writes the Data singleton followed by the base project data. Any other version
        /// reads or writes only the Data singleton, so the base part is skipped for that stream.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                SerializationInterface sci = cb.AddObject(Data._Instance);
                base.DefineSerializationData(cb);
            }
            else
            {
                SerializationInterface sci = cb.AddObject(Data._Instance);
            }
        }

        public void LoadExternalNodes(CommonDataObjectNode mainnode)
        {
            // The child list is cleared first, so the children end up matching exactly the current
            // contents of listOfBG. Each node is looked up by the BG's Name, and it takes its
            // visibility from the BG.
            mainnode.GetSubObjectList().Clear();
            foreach (Data.BG b in Data._Instance.listOfBG)
            {
                CommonDataObjectNode node = mainnode.GetOrCreateNodeByNodeName(b.Name);
                node.InternalObject = b;
                node.DisplayName = b.Name;
                node.IsVisible = b.IsVisible;
                node.NodeDataType = CommonDataObjectNode.NodeDataTypeDef.External;
                node.HasCheckBox = true;
            }
        }

        public override void ProjectNodeActivated()
        {
            bgModuleInterface._Instance.RefreshModuleGraphic();
        }

        public void Transform(transformationDefinitionBase transformation)
        {
            foreach (Data.BG loBG in Data._Instance.listOfBG)
            {
                loBG.Transform(transformation);
            }
            return;
        }

        /// <summary>
        /// Same effect as Transform, because it only delegates to it.
        /// </summary>
        public void TransformProject(transformationDefinitionBase transformation)
        {
            Transform(transformation);
        }
    }
}
