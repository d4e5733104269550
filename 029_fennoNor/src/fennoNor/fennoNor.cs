/*
 * Extension methods parse and format numbers and station strings, and a tree of named property
 * categories is built on top of them. TryParse accepts either '.' or ',' as the decimal separator,
 * while the format variants write a comma or a dot. A category keeps its children in a dictionary
 * keyed by name, and each child points back through Parent. Renames therefore go through the
 * parent so that keys and names stay in step. Serialization writes the children, then the category
 * type, then the base ID and name, and on read it rebuilds the dictionary and the Parent links.
 */
using fennoNor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows;
using caldero;
using fennoNor.garvotor_Extensions.Generic;

namespace fennoNor
{
	public static class garvotorFormat
	{
		/// <summary>
		/// Parses string to double
		/// </summary>
		/// <param name="originaltext">string to parse</param>
		/// <param name="retvalue">retvalue</param>
		/// <returns>true if conversion was successful</returns>
		public static bool TryParse(this String originaltext, out double retvalue)
		{
			bool result = false;
			//DezZeichen ersetzen
			retvalue = 0.0;
			// Every '.' becomes ',' and every ',' becomes the current culture's separator, so
			// "1.5" and "1,5" both parse. A value with both separators, such as "1.234,5", ends up
			// with two decimal separators and fails.
			String text = originaltext.Trim().Replace('.', ',').Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

			double retval = 0;
			if (double.TryParse(text, out retval))
			{
				retvalue = retval;
				result = true;
			}
			else
			{
				int intval = 0;
				if (int.TryParse(text, out intval))
				{
					retvalue = intval;
					result = true;
				}
			}

			return result;
		}
		/// <summary>
		/// Formatiert einen double zu einem String mit n Nachkommestellen und einem Punkt
		/// </summary>
		/// <param name="val"></param>
		/// <param name="precision"></param>
		/// <returns></returns>
		public static string FormatDot(this double val, int precision)
		{
			// For precision 2, "{0:0." is padded to seven characters, giving "{0:0.00}"; the final
			// Replace turns a culture comma into a dot.
			string formatstring = "{0:0.";
			if (precision == 0)
				formatstring = "{0:0}";
			else
				formatstring = formatstring.PadRight(5 + precision, '0') + "}";

			return string.Format(formatstring, val).Replace(',', '.');
		}

		public static string AppendWithBlank(this string part1, string part2)
		{
			if (String.IsNullOrEmpty(part1))
				return part2;
			else
				return part1 + " " + part2;
		}


		/// <summary>
		/// Format pattern with the given number of decimals, e.g. 2 gives "{0:0.00}".
		/// </summary>
		public static string format(int precision)
		{
			return precision == 0 ? "{0:0}" : "{0:0." + new string('0', precision) + "}";
		}

		/// <summary>
		/// The value with three decimals, as heights and stations are written.
		/// </summary>
		public static string format(this double val)
		{
			return format(val, 3);
		}

		public static string format(this double val, int precision)
		{
			string formatstring = "{0:0.";
			if (precision == 0)
				formatstring = "{0:0}";
			else
				formatstring = formatstring.PadRight(5 + precision, '0') + "}";

			// Same pattern as FormatDot but forces a comma, e.g. 3.14159 with precision 3 gives
			// "3,142".
			return string.Format(formatstring, val).Replace('.', ',');
		}

		public static string Format(this double d, System.Globalization.CultureInfo culture, int precision = 0)
		{
			if (culture == null)
			{
				throw new ArgumentNullException("culture");
			}

			if (precision < 0)
			{
				throw new ArgumentException("Value cannot be lower then zero.");
			}

			// Unlike the other helpers, this one leaves the separator to the given culture instead
			// of replacing it.
			string formatstring = (precision == 0) ? "{0:0}" : "{0:0." + new string('0', precision) + "}";
			return string.Format(culture, formatstring, d);
		}

