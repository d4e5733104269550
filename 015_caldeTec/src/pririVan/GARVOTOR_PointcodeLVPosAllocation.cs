using ixderen.Koerper3DFunctions;
using torvaRel;
using solsaBex;
using sytaTec;
using zendeRa;
using torviVik;
using caldero;
using bridaVo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace pririVan
{
	/// <summary>
	/// A cached Pointcode-DB-entry, which references the Database-Entry itself,
	/// and a selection of LVPositions, which are referenced by their position-level and OZ.
	/// It also contains a selection of Oberbau-macros and Oberbau layer, which should be assigned to objects with matching pointcodes.
	/// </summary>
	public class GARVOTOR_PointcodeLVPosAllocation : SerializationInterface, garvotor_interface_node_iconname
	{
		/// <summary>
		/// Pointcode, which gets assigned to certain Position-levels.
		/// </summary>
		private GARVOTOR_Code code = new GARVOTOR_Code();

		/// <summary>
		/// Loaded LV from a DB, which contains a list of postion-levels, some informations about each of them,
		/// and a flag, if the position was changed compared to the saved db.
		/// </summary>
		private List<CommonDataPosition> posDataList = [];
		/// <summary>
		/// Each link holds one guid with its allocation type; macros, layers and pipe types share
		/// this single list.
		/// </summary>
		private List<PositionAllocationGuidLink> allocationById = [];
		public GARVOTOR_PointcodeLVPosAllocation()
		{
		}
		#region Serialization
		/// <summary>
		/// Definition for serialization of data.
		/// </summary>
		/// <param name="cb">Serialization Callback.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCopAnalyzer", "SA1600:Elements should be documented", Justification = "Don't add documentation for this.")]
		public void DefineSerializationData(SerializationCallback cb)
		{
			// Version 2 added the guid links; files written as version 1 hold only the code and
			// positions, so allocationById stays empty after loading them.
			cb.HandleVersion(2); //choose correct version
			if (cb.SerializationVersion == 2)
			{
				this.code = (GARVOTOR_Code)cb.AddObject(this.code);
				cb.AddGenericObjectList(this.posDataList);
				// Field order must stay code, positions, links, because reading follows the same
				// order as writing.
				cb.AddGenericObjectList(this.allocationById);
			}
			else if (cb.SerializationVersion == 1)
			{
				this.code = (GARVOTOR_Code)cb.AddObject(this.code);
				cb.AddGenericObjectList(this.posDataList);
			}
		}
		#endregion
		#region Getter

		public GARVOTOR_Code Code {
			get => code;
			set => code = value;
		}
		public IReadOnlyCollection<CommonDataPosition> PosDataList {
			get => this.posDataList.AsReadOnly();
		}
		public IReadOnlyCollection<Guid> MacroIds {
			get => this.GuidsByAllocationType(AllocationType.Bauteilmakros);
		}
		public IReadOnlyCollection<garvotorProfileMacro> Macros {
			get {
				// Built on every access from the macros loaded on the standard path; ids with no
				// loaded macro are simply absent from the result.
				ToolMacroGatherer gatherer = new ToolMacroGatherer();
				List<ToolMacroGatherer.ToolClassLoadedMacro> macroLists = gatherer.GetLoadedStandardPathMacros();
				HashSet<Guid> ids = this.MacroIds.ToHashSet();

				List<garvotorProfileMacro> res = macroLists.Select(x => x.Macro).Where(m => ids.Contains(m.GetID().GetGUID())).ToList();

				return res.AsReadOnly();
			}
		}
		public IReadOnlyCollection<Guid> LayerIDs {
			get => this.GuidsByAllocationType(AllocationType.Layerdefinition);
		}
		public IReadOnlyCollection<garvotor_interface_oberbauten3D_oberbau> Layers {
			get {
				HashSet<Guid> ids = this.LayerIDs.ToHashSet();
				// Looks up the shared Oberbau instance on every access; ids not present in its
				// dictionary are dropped.
				List<garvotor_interface_oberbauten3D_oberbau> res = GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Values.Where(o => ids.Contains(o.ID)).ToList<garvotor_interface_oberbauten3D_oberbau>();
				return res.AsReadOnly();
			}
		}
		public IReadOnlyCollection<Guid> GuidsByAllocationType(AllocationType type)
		{
			// Returns a snapshot, so later edits to the links do not change a list already handed
			// out.
			IEnumerable<PositionAllocationGuidLink> wantedLinks = this.allocationById.Where(a => a.AllocationType == type);
			return wantedLinks.Select(x => x.LinkedID).ToList().AsReadOnly();
		}
		#endregion
		#region Methods
		/// <summary>
		/// Only returns the objects, that match the given data provider's preference
		/// </summary>
		/// <param name="provider"></param>
		/// <returns></returns>
		public IList<IAllocationDataGuid> GetObjectsByInterface(IAllocationDataProvider provider)
		{
			List<IAllocationDataGuid> objectsInterface = [];
			HashSet<Guid> allInUseIds = [];
			// Only the types the provider backs are collected, so links of other types are
			// ignored; duplicates in the provider data are kept as returned.
			foreach (AllocationType type in provider.AllocationTypeBacking())
			{
				objectsInterface.AddRange(provider.GetAllocationData(type));
				allInUseIds.UnionWith(this.GuidsByAllocationType(type));
			}
			return objectsInterface.Where(c => allInUseIds.Contains(c.GetGuid())).ToList();
		}
		/// <summary>
		/// You should always use the overload, that doesnt  specify a type!!
		/// </summary>
		/// <param name="provider"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public IList<IAllocationDataGuid> GetObjectsByInterface (IAllocationDataProvider provider, AllocationType type)
		{
			// A type the provider does not back yields an empty list instead of querying the
			// provider.
			if (!provider.AllocationTypeBacking().Contains(type))
			{
				return new List<IAllocationDataGuid>();
			}
			IList<IAllocationData> objectsInterface = provider.GetAllocationData(type);
			HashSet<Guid> allInUseIds = new HashSet<Guid>(this.GuidsByAllocationType(type));
			// Every item the provider returns for this type must implement IAllocationDataGuid,
			// otherwise the cast throws.
			return objectsInterface.Where(c => allInUseIds.Contains(((IAllocationDataGuid)c).GetGuid())).ToList<IAllocationDataGuid>();
		}
		/// <summary>
		/// it is necessary that c.id is the id that belondes to T. do not pass any other id.
		/// </summary>
		/// <param name="candidates"></param>
		/// <param name="type"></param>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public IList<T> GetObjectsByGuidTuple<T> (IList<(T, Guid)> candidates, AllocationType type)
		{
			// Each tuple's guid must be the id of its own object; a wrong pairing silently selects
			// or drops objects.
			HashSet<Guid> ids = this.GuidsByAllocationType(type).ToHashSet();
			return candidates.Where(c => ids.Contains(c.Item2)).Select(c => c.Item1).ToList();
		}
		/// <summary>
		/// Add Positions from the LV to the cache. It sets the complete data, not just additional positions.
		/// </summary>
		/// <param name="positions"></param>
		public void EditPosition(List<PositionStufe> positions)
		{
			// Replaces all positions; macro, layer and pipe type links held by this allocation
			// are kept.
			this.posDataList.Clear();
			foreach (PositionStufe pos in positions)
			{
				this.posDataList.Add(new CommonDataPosition(pos));
			}
		}
		/// <summary>
		/// Works like <see cref="EditPosition"/>, but adds additional positions not overriding existing ones.
		/// </summary>
		/// <param name="positions"></param>
		internal void AddAdditionalPositions(IEnumerable<PositionStufe> positions)
		{
			// Duplicates are detected by OZ only: a position whose ValueOZ matches an existing
			// ReconstructionOZ, or an earlier one in the same input, is skipped.
			HashSet<string> usedCodes = this.posDataList.Select(x => x.ReconstructionOZ).ToHashSet();

			foreach (PositionStufe pos in positions)
			{
				if (usedCodes.Add(pos.ValueOZ))
				{
					this.posDataList.Add(new CommonDataPosition(pos));
				}
			}
		}
		/// <summary>
		/// Removes a position from the cache.
		/// </summary>
		/// <param name="dataPos"></param>
		public bool DeletePosition(CommonDataPosition dataPos)
		{
			return this.posDataList.Remove(dataPos);
		}
		public bool DeleteGuidLink(PositionAllocationGuidLink link)
		{
			return this.allocationById.Remove(link);
		}
		public bool DeleteGuidEntry(Guid id)
		{
			// Removes every link with this id, whatever its allocation type; returns false if none
			// matched.
			return this.allocationById.RemoveAll(x => x.LinkedID == id) > 0;
		}


		public void EditMacros(List<Guid> macroIds)
		{
			this.EditIds(macroIds, AllocationType.Bauteilmakros);
		}
		public void EditLayers(List<Guid> layerIds)
		{
			this.EditIds(layerIds, AllocationType.Layerdefinition);
		}
		public void EditSupplyPipeTypes(List<Guid> supplyPipeTypeIds)
		{
			this.EditIds(supplyPipeTypeIds, AllocationType.Leitungstyp);
		}
		public void EditIds(IList<Guid> newIds, AllocationType type)
		{
			// Every Edit call replaces only the links of the given type; links of other types and
			// the position list are kept.
			this.allocationById.RemoveAll(a => a.AllocationType == type);
			// Guid.Empty is skipped, so passing only empty ids leaves no link of that type.
			foreach (Guid id in newIds.Where(x => x != System.Guid.Empty))
			{
				this.allocationById.Add(new PositionAllocationGuidLink(id, type));
			}
		}
		private void EditIds(IList<(Guid, AllocationType)> newIds)
		{
			this.ClearData();
			foreach((Guid, AllocationType) pair in newIds.Where(x => x.Item1 != System.Guid.Empty))
			{
				this.allocationById.Add(new PositionAllocationGuidLink(pair.Item1, pair.Item2));
			}
		}
		internal void AddAdditionalIds(IList<(Guid, AllocationType)> ids)
		{
			// Duplicates are detected by guid alone, regardless of type, so an id already linked
			// as a macro is not added again as a layer. Unlike EditIds, Guid.Empty is not filtered
			// here.
			HashSet<Guid> usedCodes = this.allocationById.Select(x => x.LinkedID).ToHashSet();

			foreach ((Guid guid, AllocationType type) in ids)
			{
				if (usedCodes.Add(guid))
				{
					this.allocationById.Add(new PositionAllocationGuidLink(guid, type));
				}
			}
		}
		private void ClearData()
		{
			this.allocationById.Clear();
			this.posDataList.Clear();
		}


		public string GetNodeIconName()
		{
			return "LVAllocation";
		}
		#endregion

	}
	/// <summary>
	/// Link object. Connect a guid of a macro or layer to a allocation.
	/// </summary>
	public class PositionAllocationGuidLink : SerializationInterface
	{
		private Guid linkedID;
		private AllocationType allocationType;
		public PositionAllocationGuidLink() { }
		public PositionAllocationGuidLink(Guid id, AllocationType allocation)
		{
			this.linkedID = id;
			this.allocationType = allocation;
		}

		public Guid LinkedID {
			get => this.linkedID;
			set => this.linkedID = value;
		}
		public AllocationType AllocationType {
			get => this.allocationType;
			set => this.allocationType = value;
		}
		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			if (cb.SerializationVersion == 1)
			{
				this.linkedID = cb.AddGUID(this.linkedID);
				this.allocationType = (AllocationType)cb.AddEnum((int)this.allocationType);
			}
		}
	}
}
