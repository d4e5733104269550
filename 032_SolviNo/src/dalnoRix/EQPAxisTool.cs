/*
 * Models a horizontal alignment as an ordered list of station definitions, each holding a station
 * value, coordinates, radius, clothoid parameter and angles, and turns each consecutive pair into
 * a line, arc or clothoid segment of one connected curve. Stations arrive from a DataTable through
 * LoadData or from point lists through the AddToAxis and AddStation methods. CreateGeomByDef must
 * run next: it sorts the stations, stores each segment curve on its start station and prepares the
 * clothoid calculation tools that the later queries read. Station queries find the segment
 * covering a station and evaluate a point and direction there, from which cross lines, offset 3D
 * points and sampled polylines are built. GetStationByPoint works the other way, projecting a
 * point onto the segments. WriteDataToTable writes computed radii, angles and lengths back into
 * the same table columns, and the drawing helpers rebuild curves from the station types.
 */
using System.Collections.Generic;
using valtenia.VectorGeometry;
using System.Data;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using solsaBex;
using caldero;
using GeometrieManager;

namespace dalnoRix
{
	/// <summary>
	/// Static container for the arc sweep helper, the number formatter and the nested axis types;
	/// it keeps no state of its own.
	/// </summary>
	public static class EQPAxisTool
	{


		/// <summary>
		/// Returns the unsigned sweep in radians of the arc from startStation to endStation. It
		/// works from the two stations' CorrectionAngle tangent directions and the sign of
		/// startStation.Radius, and gives 0 unless the start station is TypeArc. Geometry building,
		/// point evaluation and drawing all call it, so they agree on the same sweep for a segment.
		/// </summary>
		public static double GetArcAngle(EQPTAxisStationDef startStation, EQPTAxisStationDef endStation)
		{
			double returnAngle = 0;

			if (startStation.Type == EQPTAxisStationDef.TypeDef.TypeArc)
			{
				double startangle = startStation.CorrectionAngle;
				double endangle = endStation.CorrectionAngle;
				double diffangle = endangle - startangle;

				// A difference above π is rewritten as the matching negative turn: start 0.1 and
				// end 5.0 give 4.9, then (π − (4.9 − π)) · −1 ≈ −1.383. Differences below −π are
				// left as they are.
				if (diffangle > Math.PI)
				{
					diffangle = (Math.PI - (endangle - startangle - Math.PI)) * (-1);
				}

				// A turn smaller than a quarter circle is taken as its plain magnitude whatever
				// the radius sign; start 0.2 and end 0.5 return 0.3.
				if (Math.Abs(diffangle) < Math.PI/2d)
				{
					returnAngle = Math.Abs(diffangle);
				}
				else
				{
					// For larger turns the radius sign picks the direction. When the turn runs
					// against it, the complement 2π − |diff| is used: radius 100 with diff 2.0
					// gives π + (π − 2.0) ≈ 4.283, while radius −100 with the same diff keeps 2.0.
					if (startStation.Radius > 0)
					{
						if (diffangle > 0)
						{
							returnAngle = Math.PI + (Math.PI - Math.Abs(diffangle));
						}
						else
						{
							returnAngle = Math.Abs(diffangle);
						}
					}
					else
					{
						if (diffangle > 0)
						{
							returnAngle = Math.Abs(diffangle);
						}
						else
						{
							returnAngle = Math.PI + (Math.PI - Math.Abs(diffangle));
						}
					}
				}
				returnAngle = Math.Abs(returnAngle);

				// A sweep above π is checked against a real arc built from both coordinates, the
				// radius and that sweep. If the arc's start or end tangent differs from the
				// trimmed CorrectionAngle by more than 0.1 rad, π is subtracted, so 4.283 becomes
				// ≈ 1.142. If Create fails, the larger sweep is kept.
				GeoArc newArc = new GeoArc();
						if (returnAngle > Math.PI)
						{
						if (newArc.Create(startStation.RightValue, startStation.HeightValue, endStation.RightValue, endStation.HeightValue, startStation.Radius, returnAngle))
						{
							double newAngleStart = GeoTool.Get().TrimAngle(startangle);
							double newAngleEnd = GeoTool.Get().TrimAngle(endangle);

							double newAngleStartArc = GeoTool.Get().TrimAngle(newArc.GetDirectionAngleBackwards() + Math.PI);
							double newAngleEndArc = GeoTool.Get().TrimAngle(newArc.GetDirectionAngle());
								if (Math.Abs(newAngleEnd - newAngleEndArc) > 0.1 ||
									Math.Abs(newAngleStart - newAngleStartArc) > 0.1)
								{
									returnAngle -= (Math.PI);
								}
						}
					}
			}

			return returnAngle;
		}
		/// <summary>
		/// Uses at least one and at most two decimals with the current culture's separator: 3 gives
		/// 3.0 and 1.234 gives 1.23.
		/// </summary>
		public static string getFormatString(double val)
		{
			return String.Format("{0:0.0#}", val);
		}


		// EQPTAxisStationDef
		public class EQPTAxisStationDef : SerializationInterface, InterfacePointBase, IComparable<EQPTAxisStationDef>
		{
			/// Enum for the parameter type of the station (line, arc, clothoid)
			public enum TypeDef
			{
				TypeLine,
				TypeArc,
				TypeClothoid,
				/// <summary>
				/// TypeUndefined is the starting value. LoadData and CreateGeomByDef replace it
				/// through SetTypeByData, which chooses from Param and Radius.
				/// </summary>
				TypeUndefined
			}

			/// <summary>
			/// Starts true. Only SetAllStationsActive and SetAllStationsInRangeInactive change it
			/// in this class, and it is not serialized.
			/// </summary>
			private bool isActive=true;
			private bool isNewAdded;
			private TypeDef type = TypeDef.TypeUndefined;
			/// <summary>
			/// Running distance along the axis. The AddStation overloads that take only coordinates
			/// derive it from the previous station plus the 2D distance.
			/// </summary>
			private double stationvalue;
			/// <summary>
			/// The only key used by CompareTo. SortAxisStations copies StationValue into it by
			/// default, so a separately set sort value survives only a call with setsortvaluenew
			/// false.
			/// </summary>
			private double sortValue;

			private double parallelSideOffset;
			private bool isParallelCalculationReady;

			private EQPTAxisStationDef connectedBaseStation;

			/// <summary>
			/// CreateGeomByDef and ExtendGeomByDef fill these from the neighbouring stations. The
			/// first station's previous value and the last station's next value keep their default
			/// 0, and neither field is serialized.
			/// </summary>
			public double PrevStationValue;
			public double NextStationValue;

			/// <summary>
			/// A radius magnitude above 0.0001 makes SetTypeByData choose an arc. The sign sets the
			/// turning direction in GetArcAngle, and a magnitude above 0.01 on the last station
			/// gives it an arc placeholder.
			/// </summary>
			private double radius;
			/// <summary>
			/// Clothoid parameter. LoadData and the parameter-taking AddStation overloads store its
			/// absolute value, and a magnitude above 0.0001 makes SetTypeByData choose a clothoid
			/// before any radius is checked.
			/// </summary>
			private double param;
			private double rightvalue;
			private double heightvalue;
			private double userValueZ;

			/// <summary>
			/// originalangle is the WINKEL value in gon (200 per π), angle is the same value in
			/// radians, and correctionangle is the tangent direction derived in LoadData that
			/// GetArcAngle and clothoid construction read.
			/// </summary>
			private double originalangle;
			private double angle;
			private double correctionangle;
			/// <summary>
			/// A segment is built only when both its start and end stations have this set. It is
			/// true by default and set again by the coordinate-based AddStation overloads.
			/// </summary>
			private bool dataReadyForCalculation = true;

			/// <summary>
			/// Curve of the segment from this station to the next, set by CreateGeomByDef. On the
			/// last station it is a placeholder arc or line with no end points set here.
			/// </summary>
			private GeoCurve geomcurve;
			/// <summary>
			/// Sampled polyline of this station's clothoid segment. The GetStationByPoint variants
			/// build it on first use and reuse it while it is non-null.
			/// </summary>
			private GeometrieManager.GeoObjectPolyline cldpolyline;

			/// <summary>
			/// Filled by CalculateVerticalPlane; it stays a default plane until that runs.
			/// </summary>
			public galnono.PlaneDefinitionCoordSys VerticalPlane = new galnono.PlaneDefinitionCoordSys();


			/// Create without data
			public EQPTAxisStationDef()
			{
			}


			/// DefineSerializationData - Define the data to serialize
			public void DefineSerializationData(SerializationCallback cb)
			{
				// Fields are handed over in a fixed order after version 1, so changing the order
				// or count changes the stored layout. Flags, neighbour values, curves, the cached
				// polyline and the vertical plane are not stored and have to be rebuilt after
				// loading.
				cb.HandleVersion(1);
				cb.AddDouble(ref stationvalue);
				cb.AddDouble(ref sortValue);
				cb.AddDouble(ref radius);
				cb.AddDouble(ref param);
				cb.AddDouble(ref rightvalue);
				cb.AddDouble(ref heightvalue);
				cb.AddDouble(ref userValueZ);
				cb.AddDouble(ref originalangle);
				cb.AddDouble(ref angle);
				cb.AddDouble(ref correctionangle);
				// The type travels as an int and is cast back, so the enum member order is part of
				// the stored data.
				type = (TypeDef)cb.AddEnum((int)type);
			}

			/// ToString - Create a string representation of the axis station definistion
			public override string ToString()
			{
				// An arc at station 12.5 with radius 300 starts "TypeArc StaVal=12.5 R=300.0
				// P=0.0"; all numbers pass through getFormatString.
				string returnstring = "";

				returnstring += this.Type.ToString() + " StaVal=" + EQPAxisTool.getFormatString(this.stationvalue) +
					" R=" + EQPAxisTool.getFormatString(this.radius) +
					" P=" + EQPAxisTool.getFormatString(this.param) +
					" RensWert=" + EQPAxisTool.getFormatString(this.rightvalue) +
					" HochWert=" + EQPAxisTool.getFormatString(this.heightvalue);



				return returnstring;
			}



			public bool IsActive
			{
				get
				{
					return isActive;
				}
				set
				{
					isActive = value;
				}
			}

			public bool IsNewAdded { get => isNewAdded; set => isNewAdded = value; }

			/// <summary>
			/// Compares SortValue only, so two stations with equal sort values compare as 0.
			/// List.Sort is not stable, so such stations may swap places.
			/// </summary>
			public int CompareTo(EQPTAxisStationDef other)
			{
				return sortValue.CompareTo(other.sortValue);
			}

			/// Zugriff auf den Stationsendwert
			public double StationValue
			{
				get {
					return stationvalue;
				}
				set {
					stationvalue = value;
				}
			}


			public double SortValue { get => sortValue; set => sortValue = value; }

			public double ParallelSideOffset
			{
				get => parallelSideOffset;
				set => parallelSideOffset = value;
			}

			public bool IsParallelCalculationReady
			{
				get => isParallelCalculationReady;
				set => isParallelCalculationReady = value;
			}

			public EQPTAxisStationDef ConnectedBaseStation
			{
				get => connectedBaseStation;
				set => connectedBaseStation = value;
			}


			/// <summary>
			/// Copies RightValue, HeightValue and UserValueZ into the given point's X, Y and Z.
			/// </summary>
			public void SetToPoint(solsaBex.InterfacePointBase point)
			{
				point.X = this.rightvalue;
				point.Y = this.heightvalue;
				point.Z = this.userValueZ;
			}

			/// Zugriff auf den Radiuswert
			public double Radius
			{
				get
				{
					return radius;
				}
				set
				{
					radius = value;
				}
			}

			/// Zugriff auf den Parameter der Klothoide
			public double Param
			{
				get
				{
					return param;
				}
				set
				{
					param = value;
				}
			}

			/// Zugriff auf die Rechtswertes des Stationspunktes
			public double RightValue
			{
				get
				{
					return rightvalue;
				}
				set
				{
					rightvalue = value;
				}
			}

			/// Zugriff auf die Hochwertes des Stationspunktes
			public double HeightValue
			{
				get
				{
					return heightvalue;
				}
				set
				{
					heightvalue = value;
				}
			}

			/// Zugriff auf den UserValue des Stationspunktes
			public double UserValueZ
			{
				get
				{
					return userValueZ;
				}
				set
				{
					userValueZ = value;
				}
			}

			/// Zugriff auf den Ursprungswinkel (original) des Pflockes
			public double OriginalAngle
			{
				get
				{
					return originalangle;
				}
				set
				{
					originalangle = value;
				}
			}

			/// Zugriff auf den Winkel des Pflockes
			public double Angle
			{
				get
				{
					return angle;
				}
				set
				{
					angle = value;
				}
			}

			/// Zugriff auf den Winkel des Pflockes
			public double CorrectionAngle
			{
				get
				{
					return correctionangle;
				}
				set
				{
					correctionangle = value;
				}
			}

			/// Zugriff auf den Pflocktyp
			public TypeDef Type
			{
				get
				{
					return type;
				}
				set
				{
					type = value;
				}
			}

			/// Zugriff auf die Achsgeometrie
			public GeoCurve GeomCurve
			{
				get
				{
					return geomcurve;
				}
				set
				{
					geomcurve = value;
				}
			}

			/// Zugriff auf die Cld Polylinie
			public GeoObjectPolyline CLDPolyLinie
			{
				get
				{
					return cldpolyline;
				}
				set
				{
					cldpolyline = value;
				}
			}

