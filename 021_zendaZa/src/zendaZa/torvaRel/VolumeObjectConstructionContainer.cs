/*
 * Keeps one volume construction: a source curve, leading stations carrying variable values and
 * macro stations (all held in constructionProperties), plus the calculated volume segment
 * containers that are persisted in volumeList. Drawing rebuilds the volumes lazily through
 * BuildObject when SetCalculationForGrafic has flagged it. Results come back through
 * SetUpdatedSegements, which names them and computes their volume. CreateOrUpdateVolume and
 * SynchronizeVolumeData then carry properties over from the snapshot taken by SetLastContainer
 * before volumeList is replaced. For export, GetPreparedD11Data turns every station macro into
 * point, line and area data, and ExportD11Data or ExportCPI convert that data into mengenObj
 * results. Custom export delegates for this are static and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Media.Media3D;
using GeometrieManager;
using ixderen;
using ixderen.Koerper3DFunctions;
using torvaRel;
using solsaBex;
using lorlaZa;
using zendeRa;
using caltaBex;
using telsaLor;
using caldero;
using fennoNor.garvotor_customComparer;
using zalroRia;
using callator;



using PresentationCore=System.Windows.Media.Media3D;


namespace zendaZa.torvaRel
{
	

	/// <summary>
	/// Implements serialization, reference ID, property grid, drawing, node icon, node-adding and
	/// free-cut interfaces. Its own state is the name, the reference ID, the construction
	/// properties and the two volume lists.
	/// </summary>
	public class VolumeObjectConstructionContainer 
		: SerializationInterface
		, InterfaceReferenceGUID
		, isl_interface_property
		, garvotor_interface_drawable
		, garvotor_interface_node_iconname
		, ICommonDataObjectNodeAddable
		, IFreeCutAddable
	{

		/// <summary>
		/// Set by SetCalculationForGrafic and cleared by drawObject once BuildObject has returned.
		/// </summary>
		private bool calculationNeeded;
		/// <summary>
		/// Returned by GetID and written in every serialization version.
		/// </summary>
		private GUIDReferenceID internalReferenceID = new GUIDReferenceID();
		private string name = string.Empty;
		/// <summary>
		/// Holds the curve, leading stations and macro stations that the pass-through properties
		/// and setters below read and write.
		/// </summary>
		private VolumeObjectConstructionContainerConstructionProperties constructionProperties = new VolumeObjectConstructionContainerConstructionProperties();
		/// <summary>
		/// The persisted calculation result. It is serialized only in version 4 and replaced as a
		/// whole by SynchronizeVolumeData.
		/// </summary>
		private List<VolumeObjectPersistentVolumeContainer> volumeList = new List<VolumeObjectPersistentVolumeContainer>();
		/// <summary>
		/// Refilled with every calculated list, even when synchronisation is off. It is drawn only
		/// while volumeList is empty.
		/// </summary>
		private List<VolumeObjectPersistentVolumeContainer> tmpVolumeWatchList = new List<VolumeObjectPersistentVolumeContainer>();
		/// <summary>
		/// Replaced by SetNode. Its two visibility flags gate IsVisible.
		/// </summary>
		private CommonDataObjectNode runTimeNode = new CommonDataObjectNode();
		/// <summary>
		/// Defaults to true. When false, CreateOrUpdateVolume leaves volumeList unchanged and only
		/// the watch list sees new results.
		/// </summary>
		private bool syncronisationVolumnes = true;
		
		/// <summary>
		/// Snapshot of each macro station's LastContainer, keyed by station and rebuilt by
		/// SetLastContainer. It is typed read-only but the field itself is reassigned.
		/// </summary>
		public IReadOnlyDictionary<VolumeObjectMakroStationContainer, VolumeObjectPersistentVolumeContainer> LastKnownContainers = new Dictionary<VolumeObjectMakroStationContainer, VolumeObjectPersistentVolumeContainer>();
		/// <summary>
		/// Snapshot keyed by a station's last container. An entry exists only if that station also
		/// had at least one last volume when the snapshot was taken.
		/// </summary>
		public IReadOnlyDictionary<VolumeObjectPersistentVolumeContainer, IReadOnlyDictionary<VolumeObject3D, (Guid linkedObjectId, partOfMacro linkedMacroPart)>> LastKnownVolumes = new Dictionary<VolumeObjectPersistentVolumeContainer, IReadOnlyDictionary<VolumeObject3D, (Guid linkedObjectId, partOfMacro linkedMacroPart)>>();	

		#region constructors

		/// <summary>
		/// Leaves every field at its initializer: empty name, new construction properties and empty
		/// volume lists.
		/// </summary>
		public VolumeObjectConstructionContainer()
		{  
			


		}



		/// <summary>
		/// The curve is set before the stations, and the name is derived last from the curve. The
		/// bool results of the setters are not checked.
		/// </summary>
		public VolumeObjectConstructionContainer( IFGeometricCurveComplex orginalGeometricCurve, List<VolumeObjectStationContainer> leadingStations )
		{
			bool _ok = SetGeometricCurve( orginalGeometricCurve);
			SetStations(leadingStations);
			SetName(orginalGeometricCurve);
		}



		/// <summary>
		/// Same order as the two-argument constructor, plus the macro stations. Each setter's
		/// result overwrites _ok and none is checked.
		/// </summary>
		public VolumeObjectConstructionContainer( IFGeometricCurveComplex orginalGeometricCurve, List<VolumeObjectStationContainer> leadingStations, List<VolumeObjectMakroStationContainer> makroStations )
		{
			bool _ok = SetGeometricCurve( orginalGeometricCurve);
			_ok = SetStations(leadingStations);
			_ok = SetMakroStations(makroStations);
			SetName(orginalGeometricCurve);
		}



		/// <summary>
		/// Version 4 is announced through HandleVersion, and the branch is chosen by
		/// cb.SerializationVersion. Name, reference ID and properties come first in every version,
		/// so their order must not change. Only version 4 carries volumeList.
		/// </summary>
		public virtual void DefineSerializationData( SerializationCallback cb )
		{
			

			cb.HandleVersion(4);
			if (cb.SerializationVersion == 4)
			{
				cb.AddString(ref name);
				cb.AddObject(internalReferenceID);
				cb.AddObject(constructionProperties);
				cb.AddGenericObjectList(volumeList);
				return;
			}
			if (cb.SerializationVersion == 3)
			{
				cb.AddString(ref this.name);
				cb.AddObject(this.internalReferenceID);
				cb.AddObject(this.constructionProperties);
				// A new empty GUIDReferenceID list fills the list position that volumeList has in
				// version 4. Whatever the callback puts into it is discarded, so volumeList stays
				// empty.
				List<GUIDReferenceID> emptyList = new List<GUIDReferenceID>();
				cb.AddGenericObjectList(emptyList);
				return;
			}
			if (cb.SerializationVersion == 2)
			{
				cb.AddString(ref this.name);
				cb.AddObject(this.internalReferenceID);
				cb.AddObject(this.constructionProperties);
				// Version 2 uses a Guid list at the same position. As in version 3, nothing read
				// into it is kept.
				List<Guid> emptyList = new List<Guid>();
				cb.AddGenericObjectList(emptyList);
				return;
			}
			// Version 1 ends after the properties and has no list slot at all.
			if (cb.SerializationVersion == 1)
			{
				cb.AddString(ref this.name);
				cb.AddObject(this.internalReferenceID);
				cb.AddObject(this.constructionProperties);
			}
		}

		#endregion

		#region getter/setter

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		/// <summary>
		/// Declared without an access modifier, so it is private to this class.
		/// </summary>
		VolumeObjectConstructionContainerConstructionProperties ConstructionProperties
		{
			get
			{
				return this.constructionProperties;
			}
		}

		/// <summary>
		/// Read through constructionProperties, so after SwapConstructionProperties this returns
		/// the other container's curve.
		/// </summary>
		public IFGeometricCurveComplex OrginalGeometricCurve
		{
			get
			{
				return this.constructionProperties.OrginalGeometricCurve;
			}
		}

		/// <summary>
		/// Comes from constructionProperties. AddVariableStation and DeleteVariable change the
		/// stations through this same source.
		/// </summary>
		public List<VolumeObjectStationContainer> LeadingStations
		{
			get
			{
				return this.constructionProperties.LeadingStations;
			}
		}

		/// <summary>
		/// Comes from constructionProperties. It is the list that AddMakroStation, the
		/// CompareMakroGuid overloads and the macro queries walk.
		/// </summary>
		public List<VolumeObjectMakroStationContainer> MakroStations
		{
			get
			{
				return this.constructionProperties.MakroStations;
			}
		}

		/// <summary>
		/// Returns the field itself, so callers that change the list change the persisted volumes
		/// directly.
		/// </summary>
		public List<VolumeObjectPersistentVolumeContainer> VolumeList
		{
			get
			{
				return this.volumeList;
			}
		}


		/// <summary>
		/// Toggled by StartEdit and EndEdit. While true, IsVisible reports false.
		/// </summary>
		private bool isEdit;
        /// <summary>
        /// True only when the node is visible, is visible by node, and no edit is running. For
        /// example, both node flags true with isEdit true gives false.
        /// </summary>
        public bool IsVisible 
        { 	
			get 
			{
				if (this.runTimeNode.IsVisible)
					if (this.runTimeNode.IsVisibleByNode)
						return !isEdit;
				return false;
			}
		}
        /// <summary>
        /// Read by CreateOrUpdateVolume to decide whether the calculated list replaces volumeList.
        /// </summary>
        public bool SynchronisationVolumnes { 
			get 
			{ 
				return syncronisationVolumnes; 
			}
			set 
			{ 
				syncronisationVolumnes = value; 
			}
		}

		/// <summary>
		/// Localized label looked up by key, with a default text given as the second argument.
		/// </summary>
		public string DisplayType
		{
			get
			{
				return LocalisationContainer._Instance.GetString("volumeKonstruktion", "Volumenkonstruktion");
			}
		}


		/// <summary>
		/// Same value as Name and GetDisplayName.
		/// </summary>
		public string DisplayName
		{
			get
			{
				return this.name;
			}
		}




		#endregion


	



		#region general interface

		/// <summary>
		/// Returns false and leaves cut untouched when there are no volumes. Otherwise it opens a
		/// group named after this container (an empty string when name is null). Each volume is
		/// then added with its color and material color, with this container passed as the
		/// original.
		/// </summary>
		public bool AddCutObject(TriangulationToolCutAtPlane3D cut)
		{
			IList<VolumeObject3D> volumes = this.GetAllVolumes();
			if (!volumes.Any())
				return false;
			cut.AddNewGroup(this.name ?? "", "");
			
			foreach (VolumeObject3D volumeObject in volumes)
			{
				cut.AddCutObjectWithOriginal(volumeObject._Container, volumeObject._Color, volumeObject._Material._Farbe, this);
			}
			return true;
		}






		/// <summary>
		/// Hides the object through IsVisible until EndEdit is called.
		/// </summary>
		public void StartEdit()
        {
			isEdit = true;
        }

		public void EndEdit()
		{
			isEdit = false;
		}


		/// <summary>
		/// Must run before CreateOrUpdateVolume so SynchronizeVolumeData can compare against the
		/// previous state. ToDictionary needs distinct keys, so two stations sharing one
		/// LastContainer would make the LastKnownVolumes line throw.
		/// </summary>
		public void SetLastContainer()
		{
			// When a calculation occurs, we do not jump right in using the result of the calculation.
			// We instead set go through calculation with the last known container. This calculation must not modify
			// the last known container as it might still be needed for possibly one calculation.
			// If no container is set here that means the macro was used, or it is unused -> Create new volume with empty lastcontainer.
			// if a container is set here but was not calculated -> We went through all container of the corresponding macro (behind the station) but
			// found no match -> create new volume and overwrite the old container.
			LastKnownContainers = MakroStations.Where(x => (x.LastContainer != null)).ToDictionary(x => x, x => x.LastContainer);
			LastKnownVolumes = MakroStations.Where(x => (x.LastVolumes.Count > 0) && (x.LastContainer != null)).ToDictionary(x => x.LastContainer, x => x.LastVolumes);
		}

		/// <summary>
		/// Returns false on both paths. The watch list is refilled before the synchronisation check
		/// so the fresh result can still be drawn when synchronisation is off.
		/// </summary>
		public bool CreateOrUpdateVolume(List<VolumeObjectPersistentVolumeContainer> calculatedVolumeObjectSegmentContainerList)
		{
			/*  Bei Wechsel der Stationierung verändern sich die Volumneninformationen einiger Container
			 * Diese müssen vorher abgefragt und dann übertragen werden.
			 */
			tmpVolumeWatchList.Clear();
			tmpVolumeWatchList.AddRange(calculatedVolumeObjectSegmentContainerList);
			
			if (!SynchronisationVolumnes)
				return false;

			SynchronizeVolumeData(this, calculatedVolumeObjectSegmentContainerList);
			return false;
		}

		/// <summary>
		/// For each macro station that has a non-empty snapshot container, current linked volumes
		/// are matched to snapshot ones by DefinitionObjektID. A match gets the snapshot volume's
		/// Properties, and the snapshot volume takes the current ComponentType. For example, a new
		/// volume with definition X receives the Properties of the old volume with definition X.
		/// volumeList is replaced afterwards.
		/// </summary>
		private static void SynchronizeVolumeData(VolumeObjectConstructionContainer volumeObjectConstructionContainer, List<VolumeObjectPersistentVolumeContainer> calculatedVolumeObjectSegmentContainerList)
		{
			var container = volumeObjectConstructionContainer.volumeList;
			
			foreach (VolumeObjectMakroStationContainer macroStation in volumeObjectConstructionContainer.MakroStations)
			{
				// this logic may be flawed as old ones won't be removed (but also not read of course)
				if (!volumeObjectConstructionContainer.LastKnownContainers.TryGetValue(macroStation, out var lastContainer)) continue;
				
				// A station whose snapshot container holds no entries has nothing to carry over.
				if (lastContainer.Count <= 0) continue;

				// While volumeList is still empty, for example before any result was stored, no
				// station is synchronised.
				if (container.Count <= 0) continue;
				
				// The indexer needs an entry for lastContainer. SetLastContainer creates one only
				// when the station's LastVolumes was non-empty at snapshot time.
				var lastKnownVolumeObjects = volumeObjectConstructionContainer.LastKnownVolumes[lastContainer].Keys.OfType<linkedVolumeObject3D>();

				// Read live from the station, unlike the snapshot above, so these are the volumes
				// of the new calculation.
				var currentlyVolumeObjects = macroStation.LastVolumes.Keys.OfType<linkedVolumeObject3D>();

				foreach (linkedVolumeObject3D currentVolumeObject in currentlyVolumeObjects)
				{
					// The first snapshot volume with the same definition ID wins. The LINQ query
					// is evaluated again for each current volume.
					var pendent = lastKnownVolumeObjects.FirstOrDefault(v => v.DefinitionObjektID == currentVolumeObject.DefinitionObjektID);
					
					if (pendent == null)
						continue;
					
					if (pendent.ComponentType != currentVolumeObject.ComponentType)
						pendent.ComponentType = currentVolumeObject.ComponentType;
					
					currentVolumeObject.Properties = pendent.Properties;
				}
			}
			
			// Replacing the list only after the loop matters, because the Count check above still
			// needs to see the old contents.
			container.Clear();
			container.AddRange(calculatedVolumeObjectSegmentContainerList);
		}

		#region plattform Interface

		/// <summary>
		/// Localized icon name looked up by key, with a default as the second argument.
		/// </summary>
		public string GetNodeIconName()
		{
			return LocalisationContainer._Instance.GetString("nodeIcon_volumeSegments", "Volumen_Segment");
		}

		#endregion

		/// <summary>
		/// Station values are compared by exact double equality. With no station at this value, a
		/// new one is appended. A single existing station whose Macro is null is removed and a new
		/// one appended at the end, so list order changes. For example, if 25.0 already has a
		/// macro, adding 25.0 returns false.
		/// </summary>
		public bool AddMakroStation(double stationValue, garvotorProfileMacro garvotorProfile)
		{
			if (this.constructionProperties.MakroStations.FindAll(x => x.Station == stationValue).Count > 0)
			{
				List<VolumeObjectMakroStationContainer> StationsToReplace = this.constructionProperties.MakroStations.FindAll(x => x.Station == stationValue);
				if (StationsToReplace.Count == 1)
				{
					if (StationsToReplace[0].Macro == null)
					{
						bool _ok = this.constructionProperties.MakroStations.Remove(StationsToReplace[0]);
						this.constructionProperties.MakroStations.Add(new VolumeObjectMakroStationContainer(stationValue, garvotorProfile));
						return true;
					}
				}
				return false;
			}
			this.constructionProperties.MakroStations.Add(new VolumeObjectMakroStationContainer(stationValue, garvotorProfile));
			return true;
		}

		/// <summary>
		/// With no leading station at this value, a new station is created holding just this
		/// variable. With exactly one, the variable is added unless that userVariable is already
		/// present, which returns false. More than one match also returns false.
		/// </summary>
		public bool AddVariableStation(double stationValue, userVariable userVariable, double newVariableValue)
		{
			List<VolumeObjectStationContainer> stationsToReplace = this.constructionProperties.LeadingStations.FindAll(x => x.Station == stationValue);
			if (stationsToReplace.Count == 0)
			{
				List<VolumeObjectVariableValueContainer> volumeObjectVariableValueContainer = new List<VolumeObjectVariableValueContainer>();
				volumeObjectVariableValueContainer.Add(new VolumeObjectVariableValueContainer() { Variable = userVariable, NewValueAtStation = newVariableValue});
				this.constructionProperties.LeadingStations.Add(new VolumeObjectStationContainer() { Station = stationValue, Variables = volumeObjectVariableValueContainer});
			
				return true;

			}
			if (stationsToReplace.Count == 1)
			{
				if (stationsToReplace[0].Variables.FindAll(x => x.Variable == userVariable).Count != 0)
					return false;
				stationsToReplace[0].Variables.Add(new VolumeObjectVariableValueContainer() { Variable = userVariable, NewValueAtStation = newVariableValue});
				
				return true;

			}
			return false;
		}

		/// <summary>
		/// Acts only when exactly one leading station matches the value. It removes every entry for
		/// userVariable and returns true if at least one was removed. The station is then dropped
		/// when its variable list is empty, even if nothing was removed. Removing from
		/// LeadingStations inside the loop is allowed because the loop walks the separate FindAll
		/// result.
		/// </summary>
		public bool DeleteVariable(double station, userVariable userVariable)
		{
			bool _result = false;
			List<VolumeObjectStationContainer> _stations = this.LeadingStations.FindAll(x => x.Station == station);
			if (_stations.Count != 1)
			{
				_result = false;
				return _result;
			}
			foreach (VolumeObjectStationContainer sta in _stations)
			{
				List<VolumeObjectVariableValueContainer> _ValuesToDelete = sta.Variables.FindAll(x => x.Variable == userVariable);
				int _count = _ValuesToDelete.Count;

				foreach (VolumeObjectVariableValueContainer value in _ValuesToDelete)
				{
					bool _ok = sta.Variables.Remove(value);
					_result = true;
				}	
				if (sta.Variables.Count == 0)
					this.LeadingStations.Remove(sta);
			}
			return _result;
		}

		/// <summary>
		/// Forwards to constructionProperties and returns its result.
		/// </summary>
		public bool SetGeometricCurve( IFGeometricCurveComplex orginalGeometricCurve )
		{
			return this.constructionProperties.SetGeometricCurve(orginalGeometricCurve);
		}

		/// <summary>
		/// Forwards to constructionProperties and returns its result.
		/// </summary>
		public bool SetStations( List<VolumeObjectStationContainer> leadingStations )
		{
			return this.constructionProperties.SetStations(leadingStations);
		}

		/// <summary>
		/// Forwards to constructionProperties and returns its result.
		/// </summary>
		public bool SetMakroStations( List<VolumeObjectMakroStationContainer> makroStations )
		{
			return this.constructionProperties.SetMakroStations(makroStations);
		}

		/// <summary>
		/// Only a CommonDataNamedLine gives a name: the localized prefix followed by the line's
		/// Name. Any other curve leaves name unchanged.
		/// </summary>
		private void SetName( IFGeometricCurveComplex orginalGeometricCurve )
		{
			if (orginalGeometricCurve is CommonDataNamedLine)
			{
				CommonDataNamedLine _CommonDataNamedLine = (orginalGeometricCurve as CommonDataNamedLine);
				this.name = LocalisationContainer._Instance.GetString("volumeKonstruktion_basedOn", "Volumenkonstruktion auf Basis von ") + _CommonDataNamedLine.Name;
			}
		}

		public string GetDisplayName()
		{
			return this.name;
		}

		/// <summary>
		/// Returns the field itself, not a copy made here.
		/// </summary>
		public GUIDReferenceID GetID()
		{
			return this.internalReferenceID ;
		}

		/// <summary>
		/// The curve ID comes from constructionProperties.
		/// </summary>
		public Guid GetLinieID()
		{
			return this.constructionProperties.GetCurveID();
		}

		/// <summary>
		/// Forwards both the GUID and the curve to constructionProperties.
		/// </summary>
		internal bool CompareCurveGuid(Guid guid, IFGeometricCurveComplex originalGeometricCurve)
		{
			return this.constructionProperties.CompareCurveGuid(guid, originalGeometricCurve);
		}
		/// <summary>
		/// Forwards the curve alone to constructionProperties.
		/// </summary>
		internal bool CompareCurveGuid( IFGeometricCurveComplex originalGeometricCurve)
		{
			return this.constructionProperties.CompareCurveGuid(originalGeometricCurve);
		}

		/// <summary>
		/// Passes macro to every station whose MacroGuid equals the macro's GUID, and returns true
		/// if at least one matched. A null macro returns false. The SetMacro result is ignored.
		/// </summary>
		public bool CompareMakroGuid( garvotorProfileMacro macro)
		{
			bool result = false;
			InterfaceReferenceGUID _InterfaceReferenceGUID = macro;
			if (_InterfaceReferenceGUID != null)
			{
				foreach (VolumeObjectMakroStationContainer _station in this.constructionProperties.MakroStations)
				{
					if (_station.MacroGuid == _InterfaceReferenceGUID.GetID().GetGUID())
					{
						bool _ok = _station.SetMacro(macro);
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Like the single-macro overload, but only the stations at the listed indices are checked,
		/// and indices past the end are skipped. It matches the index lists built by
		/// GetInUseMakrosWithMakrostationPosition.
		/// </summary>
		public bool CompareMakroGuid(Tuple<garvotorProfileMacro, List<int>> macroTuple)
		{
			bool _result = false;
			garvotorProfileMacro _macro = macroTuple.Item1;
			List<int> _indices = macroTuple.Item2;

			InterfaceReferenceGUID _macroRef = _macro;
			if (_macroRef != null)
			{
				foreach (int _index in _indices)
				{
					if (this.constructionProperties.MakroStations.Count - 1 >= _index)
					{
						VolumeObjectMakroStationContainer _station = this.constructionProperties.MakroStations[_index];
						if (_station.MacroGuid == _macroRef.GetID().GetGUID())
						{
							_station.SetMacro(_macro);
							_result = true;
						}
					}
					
				}
			}
			return _result;
		}

		/// <summary>
		/// Groups station positions by macro GUID. For example, stations [A, null, A, B] give {A:
		/// [0, 2], B: [3]}. Null-macro stations are skipped but still use up an index, so the
		/// numbers stay equal to MakroStations positions.
		/// </summary>
		public Dictionary<Guid, Tuple<garvotorProfileMacro, List<int>>> GetInUseMakrosWithMakrostationPosition()
		{
			Dictionary<Guid, Tuple< garvotorProfileMacro, List<int>>> result = new Dictionary<Guid, Tuple<garvotorProfileMacro, List<int>>>();
			for(int i = 0; i < this.constructionProperties.MakroStations.Count; i++)
			{
				VolumeObjectMakroStationContainer _station = this.constructionProperties.MakroStations[i];
				if (_station.Macro != null)
				{
					if (!result.ContainsKey(_station.Macro.GetID().GetGUID()))
					{
						result.Add(_station.Macro.GetID().GetGUID(), new Tuple<garvotorProfileMacro, List<int>>(_station.Macro, new List<int>(){i} ));
					}
					else
						result[_station.Macro.GetID().GetGUID()].Item2.Add(i);
				}
			}
			return result;
		}

		/// <summary>
		/// Distinct by macro GUID. The first station's macro object is kept for each GUID.
		/// </summary>
		public Dictionary<Guid, garvotorProfileMacro> GetInUseMakros()
		{
			Dictionary<Guid, garvotorProfileMacro> _result = new Dictionary<Guid, garvotorProfileMacro>();
			foreach (VolumeObjectMakroStationContainer _station in this.constructionProperties.MakroStations)
			{
				if (_station.Macro != null)
				{
					if (!_result.ContainsKey(_station.Macro.GetID().GetGUID()))
					{
						_result.Add(_station.Macro.GetID().GetGUID(), _station.Macro);
					}
				}
			}
			return _result;
		}

		/// <summary>
		/// Keyed by display name and not deduplicated by GUID, so a macro used on several stations
		/// appears once per station. A repeated name gets the smallest free " (n)" suffix: three
		/// stations named M give "M", "M (1)" and "M (2)".
		/// </summary>
		public Dictionary<string, garvotorProfileMacro> GetAllInUseMakros()
		{

			Dictionary<string, garvotorProfileMacro> _result = new Dictionary<string, garvotorProfileMacro>();
			foreach (VolumeObjectMakroStationContainer _station in this.constructionProperties.MakroStations)
			{
				if (_station.Macro != null)
				{
					if (!_result.ContainsKey(_station.Macro.GetDisplayName()))
					{
						_result.Add(_station.Macro.GetDisplayName(), _station.Macro);
					}
					else
					{
						int appendix = 1;
						string baseName = _station.Macro.GetDisplayName();
						while (_result.ContainsKey(baseName + $" ({appendix})"))
						{
							appendix++;
						}

						_result.Add(baseName + $" ({appendix})", _station.Macro);
					}
				}
			}
			return _result;
		}

		/// <summary>
		/// Sets only the curve. No recalculation is flagged, and the setter result is ignored.
		/// </summary>
		internal void SetUpdatedCurve(IFGeometricCurveComplex newCurve)
        {
			bool _ok = this.SetGeometricCurve(newCurve);
		}

		/// <summary>
		/// Wraps a new PropertyData that copies this container's current name and segment count.
		/// </summary>
		public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
		{
			return graphicInteractivePropertyData.Create(new PropertyData(this));
		}

		public void D11_Abschnittsbereiche()
		{
		}

		/// <summary>
		/// Flattens the MyVolume of every volume in volumeList into a new list. The watch list is
		/// not included, so this is empty until a result has been stored.
		/// </summary>
		public IList<VolumeObject3D> GetAllVolumes()
		{
			List<VolumeObject3D> result = new List<VolumeObject3D>();
			result.AddRange(this.volumeList.SelectMany(v => v.GetAllVolumes().Select(a => a.MyVolume)));
			return result;
		}

		/// <summary>
		/// Names the segments first, so "Wall" gives "Wall", "Wall_1", "Wall_2". Each volume then
		/// gets its metadata, connected-object drawing and computed volume (the returned value is
		/// not kept) before CreateOrUpdateVolume stores the list.
		/// </summary>
		internal void SetUpdatedSegements(List<VolumeObjectPersistentVolumeContainer> calculatedVolumeObjectSegmentContainerList)
		{
			int _index = 0;
			foreach (VolumeObjectPersistentVolumeContainer _segment in calculatedVolumeObjectSegmentContainerList)
			{
				_segment.Name = this.Name + (_index != 0 ? "_" + _index.ToString() : "");
				foreach (VolumeObjectContainer _volumeContainer in _segment.GetAllVolumes())
				{
					_volumeContainer.SetMetaData(_segment);
					_volumeContainer.MyVolume.DrawWithConnectedObject = true;
					double _volume = _volumeContainer.MyVolume.CalculateAndSetVolume(true);
				}
				_index++;
			}
			bool _ok = CreateOrUpdateVolume(calculatedVolumeObjectSegmentContainerList);
		}

		/// <summary>
		/// Draws without a connected object.
		/// </summary>
		public void drawVolumeGraphic(localDisplayList tgl)
		{
			drawVolumeGraphic(tgl, null);
		}

		/// <summary>
		/// Draws the persisted volumes. Only when there are none does it fall back to the latest
		/// calculated list in the watch list.
		/// </summary>
		public void drawVolumeGraphic(localDisplayList tgl, object connectedObject)
		{
			foreach (VolumeObjectPersistentVolumeContainer _container in this.volumeList)
				_container.drawTempGraphic(tgl, connectedObject);

			if (this.volumeList.Count <= 0)
			{
				foreach (VolumeObjectPersistentVolumeContainer _container in this.tmpVolumeWatchList)
					_container.drawTempGraphic(tgl, connectedObject);
			}
		}

		/// <summary>
		/// Draws without a connected object.
		/// </summary>
		public bool drawObject(localDisplayList graphiclist)
		{
			return drawObject(graphiclist, null);
		}

		/// <summary>
		/// Marks the next drawObject call to rebuild the volumes first.
		/// </summary>
		public void SetCalculationForGrafic()
		{
			calculationNeeded = true;
		}

		/// <summary>
		/// The flag is cleared only after BuildObject returns, so an exception there leaves it set
		/// and the next draw tries again. The method always returns true.
		/// </summary>
		public bool drawObject(localDisplayList graphiclist, object connectedObjekt)
		{
			if (calculationNeeded)
			{
				BuildObject();
				calculationNeeded = false;
			}
			drawVolumeGraphic(graphiclist, connectedObjekt);
			return true;
		}

		#endregion

		#region private methods

		/// <summary>
		/// Takes the other container's properties field. Name, volumeList and the snapshots stay as
		/// they are, and no recalculation is flagged. The method always returns true.
		/// </summary>
		public bool SwapConstructionProperties( VolumeObjectConstructionContainer newProperties)
		{
			constructionProperties = newProperties.constructionProperties;
			return true;
		}

		#endregion

		//#################################### Nested classes #####################################
		#region Nested classes

		[System.ComponentModel.DefaultProperty("")]
		public class PropertyData : graphicInteractivePropertyDataBase
		{

			/// <summary>
			/// Set only in the constructor through the private setter.
			/// </summary>
			private int segmentCount;
			public string _name;
			
			private VolumeObjectConstructionContainer currentLeadingContainer;

			/// <summary>
			/// The name is copied once, and edits go back only in SaveChanges. For the segment
			/// count, stations at 0 and 50 give 2, while stations at 20 and 50 give 3, because
			/// there is no station at exactly 0.0.
			/// </summary>
			public PropertyData(VolumeObjectConstructionContainer volumeObjectLeading)
			{
				currentLeadingContainer = volumeObjectLeading;
				_name = volumeObjectLeading.name;
				if (volumeObjectLeading.constructionProperties.MakroStations.Find(x => x.Station == 0.0) != null)
					this.SegementCount = volumeObjectLeading.constructionProperties.MakroStations.Count;
				else
				this.SegementCount = volumeObjectLeading.constructionProperties.MakroStations.Count + 1;
			}



			#region getter/setter
			[System.ComponentModel.Description("der Name des Körpers")]
			[System.ComponentModel.DisplayName("Bezeichnung")]
			[System.ComponentModel.Category("Identifikation")]
			public string Name
			{
				get
				{
					return this._name;
				}
				set
				{
					this._name = value;
				}
			}

			[System.ComponentModel.DisplayName("Segmente durch Makros")]
			[System.ComponentModel.Description("Anzahl der Segmente durch die unterschiedlichen Makros")]
			[System.ComponentModel.Category("Identifikation")]
			public int SegementCount
			{
				get
				{
					return this.segmentCount;
				}
				private set
				{
					this.segmentCount = value;
				}
			}

			#endregion

			#region plattform

			/// <summary>
			/// Only the name is written back, and then the volumes are reloaded through the project
			/// UI.
			/// </summary>
			public override void SaveChanges()
			{
				currentLeadingContainer.Name = this.Name;
				projectManagermentUI._Instance.CallReloadVolumes();
			}
			#endregion

		} //end class Property

		//############ tool for exporting... Structure predefinitions:

		public class VolumeConstructionD11ParentData
		{
			/// <summary>
			/// Takes the caller's subtract list by reference. SubstractList wraps it read-only, so
			/// later changes the caller makes to that list stay visible.
			/// </summary>
			public VolumeConstructionD11ParentData(string dA11Name, string dA11Secondname, string plotFrameName, string stationInfo, string freeComment, Guid kostentraegerID, clsCalculationLink clsCalculation, List<subtractArea> substractList)
			{
				DA11Name = dA11Name;
				DA11Secondname = dA11Secondname;
				PlotFrameName = plotFrameName;
				StationInfo = stationInfo;
				FreeComment = freeComment;
				KostentraegerID = kostentraegerID;
				ClsCalculation = clsCalculation;
				this.substractList = substractList;
			}

			/// <summary>
			/// The initializers are overwritten by the constructor, so a null argument stays null.
			/// </summary>
			public string DA11Name { get; } = String.Empty;
			public string DA11Secondname { get; } = String.Empty;
			public string PlotFrameName { get; } = string.Empty;
			public string StationInfo { get; } = string.Empty;
			public string FreeComment { get; } = string.Empty;
			public Guid KostentraegerID { get; } = Guid.Empty;
			public clsCalculationLink ClsCalculation { get; } = new clsCalculationLink();

			private List<subtractArea> substractList = new List<subtractArea>();

			public IReadOnlyCollection<subtractArea> SubstractList
			{
				get => substractList.AsReadOnly();
			}
		}


		/// <summary>
		/// PrepareD11Data adds one entry per station whose macro is not null, in station order, so
		/// a macro on two stations appears twice.
		/// </summary>
		public class VolumeConstructionD11Data
		{
			public List<VolumeConstructionD11DataMacro> D11DataMacro = new List<VolumeConstructionD11DataMacro>();
		}


		public class VolumeConstructionD11DataMacro
		{
			/// <summary>
			/// Private, so from outside every instance must be built with a macro.
			/// </summary>
			private VolumeConstructionD11DataMacro()
			{

			}

            public class VolumeConstructionD11DataBase
			{

				/// <summary>
				/// The ID is fixed here. ExportCPI skips entries whose ID is Guid.Empty.
				/// </summary>
				public VolumeConstructionD11DataBase(Guid partOfMarcoID)
				{
					this.PartOfMacroID = partOfMarcoID;
				}

				public Guid PartOfMacroID { get; } = Guid.Empty;

				public string Name;
				public List<lvPosition> LvList = new List<lvPosition>();

			}

			public class VolumeConstructionD11DataPoint : VolumeConstructionD11DataBase
			{
				public VolumeConstructionD11DataPoint(Guid partOfMarcoID) : base(partOfMarcoID)
				{
				}

				/// <summary>
				/// Starts empty, and exportDataPoints turns its entries into curve vertices.
				/// </summary>
				public List<pointNumber> PointList = new List<pointNumber>();
			}

			public class VolumeConstructionD11DataLine : VolumeConstructionD11DataBase
			{
				public VolumeConstructionD11DataLine(Guid partOfMarcoID) : base(partOfMarcoID)
				{
				}

				/// <summary>
				/// PrepareD11Data clears this list. exportDataLines reads StationList3D instead.
				/// </summary>
				public List<AreaStation> StationList { get; } = new List<AreaStation>();
				/// <summary>
				/// Read by exportDataLines through localConversion: the first entry is absolute,
				/// and later ones add their Length3D.
				/// </summary>
				public List<LocalD11DataLine_AreaStation> StationList3D { get; } = new List<LocalD11DataLine_AreaStation>();
			}

			public class LocalD11DataLine_AreaStation
			{
				public LocalD11DataLine_AreaStation()
				{
				}

				public double Station { get; set; }
				public double Length3D { get; set; }
				public double Width { get; set; }
			}

			public class VolumeConstructionD11DataArea : VolumeConstructionD11DataBase
			{
				public VolumeConstructionD11DataArea(Guid partOfMarcoID) : base(partOfMarcoID)
				{
				}

				/// <summary>
				/// exportDataAreas reads index 0, so an area that gets exported needs at least one
				/// station entry.
				/// </summary>
				public List<LocalD11DataAreaStation> StationList = new List<LocalD11DataAreaStation>();
			}

			public class LocalD11DataAreaStation
			{
				public LocalD11DataAreaStation()
				{
				}

				/// <summary>
				/// Only the first entry's Station is read by exportDataAreas. Length3D is then
				/// added to the running station for every entry, including the first.
				/// </summary>
				public double Station;
				public double Length3D;
				public List<pointNumber> PointList = new List<pointNumber>();
			}

			/// <summary>
			/// Replaces the profileMacro initializer with the given macro.
			/// </summary>
			public VolumeConstructionD11DataMacro(garvotorProfileMacro macro)
			{
				this.profileMacro = macro;
			}

			public garvotorProfileMacro profileMacro = new garvotorProfileMacro();
			public List<VolumeConstructionD11DataPoint> D11DataPoints = new List<VolumeConstructionD11DataPoint>();
			public List<VolumeConstructionD11DataLine> D11DataLines = new List<VolumeConstructionD11DataLine>();
			public List<VolumeConstructionD11DataArea> D11DataAreas = new List<VolumeConstructionD11DataArea>();


		}

		/// <summary>
		/// Builds the export data in its constructor and keeps it in PreparedD11Data. Its export
		/// methods are static.
		/// </summary>
		private class ToolVolumeConstructionD11Export
		{
			#region public callback
			/// <summary>
			/// Static, so a delegate set through SetCustomExport on any container applies to every
			/// export until it is reset.
			/// </summary>
			public static customExportDataPoints DelegateCustomExportDataPoints = null;
			public static customExportDataLines  DelegateCustomExportDataLines = null;
			public static customExportDataAreas  DelegateCustomExportDataAreas = null;
			#endregion


			#region building data
			
			/// <summary>
			/// PrepareD11Data runs right away, so building this tool also runs a volume
			/// calculation.
			/// </summary>
			public ToolVolumeConstructionD11Export(VolumeObjectConstructionContainer volumeObject)
			{
				this.PreparedD11Data = new VolumeConstructionD11Data();
				this.PrepareD11Data(volumeObject);
			}
			public VolumeConstructionD11Data PreparedD11Data = new VolumeConstructionD11Data();

			/// <summary>
			/// For each station macro (nulls skipped), parts with positions are sorted into points,
			/// lines or areas. The checks run in that order and the first matching type wins. Parts
			/// of any other type are dropped.
			/// </summary>
			private void PrepareD11Data(VolumeObjectConstructionContainer volumeObject)
			{
				foreach (garvotorProfileMacro _macro in volumeObject.GetAllInUseMacros())
				{
					if (_macro == null)
						continue;
					VolumeConstructionD11DataMacro _volumeConstructionD11DataMacro = new VolumeConstructionD11DataMacro(_macro);
					this.PreparedD11Data.D11DataMacro.Add(_volumeConstructionD11DataMacro);
					foreach (macroObjectBase _macroObjectBase in _macro.GetAllmacroObjectBaseWithLvPos())
					{
						// preparing Point-Data
						if (_macroObjectBase is macroPoint)
						{
							macroPoint _macroPoint = (_macroObjectBase as macroPoint);
							// The owning area ID is the ObjectID of the first entry in
							// FlaechenList, or Guid.Empty when there is no such entry.
							VolumeConstructionD11DataMacro.VolumeConstructionD11DataPoint _VolumeConstructionD11DataPoint = new VolumeConstructionD11DataMacro.VolumeConstructionD11DataPoint(_macroPoint.FlaechenList.FirstOrDefault()?.ObjectID ?? Guid.Empty);
							
							construct_LvList_Data(_macroPoint, out List<lvPosition> _pointLvList);
							_VolumeConstructionD11DataPoint.LvList = _pointLvList;
							_VolumeConstructionD11DataPoint.Name = _macroPoint._PointName;
							// The point list starts empty here.
							var _PointList = new List<pointNumber>();
							
							_VolumeConstructionD11DataPoint.PointList = _PointList;
							_volumeConstructionD11DataMacro.D11DataPoints.Add(_VolumeConstructionD11DataPoint);
							continue;
						}
						// preparing Line-Data
						if (_macroObjectBase is lineSegment)
						{
							lineSegment _lineSegment = (_macroObjectBase as lineSegment);

							// Same owning-area rule as points, read from the line's _FlaechenList.
							VolumeConstructionD11DataMacro.VolumeConstructionD11DataLine _VolumeConstructionD11DataLine = new VolumeConstructionD11DataMacro.VolumeConstructionD11DataLine(_lineSegment._FlaechenList.FirstOrDefault()?.ObjectID ?? Guid.Empty);
							construct_LvList_Data(_lineSegment, out List<lvPosition> _lineLvList);
							_VolumeConstructionD11DataLine.LvList = _lineLvList;
							_VolumeConstructionD11DataLine.Name = _lineSegment._Name;
							_VolumeConstructionD11DataLine.StationList.Clear();

							_volumeConstructionD11DataMacro.D11DataLines.Add(_VolumeConstructionD11DataLine);

							continue;
						}
						// preparing Area-Data
						if (_macroObjectBase is partOfMacro)
						{
							partOfMacro _flaeche = (_macroObjectBase as partOfMacro);

							// An area is its own part, so its own ObjectID is the ID.
							VolumeConstructionD11DataMacro.VolumeConstructionD11DataArea _VolumeConstructionD11DataArea = new VolumeConstructionD11DataMacro.VolumeConstructionD11DataArea(_flaeche.ObjectID);

							_VolumeConstructionD11DataArea.Name = _flaeche._Name;

							construct_LvList_Data(_flaeche, out List<lvPosition> _areaLvList);
							_VolumeConstructionD11DataArea.LvList = _areaLvList;

							_volumeConstructionD11DataMacro.D11DataAreas.Add(_VolumeConstructionD11DataArea);
							continue;
						}
					}
				}

				// Runs only after every macro has been collected, handing the whole data set to
				// the volume creation tool together with this container.
				volumeObject.BuildObject(this.PreparedD11Data);
			}

			#endregion

			#region Export D11 Data

			/// <summary>
			/// Per macro, the custom delegate replaces the built-in export when set; it receives
			/// the whole data set and is called only once, with the first macro.
			/// </summary>
			internal static bool ExportD11Data(out List<mengenObj> retobjs , VolumeObjectConstructionContainer.VolumeConstructionD11Data d11DataMacroVolume, VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentData)
			{
				// One GmObjectInfo is shared by every part and macro. exportDataLines and
				// exportDataPoints append to its SecondName, so names pile up: "" then lines L1
				// and L2 give "L1", then "L1_L2". Per macro the order is areas, then lines, then
				// points.
				retobjs = new List<mengenObj>();

				GmObjectInfo _gmObjectInfo = new GmObjectInfo(parentData.DA11Name, parentData.DA11Secondname, parentData.PlotFrameName, parentData.StationInfo, parentData.FreeComment);
				clsCalculationLink _clsCalculation = parentData.ClsCalculation;
				_clsCalculation.IF_SetKTID(parentData.KostentraegerID);
				// A copy of the subtract list, handed to the line and point exporters.
				List<subtractArea> _substractList = parentData.SubstractList.ToList();

				foreach (var _dataMacro in d11DataMacroVolume.D11DataMacro)
				{ 
					// The first macro is found by reference. With an empty macro list the loop
					// never runs, so nothing is exported even when delegates are set.
					if (VolumeObjectConstructionContainer.ToolVolumeConstructionD11Export.DelegateCustomExportDataAreas == null)
						// Export all Areas to d11Data
						retobjs.AddRange(exportDataAreas(_gmObjectInfo, _clsCalculation, _dataMacro));
					else if (_dataMacro == d11DataMacroVolume.D11DataMacro[0])
					{
						List<mengenObj> _test;
						VolumeObjectConstructionContainer.ToolVolumeConstructionD11Export.DelegateCustomExportDataAreas(out _test, d11DataMacroVolume, parentData);
						retobjs.AddRange(_test);

					}


					// Export all Lines to d11Data
					if (VolumeObjectConstructionContainer.ToolVolumeConstructionD11Export.DelegateCustomExportDataLines == null)
						retobjs.AddRange(exportDataLines(_gmObjectInfo, _clsCalculation, _substractList, _dataMacro));
					else if (_dataMacro == d11DataMacroVolume.D11DataMacro[0])
					{
						List<mengenObj> _test;
						VolumeObjectConstructionContainer.ToolVolumeConstructionD11Export.DelegateCustomExportDataLines(out _test, d11DataMacroVolume, parentData);
						retobjs.AddRange(_test);

					}


					// Export all points to d11Data
					if (VolumeObjectConstructionContainer.ToolVolumeConstructionD11Export.DelegateCustomExportDataPoints == null)
						retobjs.AddRange(exportDataPoints(_gmObjectInfo, _clsCalculation, _substractList, _dataMacro));
					else if (_dataMacro == d11DataMacroVolume.D11DataMacro[0])
					{
						List<mengenObj> _test;
						VolumeObjectConstructionContainer.ToolVolumeConstructionD11Export.DelegateCustomExportDataPoints(out _test, d11DataMacroVolume, parentData);
						retobjs.AddRange(_test);

					}


				}
				// Returns true on every path that does not throw.
				return true;
			}

			#region export macro parts by type
			/// <summary>
			/// Each point becomes a curve built from its PointList vertices, exported with an empty
			/// object name and the counter-clockwise flag. isGmUnitTest is set false on each
			/// result.
			/// </summary>
			private static List<mengenObj> exportDataPoints(GmObjectInfo gmObjectInfo, clsCalculationLink clsCalculation, List<subtractArea> substractList, VolumeConstructionD11DataMacro dataMacro)
			{
				List<mengenObj> retobjs = new List<mengenObj>();
				foreach (var _point in dataMacro.D11DataPoints)
				{
					var _vertecies = new List<CommonDataLineVertex>();
					_point.PointList.ForEach(x => _vertecies.Add(new CommonDataLineVertex(x)));
					GeoConnectedCurve _curveObject = CommonDataNamedLine.CreateGeoConnectedCurve(_vertecies);
					
					string objectName = "";
					gmObjectInfo.SecondName = (gmObjectInfo.SecondName == String.Empty) ? _point.Name : gmObjectInfo.SecondName + "_" + _point.Name;
					bool _isClockWise = false;

					var _LvList = _point.LvList;
					var _ptC = _point.PointList;
					mengenObj _mengenObj = callator.exportD11._Instance.addConnectedCurve2DAreaOr3DLine(_curveObject, objectName, gmObjectInfo, _isClockWise, _LvList, _ptC, substractList, clsCalculation);
					_mengenObj.isGmUnitTest = false;
					retobjs.Add(_mengenObj);
				}

				return retobjs;
			}

			/// <summary>
			/// Each line exports one stationed area whose stations are computed by localConversion
			/// from StationList3D.
			/// </summary>
			private static List<mengenObj> exportDataLines(GmObjectInfo gmObjectInfo, clsCalculationLink clsCalculation, List<subtractArea> substractList, VolumeConstructionD11DataMacro dataMacro )
			{
				List<mengenObj> retobjs = new List<mengenObj>();

				foreach (var _line in dataMacro.D11DataLines)
				{
					gmObjectInfo.SecondName = (gmObjectInfo.SecondName == String.Empty) ? _line.Name : gmObjectInfo.SecondName + "_" + _line.Name;
					var _stationList = localConversion(_line.StationList3D).ToList();

					var _LvList = _line.LvList;
					var _stationedArea = callator.exportD11._Instance.addStationedArea(gmObjectInfo, _stationList, _LvList, clsCalculation, substractList);
					_stationedArea.isGmUnitTest = false;
					retobjs.Add(_stationedArea);
				}

				return retobjs;
			}

			/// <summary>
			/// Each area becomes one polygon object with a station and area per entry. With a first
			/// Station of 10 and Length3D values 2 and 3, the station values are 12 and 15.
			/// </summary>
			private static List<mengenObj> exportDataAreas( GmObjectInfo gmObjectInfo, clsCalculationLink clsCalculation, VolumeConstructionD11DataMacro dataMacro )
			{
				List<mengenObj> retobjs = new List<mengenObj>();

				foreach (var _area in dataMacro.D11DataAreas)
				{
					List<lvPosition> LvList = _area.LvList;
					ellingObjectValues _localPolyObject = new ellingObjectValues(gmObjectInfo);
					double v3 = (_area.StationList[0]?.Station ?? 0.0);
				
					double _localStation = v3;
					foreach (VolumeConstructionD11DataMacro.LocalD11DataAreaStation _stationInEll in _area.StationList)
					{
			
						ellingPoly _ell = new ellingPoly();
						_ell.PL = _stationInEll.PointList;
						
						_localStation = _localStation + _stationInEll.Length3D;
						_ell.stationValue = _localStation;
						_ell.Length3D = _stationInEll.Length3D;

						// Correction factor, centre distance and radius are fixed at 1, 0 and 0
						// for every entry.
						_ell.stationCorrectionFactor = 1.0;
						_ell.stationCenterDistance = 0.0;
						_ell.stationRadius = 0.0;
						double _test = 0.0;
						// Only consecutive pairs are summed, with no wrap-around term, so the
						// closing edge counts only if the last point repeats the first. The square
						// (0,0),(1,0),(1,1),(0,1),(0,0) sums to -2, which means its points are
						// reversed and its area is 1.
						for (int h = 0; h < _stationInEll.PointList.Count - 1; h++)
							_test += (Convert.ToDouble(_stationInEll.PointList[h].X) + Convert.ToDouble(_stationInEll.PointList[h + 1].X)) * (Convert.ToDouble(_stationInEll.PointList[h].Y) - Convert.ToDouble(_stationInEll.PointList[h + 1].Y));
						if (_test < 0.0)
							_ell.PL.Reverse();

						//Berechnung Fläche der jweiligen Station
						_ell.stationSurfaceArea = Math.Abs(_test / 2.0) ;

						// The name is the object name, an underscore, and the area name.
						_ell.stationSurfaceName = gmObjectInfo.ObjectName + "_" + _area.Name;
						_localPolyObject.AddStation(_ell);
					}
					// The positions of the area are passed with the polygon object, and the result
					// is cast to mengenObj.
					GaussEllingObject _ellObj = callator.exportD11._Instance.addGaussEllingObj(LvList, _localPolyObject, clsCalculation);
					_ellObj.isGmUnitTest = false;
					retobjs.Add((mengenObj)_ellObj);
				}
				
				return retobjs;
			}
			#endregion

			#region static extracted
			/// <summary>
			/// Each position is copied field by field. An entry whose conversion throws is skipped
			/// without notice, so the list can be shorter than _ListLvPos. useThickness is true
			/// only for ByThickness.
			/// </summary>
			internal static void construct_LvList_Data(macroObjectBase lvObject, out List<lvPosition> LvList)
			{
				LvList = new List<lvPosition>();
				foreach (CommonDataPosition _lvPos in lvObject._ListLvPos)
				{
					try
					{
						lvPosition _lvPosition = new lvPosition();
						_lvPosition.oz = _lvPos.GetInternalPosition().ValueOZ;
						_lvPosition.thickness = _lvPos.Thickness;
						_lvPosition.specificWeight = _lvPos.GetInternalPosition().SpezifischesGewicht;
						_lvPosition.witdh = _lvPos.Width;
						_lvPosition.unit = _lvPos.GetInternalPosition().Einheit.ToString();
						_lvPosition.ShortText = _lvPos.GetInternalPosition().Kurztext;
						_lvPosition.userFactor = _lvPos.UserFactor;
						_lvPosition.useThickness = false;
						if (_lvPos.AreaCalculationType == CommonDataPosition.AreaCalculationTypeDef.ByThickness)
							_lvPosition.useThickness = true;
						LvList.Add(_lvPosition);
					}
					catch
					{
					}
				}
			}



			#endregion


			#endregion

			#region delagates

			/// <summary>
			/// Lazy: the first entry keeps its Station, and every later station is the previous one
			/// plus its own Length3D, with each entry's own Station ignored. For example, (100,
			/// W3), (L5, W4), (L2.5, W4) give 100/3, 105/4 and 107.5/4. An empty list yields
			/// nothing.
			/// </summary>
			internal static IEnumerable<AreaStation> localConversion(IList<VolumeConstructionD11DataMacro.LocalD11DataLine_AreaStation> station3D)
			{
                if (station3D.Count <= 0)
					yield break;
				yield return new AreaStation() { Station = station3D[0].Station, Width = station3D[0].Width };
				double _lastStation = station3D[0].Station;
				for (int i = 1; i < station3D.Count; i++)
				{
					double _local = station3D[i].Length3D;

                    _lastStation += _local;

                    yield return new AreaStation() { Station = _lastStation, Width = station3D[i].Width };
				}
			}

			#endregion
		}

		/// <summary>
		/// The three delegate types share one signature and receive the whole data set plus the
		/// parent data.
		/// </summary>
		public delegate void customExportDataPoints(out List<mengenObj> retobjs, VolumeObjectConstructionContainer.VolumeConstructionD11Data d11DataMacroVolume, VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentlData);
		public delegate void customExportDataLines(out List<mengenObj> retobjs, VolumeObjectConstructionContainer.VolumeConstructionD11Data d11DataMacroVolume, VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentlData);
		public delegate void customExportDataAreas(out List<mengenObj> retobjs, VolumeObjectConstructionContainer.VolumeConstructionD11Data d11DataMacroVolume, VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentlData);




		#endregion tool for exporting










		#region exporting methods 

		/// <summary>
		/// Writes the static delegates, so it affects every container. An omitted argument puts
		/// that kind back on the built-in export.
		/// </summary>
		public void SetCustomExport(customExportDataPoints delegatePoints = null, customExportDataLines delegateLines = null, customExportDataAreas delegateAreas = null)
		{
			ToolVolumeConstructionD11Export.DelegateCustomExportDataPoints = delegatePoints;
			ToolVolumeConstructionD11Export.DelegateCustomExportDataLines = delegateLines;
			ToolVolumeConstructionD11Export.DelegateCustomExportDataAreas = delegateAreas;
		}

		/// <summary>
		/// Returns all three kinds to the built-in export.
		/// </summary>
		public void ResetCustomExport()
		{
			SetCustomExport(null, null, null);
		}

		/// <summary>
		/// Forwards to the static exporter, so the current custom delegates apply.
		/// </summary>
		public bool ExportD11Data(out List<mengenObj> retobjs, VolumeObjectConstructionContainer.VolumeConstructionD11Data d11DataMacroVolume, VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentData)
		{
			return ToolVolumeConstructionD11Export.ExportD11Data(out retobjs, d11DataMacroVolume, parentData);
		}

		/// <summary>
		/// Each volume maps to the positions of its area first, followed by those of every
		/// connected part in collection order. It reuses the GUID comparer of the source
		/// dictionary.
		/// </summary>
		public Dictionary<VolumeObject3D, ReadOnlyCollection<CommonDataPosition>> GetVolumesToPositions(VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentData = null)
		{
			var volumeToSources = GetVolumeToSourceMacroParts(parentData);
			return volumeToSources.ToDictionary(
				kv => kv.Key,
				kv => kv.Value.Item1._ListLvPos.Concat(kv.Value.Item2.SelectMany(c => c._ListLvPos)).ToList().AsReadOnly(),
				volumeToSources.Comparer);
		}

		/// <summary>
		/// Areas of the in-use macros are indexed by ObjectID, and the other parts are collected
		/// under each area they connect to. Each linked volume whose DefinitionObjektID names an
		/// area maps to that area and its sources. Add throws if two areas share an ID or two
		/// volumes share a GUID.
		/// </summary>
		public Dictionary<VolumeObject3D, (partOfMacro, IReadOnlyList<macroObjectBase>)> GetVolumeToSourceMacroParts(VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentData = null)
		{
			var connectedParts = new Dictionary<partOfMacro, List<macroObjectBase>>(ProxyEqualityComparer.Create<partOfMacro, Guid>(area => area.ObjectID));
			var areasById = new Dictionary<Guid, partOfMacro>();

			foreach (garvotorProfileMacro macro in GetInUseMakros().Values)
			{
				foreach (macroObjectBase part in macro.AllParts)
				{
					if (part is partOfMacro area)
					{
						areasById.Add(area.ObjectID, area);
					}
					else
					{
						foreach (partOfMacro connectedArea in part.GetConnectedMacroAreas())
						{
							if (connectedParts.TryGetValue(connectedArea, out var sources))
								sources.Add(part);
							else
								connectedParts.Add(connectedArea, new List<macroObjectBase>() { part });
						}
					}
				}
			}

			var result = new Dictionary<VolumeObject3D, (partOfMacro, IReadOnlyList<macroObjectBase>)>(ProxyEqualityComparer.Create<VolumeObject3D, Guid>(vol => vol.GetID().GetGUID()));
			foreach (VolumeObjectPersistentVolumeContainer persContainer in VolumeList)
			{
				foreach (VolumeObjectContainer volumeContainer in persContainer.GetAllVolumes())
				{
					if (volumeContainer.MyVolume is linkedVolumeObject3D linkedVolumeObject
						&& areasById.TryGetValue(linkedVolumeObject.DefinitionObjektID, out var macroPart))
					{
						var sourceParts = new List<macroObjectBase>();
						if (connectedParts.TryGetValue(macroPart, out var connected))
							sourceParts.AddRange(connected);
						result.Add(volumeContainer.MyVolume, (macroPart, sourceParts.AsReadOnly()));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Preparing the data also recalculates the volumes. Each area, line and point is exported
		/// as its own one-part data set and stored under the one volume picked for its part. An
		/// exception in any macro clears all results and returns false. ToDictionary throws on
		/// duplicate part IDs.
		/// </summary>
		public bool ExportCPI(out Dictionary<VolumeObject3D, List<mengenObj>> calculatedPosQuantities, VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentData = null)
		{
			parentData = parentData ?? GetParentData();

			var calcD11 = this.GetPreparedD11Data();

			var volumesToConsider = this.GetInUseMakros().Values.SelectMany(m => m._MacroParts).ToDictionary(p => p.ObjectID);
			Dictionary<Guid, partOfMacro> cleanedMacrosWithVolumes = new Dictionary<Guid, partOfMacro>();
			Dictionary<partOfMacro, HashSet<linkedVolumeObject3D>> macroPartToVolumes = new Dictionary<partOfMacro, HashSet<linkedVolumeObject3D>>();

			CollectRelevantMacroParts(calcD11, volumesToConsider, ref cleanedMacrosWithVolumes, ref macroPartToVolumes);
			calculatedPosQuantities = new Dictionary<VolumeObject3D, List<mengenObj>>();

			foreach (VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro dataMacro in calcD11.D11DataMacro)
			{
				List<mengenObj> results = new List<mengenObj>();
				try
				{
					// Export all Areas
					foreach (var area in dataMacro.D11DataAreas)
					{
						// An area without positions is still exported when a line or point that
						// carries positions refers to it.
						if (area.LvList.Count <= 0 && !AnyReferencePosition(dataMacro, area.PartOfMacroID))
							continue;
						if (area.PartOfMacroID == Guid.Empty)
							continue;
						// The data set holds this area together with the lines and points whose
						// PartOfMacroID is the area's ID.
						var d11DataMacroArea = createNewD11Data(dataMacro, area: area);
						var responsibleVolume = GetSoleVolume(cleanedMacrosWithVolumes, macroPartToVolumes, area.PartOfMacroID);
						if (responsibleVolume == null)
							continue;

						// Adding a second result for the same volume would throw and end in the
						// catch. GetSoleVolume removes each picked volume, so a volume is not
						// handed out twice for one part.
						results = this.CalculateD11Results(parentData, d11DataMacroArea);
						calculatedPosQuantities.Add(responsibleVolume, results);
					}

					// Export all Lines
					foreach (var line in dataMacro.D11DataLines)
					{
						if (line.PartOfMacroID == Guid.Empty)
							continue;
						// Holds just this line, and its points list is filled with the points
						// sharing the line's part ID.
						var d11DataMacroLine = createNewD11Data(dataMacro, lines: new List<VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataLine>() { line }, partOfMacroId: line.PartOfMacroID);
						var responsibleVolume = GetSoleVolume(cleanedMacrosWithVolumes, macroPartToVolumes, line.PartOfMacroID);
						if (responsibleVolume == null)
							continue;

						results = this.CalculateD11Results(parentData, d11DataMacroLine);
						calculatedPosQuantities.Add(responsibleVolume, results);
					}

					// Export all points
					foreach (var point in dataMacro.D11DataPoints)
					{
						if (point.PartOfMacroID == Guid.Empty)
							continue;
						// Holds just this point, and its lines list is filled with the lines
						// sharing the point's part ID.
						var d11DataMacroPoint = createNewD11Data(dataMacro, points: new List<VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataPoint>() { point }, partOfMacroId: point.PartOfMacroID);
						var responsibleVolume = GetSoleVolume(cleanedMacrosWithVolumes, macroPartToVolumes, point.PartOfMacroID);
						if (responsibleVolume == null)
							continue;

						results = this.CalculateD11Results(parentData, d11DataMacroPoint);
						calculatedPosQuantities.Add(responsibleVolume, results);
					}
				}
				catch (Exception)
				{
					calculatedPosQuantities.Clear();
					return false;
				}
			}

			return true;
		}
		
		
		/// <summary>
		/// Returns null when the part is not significant or has no volume set. For part Base with
		/// volumes Top and Base, the one named Base is preferred. It is removed from the set, so
		/// the next call for the same part returns Top.
		/// </summary>
		private static linkedVolumeObject3D GetSoleVolume(Dictionary<Guid, partOfMacro> significantParts, Dictionary<partOfMacro, HashSet<linkedVolumeObject3D>> macroPartToVolumes, Guid partOfMacroID)
		{
			if (!significantParts.TryGetValue(partOfMacroID, out var macroPart))
				return null;
			
			if (!macroPartToVolumes.TryGetValue(macroPart, out var volumes))
				return null;
			
			// HashSet order is not defined, so a volume whose name matches the part replaces
			// the first element when one exists.
			var result = volumes.FirstOrDefault();
			if (result == null || !result._Name.Equals(macroPart._Name))
				result = volumes.FirstOrDefault(x => x._Name == macroPart._Name) ?? result;

			macroPartToVolumes[macroPart].Remove(result);
			return result;
		}
		


		/// <summary>
		/// Prepares the shared export singleton for a results-only local run, exports, then creates
		/// the lines. The success flag is not checked, and this order must be kept.
		/// </summary>
		private List<mengenObj> CalculateD11Results(VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentData, VolumeObjectConstructionContainer.VolumeConstructionD11Data d11DataMacroVolume)
		{
			exportD11._Instance.iniExportLocal(true);
			exportD11._Instance._OnlyResults = true;
			var success = ExportD11Data(out var results, d11DataMacroVolume, parentData);
			exportD11._Instance.createGM_DA11Lines();
			return results;
		}

		/// <summary>
		/// True when any line or point tied to this area ID has at least one position.
		/// </summary>
		private static bool AnyReferencePosition(VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro macro, Guid areaID)
		{
			bool _hasReferenceLocalObject = LinesWithIdInfo(macro, areaID).Any(l => l.LvList.Any()) ||
			                                PointsWithIdInfo(macro, areaID).Any(p => p.LvList.Any());
			return _hasReferenceLocalObject;
		}
		

		/// <summary>
		/// Builds a one-macro data set. The area's ID takes precedence over partOfMacroId. Lines or
		/// points that are null or empty are replaced by those with that ID. With only area A
		/// given, the set holds A plus every line and point of A.
		/// </summary>
		private static VolumeObjectConstructionContainer.VolumeConstructionD11Data createNewD11Data(VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro d11Macro, VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataArea area = null, IEnumerable<VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataLine> lines = null, IEnumerable<VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataPoint> points = null, Guid partOfMacroId = default)
		{
			var local = new VolumeObjectConstructionContainer.VolumeConstructionD11Data
			{ 
				D11DataMacro = new List<VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro>()
				{ 
					new VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro(d11Macro.profileMacro)
					{
						D11DataAreas = new List<VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataArea>( area != null ? Enumerable.Repeat( area , 1 ) : Enumerable.Empty<VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataArea>()),
						D11DataLines = new List<VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataLine>( lines != null && lines.Any() ? lines : LinesWithIdInfo(d11Macro, area?.PartOfMacroID ?? partOfMacroId)),
						D11DataPoints = new List<VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataPoint>( points != null && points.Any() ? points : PointsWithIdInfo(d11Macro, area?.PartOfMacroID ?? partOfMacroId) )
					} 
				} 
			};
			return local;
		}


		private static IEnumerable<VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataPoint> PointsWithIdInfo(VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro d11Macro, Guid areaID)
		{
			// Lazy filter, evaluated again each time it is enumerated.
			return d11Macro.D11DataPoints.Where(p => p.PartOfMacroID == areaID);
		}
		
		private static IEnumerable<VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro.VolumeConstructionD11DataLine> LinesWithIdInfo(VolumeObjectConstructionContainer.VolumeConstructionD11DataMacro d11Macro, Guid areaID)
		{
			// Lazy filter, evaluated again each time it is enumerated.
			return d11Macro.D11DataLines.Where(l => l.PartOfMacroID == areaID);
		}

		#endregion

		/// <summary>
		/// Parent data with empty texts, an empty GUID, a new calculation link and an empty
		/// subtract list, used when ExportCPI gets none.
		/// </summary>
		private static VolumeObjectConstructionContainer.VolumeConstructionD11ParentData GetParentData()
		{
			return new VolumeObjectConstructionContainer.VolumeConstructionD11ParentData(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, Guid.Empty, new clsCalculationLink(), new List<subtractArea>());
		}

		/// <summary>
		/// One entry per macro station in station order, including null macros, unlike
		/// GetInUseMakros. Callers filter out the nulls.
		/// </summary>
		private IEnumerable<garvotorProfileMacro> GetAllInUseMacros()
		{
			List<garvotorProfileMacro> result = new List<garvotorProfileMacro>();
			foreach (VolumeObjectMakroStationContainer _station in this.MakroStations)
			{
				result.Add(_station.Macro);
			}
			return result;
		}

		/// <summary>
		/// Null macros are skipped, so stations without a macro never count.
		/// </summary>
		public bool HasAnyLineSegmentMacro(lineSegment.GARVOTOR_horizonType horizonType)
        {
			return this.GetAllInUseMacros().Any(x => x != null && x.HasAnyLineSegment(horizonType));
        }

        /// <summary>
        /// Runs the volume creation tool on this container. drawObject calls it when a
        /// recalculation is flagged.
        /// </summary>
        public void BuildObject()
		{
			ToolVolumeObjectOutOfMakroCreate _obj = new ToolVolumeObjectOutOfMakroCreate();
			_obj.createVolumeFromGeometricCurve(this);
        }


        /// <summary>
        /// Same tool, but it also receives the prepared export data.
        /// </summary>
        private void BuildObject(VolumeConstructionD11Data preparedD11Data)
        {
            ToolVolumeObjectOutOfMakroCreate _obj = new ToolVolumeObjectOutOfMakroCreate();
            _obj.createVolumeFromGeometricCurve(this, preparedD11Data);
        }

        /// <summary>
        /// Each call builds a new tool, so the data is rebuilt and the volumes recalculated every
        /// time.
        /// </summary>
        public VolumeConstructionD11Data GetPreparedD11Data()
		{
			var _tool = new ToolVolumeConstructionD11Export(this);
			return _tool.PreparedD11Data;
		}

		/// <summary>
		/// Always returns true. IsVisible reads the new node from then on.
		/// </summary>
		public bool SetNode(CommonDataObjectNode node)
		{
			this.runTimeNode = node;
			return true;
		}
		
		
		#region D11 Hilfsmethoden

        /// <summary>
        /// For each linked volume whose definition ID is a considered part, the data macro
        /// containing that part is looked up. A new empty macro is used when none matches, which
        /// makes AnyReferencePosition false. Only parts with their own positions, or with referring
        /// lines or points that carry positions, are recorded, and several volumes can collect
        /// under one part.
        /// </summary>
        private void CollectRelevantMacroParts(VolumeObjectConstructionContainer.VolumeConstructionD11Data d11Data, Dictionary<Guid, partOfMacro> allParts, 
			ref Dictionary<Guid, partOfMacro> meaningfulParts, 
			ref Dictionary<partOfMacro, HashSet<linkedVolumeObject3D>> macroPartToVolumeCollection)
        {
            foreach (VolumeObjectPersistentVolumeContainer persContainer in VolumeList)
            {
                foreach (VolumeObjectContainer volumeContainer in persContainer.GetAllVolumes())
                {
                    if (volumeContainer.MyVolume is linkedVolumeObject3D linkedVolumeObject
                        && allParts.TryGetValue(linkedVolumeObject.DefinitionObjektID, out var macroPart))
                            {
    
                                var relevantDataMakro = d11Data.D11DataMacro.FirstOrDefault(m =>
                                    m.profileMacro._MacroParts.Any(p => p.ObjectID == macroPart.ObjectID)) ?? new VolumeConstructionD11DataMacro(new garvotorProfileMacro());

                                if (macroPart._ListLvPos.Count > 0 ||  AnyReferencePosition(relevantDataMakro, macroPart.ObjectID))
                                {
                                    Guid _linkedVolumeObjectGuid = allParts[linkedVolumeObject.DefinitionObjektID].ObjectID;
                                    if (!meaningfulParts.ContainsKey(_linkedVolumeObjectGuid))
                                        meaningfulParts.Add(_linkedVolumeObjectGuid, allParts[linkedVolumeObject.DefinitionObjektID]);
                                    if (macroPartToVolumeCollection.TryGetValue(allParts[linkedVolumeObject.DefinitionObjektID], out var col))
                                    {
                                        col.Add(linkedVolumeObject);
                                    }
                                    else
                                    {
                                        macroPartToVolumeCollection.Add(allParts[linkedVolumeObject.DefinitionObjektID], new HashSet<linkedVolumeObject3D>() { linkedVolumeObject });
                                    }
                                }
                            }
                }
            }
        }

		#endregion
	}
}
