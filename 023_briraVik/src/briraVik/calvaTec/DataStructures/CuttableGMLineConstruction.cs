/*
 * Wraps one volume of a GM line's volume construction as a cuttable body that can be split by a 2D
 * area and can report tags and quantity results. Two stored indexes select the volume: one picks a
 * container from the line's internal volume construction, the other picks a volume inside that
 * container. Both are looked up again on each access, never cached. Before each cut, the volume's
 * container is turned into an extended triangulation container and given a length polyline built
 * from the line. Virtual group items show the source name and build their quantity results from
 * the line's mengen map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using zendaZa.torvaRel;
using torvaRel;
using callator;
using sytaTec;
using solsaBex;
using solvino;
using static solvino.zalroRia.MeshMedic;
using calvaTec.DataStructures;
using fennoNor.garvotor_common;
using zalroRia;
using zendaZa.ixderen.Koerper3DFunctions.BAP;

namespace briraVik.calvaTec.DataStructures
{
	public sealed partial class CuttableGMLineConstruction : CuttableReferenceBody<gmObjectLine>, IConstructionBody
	{
		public CuttableGMLineConstruction(gmObjectLine line, Guid originalLineGuid, int macroIndex, int volumeIndex, CuttableGMLineConstructionGroup parent, CuttableBody.CuttableTypes cuttableType)
			: this(line, originalLineGuid, macroIndex, volumeIndex, true, cuttableType)
		{
			// The chained constructor always passes isVirtualGroupItem as true, so Parent is set
			// only here; a null parent throws ArgumentNullException.
			this.Parent = parent ?? throw new ArgumentNullException("parent");
		}

		/// <summary>
		/// One volume of a macro of the line; the body is named after the line and keyed by the
		/// original line's guid.
		/// </summary>
		internal CuttableGMLineConstruction(gmObjectLine line, Guid originalLineGuid, int macroIndex, int volumeIndex, bool isVirtualGroupItem, CuttableBody.CuttableTypes cuttableType)
			: base(line, originalLineGuid, line.GetNodeName(), cuttableType)
		{
			this._stationIndex = macroIndex;
			this._volumeIndex = volumeIndex;
			this._isVirtualGroupItem = isVirtualGroupItem;
		}

		private readonly int _stationIndex;
		private readonly int _volumeIndex;
		private readonly bool _isVirtualGroupItem;

		public override bool IncludeComponentTypePositions => false;

		public override string ModuleDescription => "CGLC";

		/// <summary>
		/// Indexing happens on every read, so an out-of-range _volumeIndex fails here at access
		/// time, not at construction.
		/// </summary>
		public VolumeObjectContainer Segment => this.Macro.GetAllVolumes()[this._volumeIndex];

		public VolumeObjectPersistentVolumeContainer Macro => GetContainer(BodySource, this._stationIndex);

		public string ConstructionMacroName => this.Macro.Name;

		public int MacroIndex => this._stationIndex;

		public override ICuttable Parent { get; }

		private bool TagMatches(object tag)
		{
			if (!(tag is linkedVolumeObject3D linkedVolumeObject3D))
			{
				return false;
			}
			if (!(this.VolumeObject is linkedVolumeObject3D linkedVolumeObject3D2))
			{
				return false;
			}
			return linkedVolumeObject3D.DefinitionObjektID == linkedVolumeObject3D2.DefinitionObjektID;
		}

		private static VolumeObjectPersistentVolumeContainer GetContainer(gmObjectLine line, int index)
		{
			return line.InternalVolumeConstruction.GetVolumeContainer()[index];
		}

		public override bool HasVolume()
		{
			return BodySource.IsVolumeConstruction();
		}

		protected override VolumeObject3D GetVolumeObject(gmObjectLine reference)
		{
			return Segment.MyVolume;
		}

		public override IEnumerable<ConstructionTag> GetTags()
		{
			return base.GetTags().Concat(GetPositionTags());
		}

		private IEnumerable<ConstructionTag> GetPositionTags()
		{
			// Flattens the position lists of every map entry whose key equals this body's volume
			// object, so matching follows that type's Equals.
			IEnumerable<CommonDataPosition> allPositions =
				from kv in BodySource.GetPositionMap()
				where kv.Key.Equals(this.VolumeObject)
				select kv.Value into p
				from pos in p
				select pos;

			return
				from cdp in allPositions
				select cdp.GetInternalPosition() into p
				where (object)p != null
				select new ConstructionTag(ConstructionTagType.LV, p.ValueOZ, p.Kurztext)
				{
					// The suffix puts the unit in brackets with a leading space.
					Suffix = string.Format(" [{0}]", p.Einheit._GARVOTOR_Einheit)
				};
		}

		public override bool TryCut(InsideTest2D areaInfo, out IReadOnlyList<ICuttable> inside, out IReadOnlyList<ICuttable> outside)
		{
			VolumeObject3D volumeObject = this.VolumeObject;
			// The call may replace the local by ref, and the cast below assumes the resulting
			// container is TriangulationContainerExtended, otherwise it throws
			// InvalidCastException.
			callator.TC_QTO_VolumeObjects.TestOrCreateExtendedContainer(ref volumeObject);
			((TriangulationContainerExtended)volumeObject._Container).SetLengthRepresentation(BodySource.GetCommonDataNamedLine().CreateArcPolyline3D(5.0, 0.02, forceStitchMeth: false).PL);
			// Runs after the length representation is set, so the base cut sees it.
			return base.TryCut(areaInfo, out inside, out outside);
		}

		public override string GetNodeDisplayName()
		{
			// Items that are not virtual defer fully to the base naming.
			if (!_isVirtualGroupItem)
			{
				return base.GetNodeDisplayName();
			}
			return base.Naming.SourceName;
		}

		public override IReadOnlyList<RebResult> GetRebResults()
		{
			if (!_isVirtualGroupItem)
			{
				return base.GetRebResults();
			}
			Dictionary<VolumeObject3D, List<mengenObj>> mengenMap;
			try
			{
				// Any exception from the mengen map is logged with this node's display name, and
				// the method returns an empty read-only list instead of rethrowing.
				mengenMap = BodySource.GetMengenMap();
			}
			catch
			{
				GARVOTOR_errorList._Instance.addError("EZV-Fehler in Relation zum Teilobjekt " + GetNodeDisplayName() + "! Die Mengen konnten nicht ermittelt werden.");
				return new List<RebResult>().AsReadOnly();
			}
			List<RebResult> results = new List<RebResult>();
			if (!mengenMap.TryGetValue(this.VolumeObject, out var value))
			{
				// A volume object with no map entry also yields an empty list.
				return new List<RebResult>().AsReadOnly();
			}
			List<lvPosition> positions = value.SelectMany((mengenObj p) => p.LvPosListDirect).ToList();
			for (int i = 0; i < positions.Count; i++)
			{
				lvPosition l = positions[i];
				// Sums are rounded to three decimals with midpoints away from zero, for example
				// 0.0625 becomes 0.063 where banker's rounding would give 0.062.
				results.Add(BodySource.GetPositionResult(l, Math.Round(l.posSumValue, 3, MidpointRounding.AwayFromZero)));
			}
			return results.AsReadOnly();
		}
	}
}