			public bool DataReadyForCalculation
			{
				get
				{
					return dataReadyForCalculation;
				}
				set
				{
					dataReadyForCalculation = value;
				}
			}

			/// <summary>
			/// Builds a one-unit cross line on each side of this station on the given axis and sets
			/// VerticalPlane as the vertical plane through its two end points. The axis geometry
			/// must cover the station. If no cross line is found, the plane is still built from the
			/// default line's end points.
			/// </summary>
			public void CalculateVerticalPlane(EQPTAxisDef axis)
			{
				GeoLine newCrossLine = new GeoLine();

				GeoPoint startPoint = new GeoPoint();

				bool lineready = axis.CreateLineAtStation(this.stationvalue, 1d, 1d, ref newCrossLine, ref startPoint);

				VerticalPlane.CreateThroughTwoPointsVertical(newCrossLine.GetStartpoint(), newCrossLine.GetEndpoint());

				VerticalPlane.CreateInternalPlaneTroughZero();
				VerticalPlane.CreateTransform();
			}


			#region 3d Daten zum Abschnitt

			/// <summary>
			/// X, Y and Z alias RightValue, HeightValue and UserValueZ, so InterfacePointBase
			/// consumers such as PointDistance3D in IsClosed3D see the station coordinates.
			/// </summary>
			public double X
			{
				get
				{
					return this.RightValue;
				}
				set
				{
					RightValue = value;
				}
			}

			public double Y
			{
				get
				{
					return this.HeightValue;
				}
				set
				{
					HeightValue = value;
				}
			}

			public double Z
			{
				get
				{
					return this.UserValueZ;
				}
				set
				{
					UserValueZ = value;
				}
			}

			public bool Is3D
			{
				get { return true; }
			}

			#endregion


			/// CreateStationDataCopy
			public EQPTAxisStationDef CreateStationDataCopy(EQPTAxisDef axisdef)
			{
				// The target axis's virtual CreateNewStation creates the copy, so an axis subclass
				// receives its own station type. Only the definition values and the type are
				// copied; SortValue, flags, curves and the plane stay at their defaults.
				EQPTAxisStationDef newax = axisdef.CreateNewStation();

				newax.stationvalue = this.stationvalue;
				newax.radius = this.radius;
				newax.param = this.param;
				newax.rightvalue = this.rightvalue;
				newax.heightvalue = this.heightvalue;
				newax.userValueZ = this.userValueZ;
				newax.originalangle = this.originalangle;
				newax.angle = this.angle;
				newax.correctionangle = this.correctionangle;

				newax.type = this.type;

				return newax;
			}
			/// Übernimmt den Typ des Pflockes durch Testen der Werte
			public void SetTypeByData()
			{
				// Param wins over Radius, and both use a 0.0001 threshold. Param 0.00005 with
				// Radius 200 gives an arc, and zero for both gives a line.
				if (Math.Abs(this.Param) > 0.0001d)
				{
					this.Type = TypeDef.TypeClothoid;
				}
				else if (Math.Abs(this.Radius) > 0.0001d)
				{
					this.Type = TypeDef.TypeArc;
				}
				else
				{
					this.Type = TypeDef.TypeLine;
				}
			}
			/// Übernimmt den Typ des Pflockes durch Testen des Haupttypstring
			public void SetTypeByString(string typestring)
			{
				// Only the exact strings ß, K and G map to clothoid, arc and line, and anything
				// else gives TypeUndefined. A null string throws because CompareTo is called on
				// it.
				if (typestring.CompareTo("ß") == 0)
				{
					this.Type = TypeDef.TypeClothoid;
				}
				else if (typestring.CompareTo("K") == 0)
				{
					this.Type = TypeDef.TypeArc;
				}
				else if (typestring.CompareTo("G") == 0)
				{
					this.Type = TypeDef.TypeLine;
				}
				else
				{
					this.Type = TypeDef.TypeUndefined;
				}
			}



		}

		/// <summary>
		/// Result record of GetCutpointsByLine. Station comes from GetStationByPoint, and IsValid
		/// is cleared when that lookup fails. The segment stations are filled only in absolute
		/// mode, where SegmentEndStation is null for the last station.
		/// </summary>
		public class EQPTAxisCutPoint
		{
			public GeoPoint CutPoint = new GeoPoint();
			public double Station;
			public GeoTool.SideDef OnSide;
			public bool IsValid = true;
			public EQPTAxisStationDef SegmentStartStation;
			public EQPTAxisStationDef SegmentEndStation;

			public EQPTAxisCutPoint()
			{
			}
		}


		/// EQPTAxisDef
		public class EQPTAxisDef : GeoCurve, SerializationInterface
		{
			/// <summary>
			/// LoadData records NoCoordinates; nothing in this class records Unknown.
			/// </summary>
			public enum ErrorCodeDef
			{
				Unknown,
				NoCoordinates
			}

			private bool hasErrors;
			/// <summary>
			/// Ordered station list. After CreateGeomByDef, the entry at index i carries the curve
			/// for the segment to index i + 1.
			/// </summary>
			private List<EQPTAxisStationDef> axisstations = new List<EQPTAxisStationDef>();


			/// <summary>
			/// Call counter of extendByPoint, used only in its message text.
			/// </summary>
			private int count;
			/// <summary>
			/// Connected curve rebuilt by CreateGeomByDef and appended to by ExtendGeomByDef; the
			/// AXIS property exposes it.
			/// </summary>
			GeoConnectedCurve AxisGeom = new GeoConnectedCurve();
			/// <summary>
			/// errorRowIndex and errorRowCode run in parallel; entry k of each describes the same
			/// failed row.
			/// </summary>
			private List<int> errorRowIndex = new List<int>();
			private List<ErrorCodeDef> errorRowCode = new List<ErrorCodeDef>();

			/// <summary>
			/// Tolerance handed to the curve point evaluations. The range checks in the station
			/// queries use their own local values.
			/// </summary>
			private double tolerance = 0.1000000;
			GeoExtents extends = new GeoExtents();


			/// Create without data
			public EQPTAxisDef()
			{

			}


			/// DefineSerializationData - Define the data to serialize
			public void DefineSerializationData(SerializationCallback cb)
			{
				// Only the station list is stored. CreateGeomByDef has to run after loading before
				// any geometry query works.
				cb.HandleVersion(1);

				cb.AddGenericObjectList(axisstations);
			}

			public EQPTAxisDef CreateCopy()
			{
				// Copies every station's definition through CreateStationDataCopy, then rebuilds
				// the geometry. Curves are rebuilt rather than shared, and the copy's error lists
				// start empty.
				EQPTAxisDef newaxis = new EQPTAxisDef();

				foreach (EQPTAxisStationDef station in axisstations)
				{
					newaxis.axisstations.Add(station.CreateStationDataCopy(newaxis));
				}

				// The build result is not passed on; the copy is returned even when a clothoid
				// calculation fails.
				bool cacheResult = newaxis.CreateGeomByDef();

				return newaxis;
			}

			/// <summary>
			/// Every station this class creates comes from here, so overriding it lets a subclass
			/// supply its own station type.
			/// </summary>
			public virtual EQPTAxisStationDef CreateNewStation()
			{
				return new EQPTAxisStationDef();
			}

			public void SetSortvalueByStationvalue()
			{
				foreach (EQPTAxisStationDef axstation in axisstations)
				{
					axstation.SortValue = axstation.StationValue;
				}
			}


			/// <summary>
			/// With the default argument the list ends up ordered by StationValue. Passing false
			/// keeps the existing SortValue entries, such as those set by AddStationWithSortValue.
			/// </summary>
			public void SortAxisStations(bool setsortvaluenew = true)
			{
				if (setsortvaluenew) SetSortvalueByStationvalue();
				axisstations.Sort();

			}


			/// <summary>
			/// Adds 24 evenly spaced stations inside every segment whose start station has a
			/// non-zero radius, using points taken from the current geometry. CreateGeomByDef must
			/// have run first, because CreateLineAtStation skips stations without a curve.
			/// </summary>
			public void CreateAdditionalArcStations()
			{
				GeoLine CrossLine = new GeoLine();
				List<AddStationClass> stationPointList = new List<AddStationClass>();

				for (int i = 1; i < axisstations.Count; i++)
				{
					EQPTAxisStationDef station = axisstations[i - 1];
					EQPTAxisStationDef stationnext = axisstations[i];

					if (Math.Abs(station.Radius) > 0)
					{
						// Splits the segment into 25 steps. A segment from 0 to 50 gets stations
						// 2, 4, … 48.
						int stationmax = 25;
						double acktStation = station.StationValue;
						double diffvalue = (stationnext.StationValue - station.StationValue) / stationmax;

						for (int j = 1; j < stationmax; j++)
						{
							acktStation += diffvalue;
							AddStationClass newStationClass = new AddStationClass();
							if (this.CreateLineAtStation(acktStation, 1, 1, ref CrossLine, ref newStationClass.StationPoint))
							{
								newStationClass.StationValue = acktStation;
								stationPointList.Add(newStationClass);
							}
						}
					}
				}


				// New stations are added only after the scan, so the list is not changed while it
				// is being walked. Each gets radius 0 and no parameter, so SetTypeByData marks it
				// a line.
				foreach (AddStationClass stationClass in stationPointList)
				{
					EQPTAxisStationDef newStation = this.AddStation(stationClass.StationValue, 0,
						 stationClass.StationPoint.X, stationClass.StationPoint.Y);
				}

				// Sorting puts the new stations between their neighbours before the geometry is
				// rebuilt.
				this.SortAxisStations();
				bool result = this.CreateGeomByDef();
			}

			public List<EQPTAxisStationDef> AxisStations
			{
				get
				{

					// Returns the live list, so changes through it affect this axis; geometry is
					// not rebuilt automatically.
					return axisstations;
				}
			}
			public GeoConnectedCurve AXIS
			{
				get
				{
					return AxisGeom;
				}
			}

			/// Zugriff auf den Error-Flag der Pflockdaten
			public bool HasErrors
			{
				get
				{
					return hasErrors;
				}
				set
				{
					hasErrors = value;
				}
			}

			/// Anzahl der Zeilen mit Fehlern
			public int GetErrorCount()
			{
				return errorRowIndex.Count;
			}

			/// Zeilenindex der fehlerhaften Zeile mit dem angegebenen Index
			public int GetErrorRowIndex(int rowindex)
			{
				// rowindex is the position in the error list, and the returned value is the
				// DataView row index recorded by LoadData.
				return errorRowIndex[rowindex];
			}

			/// Zeilen Fehlercode
			public EQPTAxisDef.ErrorCodeDef GetErrorRowCode(int rowindex)
			{
				return errorRowCode[rowindex];
			}

			/// Inizialisiert die Fehlerbehandlung
			public void InitErrorHandling()
			{
				hasErrors = false;
				errorRowIndex.Clear();
				errorRowCode.Clear();
			}

			/// Fügt einen Fehler eines Pflockes hinzu
			public void AddError(int rowindex, EQPTAxisDef.ErrorCodeDef code)
			{
				hasErrors = true;
				errorRowIndex.Add(rowindex);
				errorRowCode.Add(code);
			}

			/// Initialisiert das Objekt
			public void Init()
			{
				// Clears stations and geometry but not the error lists, which InitErrorHandling
				// resets.
				axisstations.Clear();
				AxisGeom.Init();
			}

			/// <summary>
			/// Needs built geometry, since each plane is derived from a cross line at that station.
			/// </summary>
			public void CalculateVerticalPlanesAtStations()
			{
				foreach (EQPTAxisStationDef station in this.AxisStations)
				{
					station.CalculateVerticalPlane(this);
				}
			}

			public void SetAllStationsActive()
			{
				foreach (EQPTAxisStationDef station in axisstations)
				{
					station.IsActive = true;
				}
			}

			public void SetAllStationsInRangeInactive(double rangestartstation, double rangeendstation)
			{
				foreach (EQPTAxisStationDef station in axisstations)
				{
					// Both bounds are exclusive: for the range 10 to 20, stations 10, 15 and 20
					// leave only 15 inactive. The non-short-circuit & evaluates both comparisons.
					if (station.StationValue > rangestartstation &
						station.StationValue < rangeendstation)
					{
						station.IsActive = false;
					}
				}
			}


			public double GetAxisLength()
			{
				double returnValue = 0d;

				if (axisstations.Count > 0)
				{
					// This is the last station's value, not a difference. An axis running from
					// station 100 to 350 reports 350, and an empty axis reports 0.
					returnValue = axisstations[axisstations.Count - 1].StationValue;
				}

				return returnValue;
			}

			public bool GetStationRange(out double startstation, out double endstation)
			{
				bool found = false;
				// An empty list returns false with startstation at Double.MaxValue and endstation
				// at Double.MinValue. Otherwise these are the smallest and largest station values,
				// whatever the list order.
				startstation = Double.MaxValue;
				endstation = Double.MinValue;

				foreach (EQPTAxisStationDef station in axisstations)
				{
					startstation = Math.Min(startstation, station.StationValue);
					endstation = Math.Max(endstation, station.StationValue);
					found = true;
				}

				return found;
			}


			public InterfacePointBase GetStartPoint()
			{
				// Needs built geometry; an empty list makes First throw.
				return this.GetFirstStation().GeomCurve.GetStartpoint();
			}

