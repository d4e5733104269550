/*
 * Represents the axis module's node in the project tree. It supplies the node's fixed name,
 * description and icon, draws the axes layer, and stores where axis data is saved. It rebuilds
 * child nodes from the shared Data singleton. ProjectNodeActivated loads the root node through
 * amModuleInterface. If any AM_*.amd file exists and the static isProjectNodeInitialized flag is
 * still false, it imports that file; otherwise it only sets the save path. It then refreshes axis
 * data and graphics. LoadExternalNodes mirrors axis groups with their axes, and ungrouped axes, as
 * checkable tree nodes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using torvaRel;
using solsaBex;
using lorlaZa;
using caltaBex;
using caldero;

namespace AchsManager
{
	public class AMProject : CommonDataExternalProject, SerializationInterface, garvotor_interface_drawable, garvotor_interface_commonnode_external, garvotor_interface_node_displayname, garvotor_interface_node_iconname, garvotor_interface_node_displaydescription, garvotor_interface_node_sortEnabled, garvotor_interface_RefreshGraphicCalledByModule
	{
		public AMProject()
		{
		}

		public string GetNodeDisplayName()
		{
			return "Achsen";
		}

		public string IF_GetNodeDisplayDescription()
		{
			return "Achsenbeschreibung";
		}

		public string GetNodeIconName()
		{
			return "achsen_S_16.png";
		}

		public string IF_GetNodeSortString()
		{
			return "axe";
		}

		public string AmProjectFileLocation
		{
			get
			{
				return this.amProjectFileLocation;
			}
			set
			{
				this.amProjectFileLocation = value;
			}
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			// Version 2 handles the path followed by the base class data, while any other version
			// handles only the path, so the order of these calls sets the stored layout.
			cb.HandleVersion(2);
			if (cb.SerializationVersion == 2)
			{
                this.amProjectFileLocation = cb.AddString(this.amProjectFileLocation);
                base.DefineSerializationData(cb);
				return;
			}
            this.amProjectFileLocation = cb.AddString(this.amProjectFileLocation);
        }

		public override bool drawObject(localDisplayList GL)
		{
			// The GL argument is not used; drawing goes through the module singleton's graphic
			// connection.
			Graphics._Instance.drawAxesBaseData(amModuleInterface._Instance.graphicConnection.GL);
			return true;
		}

		public void LoadExternalNodes(CommonDataObjectNode mainnode)
		{
			// Clearing first drops nodes for groups or axes that are no longer in Data before the
			// tree is rebuilt.
			mainnode.GetSubObjectList().Clear();
			using (List<Data.AxisGroup>.Enumerator enumerator = Data._Instance.listOfAxisGroups.GetEnumerator())
			{
                while (enumerator.MoveNext())
                {
                    AMProject.AxisGroupFilter groupFilter = new AMProject.AxisGroupFilter();
                    groupFilter.axisGroup = enumerator.Current;

                    CommonDataObjectNode asg = mainnode.GetOrCreateNodeByNodeName(groupFilter.axisGroup.GroupName);
                    asg.InternalObject = groupFilter.axisGroup;
                    asg.DisplayName = groupFilter.axisGroup.GroupName;
                    asg.IsVisible = groupFilter.axisGroup.IsVisible;
                    asg.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
                    asg.HasCheckBox = true;
                    asg.GetSubObjectList().Clear();
                    // Selects axes whose AxisGroupGUID equals this group's GUID, so an axis whose
                    // GUID matches no group appears under no group node.
                    foreach (Data.AxisObject item in Data._Instance.listOfAxes.Where(groupFilter.BelongsToGroup))
                    {
                        CommonDataObjectNode aa = new CommonDataObjectNode();
                        aa.InternalObject = item;
                        aa.DisplayName = item.AidName;
                        aa.IsVisible = item.IsVisible;
                        aa.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
                        aa.HasCheckBox = true;
                        asg.AddSubNode(aa);
                    }
                }
            }
			foreach (Data.AxisObject axisObject in Data._Instance.listOfAxes)
			{
				// Axes with an empty group GUID are attached directly under the main node, keyed
				// by AidName.
				if (axisObject.AxisGroupGUID == Guid.Empty)
				{
					CommonDataObjectNode commonDataObjectNode = mainnode.GetOrCreateNodeByNodeName(axisObject.AidName);
					commonDataObjectNode.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
					commonDataObjectNode.DisplayName = axisObject.AidName;
					commonDataObjectNode.IsVisible = axisObject.IsVisible;
					commonDataObjectNode.HasCheckBox = true;
					commonDataObjectNode.GetSubObjectList().Clear();
					commonDataObjectNode.InternalObject = axisObject;
				}
			}
		}

		public override void ProjectNodeActivated()
		{
			amModuleInterface._Instance.LoadRootNode();
			// The search pattern matches the AM_axes.amd name built by SetAmProjectPath.
			string[] files = Directory.GetFiles(WelvaNix.Projekt._Instance._Projektpfad, "AM_*.amd");
            bool flag = files.Length == 0;
			
            // With no file, or after an earlier import, only the save path is set. Otherwise the
            // first match from GetFiles is imported, and the static flag blocks further imports.
            // GetFiles does not guarantee its order. The import branch leaves
            // amProjectFileLocation unchanged, but PerformSaveProject sets it again before
            // exporting.
            if (flag || AMProject.isProjectNodeInitialized)
            {
                this.SetAmProjectPath();
            } 
            else
            {
                Data._Instance.importSavedDataSet(files[0]);
				AMProject.isProjectNodeInitialized = true;
            }
            

			Fachkonzept._Instance.refreshAxesData();
            amModuleInterface._Instance.RefreshModuleGraphic();
		}

		public void SetAmProjectPath()
		{
			// For a project path P the result is P joined with AM_axes.amd.
			this.amProjectFileLocation = Path.Combine(projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath, "AM_axes.amd");
		}

        private string amProjectFileLocation = "";
        public static bool isProjectNodeInitialized;

        /// <summary>
        /// Holds one group so that BelongsToGroup can serve as the Where predicate in
        /// LoadExternalNodes.
        /// </summary>
        private sealed class AxisGroupFilter
        {
            public Data.AxisGroup axisGroup;
            internal bool BelongsToGroup(Data.AxisObject axis)
            {
                Guid axisGroupGUID = axis.AxisGroupGUID;
                return axisGroupGUID.Equals(axisGroup.AxisGroupGUID);
            }
        }
    }
}
