/*
 * Describes the symbol layer as a node in the project tree and in the CAD layer list. It gives the
 * node a fixed title, a caption taken from Name and an icon, finds the "Symbole" root node and
 * keeps the draw order fixed. Removal goes through the project's CommonDataSymbolSource. The
 * nested PropertyData copies Name and UseTransparency for a property grid, then writes them back
 * and triggers a redraw in SaveChanges.
 */
using solsaBex;
using lorlaZa;
using caldero;
using DevExpress.XtraEditors;
using caltaBex;
using System;
using System.ComponentModel;

namespace torvaRel
{
	public class CommonDataSymbolCadLayerEntry : projectCadLayerEntry
	{
		/// <summary>
		/// Symbol layers keep a fixed drawing position, and CommonDataSymbolSource also marks their
		/// tree nodes with priority 11 and DrawingPriorityFixed.
		/// </summary>
		public override DrawOrderPriorities RearrangePriority
		{
			get { return DrawOrderPriorities.NotRearrangable; }
		}

		public CommonDataSymbolCadLayerEntry() : base()
		{
		}

		public void EventLayerRemoved()
		{
			this.CadLayer.EventLayerRemoved();
		}

		public override string GetNodeIconName()
		{
			string icon = base.GetNodeIconName();
			// If the base class returns an empty icon name, the node falls back to "emptyLayer".
			if (!icon.Equals(string.Empty))
			{
				return icon;
			}
			else
			{
				return "emptyLayer";
			}
		}

		public override string GetTitle()
		{
			return "Standardsymbole";
		}

		public override string GetCaption()
		{
			return this.Name;
		}

		public override isl_interface_commonData_ObjectNode GetLayerRootNode()
		{
			return projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetNodeByTypeName("Symbole");
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			// The entry declares its own version 1 and then lets the base class define the
			// remaining fields.
			cb.HandleVersion(1);
			base.DefineSerializationData(cb);
		}

		public override string GetCategoryName()
		{
			return "dt_symbolDataObject.png";
		}

		public override void RemoveLayer()
		{
			CommonDataSymbolSource source = projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource;
			// The source removes the entry from its layer list, clears the entry's draw buffer and
			// raises EventLayerRemoved on the CAD layer.
			source.RemoveLayer(this);
			this.GetDrawDataBuffer().Remove();
		}

		public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
		{
			return graphicInteractivePropertyData.Create(new PropertyData(this));
		}

		[DefaultProperty("")]
		public class PropertyData : graphicInteractivePropertyDataBase
		{
			public string _name;
			public InterfaceOptionsGlobal.YesNoDef _isTransparencyActive;

			CommonDataSymbolCadLayerEntry CurrentLayer;

			public PropertyData(CommonDataSymbolCadLayerEntry layer)
			{
				CurrentLayer = layer;
				this.Name = CurrentLayer.Name;
				// The layer's bool flag is mapped to the ja/nein enum so the grid shows a choice
				// list, and SaveChanges maps it back.
				if(layer.UseTransparency)
				{
					_isTransparencyActive = InterfaceOptionsGlobal.YesNoDef.ja;
				}
				else
				{
					_isTransparencyActive = InterfaceOptionsGlobal.YesNoDef.nein;
				}
			}

			/// <summary>
			/// The name is read-only in the grid, so SaveChanges normally writes back the name it
			/// was given.
			/// </summary>
			[ReadOnly(true),
			Description("der Name des Symbolebene"),
			Category("Identifikation"),
			DisplayName("Bezeichnung")]
			public string Name
			{
				get
				{
					return _name;
				}
				set
				{
					_name = value;
				}
			}

			[Description("zeigt an, ob globale Transparenz angewendet wird"),
			Category("Darstellung"),
			DisplayName("Transparenz aktiv")]
			public InterfaceOptionsGlobal.YesNoDef UseTransparency
			{
				get
				{
					return _isTransparencyActive;
				}
				set
				{
					_isTransparencyActive = value;
				}
			}

			public override void SaveChanges()
			{
				CurrentLayer.Name = this.Name;

				if (_isTransparencyActive == InterfaceOptionsGlobal.YesNoDef.ja)
				{
					CurrentLayer.UseTransparency = true;
				}
				else
				{
					CurrentLayer.UseTransparency = false;
				}

				// Redraws this layer's buffer, then refreshes the project's buffered nodes so the
				// new name and transparency show in both views.
				CurrentLayer.GetDrawDataBuffer().Redraw();
				projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
			}
		}
	}
}