			public InterfacePointBase GetEndPoint()
			{
				// The last station only holds the placeholder curve from CreateGeomByDef, so the
				// end point is read from the second-last station's segment.
				return this.GetSecondLastStation().GeomCurve.GetEndpoint();
			}
			/// Holt den ersten Pflock aus der Sammlung
			public EQPTAxisStationDef GetFirstStation()
			{
				return axisstations.First();
			}

			/// Holt den letzten Pflock aus der Sammlung
			public EQPTAxisStationDef GetLastStation()
			{
				return axisstations.Last();
			}

			public EQPTAxisStationDef GetSecondLastStation()
			{
				// With fewer than two stations the index is out of range and the list throws.
				return axisstations[axisstations.Count - 2];
			}


			/// Holt die Anzahl der Pflockdefinitionen
			public int GetStationCount()
			{
				return axisstations.Count;
			}

			/// Holt den Pflock mit dem angegebenen Index aus der Sammlung
			public EQPTAxisStationDef GetStationByIndex(int index)
			{
				return axisstations[index];
			}

			/// Ermittelt ob die Achse geschlossen ist.
			public bool IsClosed3D()
			{
				if (GetStationCount() > 2)
				{
					// Needs at least three stations, and compares the first and last in 3D using
					// X, Y and Z against Global.AbsoluteEpsilon.
					return GeoTool.Get().PointDistance3D(this.GetFirstStation(), this.GetLastStation()) < Global.AbsoluteEpsilon;
				}
				else
				{
					return false;
				}
			}

			/// Erweitert die Achse mit den Punkten einer Polylinie.
			/// Die Extraktion erfolgt nur in der 2D Ebene
			public void AddToAxis(GeoObjectPolyline polyline)
			{
				// Only X and Y are used. Station values chain by 2D distance from the last
				// existing station.
				foreach (GeoPoint3D point in polyline.PL)
				{
					this.AddStation(point.X, point.Y);
				}
			}

			/// Erweitert die Achse mit den Punkten einer Polylinie.
			/// Die Extraktion erfolgt in der 2D und in der 3D-Ebene
			public void AddToAxis(GeoObjectPolyline3D polyline)
			{
				foreach (GeoPoint3D point in polyline.PL)
				{
					// Like the 2D overload, but the Z value goes into UserValueZ. It does not
					// affect station values, which stay 2D.
					EQPTAxisStationDef station = this.AddStationWithValueZ(point.X, point.Y, point.Z);
				}
			}

			/// Erweitert die Achse mit den Punkten einer Polylinie mit einer
			/// als Instanz definierten Polylinie
			public void AddToAxis(solsaBex.IFGeometricCurveComplex curve)
			{
				// Vertices are read by index in order. Each becomes a station whose value is the
				// previous value plus the 2D distance.
				for (int i = 0; i < curve.IFGetVertexCount(); i++)
				{
					solsaBex.IFGeometricCurveVertex item = curve.IFGetVertexAt(i);
					EQPTAxisStationDef station = this.AddStationWithValueZ(item.X, item.Y, item.Z);
				}
			}

			/// Erweitert die Achse mit den Punkten einer Polylinie mit einem
			/// als Instanz definierten Toolobjekt
			public void AddToAxis(galvoTo.IFToolClassComplexCurve curveTool)
			{
				foreach (solsaBex.IFGeometricCurveVertex item in curveTool)
				{
					EQPTAxisStationDef station = this.AddStationWithValueZ(item.X, item.Y, item.Z);
				}
			}

			/// LoadData - lädt die Achsdaten aus einer DataTable Instanz
			public bool LoadData(DataTable data)
			{
				// Goes through a default view of the table, so rows are read in the table's own
				// order.
				DataView dv = new DataView(data);
				return LoadData(dv);
			}

			/// LoadData - lädt die Achsdaten aus einer DataView Instanz
			public bool LoadData(DataView data)
			{
				bool result = false;

				int index = 0;

				// Each row becomes one appended station; the existing list is not cleared here.
				// Returns true when at least one row was added.
				foreach (DataRowView row in data)
				{
					try
					{
						EQPTAxisStationDef axdef = CreateNewStation();

						// Dots are replaced by commas before double.Parse, which uses the current
						// culture. A missing or unparsable Station, RADIUS or Parameter value
						// throws to the outer catch and the row is dropped.
						axdef.StationValue = double.Parse(row["Station"].ToString().Replace(".", ","));
						axdef.Radius = double.Parse(row["RADIUS"].ToString().Replace(".", ","));
						axdef.Param = Math.Abs(double.Parse(row["Parameter"].ToString().Replace(".", ",")));

						// Missing coordinates record NoCoordinates for this row index, but the
						// station is still added with coordinates 0.
						try
						{
							axdef.RightValue = double.Parse(row["RechtsWert"].ToString().Replace(".", ","));
							axdef.HeightValue = double.Parse(row["Hochwert"].ToString().Replace(".", ","));
						}
						catch (System.Exception)
						{
							this.AddError(index, ErrorCodeDef.NoCoordinates);
						}

						axdef.Angle = 0d;
						try
						{
							axdef.OriginalAngle = double.Parse(row["WINKEL"].ToString().Replace(".", ","));
							// Angle is the WINKEL value converted from gon to radians. The
							// correction angle in degrees is 450° − WINKEL in degrees: WINKEL 100
							// gon is 90°, giving 360°, that is 2π before TrimAngle. Any parse
							// failure leaves Angle at 0 and the other two untouched.
							axdef.Angle = axdef.OriginalAngle * Math.PI / 200;
							axdef.CorrectionAngle = GeoTool.Get().TrimAngle((((((axdef.OriginalAngle / 200d) * 180d) - 270d) * -1d) + 180d) / 180d * Math.PI);
						}
						catch (System.Exception)
						{
						}
						
						try
						{
							// A DBNull cell turns into an empty string, which gives TypeUndefined
							// and so falls back to SetTypeByData below.
							string typestring = row["Hauptkor"].ToString();
							axdef.SetTypeByString(typestring);
						}
						catch
						{
							axdef.Type = EQPTAxisStationDef.TypeDef.TypeUndefined;
						}

						if (axdef.Type == EQPTAxisStationDef.TypeDef.TypeUndefined)
							axdef.SetTypeByData();

						axisstations.Add(axdef);

						result = true;

					}
					catch (System.Exception)
					{
					}
					// index counts every row, including dropped ones, so error indices match
					// DataView positions.
					++index;
				}

				return result;
			}

			/// WriteDataToTable - Schreibt die berechneten Stationsdaten in eine DataTable
			public bool WriteDataToTable(DataTable data)
			{
				// Writes computed values back into the table that LoadData read. Row i is matched
				// with station i, so rows must be in station order, and nothing is written unless
				// the counts match. Any exception returns false and may leave the table partly
				// updated.
				bool result = false;
				try
				{
					int index = 0;

					EQPTAxisStationDef lastStation = null;
					EQPTAxisStationDef axdef = null;

					if (data.Rows.Count == axisstations.Count)
					{
						for (index = 0; index < axisstations.Count; index++)
						{
							// Parsing the current RADIUS also fails the whole write when the cell
							// is not numeric; for clothoids the value is replaced by the radius
							// computed from the curve.
							double lastradius = double.Parse(data.Rows[index]["RADIUS"].ToString().Replace(".", ","));


							axdef = axisstations[index];


							if (axdef.Type == EQPTAxisStationDef.TypeDef.TypeClothoid)
							{
								// The clothoid station's GeomCurve has to be a GeoClothoid, as
								// CreateGeomByDef sets it for ready stations.
								lastradius = ((GeoClothoid)axdef.GeomCurve).GetCalculatedRadius();
							}

							data.Rows[index]["RADIUS"] = lastradius;



							if (axdef.GeomCurve != null)
							{
								double direction = 0;
								// A clothoid takes its start direction from the previous segment's
								// end direction, or 0 when it is first. Other types use their own
								// start direction, the backward direction turned by π.
								if (axdef.Type == EQPTAxisStationDef.TypeDef.TypeClothoid)
								{
									if (lastStation != null)
										direction = lastStation.GeomCurve.GetDirectionAngle();
								}
								else
								{
									direction = GeoTool.Get().TrimAngle(axdef.GeomCurve.GetDirectionAngleBackwards() +
										Math.PI);
								}

								if (double.IsInfinity(direction) == false)
								{
									bool writeWinkel = true;

									// The first row is left without a written angle when it starts
									// a clothoid.
									if (index == 0 && axdef.Type == EQPTAxisStationDef.TypeDef.TypeClothoid)
									{
										writeWinkel = false;
									}

									if (writeWinkel)
									{
										// Converts radians to gon, then mirrors with 500 − gon,
										// which is the same mapping as 450° − angle in LoadData. A
										// direction of π/2 is 100 gon, and |100 − 500| gives 400
										// before TrimAngleNGON.
										double angleg = GeoTool.Get().TrimAngle(direction) * 200d / Math.PI;
										angleg = GeoTool.Get().TrimAngleNGON(Math.Abs(angleg - 500));
										data.Rows[index]["WINKEL"] = angleg;
									}
								}

								// Länge der Geometrie erneut schreiben
								data.Rows[index]["2D-Länge"] = axdef.GeomCurve.GetLength();
							}



							// An existing G, K or ß code is kept; only other or empty codes are
							// replaced from the station type. An undefined type writes nothing.
							bool writeTypeString = true;
							if (data.Rows[index]["Hauptkor"] != null)
							{
								string typestring = data.Rows[index]["Hauptkor"].ToString();
								if (typestring.CompareTo("ß") == 0 ||
									typestring.CompareTo("K") == 0 ||
									typestring.CompareTo("G") == 0)
								{
									writeTypeString = false;
								}
							}
							if (writeTypeString)
							{
								if (axdef.Type == EQPTAxisStationDef.TypeDef.TypeLine)
								{
									data.Rows[index]["Hauptkor"] = "G";
								}
								else if (axdef.Type == EQPTAxisStationDef.TypeDef.TypeArc)
								{
									data.Rows[index]["Hauptkor"] = "K";
								}
								else if (axdef.Type == EQPTAxisStationDef.TypeDef.TypeClothoid)
								{
									data.Rows[index]["Hauptkor"] = "ß";
								}
							}







							lastStation = axdef;
						}


						// Die Bogenlänge kann im 2D Berich nochmals neu berechnet werden

						for (index = (data.Rows.Count - 1); index > 0; index--)
						{
							DataRow currRow = data.Rows[index - 1];
							DataRow nextRow = data.Rows[index];

							nextRow["2D-Länge"] = currRow["2D-Länge"];
							double stat = double.Parse(nextRow["Station"].ToString().Replace(".", ","));
							double statprev = double.Parse(currRow["Station"].ToString().Replace(".", ","));

							double staDif = stat - statprev;
							nextRow["2D-DLänge"] = staDif;
						}

						// The first row has no predecessor, so its length is 0, and its 2D-DLänge
						// cell is left as it was.
						data.Rows[0]["2D-Länge"] = 0d;

						result = true;
					}
				}
				catch
				{
					result = false;
				}
				return result;
			}
			/// Fügt eine Station am Ende der Achsattributsliste hinzu
			public EQPTAxisStationDef AddStation(double rechtswert, double hochwert)
			{
				// Appends a straight-line station. Its value is the previous station value plus
				// the 2D distance: from station 100 at (0,0), the point (3,4) gets station 105.
				// The first station gets 0.
				EQPTAxisStationDef newstat = CreateNewStation();

				double stationval = 0d;
				if (axisstations.Count > 0)
				{
					EQPTAxisStationDef lastStat = axisstations[axisstations.Count - 1];
					stationval = lastStat.StationValue +
					GeoTool.Get().CoordDistance2D(lastStat.RightValue, lastStat.HeightValue, rechtswert, hochwert);
				}

				newstat.StationValue = stationval;
				newstat.Radius = 0;
				newstat.RightValue = rechtswert;
				newstat.HeightValue = hochwert;
				newstat.DataReadyForCalculation = true;
				newstat.SetTypeByData();

				axisstations.Add(newstat);

				return newstat;
			}
			/// Fügt eine Station am Ende der Achsattributsliste hinzu
			public EQPTAxisStationDef AddStation(double rechtswert, double hochwert, double radius)
			{
				// Like the two-coordinate overload but with a radius, so SetTypeByData marks the
				// station an arc when |radius| exceeds 0.0001.
				EQPTAxisStationDef newstat = CreateNewStation();

				double stationval = 0d;
				if (axisstations.Count > 0)
				{
					EQPTAxisStationDef lastStat = axisstations[axisstations.Count - 1];
					stationval = lastStat.StationValue +
					GeoTool.Get().CoordDistance2D(lastStat.RightValue, lastStat.HeightValue, rechtswert, hochwert);
				}

				newstat.StationValue = stationval;
				newstat.Radius = radius;
				newstat.RightValue = rechtswert;
				newstat.HeightValue = hochwert;
				newstat.DataReadyForCalculation = true;
				newstat.SetTypeByData();

				axisstations.Add(newstat);

				return newstat;
			}

