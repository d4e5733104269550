/*
 * Holds the project-wide list of graphic views behind one static instance. It serializes them with
 * a reference ID, draws them in list order, and mirrors them as checkable child nodes under a tree
 * node titled "Import-Links". That node is shown only while the list is non-empty. RemoveView also
 * removes the view's draw buffer, so views should leave through it rather than through ViewList
 * directly.
 */
using solsaBex;

using telsaLor;
using caldero;

using System;
using System.Collections.Generic;

namespace zendaZa.torvaRel
{
    public class CommonDataGraphicViewSource : InterfaceReferenceGUID, SerializationInterface, lorlaZa.garvotor_interface_drawable, global::torvaRel.garvotor_interface_commonnode_external, garvotor_interface_node_displayname, INodeCheckVisibility, garvotor_interface_node_sortEnabled, garvotor_interface_node_iconname
    {
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
        /// <summary>
        /// Created when the type initializes; _Instance always returns this one object.
        /// </summary>
        private static CommonDataGraphicViewSource _instance = new CommonDataGraphicViewSource();
        public static CommonDataGraphicViewSource _Instance { get { return _instance; } }
        public List<CommonDataGraphicViewBase> ViewList = new List<CommonDataGraphicViewBase>();
        public void AddNewView(CommonDataGraphicViewBase view)
        {
            // There is no duplicate check; a view added twice appears twice, and RemoveView takes
            // out only its first occurrence.
            ViewList.Add(view);
        }

        public bool RemoveView(CommonDataGraphicViewBase view)
        {
            if (ViewList.Contains(view))
            {
                // The buffer is removed before the list entry. If the view is not in the list,
                // nothing is touched and false is returned.
                view.GetDrawDataBuffer().Remove();
                var found = ViewList.Remove(view);
                return true;
            }
            return false;
        }

        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }
        public void DefineSerializationData(SerializationCallback cb)
        {
            // Version 2 writes the reference ID before the list. Version-1 data holds only the
            // list, so loading it keeps the ID from the field initializer.
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                var id = cb.AddObject(_internalReferenceID);
                cb.AddGenericObjectList(ViewList);
            }
            else
            {
                cb.AddGenericObjectList(ViewList);
            }
        }


        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            foreach (var v in ViewList) v.drawObject(GL);
            return true;
        }

        public void LoadExternalNodes(global::torvaRel.CommonDataObjectNode mainnode)
        {
            // Children are cleared and rebuilt on each call. Each node takes the view's name and
            // visibility, is marked user-handled and gets a checkbox.
            mainnode.GetSubObjectList().Clear();

            foreach (var view in ViewList)
            {
                var snode = mainnode.GetOrCreateNodeByInternalObjectIdenty(view);
                snode.InternalObject = view;
                snode.DisplayName = view.GetName();
                snode.IsVisible = view.IsVisible;
                snode.NodeDataType = global::torvaRel.CommonDataNodeBase.NodeDataTypeDef.UserHandled;
                snode.HasCheckBox = true;
            }
        }


        public string GetNodeDisplayName()
        {
            return "Import-Links";
        }

        public bool CheckNodeVisibility(isl_interface_commonData_ObjectNode node)
        {
            //Wenn ViewList gefuellt (also >0) dann anzeigen...
            if (ViewList.Count > 0)
                return true;
            return false;
        }

        public string IF_GetNodeSortString()
        {
            // A fixed sort key places this node among its siblings.
            return "PSDX";
        }

        public string GetNodeIconName()
        {
            return garvotor_icons.AllIcons.LayerIcon;
        }
    }
}