		/// <summary>
		/// Formats a station as thousands, a dot, the last three digits, '+' and the rounded
		/// fraction. For 1051.25 with 2 digits, the whole part "1051" becomes "1.051", the fraction
		/// 0.25*100 gives 25, and the result is "1.051+25". Whole parts with three characters or
		/// fewer take the " 0 " prefix branch instead, e.g. 51 gives " 0 51".
		/// </summary>
		public static string GetFormattedStationString(this double station, int digits)
		{
			//round double value
			double stationRounded = Math.Round(station, digits);

			//convert int part to string
			int stationFull = (int)stationRounded;

			string stationFullStr = stationFull.ToString();

			if(stationFullStr.Length > 3)
			{
				//put a dot between last 3 digits
				stationFullStr = stationFullStr.Substring(0, stationFullStr.Length - 3) + "." + stationFullStr.Substring(stationFullStr.Length - 3, 3);
			}
			else
			{
				//hundred meter stations are filled 0,100,1000,...
				stationFullStr = " 0" + string.Format(" {0:0}", stationFull);
			}

			//cutting digits after comma
			if (digits == 0) return stationFullStr;

			double power = Math.Pow(10, digits);
			string stationNumFormatString = "{0:" + new string('0', digits) + "}";
			// Abs keeps the fraction positive for negative stations; rounding the product removes
			// binary noise such as 0.25*100 landing just below 25.
			int stationBroken = (int)Math.Round(Math.Abs(stationRounded) % 1 * power, digits);

			//create reassembled station string
			//ex 1.051 = 001+051 or 1.0001 = 001+0001
			return stationFullStr + "+" + string.Format(stationNumFormatString, stationBroken);
		}
	}


	public abstract class garvotorPropertyCategorieBase : SerializationInterface
	{
		/// <summary>
		/// Set to a new Guid by the constructor; reading serialized data replaces it with the
		/// stored one.
		/// </summary>
		protected Guid _id = Guid.Empty;

		protected garvotorPropertyCategorieBase _parent;

		public Guid ID
		{
			get
			{
				return _id;
			}
		}


		protected string _name = string.Empty;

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


		abstract public string DisplayType { get; }

		public garvotorPropertyCategorieBase Parent
		{
			get
			{
				return _parent;
			}
			set
			{
				_parent = value;
			}
		}

		public garvotorPropertyCategorieBase()
		{
			_id = Guid.NewGuid();
		}



		public abstract IEnumerable<garvotorPropertyContainer> GetContainers();

		/// <summary>
		/// Version 2 stores ID and name only. Data of any other version carries a parent ID between
		/// them, which is read into a local and dropped; Parent is set by the owning category
		/// instead.
		/// </summary>
		public virtual void DefineSerializationData(SerializationCallback cb) // serialization
		{
			cb.HandleVersion(2);

			Guid parentid = Guid.Empty;

			if (cb.SerializationVersion == 2)
			{
				_id = cb.AddGUID(_id);
				cb.AddString(ref _name);

				return;
			}

			_id = cb.AddGUID(_id);
			parentid = cb.AddGUID(parentid);
			cb.AddString(ref _name);
		}

		/// <summary>
		/// If the parent category already has newName, nothing changes. If the parent renames the
		/// child under its key, that call also sets the name. Otherwise, including when there is no
		/// category parent, only _name is set.
		/// </summary>
		public void ChangeName(string newName)
		{
			garvotorPropertyCategorie category = _parent as garvotorPropertyCategorie;
			if (category != null && (category.ContainsName(newName) || category.ChangeChildName(_name, newName)))
				return;
			_name = newName;
		}

		public virtual bool HasChildItems()
		{
			return false;
		}

		public override string ToString()
		{
			return DisplayType + " " + _name;
		}
	}


	public class garvotorPropertyCategorie : garvotorPropertyCategorieBase, SerializationInterface
	{
		/// <summary>
		/// Keys must equal each child's Name; LinkChild adds under Name and throws on a duplicate.
		/// </summary>
		protected Dictionary<string, garvotorPropertyCategorieBase> _childs = new Dictionary<string, garvotorPropertyCategorieBase>();