			/// Fügt eine Station am Ende der Achsattributsliste hinzu
			public EQPTAxisStationDef AddStationWithValueZ(double rechtswert, double hochwert, double zvalue)
			{
				// Radius and parameter stay 0, so these stations always become lines.
				EQPTAxisStationDef newstat = CreateNewStation();

				double stationval = 0d;
				if (axisstations.Count > 0)
				{
					EQPTAxisStationDef lastStat = axisstations[axisstations.Count - 1];
					stationval = lastStat.StationValue +
					GeoTool.Get().CoordDistance2D(lastStat.RightValue, lastStat.HeightValue, rechtswert, hochwert);
				}

				newstat.StationValue = stationval;
				newstat.RightValue = rechtswert;
				newstat.HeightValue = hochwert;
				newstat.UserValueZ = zvalue;
				newstat.DataReadyForCalculation = true;
				newstat.SetTypeByData();

				axisstations.Add(newstat);

				return newstat;
			}


			/// Fügt eine Station am Ende der Achsattributsliste hinzu
			public EQPTAxisStationDef AddStation(double stationswert,
				double radius,
				double rechtswert,
				double hochwert)
			{
				// The station value is taken as given with no chaining. SortValue stays 0 until
				// SortAxisStations runs, and DataReadyForCalculation keeps its default.
				EQPTAxisStationDef newax = CreateNewStation();

				newax.StationValue = stationswert;
				newax.Radius = radius;
				newax.RightValue = rechtswert;
				newax.HeightValue = hochwert;
				newax.SetTypeByData();

				axisstations.Add(newax);
				return newax;
			}
			/// Fügt eine Station am Ende der Achsattributsliste hinzu
			public EQPTAxisStationDef AddStation(double stationswert,
				double radius,
				double rechtswert,
				double hochwert,
				double zvalue)
			{
				EQPTAxisStationDef newax = CreateNewStation();

				newax.StationValue = stationswert;
				newax.Radius = radius;
				newax.RightValue = rechtswert;
				newax.HeightValue = hochwert;
				newax.UserValueZ = zvalue;
				newax.SetTypeByData();

				axisstations.Add(newax);
				return newax;
			}

			/// Fügt eine Station am Ende der Achsattributsliste hinzu
			public EQPTAxisStationDef AddStationWithSortValue(double stationswert, double sortwert,
				double radius,
				double rechtswert,
				double hochwert,
				double zvalue)
			{
				// A later CreateGeomByDef resorts with setsortvaluenew true and overwrites this
				// sort value with the station value.
				EQPTAxisStationDef newax = CreateNewStation();

				newax.StationValue = stationswert;
				newax.SortValue = sortwert;
				newax.Radius = radius;
				newax.RightValue = rechtswert;
				newax.HeightValue = hochwert;
				newax.UserValueZ = zvalue;
				newax.SetTypeByData();

				axisstations.Add(newax);
				return newax;
			}
			/// Fügt eine Station am Ende der Achsattributsliste hinzu
			public EQPTAxisStationDef AddStation(double stationswert,
				double radius,
				double winkel,
				double param,
				double rechtswert,
				double hochwert)
			{
				// winkel goes straight into Angle; CorrectionAngle stays at its default, and that
				// is what arcs and clothoids are built from.
				EQPTAxisStationDef newax = CreateNewStation();

				newax.StationValue = stationswert;
				newax.Radius = radius;
				newax.Angle = winkel;
				newax.Param = Math.Abs(param);
				newax.RightValue = rechtswert;
				newax.HeightValue = hochwert;
				newax.SetTypeByData();

				axisstations.Add(newax);
				return newax;
			}
			/// Fügt eine Station am Ende der Achsattributsliste hinzu
			public EQPTAxisStationDef AddStation(double stationswert,
				double radius,
				double winkel,
				double param,
				double rechtswert,
				double hochwert,
				string typestring)
			{
				// The type comes from the code string and is not checked against radius or
				// parameter. An unknown string leaves TypeUndefined, which CreateGeomByDef
				// resolves with SetTypeByData for segment starts.
				EQPTAxisStationDef newax = CreateNewStation();

				newax.StationValue = stationswert;
				newax.Radius = radius;
				newax.Angle = winkel;
				newax.Param = Math.Abs(param);
				newax.RightValue = rechtswert;
				newax.HeightValue = hochwert;
				newax.SetTypeByString(typestring);

				axisstations.Add(newax);
				return newax;
			}

			/// Holt den Wert der Station am Anfang der Station
			public double GetStartStation()
			{
				// First and last refer to list order, which matches station order only after
				// sorting; both throw on an empty list.
				return axisstations.First().StationValue;
			}

			/// Holt den Wert der Station am Ende der Station
			public double GetEndStation()
			{
				return axisstations.Last().StationValue;
			}


			public double GetCenterStation()
			{
				// Midpoint of the first and last station values: 100 and 300 give 200.
				return ((GetEndStation() - GetStartStation()) / 2d) + GetStartStation();
			}


			/// Erstellt die Geometriedaten aus den Dfinitionsdaten
			public bool CreateGeomByDef()
			{
				// Rebuilds the whole connected curve from the station definitions in three passes:
				// segment curves, clothoid neighbour links, then clothoid calculation. Returns
				// false as soon as a clothoid calculation fails, leaving later clothoids
				// uncalculated. With fewer than two stations only an empty curve remains.
				bool result = true;

				GeoPoint fp = new GeoPoint();
				GeoPoint fpnext = new GeoPoint();

				// Sorting first resets every SortValue to its StationValue, so index order equals
				// station order for all later passes.
				this.SortAxisStations();

				AxisGeom.Init();
				AxisGeom.AddCurvesStart();


				for (int i = 0; i < axisstations.Count - 1; i++)
				{
					EQPTAxisStationDef fs = axisstations[i];
					EQPTAxisStationDef fsnext = axisstations[i + 1];

					// Neighbour values are updated for every pair, including pairs whose geometry
					// is skipped.
					fs.NextStationValue = fsnext.StationValue;
					fsnext.PrevStationValue = fs.StationValue;


					// A pair with either station not ready gets no curve, and the start station
					// keeps its previous GeomCurve, possibly null. The other query methods skip
					// null curves.
					if (fs.DataReadyForCalculation & fsnext.DataReadyForCalculation)
					{
						fp.setCoord(fs.RightValue, fs.HeightValue);
						fpnext.setCoord(fsnext.RightValue, fsnext.HeightValue);

						if (fs.Type == EQPTAxisStationDef.TypeDef.TypeUndefined)
						{
							axisstations[i].SetTypeByData();
						}

						// The clothoid is built from both coordinates plus the start station's
						// radius, correction angle and parameter. Its geometry is finished only in
						// the later passes.
						if (fs.Type == EQPTAxisStationDef.TypeDef.TypeClothoid)
						{
							AxisGeom.AddCurvesAddClothoid(fp,
								fpnext, fs.Radius, fs.CorrectionAngle, fs.Param);
							fs.GeomCurve = AxisGeom.GetLastCurve();
						}

						else if (fs.Type == EQPTAxisStationDef.TypeDef.TypeArc)
						{
							double arcangle = EQPAxisTool.GetArcAngle(fs, fsnext);
							AxisGeom.AddCurvesAddArc(fs.RightValue, fs.HeightValue, fsnext.RightValue,
								fsnext.HeightValue, fs.Radius, arcangle);
							fs.GeomCurve = AxisGeom.GetLastCurve();
						}

						else
						{
							AxisGeom.AddCurvesAddLine(fp,
								fpnext);
							fs.GeomCurve = AxisGeom.GetLastCurve();
						}
					}

					// The last station gets a placeholder arc when |radius| exceeds 0.01,
					// otherwise a line, and its type is overwritten to match. The placeholder is
					// not added to AxisGeom, but it gives a clothoid ending here a following curve
					// to link to.
					if (i == axisstations.Count - 2)
					{
						// At the end of axis add a curve in same direction
						if (Math.Abs(fsnext.Radius) > 0.01d)
						{
							GeoArc newtempGeo = new GeoArc();
							newtempGeo.RADIUS = fsnext.Radius;
							fsnext.GeomCurve = newtempGeo;
							fsnext.Type = EQPTAxisStationDef.TypeDef.TypeArc;
						}
						else
						{
							GeoLine newtempGeo = new GeoLine();
							fsnext.GeomCurve = newtempGeo;
							fsnext.Type = EQPTAxisStationDef.TypeDef.TypeLine;
						}
					}

				}

				// lastStat advances on every pair, so a clothoid's previous curve is the preceding
				// station's curve even if that pair was not ready.
				EQPTAxisStationDef lastStat = null;

				for (int i = 1; i < axisstations.Count; i++)
				{
					EQPTAxisStationDef fs = axisstations[i - 1];
					EQPTAxisStationDef fsnext = axisstations[i];

					if (fs.DataReadyForCalculation & fsnext.DataReadyForCalculation)
					{
						if (fs.GeomCurve is GeoClothoid)
						{
							GeoToolClothoid calctool = ((GeoClothoid)fs.GeomCurve).CalculationTool;
							if (lastStat == null)
							{
								calctool.SetCurves(null, fsnext.GeomCurve);
							}
							else
							{
								calctool.SetCurves(lastStat.GeomCurve, fsnext.GeomCurve);
							}
							calctool.CheckType();
						}
					}

					lastStat = fs;
				}


				// Calculation runs only after all links are set, since each clothoid reads its
				// neighbours' curves.
				for (int i = 1; i < axisstations.Count; i++)
				{
					EQPTAxisStationDef fs = axisstations[i - 1];
					EQPTAxisStationDef fsnext = axisstations[i];

					if (fs.DataReadyForCalculation & fsnext.DataReadyForCalculation)
					{
						if (fs.GeomCurve is GeoClothoid)
						{
							if (((GeoClothoid)fs.GeomCurve).CalculationTool.CalculateData() == false)
							{
								return false;
							}
						}
					}
				}

				return result;
			}
						/// Erstellt die Geometriedaten aus den Dfinitionsdaten
			public bool ExtendGeomByDef(EQPTAxisStationDef newDef)
			{
				// Appends only the segment between the last two stations to the existing AxisGeom,
				// without re-sorting. It does not link or calculate clothoids, so a clothoid added
				// this way has not been through CheckType or CalculateData. Fewer than two
				// stations return false.
				if (axisstations.Count < 2)
				{
					return false;
				}
				bool result = true;

				GeoPoint fp = new GeoPoint();
				GeoPoint fpnext = new GeoPoint();

				EQPTAxisStationDef fs = axisstations[axisstations.Count - 2];
				EQPTAxisStationDef fsnext = axisstations[axisstations.Count - 1];

				fs.NextStationValue = fsnext.StationValue;
				fsnext.PrevStationValue = fs.StationValue;

				if (fs.DataReadyForCalculation & fsnext.DataReadyForCalculation)
				{
					fp.setCoord(fs.RightValue, fs.HeightValue);
					fpnext.setCoord(fsnext.RightValue, fsnext.HeightValue);

					if (fs.Type == EQPTAxisStationDef.TypeDef.TypeUndefined)
					{
						fs.SetTypeByData();
					}

					if (fs.Type == EQPTAxisStationDef.TypeDef.TypeClothoid)
					{
						AxisGeom.AddCurvesAddClothoid(fp,
							fpnext, fs.Radius, fs.CorrectionAngle, fs.Param);
						fs.GeomCurve = AxisGeom.GetLastCurve();
					}

					else if (fs.Type == EQPTAxisStationDef.TypeDef.TypeArc)
					{
						double arcangle = EQPAxisTool.GetArcAngle(fs, fsnext);
						AxisGeom.AddCurvesAddArc(fs.RightValue, fs.HeightValue, fsnext.RightValue,
							fsnext.HeightValue, fs.Radius, arcangle);
						fs.GeomCurve = AxisGeom.GetLastCurve();
					}

					else
					{
						AxisGeom.AddCurvesAddLine(fp,
							fpnext);
						fs.GeomCurve = AxisGeom.GetLastCurve();
					}
				}

				// As in CreateGeomByDef, the new last station gets a placeholder curve and its
				// type is changed to match.
				if (Math.Abs(fsnext.Radius) > 0.01d)
				{
					GeoArc newtempGeo = new GeoArc();
					newtempGeo.RADIUS = fsnext.Radius;
					fsnext.GeomCurve = newtempGeo;
					fsnext.Type = EQPTAxisStationDef.TypeDef.TypeArc;
				}
				else
				{
					GeoLine newtempGeo = new GeoLine();
					fsnext.GeomCurve = newtempGeo;
					fsnext.Type = EQPTAxisStationDef.TypeDef.TypeLine;
				}

				return result;
			}

			/// SetTolerance - sets internal tolerancevalue used for internal calculation
			public void SetTolerance(double tol)
			{
				// Affects the point evaluations in the cross line queries, not the range
				// tolerances inside them.
				tolerance = tol;
			}

			/// CalculateStationIndex
			public bool CalculateStationIndex(double stationvalue, out int stationindex)
			{
				// Finds the station nearest to stationvalue within 0.002. Stations at 10.000 and
				// 10.0015 with a query of 10.001 give differences 0.001 and 0.0005, so the second
				// index wins. Nothing within range returns false with index −1.
				bool ready = false;
				stationindex = -1;
				double mindif = 0.002d;
				for (int i = 0; i < AxisStations.Count; i++)
				{
					double dif = Math.Abs(AxisStations[i].StationValue - stationvalue);
					if (dif < mindif)
					{
						mindif = dif;
						stationindex = i;
						ready = true;
					}
				}

				return ready;
			}
			/// CreateLineAtStationWithBiSection - erzeugt für die angegebene Station mit zwei Seitenabständen einem Schnittpunkt
			/// eine Linie quer zur Achse mit einem Mittelschnittpunkt
			public bool TryCreateLineAtStationWithBiSection(double station, double offsetleft, double offsetright, out GeoLine profileLine, out GeoPoint cutPoint)
			{
				// Creates fresh output objects and delegates, so callers need no prepared
				// instances.
				profileLine = new GeoLine();
				cutPoint = new GeoPoint();
				return this.CreateLineAtStationWithBiSection(station, offsetleft, offsetright, ref profileLine, ref cutPoint);
			}

