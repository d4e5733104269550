/*
 * Holds all symbol data of the current project: named symbol definitions, loose symbol references,
 * the CAD layers that hold placed symbols, and two simple CAD model containers. RefreshNodeData,
 * which LoadExternalNodes calls, rebuilds the "Symbole" tree node. It first moves every loose
 * reference into the default layer through GetOrCreateLayer, then adds one child node per layer
 * and drops layers that have no data. drawObject paints only references not yet moved into a
 * layer. DefineSerializationData also reads older formats that lack the ID, the layer list or the
 * model container.
 */
using System;
using System.Collections.Generic;


using telsaLor;
using caldero;
using lorlaZa;
using solsaBex;
using caltaBex;

namespace torvaRel
{
	public class CommonDataSymbolSource : InterfaceReferenceGUID, SerializationInterface, garvotor_interface_drawable, garvotor_interface_node_displayname, INodeCheckVisibility, garvotor_interface_node_sortEnabled, garvotor_interface_node_iconname, garvotor_interface_commonnode_external
	{
		/// <summary>
		/// This is the name of the layer that collects references with no group, and
		/// GetOrCreateLayer matches it against the layer's CadLayer.FileName.
		/// </summary>
		public const string DEFAULT_LAYER_NAME = "Standardsymbole";
		public const int DEFAULT_DRAWING_PRIORITY = 11;

		private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
		
		private List<CommonDataSymbolEntryBase> symboleList = new List<CommonDataSymbolEntryBase>();
		private List<CommonDataSymbolReference> referenceList = new List<CommonDataSymbolReference>();
		private List<CommonDataSymbolCadLayerEntry> symbolDataList = new List<CommonDataSymbolCadLayerEntry>();
		/// <summary>
		/// Both containers are created with the source, but only ModelContainer is serialized.
		/// TempModelContainer receives the catalog symbols that CommonDataSymbolCadDataObject
		/// resolves at draw time.
		/// </summary>
		public isl_interface_cadDataModelContainerBase ModelContainer = (isl_interface_cadDataModelContainerBase)InterfaceModuleCAD.Instance.IF_CreateContainerSimple();
		public isl_interface_cadDataModelContainerBase TempModelContainer = (isl_interface_cadDataModelContainerBase)InterfaceModuleCAD.Instance.IF_CreateContainerSimple();

		public CommonDataSymbolSource()
		{
		}

		public string GetNodeDisplayName()
		{
			return "Symbole";
		}

		public string GetNodeIconName()
		{
			return "symbols.png";
		}

