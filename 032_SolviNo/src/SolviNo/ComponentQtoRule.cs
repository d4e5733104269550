/*
 * Stores one quantity takeoff rule: nine lists of position links, one per quantity type (count,
 * top, bottom, mid area, inner, outer and front side, volume, length), plus a list of formula
 * entries, four option flags, a name and a GUID identity. Callers add entries through the Create
 * methods and remove them with deleteOZ, while the indexer and read-only properties expose live
 * views of the lists. DefineSerializationData both writes and reads the rule through one callback
 * for stream versions 1 to 6, then registers the object with the global GUID reference tool.
 * CreateCopy and CopyData duplicate settings and list contents, and CompareTo orders rules by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using telsaLor;
using caldero;
using zalroRia;

namespace solvino
{
	public sealed class ComponentQtoRule : SerializationInterface, InterfaceReferenceGUID, System.IComparable<ComponentQtoRule>
	{
		/// <summary>
		/// The list fields are readonly and only ever cleared or refilled, so every AsReadOnly view
		/// handed out earlier keeps showing their current contents.
		/// </summary>
		private readonly List<ozLinkQTO> _countOZ;
		private readonly List<ozLinkQTO> _upperOZ;
		private readonly List<ozLinkQTO> _lowerOZ;
		private readonly List<ozLinkQTO> _innerSideOZ;
		private readonly List<ozLinkQTO> _outerSideOZ;
		private readonly List<ozLinkQTO> _frontOZ;
		private readonly List<ozLinkQTO> _volumeOZ;
		private readonly List<ozLinkQTO> _lengthOZ;
		private readonly List<ozLinkQTO> _midAreaOZ;
		private readonly List<formulaQTO> _formulas;
		private readonly GUIDReferenceID _id;

		/// <summary>
		/// New rules start with an empty name, a fresh identity, projection off and the other three
		/// flags on.
		/// </summary>
		public ComponentQtoRule()
		{
			_countOZ = new List<ozLinkQTO>();
			_upperOZ = new List<ozLinkQTO>();
			_lowerOZ = new List<ozLinkQTO>();
			_innerSideOZ = new List<ozLinkQTO>();
			_outerSideOZ = new List<ozLinkQTO>();
			_frontOZ = new List<ozLinkQTO>();
			_volumeOZ = new List<ozLinkQTO>();
			_lengthOZ = new List<ozLinkQTO>();
			_midAreaOZ = new List<ozLinkQTO>();
			_formulas = new List<formulaQTO>();
			Name = string.Empty;
			_id = new GUIDReferenceID();
			UseProjection = false;
			UseFormula91 = true;
			CombineGroups = true;
			UseVOB = true;
		}

		/// <summary>
		/// Chains to the default constructor first, so all lists exist before the identity is
		/// overwritten with the given GUID.
		/// </summary>
		public ComponentQtoRule(Guid guid) : this()
		{
			_id.SetGUID(guid);
		}

		public Guid Guid => _id.GetGUID();

		public string Name { get; set; }

		public bool UseProjection { get; set; }

		public bool UseFormula91 { get; set; }

		public bool CombineGroups { get; set; }

		public bool UseVOB { get; set; }

		public IReadOnlyList<ozLinkQTO> CountOZ => _countOZ.AsReadOnly();

		public IReadOnlyList<ozLinkQTO> UpperOZ => _upperOZ.AsReadOnly();

		public IReadOnlyList<ozLinkQTO> MidAreaOZ => _midAreaOZ.AsReadOnly();

		public IReadOnlyList<ozLinkQTO> LowerOZ => _lowerOZ.AsReadOnly();

		public IReadOnlyList<ozLinkQTO> InnerSideOZ => _innerSideOZ.AsReadOnly();

		public IReadOnlyList<ozLinkQTO> OuterSideOZ => _outerSideOZ.AsReadOnly();

		public IReadOnlyList<ozLinkQTO> FrontOZ => _frontOZ.AsReadOnly();

		public IReadOnlyList<ozLinkQTO> VolumeOZ => _volumeOZ.AsReadOnly();

		public IReadOnlyList<ozLinkQTO> LengthOZ => _lengthOZ.AsReadOnly();

		public IReadOnlyList<formulaQTO> Formulas => _formulas.AsReadOnly();

		/// <summary>
		/// Maps a quantity type to its list; an enum value without a case throws ArgumentException
		/// carrying its name. The Formula case compiles only because formulaQTO converts to
		/// ozLinkQTO and IReadOnlyList is covariant.
		/// </summary>
		public IReadOnlyList<ozLinkQTO> this[QuantityTypes type]
		{
			get
			{
				switch (type)
				{
					case QuantityTypes.Count:
						return _countOZ.AsReadOnly();
					case QuantityTypes.Top:
						return _upperOZ.AsReadOnly();
					case QuantityTypes.MidArea:
						return _midAreaOZ.AsReadOnly();
					case QuantityTypes.Bottom:
						return _lowerOZ.AsReadOnly();
					case QuantityTypes.SideFront:
						return _frontOZ.AsReadOnly();
					case QuantityTypes.SideInner:
						return _innerSideOZ.AsReadOnly();
					case QuantityTypes.SideOuter:
						return _outerSideOZ.AsReadOnly();
					case QuantityTypes.Volume:
						return _volumeOZ.AsReadOnly();
					case QuantityTypes.Length:
						return _lengthOZ.AsReadOnly();
					case QuantityTypes.Formula:
						return _formulas.AsReadOnly();
					default:
						throw new ArgumentException(type.ToString());
				}
			}
		}

		/// <summary>
		/// Yields entries lazily from the nine position lists in field order; formula entries are
		/// left out.
		/// </summary>
		public IEnumerable<ozLinkQTO> GetAllOzs()
		{
			return _countOZ
				.Concat(_upperOZ)
				.Concat(_lowerOZ)
				.Concat(_innerSideOZ)
				.Concat(_outerSideOZ)
				.Concat(_frontOZ)
				.Concat(_volumeOZ)
				.Concat(_lengthOZ)
				.Concat(_midAreaOZ);
		}

		/// <summary>
		/// Pairs each of the nine position-list types with its live view. Formula is not yielded,
		/// and the order differs from the indexer and from the serialized order.
		/// </summary>
		public IEnumerable<(QuantityTypes, IReadOnlyList<ozLinkQTO>)> GetAllOzListsByQuantityType()
		{
			yield return (QuantityTypes.Count, this._countOZ.AsReadOnly());
			yield return (QuantityTypes.Top, this._upperOZ.AsReadOnly());
			yield return (QuantityTypes.Bottom, this._lowerOZ.AsReadOnly());
			yield return (QuantityTypes.SideInner, this._innerSideOZ.AsReadOnly());
			yield return (QuantityTypes.SideOuter, this._outerSideOZ.AsReadOnly());
			yield return (QuantityTypes.SideFront, this._frontOZ.AsReadOnly());
			yield return (QuantityTypes.Volume, this._volumeOZ.AsReadOnly());
			yield return (QuantityTypes.Length, this._lengthOZ.AsReadOnly());
			yield return (QuantityTypes.MidArea, this._midAreaOZ.AsReadOnly());
		}

		public override string ToString()
		{
			return Name;
		}
		/// <summary>
		/// Builds one text line per entry, lazily. Position entries read "Name:Type:OZ", so a rule
		/// "Wall" with top entry "01.10" gives "Wall:Top:01.10"; formula entries omit the type
		/// part.
		/// </summary>
		public IEnumerable<string> GetOverview()
		{
			foreach (string ozLinkQto in GetOverview(CountOZ, "Count").Concat(GetOverview(UpperOZ, "Top"))
				.Concat(GetOverview(MidAreaOZ, "MidArea"))
				.Concat(GetOverview(LowerOZ, "Bottom")).Concat(GetOverview(InnerSideOZ, "Inner Side"))
				.Concat(GetOverview(OuterSideOZ, "Outer Side")).Concat(GetOverview(FrontOZ, "Front"))
				.Concat(GetOverview(VolumeOZ, "Volume")).Concat(GetOverview(LengthOZ, "Length")))
			{
				yield return ozLinkQto;
			}

			foreach (formulaQTO linkList2 in Formulas)
			{
				yield return Name + ":" + linkList2.OZ;
			}
		}

		private IEnumerable<string> GetOverview(IEnumerable<ozLinkQTO> linkList, string typ)
		{
			foreach (ozLinkQTO ozLinkQto in linkList)
			{
				yield return Name + ":" + typ + ":" + ozLinkQto.OZ;
			}
		}

		/// <summary>
		/// The copy gets the same GUID, so it carries the original's identity rather than a new
		/// one.
		/// </summary>
		public ComponentQtoRule CreateCopy()
		{
			var copy = new ComponentQtoRule(Guid);
			CopyData(copy);
			return copy;
		}

		/// <summary>
		/// Overwrites the target's flags and lists with this rule's values. Lists are refilled with
		/// the same item objects, so later edits to an item through either rule show in both.
		/// </summary>
		public void CopyData(ComponentQtoRule other)
		{
			other.Name = Name;
			other.UseProjection = UseProjection;
			other.UseFormula91 = UseFormula91;
			other.CombineGroups = CombineGroups;
			other.UseVOB = UseVOB;
			CopyLinkList(other._countOZ, this._countOZ);
			CopyLinkList(other._upperOZ, this._upperOZ);
			CopyLinkList(other._lowerOZ, this._lowerOZ);
			CopyLinkList(other._innerSideOZ, this._innerSideOZ);
			CopyLinkList(other._outerSideOZ, this._outerSideOZ);
			CopyLinkList(other._frontOZ, this._frontOZ);
			CopyLinkList(other._volumeOZ, this._volumeOZ);
			CopyLinkList(other._lengthOZ, this._lengthOZ);
			CopyLinkList(other._midAreaOZ, this._midAreaOZ);
			other._formulas.Clear();
			other._formulas.AddRange(_formulas);
		}

		/// <summary>
		/// Destination comes first and source second; the destination is cleared before the source
		/// items are appended.
		/// </summary>
		private void CopyLinkList(List<ozLinkQTO> otherList, List<ozLinkQTO> thisList)
		{
			otherList.Clear();
			otherList.AddRange(thisList);
		}

		/// <summary>
		/// One method serves both directions: each Add call returns the value read or written,
		/// which is assigned back. The calls must stay in exactly this order per version, or older
		/// streams are read from the wrong positions.
		/// </summary>
		public void DefineSerializationData(SerializationCallback cb)
		{
			// Declares 6 as the current version; SerializationVersion then says which layout the
			// stream being handled uses.
			cb.HandleVersion(6);
			switch (cb.SerializationVersion)
			{
				case 5:
					{
						cb.AddGUID(_id);
						Name = cb.AddString(Name);
						// These two booleans and the two doubles below are fixed placeholders
						// whose read values are discarded; they keep later fields at their stream
						// positions.
						cb.AddBool(false);
						cb.AddBool(false);
						UseFormula91 = cb.AddBool(UseFormula91);
						UseProjection = cb.AddBool(UseProjection);
						CombineGroups = cb.AddBool(CombineGroups);
						UseVOB = cb.AddBool(UseVOB);
						cb.AddDouble(0.0);
						cb.AddDouble(0.0);
						cb.AddGenericObjectList(_countOZ);
						cb.AddGenericObjectList(_upperOZ);
						cb.AddGenericObjectList(_midAreaOZ);
						cb.AddGenericObjectList(_lowerOZ);
						cb.AddGenericObjectList(_innerSideOZ);
						cb.AddGenericObjectList(_outerSideOZ);
						cb.AddGenericObjectList(_frontOZ);
						cb.AddGenericObjectList(_volumeOZ);
						cb.AddGenericObjectList(_lengthOZ);
						cb.AddGenericObjectList(_formulas);
						// Trailing placeholder boolean, present in every layout from version 2
						// onward.
						cb.AddBool(false);
						break;
					}
				// Layout matches version 5 exactly.
				case 6:
					{
						cb.AddGUID(_id);
						Name = cb.AddString(Name);
						cb.AddBool(false);
						cb.AddBool(false);
						UseFormula91 = cb.AddBool(UseFormula91);
						UseProjection = cb.AddBool(UseProjection);
						CombineGroups = cb.AddBool(CombineGroups);
						UseVOB = cb.AddBool(UseVOB);
						cb.AddDouble(0.0);
						cb.AddDouble(0.0);
						cb.AddGenericObjectList(_countOZ);
						cb.AddGenericObjectList(_upperOZ);
						cb.AddGenericObjectList(_midAreaOZ);
						cb.AddGenericObjectList(_lowerOZ);
						cb.AddGenericObjectList(_innerSideOZ);
						cb.AddGenericObjectList(_outerSideOZ);
						cb.AddGenericObjectList(_frontOZ);
						cb.AddGenericObjectList(_volumeOZ);
						cb.AddGenericObjectList(_lengthOZ);
						cb.AddGenericObjectList(_formulas);
						cb.AddBool(false);
						break;
					}
				default:
					{
						// Versions 3 and 4 end with a list of this type that is never filled and
						// dropped after reading.
						List<TeilleistungsPaket> list = new List<TeilleistungsPaket>();
						if (cb.SerializationVersion == 4)
						{
							cb.AddGUID(_id);
							Name = cb.AddString(Name);
							cb.AddBool(false);
							cb.AddBool(false);
							UseFormula91 = cb.AddBool(UseFormula91);
							UseProjection = cb.AddBool(UseProjection);
							CombineGroups = cb.AddBool(CombineGroups);
							UseVOB = cb.AddBool(UseVOB);
							cb.AddDouble(0.0);
							cb.AddDouble(0.0);
							cb.AddGenericObjectList(_countOZ);
							cb.AddGenericObjectList(_upperOZ);
							cb.AddGenericObjectList(_midAreaOZ);
							cb.AddGenericObjectList(_lowerOZ);
							cb.AddGenericObjectList(_innerSideOZ);
							cb.AddGenericObjectList(_outerSideOZ);
							cb.AddGenericObjectList(_frontOZ);
							cb.AddGenericObjectList(_volumeOZ);
							cb.AddGenericObjectList(_lengthOZ);
							cb.AddGenericObjectList(_formulas);
							cb.AddBool(false);
							cb.AddGenericObjectList(list);
						}
						else if (cb.SerializationVersion == 3)
						{
							cb.AddGUID(_id);
							Name = cb.AddString(Name);
							cb.AddBool(false);
							cb.AddBool(false);
							UseFormula91 = cb.AddBool(UseFormula91);
							UseProjection = cb.AddBool(UseProjection);
							UseVOB = cb.AddBool(UseVOB);
							cb.AddDouble(0.0);
							cb.AddDouble(0.0);
							cb.AddGenericObjectList(_countOZ);
							cb.AddGenericObjectList(_upperOZ);
							cb.AddGenericObjectList(_midAreaOZ);
							cb.AddGenericObjectList(_lowerOZ);
							cb.AddGenericObjectList(_innerSideOZ);
							cb.AddGenericObjectList(_outerSideOZ);
							cb.AddGenericObjectList(_frontOZ);
							cb.AddGenericObjectList(_volumeOZ);
							cb.AddGenericObjectList(_lengthOZ);
							cb.AddGenericObjectList(_formulas);
							cb.AddBool(false);
							cb.AddGenericObjectList(list);
						}
						else if (cb.SerializationVersion == 2)
						{
							cb.AddGUID(_id);
							Name = cb.AddString(Name);
							cb.AddBool(false);
							cb.AddBool(false);
							UseFormula91 = cb.AddBool(UseFormula91);
							UseProjection = cb.AddBool(UseProjection);
							UseVOB = cb.AddBool(UseVOB);
							cb.AddDouble(0.0);
							cb.AddDouble(0.0);
							cb.AddGenericObjectList(_countOZ);
							cb.AddGenericObjectList(_upperOZ);
							cb.AddGenericObjectList(_lowerOZ);
							cb.AddGenericObjectList(_innerSideOZ);
							cb.AddGenericObjectList(_outerSideOZ);
							cb.AddGenericObjectList(_frontOZ);
							cb.AddGenericObjectList(_volumeOZ);
							cb.AddGenericObjectList(_lengthOZ);
							cb.AddBool(false);
							cb.AddGenericObjectList(list);
						}
						else
						{
							cb.AddGUID(_id);
							Name = cb.AddString(Name);
							cb.AddBool(false);
							cb.AddBool(false);
							UseFormula91 = cb.AddBool(UseFormula91);
							UseProjection = cb.AddBool(UseProjection);
							UseVOB = cb.AddBool(UseVOB);
							cb.AddDouble(0.0);
							cb.AddDouble(0.0);
							cb.AddGenericObjectList(_countOZ);
							cb.AddGenericObjectList(_upperOZ);
							cb.AddGenericObjectList(_lowerOZ);
							cb.AddGenericObjectList(_innerSideOZ);
							cb.AddGenericObjectList(_outerSideOZ);
							cb.AddGenericObjectList(_frontOZ);
							cb.AddGenericObjectList(_volumeOZ);
							cb.AddGenericObjectList(_lengthOZ);
						}

						break;
					}
			}

			// Registration happens after every version branch, so both read and write paths record
			// the object.
			GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
		}

		/// <summary>
		/// Appends "/" only when the OZ is non-empty, the mask uses an index and the OZ does not
		/// already pass the index check; for example "01.02" under such a mask becomes "01.02/",
		/// and in all other cases the input comes back unchanged.
		/// </summary>
		public static string GetCPI_OZ(string oz, solsaBex.IOzMask mask)
		{
			if (oz == string.Empty)
			{
				return oz;
			}

			if (!mask.HasIndex)
			{
				return oz;
			}

			if (mask.CheckForIndex(oz))
			{
				return oz;
			}

			return oz + "/";
		}

		/// <summary>
		/// Joins the OZ texts of one area list with commas, such as "1.1,1.2" for two top entries.
		/// None, Automatic and any enum value without a case return an empty string, as does an
		/// empty list.
		/// </summary>
		public string getAreaOZByType(TriangleGroupQuantityTypes vType)
		{
			List<ozLinkQTO> list = null;
			switch (vType)
			{
				case TriangleGroupQuantityTypes.None:
				case TriangleGroupQuantityTypes.Automatic:
					return string.Empty;
				case TriangleGroupQuantityTypes.Top:
					list = _upperOZ;
					break;
				case TriangleGroupQuantityTypes.Bottom:
					list = _lowerOZ;
					break;
				case TriangleGroupQuantityTypes.SideOuter:
					list = _outerSideOZ;
					break;
				case TriangleGroupQuantityTypes.SideFront:
					list = _frontOZ;
					break;
				case TriangleGroupQuantityTypes.SideInner:
					list = _innerSideOZ;
					break;
			}

			if (list != null)
			{
				return string.Join(",", list.Select((ozLinkQTO l) => l.OZ));
			}

			return string.Empty;
		}

		/// <summary>
		/// True when at least one volume entry exists.
		/// </summary>
		public bool HasVolumePosition()
		{
			if (_volumeOZ.Count > 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Matches by OZ text, not by object, and walks from the end, so among duplicates only the
		/// last match is removed; returns false when nothing matches.
		/// </summary>
		private bool removeOZ(List<ozLinkQTO> tempOzList, ozLinkQTO OzToDel)
		{
			for (int i = tempOzList.Count - 1; i > -1; i--)
			{
				if (tempOzList[i].OZ.Equals(OzToDel.OZ))
				{
					tempOzList.RemoveAt(i);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Reports whether the list for the given type has entries, Formula included; types without
		/// a case return false.
		/// </summary>
		public bool TypeHasOZ(QuantityTypes actType)
		{
			switch (actType)
			{
				case QuantityTypes.Count:
					if (CountOZ.Count > 0)
					{
						return true;
					}

					break;
				case QuantityTypes.Top:
					if (_upperOZ.Count > 0)
					{
						return true;
					}

					break;
				case QuantityTypes.MidArea:
					if (_midAreaOZ.Count > 0)
					{
						return true;
					}

					break;
				case QuantityTypes.Bottom:
					if (_lowerOZ.Count > 0)
					{
						return true;
					}

					break;
				case QuantityTypes.SideFront:
					if (_frontOZ.Count > 0)
					{
						return true;
					}

					break;
				case QuantityTypes.SideInner:
					if (_innerSideOZ.Count > 0)
					{
						return true;
					}

					break;
				case QuantityTypes.SideOuter:
					if (_outerSideOZ.Count > 0)
					{
						return true;
					}

					break;
				case QuantityTypes.Volume:
					if (_volumeOZ.Count > 0)
					{
						return true;
					}

					break;
				case QuantityTypes.Length:
					if (LengthOZ.Count > 0)
					{
						return true;
					}

					break;
				case QuantityTypes.Formula:
					if (_formulas.Count > 0)
					{
						return true;
					}

					break;
			}

			return false;
		}

		public void ClearAllVolumeOz()
		{
			_volumeOZ.Clear();
		}

		/// <summary>
		/// Position types delegate to removeOZ. For Formula the entry must actually be a formulaQTO
		/// or the cast throws InvalidCastException, and true is returned whether or not List.Remove
		/// found it.
		/// </summary>
		public bool deleteOZ(QuantityTypes actType, ozLinkQTO OzToDel)
		{
			switch (actType)
			{
				case QuantityTypes.Count:
					return removeOZ(_countOZ, OzToDel);
				case QuantityTypes.Top:
					return removeOZ(_upperOZ, OzToDel);
				case QuantityTypes.MidArea:
					return removeOZ(_midAreaOZ, OzToDel);
				case QuantityTypes.Bottom:
					return removeOZ(_lowerOZ, OzToDel);
				case QuantityTypes.SideFront:
					return removeOZ(_frontOZ, OzToDel);
				case QuantityTypes.SideInner:
					return removeOZ(_innerSideOZ, OzToDel);
				case QuantityTypes.SideOuter:
					return removeOZ(_outerSideOZ, OzToDel);
				case QuantityTypes.Volume:
					return removeOZ(_volumeOZ, OzToDel);
				case QuantityTypes.Length:
					return removeOZ(_lengthOZ, OzToDel);
				case QuantityTypes.Formula:
					_formulas.Remove((formulaQTO)OzToDel);
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Delegates to the single-argument overload, so the entry is already in the formula list
		/// before its Comment is set.
		/// </summary>
		public formulaQTO CreateFormulaObject(string formulaText, string description)
		{
			var res = CreateFormulaObject(formulaText);
			res.Comment = description;
			return res;
		}

		/// <summary>
		/// The new entry is added to this rule and returned, so later changes by the caller appear
		/// in the rule.
		/// </summary>
		public formulaQTO CreateFormulaObject(string formulaText)
		{
			formulaQTO obj = new formulaQTO();
			obj.Formula = formulaText;
			_formulas.Add(obj);
			return obj;
		}

		/// <summary>
		/// For Formula or any type without a case the new entry is still created and returned but
		/// joins no list; formulas go through CreateFormulaObject instead.
		/// </summary>
		public ozLinkQTO CreateOzAndAddToList(QuantityTypes ruleType, string oz, string shortText, string unit)
		{
			ozLinkQTO item = new ozLinkQTO(oz, shortText, unit, "");
			switch (ruleType)
			{
				case QuantityTypes.Count:
					_countOZ.Add(item);
					break;
				case QuantityTypes.Top:
					_upperOZ.Add(item);
					break;
				case QuantityTypes.MidArea:
					_midAreaOZ.Add(item);
					break;
				case QuantityTypes.Bottom:
					_lowerOZ.Add(item);
					break;
				case QuantityTypes.SideFront:
					_frontOZ.Add(item);
					break;
				case QuantityTypes.SideInner:
					_innerSideOZ.Add(item);
					break;
				case QuantityTypes.SideOuter:
					_outerSideOZ.Add(item);
					break;
				case QuantityTypes.Volume:
					_volumeOZ.Add(item);
					break;
				case QuantityTypes.Length:
					_lengthOZ.Add(item);
					break;
			}

			return item;
		}

		public GUIDReferenceID GetID()
		{
			return _id;
		}

		/// <summary>
		/// Orders by Name using string.CompareTo, which compares by current culture; a null other
		/// sorts after this rule.
		/// </summary>
		public int CompareTo(ComponentQtoRule other)
		{
			if (other == null)
			{
				return -1;
			}

			return Name.CompareTo(other.Name);
		}
	}
}