			/// CreateLineAtStationWithBiSection - erzeugt für die angegebene Station mit zwei Seitenabständen einem Schnittpunkt
			/// eine Linie quer zur Achse mit einem Mittelschnittpunkt
			public bool CreateLineAtStationWithBiSection(double station, double offsetleft, double offsetright, ref GeoLine querschnittlinie, ref GeoPoint schnittpunkt)
			{
				// The normal cross line is computed first; the bisector version replaces it only
				// in the cases calcBiSection handles.
				bool result = CreateLineAtStation(station, offsetleft, offsetright, ref querschnittlinie, ref schnittpunkt);
				if (result)
				{
					calcBiSection(station, offsetleft, offsetright, ref querschnittlinie, ref schnittpunkt);
				}

				return result;
			}


			/// <summary>
			/// Only for a station matching an interior vertex within 0.002 whose previous and
			/// current segments are both lines. The cross line is then turned to the bisector of
			/// the corner, so offsets are measured perpendicular to it. In all other cases the
			/// perpendicular line stays as it is.
			/// </summary>
			private void calcBiSection(double station, double offsetleft, double offsetright, ref GeoLine querschnittlinie, ref GeoPoint schnittpunkt)
			{
				int index;
				if (CalculateStationIndex(station, out index))
				{
					if (index > 0)
					{
						if (index < (AxisStations.Count - 1))
						{
							EQPTAxisStationDef curr = AxisStations[index];
							EQPTAxisStationDef prev = AxisStations[index - 1];
							EQPTAxisStationDef next = AxisStations[index + 1];

							if (prev.GeomCurve is GeoLine)
							{
								if (curr.GeomCurve is GeoLine)
								{
									GeoPoint pointPrev = new GeoPoint();
									GeoPoint pointNext = new GeoPoint();
									GeoPoint pointResultone = new GeoPoint();
									GeoPoint pointResulttwo = new GeoPoint();
									double dirangle = 0d;

									// Two helper points lie 10 units from the cut point, one
									// toward the previous vertex and one toward the next. The
									// direction from the first to the second averages the two
									// legs.
									GeoTool.Get().CalculatePointVector(schnittpunkt, 10d, GeoTool.Get().CoordDirection(curr.RightValue, curr.HeightValue,  prev.RightValue, prev.HeightValue), ref pointPrev);
									bool noerr = GeoTool.Get().CalculatePointVector(schnittpunkt, 10d, GeoTool.Get().CoordDirection(curr.RightValue, curr.HeightValue,  next.RightValue, next.HeightValue), ref pointNext);
									dirangle = GeoTool.Get().PointDirection(pointPrev, pointNext);
									// The left offset is laid at +90° and the right at −90° from
									// that averaged direction, as in CreateLineAtStation.
									noerr = GeoTool.Get().CalculatePointVector(schnittpunkt, offsetleft, dirangle + GeoTool.M_PI_2, ref pointResultone);
									noerr = GeoTool.Get().CalculatePointVector(schnittpunkt, offsetright, dirangle - GeoTool.M_PI_2, ref pointResulttwo);

									querschnittlinie.SetPoints(pointResultone, pointResulttwo);
								}
							}
						}
					}
				}
			}

			/// CreateLineAtStation - erzeugt für die angegebene Station mit zwei Seitenabständen
			public bool CreateLineAtStation(double station, double offsetleft, double offsetright,
				ref GeoLine querschnittlinie, ref GeoPoint schnittpunkt)
			{
				// Finds the segment holding the station and builds a cross line through its axis
				// point: SP lies offsetleft to the left at +90° from the direction, and EP lies
				// offsetright to the right at −90°. Needs built geometry. Returns false for an
				// empty axis, a station outside the rounded range, or when no segment evaluates.
				if (axisstations.Count == 0)
				{
					return false;
				}
				// Achtung ab hier alles Detailrechnung erfolgt in cloth klasse
				// Ich habe hier die einzelnen Segmentachsen getrennt
				bool result = false;
				GeoPoint resultpoint = new GeoPoint();
				GeoPoint workpoint = new GeoPoint();
				double resultdirection = 0d;

				// Range tolerance for segment matching, separate from the evaluation tolerance
				// field.
				double tolerace = 0.01d;

				// Rounding to five decimals lets a station that differs from the ends only by
				// floating noise pass, while −0.005 on an axis starting at 0 is rejected.
				if (Math.Round(station, 5) < Math.Round(axisstations[0].StationValue, 5) ||
					Math.Round(station, 5) > Math.Round(axisstations.Last().StationValue,5))
				{
					return false;
				}
				
				for (int i = 1; i < axisstations.Count; i++)
				{
					EQPTAxisStationDef prevStation = axisstations[i - 1];
					EQPTAxisStationDef nextStation = axisstations[i];
					if (prevStation.GeomCurve != null)
					{
						bool isInRange = false;
						// A segment matches from 0.01 before its start up to, but not including,
						// its end. Only the last segment also accepts its end plus 0.01. For
						// stations 0, 50 and 100, a query of 100 falls to the second segment, and
						// 49.995 to the first.
						if (station >= (prevStation.StationValue - tolerace) && station < nextStation.StationValue)
						{
							isInRange = true;
						}
						else if (i >= (axisstations.Count - 1))
						{
							if (station >= prevStation.StationValue)
							{
								if (station <= (nextStation.StationValue + tolerace))
								{
									isInRange = true;
								}
							}
						}
						if (isInRange)
						{
							// Non-clothoid curves are evaluated by distance from the segment
							// start.
							double actStationValue = station - prevStation.StationValue;
							if (prevStation.GeomCurve is GeoClothoid)
							{
								// A clothoid's tool takes absolute station values together with
								// both segment ends instead of a local distance.
								if (((GeoClothoid)prevStation.GeomCurve).CalculationTool.GetPointAndAngleByValue(prevStation.StationValue, station, nextStation.StationValue, ref resultpoint, ref resultdirection))
								{
									GeoTool.Get().CalculatePointVector(resultpoint, offsetleft, resultdirection + GeoTool.M_PI_2, ref workpoint);
									querschnittlinie.SP = workpoint;
									GeoTool.Get().CalculatePointVector(resultpoint, offsetright, resultdirection - GeoTool.M_PI_2, ref workpoint);
									querschnittlinie.EP = workpoint;
									schnittpunkt.set(resultpoint);
									result = true;
									break;
								}
							}

							else if (prevStation.GeomCurve is GeoArc)
							{
								// Arcs are evaluated with a sweep recomputed by GetArcAngle, so
								// they follow the same angle that built them.
								if ((prevStation.GeomCurve as GeoArc).GetPointAndAngleByValueOver180(actStationValue, EQPAxisTool.GetArcAngle(prevStation, nextStation), tolerance, ref resultpoint, ref resultdirection))
								{
									bool noerr = GeoTool.Get().CalculatePointVector(resultpoint, offsetleft, resultdirection + GeoTool.M_PI_2, ref workpoint);
									querschnittlinie.SP = workpoint;
									noerr = GeoTool.Get().CalculatePointVector(resultpoint, offsetright, resultdirection - GeoTool.M_PI_2, ref workpoint);
									querschnittlinie.EP = workpoint;
									schnittpunkt.set(resultpoint);
									result = true;
									break;
								}
							}
							else
							{
								if (prevStation.GeomCurve.GetPointAndAngleByValue(actStationValue, tolerance, ref resultpoint, ref resultdirection))
								{
									bool noerr = GeoTool.Get().CalculatePointVector(resultpoint, offsetleft, resultdirection + GeoTool.M_PI_2, ref workpoint);
									querschnittlinie.SP = workpoint;
									GeoTool.Get().CalculatePointVector(resultpoint, offsetright, resultdirection - GeoTool.M_PI_2, ref workpoint);
									querschnittlinie.EP = workpoint;
									schnittpunkt.set(resultpoint);
									result = true;
									break;
								}
							}
						}
					}
				}

				return result;
			}

			/// CreateLineAtLastStation - erzeugt für die angegebene Station mit zwei Seitenabständen
			public bool CreateLineAtLastStation(double offsetleft, double offsetright,
				ref GeoLine querschnittlinie, ref GeoPoint schnittpunkt)
			{
				// Evaluates the second-last segment at the last station, which avoids the
				// placeholder curve on the last station. Needs at least two stations and a curve
				// on the second-last one.
				if (axisstations.Count < 2)
				{
					return false;
				}

				bool result = false;
				GeoPoint resultpoint = new GeoPoint();
				GeoPoint workpoint = new GeoPoint();
				double resultdirection = 0d;

				EQPTAxisStationDef prevStation = axisstations[axisstations.Count - 2];
				EQPTAxisStationDef nextStation = axisstations[axisstations.Count - 1];

				double stationval = nextStation.StationValue;
				// Local distance equals the segment's full station length, that is, its end point.
				double actStationValue = nextStation.StationValue - prevStation.StationValue;
				if (prevStation.GeomCurve is GeoClothoid)
				{
					if (((GeoClothoid)prevStation.GeomCurve).CalculationTool.GetPointAndAngleByValue(prevStation.StationValue, stationval, nextStation.StationValue, ref 
						resultpoint, ref resultdirection))
					{
						GeoTool.Get().CalculatePointVector(resultpoint, offsetleft, resultdirection + GeoTool.M_PI_2, ref workpoint);
						querschnittlinie.SP = workpoint;
						GeoTool.Get().CalculatePointVector(resultpoint, offsetright, resultdirection - GeoTool.M_PI_2, ref workpoint);
						querschnittlinie.EP = workpoint;
						schnittpunkt.set(resultpoint);
						result = true;
					}
				}

				else if (prevStation.GeomCurve is GeoArc)
				{
					if ((prevStation.GeomCurve as GeoArc).GetPointAndAngleByValueOver180(actStationValue, EQPAxisTool.GetArcAngle(prevStation, nextStation), tolerance, ref resultpoint, ref resultdirection))
					{
						GeoTool.Get().CalculatePointVector(resultpoint, offsetleft, resultdirection + GeoTool.M_PI_2, ref workpoint);
						querschnittlinie.SP = workpoint;
						GeoTool.Get().CalculatePointVector(resultpoint, offsetright, resultdirection - GeoTool.M_PI_2, ref workpoint);
						querschnittlinie.EP = workpoint;
						schnittpunkt.set(resultpoint);
						result = true;
					}
				}
				else if (prevStation.GeomCurve.GetPointAndAngleByValue(actStationValue, tolerance, ref resultpoint, ref resultdirection))
				{
					GeoTool.Get().CalculatePointVector(resultpoint, offsetleft, resultdirection + GeoTool.M_PI_2, ref workpoint);
					querschnittlinie.SP = workpoint;
					GeoTool.Get().CalculatePointVector(resultpoint, offsetright, resultdirection - GeoTool.M_PI_2, ref workpoint);
					querschnittlinie.EP = workpoint;
					schnittpunkt.set(resultpoint);
					result = true;
				}
				return result;
			}

			/// CreateLineAtStation - erzeugt für die angegebene Station mit zwei Kreuzungsprofilseitenabständen
			public bool CreateLineAtStationCrossProfile(double station, double offsetone, double offsettwo,
				ref GeoLine querschnittlinie, ref GeoPoint schnittpunkt)
			{
				// Like CreateLineAtStation, but both end points use direction −90°, so offsetone
				// and offsettwo are signed distances on the same side. There is no range pre-check
				// or empty-list check, and segment matching uses a 0.001 tolerance.
				bool result = false;
				GeoPoint resultpoint = new GeoPoint();
				GeoPoint workpoint = new GeoPoint();
				double resultdirection = 0d;
				double tolerace = 0.001d;
				for (int i = 1; i < axisstations.Count; i++)
				{
					EQPTAxisStationDef prevStation = axisstations[i - 1];
					EQPTAxisStationDef nextStation = axisstations[i];
					bool isInRange = false;
					if (station >= (prevStation.StationValue - tolerace) && station < nextStation.StationValue)
					{
						isInRange = true;
					}
					else if (i >= (axisstations.Count - 1))
					{
						if (station >= prevStation.StationValue)
						{
							if (station <= (nextStation.StationValue + tolerace))
							{
								isInRange = true;
							}
						}
					}
					if (isInRange)
					{
						double actStationValue = station - prevStation.StationValue;
						if (prevStation.GeomCurve != null)
						{
							if (prevStation.GeomCurve is GeoClothoid)
							{
								if (((GeoClothoid)prevStation.GeomCurve).CalculationTool.GetPointAndAngleByValue(prevStation.StationValue, station, nextStation.StationValue, ref 
									resultpoint, ref 
									resultdirection))
								{
									bool noerr = GeoTool.Get().CalculatePointVector(resultpoint, offsetone, resultdirection - GeoTool.M_PI_2, ref workpoint);
									querschnittlinie.SP = workpoint;
									noerr = GeoTool.Get().CalculatePointVector(resultpoint, offsettwo, resultdirection - GeoTool.M_PI_2, ref workpoint);
									querschnittlinie.EP = workpoint;
									schnittpunkt.set(resultpoint);
									result = true;
									break;
								}
							}

							else if (prevStation.GeomCurve is GeoArc)
							{
								if ((prevStation.GeomCurve as GeoArc).GetPointAndAngleByValueOver180(actStationValue, EQPAxisTool.GetArcAngle(prevStation, nextStation), tolerance, ref resultpoint, ref resultdirection))
								{
									GeoTool.Get().CalculatePointVector(resultpoint, offsetone, resultdirection - GeoTool.M_PI_2, ref workpoint);
									querschnittlinie.SP = workpoint;
									bool noerr = GeoTool.Get().CalculatePointVector(resultpoint, offsettwo, resultdirection - GeoTool.M_PI_2, ref workpoint);
									querschnittlinie.EP = workpoint;
									schnittpunkt.set(resultpoint);
									result = true;
									break;
								}
							}
							else
							{
								if (prevStation.GeomCurve.GetPointAndAngleByValue(actStationValue, tolerance, ref resultpoint, ref resultdirection))
								{
									bool noerr = GeoTool.Get().CalculatePointVector(resultpoint, offsetone, resultdirection - GeoTool.M_PI_2, ref workpoint);
									querschnittlinie.SP = workpoint;
									GeoTool.Get().CalculatePointVector(resultpoint, offsettwo, resultdirection - GeoTool.M_PI_2, ref workpoint);
									querschnittlinie.EP = workpoint;
									schnittpunkt.set(resultpoint);
									result = true;
									break;
								}
							}
						}
					}
				}


				return result;
			}