		public bool CheckNodeVisibility(isl_interface_commonData_ObjectNode node)
		{
			// The node stays visible while loose references or layers exist, and an empty source
			// hides it.
			if (referenceList.Count > 0 || GetLayerEntryList().Count > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public string IF_GetNodeSortString()
		{
			return "b";
		}

		/// <summary>
		/// Counts the layer entries in SymbolDataList, not the entries of SymboleList.
		/// </summary>
		public int getSymbolCount()
		{
			return SymbolDataList.Count;
		}

		public GUIDReferenceID GetID()
		{
			return _internalReferenceID;
		}

		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			// The current format is 4. The branch picked by cb.SerializationVersion decides which
			// fields the stream holds: a version 2 stream has the container but no layer list, and
			// version 1 has only symbols and references, so the other fields keep their initial
			// values.
			cb.HandleVersion(4);

			if (cb.SerializationVersion == 4)
			{
				cb.AddObject(_internalReferenceID);
				cb.AddObject((SerializationInterface)ModelContainer);
				cb.AddGenericReferencedObjectList(symboleList);
				cb.AddGenericObjectList(referenceList);
				cb.AddGenericObjectList(symbolDataList);
			}
			else
			if (cb.SerializationVersion == 3)
			{
				SerializationInterface readingContainerObject = cb.AddObject((SerializationInterface)ModelContainer);
				cb.AddGenericReferencedObjectList(symboleList);
				cb.AddGenericObjectList(referenceList);
				cb.AddGenericObjectList(symbolDataList);
			}
			else
			if (cb.SerializationVersion == 2)
			{
				cb.AddObject((SerializationInterface)ModelContainer);
				cb.AddGenericReferencedObjectList(symboleList);
				cb.AddGenericObjectList(referenceList);
			}
			else
			if (cb.SerializationVersion == 1)
			{
				cb.AddGenericReferencedObjectList(symboleList);
				cb.AddGenericObjectList(referenceList);
			}
		}

		/// <summary>
		/// Removes duplicates by Name. If an entry with the same name already exists, the caller's
		/// variable is replaced with that entry and nothing is added, so adding a second symbol
		/// named X hands back the first X.
		/// </summary>
		public void AddSymbolToList(ref CommonDataSymbolEntryBase symbol)
		{
			//exists?
			bool addSymbol = true;
			foreach(CommonDataSymbolEntryBase entry in symboleList)
			{
				if(entry.Name.CompareTo(symbol.Name) == 0)
				{
					symbol = entry;
					addSymbol = false;
					break;
				}
			}
			if(addSymbol)
			{
				this.SymboleList.Add(symbol);
			}
		}

		public List<CommonDataSymbolEntryBase> SymboleList
		{
			get { return this.symboleList; }
			set { this.symboleList = value; }
		}

		public List<CommonDataSymbolReference> ReferenceList
		{
			get { return this.referenceList; }
		}

		public List<CommonDataSymbolCadLayerEntry> SymbolDataList
		{
			get { return this.symbolDataList; }
			set { this.symbolDataList = value; }
		}


		public garvotor_interface_cadDataModelContainerSimple GetSimpleModel()
		{
			return (garvotor_interface_cadDataModelContainerSimple)ModelContainer;
		}

		public garvotor_interface_cadDataModelContainerSimple GetSimpleTempModel()
		{
			return (garvotor_interface_cadDataModelContainerSimple)TempModelContainer;
		}

		public virtual bool drawObject(localDisplayList GL)
		{
			// Each reference gets its own display group inside a draw-on-top block. The result of
			// entry.drawObject is ignored, and the method always returns true.
			foreach(CommonDataSymbolReference entry in this.referenceList)
			{
				GL.StartDrawOnTopModule();
				displayObjectGroup grp = GL.StartGroup(entry);
				bool success = entry.drawObject(GL);
				GL.StopGroup();
				GL.StopDrawOnTopModule();
			}
			return true;
		}

		public void EnableSymbolLayerSelection()
		{
			foreach (CommonDataSymbolCadLayerEntry entry in this.GetLayerEntryList())
			{
				entry.PerformEnableSelectionOnly();
			}
		}


		public void RefreshNodeData()
		{
			List<CommonDataObjectNode> nodelist = new List<CommonDataObjectNode>();
			CommonDataObjectNode parent = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("Symbole");
			parent.DisplayType = "symbols.png";	//Hier wird nicht die Drawing Priority Gruppe zurueck gegeben, sondern das Icon
			parent.DisplayName = "Standardsymbole";
			parent.InternalObject = this;

			//Kopiere Darstellung
			if (parent.GetSubObjectList().Count > 0)
			{
				nodelist.AddRange(parent.GetSubObjectList());
			}
			// The old child nodes were copied into nodelist first, so their IsVisible state
			// survives the rebuild below.
			parent.GetSubObjectList().Clear();

			//Gruppenlose Objekte einsammel, da RefreshData vor jedem Zeichenvorgang aufgerufen wird
			GrouplessSymbolToEmptyGroup();

			// Layers without data are collected here and removed after the loop, because removing
			// from symbolDataList while enumerating it would throw.
			List<CommonDataSymbolCadLayerEntry> removeLayerList = new List<CommonDataSymbolCadLayerEntry>();
			//Symbole
			foreach(CommonDataSymbolCadLayerEntry entry in this.GetLayerEntryList())
			{
				CommonDataObjectNode node = new CommonDataObjectNode();
				node.DisplayType = "dt_symbolDataObject.png";
				node.DisplayName = entry.Name;
				node.InternalObject = entry;
				node.IsVisible = entry.CadLayer.IsActive;
				node.SetDrawingPriority(DEFAULT_DRAWING_PRIORITY);	//REMARK: fixed ordering without rearrange option
				node.DrawingPriorityFixed = true;

				//display copy
				foreach (CommonDataObjectNode temp in nodelist)
				{
					// A layer that already had a node keeps the visibility set on that node
					// instead of the CAD layer's IsActive value.
					if (ReferenceEquals(temp.InternalObject, node.InternalObject))
					{
						node.IsVisible = temp.IsVisible;
						break;
					}
				}
				//Falls leer rauswerfen
				if (entry.HasData)
				{
					parent.AddSubNode(node);
				}
				else
				{
					removeLayerList.Add(entry);
				}
			}
			foreach (CommonDataSymbolCadLayerEntry entry in removeLayerList)
			{
				bool rem = symbolDataList.Remove(entry);
			}
		}

		void GrouplessSymbolToEmptyGroup()
		{
			// Moves each loose reference into the default layer as a CAD_SymbolReference and
			// empties referenceList. Later calls therefore add nothing twice, and drawObject no
			// longer paints these references.
			if (this.referenceList.Count > 0)
			{
				CommonDataSymbolCadLayerEntry layer = GetOrCreateLayer(DEFAULT_LAYER_NAME);
				foreach (CommonDataSymbolReference symref in this.referenceList)
				{
					layer.CadLayer.Add(new BralaVel.CAD_SymbolReference(symref));
				}
				referenceList.Clear();
			}
		}

		public CommonDataSymbolCadLayerEntry GetOrCreateLayer(string name)
		{
			//suche
			CommonDataSymbolCadLayerEntry entry = null;
			// Matches on CadLayer.FileName, not on Name, while a new layer sets both to the given
			// name. On both paths selection-only mode is enabled before the entry is returned.
			foreach (CommonDataSymbolCadLayerEntry layer in symbolDataList)
			{
				if (layer.CadLayer.FileName.CompareTo(name) == 0)
				{
					entry = layer;
					entry.PerformEnableSelectionOnly();
					break;
				}
			}
			if (entry == null)
			{
				entry = new CommonDataSymbolCadLayerEntry();
				entry.Name = name;
				entry.CadLayer = new BralaVel.CAD_ObjectLayer();
				entry.CadLayer.FileName = name;
				entry.PerformEnableSelectionOnly();
				symbolDataList.Add(entry);
			}
			return entry;
		}

		public void RemoveLayer(CommonDataSymbolCadLayerEntry entry)
		{
			// Compares with Equals. The loop must break right after the Remove, because
			// enumerating a modified List further throws InvalidOperationException.
			foreach (CommonDataSymbolCadLayerEntry layer in symbolDataList)
			{
				if (layer.Equals(entry))
				{
					entry.GetDrawDataBuffer().Remove();
					symbolDataList.Remove(layer);
					layer.EventLayerRemoved();
					break;
				}
			}
		}

		public List<CommonDataSymbolCadLayerEntry> GetLayerEntryList()
		{
			return symbolDataList;
		}

		public List<string> GetLayerNameList()
		{
			List<string> list = new List<string>();
			foreach (projectCadLayerEntry entry in this.GetLayerEntryList())
			{
				list.Add(entry.Name);
			}
			return list;
		}

		/// <summary>
		/// The mainnode argument is not used, since RefreshNodeData looks up its node by type name.
		/// </summary>
		public void LoadExternalNodes(CommonDataObjectNode mainnode)
		{
			RefreshNodeData();
		}
	}
}