		protected CategoryTypes _categoryType = CategoryTypes.content;

		public ReadOnlyCollection<garvotorPropertyCategorieBase> Childs
		{
			get
			{
				// Builds a new list on every call, so callers get a snapshot that later changes do
				// not affect.
				return _childs.Values.ToList().AsReadOnly();
			}
		}

		public CategoryTypes CategoryType
		{
			get
			{
				return _categoryType;
			}
			set
			{
				_categoryType = value;
			}
		}

		public override string DisplayType
		{
			get
			{
				if (_categoryType != CategoryTypes.content)
					return "Group";
				else
					return "Category";
			}
		}


		/// <summary>
		/// Read and write must keep this order: children, category type, then the base fields. On
		/// read, ToDictionary throws if two children share a name.
		/// </summary>
		public override void DefineSerializationData(SerializationCallback cb) // serialization
		{
			cb.HandleVersion(1);

			List<garvotorPropertyCategorieBase> childList = null;
			if (cb.IsWriteMode())
				childList = _childs.Values.ToList();
			else
				childList = new List<garvotorPropertyCategorieBase>();

			cb.AddGenericObjectList(childList);
			if (cb.IsReadMode())
			{
				_childs = childList.ToDictionary(n => n.Name);
				foreach (garvotorPropertyCategorieBase child in childList)
					child.Parent = this;
			}
			_categoryType = (CategoryTypes)cb.AddEnum(((int)_categoryType));

			base.DefineSerializationData(cb);
		}

		/// <summary>
		/// An existing child of that name is returned through a cast, which throws if it is a
		/// container. A new child's Parent is replaced by this category in LinkChild.
		/// </summary>
		public garvotorPropertyCategorie GetOrAddCategory(String name, garvotorPropertyCategorie parent, CategoryTypes type)
		{
			if (_childs.ContainsKey(name))
				return (garvotorPropertyCategorie)_childs[name];

			garvotorPropertyCategorie result = new garvotorPropertyCategorie() { Name = name, CategoryType = type, Parent = parent };

			LinkChild(result);
			return result;
		}

		public garvotorPropertyContainer GetOrAddContainer(String name, garvotorPropertyCategorie parent)
		{
			if (_childs.ContainsKey(name))
				return (garvotorPropertyContainer)_childs[name];

			garvotorPropertyContainer result = new garvotorPropertyContainer() { Name = name, Parent = parent };

			LinkChild(result);
			return result;
		}

		public bool ContainsName(string name)
		{
			return _childs.ContainsKey(name);
		}

		public bool ChangeChildName(string oldName, string newName)
		{
			// The child's Name is updated only when oldName exists and ChangeKey reports success.
			if (!_childs.ContainsKey(oldName) || !_childs.ChangeKey(oldName, newName))
				return false;

			_childs[newName].Name = newName;
			return true;
		}

		public override bool HasChildItems()
		{
			return _childs.Count > 0;
		}

		public garvotorPropertyCategorie() { }


		public void LinkChild(garvotorPropertyCategorieBase newChild)
		{
			newChild.Parent = this;
			_childs.Add(newChild.Name, newChild);
		}

		/// <summary>
		/// Removes by name, so whichever child holds that name is removed; the removed child's
		/// Parent is left unchanged.
		/// </summary>
		public void Remove(garvotorPropertyCategorieBase objToDelete)
		{
			if (_childs.ContainsKey(objToDelete.Name))
				_childs.Remove(objToDelete.Name);
		}
		public override IEnumerable<garvotorPropertyContainer> GetContainers()
		{
			// SelectMany is deferred, so the result reflects the children at the time it is
			// enumerated and recurses through each child's GetContainers.
			return _childs.Values.SelectMany(c => c.GetContainers());
		}
	}
}