			/// <summary>
			/// Builds a fresh polyline of the whole axis on every call, so repeated side tests
			/// repeat that work.
			/// </summary>
			public override GeoTool.SideDef GetPointSide(InterfacePointBase ps)
			{
				return this.CreatePolylineWithArcs().GetPointSide(ps);
			}

			/// <summary>
			/// Writes the axis point at the middle station, with offset 0 and height 0, into the
			/// given point object.
			/// </summary>
			public bool GetCenterPoint3D(GeoPoint3D resultpoint)
			{
				return GetPoint3D(this.GetCenterStation(), 0, 0, ref resultpoint);
			}

			/// Holt den Punkt der Achse mit seinem Abstand zur Achse und der Höhe
			public bool GetPoint3D(double station, double abstand, double hoehe, ref GeoPoint3D resultpoint)
			{
				// Finds the axis point at the station, moves it abstand along direction −90°, and
				// sets Z to hoehe directly. A negative abstand moves to the other side.
				// resultpoint is changed only on success, and matching uses a 0.001 tolerance.
				bool result = false;
				GeoPoint resultpoint2d = new GeoPoint();
				GeoPoint workpNext = new GeoPoint();
				double directionangle = 0d;


				double tolerace = 0.001d;
				for (int i = 1; i < axisstations.Count; i++)
				{
					EQPTAxisStationDef prevStation = axisstations[i - 1];
					EQPTAxisStationDef nextStation = axisstations[i];
					bool isInRange = false;
					if (station >= (prevStation.StationValue - tolerace) && station < nextStation.StationValue)
					{
						isInRange = true;
					}
					else if (i >= (axisstations.Count - 1))
					{
						if (station >= prevStation.StationValue)
						{
							if (station <= (nextStation.StationValue + tolerace))
							{
								isInRange = true;
							}
						}
					}
					if (isInRange)
					{
						double actStationValue = station - prevStation.StationValue;
						if (prevStation.GeomCurve != null)
						{
							if (prevStation.GeomCurve is GeoClothoid)
							{
								if (((GeoClothoid)prevStation.GeomCurve).CalculationTool.GetPointAndAngleByValue(prevStation.StationValue, station, nextStation.StationValue, ref 
									resultpoint2d, ref 
									directionangle))
								{
									bool noerr = GeoTool.Get().CalculatePointVector(resultpoint2d, abstand, directionangle - GeoTool.M_PI_2, ref workpNext);
									resultpoint.X = workpNext.X;
									resultpoint.Y = workpNext.Y;
									resultpoint.Z = hoehe;
									result = true;
									break;
								}
							}
							else
							{
								// Arcs here use the plain evaluation by local distance rather than
								// the sweep-aware variant of the cross line queries.
								if (prevStation.GeomCurve.GetPointAndAngleByValue(actStationValue, ref resultpoint2d, ref directionangle))
								{
									bool noerr = GeoTool.Get().CalculatePointVector(resultpoint2d, abstand, directionangle - GeoTool.M_PI_2, ref workpNext);
									resultpoint.X = workpNext.X;
									resultpoint.Y = workpNext.Y;
									resultpoint.Z = hoehe;
									result = true;
									break;
								}
							}
						}
					}
				}


				return result;
			}

			/// Holt den Punkt der Achse mit seinem Abstand zur Achse und der Höhe mit Indexausgabe
			public bool GetPoint3D(double station, double abstand, double hoehe, ref GeoPoint3D resultpoint,
				out int indexstart, out int indexend)
			{
				// Same as the basic overload, and also reports the start and end indices of the
				// matched segment. Both stay −1 when no segment matches.
				bool result = false;
				GeoPoint resultpoint2d = new GeoPoint();
				GeoPoint workpNext = new GeoPoint();
				double directionangle = 0d;


				indexstart = -1;
				indexend = -1;

				double tolerace = 0.001d;
				for (int i = 1; i < axisstations.Count; i++)
				{
					EQPTAxisStationDef prevStation = axisstations[i - 1];
					EQPTAxisStationDef nextStation = axisstations[i];
					bool isInRange = false;
					if (station >= (prevStation.StationValue - tolerace) && station < nextStation.StationValue)
					{
						isInRange = true;
					}
					else if (i >= (axisstations.Count - 1))
					{
						if (station >= prevStation.StationValue)
						{
							if (station <= (nextStation.StationValue + tolerace))
							{
								isInRange = true;
							}
						}
					}
					if (isInRange)
					{
						// The indices are set as soon as a segment matches, even if its curve is
						// null or evaluation then fails.
						indexstart = i - 1;
						indexend = i;

						double actStationValue = station - prevStation.StationValue;
						if (prevStation.GeomCurve != null)
						{
							if (prevStation.GeomCurve is GeoClothoid)
							{
								if (((GeoClothoid)prevStation.GeomCurve).CalculationTool.GetPointAndAngleByValue(prevStation.StationValue, station, nextStation.StationValue, ref 
									resultpoint2d, ref 
									directionangle))
								{
									bool noerr = GeoTool.Get().CalculatePointVector(resultpoint2d, abstand, directionangle - GeoTool.M_PI_2, ref workpNext);
									resultpoint.X = workpNext.X;
									resultpoint.Y = workpNext.Y;
									resultpoint.Z = hoehe;
									result = true;
									break;
								}
							}
							else
							{
								if (prevStation.GeomCurve.GetPointAndAngleByValue(actStationValue, ref resultpoint2d, ref directionangle))
								{
									bool noerr = GeoTool.Get().CalculatePointVector(resultpoint2d, abstand, directionangle - GeoTool.M_PI_2, ref workpNext);
									resultpoint.X = workpNext.X;
									resultpoint.Y = workpNext.Y;
									resultpoint.Z = hoehe;
									result = true;
									break;
								}
							}
						}
					}
				}


				return result;
			}

			/// Holt den Punkt der Achse mit seinem Abstand zur Achse und der Höhe mit Indexausgabe
			public bool GetPoint3D(double station, double abstand, double hoehe, GeoPoint3D resultpoint
				, out int indexstart)
			{
				// The point object is passed by value but its X, Y and Z are written, so the
				// caller's instance receives the result. indexstart is set as in the overload
				// above.
				bool result = false;
				GeoPoint resultpoint2d = new GeoPoint();
				GeoPoint workpNext = new GeoPoint();
				double directionangle = 0d;


				indexstart = -1;

				double tolerace = 0.001d;
				for (int i = 1; i < axisstations.Count; i++)
				{
					EQPTAxisStationDef prevStation = axisstations[i - 1];
					EQPTAxisStationDef nextStation = axisstations[i];
					bool isInRange = false;
					if (station >= (prevStation.StationValue - tolerace) && station < nextStation.StationValue)
					{
						isInRange = true;
					}
					else if (i >= (axisstations.Count - 1))
					{
						if (station >= prevStation.StationValue)
						{
							if (station <= (nextStation.StationValue + tolerace))
							{
								isInRange = true;
							}
						}
					}
					if (isInRange)
					{
						indexstart = i - 1;

						double actStationValue = station - prevStation.StationValue;
						if (prevStation.GeomCurve != null)
						{
							if (prevStation.GeomCurve is GeoClothoid)
							{
								if (((GeoClothoid)prevStation.GeomCurve).CalculationTool.GetPointAndAngleByValue(prevStation.StationValue, station, nextStation.StationValue, ref 
									resultpoint2d, ref 
									directionangle))
								{
									bool noerr = GeoTool.Get().CalculatePointVector(resultpoint2d, abstand, directionangle - GeoTool.M_PI_2, ref workpNext);
									resultpoint.X = workpNext.X;
									resultpoint.Y = workpNext.Y;
									resultpoint.Z = hoehe;
									result = true;
									break;
								}
							}
							else
							{
								if (prevStation.GeomCurve.GetPointAndAngleByValue(actStationValue, ref resultpoint2d, ref directionangle))
								{
									bool noerr = GeoTool.Get().CalculatePointVector(resultpoint2d, abstand, directionangle - GeoTool.M_PI_2, ref workpNext);
									resultpoint.X = workpNext.X;
									resultpoint.Y = workpNext.Y;
									resultpoint.Z = hoehe;
									result = true;
									break;
								}
							}
						}
					}
				}


				return result;
			}

			/// Holt den nächststein Punkt auf der Achse zu einem angegebenen Punkt
			public bool GetNearestPoint(InterfacePointBase originalPoint, out GeoPoint pointOnAxis, out double stationOnAxis,
				out EQPTAxisStationDef stationDefOnAxis, out GeoTool.SideDef sideOnAxis)
			{
				// Finds the station through GetStationByPoint and evaluates the axis point there
				// with a cross line. pointOnAxis gets only X and Y. stationDefOnAxis is non-null
				// only when a station vertex was nearer than every segment projection.
				pointOnAxis = null;
				stationOnAxis = 0;
				stationDefOnAxis = null;
				sideOnAxis = GeoTool.SideDef.SideUndefined;

				double foundStation;
				GeoTool.SideDef foundSide;
				EQPTAxisStationDef foundStationDef;
				if (!GetStationByPoint(originalPoint, out foundStation, out foundSide, out _, out _, out foundStationDef))
				{
					return false;
				}

				GeoLine querschnitt = new GeoLine();
				GeoPoint schnittpunkt = new GeoPoint();
				// The offsets 5 only shape the unused cross line; the cut point is the same for
				// any offset.
				if (CreateLineAtStation(foundStation, 5, 5, ref querschnitt, ref schnittpunkt))
				{
					pointOnAxis = new GeoPoint();
					pointOnAxis.X = schnittpunkt.X;
					pointOnAxis.Y = schnittpunkt.Y;
					stationOnAxis = foundStation;
					stationDefOnAxis = foundStationDef;
					sideOnAxis = foundSide;
					return true;
				}
				return false;
			}

			/// Holt die Achsstation des Abschnittes mit der angegebenen Station
			public bool GetStationByPoint(InterfacePointBase stationpoint,
				out double station, bool getFirst = false)
			{
				int nearestIndex;
				bool isOnStation;
				GeoTool.SideDef side;
				// getFirst lets the search stop at the first line or arc whose projection distance
				// is below 1e-6.
				return GetStationByPoint(stationpoint, out station, out side, out nearestIndex, out isOnStation, getFirst);
			}
			/// Holt die Achsstation des Abschnittes mit der angegebenen Station
			public bool GetStationByPoint(InterfacePointBase stationpoint,
				out double station, out GeoTool.SideDef side)
			{
				int nearestIndex;
				bool isOnStation;
				return GetStationByPoint(stationpoint, out station, out side, out nearestIndex, out isOnStation);
			}


