/*
 * Wraps a gm object together with the data node that holds it, so the pair can be serialized,
 * drawn and queried for position data. Position lists, removal and position info all pass the node
 * to CommonDataPositionTool, while the object supplies drawing and the display name. Serialization
 * writes only the node and rebuilds the object from the node's internal object on read.
 * RefreshObjectText joins the display name with the node's position text and hands it to the
 * shared info text tool.
 */
using torvaRel;
using lorlaZa;
using sytaTec;
using caldero;
using calvaTec.DataStructures;
using System.Linq;
using System.Collections.Generic;
using ixderen;

namespace calvaTec
{
    public class gmWorkObject : SerializationInterface, garvotor_interface_drawable
    {
        public gmObjectBase gmObject;
        public CommonDataObjectNode gmNode;



        //Initial Creation
        public gmWorkObject() { }
        public gmWorkObject(gmObjectBase obj) { gmObject = obj; }
        public gmWorkObject(gmObjectBase obj, CommonDataObjectNode node) { gmObject = obj; gmNode = node; }
        public gmWorkObject(CommonDataObjectNode node)
        {
            gmNode = node;
            // If the node's internal object is not a gmObjectBase, gmObject stays null.
            if (node.InternalObject is gmObjectBase) gmObject = (gmObjectBase)node.InternalObject;
        }

        //Serialization
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            gmNode = cb.AddObjectNullable(gmNode);
            // gmObject is not written itself, so after reading it is taken from the restored node,
            // or set to null when the node is null.
            if (cb.IsReadMode()) gmObject = gmNode != null ? (gmObjectBase)gmNode.InternalObject : null;
        }

        //Position Array/Structure
        public List<PositionStufe> GetPositionList()
        {
            return CommonDataPositionTool.GetPositionList(gmNode);
        }
        public List<CommonDataPosition> GetPositionListComplete()
        {
            return CommonDataPositionTool.GetPositionListComplete(gmNode);
        }
        public List<CommonDataPosition> GetPositionListVisible()
        {
            return CommonDataPositionTool.GetPositionListVisible(gmNode);
        }
        public void RemovePositionListComplete()
        {
            CommonDataPositionTool.RemoveNodeData(gmNode);
        }
        public List<CommonDataPositionTool.CommonDataPositionInfo> GetPositionListInfo()
        {
            return CommonDataPositionTool.GetPositionListInfo(gmNode);
        }
        public void RefreshObjectText()
        {
            string text = gmObject.GetDisplayName(true);
            // The newline is added only after a non-empty name, so the text never starts with a
            // blank line.
            if (text.Length > 0) text += System.Environment.NewLine;
            text += PositionTextTool.GetPositionText(gmNode);
            CommonDataInfoTextTool._Instance.ChangeText(text, gmNode);
        }

        public CommonDataInfoTextSimple GetPosFlag()
        {
            List<CommonDataObjectNode> nodeList = gmNode.SubObjectList;
            // Finds the first sub-node whose internal object is a CommonDataInfoTextSimple, or
            // returns null when there is none.
            var query = from p in nodeList where p.InternalObject is CommonDataInfoTextSimple select p.InternalObject as CommonDataInfoTextSimple;
            if (query.Any()) return query.First();
            return null;
        }
        public bool drawObject(localDisplayList graphiclist)
        {
            gmObject.drawObject(graphiclist);
            // Returns true whatever the object drew.
            return true;
        }
    }

}
