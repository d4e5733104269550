/*
 * Builds a serializable filter hierarchy. Each entry pairs a name, a comment and an arbitrary tag
 * object with an IsFiltered flag, and a filter definition holds these entries in a list. Storage
 * runs through DefineSerializationData overrides that each write a version marker and chain to
 * their base, so the order of calls in each override fixes the stored layout. Entries are created
 * through the virtual parameterless createNewEntry, and the overloads then set name, comment and
 * tag and append the entry. The spatial filter tests points or curve vertices against a polygon
 * that the user picks interactively. The interfaces declare methods that take a filter and return
 * a bool.
 */
using System;
using System.Collections.Generic;
using Vec3D = DevExpress.Utils.Vector.Vec3D;
using solsaBex;
using lorlaZa;
using caldero;
using mitaZo;
using GeometrieManager;

namespace talbeNia
	{
	public static class filterFramework
		{

		/// <summary>
		/// the name abstract is used for objects that have no name, or have to other meaning
		/// this class should be inherited...
		/// </summary>
		[Serializable()]
		public abstract class filterBaseClass : SerializationInterface
			{
			protected filterBaseClass()
				{

				}

			public virtual void DefineSerializationData(SerializationCallback cb)
				{
				// The version marker is written even though this class has no fields of its own,
				// and every override below chains to this block.
				cb.HandleVersion(1);
				// no own variables :)
				}
			}

		/// <summary>
		/// the Named is used for objects that have only unit a name as string, plus a comment
		/// this class should be inherited...
		/// </summary>
		[Serializable()]
		public abstract class filterNamedBaseClass : filterBaseClass, SerializationInterface
			{
			/// <summary>
			/// This field is not passed to DefineSerializationData, so only name and comment are
			/// stored and the tag is lost in a round trip.
			/// </summary>
			private object filterConnectedTag = null;
			private string name = string.Empty;
			private string comment = string.Empty;

			protected filterNamedBaseClass() : base()
				{

				}


			public override void DefineSerializationData(SerializationCallback cb)
				{
				// Fields go to the callback by ref, so it can fill them as well as read them. The
				// sequence base block, version, name, comment is therefore the stored layout and
				// must not be reordered.
				base.DefineSerializationData(cb);
				cb.HandleVersion(1);
				cb.AddString(ref name);
				cb.AddString(ref comment);
				}


			public string Name
				{
				get { return name; }
				set
					{
					name = value;
					}
				}

			public string Comment
				{
				get { return comment; }
				set
					{
					comment = value;
					}
				}

			public Object FilterConnectedTag
				{
				get { return filterConnectedTag; }
				set
					{
					filterConnectedTag = value;
					}
				}



			public override string ToString()
				{
				// The space is always added, so a Name of "A" with an empty Comment gives "A ".
				return (Name + " " + Comment);
				}
			}


		/// <summary>
		/// basic definition of a filter class. the holds a list of objects, 
		/// each element in the list has to be switched on or off
		/// requirements: some kind of filters can work with other kimds and so on
		/// Design prameters:
		/// 1. Selectable with settings
		/// 2. Filterable/Selectable Datatypes des Inhalts
		/// 3. Filtermechanism not part of class
		/// </summary>
		[Serializable()]
		public abstract class filterDefinitionBaseClass : filterNamedBaseClass, SerializationInterface
			{
			/// <summary>
			/// Entries are kept in insertion order, and both GetAllObjects and GetFilteredObjects
			/// return tags in that order.
			/// </summary>
			private List<filterEntryBaseClass> filteredObjectList = new List<filterEntryBaseClass>();

			protected filterDefinitionBaseClass() : base()
				{
				}

			public override void DefineSerializationData(SerializationCallback cb)
				{
				// Unlike filterNamedBaseClass, this class writes its version and list before
				// calling the base, so the entry list comes before name and comment in the stored
				// data.
				cb.HandleVersion(1);
				cb.AddGenericObjectList(filteredObjectList);
				base.DefineSerializationData(cb);
				}

			/// <summary>
			/// Returns the tag of every entry, null tags included, in a new list. Changing the
			/// result does not touch the entries.
			/// </summary>
			public List<object> GetAllObjects()
				{
				List<object> allObjects = new List<object>();
				foreach (var item in filteredObjectList)
					{
					allObjects.Add(item.FilterConnectedTag);
					}

				return allObjects;
				}

			/// <summary>
			/// Only entries whose IsFiltered is true contribute. Because new entries start false,
			/// the result is empty until flags are set.
			/// </summary>
			public List<object> GetFilteredObjects()
				{
				List<object> retList = new List<object>();
				foreach (var item in filteredObjectList)
					{
					if (item.IsFiltered)
						{
						retList.Add(item.FilterConnectedTag);
						}
					}
				return retList;
				}

			/// <summary>
			/// The getter hands out the live list, so entries added through it skip createNewEntry
			/// and any subclass entry type.
			/// </summary>
			public List<filterEntryBaseClass> FilteredObjectList
				{
				get { return filteredObjectList; }
				set
					{
					filteredObjectList = value;
					}
				}

			/// <summary>
			/// tell all objects they all are filtered.
			/// </summary>
			public void SetAllFilteredTrue()
				{
				foreach (var item in filteredObjectList)
					{
					item.IsFiltered = true;
					}
				}

			/// <summary>
			/// tell all objects nothing is filterd.
			/// </summary>
			public void SetAllFilteredFalse()
				{
				foreach (var item in filteredObjectList)
					{
					item.IsFiltered = false;
					}
				}

			/// <summary>
			/// removes all entries :)
			/// </summary>
			public void Clear()
				{
				filteredObjectList.Clear();
				}

			/// <summary>
			/// Every tag, name and comment overload below obtains its entry here, so overriding
			/// this in a subclass changes the entry type for all of them.
			/// </summary>
			public virtual filterEntryBaseClass createNewEntry()
				{
				return new filterEntryBaseClass();
				}

			public filterEntryBaseClass addObject(object tag)
				{
				return createNewEntry(tag);
				}

			/// <summary>
			/// Tags are not checked for duplicates. Adding the same tag twice gives two entries,
			/// and the tag then appears twice in GetAllObjects.
			/// </summary>
			public filterEntryBaseClass createNewEntry(object tag)
				{
				filterEntryBaseClass fEntry = createNewEntry();
				fEntry.FilterConnectedTag = tag;
				filteredObjectList.Add(fEntry);
				return fEntry;
				}


			public filterEntryBaseClass addObject(string name, object tag)
				{
				return createNewEntry(name, tag);
				}

			public filterEntryBaseClass createNewEntry(string name, object tag)
				{
				filterEntryBaseClass fEntry = createNewEntry();
				fEntry.Name = name;
				fEntry.FilterConnectedTag = tag;
				filteredObjectList.Add(fEntry);
				return fEntry;
				}

			/// <summary>
			/// With a string as the second argument, this overload beats (string, object) because
			/// string-to-string is the better conversion. So addObject("n", "x") sets the comment,
			/// not the tag. A single string argument also lands here as a name rather than a tag.
			/// </summary>
			public filterEntryBaseClass addObject(string name, string comment = "", object tag = null)
				{
				return createNewEntry(name, comment, tag);
				}

			public filterEntryBaseClass createNewEntry(string name, string comment = "", object tag = null)
				{
				filterEntryBaseClass fEntry = createNewEntry();
				fEntry.Name = name;
				fEntry.Comment = comment;
				fEntry.FilterConnectedTag = tag;
				filteredObjectList.Add(fEntry);
				return fEntry;
				}


			/// <summary>
			/// Does nothing here, so a filter that does not override it leaves all flags unchanged.
			/// </summary>
			public virtual void PerformActiveFilter()
				{
				}



			#region selection
			public void InitSelectionTypes()
				{
				typeCheckTool.InitSelectionTypes();
				}

			public void AddSelectionObject(object typeobj)
				{
				typeCheckTool.AddSelectionObject(typeobj);
				}

			public void AddSelectionType(Type typedef)
				{
				typeCheckTool.AddSelectionType(typedef);
				}

			/// <summary>
			/// When the tool holds no type data, every object passes. For example, right after
			/// construction any object returns true.
			/// </summary>
			public bool IsSelectedByType(Object connectedObject)
				{
				if (!typeCheckTool.HasTypeData()) return true;
				return typeCheckTool.CheckObjectSelection(connectedObject);
				}




			/// <summary>
			/// This field is not included in DefineSerializationData, so the selection types must
			/// be set again after loading.
			/// </summary>
			TypeCheckTool typeCheckTool = new TypeCheckTool();
			#endregion

			}


		/// <summary>
		/// This is th class that has one element in the filter list
		/// has a name, comment and a boolean
		/// </summary>
		[Serializable()]
		public class filterEntryBaseClass : filterNamedBaseClass, SerializationInterface
			{
			/// <summary>
			/// Starts false, so a new entry is excluded from GetFilteredObjects until it is set.
			/// </summary>
			private bool isFiltered = false;
			public filterEntryBaseClass() : base()
				{

				}

			public override void DefineSerializationData(SerializationCallback cb)
				{
				// The base block is written first, then this version, then the flag. The flag's
				// position depends on that order.
				base.DefineSerializationData(cb);
				cb.HandleVersion(1);
				cb.AddBool(ref isFiltered);
				}



			public bool IsFiltered
				{
				get { return isFiltered; }
				set
					{
					isFiltered = value;
					}
				}



			}

		[Serializable()]
		public abstract class filterBaseClassData : filterDefinitionBaseClass, SerializationInterface
			{
			protected filterBaseClassData() : base()
				{
				}

			public override void DefineSerializationData(SerializationCallback cb)
				{
				// The version is written before the base block, matching filterDefinitionBaseClass
				// rather than filterNamedBaseClass.
				cb.HandleVersion(1);
				base.DefineSerializationData(cb);
				}

			}

		[Serializable()]
		public abstract class filterBaseClassDateTime : filterDefinitionBaseClass, SerializationInterface
			{
			protected filterBaseClassDateTime() : base()
				{
				}

			public override void DefineSerializationData(SerializationCallback cb)
				{
				cb.HandleVersion(1);
				base.DefineSerializationData(cb);
				}

			}


		/// <summary>
		/// der basisklassen Typ für Spatial BasisOptionen
		/// </summary>
		[Serializable()]
		public abstract class filterBaseClassSpatial : filterDefinitionBaseClass, SerializationInterface
			{

			protected filterBaseClassSpatial() : base()
				{

				}

			public override void DefineSerializationData(SerializationCallback cb)
				{
				cb.HandleVersion(1);
				base.DefineSerializationData(cb);
				}

			}




		[Serializable()]
		public class filterSpatialInsidePolygon : filterBaseClassSpatial, SerializationInterface
			{
			/// <summary>
			/// Stays null until SetData or a successful PerformInputPolygon runs, and the Check
			/// methods call into it directly. It is not part of the serialized data.
			/// </summary>
			public GeoToolInsideExtended Inside = null;


			public filterSpatialInsidePolygon() : base()
				{

				}

			public override void DefineSerializationData(SerializationCallback cb)
				{
				cb.HandleVersion(1);
				base.DefineSerializationData(cb);
				}

			/// <summary>
			/// Each call replaces the previous tester with a new one built from the given polygon.
			/// </summary>
			public void SetData(GeoObjectPolyline polygon)
				{
				Inside = new GeoToolInsideExtended();
				Inside.SetLine(polygon);
				}


			/// <summary>
			/// Stops at the first point outside. With points A inside and B outside the result is
			/// false after B, and with no points at all the result is true.
			/// </summary>
			public bool CheckInsideComplete(params InterfacePointBase[] checkpoints)
				{
				bool result = true;
				foreach (var item in checkpoints)
					{
					if (false == Inside.CheckPointInside(item))
						{
						result = false;
						break;
						}
					}
				return result;
				}

			/// <summary>
			/// Stops at the first point inside. With no points the result is false, so the partial
			/// and complete checks disagree on empty input.
			/// </summary>
			public bool CheckInsidePartial(params InterfacePointBase[] checkpoints)
				{
				bool result = false;
				foreach (var item in checkpoints)
					{
					if (true == Inside.CheckPointInside(item))
						{
						result = true;
						break;
						}
					}
				return result;
				}

			/// <summary>
			/// Walks the curve's vertices by index. A curve with zero vertices counts as completely
			/// inside.
			/// </summary>
			public bool CheckInsideComplete(IFGeometricCurveComplex checkcurve)
				{
				bool result = true;
				int icnt = checkcurve.IFGetVertexCount();
				for (int i = 0; i < icnt; i++)
					{
					IFGeometricCurveVertex cvert = checkcurve.IFGetVertexAt(i);
					if (false == Inside.CheckPointInside(cvert))
						{
						result = false;
						break;
						}
					}
				return result;
				}


			
			/// <summary>
			/// Returns true only when a polygon was picked and stored, which tells the caller to
			/// run the filter again.
			/// </summary>
			public bool PerformInputPolygon(string message)
				{
				bool redoFilter = false;
				graphicInteractiveContext GIC = graphicDataSource.StandardDataSourceModule.CreateInteractiveContext();
				GIC.DisplayText(message);
				if (PerformInputPolygon(GIC))
					{
					redoFilter = true;
					}

				// The context is closed whether or not the pick succeeded.
				GIC.CloseContext();
				return redoFilter;
				}

			public bool PerformInputPolygon(graphicInteractiveContext GIC)
				{
				GeoObjectPolyline fdummyfilterPoly = new GeoObjectPolyline();
				// On a failed or cancelled pick, SetData is skipped, so any earlier polygon stays
				// active.
				if (GIC.PickPolygon(fdummyfilterPoly, false,0.0))
					{
					SetData(fdummyfilterPoly);
					return true;
					}
				return false;
				}


			}



		/// <summary>
		/// set filter by writing substring in subobject 
		/// </summary>
		[Serializable()]
		public class filterSubObjectData : filterBaseClassData, SerializationInterface
			{


			public filterSubObjectData() : base()
				{

				}

			public override void DefineSerializationData(SerializationCallback cb)
				{
				cb.HandleVersion(1);
				base.DefineSerializationData(cb);
				}



			}



		/// <summary>
		/// Common base of the filter interfaces; the filters test objects for the derived ones.
		/// </summary>
		public interface IFilterBase
			{
			}

		public interface IFilterSpatialInsidePolygon : IFilterBase
			{
			/// <summary>
			/// Takes the filter whose polygon the implementer tests itself against, and returns the
			/// result as a bool.
			/// </summary>
			bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter);
			}

		public interface IF_filterSubObjectData : IFilterBase
			{
			bool IF_PerformfilterSubObjectData(filterSubObjectData filter);
			}

		}
	}
