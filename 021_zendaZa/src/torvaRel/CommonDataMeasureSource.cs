/*
 * Holds a project's measures in named groups and mirrors those groups as child nodes under the
 * project's measurement node. Each group is a CommonDataMeasureSourceData with its own draw
 * buffer. AddNewMeasure and ChangeGroupName find or create a group by name, and each change
 * redraws only that group's buffer. The older flat measureList can still come from stored data.
 * RefreshNodeData and CleanUpNodeData first move its contents into a new group, then rebuild the
 * child nodes and drop groups without measure data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using lorlaZa;
using caldero;
using solsaBex;
using telsaLor;
using caltaBex;

namespace torvaRel
{
	public class CommonDataMeasureSource : InterfaceReferenceGUID, SerializationInterface, garvotor_interface_commonnode_external, garvotor_interface_node_displayname, INodeCheckVisibility, garvotor_interface_node_sortEnabled, garvotor_interface_node_iconname, IMeasureSource
	{
		/********************************/
		// Attribute
		/********************************/

		/// <summary>
		/// Type name of the project node that holds the measure sources.
		/// </summary>
		public const string ProjectLayerSourceName = "Messungen";

		// attribut handling

		// Interner Referenzobjekt
		private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();

		/// <summary>
		/// Measures without a group, as read from older stored data. GrouplessMeasureToEmptyGroup
		/// moves them into a group and then clears this list.
		/// </summary>
		private List<MeasureBaseClass> measureList = new List<MeasureBaseClass>();
		/// <summary>
		/// One entry per measure group. Lookups by name compare with CompareTo and return the first
		/// entry with an equal name.
		/// </summary>
		private List<CommonDataMeasureSourceData> measureDataList = new List<CommonDataMeasureSourceData>();

		/********************************/
		// Konstruktoren/Destruktoren
		/********************************/

		public CommonDataMeasureSource()
		{

		}

		public String GetNodeDisplayName()
		{
			return "Messungen";
		}

		public String GetNodeIconName()
		{
			return "coll_c4_angle_field_64.png;coll_c4_wallHeight_field_64.png";
		}

		public Boolean CheckNodeVisibility(isl_interface_commonData_ObjectNode node)
		{
			// The node is shown while either list holds at least one entry. The passed node is not
			// consulted.
			if (this.measureList.Count > 0 | this.measureDataList.Count > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gibt den String für die Sortierung zurück
		/// </summary>
		/// <returns></returns>
		public string IF_GetNodeSortString()
		{
			return "k0a";
		}

		/********************************/
		// methoden
		/********************************/

		#region implemented abstract members of dataInterfaceReferenceGuid

		public GUIDReferenceID GetID()
		{
			return _internalReferenceID;
		}

		#endregion

		//**************************************
		// interface SerializationInterface

		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			// Version 3 adds the reference ID ahead of both lists, and version 2 stores both
			// lists. Anything older stored only the groupless list, so the ID stays as the field
			// initializer created it and the group list stays empty.
			cb.HandleVersion(3);
			if (cb.SerializationVersion == 3)
			{
				cb.AddObject(_internalReferenceID);
				cb.AddGenericObjectList(this.measureList);
				cb.AddGenericObjectList(this.measureDataList);
			}
			else if (cb.SerializationVersion == 2)
			{
				cb.AddGenericObjectList(this.measureList);
				cb.AddGenericObjectList(this.measureDataList);
			}
			else
			{
				cb.AddGenericObjectList(this.measureList);
			}
		}

		[Obsolete]
		public List<MeasureBaseClass> MeasureList { get => measureList; private set => measureList = value; }
		public List<CommonDataMeasureSourceData> MeasureDataList { get => measureDataList; set => measureDataList = value; }

		#region implemented abstract members of garvotor_interface_drawable

		/// <summary>
		/// Groupless measures draw themselves directly, while each group is handed to the display
		/// list as a buffered object. The per-measure results are ignored, and the method always
		/// returns true.
		/// </summary>
		public virtual bool drawObject(localDisplayList GL)
		{
			foreach (var measure in measureList)
			{
				bool t = measure.drawObject(GL);
			}
			foreach (var measureSource in this.measureDataList)
			{
				GL.AddBufferedObject(measureSource);
			}
			return true;
		}

		#endregion


		public void AddNewMeasureGroup(string gruppenName)
		{
			// Creates the group if no group has this name, then redraws its buffer. An existing
			// group is only redrawn.
			GetOrCreateMeasureGroupSourceData(gruppenName).GetDrawDataBuffer().Redraw();
		}

		public void AddNewMeasure(MeasureBaseClass measure, String gruppenName="", Boolean redraw=true)
		{
			// The measure is appended even if the group already contains it, and the group's
			// buffer is redrawn in every case.
			var gruppe=GetOrCreateMeasureGroupSourceData(gruppenName);
			gruppe.MeasureList.Add(measure);
			gruppe.GetDrawDataBuffer().Redraw();
		}

		public int getMeasureCount()
		{
			// Counts only measures inside groups. Anything still in the groupless list is not
			// included until it has been moved into a group.
			return measureDataList.Sum(list => list.MeasureList.Count);
		}
		
		public void ChangeGroupName(String neuerGruppenName,String alterGruppenName, MeasureBaseClass measure)
		{
			if (neuerGruppenName == alterGruppenName)
			{ return; }
			
			// The old group is looked up through GetOrCreate, so an unknown old name appends a new
			// group holding no measures.
			var alteGruppe = GetOrCreateMeasureGroupSourceData(alterGruppenName);
			
			if (alteGruppe.MeasureList.Contains(measure)) { alteGruppe.MeasureList.Remove(measure); }

			// AddNewMeasure puts the measure into the new group, creating that group if needed,
			// and redraws it.
			AddNewMeasure(measure, neuerGruppenName);
			
		}

		CommonDataMeasureSourceData GetOrCreateMeasureGroupSourceData(String gruppenName)
		{
			foreach (var msData in measureDataList)
			{
				// Linear search, so if two groups share a name, only the first is ever returned.
				if (msData.GetGroupName().CompareTo(gruppenName) == 0)
				{
					return msData;
				}
			}

			// New groups go to the end of the list, which is also the order in which
			// RefreshNodeData builds the child nodes.
			var msource = new CommonDataMeasureSourceData()
			{
				MeasureGroup = new MeasureGroupBaseClass() { GroupName = gruppenName }
			};
			measureDataList.Add(msource);
			return msource;
		}

		internal void Remove(MeasureBaseClass measureBaseClass)
		{
			// A measure found in the groupless list is removed there, and the method ends without
			// redrawing or refreshing nodes.
			if (!measureList.Remove(measureBaseClass))
			{
				CommonDataMeasureSourceData foundMeasureSource = null;
				foreach(var mds in this.measureDataList)
				{
					// Only the first group containing the measure is changed.
					if (mds.MeasureList.Remove(measureBaseClass))
					{
						foundMeasureSource = mds;
						break;
					}
				}

				if (foundMeasureSource != null)
				{
					// A group left without measure data loses its draw buffer and its list entry.
					// Otherwise its buffer is redrawn so the removed measure disappears.
					if (!foundMeasureSource.HasMeasureData)
					{
						foundMeasureSource.GetDrawDataBuffer().Remove();
						this.MeasureDataList.Remove(foundMeasureSource);
					}
					else
					{
						foundMeasureSource.GetDrawDataBuffer().Redraw();
					}

					// The node tree is refreshed only when a group changed. A measure found
					// nowhere causes no change at all.
					projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
				}
			}
		}

		/// <summary>
		/// Like RefreshNodeData, but only the first non-empty unnamed group is kept. Later unnamed
		/// groups have their measures moved into it and are then dropped from the list.
		/// </summary>
		public void CleanUpNodeData()
		{
			// Old child nodes are kept so each rebuilt node can take over the visibility last set
			// on the node that wrapped the same group object.
			var knownNodeObjects = new List<CommonDataObjectNode>();

			var parentnode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("Messungen");
			parentnode.DisplayType = "Messungen";
			parentnode.DisplayName = "Messungen";
			parentnode.InternalObject = this;

			if (parentnode.GetSubObjectList().Count > 0)
			{
				knownNodeObjects.AddRange(parentnode.GetSubObjectList());
			}
			// The parent node is reused and rebound to this instance, but its children are rebuilt
			// from scratch below.
			parentnode.GetSubObjectList().Clear();

			this.GrouplessMeasureToEmptyGroup();

			var removeMeasureSourceData = new List<CommonDataMeasureSourceData>();
			CommonDataMeasureSourceData emptyGroupMeasure = null;
			foreach (var msource in this.MeasureDataList)
			{
				var childnode = new CommonDataObjectNode();
				childnode.DisplayType = "Messgruppe";
				childnode.DisplayName = msource.GetGroupDisplayName();
				childnode.InternalObject = msource;
				childnode.IsVisible = msource.IsActive;

				foreach (var oldChildNode in knownNodeObjects)
				{
					// Matching is by reference on the wrapped group, so a group object with no
					// earlier node starts from its own IsActive value.
					if (oldChildNode.InternalObject == childnode.InternalObject)
					{
						childnode.IsVisible = oldChildNode.IsVisible;
						break;
					}
				}

				if (msource.HasMeasureData)
				{
					if (msource.GetGroupName() == String.Empty)
					{
						// Example: groups [unnamed A with 2 measures, X with 1, unnamed B with 3]
						// leave A with 5 measures, nodes for A and X, and B taken out of the list.
						if (msource.GetGroupName() == String.Empty && emptyGroupMeasure == null)
						{
							emptyGroupMeasure = msource;
							parentnode.AddSubNode(childnode);
						}
						else if (msource.GetGroupName() == String.Empty && emptyGroupMeasure != null)
						{
							emptyGroupMeasure.MeasureList.AddRange(msource.MeasureList);
							emptyGroupMeasure.GetDrawDataBuffer().Redraw();
							removeMeasureSourceData.Add(msource);
						}
					}
					else
					{
						parentnode.AddSubNode(childnode);
					}
				}
				else
				{
					removeMeasureSourceData.Add(msource);
				}

			}
			// Removal waits until the loop ends because changing MeasureDataList while foreach
			// enumerates it would throw.
			foreach (var removemds in removeMeasureSourceData)
			{
				var test = MeasureDataList.Remove(removemds);
			}

		}
		
		public void RefreshNodeData()
		{
			var knownNodeObjects = new List<CommonDataObjectNode>();

			// Same node setup as CleanUpNodeData, but unnamed groups are not merged, so every
			// group with measure data gets its own child node.
			var parentnode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("Messungen");
			parentnode.DisplayType = "Messungen";
			parentnode.DisplayName = "Messungen";
			parentnode.InternalObject = this;

			if (parentnode.GetSubObjectList().Count > 0)
			{
				knownNodeObjects.AddRange(parentnode.GetSubObjectList());
			}
			parentnode.GetSubObjectList().Clear();

			this.GrouplessMeasureToEmptyGroup();

			var removeMeasureSourceData = new List<CommonDataMeasureSourceData>();

			foreach (var msource in this.MeasureDataList)
			{
				var childnode = new CommonDataObjectNode();
				childnode.DisplayType = "Messgruppe";
				childnode.DisplayName = msource.GetGroupDisplayName();
				childnode.InternalObject = msource;
				childnode.IsVisible = msource.IsActive;

				foreach (var oldChildNode in knownNodeObjects)
				{
					if (oldChildNode.InternalObject == childnode.InternalObject)
					{
						childnode.IsVisible = oldChildNode.IsVisible;
						break;
					}
				}

				// Groups without measure data get no node and are removed from the list after the
				// loop.
				if (msource.HasMeasureData)
				{
					parentnode.AddSubNode(childnode);
				}
				else
				{
					removeMeasureSourceData.Add(msource);
				}
			}
			foreach (var removemds in removeMeasureSourceData)
			{
				var test = MeasureDataList.Remove(removemds);
			}

		}

		private void GrouplessMeasureToEmptyGroup()
		{
			// Does nothing when the legacy list is empty. Otherwise all its measures become one
			// new group with a default MeasureGroupBaseClass, appended after the existing groups.
			if(this.measureList.Count > 0)
			{
				var msource = new CommonDataMeasureSourceData()
				{
					MeasureGroup = new MeasureGroupBaseClass()
				};
				msource.MeasureList.AddRange(this.measureList);
				this.MeasureDataList.Add(msource);

				this.measureList.Clear();
			}
		}

		public CommonDataMeasureSourceData GetMeasureSourceDataByMeasure(MeasureBaseClass currentMeasureObject)
		{
			// Returns the first group containing the measure, or null. The groupless list is not
			// searched.
			foreach(var mds in this.MeasureDataList)
			{
				if(mds.MeasureList.Contains(currentMeasureObject))
				{
					return mds;
				}
			}
			return null;
		}

		public void LoadExternalNodes(CommonDataObjectNode mainnode)
		{
			// The passed node is ignored, and the subtree is always rebuilt under the project's
			// own measurement node.
			RefreshNodeData();
		}

		public void Remove(CommonDataMeasureSourceData measureSourceData)
		{
			// Drops the draw buffer before the list entry, in the same order as
			// Remove(MeasureBaseClass). The node tree is not refreshed here.
			measureSourceData.GetDrawDataBuffer().Remove();
			var remTest = this.MeasureDataList.Remove(measureSourceData);
		}

		#region IMeasureSource

		public graphicInteractiveContext GetMeasureIC()
		{
			// Both IMeasureSource members always throw NotSupportedException.
			throw new NotSupportedException();
		}

		public virtual void RedrawMeasure()
		{
			throw new NotSupportedException();
		}
		#endregion
	}
}
