/*
 * Holds an ordered list of CommonDataPosition items plus a GUID reference, and can build that list
 * from PositionStufe or CommonDataPosition lists. It saves both through SerializationCallback and
 * shows the item count in a property grid. The lookups and listings walk InternalList in order,
 * and GetPositionByLV matches entries on their underlying PositionStufe.
 */
using System.Collections.Generic;
using sytaTec;
using lorlaZa;
using telsaLor;
using caldero;
using ObreDex;
using System.ComponentModel;
using System;
using solsaBex;

namespace torvaRel
{
	public class CommonDataPositionList : InterfaceReferenceGUID, SerializationInterface, isl_interface_property, garvotor_interface_nocheckbox, garvotor_interface_node_iconname
	{
		/// <summary>
		/// PosCount is set once by GetPropertyData from the list count and shown read-only, so
		/// editing the list later does not update an object already handed out.
		/// </summary>
		[DefaultProperty("")]
		public class PropertyData : graphicInteractivePropertyDataBase
		{
			public int _poscount;

			[ReadOnly(true)]
			[Description("die Anzahl der Positionen")]
			[Category("Statistik")]
			[DisplayName("Anzahl Positionen")]
			public int PosCount
			{
				get
				{
					return _poscount;
				}
				set
				{
					_poscount = value;
				}
			}
		}

		/// <summary>
		/// Identity returned by GetID; it is read or written only for version 2 data, so for other
		/// versions it keeps the new ID made here.
		/// </summary>
		private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();

		private List<CommonDataPosition> internalList = new List<CommonDataPosition>();

		public CommonDataPositionList()
		{
		}

		/// <summary>
		/// Each PositionStufe is wrapped and its AreaCalculationTypeDef copied onto the new item;
		/// an exception from any item ends the loop silently, keeping the items added before it.
		/// </summary>
		public CommonDataPositionList(List<PositionStufe> positions)
		{
			try
			{
				foreach (PositionStufe position in positions)
				{
					CommonDataPosition commonDataPosition = new CommonDataPosition(position);
					commonDataPosition.AreaCalculationType = position.AreaCalculationTypeDef;
					InternalList.Add(commonDataPosition);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each entry added is a new CommonDataPosition built from the source item rather than the
		/// source object; an exception ends the copy the same way as the other constructor.
		/// </summary>
		public CommonDataPositionList(List<CommonDataPosition> positions)
		{
			try
			{
				foreach (CommonDataPosition position in positions)
				{
					CommonDataPosition item = new CommonDataPosition(position);
					InternalList.Add(item);
				}
			}
			catch
			{
			}
		}

		public GUIDReferenceID GetID()
		{
			return _internalReferenceID;
		}

		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			// Version 2 stores the reference ID before the list, and any other version stores only
			// the list, so this order has to match the stored data.
			cb.HandleVersion(2);
			if (cb.SerializationVersion == 2)
			{
				cb.AddObject(_internalReferenceID);
				cb.AddGenericObjectList(internalList);
			}
			else
			{
				cb.AddGenericObjectList(internalList);
			}
		}

		public string GetNodeIconName()
		{
			return "posList";
		}

		/// <summary>
		/// Adds the given object itself, not a copy; AddPositionRange does the same for each item
		/// of the range.
		/// </summary>
		public void AddPosition(CommonDataPosition position)
		{
			internalList.Add(position);
		}

		public void AddPositionRange(List<CommonDataPosition> positions)
		{
			internalList.AddRange(positions);
		}

		public List<CommonDataPosition> InternalList
		{
			get
			{
				return internalList;
			}
			// Replaces the list object, so later adds, lookups and serialization all use the new
			// list.
			set
			{
				internalList = value;
			}
		}

		/// <summary>
		/// Builds a one-group property view whose selected object is a fresh PropertyData holding
		/// the current count, for example 3 for three positions.
		/// </summary>
		public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
		{
			graphicInteractivePropertyData graphicInteractivePropertyData = new graphicInteractivePropertyData();
			graphicInteractivePropertyGroup graphicInteractivePropertyGroup = new graphicInteractivePropertyGroup();
			graphicInteractivePropertyData.AddGroup(graphicInteractivePropertyGroup);
			PropertyData propertyData = new PropertyData();
			graphicInteractivePropertyGroup.SelectedObject = propertyData;
			propertyData.PosCount = InternalList.Count;
			return graphicInteractivePropertyData;
		}

		/// <summary>
		/// Joins one line per position, and a style comment is appended after "--" when present;
		/// positions "1.1" with comment "A" and "1.2" without give "1.1--A", a line break, then
		/// "1.2". An empty list gives an empty string.
		/// </summary>
		public string GetPositionDisplayString()
		{
			string text = string.Empty;
			foreach (CommonDataPosition internalPosition in InternalList)
			{
				if (text.Length > 0)
				{
					text += Environment.NewLine;
				}
				text += internalPosition.GetPosNr();
				GARVOTORStyle style = internalPosition.GetStyle();
				if (style != null && style.styleComment.Length > 0)
				{
					text = text + "--" + style.styleComment;
				}
			}
			return text;
		}

		public List<PositionStufe> GetInternalPositionList()
		{
			List<PositionStufe> list = new List<PositionStufe>();
			foreach (CommonDataPosition internalPosition in InternalList)
			{
				list.Add(internalPosition.GetInternalPosition());
			}
			return list;
		}

		/// <summary>
		/// Returns a new list holding the same item objects, so adding or removing entries in the
		/// result leaves InternalList unchanged.
		/// </summary>
		public List<CommonDataPosition> GetCompletePositionList()
		{
			List<CommonDataPosition> list = new List<CommonDataPosition>();
			foreach (CommonDataPosition internalPosition in InternalList)
			{
				list.Add(internalPosition);
			}
			return list;
		}

		/// <summary>
		/// Returns the first entry whose GetInternalPosition equals that of other, or null when
		/// none match; an exception while comparing one entry skips only that entry.
		/// </summary>
		public CommonDataPosition GetPositionByLV(CommonDataPosition other)
		{
			CommonDataPosition result = null;
			foreach (CommonDataPosition internalPosition in InternalList)
			{
				try
				{
					if (internalPosition.GetInternalPosition().Equals(other.GetInternalPosition()))
					{
						result = internalPosition;
						break;
					}
				}
				catch
				{
				}
			}
			return result;
		}
	}
}