			/// Holt die Achsstation des Abschnittes mit der angegebenen Station
			public bool GetStationByPoint(InterfacePointBase param_stationpoint,
				out double station, out GeoTool.SideDef side, out int nearestIndex, out bool isOnStation, bool getFirst = false)
			{
				// Projects the point onto every segment and keeps the smallest distance, with
				// station = segment start value + distance along the segment. A station vertex
				// that is strictly nearer then replaces it. On a line from (0,0) to (100,0) with
				// stations 0 and 100, the point (30,4) gives distance 4 and station 30, because
				// both vertices are farther.
				bool result = false;

				station = 0;

				double minrotdifstation = double.MaxValue;

				double actrotdif = 0;

				double startval = 0;
				double currval = 0;

				GeoPoint resultpoint = new GeoPoint();
				GeoPoint ptest = new GeoPoint();
				GeoTool.SideDef onSide;

				int resultindex = -1;
				double tol = 0.000001d;


				isOnStation = false;
				int segindex, pind;
				double mydist;



				side = GeoTool.SideDef.SideUndefined;
				nearestIndex = -1;

				EQPTAxisStationDef fs = null;
				EQPTAxisStationDef fsn = null;

				for (int i = 1; i < axisstations.Count; i++)
				{
					ptest.set(param_stationpoint);
					fs = axisstations[i - 1];
					fsn = axisstations[i];
					if (fs.GeomCurve != null)
					{

						if (fs.GeomCurve is GeoLine)
						{
							// A line counts only when the check reports MeetAbsolute. Otherwise
							// only the vertex pass below can yield a result for this segment.
							if (GeoTool.MeetPointDef.MeetAbsolute == GeoTool.Get().CheckPointOnLineDistance(fs.GeomCurve.GetStartpoint(), fs.GeomCurve.GetEndpoint(), ptest, ref resultpoint, out actrotdif))
							{

								if (actrotdif < minrotdifstation)
								{
									minrotdifstation = actrotdif;
									resultindex = i;

									startval = GeoTool.Get().PointDistance(fs.GeomCurve.GetStartpoint(), resultpoint);
									currval = fs.StationValue;
									side = fs.GeomCurve.GetPointSide(ptest);
									// With getFirst, a near-zero distance stops the segment scan
									// early. The vertex pass still runs afterwards.
									if (getFirst && (actrotdif < tol))
									{
										break;
									}
								}
							}
						}

						else if (fs.GeomCurve is GeoArc)
						{
							GeoArc geoArc = (fs.GeomCurve as GeoArc);
							if (GeoTool.MeetPointDef.MeetAbsolute == geoArc.CheckPointOnArcDistanceAndParam(ptest, ref resultpoint, out actrotdif, out mydist))
							{
								if (actrotdif < minrotdifstation)
								{
									minrotdifstation = actrotdif;
									resultindex = i;

									startval = mydist;
									currval = fs.StationValue;
									side = fs.GeomCurve.GetPointSide(ptest);
									if (getFirst && (actrotdif < tol))
									{
										break;
									}
								}
							}
						}

						else
						{
							mydist = 0;

							// Clothoids and any other curve type are searched on a 0.1-spaced
							// polyline, built once and cached on the station.
							if (fs.CLDPolyLinie == null)
							{
								fs.CLDPolyLinie = this.GetPolylineFromClothoide(fs.StationValue, fsn.StationValue);
							}


							if (fs.CLDPolyLinie.GetClosestSegment(ptest, ref resultpoint, out actrotdif,
								out mydist, out onSide, out segindex,
								out pind, getFirst))
							{
								if (actrotdif < minrotdifstation)
								{
									minrotdifstation = actrotdif;
									resultindex = i;

									startval = mydist;
									currval = fs.StationValue;
									side = onSide;
								}
							}
						}

					}
				}

				// nearestIndex is the index of the segment's end station when a segment wins.
				if (resultindex >= 0)
				{
					result = true;
					station = currval + startval;
					nearestIndex = resultindex;
				}
				// A vertex wins only if strictly closer than the best segment. Then station and
				// index come from the vertex and isOnStation is true, but side keeps the value
				// from the segment scan.
				for (int i = 0; i < axisstations.Count; i++)
				{
					fs = axisstations[i];
					actrotdif = GeoTool.Get().CoordDistance2D(param_stationpoint.X, param_stationpoint.Y, fs.RightValue, fs.HeightValue);
					if (actrotdif < minrotdifstation)
					{
						minrotdifstation = actrotdif;
						station = fs.StationValue;
						nearestIndex = i;
						isOnStation = true;
						result = true;
					}
				}
				return result;
			}


			/// Holt die Achsstation des Abschnittes mit der angegebenen Station
			public bool GetStationByPoint(InterfacePointBase param_stationpoint,
				out double station, out GeoTool.SideDef side, out int nearestIndex, out bool isOnStation, out EQPTAxisStationDef onStationDef)
			{

				// Same search as the getFirst overload without early exit, and additionally
				// returns the station object when a vertex wins. onStationDef stays null when a
				// segment projection wins.
				bool result = false;

				station = 0;

				double minrotdifstation = double.MaxValue;

				double actrotdif = 0;

				double startval = 0;
				double currval = 0;

				GeoPoint resultpoint = new GeoPoint();
				GeoPoint ptest = new GeoPoint();
				GeoTool.SideDef fsideIndex = GeoTool.SideDef.SideUndefined;

				int resultindex = -1;
				
				isOnStation = false;
				int segindex, pind;
				double mydist;



				side = GeoTool.SideDef.SideUndefined;
				nearestIndex = -1;
				onStationDef = null;

				EQPTAxisStationDef fs = null;
				EQPTAxisStationDef fsn = null;

				for (int i = 1; i < axisstations.Count; i++)
				{
					ptest.set(param_stationpoint);
					fs = axisstations[i - 1];
					fsn = axisstations[i];
					if (fs.GeomCurve != null)
					{

						if (fs.GeomCurve is GeoLine)
						{
							if (GeoTool.MeetPointDef.MeetAbsolute == GeoTool.Get().CheckPointOnLineDistance(fs.GeomCurve.GetStartpoint(), fs.GeomCurve.GetEndpoint(), ptest, ref resultpoint, out actrotdif))
							{

								if (actrotdif < minrotdifstation)
								{
									minrotdifstation = actrotdif;
									resultindex = i;

									startval = GeoTool.Get().PointDistance(fs.GeomCurve.GetStartpoint(), resultpoint);
									currval = fs.StationValue;
									side = fs.GeomCurve.GetPointSide(ptest);
								}
							}
						}

						else if (fs.GeomCurve is GeoArc)
						{
							GeoArc geoArc = (fs.GeomCurve as GeoArc);
							if (GeoTool.MeetPointDef.MeetAbsolute == geoArc.CheckPointOnArcDistanceAndParam(ptest, ref resultpoint, out actrotdif, out mydist))
							{
								if (actrotdif < minrotdifstation)
								{
									minrotdifstation = actrotdif;
									resultindex = i;

									startval = mydist;
									currval = fs.StationValue;
									side = fs.GeomCurve.GetPointSide(ptest);
								}
							}
						}

						else
						{
							mydist = 0;

							if (fs.CLDPolyLinie == null)
							{
								fs.CLDPolyLinie = this.GetPolylineFromClothoide(fs.StationValue, fsn.StationValue);
							}


							if (fs.CLDPolyLinie.GetClosestSegment(ptest, ref resultpoint, out actrotdif,
								out mydist, out fsideIndex, out segindex,
								out pind, false))
							{
								if (actrotdif < minrotdifstation)
								{
									minrotdifstation = actrotdif;
									resultindex = i;

									startval = mydist;
									currval = fs.StationValue;
									side = fsideIndex;
								}
							}
						}

					}
				}

				if (resultindex >= 0)
				{
					result = true;
					station = currval + startval;
					nearestIndex = resultindex;
				}
				for (int i = 0; i < axisstations.Count; i++)
				{
					fs = axisstations[i];
					actrotdif = GeoTool.Get().CoordDistance2D(param_stationpoint.X, param_stationpoint.Y, fs.RightValue, fs.HeightValue);
					if (actrotdif < minrotdifstation)
					{
						minrotdifstation = actrotdif;
						station = fs.StationValue;
						onStationDef = fs;
						nearestIndex = i;
						isOnStation = true;
						result = true;
					}
				}
				return result;
			}
			/// Holt die Achsstation des Abschnittes mit der angegebenen Station
			public bool GetStationByPointOnSide(GeoPoint param_stationpoint,
				GeoTool.SideDef onside, out double station, out GeoTool.SideDef side, out int nearestIndex)
			{

				// Segment-only search that accepts a projection only when the point lies on the
				// requested side of that segment; there is no vertex pass. Returns false when no
				// segment qualifies.
				bool result = false;

				station = 0;

				double minrotdifstation = double.MaxValue;

				double actrotdif = 0;

				double startval = 0;
				double currval = 0;

				GeoPoint resultpoint = new GeoPoint();
				GeoPoint ptest = new GeoPoint();
				GeoTool.SideDef fsideIndex = GeoTool.SideDef.SideUndefined;

				int resultindex = -1;

				int segindex, pind;
				double mydist;



				side = GeoTool.SideDef.SideUndefined;
				nearestIndex = -1;

				EQPTAxisStationDef fs = null;
				EQPTAxisStationDef fsn = null;

				for (int i = 1; i < axisstations.Count; i++)
				{
					ptest.set(param_stationpoint);
					fs = axisstations[i - 1];
					fsn = axisstations[i];
					if (fs.GeomCurve != null)
					{

						if (fs.GeomCurve is GeoLine)
						{
							if (GeoTool.MeetPointDef.MeetAbsolute == GeoTool.Get().CheckPointOnLineDistance(fs.GeomCurve.GetStartpoint(), fs.GeomCurve.GetEndpoint(), ptest, ref resultpoint, out actrotdif))
							{

								if (actrotdif < minrotdifstation)
								{
									// side is taken before the filter, so it holds the side of the
									// last closer candidate tested even if that one was rejected.
									side = fs.GeomCurve.GetPointSide(ptest);
									if (side == onside)
									{
										minrotdifstation = actrotdif;
										resultindex = i;

										startval = GeoTool.Get().PointDistance(fs.GeomCurve.GetStartpoint(), resultpoint);
										currval = fs.StationValue;
									}

								}
							}
						}

						else if (fs.GeomCurve is GeoArc)
						{
							GeoArc geoArc = (fs.GeomCurve as GeoArc);
							if (GeoTool.MeetPointDef.MeetAbsolute == geoArc.CheckPointOnArcDistanceAndParam(ptest, ref resultpoint, out actrotdif, out mydist))
							{
								if (actrotdif < minrotdifstation)
								{
									side = fs.GeomCurve.GetPointSide(ptest);
									if (side == onside)
									{

										minrotdifstation = actrotdif;
										resultindex = i;

										startval = mydist;
										currval = fs.StationValue;
									}
								}
							}
						}

						else
						{
							mydist = 0;

							if (fs.CLDPolyLinie == null)
							{
								fs.CLDPolyLinie = this.GetPolylineFromClothoide(fs.StationValue, fsn.StationValue);
							}


							if (fs.CLDPolyLinie.GetClosestSegment(ptest, ref resultpoint, out actrotdif,
								out mydist, out fsideIndex, out segindex,
								out pind, false))
							{
								if (actrotdif < minrotdifstation)
								{
									side = fsideIndex;
									if (side == onside)
									{
										minrotdifstation = actrotdif;
										resultindex = i;

										startval = mydist;
										currval = fs.StationValue;
									}
								}
							}
						}
					}
				}

				if (resultindex >= 0)
				{
					result = true;
					station = currval + startval;
					nearestIndex = resultindex;
				}
				return result;
			}

			/// Holt die Achsstation des Abschnittes mit der angegebenen Station
			public bool GetNearestStationPoint(GeoPoint searchpoint, out EQPTAxisStationDef prevStationPoint, out EQPTAxisStationDef nearestStationPoint
				, out EQPTAxisStationDef nextStationPoint, out double distance)
			{


				// Nearest station vertex by 2D distance, with its neighbours in list order.
				// prevStationPoint is null for the first station and nextStationPoint for the
				// last. On equal distances the earlier station is kept, and an empty list returns
				// false with distance at MaxValue.
				bool result = false;
				distance = double.MaxValue;

				prevStationPoint = null;
				nearestStationPoint = null;
				nextStationPoint = null;
				
				double mindist = double.MaxValue;
				double currdist = 0;
				for (int i = 0; i < axisstations.Count; i++)
				{
					EQPTAxisStationDef fs = axisstations[i];
					currdist = GeoTool.Get().CoordDistance2D(searchpoint.X, searchpoint.Y, fs.RightValue, fs.HeightValue);
					if (currdist < mindist)
					{
						distance = mindist = currdist;

						if(i>0)
						{
							prevStationPoint = axisstations[i - 1];
						}
						else
						{
							prevStationPoint = null;
						}
						nearestStationPoint = fs;
						if (i < axisstations.Count-1)
						{
							nextStationPoint = axisstations[i + 1];
						}
						else
						{
							nextStationPoint = null;
						}
						result = true;
					}
				}
				return result;
			}

			/// Berechnet und schreibt die Datan in die DataTable
			public bool CalculateDataToTable(DataTable data)
			{
				// Full round trip over one table: reset errors, clear stations, load rows, build
				// geometry and write results back. The CreateGeomByDef result is not checked, so a
				// failed clothoid calculation still leads to writing, and any exception gives
				// false.
				bool result = false;

				this.InitErrorHandling();
				try
				{
					this.Init();
					if (this.LoadData(data))
					{

						this.CreateGeomByDef();
						if (WriteDataToTable(data))
						{
							result = true;
						}
					}
				}
				catch (System.Exception)
				{
					result = false;
				}
				return result;
			}

			/// Holt die Cutpoints of the geometric indes the list
			public bool GetCutpointsByLine(GeoLine cutline, ref List<EQPTAxisCutPoint> cutpoints, bool absolute = true)
			{
				return GetCutpointsByLine(cutline, ref cutpoints, null, absolute);
			}

