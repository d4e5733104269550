/*
 * Describes a survey code: a point code and a line type, plus lists of work positions, profile
 * macros, layers and (Guid, AllocationType) pairs. Callers fill the lists through the add and
 * clear methods. Other code reads them through read-only views. The allocation pairs can only be
 * added from inside the assembly, and null items and empty Guids are dropped on the way in.
 * Serialization handles only the point code.
 */
using solsaBex;
using sytaTec;
using zendeRa;
using telsaLor;
using caldero;
using System;
using System.Collections.Generic;
using System.Linq;

namespace bridaVo {
	public class surveyCode : ISurveyCode, SerializationInterface {

		private string pointCode = "";

		private lineType myType = lineType.undefined;

		/// <summary>
		/// These lists are only changed through the add and clear methods below.
		/// </summary>
		private readonly List<PositionStufe> lvPosList = new List<PositionStufe>();
		private readonly List<garvotorProfileMacro> profileMacros = new List<garvotorProfileMacro>();
		private readonly List<garvotor_interface_oberbauten3D_oberbau> layers = new List<garvotor_interface_oberbauten3D_oberbau>();

		private readonly List<(Guid, AllocationType)> allocationGuids = new List<(Guid, AllocationType)>();

		public surveyCode() { }

		/// <summary>
		/// AsReadOnly wraps the live list rather than copying it, so later adds and clears show
		/// through these views.
		/// </summary>
		public IReadOnlyList<PositionStufe> _LvPosList => lvPosList.AsReadOnly();

		public IReadOnlyList<garvotorProfileMacro> _ProfileMacros => profileMacros.AsReadOnly();

		public IReadOnlyList<garvotor_interface_oberbauten3D_oberbau> _Layers => layers.AsReadOnly(); 

		public IReadOnlyList<(Guid guid, AllocationType type)> _Allocation => allocationGuids.AsReadOnly();

		public string PointCode {
			get { return pointCode; }
			set { pointCode = value; }
		}

		public lineType MyType {
			get { return myType; }
			set { myType = value; }
		}

		/// <summary>
		/// Only pointCode is passed to the callback under version 1; the line type and the lists
		/// are not handled here.
		/// </summary>
		public virtual void DefineSerializationData(SerializationCallback cb) {
			cb.HandleVersion(1);

			if (cb.SerializationVersion == 1) {
				cb.AddString(ref pointCode);
			}
		}

		public override string ToString() {
			return "PointCode: " + pointCode + " LineType: " + myType.ToString();
		}

		/// <summary>
		/// Matches the lower-cased text against three fixed words; for example "Linie" becomes
		/// "linie" and sets lineType.line. Any other text leaves the current type unchanged, and
		/// null input throws on ToLower.
		/// </summary>
		public void SetType(string lType) {
			switch (lType.ToLower()) {
				case "fläche":
					myType = lineType.area;
					break;

				case "linie":
					myType = lineType.line;
					break;

				case "punkt":
					myType = lineType.point;
					break;
			}
		}
		public void AddLVPosition(PositionStufe position) {
			this.lvPosList.Add(position);
		}
		public void AddRangeLVPosition(IEnumerable<PositionStufe> positions) {
			this.lvPosList.AddRange(positions);
		}
		public void ClearLVPostion() {
			this.lvPosList.Clear();
		}

		public void AddMacro(garvotorProfileMacro macro) {
			this.profileMacros.Add(macro);
		}
		public void AddRangeMacros(IEnumerable<garvotorProfileMacro> macros) {
			this.profileMacros.AddRange(macros);
		}
		public void ClearMacros() {
			this.profileMacros.Clear();
		}

		public void AddLayer(garvotor_interface_oberbauten3D_oberbau layer) {
			this.layers.Add(layer);
		}
		public void AddRangeLayers(IEnumerable<garvotor_interface_oberbauten3D_oberbau> layers) {
			this.layers.AddRange(layers);
		}
		public void ClearLayers() {
			this.layers.Clear();
		}

		/// <summary>
		/// Skips null objects and those whose Guid is Guid.Empty; given one valid object, one null
		/// and one with an empty Guid, exactly one pair is added.
		/// </summary>
		internal void AddRange(IList<InterfaceReferenceGUID> objs, AllocationType type) {
			this.allocationGuids.AddRange(from o in objs where o != null && o.GetID().GetGUID() != Guid.Empty select (o.GetID().GetGUID(), type));
		}

		/// <summary>
		/// Same filtering as the overload above, but reads the Guid directly from the item.
		/// </summary>
		internal void AddRange(IList<IAllocationDataGuid> objs, AllocationType type) {
			this.allocationGuids.AddRange(from o in objs where o != null && o.GetGuid() != Guid.Empty select (o.GetGuid(), type));
		}

		public void ClearIDs() {
			allocationGuids.Clear();
		}
	}
}
