/*
 * Holds the shared state of a geometric object (dimensions, thickness, layer link, local
 * coordinate systems, volumes) and computes its hull curve with openings cut away. CalculateMe
 * makes the with-openings list current and collects the cutout objects. calculateHullcurve then
 * flattens the hull curve to Z = 0 and hands it to loopThroughAllAussparungenRecursivly, which
 * clips it opening by opening and records which openings took effect. calculateVolume runs last.
 * Thickness comes either from the stored value or from layers that getCalculatedLayers stretches
 * to _PossibleThickness. DefineSerializationData reads or writes the fields in a fixed order for
 * each format version from 1 to 6.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using lorlaZa;
using GL = lorlaZa.localDisplayList;
using valtenia.VectorGeometry;
using static galnono.CoordinateSystemTool;
using torvaRel;
using solsaBex;
using utils = A.cd10fb48a1c5f7c531fc7542c542d8740;
using solvino;
using caldero;
using GeometrieManager;
using selneVo;
using galnono;
using DevExpress.XtraTreeList.Nodes;

namespace evneVio
{
	/// <summary>
	/// Many virtual members here return null, false, an empty value or zero, and derived types can
	/// override them. calculateHullcurve and GetExtents need GetHullcurve or GetHullcurve2D to
	/// return a line, which these defaults do not do.
	/// </summary>
	public class HB_GeoBase : garvotor_interface_drawable, SerializationInterface, HB_interface_deleteObject, HB_interface_coordSystemObject, IGeoExtentable
	{
		/// <summary>
		/// Public copy of the format version last handled. DefineSerializationData overwrites it
		/// with the callback's version after each read or write, and the read branch compares it
		/// with 6.
		/// </summary>
		public int SerializationVersion = 1;
		/// <summary>
		/// Owner consulted by ToString, PerformDeleteObject and RemoveSturz. No member of this
		/// class assigns it, so it stays null unless a derived type sets it.
		/// </summary>
		protected HB_ObjectBase objectBase;
		/// <summary>
		/// Identity of this instance: a fresh Guid per construction, replaced on read by the
		/// serialized value, and paired with the source's ID in CreateBaseCopy's copy link.
		/// </summary>
		private Guid myID;
		private double length;
		private double width;
		private double length2;
		private double thickness;
		/// <summary>
		/// Target total thickness used by getCalculatedLayers. It is recomputed by
		/// getDefaultThickness whenever _LayerModelLink is set, and is otherwise changed only by
		/// deserialization or copying.
		/// </summary>
		private double possibleThickness;
		private double startOffsetX;
		/// <summary>
		/// Zero means unset. Both _EndOffsetXInclusiveWidth and GetActualTempWidth replace a zero
		/// with the current width on first read and keep that value, so a later change of width
		/// does not reach it.
		/// </summary>
		private double endOffsetXInclusiveWidth;
		private bool showTempLabel;
		private int verlinkungen;
		/// <summary>
		/// While this is not null, _Thickness is derived from the linked layers instead of the
		/// stored thickness.
		/// </summary>
		private HB_GuidLayerDef layerModelLink;
		/// <summary>
		/// Local frame of this object, created empty and redefined in place by CreateCoordSystem.
		/// TransformToActualHullcurve, TransformFromActualHullcurve and GetTextBlockPosition
		/// convert through it.
		/// </summary>
		private CoordinateSystem3D coordSys = new CoordinateSystem3D();//our own coordinate system.
		/// <summary>
		/// Stays null until CreateCoordSystem3D is called with a non-null origin; each such call
		/// replaces the instance.
		/// </summary>
		private CoordinateSystem3D coordSys3D;//own coordinate system 3d for 3d display of geoobjects
		/// <summary>
		/// Summed by GetVolume and concatenated by GetView2DPolylines in list order.
		/// </summary>
		private List<HB_VolumeObject> volumeList = new List<HB_VolumeObject>();
		private HB_VolumeObject commonVolume;
		/// <summary>
		/// Single fallback layer: getCalculatedLayers uses it only when no oberbau is linked.
		/// </summary>
		protected garvotor_interface_oberbauten3D_externalSchicht internalPositionLayer;
		protected PropertyDataManager propertyManager = new PropertyDataManager();
		/// <summary>
		/// Point-in-hull tester built from the 2D hull curve on the first GetPosflagPoint call.
		/// Later calls reuse it as long as it is not reset to null.
		/// </summary>
		protected GeoToolInside localinside;
		/// <summary>
		/// Closed curve built from the 2D hull curve for the nearest-vertex search. Like
		/// localinside, it is built once on demand in GetPosflagPoint.
		/// </summary>
		protected GeoConnectedCurve localcurve;
		/// <summary>
		/// Selects which of the two hull curve lists GetCurrentHullcurveList and
		/// SetCurrentHullcurveList address. True picks hullcurveListWithAussparungen, and
		/// CalculateMe sets it to true before each calculation.
		/// </summary>
		protected bool doCalculateHullcurveByOuterAussparungen = true;
		protected List<CommonDataNamedLine> hullcurveListWithAussparungen = new List<CommonDataNamedLine>();
		protected List<CommonDataNamedLine> hullcurveListWithoutAussparungen = new List<CommonDataNamedLine>();
		/// <summary>
		/// Before clipping, calculateHullcurve puts _IsZulage openings in the used list and all
		/// other cutout objects in the unused list. Only unused ones are tried for clipping.
		/// Afterwards both lists hold what loopThroughAllAussparungenRecursivly wrote back.
		/// </summary>
		protected List<Guid> usedAussparungsID = new List<Guid>();
		protected List<Guid> unusedAussparungsID = new List<Guid>();

		// Methods
		public HB_GeoBase()
		{
			// Every new object gets a unique ID, which CreateBaseCopy pairs with the source ID in
			// its copy link.
			this.myID = Guid.NewGuid();
		}


		public Guid _MyID
		{
			get { return this.myID; }
			set { this.myID = value; }
		}

		public double _Length
		{
			get { return this.length; }
			set { this.length = value; }
		}

		public double _Width
		{
			get { return this.width; }
			set { this.width = value; }
		}

		public double _Length2
		{
			get { return this.length2; }
			set { this.length2 = value; }
		}

		public double _Thickness
		{
			get
			{
				// With a layer link, the result is the sum of the recalculated layer thicknesses.
				// For example, layers 0.10 fixed and 0.20 variable with _PossibleThickness 0.40
				// give 0.10 + 0.30 = 0.40. Without a link it is the stored value.
				double sumThickness = 0.0;
				if (this.layerModelLink != null)
				{
					foreach (garvotor_interface_oberbauten3D_schicht schicht in this.getCalculatedLayers())
					{
						sumThickness += schicht.IF_GetDicke();
					}
				}
				else
				{
					sumThickness = this.thickness;
				}
				return sumThickness;
			}
			// The setter writes only the stored value. While a layer link exists, the set value is
			// not returned by the getter; it affects _PossibleThickness only the next time
			// _LayerModelLink is assigned.
			set { this.thickness = value; }
		}

		public double _PossibleThickness
		{
			get { return this.possibleThickness; }
		}

		public double _StartOffsetX
		{
			get { return this.startOffsetX; }
			set { this.startOffsetX = value; }
		}

		public double _EndOffsetXInclusiveWidth
		{
			get
			{
				// A zero is treated as unset and replaced by the width, which is then stored; for
				// example, width 2.5 gives 2.5 on this and every later read.
				if (this.endOffsetXInclusiveWidth == 0.0)
				{
					this.endOffsetXInclusiveWidth = this.width;
				}
				// Only the returned value is rounded to three decimals and the field keeps full
				// precision; for example, 1.23456 stays stored but 1.235 is returned.
				return Math.Round(this.endOffsetXInclusiveWidth, 3);
			}
			set { this.endOffsetXInclusiveWidth = value; }
		}

		public bool _ShowTempLabel
		{
			get { return this.showTempLabel; }
			set { this.showTempLabel = value; }
		}

		public int _Verlinkungen
		{
			get { return this.verlinkungen; }
			set { this.verlinkungen = value; }
		}

		public HB_GuidLayerDef _LayerModelLink
		{
			get { return this.layerModelLink; }
			set
			{
				// The link is assigned first because getDefaultThickness reads it through
				// getOberbau. A stored non-zero thickness still takes precedence over the oberbau
				// thickness.
				this.layerModelLink = value;
				this.possibleThickness = this.getDefaultThickness();
			}
		}

		public CoordinateSystem3D _CoordSys
		{
			get { return this.coordSys; }
			// The setter stores the given instance itself, so later CreateCoordSystem calls
			// redefine that shared object.
			set { this.coordSys = value; }
		}

		public CoordinateSystem3D _CoordSys3D
		{
			get { return this.coordSys3D; }
			set { this.coordSys3D = value; }
		}

		public List<HB_VolumeObject> _VolumeList
		{
			get { return this.volumeList; }
			// The list is handed out by reference, so callers adding to it change this object's
			// volumes and GetVolume's result.
			set { this.volumeList = value; }
		}

		public HB_VolumeObject _CommonVolume
		{
			get { return this.commonVolume; }
			set { this.commonVolume = value; }
		}

		public garvotor_interface_oberbauten3D_externalSchicht _InternalPositionLayer
		{
			get { return this.internalPositionLayer; }
			set { this.internalPositionLayer = value; }
		}


		/// <summary>
		/// OTE: in case you need to access property manager please use this method, so it will be perfored ASAP
		/// </summary>
		public virtual bool PerformPropertyDefinition()
		{
			return false;
		}


		/// <summary>
		/// OTE: please call PerformPropertyDefinition() first
		/// </summary>
		public virtual PropertyList GetPropertyList()
		{
			return null;
		}


		/// <summary>
		/// OTE: please call PerformPropertyDefinition() first
		/// </summary>
		public virtual void SetPropertyList(PropertyList propertylist)
		{
		}


		public virtual double CalculateArea()
		{
			// Plain rectangle area from the stored dimensions, e.g. length 4 and width 2.5 give
			// 10. length2 and the offsets are not used.
			return (this.length * this.width);
		}


		public virtual void CreateCoordSystem(GeoPoint3D origin, GeoPoint3D direction)
		{
			PlaneDefinition planeDef;
			// A null origin leaves the frame untouched. Otherwise the existing instance is
			// redefined in place, so every holder of it sees the new frame.
			if (origin != null)
			{
				planeDef = new PlaneDefinition();
				planeDef.CreateByOriginAndRotation(origin, direction);
				this.coordSys.Define3D(planeDef);
			}
		}

		public virtual void CreateCoordSystem3D(GeoPoint3D origin, GeoPoint3D direction)
		{
			PlaneDefinition planeDef;

			// Unlike CreateCoordSystem, this replaces the 3D instance with a new one, so earlier
			// references keep the old frame.
			if (origin != null)
			{
				this.coordSys3D = new CoordinateSystem3D();
				planeDef = new PlaneDefinition();
				planeDef.CreateByOriginAndRotation(origin, direction);
				this.coordSys3D.Define3D(planeDef);
			}
		}


		public virtual bool CalculateMe()
		{
			// Setting the flag first makes calculateHullcurve read and write the with-openings
			// list. The same cutout list is then passed to calculateVolume, so both steps see the
			// same openings.
			this.doCalculateHullcurveByOuterAussparungen = true;
			List<HB_ObjectBase> ausschnittObjectList = this.GetAusschnittObjectList();
			this.calculateHullcurve(ausschnittObjectList);
			return this.calculateVolume(ausschnittObjectList);
		}

		protected virtual CommonDataNamedLine createDefaultHullcurve()
		{
			return null;
		}

		protected virtual void setBasicSlopeEdges()
		{
		}

		protected virtual void calculateHullcurve()
		{
			// With an empty cutout list, the current list ends up holding only the flattened hull
			// curve and both ID lists stay empty.
			this.calculateHullcurve(new List<HB_ObjectBase>());
		}

		protected virtual void calculateHullcurve(List<HB_ObjectBase> ausschnittObjectList)
		{
			CommonDataLineVertex item;
			// The current list instance is cleared and refilled in place, so any holder of a
			// reference to it sees the new content.
			List<CommonDataNamedLine> hullcurveListWithAussparungen = this.GetCurrentHullcurveList();
			// GetHullcurve must return a line here. Its vertices are copied, so the source curve
			// keeps its Z values.
			CommonDataNamedLine actualHullcurve = this.GetHullcurve();
			hullcurveListWithAussparungen.Clear();
			this.usedAussparungsID = new List<Guid>();
			this.unusedAussparungsID = new List<Guid>();
			CommonDataNamedLine line3 = new CommonDataNamedLine();
			for (int i = 0; i < actualHullcurve.VertexList.Count; i++)
			{
				item = actualHullcurve.VertexList[i].CreateCopy();
				// All copies are flattened to Z = 0, so the clipping below works in the plane.
				item.Z = 0.0;
				line3.VertexList.Add(item);
			}
			hullcurveListWithAussparungen.Add(line3);
			// Without cutout objects, the flattened curve stays the only entry and no clipping
			// runs.
			if (ausschnittObjectList.Count > 0)
			{
				foreach (HB_ObjectBase base2 in ausschnittObjectList)
				{
					if (base2 is HB_Aussparung)
					{
						HB_Aussparung aussparung = (HB_Aussparung)base2;
						// _IsZulage openings are marked used up front, so the recursive clipping
						// never tries them.
						if (aussparung._IsZulage)
						{
							this.usedAussparungsID.Add(base2._MyID);
							continue;
						}
					}
					// Every other cutout object, including one that is not an HB_Aussparung,
					// starts as unused and is eligible for clipping.
					this.unusedAussparungsID.Add(base2._MyID);
				}
				// The clipped list replaces the current one, and ref lets the recursion overwrite
				// both ID fields with its final lists.
				this.SetCurrentHullcurveList(this.loopThroughAllAussparungenRecursivly(hullcurveListWithAussparungen, ausschnittObjectList, ref this.usedAussparungsID, ref this.unusedAussparungsID));
			}
		}


		protected virtual bool calculateVolume()
		{
			// Overload without cutouts; both overloads return false here.
			return this.calculateVolume(new List<HB_ObjectBase>());
		}


		protected virtual bool calculateVolume(List<HB_ObjectBase> ausschnittObjectList)
		{
			return false;
		}


		/// <summary>
		/// Draws nothing here and reports false.
		/// </summary>
		public virtual bool drawMe(lorlaZa.localDisplayList GL, bool isTemp)
		{
			return false;
		}


		public virtual bool DrawTempLabel(lorlaZa.localDisplayList GL)
		{
			return false;
		}


		public virtual HB_GeoBase CreateCopy()
		{
			return this.CreateCopy(false);
		}


		public virtual HB_GeoBase CreateCopy(bool addData)
		{
			// addData is ignored here. Only the fields handled by CreateBaseCopy are copied, and
			// the copy keeps its own new ID.
			return this.CreateBaseCopy(new HB_GeoBase());
		}


		public virtual List<HB_ObjectBase> GetAusschnittObjectList()
		{
			// Wraps GetAussparungList as HB_ObjectBase. That list is empty here, so CalculateMe
			// clips nothing unless it is overridden.
			List<HB_ObjectBase> list = new List<HB_ObjectBase>();
			list.AddRange(this.GetAussparungList());
			return list;
		}


		public virtual CommonDataNamedLine GetHullcurve2D()
		{
			return this.getActualHullcurve();
		}


		public virtual List<CommonDataNamedLine> GetCleanHullcurveList()
		{
			// Always a one-element list, whose element is null unless getActualHullcurve is
			// overridden.
			return new List<CommonDataNamedLine> { this.getActualHullcurve() };
		}


		public virtual CommonDataNamedLine getActualHullcurve()
		{
			return null;
		}


		public virtual CommonDataNamedLine GetHullcurve()
		{
			return null;
		}


		public virtual List<GeoObjectPolyline> GetView2DPolylines()
		{
			List<GeoObjectPolyline> list = new List<GeoObjectPolyline>();
			foreach (HB_VolumeObject volumeObject in this.volumeList)
			{
				list.AddRange(volumeObject.GetView2DPolylines());
			}
			return list;
		}


		public virtual bool GetPosflagPoint(GeoPoint basepoint, GeoPoint posflagpoint)
		{
			// Prefers the centre of the hull's extents when that centre lies inside the hull, as
			// for a rectangle. For a shape such as an L, whose centre falls outside, it uses the
			// hull vertex closest to basepoint. The result is written into posflagpoint.
			bool flag = false;
			CommonDataNamedLine hullcurve2D = this.GetHullcurve2D();
			// The inside tester and the curve are built from the hull on first use and reused on
			// later calls.
			if (this.localinside == null)
			{
				this.localinside = new GeoToolInside();
				this.localinside.AddLine(hullcurve2D.CreateGeoConnectedCurve().CreatePolyline());
			}
			GeoExtents extents = this.GetExtents();
			if (this.localinside.CheckPointInside(extents.CenterPoint))
			{
				posflagpoint.set(extents.CenterPoint);
				flag = true;
				return flag;
			}
			if (this.localcurve == null)
			{
				this.localcurve = hullcurve2D.CreateGeoConnectedCurve();
				this.localcurve.Close();
			}
			// The closest-vertex search writes into posflagpoint through ref. false is returned
			// when it finds nothing.
			if (this.localcurve.GetClosestVertexUniversal(basepoint, ref posflagpoint))
			{
				flag = true;
			}
			return flag;
		}


		public virtual GeoExtents GetExtents()
		{
			// Needs GetHullcurve2D, and so by default getActualHullcurve, to return a line.
			return this.GetHullcurve2D().GetExtents();
		}


		public virtual void setActualHullcurve(CommonDataNamedLine actualHullcurve)
		{
		}


		public virtual List<HB_Aussparung> GetAussparungList()
		{
			return new List<HB_Aussparung>();
		}


		public virtual HB_ObjectBase GetObjectBase()
		{
			return this.objectBase;
		}


		public virtual string GetNameConvention()
		{
			return "";
		}


		public virtual string GetCPIType()
		{
			return string.Empty;
		}

		public virtual string GetDRAROTIXType()
		{
			return string.Empty;
		}


		public virtual double GetHeight()
		{
			// Height is taken from length, not from length2.
			return this.length;
		}


		public virtual double GetWidth()
		{
			return this.width;
		}


		public virtual Triangle GetPlaneTriangle()
		{
			return null;
		}


		public virtual double GetPlaneCutHeight()
		{
			return 0.01;
		}


		public virtual GeoPoint GetTextBlockPosition()
		{
			// The text block position is a freshly constructed GeoPoint transformed out of
			// coordSys. Any exception from the transform is ignored, and the point is then
			// returned as constructed.
			GeoPoint geoPoint = new GeoPoint();
			try
			{
				coordSys.TransformOut(geoPoint);
			}
			catch
			{
			}
			return geoPoint;
		}


		public virtual HB_Aussparung GetSturz()
		{
			return null;
		}

		public virtual HB_Aussparung GetSturz(HB_GeoBase parentGeoObject)
		{
			return null;
		}


		public virtual void RemoveSturz(HB_Aussparung sturz = null)
		{
			// Only an object whose owner is an HB_Aussparung has a parent to remove a Sturz from.
			// For any other owner, or none, nothing happens.
			HB_ObjectBase baseObject = this.GetObjectBase();
			if (baseObject is HB_Aussparung)
			{
				HB_Aussparung aussparung = (HB_Aussparung)baseObject;
				HB_GeoBase parentGeoObject = aussparung.GetParentGeoObject();
				this.RemoveSturz(parentGeoObject, sturz);
			}
		}

		public virtual void RemoveSturz(HB_GeoBase parentGeoObject, HB_Aussparung sturz = null)
		{

			if (sturz == null)
			{
				// Without an explicit Sturz, the parent is asked for one. GetSturz returns null by
				// default, and then nothing is removed.
				sturz = GetSturz(parentGeoObject);
			}
			if (sturz != null)
			{				
				// Deletion through Fachkonzept comes first, then the object is taken out of the
				// parent's list. That removal reaches the parent's data only if its
				// GetAussparungList returns the stored list rather than a new one.
				Fachkonzept._Instance.deleteAussparungsObjects(sturz);
				bool flag = parentGeoObject.GetAussparungList().Remove(sturz);
			}
		}

		public override string ToString()
		{
			// Prefers the owner's full name for this object and falls back to the name convention,
			// which is empty by default.
			HB_ObjectBase curBase = this.GetObjectBase();
			if (curBase != null)
			{
				return curBase.GetFullName(this);
			}
			return this.GetNameConvention();
		}


		public virtual bool drawObject(lorlaZa.localDisplayList GL)
		{
			// Drawing through this entry point always uses temporary mode.
			return this.drawMe(GL, true);
		}


		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			Guid g = new Guid();
			// HandleVersion runs before the branch, and the version it leaves in
			// cb.SerializationVersion selects the field layout. A version outside 1 to 6 handles
			// no fields.
			cb.HandleVersion(6);
			int oldsv = cb.SerializationVersion;
			// Version 6 stores the layer link object itself. Versions 1 to 5 store only a Guid in
			// that slot, which is read into g.
			if (cb.SerializationVersion == 6)
			{
				// The order of calls is the stored layout, and reading and writing must visit the
				// same fields in the same sequence. Inserting or reordering a call inside an
				// existing branch would misread data saved in that version.
				myID = cb.AddGUID(myID);
				cb.AddDouble(ref length);
				cb.AddDouble(ref width);
				cb.AddDouble(ref length2);
				cb.AddDouble(ref thickness);
				cb.AddDouble(ref possibleThickness);
				cb.AddInt(ref verlinkungen);
				layerModelLink = cb.AddObjectNullable(layerModelLink);
				propertyManager = cb.AddObjectNullable(propertyManager);
				cb.AddDouble(ref startOffsetX);
				cb.AddDouble(ref endOffsetXInclusiveWidth);
				internalPositionLayer = (garvotor_interface_oberbauten3D_externalSchicht)cb.AddObjectNullable((SerializationInterface)internalPositionLayer);
			}
			else if (cb.SerializationVersion == 5)
			{
				myID = cb.AddGUID(myID);
				cb.AddDouble(ref length);
				cb.AddDouble(ref width);
				cb.AddDouble(ref length2);
				cb.AddDouble(ref thickness);
				cb.AddDouble(ref possibleThickness);
				cb.AddInt(ref verlinkungen);
				g = cb.AddGUID(g);
				propertyManager = cb.AddObjectNullable(propertyManager);
				cb.AddDouble(ref startOffsetX);
				cb.AddDouble(ref endOffsetXInclusiveWidth);
				internalPositionLayer = (garvotor_interface_oberbauten3D_externalSchicht)cb.AddObjectNullable((SerializationInterface)internalPositionLayer);
			}
			else if (cb.SerializationVersion == 4)
			{
				myID = cb.AddGUID(myID);
				cb.AddDouble(ref length);
				cb.AddDouble(ref width);
				cb.AddDouble(ref length2);
				cb.AddDouble(ref thickness);
				cb.AddDouble(ref possibleThickness);
				cb.AddInt(ref verlinkungen);
				g = cb.AddGUID(g);
				propertyManager = cb.AddObjectNullable(propertyManager);
				cb.AddDouble(ref startOffsetX);
				cb.AddDouble(ref endOffsetXInclusiveWidth);
			}
			else if (cb.SerializationVersion == 3)
			{
				myID = cb.AddGUID(myID);
				cb.AddDouble(ref length);
				cb.AddDouble(ref width);
				cb.AddDouble(ref length2);
				cb.AddDouble(ref thickness);
				cb.AddDouble(ref possibleThickness);
				cb.AddInt(ref verlinkungen);
				g = cb.AddGUID(g);
				propertyManager = cb.AddObjectNullable(propertyManager);
			}
			else if (cb.SerializationVersion == 2)
			{
				myID = cb.AddGUID(myID);
				cb.AddDouble(ref length);
				cb.AddDouble(ref width);
				cb.AddDouble(ref thickness);
				cb.AddDouble(ref possibleThickness);
				cb.AddInt(ref verlinkungen);
				g = cb.AddGUID(g);
				propertyManager = cb.AddObjectNullable(propertyManager);
			}
			else if (cb.SerializationVersion == 1)
			{
				myID = cb.AddGUID(myID);
				cb.AddDouble(ref length);
				cb.AddDouble(ref width);
				cb.AddDouble(ref thickness);
				cb.AddDouble(ref possibleThickness);
				cb.AddInt(ref verlinkungen);
				// When writing an old version, g is still Guid.Empty, so an empty Guid goes into
				// the link slot.
				g = cb.AddGUID(g);
			}
			// The field is set from oldsv, the version chosen after HandleVersion, so it reports
			// the version just handled.
			SerializationVersion = oldsv;
			if (cb.IsReadMode())
			{
				// On read, a non-empty Guid from an older format becomes a new HB_GuidLayerDef,
				// and an empty Guid leaves layerModelLink as it was. The field is set directly, so
				// possibleThickness keeps the stored value instead of being recomputed.
				if (SerializationVersion < 6)
				{
					if (g != Guid.Empty) layerModelLink = new HB_GuidLayerDef(g);
				}
			}
		}

		/// <summary>
		/// this public function is a preparation for future implementation of Undo/Redo actions
		/// </summary>
		public virtual void PerformDeleteObject(bool doSecurityQuery = true)
		{
			// Deletion is delegated to the owner together with this object; nothing happens
			// without an owner.
			this.GetObjectBase()?.PerformDeleteObject(this, doSecurityQuery);
		}

		public virtual string GetDeleteMessage(HB_Geschoss parentGeschoss, HB_ObjectBase baseObject)
		{
			// Both parameters are ignored here, and every object returns the same text.
			return utils.c46c92f20195decacad3f1b9a4ae0ad12(29075) ;
		}


		protected HB_GeoBase CreateBaseCopy(HB_GeoBase newObject)
		{
			HB_GeoBase newGeoObject = newObject;
			// The link from this ID to the new object's ID is registered in Fachkonzept's
			// temporary copy link list before any field is copied.
			HB_CopyLink link = new HB_CopyLink(this.myID, newGeoObject.myID);
			Fachkonzept._Instance._HBData._TempCopyLinkList.Add(link);
			// Only dimensions, thickness values, verlinkungen and the layer link are copied.
			// Offsets, coordinate systems, volumes, property manager, internalPositionLayer and
			// the label flag keep the new object's own values.
			newGeoObject.length = this.length;
			newGeoObject.width = this.width;
			newGeoObject.length2 = this.length2;
			newGeoObject.thickness = this.thickness;
			newGeoObject.possibleThickness = this.possibleThickness;
			newGeoObject.verlinkungen = this.verlinkungen;
			if (this.layerModelLink != null)
			{
				newGeoObject.layerModelLink = (HB_GuidLayerDef)this.layerModelLink.CreateCopy();
			}
			return newGeoObject;
		}

		protected List<HB_Aussparung> CopyAussparungen(bool addData, List<HB_Aussparung> originalAussparungList)
		{
			// Openings whose geo object is an HB_GeoSturz are copied in a first pass and all
			// others in a second pass, but the result keeps the input order. For example, [A, S1,
			// B, S2] creates S1', S2', A', B' and returns [A', S1', B', S2'].
			List<HB_Aussparung> list = new List<HB_Aussparung>();
			List<HB_Aussparung> sturzCopies = new List<HB_Aussparung>();
			foreach (HB_Aussparung aussparung in originalAussparungList)
			{
				if (aussparung.GetGeoObject() is HB_GeoSturz)
				{
					HB_Aussparung item = aussparung.CreateCopy(addData);
					sturzCopies.Add(item);
				}
			}
			// sturzIndex takes the Sturz copies in the order they were made, which is their order
			// in the input.
			int sturzIndex = 0;
			foreach (HB_Aussparung aussparung2 in originalAussparungList)
			{
				if (!(aussparung2.GetGeoObject() is HB_GeoSturz))
				{
					HB_Aussparung item = aussparung2.CreateCopy(addData);
					list.Add(item);
					continue;
				}
				list.Add(sturzCopies[sturzIndex]);
				sturzIndex++;
			}
			return list;
		}


		public CommonDataNamedLine TransformToActualHullcurve(CommonDataNamedLine hullcurve)
		{
			// Copies the line and maps each vertex out of coordSys. On any exception nothing is
			// thrown: the partly mapped copy is returned, or null if copying failed.
			CommonDataNamedLine namedLine = null;
			try
			{
				namedLine = GeoToolHB.CreateNamedLineCopy(hullcurve, false);
				foreach (CommonDataLineVertex vertex in namedLine.VertexList)
				{
					this._CoordSys.TransformOut(vertex);
				}
			}
			catch
			{
			}
			return namedLine;
		}

		protected CommonDataNamedLine TransformFromActualHullcurve(CommonDataNamedLine actualHullcurve)
		{
			// Inverse of TransformToActualHullcurve: vertices are mapped into coordSys, with the
			// same exception handling.
			CommonDataNamedLine namedLine = null;
			try
			{
				namedLine = GeoToolHB.CreateNamedLineCopy(actualHullcurve, false);
				foreach (CommonDataLineVertex vertex in namedLine.VertexList)
				{
					this._CoordSys.TransformIn(vertex);
				}
			}
			catch
			{
			}
			return namedLine;
		}

		protected CoordinateSystem3D CreateCoordSysInHullcurveDirection()
		{
			// The frame starts at the hull's first vertex and points toward its second. null is
			// returned when there is no hull or it has fewer than two vertices.
			CoordinateSystem3D global3D = null;
			CommonDataNamedLine hullcurve = this.GetHullcurve();
			if (hullcurve != null)
			{
				if (hullcurve.VertexList.Count > 1)
				{
					PlaneDefinition def2 = new PlaneDefinition();
					bool flag = def2.CreateByOriginAndRotation(hullcurve.VertexList[0], hullcurve.VertexList[1]);
					global3D = new CoordinateSystem3D();
					global3D.Define3D(def2);
				}
			}
			return global3D;
		}

		public List<CommonDataNamedLine> GetCurrentHullcurveList()
		{
			if (this.doCalculateHullcurveByOuterAussparungen)
			{
				return this.hullcurveListWithAussparungen;
			}
			return this.hullcurveListWithoutAussparungen;
		}

		public void SetCurrentHullcurveList(List<CommonDataNamedLine> hullcurveList)
		{
			if (this.doCalculateHullcurveByOuterAussparungen)
			{
				this.hullcurveListWithAussparungen = hullcurveList;
			}
			else
			{
				this.hullcurveListWithoutAussparungen = hullcurveList;
			}
		}

		/// <summary>
		/// Same lazy default as _EndOffsetXInclusiveWidth, but the value is returned unrounded.
		/// </summary>
		public double GetActualTempWidth()
		{
			if (this.endOffsetXInclusiveWidth == 0.0)
			{
				this.endOffsetXInclusiveWidth = this.width;
			}
			return this.endOffsetXInclusiveWidth;
		}

		public double getDefaultThickness()
		{
			// A non-zero stored thickness takes precedence, and only a zero falls back to the
			// linked oberbau's total. For example, stored 0 with oberbau 0.30 gives 0.30, while
			// stored 0.25 gives 0.25. With neither, the result is 0.
			double _Thickness = 0.0;
			bool calculated = false;
			if (this.thickness == 0.0)
			{
				if (this.layerModelLink != null)
				{
					garvotor_interface_oberbauten3D_oberbau ob = this.getOberbau();
					if (ob != null)
					{
						_Thickness = ob.IF_GetDicke();
						calculated = true;
					}
				}
			}
			if (!calculated)
			{
				_Thickness = this.thickness;
			}
			return _Thickness;
		}

		public List<garvotor_interface_oberbauten3D_schicht> getCalculatedLayers()
		{
			// Stretches or shrinks the layers so their sum matches possibleThickness. The
			// difference is spread evenly over variable layers with positive thickness; fixed
			// layers and zero-thickness variable layers keep their thickness.
			List<garvotor_interface_oberbauten3D_schicht> calculatedLayerList = new List<garvotor_interface_oberbauten3D_schicht>();
			int anzahlVariabel = 0;
			double standarddicke = 0;
			List<garvotor_interface_oberbauten3D_schicht> layerList = new List<garvotor_interface_oberbauten3D_schicht>();
			// The oberbau's layers take precedence, otherwise internalPositionLayer serves as the
			// only layer. With neither, an empty list is returned.
			garvotor_interface_oberbauten3D_oberbau oberbau = this.getOberbau();
			if (oberbau != null)
			{
				layerList = oberbau.IF_GetSchichten();
			}
			else if (this.internalPositionLayer != null)
			{
				layerList.Add((garvotor_interface_oberbauten3D_schicht)this.internalPositionLayer);
			}
			if (layerList.Count > 0)
			{
				foreach (garvotor_interface_oberbauten3D_schicht schicht in layerList)
				{
					standarddicke += schicht.IF_GetDicke();
					if (schicht.IF_GetIsDickeVariable())
					{
						if (schicht.IF_GetDicke() > 0)
						{
							anzahlVariabel++;
						}
					}
				}
				// offset is the change needed. For example, possibleThickness 0.15 with layers
				// 0.10 fixed and 0.05 and 0.20 variable gives 0.15 - 0.35 = -0.20, or -0.10 per
				// variable layer. With no eligible variable layer the offset is dropped and the
				// layers keep their sum.
				double offset = this.possibleThickness - standarddicke;

				double rest = 0;
				double dickeJeSchicht = (anzahlVariabel == 0) ? 0 : (offset / anzahlVariabel);
				foreach (garvotor_interface_oberbauten3D_schicht schicht in layerList)
				{
					// Each layer is copied first, so the linked definitions keep their own
					// thickness.
					garvotor_interface_oberbauten3D_schicht calculatedSchicht = schicht.IF_CreateCopy();
					double schichtDicke = schicht.IF_GetDicke();
					if (schicht.IF_GetIsDickeVariable())
					{
						if (schicht.IF_GetDicke() > 0)
						{
							schichtDicke += dickeJeSchicht;
							// A layer that would go negative is set to 0 and its shortfall kept in
							// rest. In the example, 0.05 - 0.10 = -0.05 becomes 0 with rest -0.05,
							// and 0.20 becomes 0.10.
							if (schichtDicke < 0)
							{
								rest += schichtDicke - 0;
								schichtDicke = 0;
							}
						}
					}
					calculatedSchicht.IF_SetDicke(schichtDicke);
					calculatedLayerList.Add(calculatedSchicht);
				}

				// The shortfall is spread again over layers still above zero; in the example the
				// 0.10 layer becomes 0.05, giving 0.10 + 0 + 0.05 = 0.15. Each pass that leaves a
				// remainder zeroes at least one more layer, and a pass with no eligible layer
				// resets rest to 0, so the loop ends.
				while (rest != 0)
				{
					calculatedLayerList = this.loopAndGetCalculatedLayers(calculatedLayerList, ref rest);
				}
			}

			return calculatedLayerList;
		}

		private List<garvotor_interface_oberbauten3D_schicht> loopAndGetCalculatedLayers(List<garvotor_interface_oberbauten3D_schicht> layerList, ref double rest)
		{
			// Layers are changed in place rather than copied, since getCalculatedLayers already
			// works on copies. rest is reset before the new shortfall is collected.
			List<garvotor_interface_oberbauten3D_schicht> calculatedLayerList = new List<garvotor_interface_oberbauten3D_schicht>();
			int anzahlVariabel = 0;
			foreach (garvotor_interface_oberbauten3D_schicht schicht in layerList)
			{
				if (schicht.IF_GetIsDickeVariable())
				{
					if (schicht.IF_GetDicke() > 0)
					{
						anzahlVariabel++;
					}
				}
			}
			double dickeJeSchicht = (anzahlVariabel == 0) ? 0 : (rest / anzahlVariabel);
			rest = 0;
			foreach (garvotor_interface_oberbauten3D_schicht schicht in layerList)
			{
				garvotor_interface_oberbauten3D_schicht calculatedSchicht = schicht;
				double schichtDicke = schicht.IF_GetDicke();
				if (schicht.IF_GetIsDickeVariable())
				{
					if (schicht.IF_GetDicke() > 0)
					{
						schichtDicke += dickeJeSchicht;
						if (schichtDicke < 0)
						{
							rest += schichtDicke - 0;
							schichtDicke = 0;
						}
					}
				}
				calculatedSchicht.IF_SetDicke(schichtDicke);
				calculatedLayerList.Add(calculatedSchicht);
			}
			return calculatedLayerList;
		}

		public garvotor_interface_oberbauten3D_oberbau getOberbau()
		{
			// null when no link exists or the link yields no oberbau.
			garvotor_interface_oberbauten3D_oberbau oberbau = this.layerModelLink?.GetLayerDef();
			if (oberbau != null)
			{
				return oberbau;
			}
			return null;
		}

		protected List<CommonDataNamedLine> loopThroughAllAussparungenRecursivly(List<CommonDataNamedLine> hullcurveListWithAussparungen, List<HB_ObjectBase> ausschnittObjectList, ref List<Guid> usedAussparungsID, ref List<Guid> unusedAussparungsID)
		{

			// Each pass tries every still-unused opening once against the current hull list, in
			// ausschnittObjectList order. Each clip works on the output of the previous one.
			List<CommonDataNamedLine> localHullcurveListWithAussparungen = new List<CommonDataNamedLine>();
			List<Guid> newUsedAussparungsID = new List<Guid>();
			List<Guid> newUnusedAussparungsID = new List<Guid>();
			localHullcurveListWithAussparungen.AddRange(hullcurveListWithAussparungen);
			for (int i = 0; i < ausschnittObjectList.Count; i++)
			{
				bool isUsed = false;
			
				HB_ObjectBase aussparung = ausschnittObjectList[i];
				bool isInUnusedList = false;
				// A match in the unused list is what makes an opening eligible for clipping in this
				// pass.
				foreach (Guid itemID in unusedAussparungsID)
				{
					if (aussparung._MyID == itemID)
					{
						isInUnusedList = true;
						break;
					}
				}
				if (isInUnusedList)
				{
					// The opening's line is obtained in this object's frame.
					// GetClippingHullcurvesOutside returns the new hull list and reports whether
					// the opening took effect.
					CommonDataNamedLine aussparungsLine = aussparung.GetTransformedAussparungsLine(this);
					List<HB_FloorEdgeLine> foundEdgeLines = new List<HB_FloorEdgeLine>();
					localHullcurveListWithAussparungen = GeoToolHB.GetClippingHullcurvesOutside(localHullcurveListWithAussparungen, aussparungsLine, out foundEdgeLines, out isUsed);
					if (isUsed)
					{
						newUsedAussparungsID.Add(aussparung._MyID);
					}
					else
					{
						newUnusedAussparungsID.Add(aussparung._MyID);
					}
				}
			}
			// A further pass runs only when this pass used at least one opening and some remain
			// unused, since the changed hull may now meet openings that missed before. The unused
			// list shrinks on every recursion, so the depth is bounded by the number of openings.
			if (newUsedAussparungsID.Count > 0)
			{
				if (newUnusedAussparungsID.Count > 0)
				{
					localHullcurveListWithAussparungen = loopThroughAllAussparungenRecursivly(localHullcurveListWithAussparungen, ausschnittObjectList, ref newUsedAussparungsID, ref newUnusedAussparungsID);
				}

			}
			// The caller's lists are overwritten in place through ref with what
			// newUsedAussparungsID and newUnusedAussparungsID hold after any recursion, which
			// itself writes into them.
			usedAussparungsID.Clear();
			foreach (Guid item in newUsedAussparungsID)
			{
				usedAussparungsID.Add(item);
			}
			unusedAussparungsID.Clear();
			foreach (Guid item in newUnusedAussparungsID)
			{
				unusedAussparungsID.Add(item);
			}
			return localHullcurveListWithAussparungen;
		}

		/// <summary>
		/// Clips every hull in the list against one opening and reports used when any hull was cut.
		/// Each result is split into separate curves by divideHullcurve.
		/// </summary>
		private List<CommonDataNamedLine> calculateHullcurveListWithAussparungen(CommonDataNamedLine aussparungsLine, List<CommonDataNamedLine> hullcurveListWithAussparungen, out bool isUsed)
		{
			List<CommonDataNamedLine> newHullcurveList = new List<CommonDataNamedLine>();
			isUsed = false;
			foreach (CommonDataNamedLine localHullcurveWithAussparungen in hullcurveListWithAussparungen)
			{
				bool inside_isUsed = false;
				CommonDataNamedLine newHullcurve = this.calculateHullcurveWithAussparungen(aussparungsLine, localHullcurveWithAussparungen, out inside_isUsed);
				if (inside_isUsed)
				{
					isUsed = true;
				}
				List<CommonDataNamedLine> dividedHullcurveList = this.divideHullcurve(newHullcurve);
				foreach (CommonDataNamedLine dividedHullcurve in dividedHullcurveList)
				{

					newHullcurveList.Add(dividedHullcurve);

				}
			}
			return newHullcurveList;
		}

		private List<CommonDataNamedLine> divideHullcurve(CommonDataNamedLine hullcurve)
		{
			// A curve with repeated interior points is split into one loop per repeated vertex. A
			// curve without such points is returned as the same instance.
			List<CommonDataNamedLine> returnList = new List<CommonDataNamedLine>();
			List<CommonDataLineVertex> doubleVertexList = new List<CommonDataLineVertex>();
			List<CommonDataNamedLine> curveList = new List<CommonDataNamedLine>();
			if (this.checkDoublePoints(hullcurve, false, out doubleVertexList))
			{
				foreach (CommonDataLineVertex doubleVertex in doubleVertexList)
				{
					CommonDataNamedLine oneClosedHullcurve = this.getOneHullcurveFromDevision(hullcurve, doubleVertex);
					// Loops of three or fewer vertices are dropped, including the empty ones that
					// getOneHullcurveFromDevision returns when it cannot isolate a loop.
					if (oneClosedHullcurve.VertexList.Count > 3)
					{
						returnList.Add(oneClosedHullcurve);
					}
				}
			}
			else
			{
				returnList.Add(hullcurve);
			}
			return returnList;
		}

		private CommonDataNamedLine getOneHullcurveFromDevision(CommonDataNamedLine hullcurve, CommonDataLineVertex startVertex)
		{
			// Walks the curve circularly from index 0. The first vertex within 1e-05 of
			// startVertex opens the loop, and following vertices are appended except exact repeats
			// of the last one. The next match closes the loop and stops the walk.
			CommonDataNamedLine returnHullcurve = new CommonDataNamedLine();
			CommonDataLineVertex lastVertex = null;
			List<CommonDataLineVertex> noDoubleVertexList = new List<CommonDataLineVertex>();
			bool startPointFound = false;
			int i = 0;
			while (i < hullcurve.VertexList.Count)
			{
				// Matching startVertex uses the 1e-05 tolerance, while the repeat check against
				// the last appended vertex compares X and Y exactly.
				if (GeoTool.Get().PointDistance(new GeoPoint(hullcurve.VertexList[i]), new GeoPoint(startVertex)) <= 1e-05)
				{
					if (!startPointFound)
					{
						startPointFound = true;
					}
					else
					{
						if (returnHullcurve.VertexList.Count > 0)
						{
							if (hullcurve.VertexList[i].X == returnHullcurve.VertexList[returnHullcurve.VertexList.Count - 1].X && hullcurve.VertexList[i].Y == returnHullcurve.VertexList[returnHullcurve.VertexList.Count - 1].Y)
							{
								break;
							}
							else
							{
								lastVertex = new CommonDataLineVertex();
								lastVertex.X = hullcurve.VertexList[i].X;
								lastVertex.Y = hullcurve.VertexList[i].Y;
								returnHullcurve.VertexList.Add(lastVertex);

							}
							break;
						}
						else
						{
							lastVertex = new CommonDataLineVertex();
							lastVertex.X = hullcurve.VertexList[i].X;
							lastVertex.Y = hullcurve.VertexList[i].Y;
							returnHullcurve.VertexList.Add(lastVertex);
							break;
						}

					}
				}
				if (startPointFound)
				{
					if (returnHullcurve.VertexList.Count > 0)
					{
						if (hullcurve.VertexList[i].X != returnHullcurve.VertexList[returnHullcurve.VertexList.Count - 1].X || hullcurve.VertexList[i].Y != returnHullcurve.VertexList[returnHullcurve.VertexList.Count - 1].Y)
						{
							lastVertex = new CommonDataLineVertex();
							lastVertex.X = hullcurve.VertexList[i].X;
							lastVertex.Y = hullcurve.VertexList[i].Y;
							returnHullcurve.VertexList.Add(lastVertex);
						}
					}
					else
					{
						lastVertex = new CommonDataLineVertex();
						lastVertex.X = hullcurve.VertexList[i].X;
						lastVertex.Y = hullcurve.VertexList[i].Y;
						returnHullcurve.VertexList.Add(lastVertex);
					}

				}
				i++;
				if (i == hullcurve.VertexList.Count)
				{
					// Wrapping to 0 lets a loop that starts late in the list continue through the
					// beginning. startVertex must match at least one vertex for the walk to stop,
					// which holds for points that checkDoublePoints took from the same curve.
					i = 0;
				}
			}
			// If the loop still repeats a point, the walk is redone skipping the first occurrence
			// of startVertex, so the loop runs from its second occurrence to the next one.
			if (this.checkDoublePoints(returnHullcurve, true, out noDoubleVertexList))
			{
				returnHullcurve.VertexList.Clear();

				startPointFound = false;
				bool firstPointFound = false;
				i = 0;
				while (i < hullcurve.VertexList.Count)
				{
					if (GeoTool.Get().PointDistance(new GeoPoint(hullcurve.VertexList[i]), new GeoPoint(startVertex)) <= 1e-05)
					{
						if (firstPointFound)
						{
							if (!startPointFound)
							{
								startPointFound = true;
							}
							else
							{
								if (returnHullcurve.VertexList.Count > 0)
								{
									if (hullcurve.VertexList[i].X == returnHullcurve.VertexList[returnHullcurve.VertexList.Count - 1].X)
									{
										if (hullcurve.VertexList[i].Y == returnHullcurve.VertexList[returnHullcurve.VertexList.Count - 1].Y)
										{
											break;
										}
									}
									lastVertex = new CommonDataLineVertex();
									lastVertex.X = hullcurve.VertexList[i].X;
									lastVertex.Y = hullcurve.VertexList[i].Y;
									returnHullcurve.VertexList.Add(lastVertex);
									break;
								}
								else
								{
									lastVertex = new CommonDataLineVertex();
									lastVertex.X = hullcurve.VertexList[i].X;
									lastVertex.Y = hullcurve.VertexList[i].Y;
									returnHullcurve.VertexList.Add(lastVertex);
									break;
								}

							}
						}
						if (!firstPointFound)
						{
							firstPointFound = true;
						}
					}
					if (startPointFound)
					{
						if (returnHullcurve.VertexList.Count > 0)
						{
							if (hullcurve.VertexList[i].X != returnHullcurve.VertexList[returnHullcurve.VertexList.Count - 1].X || hullcurve.VertexList[i].Y != returnHullcurve.VertexList[returnHullcurve.VertexList.Count - 1].Y)
							{
								lastVertex = new CommonDataLineVertex();
								lastVertex.X = hullcurve.VertexList[i].X;
								lastVertex.Y = hullcurve.VertexList[i].Y;
								returnHullcurve.VertexList.Add(lastVertex);
							}
						}
						else
						{
							lastVertex = new CommonDataLineVertex();
							lastVertex.X = hullcurve.VertexList[i].X;
							lastVertex.Y = hullcurve.VertexList[i].Y;
							returnHullcurve.VertexList.Add(lastVertex);
						}

					}
					i++;
					if (i == hullcurve.VertexList.Count)
					{
						i = 0;
					}
				}
			}
			// A loop that still repeats a point is emptied, so divideHullcurve drops it.
			if (this.checkDoublePoints(returnHullcurve, true, out noDoubleVertexList))
			{
				returnHullcurve.VertexList.Clear();
			}
			return returnHullcurve;
		}

		private bool checkDoublePoints(CommonDataNamedLine hullcurve, bool checkStartAndEndPoint, out List<CommonDataLineVertex> doubleVertexList)
		{
			// Compares each pair of vertices within 1e-05 and records the earlier one of each
			// close pair. With checkStartAndEndPoint false, vertices equal (==) to the first or
			// last vertex are skipped, so the closing repeat of a closed curve is not counted.
			doubleVertexList = new List<CommonDataLineVertex>();
			for (int i = 0; i < hullcurve.VertexList.Count; i++)
			{
				CommonDataLineVertex currVertex = hullcurve.VertexList[i];
				if (checkStartAndEndPoint == false)
				{
					if (currVertex == hullcurve.VertexList[0] || currVertex == hullcurve.VertexList[hullcurve.VertexList.Count - 1])
					{
						continue;
					}
				}
				for (int j = 0; j < hullcurve.VertexList.Count; j++)
				{
					CommonDataLineVertex nextVertex = hullcurve.VertexList[j];
					if (j > i)
					{
						if (checkStartAndEndPoint == false)
						{
							if (nextVertex == hullcurve.VertexList[0] || nextVertex == hullcurve.VertexList[hullcurve.VertexList.Count - 1])
							{
								continue;
							}
						}
						if (GeoTool.Get().PointDistance(new GeoPoint(currVertex), new GeoPoint(nextVertex)) <= 1e-05)
						{
							doubleVertexList.Add(currVertex);
						}
					}
				}
			}
			// At least two records are needed. A closed loop [P0, P1, P2, P0] checked with start
			// and end gives one record and counts as free of doubles; one more repeated point
			// makes the result true.
			if (doubleVertexList.Count >= 2)
			{
				return true;
			}
			return false;
		}

		private CommonDataNamedLine calculateHullcurveWithAussparungen(CommonDataNamedLine aussparungsLine, CommonDataNamedLine hullcurveWithAussparungen, out bool used)
		{
			// Cuts one opening out of one hull in three walks: along the hull up to the first
			// intersection, along the opening to the exit intersection, then along the hull back
			// to where recording began.
			double length = 0.0;
			double height = 0.0;
			GeoTool.SideDef sideDef = default(GeoTool.SideDef);
			int startIndex = 0;
			int endIndex = 0;
			CommonDataNamedLine newHullcurve = new CommonDataNamedLine();
			used = false;
			CommonDataNamedLine adoptedAussparungsline = new CommonDataNamedLine();
			// The opening is reversed when its orientation differs from the hull's, so both are
			// traversed the same way. The reversed copy keeps the Z values.
			if (GeoToolHB.isNamedLineClockwise(aussparungsLine) != GeoToolHB.isNamedLineClockwise(hullcurveWithAussparungen))
			{
				for (int i = aussparungsLine.VertexList.Count - 1; i >= 0; i--)
				{
					CommonDataLineVertex vertex = new CommonDataLineVertex();
					vertex.X = aussparungsLine.VertexList[i].X;
					vertex.Y = aussparungsLine.VertexList[i].Y;
					vertex.Z = aussparungsLine.VertexList[i].Z;
					adoptedAussparungsline.VertexList.Add(vertex);
				}
			}
			else
			{
				adoptedAussparungsline = aussparungsLine;
			}

			List<GeoPoint> intersectionPoints = new List<GeoPoint>();
			GeoToolIntersection geoToolIntersection = new GeoToolIntersection();
			geoToolIntersection.SetData(GeoToolHB.ConvertNamedLineToPolyline(adoptedAussparungsline), GeoToolHB.ConvertNamedLineToPolyline(hullcurveWithAussparungen));
			geoToolIntersection.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
			// OnlyAbsolutePoints asks for plain cut point coordinates. The found points are then
			// deduplicated within 1e-05.
			if (geoToolIntersection.Perform())
			{
				for (int i = 0; i < geoToolIntersection.GetCutCount(); i++)
				{
					intersectionPoints.Add(geoToolIntersection.GetCutPoint(i));
				}
			}
			List<GeoPoint> finalIntersectionPoints = new List<GeoPoint>();
			//first check if there is any doublet among intersection points
			foreach (GeoPoint interPoint in intersectionPoints)
			{
				bool uniqueIntersectionPoint = true;
				foreach (GeoPoint intersectionDoublet in finalIntersectionPoints)
				{
					if (GeoTool.Get().PointDistance(intersectionDoublet, interPoint) <= 1e-05)
					{
						uniqueIntersectionPoint = false;
					}
				}
				if (uniqueIntersectionPoint)
				{
					finalIntersectionPoints.Add(interPoint);
				}
			}

			// With fewer than two distinct intersections, the hull's vertex objects are returned
			// unchanged and used stays false.
			if (finalIntersectionPoints.Count > 1)
			{
				//cutPointList is the basic information of all intersection points combined with closest segment of basic hullcurve
				//we will try to loop through original hullcurve waiting until we reach intersection point
				List<HB_CutPoint> cutPointList = new List<HB_CutPoint>();
				GeoPoint closestPoint = null;
				GeoPoint foundPoint = new GeoPoint();
				used = true;
				GeoObjectPolyline polyline = GeoToolHB.ConvertNamedLineToPolyline(hullcurveWithAussparungen);
				// Each intersection is tied to the hull segment it lies on by start and end index,
				// so the walks know on which segment to leave the hull.
				foreach (GeoPoint intersectionPoint in finalIntersectionPoints)
				{
					closestPoint = new GeoPoint();
					closestPoint.X = intersectionPoint.X;
					closestPoint.Y = intersectionPoint.Y;
					foundPoint = new GeoPoint();
					if (polyline.GetClosestSegment(closestPoint, ref foundPoint, out length, out height, out sideDef, out startIndex, out endIndex, false))
					{
						HB_CutPoint cutPoint = new HB_CutPoint(intersectionPoint, startIndex, endIndex);
						cutPointList.Add(cutPoint);
					}
				}

				int curIndex = -1;
				HB_CutPoint nearestCutPoint = null;

				int i = 0;
				int handleIndex = i;
				int r = 0;
				while (i < hullcurveWithAussparungen.VertexList.Count)
				{
					r++;
					// r lets the walk stop once it has come back to index 0 after a full round.
					if (r >= 2)
					{
						if (handleIndex == i)
						{
							break;
						}
					}
					bool pointIsCutPoint = false;
					foreach (HB_CutPoint cutPoint in cutPointList)
					{
						if (GeoTool.Get().PointDistance(cutPoint._CutPoint, hullcurveWithAussparungen.VertexList[i]) <= 1e-05)
						{
							pointIsCutPoint = true; break;
						}
					}
					// Until a start is found, vertices inside or on the opening, or lying on a cut
					// point, are skipped backwards with wrap-around. Recording therefore starts at
					// a hull vertex outside the opening.
					if (curIndex < 0)
					{
						if (GeoToolHB.isPointInsideOrOnPolyline(adoptedAussparungsline, new GeoPoint(hullcurveWithAussparungen.VertexList[i])) || pointIsCutPoint)
						{
							if (i - 1 < 0)
							{
								i = hullcurveWithAussparungen.VertexList.Count - 1;
								continue;
							}
							i--;
							continue;
						}
					}

					if (curIndex < 0)
						curIndex = i;

					nearestCutPoint = null;
					double shortestDist = 999999999;
					// On the first segment carrying cut points, the vertex and the nearest cut
					// point end this part, and nearestCutPoint marks where the hull is left.
					foreach (HB_CutPoint cutPoint in cutPointList)
					{
						if (i == cutPoint._StartIndex)
						{
							length = GeoTool.Get().PointDistance(hullcurveWithAussparungen.VertexList[i], cutPoint._CutPoint);
							if (length < shortestDist)
							{
								shortestDist = length;
								nearestCutPoint = cutPoint;
							}
						}
					}
					if (nearestCutPoint != null)
					{
						if (GeoTool.Get().PointDistance(hullcurveWithAussparungen.VertexList[i], nearestCutPoint._CutPoint) > 1e-05)
						{
							CommonDataLineVertex vertex = new CommonDataLineVertex();
							vertex.X = hullcurveWithAussparungen.VertexList[i].X;
							vertex.Y = hullcurveWithAussparungen.VertexList[i].Y;
							newHullcurve.VertexList.Add(vertex);
						}
						CommonDataLineVertex cutVertex = new CommonDataLineVertex();
						cutVertex.X = nearestCutPoint._CutPoint.X;
						cutVertex.Y = nearestCutPoint._CutPoint.Y;
						newHullcurve.VertexList.Add(cutVertex);
						break;
					}
					CommonDataLineVertex vertex1 = new CommonDataLineVertex();
					vertex1.X = hullcurveWithAussparungen.VertexList[i].X;
					vertex1.Y = hullcurveWithAussparungen.VertexList[i].Y;
					newHullcurve.VertexList.Add(vertex1);
					i++;
					if (i == hullcurveWithAussparungen.VertexList.Count)
					{
						i = 0;
					}
				}
				List<HB_CutPoint> cutPointList2 = new List<HB_CutPoint>();
				int startInputPointIndex = 0;
				foundPoint = new GeoPoint();
				// Intersections are mapped to segments of aussparungsLine. The one matching the
				// entry point gives the segment where the walk along the opening starts.
				polyline = GeoToolHB.ConvertNamedLineToPolyline(aussparungsLine);
				foreach (GeoPoint intersectionPoint in finalIntersectionPoints)
				{
					closestPoint = new GeoPoint();
					closestPoint.X = intersectionPoint.X;
					closestPoint.Y = intersectionPoint.Y;
					foundPoint = new GeoPoint();
					if (polyline.GetClosestSegment(closestPoint, ref foundPoint, out length, out height, out sideDef, out startIndex, out endIndex, false))
					{
						HB_CutPoint cutPoint = new HB_CutPoint(intersectionPoint, startIndex, endIndex);
						cutPointList2.Add(cutPoint);
					}
				}
				foreach (HB_CutPoint cutPoint in cutPointList2)
				{
					if (cutPoint._CutPoint.X == nearestCutPoint._CutPoint.X)
					{
						if (cutPoint._CutPoint.Y == nearestCutPoint._CutPoint.Y)
						{
							startInputPointIndex = cutPoint._StartIndex;
							break;
						}
					}
				}

				int s = 0;
				// Cut points that coincide with a hull vertex are flagged, which changes how they
				// are counted while walking the opening.
				foreach (HB_CutPoint cutPoint in cutPointList)
				{
					foreach (CommonDataLineVertex vertexOfHull in hullcurveWithAussparungen.VertexList)
					{
						if (GeoTool.Get().PointDistance(cutPoint._CutPoint, vertexOfHull) <= 1e-05)
						{
							cutPoint._IsVertex = true;
							break;
						}
					}
					s++;
				}

				bool cutPointFound = false;
				int cutCount = 1;
				// Walks the opening from the entry segment, adding its vertices that lie inside or
				// on the hull and, per segment, the cut points sorted by distance from the segment
				// start. Anything within 1e-05 of the last added vertex is skipped.
				for (int index2 = startInputPointIndex; index2 < adoptedAussparungsline.VertexList.Count; index2++)
				{
					if (index2 != startInputPointIndex)
					{
						if (GeoToolHB.isPointInsideOrOnPolyline(hullcurveWithAussparungen, new GeoPoint(adoptedAussparungsline.VertexList[index2])))
						{
							if (GeoTool.Get().PointDistance(adoptedAussparungsline.VertexList[index2], newHullcurve.VertexList[newHullcurve.VertexList.Count - 1]) > 1e-05)
							{
								CommonDataLineVertex vertex = new CommonDataLineVertex();
								vertex.X = adoptedAussparungsline.VertexList[index2].X;
								vertex.Y = adoptedAussparungsline.VertexList[index2].Y;
								newHullcurve.VertexList.Add(vertex);
							}
						}
					}

					List<HB_CutPoint> orderdBestCutPointList = new List<HB_CutPoint>();
					foreach (HB_CutPoint cutPoint in cutPointList2)
					{
						if (index2 == cutPoint._StartIndex)
						{
							orderdBestCutPointList.Add(cutPoint);
						}
					}
					CutPointComparer cutPointComparer = new CutPointComparer(new GeoPoint(adoptedAussparungsline.VertexList[index2]));
					orderdBestCutPointList.Sort(cutPointComparer);
					foreach (HB_CutPoint cutPoint in orderdBestCutPointList)
					{
						if (index2 == startInputPointIndex)
						{
							// On the entry segment, cut points farther from the segment start than
							// the entry point are skipped.
							if (GeoTool.Get().PointDistance(adoptedAussparungsline.VertexList[index2], cutPoint._CutPoint) > GeoTool.Get().PointDistance(adoptedAussparungsline.VertexList[index2], nearestCutPoint._CutPoint))
							{
								continue;
							}
						}

						if (cutPoint._IsVertex && cutCount <= 3)
						{
							if (GeoTool.Get().PointDistance(cutPoint._CutPoint, newHullcurve.VertexList[newHullcurve.VertexList.Count - 1]) > 1e-05)
							{
								CommonDataLineVertex vertex = new CommonDataLineVertex();
								vertex.X = cutPoint._CutPoint.X;
								vertex.Y = cutPoint._CutPoint.Y;
								newHullcurve.VertexList.Add(vertex);
							}
							cutCount++;
						}
						else
						{
							cutCount++;
							if (GeoTool.Get().PointDistance(cutPoint._CutPoint, newHullcurve.VertexList[newHullcurve.VertexList.Count - 1]) > 1e-05)
							{
								CommonDataLineVertex vertex = new CommonDataLineVertex();
								vertex.X = cutPoint._CutPoint.X;
								vertex.Y = cutPoint._CutPoint.Y;
								newHullcurve.VertexList.Add(vertex);
							}
							else
							{
								cutCount = cutCount - 1;
							}
						}
						// With fewer than four hull cut points, the first cut point reached is the
						// exit. With four or more, the walk continues until cutCount equals their
						// number.
						if (cutPointList.Count >= 4)
						{
							if (cutCount == cutPointList.Count)
							{
								cutPointFound = true;
								nearestCutPoint = cutPoint;
								break;
							}
						}
						else
						{
							cutPointFound = true;
							nearestCutPoint = cutPoint;
							break;
						}
					}
					if (cutPointFound)
					{
						break;
					}
					if (index2 == adoptedAussparungsline.VertexList.Count)
					{
						index2 = 0;
						startInputPointIndex = -1;
					}
				}
				// The exit point's hull segment becomes the start of the final walk along the
				// hull.
				foreach (HB_CutPoint cutPoint in cutPointList)
				{
					if (cutPoint._CutPoint.X == nearestCutPoint._CutPoint.X)
					{
						if (cutPoint._CutPoint.Y == nearestCutPoint._CutPoint.Y)
						{
							startInputPointIndex = cutPoint._StartIndex;
							endIndex = cutPoint._EndIndex;
							break;
						}
					}
				}

				if (curIndex < 0)
				{
					curIndex = 0;
				}
				i = startInputPointIndex;
				// Walks the hull from the exit segment, adding its vertices and any further cut
				// points, until it reaches the vertex where recording began (curIndex).
				while (i < hullcurveWithAussparungen.VertexList.Count)
				{
					if (i != startInputPointIndex)
					{
						startInputPointIndex = -1;
						if (GeoTool.Get().PointDistance(hullcurveWithAussparungen.VertexList[i], newHullcurve.VertexList[newHullcurve.VertexList.Count - 1]) > 1e-05)
						{
							CommonDataLineVertex vertex = new CommonDataLineVertex();
							vertex.X = hullcurveWithAussparungen.VertexList[i].X;
							vertex.Y = hullcurveWithAussparungen.VertexList[i].Y;
							newHullcurve.VertexList.Add(vertex);
						}
						if (i == curIndex)
						{
							break;
						}
					}

					List<HB_CutPoint> orderdBestCutPointList = new List<HB_CutPoint>();
					foreach (HB_CutPoint cutPoint in cutPointList)
					{
						if (i == cutPoint._StartIndex)
						{
							orderdBestCutPointList.Add(cutPoint);
						}
					}
					CutPointComparer cutPointComparer = new CutPointComparer(new GeoPoint(hullcurveWithAussparungen.VertexList[i]));
					orderdBestCutPointList.Sort(cutPointComparer);
					foreach (HB_CutPoint cutPoint in orderdBestCutPointList)
					{
						// On the exit segment, only cut points farther from the segment start than
						// the exit point are added.
						if (i == startInputPointIndex)
						{
							if (GeoTool.Get().PointDistance(hullcurveWithAussparungen.VertexList[i], cutPoint._CutPoint) > GeoTool.Get().PointDistance(hullcurveWithAussparungen.VertexList[i], nearestCutPoint._CutPoint))
							{
							}
							else
							{
								continue;
							}
						}
						if (GeoTool.Get().PointDistance(cutPoint._CutPoint, newHullcurve.VertexList[newHullcurve.VertexList.Count - 1]) > 1e-05)
						{
							CommonDataLineVertex vertex = new CommonDataLineVertex();
							vertex.X = cutPoint._CutPoint.X;
							vertex.Y = cutPoint._CutPoint.Y;
							newHullcurve.VertexList.Add(vertex);
						}
					}
					i++;
					if (i == hullcurveWithAussparungen.VertexList.Count)
					{
						i = 0;
					}
				}
			}
			else
			{
				for (int index2 = 0; index2 < hullcurveWithAussparungen.VertexList.Count; index2++)
				{
					newHullcurve.VertexList.Add(hullcurveWithAussparungen.VertexList[index2]);
				}
			}
			return newHullcurve;
		}


		/// <summary>
		/// this method returns a closed Polygon from a clippingLine or a hullcurve. The orientation of the clippingLine and the hullcurve is first checked.
		/// Clockwise is the base orientation.
		/// On a Clockwise oriented hullcurve the clippingLine is inserted.
		/// On a Counterclockwise oriented hullcurve the base hullcurve is used if the clippingLine is fully containted. The sense of directions on the hullcurve is changed (base orientation is Clockwise!).
		/// </summary>
		protected CommonDataNamedLine GetClippingPolygon(CommonDataNamedLine hullcurve, CommonDataNamedLine cuttingLine, out HB_FloorEdgeLine resultEdgeLine)
		{

			// Builds the result by alternating walks that switch at intersections: along the
			// clipping line while its vertices lie inside or on the hull, and along the hull
			// otherwise. Each added edge is recorded in resultEdgeLine.
			CommonDataNamedLine resultHullcurve = new CommonDataNamedLine();
			resultEdgeLine = new HB_FloorEdgeLine();
			CommonDataNamedLine hullcurveKreis = new CommonDataNamedLine();
			CommonDataNamedLine clippingLineKreis = new CommonDataNamedLine();

			//orient these two lines so that both are oriented clockwise
			if (!GeoToolHB.isNamedLineClockwise(hullcurve))
			{
				// Reversed copies are built from vertex copies, so neither input line is modified.
				for (int i = hullcurve.VertexList.Count - 1; i >= 0; i--)
				{
					CommonDataLineVertex vertex = hullcurve.VertexList[i].CreateCopy();
					hullcurveKreis.VertexList.Add(vertex);
				}
			}
			else
			{
				hullcurveKreis = hullcurve.CreateCopy();
			}
			if (!GeoToolHB.isNamedLineClockwise(cuttingLine))
			{
				for (int i = cuttingLine.VertexList.Count - 1; i >= 0; i--)
				{
					CommonDataLineVertex vertex = cuttingLine.VertexList[i].CreateCopy();
					clippingLineKreis.VertexList.Add(vertex);
				}
			}
			else
			{
				clippingLineKreis = cuttingLine.CreateCopy();
			}
			List<GeoPoint> intersectionPoints = new List<GeoPoint>();
			GeoToolIntersection geoToolIntersection = new GeoToolIntersection();
			geoToolIntersection.SetData(GeoToolHB.ConvertNamedLineToPolyline(clippingLineKreis), GeoToolHB.ConvertNamedLineToPolyline(hullcurveKreis));
			geoToolIntersection.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
			if (geoToolIntersection.Perform())
			{
				for (int i = 0; i < geoToolIntersection.GetCutCount(); i++)
				{
					intersectionPoints.Add(geoToolIntersection.GetCutPoint(i));
				}
			}
			List<GeoPoint> finalIntersectionPoints = new List<GeoPoint>();
			//first check if there is any doublet among intersection points
			foreach (GeoPoint interPoint in intersectionPoints)
			{
				bool uniqueIntersectionPoint = true;
				foreach (GeoPoint intersectionDoublet in finalIntersectionPoints)
				{
					if (GeoTool.Get().PointDistance(intersectionDoublet, interPoint) <= 1e-05)
					{
						uniqueIntersectionPoint = false;
					}
				}
				if (uniqueIntersectionPoint)
				{
					finalIntersectionPoints.Add(interPoint);
				}
			}
			if (finalIntersectionPoints.Count > 1)
			{
				// Every result vertex takes the Z of the cutting line's first vertex.
				double z = cuttingLine.VertexList[0].Z;

				//cutPointList is the basic information of all intersection points combined with closest segment of basic hullcurve
				//we will try to loop through original hullcurve waiting until we reach intersection point

				//cutPointList2 is the basic information of all intersection points combined with closest segment of cuttingline
				//we will try to loop through cuttingline hull waiting until we reach intersection point
				List<HB_CutPoint> cutPointList = new List<HB_CutPoint>();
				List<HB_CutPoint> cutPointList2 = new List<HB_CutPoint>();
				GeoPoint closestPoint = null;
				GeoPoint foundPoint = new GeoPoint();
				double length = 0.0;
				double height = 0.0;
				GeoTool.SideDef sideDef = default(GeoTool.SideDef);
				int startIndex = 0;
				int endIndex = 0;
				double intersectionDistances = 999999999;
				int startInputPointIndex = 0;
				bool hullcurveIsHandle = false;
				bool finished = false;
				GeoObjectPolyline polyline = GeoToolHB.ConvertNamedLineToPolyline(hullcurveKreis);
				GeoObjectPolyline polyline2 = GeoToolHB.ConvertNamedLineToPolyline(clippingLineKreis);
				foreach (GeoPoint intersectionPoint in finalIntersectionPoints)
				{
					closestPoint = new GeoPoint();
					closestPoint.X = intersectionPoint.X;
					closestPoint.Y = intersectionPoint.Y;
					foundPoint = new GeoPoint();
					if (polyline.GetClosestSegment(closestPoint, ref foundPoint, out length, out height, out sideDef, out startIndex, out endIndex, false))
					{
						HB_CutPoint cutPoint = new HB_CutPoint(intersectionPoint, startIndex, endIndex);
						cutPointList.Add(cutPoint);
					}
					if (polyline2.GetClosestSegment(closestPoint, ref foundPoint, out length, out height, out sideDef, out startIndex, out endIndex, false))
					{
						HB_CutPoint cutPoint = new HB_CutPoint(intersectionPoint, startIndex, endIndex);
						cutPointList2.Add(cutPoint);
					}
				}
				// The walk always starts at the first intersection as mapped onto the clipping
				// line, because hullcurveIsHandle is still false at this point.
				HB_CutPoint nearestCutPoint = cutPointList2[0];
				if (hullcurveIsHandle)
				{
					nearestCutPoint = cutPointList[0];
				}
				CommonDataLineVertex vertex = new CommonDataLineVertex();
				vertex.X = nearestCutPoint._CutPoint.X;
				vertex.Y = nearestCutPoint._CutPoint.Y;
				vertex.Z = z;
				resultHullcurve.VertexList.Add(vertex);
				while (true)
				{
					if (resultHullcurve.VertexList.Count > 1)
					{

						// The ring is finished when its last vertex equals the first exactly, or
						// lies within 1e-05 of it, in which case the line is closed. A walk that
						// comes full circle without reaching a cut point also ends it.
						if (resultHullcurve.VertexList[0].X == resultHullcurve.VertexList[resultHullcurve.VertexList.Count - 1].X)
						{
							if (resultHullcurve.VertexList[0].Y == resultHullcurve.VertexList[resultHullcurve.VertexList.Count - 1].Y)
							{
								finished = true; break;
							}
						}


					}

					intersectionDistances = GeoTool.Get().PointDistance(resultHullcurve.VertexList[0], resultHullcurve.VertexList[resultHullcurve.VertexList.Count - 1]);
					if (resultHullcurve.VertexList.Count > 1 && intersectionDistances <= 1e-05)
					{
						resultHullcurve.Close();
						finished = true;
						break;
					}
					if (finished)
					{
						break;
					}

					// Hull walk: from the current cut point's segment, hull vertices are added as
					// outside edges until the next cut point beyond it. That point's clipping-line
					// twin becomes nearestCutPoint before switching back.
					if (hullcurveIsHandle)
					{
						startInputPointIndex = nearestCutPoint._StartIndex;
						int final_startInputPointIndex = startInputPointIndex;
						int i = final_startInputPointIndex;
						int r = 0;
						while (i < hullcurveKreis.VertexList.Count)
						{
							r++;
							if (r >= 2)
							{
								if (final_startInputPointIndex == i)
								{
									finished = true; break;
								}
							}
							if (i != startInputPointIndex)
							{
								startInputPointIndex = -1;
								intersectionDistances = GeoTool.Get().PointDistance(hullcurveKreis.VertexList[i], resultHullcurve.VertexList[resultHullcurve.VertexList.Count - 1]);
								if (intersectionDistances > 1e-05)
								{
									CommonDataLineVertex vertex2 = new CommonDataLineVertex();
									vertex2.X = hullcurveKreis.VertexList[i].X;
									vertex2.Y = hullcurveKreis.VertexList[i].Y;
									vertex2.Z = z;
									resultHullcurve.VertexList.Add(vertex2);
									this.addClippingEdge(hullcurveKreis, resultHullcurve, ref resultEdgeLine, false);
								}
							}
							List<HB_CutPoint> orderdBestCutPointList = new List<HB_CutPoint>();
							foreach (HB_CutPoint cutPoint in cutPointList)
							{
								if (i == cutPoint._StartIndex)
								{
									orderdBestCutPointList.Add(cutPoint);
								}
							}
							CutPointComparer cutPointComparer = new CutPointComparer(new GeoPoint(hullcurveKreis.VertexList[i]));
							orderdBestCutPointList.Sort(cutPointComparer);
							//calculate distance and check if i is close beside another intersection point
							foreach (HB_CutPoint cutPoint in orderdBestCutPointList)
							{
								if (i == startInputPointIndex)
								{
									// On the starting segment, cut points not farther from the
									// segment start than the current one lie behind the walk and
									// are skipped.
									if (GeoTool.Get().PointDistance(hullcurveKreis.VertexList[i], cutPoint._CutPoint) <= GeoTool.Get().PointDistance(hullcurveKreis.VertexList[i], nearestCutPoint._CutPoint))
									{
										continue;
									}
								}
								intersectionDistances = GeoTool.Get().PointDistance(cutPoint._CutPoint, resultHullcurve.VertexList[resultHullcurve.VertexList.Count - 1]);
								if (intersectionDistances > 1e-05)
								{
									CommonDataLineVertex vertex2 = new CommonDataLineVertex();
									vertex2.X = cutPoint._CutPoint.X;
									vertex2.Y = cutPoint._CutPoint.Y;
									vertex2.Z = z;
									resultHullcurve.VertexList.Add(vertex2);
									this.addClippingEdge(hullcurveKreis, resultHullcurve, ref resultEdgeLine, false);
								}
								foreach (HB_CutPoint cutPoint2 in cutPointList2)
								{
									if (cutPoint._CutPoint.X == cutPoint2._CutPoint.X)
									{
										if (cutPoint._CutPoint.Y == cutPoint2._CutPoint.Y)
										{
											nearestCutPoint = cutPoint2; break;
										}
									}


								}
								hullcurveIsHandle = false;
								break;
							}
							if (!hullcurveIsHandle)
							{
								break;
							}
							i++;
							if (i == hullcurveKreis.VertexList.Count)
							{
								i = 0;
							}
						}
					}
					else
					{
						// Clipping-line walk: its vertices inside or on the hull are added with
						// edges flagged inside and rechecked by addClippingEdge. The first vertex
						// outside the hull switches to the hull walk at the hull twin of the
						// current cut point.
						startInputPointIndex = nearestCutPoint._StartIndex;
						int final_startInputPointIndex = startInputPointIndex;
						int i = final_startInputPointIndex;
						int r = 0;
						while (i < clippingLineKreis.VertexList.Count)
						{
							r++;
							if (r >= 2)
							{
								if (final_startInputPointIndex == i)
								{
									finished = true; break;
								}
							}
							bool cutPointReached = false;
							if (i != startInputPointIndex)
							{
								startInputPointIndex = -1;
								intersectionDistances = GeoTool.Get().PointDistance(clippingLineKreis.VertexList[i], resultHullcurve.VertexList[resultHullcurve.VertexList.Count - 1]);
								if (intersectionDistances > 1e-05)
								{
									if (GeoToolHB.isPointInsideOrOnPolyline(hullcurveKreis, new GeoPoint(clippingLineKreis.VertexList[i])))
									{
										CommonDataLineVertex vertex2 = new CommonDataLineVertex();
										vertex2.X = clippingLineKreis.VertexList[i].X;
										vertex2.Y = clippingLineKreis.VertexList[i].Y;
										vertex2.Z = z;
										resultHullcurve.VertexList.Add(vertex2);
										this.addClippingEdge(hullcurveKreis, resultHullcurve, ref resultEdgeLine, true);
									}
									else
									{
										foreach (HB_CutPoint cutPoint2 in cutPointList)
										{
											if (nearestCutPoint._CutPoint.X == cutPoint2._CutPoint.X)
											{
												if (nearestCutPoint._CutPoint.Y == cutPoint2._CutPoint.Y)
												{
													nearestCutPoint = cutPoint2;
													break;
												}
											}
										}
										//until change from inner hull to outer hullcurve just run the loop again for hullcurve is handle
										hullcurveIsHandle = true;
										break;
									}
								}
							}
							List<HB_CutPoint> orderdBestCutPointList = new List<HB_CutPoint>();
							foreach (HB_CutPoint cutPoint in cutPointList2)
							{
								if (i == cutPoint._StartIndex)
								{
									orderdBestCutPointList.Add(cutPoint);
								}
							}
							CutPointComparer cutPointComparer = new CutPointComparer(new GeoPoint(clippingLineKreis.VertexList[i]));
							orderdBestCutPointList.Sort(cutPointComparer);
							//calculate distance and check if i is close beside another intersection point
							foreach (HB_CutPoint cutPoint in orderdBestCutPointList)
							{
								if (i == startInputPointIndex)
								{
									if (GeoTool.Get().PointDistance(clippingLineKreis.VertexList[i], cutPoint._CutPoint) <= GeoTool.Get().PointDistance(clippingLineKreis.VertexList[i], nearestCutPoint._CutPoint))
									{
										continue;
									}
								}
								intersectionDistances = GeoTool.Get().PointDistance(cutPoint._CutPoint, resultHullcurve.VertexList[resultHullcurve.VertexList.Count - 1]);
								if (intersectionDistances > 1e-05)
								{
									CommonDataLineVertex vertex2 = new CommonDataLineVertex();
									vertex2.X = cutPoint._CutPoint.X;
									vertex2.Y = cutPoint._CutPoint.Y;
									vertex2.Z = z;
									resultHullcurve.VertexList.Add(vertex2);
									this.addClippingEdge(hullcurveKreis, resultHullcurve, ref resultEdgeLine, true);
								}
								// A cut point reached on the clipping line ends this walk. The
								// outer loop resumes from that point with the same walk mode.
								nearestCutPoint = cutPoint;
								cutPointReached = true;
								break;
							}
							if (cutPointReached)
							{
								break;
							}
							i++;
							if (i == clippingLineKreis.VertexList.Count)
							{
								i = 0;
							}
						}
					}
				}
			}
			bool isClippingLineCircle = false;
			// Falls back to a whole curve when there are fewer than two intersections, or when the
			// walk did not produce a ring of at least three vertices whose ends match exactly.
			if (finalIntersectionPoints.Count < 2 || resultHullcurve.VertexList.Count < 3 || resultHullcurve.VertexList[0].X != resultHullcurve.VertexList[resultHullcurve.VertexList.Count - 1].X || resultHullcurve.VertexList[0].Y != resultHullcurve.VertexList[resultHullcurve.VertexList.Count - 1].Y)
			{
				isClippingLineCircle = true;
			}
			if (isClippingLineCircle)
			{
				bool isClippingLineCircle1 = true;
				foreach (CommonDataLineVertex vertex in clippingLineKreis.VertexList)
				{
					if (!GeoToolHB.isPointInsideOrOnPolyline(hullcurveKreis, new GeoPoint(vertex)))
					{
						isClippingLineCircle1 = false;
						break;
					}
				}
				bool isClippingLineCircle2 = true;
				foreach (CommonDataLineVertex vertex in hullcurveKreis.VertexList)
				{
					if (!GeoToolHB.isPointInsideOrOnPolyline(clippingLineKreis, new GeoPoint(vertex)))
					{
						isClippingLineCircle2 = false;
						break;
					}
				}
				// If the clipping line lies inside the hull, it is returned with inside edges; if
				// the hull lies inside the clipping line, the hull is returned. Otherwise the
				// clipping line is returned with an outside edge line.
				if (isClippingLineCircle1)
				{
					resultHullcurve = clippingLineKreis;
					resultEdgeLine = HB_FloorEdgeLine.CreateNewEdgeLineInside(resultHullcurve);

				}
				else if (isClippingLineCircle2)
				{
					resultHullcurve = hullcurveKreis;
					resultEdgeLine = HB_FloorEdgeLine.CreateNewEdgeLineInside(resultHullcurve);
				}
				else
				{
					resultHullcurve = clippingLineKreis;
					resultEdgeLine = HB_FloorEdgeLine.CreateNewEdgeLineOutside(resultHullcurve);
				}

			}
			return resultHullcurve;
		}

		private void addClippingEdge(CommonDataNamedLine hullcurve, CommonDataNamedLine resultClippingLine, ref HB_FloorEdgeLine resultEdgeLine, bool inside)
		{
			//add edge only if another one more vertex exists since this current lineVertex
			if (resultClippingLine.VertexList.Count > 1)
			{
				// Edge indexes are the positions of the two newest result vertices; with 5
				// vertices, for example, the edge runs from index 3 to index 4.
				int previousArrayIndex = resultClippingLine.VertexList.Count - 2;
				int postArrayIndex = resultClippingLine.VertexList.Count - 1;
				resultEdgeLine.AddEdge(resultClippingLine.VertexList[previousArrayIndex], resultClippingLine.VertexList[postArrayIndex], previousArrayIndex, postArrayIndex, inside);
				if (inside)
				{
					//check if edge is really oriented to the inside of the polygon --> or only curve is laying at the desired positione and direction simultaneoulsly
					resultEdgeLine.EdgeList[resultEdgeLine.EdgeList.Count - 1].Inside = resultEdgeLine.EdgeList[resultEdgeLine.EdgeList.Count - 1].IsInsidePolygon(hullcurve);
				}
			}

		}
		public double GetVolume()
		{
			double vol = 0;
			foreach (HB_VolumeObject item in this._VolumeList)
			{
				vol += item.GetVolume();
			}
			return vol;
		}

		public string VolumeAsString()
		{
			// Rounds to three decimals, e.g. 2.34567 becomes 2.346, formats with the current
			// culture and appends a fixed suffix from utils.
			return System.Math.Round(this.GetVolume(), 3).ToString() + utils.c46c92f20195decacad3f1b9a4ae0ad12(28931);
		}

	}
}