			/// Holt die Cutpoints of the geometric indes the list
			public bool GetCutpointsByLine(GeoLine cutline, ref List<EQPTAxisCutPoint> cutpoints, GeoPoint sortpoint, bool absolute = true)
			{
				// Intersects cutline with the axis, appends cut points to the existing list,
				// assigns each a station through GetStationByPoint, then sorts the whole list by
				// distance to sortpoint. Returns true if at least one cut point got a station.
				// Entries already in the list are re-stationed and sorted too.
				bool result = false;
				GeoToolIntersection tool = new GeoToolIntersection();
				double dummystation;
				GeoTool.SideDef dummysideone;
				if (absolute)
				{
					for (int i = 0; i < this.AxisStations.Count; i++)
					{
						EQPTAxisStationDef stfirst = null;
						EQPTAxisStationDef stnext = null;

						stfirst = this.AxisStations[i];
						if (i < (this.AxisStations.Count - 1))
						{
							stnext = this.AxisStations[i + 1];
						}

						// Clothoid segments are intersected as 0.1-spaced polylines; other
						// segments use their stored curve, including the placeholder curve on the
						// last station.
						GeoCurve actCurve = this.GetCutCurve(stfirst, stnext);

						if (actCurve != null)
						{
							tool.SetData(cutline, actCurve);
							if (tool.Perform())
							{
								foreach (GeoToolIntersectionPoint point in tool.CPL)
								{
									EQPTAxisCutPoint data = new EQPTAxisCutPoint();
									data.CutPoint.setCoord(point.X, point.Y);
									// OnSide is the side of the cut line's start point relative to
									// the segment, not of the cut point.
									data.OnSide = actCurve.GetPointSide(cutline.SP);
									data.SegmentStartStation = stfirst;
									data.SegmentEndStation = stnext;

									cutpoints.Add(data);
								}
							}
						}
					}
				}
				else
				{
					// Here the whole axis and the cut line both pass through ChangeLength(999999,
					// 999999) before intersecting. The caller's cutline object is modified, and
					// the segment station fields are not set.
					GeoObjectPolyline cldpolyline = this.CreatePolylineWithArcs();
					cldpolyline.ChangeLength(999999, 999999);
					cutline.ChangeLength(999999, 999999);
					tool.SetData(cutline, cldpolyline);
					if (tool.Perform())
					{
						foreach (GeoToolIntersectionPoint point in tool.CPL)
						{
							EQPTAxisCutPoint data = new EQPTAxisCutPoint();
							data.CutPoint.setCoord(point.X, point.Y);
							data.OnSide = this.AXIS.GetPointSide(cutline.SP);
							cutpoints.Add(data);
						}
					}

				}

				foreach (EQPTAxisCutPoint point in cutpoints)
				{
					if (this.GetStationByPoint(point.CutPoint, out dummystation, out dummysideone))
					{
						point.Station = dummystation;
						result = true;
					}
					else
					{
						point.IsValid = false;
					}
				}

				// Sorting runs only when sortpoint is given; otherwise the points stay in
				// intersection order.
				GeoPoint sortOnPoint = null;
				if (sortpoint == null)
				{
					cutline.GetStartpoint();
				}
				else
				{
					sortOnPoint = sortpoint;
				}

				if (sortOnPoint != null)
				{
					// Simple exchange sort in ascending distance from sortOnPoint, quadratic in
					// the number of points.
					for (int i = 0; i < cutpoints.Count; i++)
					{
						for (int j = i + 1; j < cutpoints.Count; j++)
						{
							if (GeoTool.Get().PointDistance(cutpoints[i].CutPoint, sortOnPoint) >
								GeoTool.Get().PointDistance(cutpoints[j].CutPoint, sortOnPoint))
							{
								var temp = cutpoints[i];
								cutpoints[i] = cutpoints[j];
								cutpoints[j] = temp;
							}
						}
					}
				}


				return result;
			}


			/// Begrenzung des Achsabschnittes erweitern
			public void extendByPoint(GeoPoint p)
			{
				// Grows the stored extents by the point and shows a message box with the call
				// count when any extent coordinate becomes NaN. This needs a UI context.
				count++;
				bool change = extends.ExtendByPoint(p);

				if ((double.IsNaN(extends.MinPoint.X) || double.IsNaN(extends.MaxPoint.X) || double.IsNaN(extends.MinPoint.Y) || double.IsNaN(extends.MaxPoint.Y)))
				{
					DialogResult result = System.Windows.Forms.MessageBox.Show("Nan Error in this Step "+ count.ToString());
				}
			}

			/// Erstellt eine verbundene Kurve mit den Segmenten des Achsabschnittes
			/// bei Clothoid wird für jedes Segment eine Polylinie mit dem angegebenen Segmentabstand erzeugt
			public GeoConnectedCurve createDrawingConnectedCurve(int actualSegment, GeoConnectedCurve segmentCurve = null)
			{
				// Builds a new connected curve from the station types, without using AxisGeom.
				// Clothoids become 0.1-spaced line pieces, and stations of undefined type add
				// nothing. When segmentCurve is given and actualSegment is not −1, the pieces of
				// that one segment are also appended to segmentCurve.
				GeoConnectedCurve curve = new GeoConnectedCurve();
				EQPTAxisStationDef station;
				EQPTAxisStationDef nextStation;
				for (int index = 0; index < (this.AxisStations.Count - 1); index++)
				{
					station = this.AxisStations[index];
					nextStation = this.AxisStations[index + 1];
					if (station.Type == EQPTAxisStationDef.TypeDef.TypeClothoid)
					{
						// Sampling uses CreateLineAtStation, so the clothoid pieces need built
						// geometry.
						GeoObjectPolyline geoPolyline = this.GetPolylineFromClothoide(station.StationValue, nextStation.StationValue);
						for (int pindex = 1; pindex < geoPolyline.PL.Count; pindex++)
						{
							curve.AddCurvesAddLine(geoPolyline.PL[pindex - 1], geoPolyline.PL[pindex]);
							if ((segmentCurve != null) && (actualSegment != -1))
							{
								if (actualSegment == index)
								{
									segmentCurve.AddCurvesAddLine(geoPolyline.PL[pindex - 1], geoPolyline.PL[pindex]);
								}
							}
						}
					}
					else if (station.Type == EQPTAxisStationDef.TypeDef.TypeArc)
					{
						double arcangle = EQPAxisTool.GetArcAngle(station, nextStation);
						curve.AddCurvesAddArc(station.RightValue, station.HeightValue, nextStation.RightValue, nextStation.HeightValue,
							station.Radius, arcangle);
						if ((segmentCurve != null) && (actualSegment != -1))
						{
							if (actualSegment == index)
							{
								segmentCurve.AddCurvesAddArc(station.RightValue, station.HeightValue, nextStation.RightValue, nextStation.HeightValue,
									station.Radius, arcangle);
							}
						}
					}
					else if (station.Type == EQPTAxisStationDef.TypeDef.TypeLine)
					{
						curve.AddCurvesAddLine(station.RightValue, station.HeightValue, nextStation.RightValue, nextStation.HeightValue);
						if ((segmentCurve != null) && (actualSegment != -1))
						{
							if (actualSegment == index)
							{
								segmentCurve.AddCurvesAddLine(station.RightValue, station.HeightValue, nextStation.RightValue, nextStation.HeightValue);
							}
						}
					}
				}

				return curve;
			}

			/// Zeichnet die Achse
			public void drawAxis(lorlaZa.localDisplayList GL, int actualSegment)
			{
				drawAxis(GL, actualSegment, true);
			}

			/// Zeichnet die Achse
			public void drawAxis(lorlaZa.localDisplayList GL, int actualSegment, bool drawPoints)
			{
				// Draws each segment by its station type. With actualSegment ≥ 0 the selected
				// segment is red and the rest black; with a negative value no colour is set here.
				// drawPoints adds a point at each segment start and, after the last segment, at
				// the final station.
				EQPTAxisStationDef station;
				EQPTAxisStationDef nextStation;
				for (int index = 0; index < this.AxisStations.Count - 1; index++)
				{
					station = this.AxisStations[index];
					nextStation = this.AxisStations[index + 1];
					if (actualSegment >= 0)
					{
						if (index == actualSegment)
						{
							GL.AddColorDef(Color.Red, Color.Red);
						}
						else
						{
							GL.AddColorDef(Color.Black, Color.Black);
						}
					}

					if (station.Type == EQPTAxisStationDef.TypeDef.TypeClothoid)
					{
						GeoObjectPolyline geoPolyline = this.GetPolylineFromClothoide(station.StationValue, nextStation.StationValue);
						GL.AddPolyline2D(geoPolyline);
					}
					else if (station.Type == EQPTAxisStationDef.TypeDef.TypeArc)
					{
						// The arc is drawn only if Create succeeds with the sweep from
						// GetArcAngle.
						double arcangle = EQPAxisTool.GetArcAngle(station, nextStation);
						GeoArc geoArc = new GeoArc();
						if (geoArc.Create(station.RightValue, station.HeightValue, nextStation.RightValue, nextStation.HeightValue, station.Radius, arcangle))
						{
							lorlaZa.displayObjectArc2D arc = GL.AddArc2D(geoArc);
						}
					}
					else if (station.Type == EQPTAxisStationDef.TypeDef.TypeLine)
					{
						lorlaZa.displayObjectLine3D arc = GL.AddLine2D(station.RightValue, station.HeightValue, nextStation.RightValue,
							nextStation.HeightValue);
					}
					if (drawPoints)
					{
						GL.AddPoint3D(station.RightValue, station.HeightValue, 0, 1);
						if(index == AxisStations.Count - 2)
						{
							GL.AddPoint3D(nextStation.RightValue, nextStation.HeightValue, 0, 1);
						}
					}

				}
			}

			/// Holt den Bogen- Polylinien
			public GeoObjectPolyline CreatePolylineWithArcs()
			{
				// Passes −1 so no single segment is copied; the whole axis, with arcs, becomes one
				// polyline.
				return createDrawingConnectedCurve(-1).CreatePolylineWithArc();
			}

			/// GetPolylineFromClothoide - erzeugt für ein Achssegment eine Polylinie mit 0,1m Segmenten.
			public GeoObjectPolyline GetPolylineFromClothoide(double station, double nextStation)
			{
				// Default spacing of 0.1 station units.
				return GetPolylineFromClothoide(station, nextStation, 0.1);
			}

			/// GetPolylineComplete - erstellt aus dem Klothideabschnitten eine Polylinie der Geometrie.
			public GeoObjectPolyline GetPolylineComplete()
			{
				// Adds the first station once, then only the end points of line segments. Stations
				// A (line), B (arc), C (line) and D give A, B, D, with no points added for arc or
				// clothoid segments.
				GeoObjectPolyline polyline = new GeoObjectPolyline();
				for (int index = 1; index < axisstations.Count; index++)
				{
					EQPTAxisStationDef station = axisstations[index - 1];
					EQPTAxisStationDef nextStation = axisstations[index];

					if (polyline.PL.Count < 1)
					{
						GeoPoint po = polyline.AddPoint(station.RightValue, station.HeightValue);
					}
						if (station.Type == EQPTAxisStationDef.TypeDef.TypeLine)
						{
						GeoPoint po = polyline.AddPoint(nextStation.RightValue, nextStation.HeightValue);
					}

				}

				return polyline;
			}
			/// GetPolylineFromClothoide - erzeugt für ein Achssegment eine Polylinie mit den angegebenen Segmentenabständen.
			public GeoObjectPolyline GetPolylineFromClothoide(double station, double nextStation, double segmentlength)
			{
				// Samples the built axis from station to nextStation at the given spacing through
				// CreateLineAtStation, so it works for any segment type, not only clothoids.
				// Stations that fail to evaluate are left out.
				double actStationValue = 0d;
				double l = segmentlength;

				// The count may be fractional. From 0 to 0.25 with spacing 0.1 it is 2.5, so
				// samples are taken at 0, 0.1 and 0.2.
				double count = (nextStation - station) / l;

				GeoLine actprofillinie = new GeoLine();
				GeoObjectPolyline polyline = new GeoObjectPolyline();

				// Erstelle Punkte an Cld, die für die Darstellung verwendet werden
				// zusäzlich ist auch geprüft ob es den letzten Punkt wirklich ergeben hat

				for (int i = 0; i < count; i++)
				{
					GeoPoint resultpoint = new GeoPoint();
					actStationValue = station + (i * l);
					if (CreateLineAtStation(actStationValue, 1, 1, ref actprofillinie, ref resultpoint))
					{
						polyline.AddPoint(resultpoint);
					}
				}

				// The end station is added when the last sample falls short of it by more than
				// 1e-5; in the example above 0.25 is appended.
				if (Math.Abs(nextStation - actStationValue) > 0.00001d)
				{
					GeoPoint resultpoint = new GeoPoint();
					if (CreateLineAtStation(nextStation, 1, 1, ref actprofillinie, ref resultpoint))
					{
						polyline.AddPoint(resultpoint);
					}
				}


				return polyline;
			}

			public GeoCurve GetCutCurve(EQPTAxisStationDef stfirst, EQPTAxisStationDef stnext)
			{
				// Clothoids are returned as a freshly sampled polyline because intersection uses
				// plain curves; other types return the stored curve object itself.
				GeoCurve dast = null;
				if (stfirst.GeomCurve is GeoClothoid)
				{
					dast = this.GetPolylineFromClothoide(stfirst.StationValue, stnext.StationValue);
				}
				else
				{
					dast = stfirst.GeomCurve;
				}

				return dast;
			}

			/// Internal class as help for generation additional stations on curves
			private class AddStationClass
			{
				/// <summary>
				/// Holds one station value and point computed by CreateAdditionalArcStations before
				/// the stations are added.
				/// </summary>
				public double StationValue;
				public GeoPoint StationPoint = new GeoPoint();
			}

		}
	}
}
