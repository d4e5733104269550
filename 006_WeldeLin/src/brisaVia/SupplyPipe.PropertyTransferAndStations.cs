/*
 * Backs the property grid, bulk edits and station list of a supply pipe. PropertyData copies a
 * pipe's values into editable fields in LoadData, and SaveChanges writes them all back if any one
 * differs. The two transfer classes carry partial bulk edits, and each applies only the values
 * that were explicitly set. StationCollection keeps a pipe's stations sorted and unique by station
 * value and parent pipe, and lets the station's origin decide which of two equal stations
 * survives. Each stored Station calls the collection back through its
 * StationChanged_ListOfDelegates, so the list re-sorts whenever a station changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GeometrieManager;
using zendaZa;
using torvaRel;
using callator;
using solsaBex;
using lorlaZa;
using sytaTec;
using telsaLor;
using caldero;
using fennoNor;
using galnono;
using Newtonsoft.Json.Serialization;

namespace brisaVia
{
	public partial class SupplyPipe : CommonDataNamedLine, ISupplyObject, IFormulaProvider, solsaBex.garvotor_interface_node_iconname, IPlanFrameAssignedObject, IGeoExtentable, SerializationInterface,
		garvotor_interface_drawable, IComparable<SupplyPipe>, solsaBex.isl_interface_PipePit,
		solsaBex.garvotor_interface_SupplyPipe, solsaBex.isl_interface_commonDataNamedLine, garvotor_interface_bufferedDrawable, IStationCreator,
		solsaBex.isl_interface_cpixml_export,
		solsaBex.isl_interface_Sewer,
		solsaBex.IBillingCriteriaContainer, IGeoInsideSelection, galnono.garvotor_interface_transformable, IGlobalChangeable, IAxisObject, InterfaceReferenceGUID, IRegenerateLocalGraphic,
		zendaZa.Interactive.IGuidingLines
	{
		public partial class PropertyData : graphicInteractivePropertyDataBase
		{
			/// <summary>
			/// Must run before SaveChanges, because SaveChanges compares every edited field with
			/// the values still held by internalObject to decide whether to write anything.
			/// </summary>
			public void LoadData(SupplyPipe supplyPipe)
			{
				internalObject = supplyPipe;

				_name = internalObject._name;
				_objectType = internalObject._objectType;
				_typName = internalObject.TypeName;
				_groupName = internalObject._groupName;
				_plotFrameName = internalObject.plotFrameName;
				_aussenDurchmesser = (int?)internalObject.OuterDiameter;
				_innendurchmesser = internalObject.InnerDiameter;
				_wandstaerke = internalObject.WallThickness;
				_sparte = internalObject.Branch;
				_material = internalObject.Material;
				_textSize = internalObject.textSize;
				_nameLabeling = internalObject.nameLabeling;
				_lengthLabeling = internalObject.lengthLabeling;
				_diameterLabeling = internalObject.diameterLabeling;
				_materialLabeling = internalObject.materialLabeling;
				_freeComment = internalObject.freeComment;
				_useBackgroundColorForText = internalObject.useBackgroundColorForText;
				_textBackgroundColor = internalObject.textBackgroundColor;
				_grabenbreiteE = internalObject.grabenbreiteE;
				_grabenbreiteM = internalObject.grabenbreiteM;
				_anteilProzent = internalObject.anteilProzent;
				_abdeckungDicke = internalObject.abdeckungDicke;
				_auflagerDicke = internalObject.auflagerDicke;
				_cutBack = internalObject.cutBack;
				// The cost bearer and the location are resolved from the pipe's stored IDs into
				// objects for editing; SaveChanges writes either one back only when it is
				// non-null.
				_kostentraeger = sytaTec.Kostentraeger._Instance.FindKostentraeger(internalObject._kostentraegerID);
				_ort = Garvotor_Locations.Instance.GetLocationByID(internalObject._ortID);

				_stationsVisible = internalObject.stationsVisible;
				_startStation = internalObject.startStation;
				_stationTextSize = internalObject.stationTextSize;
				_stationColor = internalObject.stationColor;

				// Rounded to three decimals for display, so 12.34567 shows as 12.346; SaveChanges
				// never writes this value back.
				calculationLength = Math.Round(internalObject.calculationLength, 3);
				_date = internalObject.ConstructionYear;
			}

			public override void SaveChanges()
			{
				// The type is looked up again by its edited name and used without a null check at
				// the comparison and the write-back, so _typName must name an existing supply pipe
				// type.
				SupplyPipeType neuerTyp;
				neuerTyp = Fachkonzept._Instance.GetSupplyPipeTypeByName(_typName);

				// A null cost bearer or location counts as unchanged, so clearing either one in
				// the grid alone never triggers a save.
				if (_name != internalObject._name ||
				    neuerTyp._GuiD != internalObject._typeKey ||
				    _groupName != internalObject._groupName ||
				    _plotFrameName != internalObject.plotFrameName ||
				    _textSize != internalObject.textSize || _nameLabeling != internalObject.nameLabeling ||
				    _lengthLabeling != internalObject.lengthLabeling ||
				    _diameterLabeling != internalObject.diameterLabeling ||
				    _materialLabeling != internalObject.materialLabeling ||
				    _freeComment != internalObject.freeComment ||
				    _useBackgroundColorForText != internalObject.UseBackgroundColorForText ||
				    _textBackgroundColor != internalObject.TextBackgroundColor ||
				    _grabenbreiteE != internalObject.grabenbreiteE || _grabenbreiteM != internalObject.grabenbreiteM ||
				    _anteilProzent != internalObject.anteilProzent || _abdeckungDicke != internalObject.abdeckungDicke ||
				    _auflagerDicke != internalObject.auflagerDicke ||
				    _cutBack != internalObject.cutBack || (_kostentraeger != null && _kostentraeger.ID != internalObject._kostentraegerID) ||
				    (_ort != null && _ort.ID != internalObject._ortID) || _stationsVisible != internalObject.stationsVisible ||
				    _startStation != internalObject.startStation || _stationTextSize != internalObject.stationTextSize ||
				    _stationColor != internalObject.stationColor || _date != internalObject.ConstructionYear)
				{
					// Once anything differs, every field is written back, including the unchanged
					// ones.
					internalObject._name = _name;
					internalObject._typeKey = neuerTyp._GuiD;
					// The group is changed through the pipe registry rather than by setting a
					// field, so the registry moves the pipe between its groups.
					SupplyPipes._Instance.MovePipeToGroup(_groupName, internalObject);
					internalObject.plotFrameName = _plotFrameName;
					internalObject.textSize = _textSize;
					internalObject.nameLabeling = _nameLabeling;
					internalObject.lengthLabeling = _lengthLabeling;
					internalObject.diameterLabeling = _diameterLabeling;
					internalObject.materialLabeling = _materialLabeling;
					internalObject.freeComment = _freeComment;
					internalObject.UseBackgroundColorForText = _useBackgroundColorForText;
					internalObject.TextBackgroundColor = _textBackgroundColor;
					internalObject.grabenbreiteE = _grabenbreiteE;
					internalObject.grabenbreiteM = _grabenbreiteM;
					internalObject.anteilProzent = _anteilProzent;
					internalObject.abdeckungDicke = _abdeckungDicke;
					internalObject.auflagerDicke = _auflagerDicke;
					internalObject.cutBack = _cutBack;
					// Billing criteria go through AssignBillingCriteria with their kind instead of
					// setting _kostentraegerID or _ortID directly.
					if (_kostentraeger != null)
						internalObject.AssignBillingCriteria(_kostentraeger.ID, BillingCriteriaExtensions.BillingCriteriaType.Kostentraeger);
					if (_ort != null)
						internalObject.AssignBillingCriteria(_ort.ID, BillingCriteriaExtensions.BillingCriteriaType.Ort);

					internalObject.stationsVisible = _stationsVisible;
					internalObject.startStation = _startStation;
					internalObject.stationTextSize = _stationTextSize;
					internalObject.stationColor = _stationColor;

					internalObject.ConstructionYear = _date;
				}
			}

			/// <summary>
			/// Redraws the edited pipe in highlighted form through the module graphic interface.
			/// </summary>
			public override void CallDrawData()
			{
				SupplyPipeModuleInterface.GI.HighlightObject(internalObject, true, false, true);
			}
		}

		/// <summary>
		/// Every setter also raises its isSet flag, so SetChangedObjectDataTo applies only the
		/// label options a user actually touched; values inherited from PosFlagOptionsVL that were
		/// never set leave the pipes unchanged.
		/// </summary>
		public class PosFlagOptionsVLTransfer : PosFlagOptionsVL, solsaBex.IGlobelDataTransferable
		{
			private bool isSetTextsize;
			private bool isSetDisplayPosFlagName;
			private bool isSetDisplayPosFlagLength;
			private bool isSetDisplayPosFlagOuterDiameter;
			private bool isSetDisplayPosFlagMaterial;
			private bool isSetFreeComment;
			private bool isSetDisplayPosFlagBackground;
			private bool isSetPosFlagColor;

			public PosFlagOptionsVLTransfer() { }

			public double Textsize
			{
				get => _textsize;
				set
				{
					_textsize = value;
					isSetTextsize = true;
				}
			}

			public bool IsSetTextsize => isSetTextsize;

			public VisibleState DisplayPosFlagName
			{
				get => _displayPosFlagName;
				set
				{
					_displayPosFlagName = value;
					isSetDisplayPosFlagName = true;
				}
			}

			public bool IsSetDisplayPosFlagName => isSetDisplayPosFlagName;

			public LengthLabelState DisplayPosFlagLength
			{
				get => _displayPosFlagLength;
				set
				{
					_displayPosFlagLength = value;
					isSetDisplayPosFlagLength = true;
				}
			}

			public bool IsSetDisplayPosFlagLength => isSetDisplayPosFlagLength;

			public VisibleState DisplayPosFlagOuterDiameter
			{
				get => _displayPosFlagOuterDiameter;
				set
				{
					_displayPosFlagOuterDiameter = value;
					isSetDisplayPosFlagOuterDiameter = true;
				}
			}

			public bool IsSetDisplayPosFlagOuterDiameter => isSetDisplayPosFlagOuterDiameter;

			public VisibleState DisplayPosFlagMaterial
			{
				get => _displayPosFlagMaterial;
				set
				{
					_displayPosFlagMaterial = value;
					isSetDisplayPosFlagMaterial = true;
				}
			}

			public bool IsSetDisplayPosFlagMaterial => isSetDisplayPosFlagMaterial;

			public string FreeComment
			{
				get => _freeComment;
				set
				{
					_freeComment = value;
					isSetFreeComment = true;
				}
			}

			public bool IsSetFreeComment => isSetFreeComment;

			public VisibleState DisplayPosFlagBackground
			{
				get => _displayPosFlagBackground;
				set
				{
					_displayPosFlagBackground = value;
					isSetDisplayPosFlagBackground = true;
				}
			}

			public bool IsSetDisplayPosFlagBackground => isSetDisplayPosFlagBackground;

			public Color PosFlagColor
			{
				get => posFlagColor;
				set
				{
					posFlagColor = value;
					isSetPosFlagColor = true;
				}
			}

			public bool IsSePosFlagColor => isSetPosFlagColor;

			private bool isSetRotation;

			public double PosFlagRotation
			{
				get => rotation;
				set
				{ rotation = value; 
					isSetRotation = true;
				}
			}

			public bool IsSetRotation => isSetRotation;

			/// <summary>
			/// A project target expands to all active pipes, and a single pipe targets only itself;
			/// any other IGlobalChangeable leaves the list empty and changes nothing.
			/// </summary>
			public void SetChangedObjectDataTo(IGlobalChangeable changeableObject)
			{
				IEnumerable<SupplyPipe> ape = new List<SupplyPipe> { };
				if (changeableObject is SupplyPipeProject pipeProject)
				{
					ape = SupplyPipes._Instance.GetActivePipes();
				}
				else if (changeableObject is SupplyPipe pipe)
				{
					ape = new List<SupplyPipe> { pipe };
				}
				foreach (SupplyPipe supplyPipe in ape)
				{
					supplyPipe.TextSize = isSetTextsize ? Textsize : supplyPipe.TextSize;
					supplyPipe.NameLabeling = isSetDisplayPosFlagName ? DisplayPosFlagName : supplyPipe.NameLabeling;
					supplyPipe.LengthLabeling = isSetDisplayPosFlagLength ? DisplayPosFlagLength : supplyPipe.LengthLabeling;
					supplyPipe.DiameterLabeling = isSetDisplayPosFlagOuterDiameter ? DisplayPosFlagOuterDiameter : supplyPipe.DiameterLabeling;
					supplyPipe.MaterialLabeling = isSetDisplayPosFlagMaterial ? DisplayPosFlagMaterial : supplyPipe.MaterialLabeling;
					supplyPipe.FreeComment = isSetFreeComment ? FreeComment : supplyPipe.FreeComment;
					supplyPipe.UseBackgroundColorForText = isSetDisplayPosFlagBackground ? DisplayPosFlagBackground : supplyPipe.UseBackgroundColorForText;
					supplyPipe.TextBackgroundColor = isSetPosFlagColor ? PosFlagColor : supplyPipe.TextBackgroundColor;
					// Rotation is applied only if it was set and the pipe has a textBlock.
					// Otherwise textAngle keeps its current value.
					supplyPipe.textAngle = isSetRotation ? supplyPipe.textBlock != null ? rotation : supplyPipe.textAngle : supplyPipe.textAngle;
				}
			}
		}

		/// <summary>
		/// NaN is the "leave unchanged" marker for each numeric value, and a null PipeType leaves
		/// the type key unchanged. For example, setting only CutBack = 0.2 changes only that field.
		/// </summary>
		public class ChangedObjectDataBaseTransfer : solsaBex.IGlobelDataTransferable
		{
			public double SingleTrench { get; set; } = double.NaN;
			public double MultibranchTrench { get; set; } = double.NaN;
			public double Percentage { get; set; } = double.NaN;
			public double ThicknessCover { get; set; } = double.NaN;
			public double ThicknessInStock { get; set; } = double.NaN;

			public double CutBack { get; set; } = double.NaN;

			public ChangedObjectDataBaseTransfer() { }

			public virtual void SetChangedObjectDataTo(IGlobalChangeable changeableObject)
			{
				// Only a single SupplyPipe is handled. Unlike the label transfer, a project target
				// is not expanded to its pipes, so it returns without changes.
				if (!(changeableObject is SupplyPipe supplyPipe))
					return;

				if (PipeType != null)
					supplyPipe._typeKey = PipeType._GuiD;
				if (!double.IsNaN(SingleTrench))
					supplyPipe._GrabenbreiteE = SingleTrench;
				if (!double.IsNaN(MultibranchTrench))
					supplyPipe._GrabenbreiteM = MultibranchTrench;
				if (!double.IsNaN(Percentage))
					supplyPipe.AnteilProzent = Percentage;
				if (!double.IsNaN(ThicknessCover))
					supplyPipe.AbdeckungDicke = ThicknessCover;
				if (!double.IsNaN(ThicknessInStock))
					supplyPipe.AuflagerDicke = ThicknessInStock;
				if (!double.IsNaN(CutBack))
					supplyPipe.CutBack = CutBack;
			}

			public SupplyPipeType PipeType { get; set; }
		}

		/// <summary>
		/// Keeps these rules: the inner list stays sorted with List.Sort's default comparer for
		/// Station, and holds at most one station per station value (within 0.001) and parent pipe.
		/// Each station added through the generic members also has sortOnStationChange in its
		/// delegate list.
		/// </summary>
		public class StationCollection : IList<Station>, IList, IReadOnlyList<Station>, SerializationInterface, garvotor_interface_drawable, garvotor_interface_bufferedDrawable
		{
			private DrawDataBuffer InternalDrawingBuffer;

			private List<Station> internalList = new List<Station>();

			private double textSize = 1.5;
			private Color stationColor = Color.Black;

			public StationCollection()
			{
			}

			public double TextSize
			{
				get => textSize;
				set => textSize = value;
			}

			public Color StationColor
			{
				get => stationColor;
				set => stationColor = value;
			}

			public Station this[int index]
			{
				get => internalList[index];
				set
				{
					// The equal station is searched before the slot is overwritten. A different
					// station with the same value and pipe is then removed after the replacement,
					// without the origin priority check that Add applies.
					Station baseValue = internalList.Find(s => isStationEqual(s, value));
					checkoutItem(internalList[index]);
					internalList[index] = value;
					registerItem(internalList[index]);
					sortList();
					if (baseValue != null)
						Remove(baseValue);
				}
			}

			public int Count => internalList.Count;
			public bool IsReadOnly => ((IList<Station>) internalList).IsReadOnly;

			public bool IsFixedSize => ((IList) internalList).IsFixedSize;

			public object SyncRoot => ((ICollection) internalList).SyncRoot;

			public bool IsSynchronized => ((ICollection) internalList).IsSynchronized;

			/// <summary>
			/// The non-generic IList members write straight to the inner list. They skip duplicate
			/// checks, delegate registration and sorting.
			/// </summary>
			object IList.this[int index]
			{
				get => ((IList) internalList)[index];
				set => ((IList) internalList)[index] = value;
			}

			public void Add(Station item)
			{
				addItem(item);
			}

			int IList.Add(object value)
			{
				return ((IList) internalList).Add(value);
			}

			/// <summary>
			/// Each item is added without sorting, and the list is sorted once at the end, only if
			/// at least one item was accepted.
			/// </summary>
			public void AddRange(IEnumerable<Station> collection)
			{
				bool addItemResult = false;
				foreach (Station item in collection)
				{
					if (addItem(item, false))
						addItemResult = true;
				}

				if (addItemResult)
					sortList();
			}

			/// <summary>
			/// Null is ignored. A station with no equal entry is appended. If an equal entry
			/// exists, the new one replaces it only when checkPriority prefers it, and the old one
			/// is unregistered first. Returns whether the item went in.
			/// </summary>
			private bool addItem(Station item, bool doSort = true)
			{
				if (item != null)
				{
					bool addingResult = false;
					Station foundItem = internalList.Find(s => isStationEqual(s, item));
					if (foundItem == null)
					{
						addingResult = true;
					}
					else if (checkPriority(item, foundItem))
					{
						checkoutItem(foundItem);
						internalList.Remove(foundItem);
						addingResult = true;
					}

					if (addingResult)
					{
						internalList.Add(item);
						registerItem(item);
						if (doSort)
							sortList();
						return true;
					}
				}

				return false;
			}

			/// <summary>
			/// Two stations are equal only when their values match within the tolerance and they
			/// resolve to the same parent pipe.
			/// </summary>
			private bool isStationEqual(Station station1, Station station2)
			{
				if (station1.EqualsStationValue(station2))
				{
					return station1.GetParentPipe() == station2.GetParentPipe();
				}

				return false;
			}

			/// <summary>
			/// A manualOrigin station beats any non-manual one. An auto station beats everything
			/// except auto and manualOrigin. Equal origins keep the existing entry. Example: an
			/// existing Graphic station at 10.000 is replaced by a new auto station at 10.0005, but
			/// an existing auto station there is kept.
			/// </summary>
			private bool checkPriority(Station newStation, Station oldStation)
			{
				if (newStation.Origin == IAxisStation.StationOrigins.manualOrigin &&
				    oldStation.Origin != IAxisStation.StationOrigins.manualOrigin)
					return true;

				if (newStation.Origin == IAxisStation.StationOrigins.auto &&
				    oldStation.Origin != IAxisStation.StationOrigins.auto &&
				    oldStation.Origin != IAxisStation.StationOrigins.manualOrigin)
					return true;

				return false;
			}

			/// <summary>
			/// The stations keep their sortOnStationChange delegate. Later calls do nothing because
			/// the handler first checks that the station is still in the list.
			/// </summary>
			public void Clear()
			{
				internalList.Clear();
			}

			public bool Contains(Station item)
			{
				return internalList.Contains(item);
			}

			bool IList.Contains(object value)
			{
				return ((IList) internalList).Contains(value);
			}

			public void CopyTo(Station[] array, int arrayIndex)
			{
				internalList.CopyTo(array, arrayIndex);
			}

			public IEnumerator<Station> GetEnumerator()
			{
				return internalList.GetEnumerator();
			}

			public int IndexOf(Station item)
			{
				return internalList.IndexOf(item);
			}

			int IList.IndexOf(object value)
			{
				return ((IList) internalList).IndexOf(value);
			}

			/// <summary>
			/// The index is ignored, because the list decides position by sorting and may reject or
			/// replace the item.
			/// </summary>
			public void Insert(int index, Station item)
			{
				addItem(item);
			}

			void IList.Insert(int index, object value)
			{
				((IList) internalList).Insert(index, value);
			}

			/// <summary>
			/// The delegate is removed even if the item is not in the list.
			/// </summary>
			public bool Remove(Station item)
			{
				checkoutItem(item);
				return internalList.Remove(item);
			}

			void IList.Remove(object value)
			{
				((IList) internalList).Remove(value);
			}

			public void RemoveAt(int index)
			{
				checkoutItem(internalList[index]);
				internalList.RemoveAt(index);
			}

			public void CopyTo(Array array, int index)
			{
				((ICollection) internalList).CopyTo(array, index);
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return internalList.GetEnumerator();
			}

			private void registerItem(Station item)
			{
				// The Contains check keeps one registration per station, so a single change
				// triggers a single sort.
				if (item != null && !item.StationChanged_ListOfDelegates.Contains(sortOnStationChange))
					item.StationChanged_ListOfDelegates.Add(sortOnStationChange);
			}

			private void checkoutItem(Station item)
			{
				if (item != null)
					item.StationChanged_ListOfDelegates.Remove(sortOnStationChange);
			}

			private void sortList()
			{
				internalList.Sort();
			}

			/// <summary>
			/// Stations that were removed or cleared may still call this. They are ignored unless
			/// they are still in the list.
			/// </summary>
			private void sortOnStationChange(Station station)
			{
				if (internalList.Contains(station))
					sortList();
			}

			public virtual StationCollection CreateCopy()
			{
				return CreateCopy(null);
			}

			/// <summary>
			/// The copies go through Add, so duplicate and priority rules apply again, and each
			/// copy is given the passed parent pipe. The drawing buffer is not copied; the new
			/// collection builds its own on demand.
			/// </summary>
			public virtual StationCollection CreateCopy(SupplyPipe parentPipe)
			{
				StationCollection returnValue = new StationCollection();
				foreach (var item in internalList)
				{
					returnValue.Add((Station)item.CreateCopy(parentPipe));
				}

				returnValue.textSize = textSize;
				returnValue.stationColor = stationColor;
				return returnValue;
			}

			public void DefineSerializationData(caldero.SerializationCallback cb)
			{
				// Version 1 layout: the station list, then the text size, then the color. This
				// call order defines the stored data.
				cb.HandleVersion(1);
				cb.AddGenericObjectList(internalList);
				cb.AddDouble(ref textSize);
				cb.AddColor(ref stationColor);
			}

			public bool drawObject(localDisplayList GL)
			{
				bool returnValue = false;
				// The color is set once for the whole collection, and the collection's text size
				// overwrites each station's own TextSize before it is drawn.
				GL.AddColorDef(StationColor);

				foreach (Station item in internalList)
				{
					item.TextSize = TextSize;
					if (item.drawObject(GL))
						returnValue = true;
				}
				// True if at least one station reported that it drew something.
				return returnValue;
			}

			public DrawDataBuffer GetDrawDataBuffer()
			{
				// Created lazily on first request, with both the 2D and the 3D display lists bound
				// to the supply pipe module graphic.
				if (InternalDrawingBuffer == null)
				{
					InternalDrawingBuffer = new DrawDataBuffer();
					InternalDrawingBuffer.OwnGL2D.ModuleGraphic = SupplyPipeModuleInterface.GI;
					InternalDrawingBuffer.OwnGL3D.ModuleGraphic = SupplyPipeModuleInterface.GI;
				}

				return InternalDrawingBuffer;
			}
		}

		public partial class Station : CommonDataBaseStation, garvotor_interface_grip, isl_interface_SplitStationItem, IAxisStation,
			IRegenerateLocalGraphic
		{
			/// <summary>
			/// Holds only a link to the parent pipe; GetParentPipe resolves the pipe through it on
			/// each call. The parameterless constructor leaves the link empty.
			/// </summary>
			private SupplyPipeLink parentPipeLink = new SupplyPipeLink();
			private IAxisStation.StationOrigins _origin;
			private string _originText = string.Empty;

			private AxisDirection direction;
			/// <summary>
			/// Default distance from the axis used until it is changed. The text size default is
			/// overwritten whenever the owning collection draws.
			/// </summary>
			private double axisDistance = 6.0;

			private bool directionChanged = false;

			private bool axisDistanceChanged = false;

			private double textSize = 1.5;
			public GeoPoint StationPoint;
			public GeoPoint TextDistancePoint;

			/// <summary>
			/// Called with this station by fireStationChange. StationCollection adds and removes
			/// its re-sort handler here.
			/// </summary>
			public List<OnValueChange> StationChanged_ListOfDelegates = new List<OnValueChange>();

			public Station() { }

			public Station(SupplyPipe parentPipe, double station, IAxisStation.StationOrigins origin = IAxisStation.StationOrigins.auto)
			{
				// parentPipe is dereferenced, so it must not be null. Only its ID is kept.
				parentPipeLink = new SupplyPipeLink(parentPipe.ID);
				_stationValue = station;
				_origin = origin;
			}

			[Browsable(false)]
			public IAxisStation.StationOrigins Origin { get => _origin; set => _origin = value; }

			/// <summary>Placed in the graphic, not calculated.</summary>
			public bool isGraphicStation => _origin == IAxisStation.StationOrigins.Graphic;

			/// <summary>
			/// Auto stations show the pipe name. Installation part and access pit stations show the
			/// name of the item on the parent pipe whose station is this one. All other origins
			/// show the enum's description.
			/// </summary>
			[Browsable(true)]
			[DisplayName("Herkunft")]
			public string OriginDescription =>
				Origin switch
				{
					IAxisStation.StationOrigins.auto => GetPipeName(),
					IAxisStation.StationOrigins.InstallationPart => getInstallationPartName(),
					IAxisStation.StationOrigins.AccessPit => getAccessPitName(),
					_ => Origin.GetDescription()
				};

			[Browsable(false)]
			public string OriginText { get => _originText; set => _originText = value; }

			[Browsable(false)]
			public AxisDirection Direction { get => direction; set => direction = value; }

			[Browsable(false)]
			public bool DirectionChanged { get => directionChanged; set => directionChanged = value; }

			[Browsable(false)]
			public double AxisDistance { get => axisDistance; set => axisDistance = value; }

			[Browsable(false)]
			public bool AxisDistanceChanged { get => axisDistanceChanged; set => axisDistanceChanged = value; }


			[Browsable(false)]
			public double TextSize { get => textSize; set => textSize = value; }

			public SupplyPipe GetParentPipe()
			{
				return parentPipeLink.GetPipe();
			}

			public string GetPipeName()
			{
				var supplyPipe = (GetParentPipe());
				return supplyPipe != null ? supplyPipe.GetDisplayName() : "";
			}

			public override double GetStationOffset()
			{
				// The station offset is the parent pipe's StartStation, or 0 when the pipe cannot
				// be resolved.
				double result = 0;
				SupplyPipe pipe = GetParentPipe();
				if (pipe != null)
					result = pipe.StartStation;

				return result;
			}

			private string getInstallationPartName()
			{
				var supplyPipe = (GetParentPipe());
				if (supplyPipe != null)
				{
					foreach (var installationPart in supplyPipe.DictOfInstallationParts.Values)
					{
						// Matched with ==. If no pipe or no part matches, "404" is returned.
						if (this == installationPart._Station)
						{
							return installationPart.GetDisplayName();
						}
					}
				}

				return "404";
			}

			private string getAccessPitName()
			{
				var supplyPipe = (GetParentPipe());
				if (supplyPipe != null)
				{
					foreach (accessPit accessPit in supplyPipe.PitContainer.PitList)
					{
						// Matched with == against each pit's station. If no pipe or no pit
						// matches, "-1" is returned.
						if (this == accessPit.myStation)
						{
							return accessPit.SupplyName;
						}
					}
				}

				return "-1";
			}

			public double InterpolateHeight()
			{
				SupplyPipe pipe = GetParentPipe();
				// Returns 0 when the parent pipe cannot be resolved; otherwise the pipe computes
				// the height at this station.
				if (pipe == null)
					return 0;
				return pipe.GetPipeHeightAtStation(this);
			}

			public bool EqualsStationValue(IAxisStation station)
			{
				return EqualsStationValue(station.StationValue);
			}

			public bool EqualsStationValue(double stationValue)
			{
				// Values count as equal when GeoTool's Diff of the two is at most 0.001.
				// StationCollection relies on this for duplicate detection.
				return GeoTool.Get().Diff(_stationValue, stationValue) <= 0.001;
			}

			public override string ToString()
			{
				// Three decimals and the origin, for example "12.500 - " followed by the pipe name
				// for an auto station.
				return $"{DisplayStationValue:0.000} - {OriginDescription}";
			}

			private void fireStationChange()
			{
				foreach (var item in StationChanged_ListOfDelegates)
				{
					// Null entries in the delegate list are skipped.
					item?.Invoke(this);
				}
			}

			public override CommonDataBaseStation CreateCopy()
			{
				// Copies with a null parent pipe.
				return CreateCopy(null);
			}
		}
	}
}
