/*
 * Holds the property-grid, global-change, filter and undo plumbing of gmObjectBase.
 * PropertyDataBase is loaded from an object by LoadBaseData. The grid then edits its copied
 * fields. SaveBaseData writes them back only when at least one compared value differs.
 * SetChangedObjectData applies a batch of IGlobelDataTransferable entries, routing position-flag
 * options to the flag settings and all others to the object itself, and then rebuilds and redraws
 * once. ChangedObjectDataBaseTransfer records which values a caller actually set. The undo,
 * recalculation and visibility members mostly forward to line, node or text-tool helpers.
 */
namespace calvaTec.DataStructures
{
	using torvaRel;
	using callator;
	using solsaBex;
	using bridaVik.DataStructures;
	using talbeNia;
	using static talbeNia.filterFramework;
	using galvoTo;
	using solvino;
	using static solvino.Einheiten;
	using solvino.garvotor_taskManager;
	using lorlaZa;
	using norviRo;
	using sytaTec;
	using dalbetia;
	using caldero;
	using fennoNor;
	using fennoNor.selbeLor;
	using solbeNia;
	using galnono;
	using zalroRia;
	using static jaldavex.UndoBaseSolution;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.Drawing;
	using System.Linq;
	using static solsaBex.BillingCriteriaExtensions;

	public partial class gmObjectBase : telsaLor.BaseClassReferenceGUID, SerializationInterface, garvotor_interface_drawable, garvotor_interface_bufferedDrawable,
							 isl_interface_property, garvotor_interface_grip, dalbetia_interface, garvotor_interface_remove, garvotor_interface_commonnode_external, garvotor_interface_named_curve,
							 garvotor_interface_getSegmentCurve, garvotor_interface_triangulation, garvotor_rk_connection, garvotor_interface_transformable, garvotor_interface_CalculationLink,
							 garvotor_interface_commonnode_event, IFGeometricCurveComplexAccess, IFGeometricCurve, IFGeometricBase, IFInteractiveFunction,
							 IUserDefinedFormula, isl_interface_cpixml_export, garvotor_interface_gmObjectBase,
							 garvotor_interface_node_displayname, garvotor_interface_bufferedDrawable_specialSelectionMode, garvotor_interface_objectInformation, isl_interface_objectSelection,
							 garvotor_interface_interactiveSelection, garvotor_interface_node_iconname, garvotor_interface_DA11_childCoupleObject, IPlanFrameAssignedObject, isl_interface_UndoObject, IBillingCriteriaContainer,
							 IGeoInsideSelection, IGlobalChangeable, IFilterSpatialInsidePolygon, IFilterBase, IGeoExtentable, telsaLor.ILinkedObjects, telsaLor.IRecalculateData, jaldavex.UndoBaseSolution.IUndoConnection,
							 IInteractiveObjectStateAccess, INodeVisibility
	{
		#region garvotor_interface_drawable

		#endregion garvotor_interface_drawable

		#region IUndoConnection functions

		/// <summary>
		/// Gives the undo system the same buffer the drawing path returns from GetDrawDataBuffer.
		/// </summary>
		public DrawDataBuffer IF_Undo_GetDrawDataBuffer()
		{
			return GetDrawDataBuffer();
		}

		#endregion IUndoConnection functions

		#region abstract Functions

		#endregion abstract Functions

		#region garvotor_filterSpatialInsidePolygon

		/// <summary>
		/// Only vertices that are InterfacePointBase reach the inside check, since OfType drops the
		/// rest. The object is added to the filter only when the check reports complete
		/// containment. The method returns true whether or not the object was added.
		/// </summary>
		public virtual bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
		{
			// The `is true` pattern counts any result other than true as not inside.
			if (filter.CheckInsideComplete(GetCommonDataNamedLine().VertexList.OfType<InterfacePointBase>().ToArray()) is true)
			{
				filterEntryBaseClass entry = filter.addObject(this);
			}

			return true;
		}

		#endregion garvotor_filterSpatialInsidePolygon

		#region IGlobalChangeable

		/// <summary>
		/// An empty list returns at once, so no rebuild or redraw happens. Otherwise every entry is
		/// applied in order and RebuildAndRedraw(false) runs once after the whole batch, not once
		/// per entry.
		/// </summary>
		public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools)
		{
			if (transferTools.Count == 0)
			{
				return;
			}

			foreach (IGlobelDataTransferable data in transferTools)
			{
				// Position-flag transfers are written into InternalPosFlagOptions rather than into
				// this object. Their display and rotation values are then pushed to the own node's
				// text, but only for the parts the transfer marks as set.
				if (data is PosFlagOptionsGMTransfer posflagData)
				{
					//interface is set
					posflagData.SetChangedObjectDataTo(InternalPosFlagOptions);

					if (posflagData.IsSetDisplayPosFlag)
					{
						// Only DisplayOption.No maps to No; every other option value turns the
						// flag on. For example, Yes becomes DisplayPosflagDef.Yes, and so does any
						// further enum value.
						displayPosFlag = posflagData.DisplayPosFlag == DisplayOption.No ? gmObjectBase.DisplayPosflagDef.No : gmObjectBase.DisplayPosflagDef.Yes;

						bool visibilityResult = CommonDataTextTool.SetPosFlagVisibility(OwnObjectNode, displayPosFlag == gmObjectBase.DisplayPosflagDef.Yes);
					}

					if (posflagData.IsSetRotation)
					{
						CommonDataTextTool.SetPosFlagRotation(OwnObjectNode, posflagData.PosFlagRotation);
					}
				}
				else
				{
					// Any other transfer type decides for itself which of this object's values it
					// changes.
					data.SetChangedObjectDataTo(this);
				}
			}

			RebuildAndRedraw(false);
		}

		/// <summary>
		/// With the default allowText of false the result is always a new empty list. With true,
		/// each sub-node of the own node is mapped to its InternalObject, and only those
		/// implementing IGlobalChangeable are kept; OfType also drops null objects.
		/// </summary>
		public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
		{
			if (allowText is false)
			{
				return new List<IGlobalChangeable>();
			}

			return ownObjectNode.SubObjectList.Select(n => n.InternalObject).OfType<IGlobalChangeable>().ToList();
		}

		#endregion IGlobalChangeable

		#region disabled units

		/// <summary>
		/// Appends the day, hour and week units to the caller's list without checking for entries
		/// already present, so calling it twice adds duplicates.
		/// </summary>
		protected void disableTimeUnits(List<Einheit> disabledUnits)
		{
			disabledUnits.Add(Einheit.d);
			disabledUnits.Add(Einheit.h);
			disabledUnits.Add(Einheit.wo);
		}

		protected void disablePau(List<Einheit> disabledUnits)
		{
			disabledUnits.Add(Einheit.pau);
		}

		protected void disableStck(List<Einheit> disabledUnits)
		{
			disabledUnits.Add(Einheit.Stck);
		}

		/// <summary>
		/// Returns a fresh empty list, so by default no unit is disabled. The protected helpers
		/// above append to such a list.
		/// </summary>
		public virtual List<Einheit> GetDisabledUnits()
		{
			return new List<Einheit>();
		}

		#endregion disabled units

		/// <summary>
		/// Property-grid model for one gmObjectBase. DisplayName, Category and Description drive
		/// the labels and grouping shown in the grid. Edits land only in the copied fields until
		/// SaveBaseData is called, except AZ and Finalization, which go straight to the calculation
		/// link.
		/// </summary>
		[DefaultProperty("")]
		public class PropertyDataBase : graphicInteractivePropertyDataBase
		{
			protected ColorSourceDef _colorSource;

			protected Color _userColor;

			/// <summary>
			/// These initial values hold only until LoadBaseData overwrites them from the object.
			/// </summary>
			protected double _partCount = 0;

			protected string _secondname;

			protected string _plotFrameName;

			protected string _objectType = string.Empty;

			protected DisplayPosflagDef _displayPosFlag = DisplayPosflagDef.No;

			protected DisplayPosflagDef _displayReferenceLine = DisplayPosflagDef.No;

			protected DisplayOption _displayPosFlagName;

			protected DisplayOption _displayPosFlagSecondName;

			protected DisplayOption _displayPosFlagSurface;

			protected DisplayOption _displayPosFlagArea;

			protected DisplayOption _displayPosFlagPositionAmount = DisplayOption.Yes;

			protected DisplayOption _displayPosFlagCalculationData = DisplayOption.Yes;

			protected Color _posFlagColor = System.Drawing.Color.Black;

			[DisplayName("Quelle Objektfarbe")]
			[Description("Quelle Objektfarbe")]
			[Category("Darstellung")]
			public virtual gmObjectBase.ColorSourceDef ColorSource
			{
				get
				{
					return _colorSource;
				}
				set
				{
					_colorSource = value;
				}
			}

			[Category("Darstellung")]
			[Description("benutzerdefinierte Objektfarbe")]
			[DisplayName("Objektfarbe")]
			public virtual Color UserColor
			{
				get
				{
					return _userColor;
				}
				set
				{
					_userColor = value;
				}
			}

			/// <summary>
			/// Range is a DataAnnotations attribute; the setter itself does not check it, so a
			/// negative value is stored unless validation runs before the set.
			/// </summary>
			[Range(0, double.MaxValue, ErrorMessage = "Ein positiver Wert wird benötigt!")]
			[DisplayName("Stückzahl")]
			[Category("Objektdaten")]
			[Description("zusätzliche Stückzahl (bei Platzhalter)")]
			public virtual double PartCount
			{
				get
				{
					return _partCount;
				}
				set
				{
					_partCount = value;
				}
			}

			[DisplayName("zweite Bezeichnung")]
			[Description("der zusätzliche Name des GM-Objektes")]
			[Category("Identifikation")]
			public virtual string SecondName
			{
				get
				{
					return _secondname;
				}
				set
				{
					_secondname = value;
				}
			}

			[DisplayName("Objekttyp")]
			[Category("Identifikation")]
			[Description("der Objekttyp des GM-Objektes")]
			public string ObjectType
			{
				get
				{
					return _objectType;
				}
				set
				{
					_objectType = value;
				}
			}

			[DisplayName("Planausschnitt")]
			[Description("der Name des Planausschnitts, in dem sich das GM-Objekt befindet")]
			[Category("Identifikation")]
			public string PlotFrameName
			{
				get
				{
					return _plotFrameName;
				}
				set
				{
					_plotFrameName = value;
				}
			}

			[Category("Positionsfahne")]
			[Description("Positionsfahne anzeigen")]
			[DisplayName("Positionsfahne")]
			public gmObjectBase.DisplayPosflagDef DisplayPosFlag
			{
				get
				{
					return _displayPosFlag;
				}
				set
				{
					_displayPosFlag = value;
				}
			}

			[Description("Bezugslinie anzeigen")]
			[DisplayName("Bezugslinie")]
			[Category("Positionsfahne")]
			public gmObjectBase.DisplayPosflagDef DisplayReferenceLinie
			{
				get
				{
					return _displayReferenceLine;
				}
				set
				{
					_displayReferenceLine = value;
				}
			}

			[Category("Positionsfahne")]
			[DisplayName("Bezeichnung")]
			[Description("Bezeichnung anzeigen")]
			public DisplayOption DisplayPosFlagName
			{
				get
				{
					return _displayPosFlagName;
				}
				set
				{
					_displayPosFlagName = value;
				}
			}

			/// <summary>
			/// Being private, this property is not listed by the property grid, yet its field is
			/// still loaded and compared or written by LoadBaseData and SaveBaseData.
			/// </summary>
			[DisplayName("zweite Bezeichnung")]
			[Description("zweite Bezeichnung  anzeigen")]
			[Category("Positionsfahne")]
			private DisplayOption DisplayPosFlagSecondName
			{
				get
				{
					return _displayPosFlagSecondName;
				}
				set
				{
					_displayPosFlagSecondName = value;
				}
			}

			[DisplayName("Typbezeichnung")]
			[Category("Positionsfahne")]
			[Description("Typbezeichnung anzeigen, zB Fläche oder Linie")]
			public DisplayOption DisplayPosFlagSurface
			{
				get
				{
					return _displayPosFlagSurface;
				}
				set
				{
					_displayPosFlagSurface = value;
				}
			}

			[DisplayName("Basiseinheit")]
			[Description("Basiseinheit anzeigen")]
			[Category("Positionsfahne")]
			public DisplayOption DisplayPosFlagArea
			{
				get
				{
					return _displayPosFlagArea;
				}
				set
				{
					_displayPosFlagArea = value;
				}
			}

			/// <summary>
			/// Private like DisplayPosFlagSecondName, so it is not shown in the grid but still
			/// travels through load and save.
			/// </summary>
			[DisplayName("Mengen pro Position")]
			[Description("Mengen pro Position anzeigen")]
			[Category("Positionsfahne")]
			private DisplayOption DisplayPosFlagPositionAmount
			{
				get
				{
					return _displayPosFlagPositionAmount;
				}
				set
				{
					_displayPosFlagPositionAmount = value;
				}
			}

			[DisplayName("Berechnungswerte")]
			[Description("Berechnungswerte anzeigen. (Breite, Dicke, spez. Gewicht)")]
			[Category("Positionsfahne")]
			public DisplayOption DisplayPosFlagCalculationData
			{
				get
				{
					return _displayPosFlagCalculationData;
				}
				set
				{
					_displayPosFlagCalculationData = value;
				}
			}

			[DisplayName("Farbe")]
			[Description("Farbe der Positionsfahne")]
			[Category("Positionsfahne")]
			public Color PosFlagColor
			{
				get
				{
					return _posFlagColor;
				}
				set
				{
					_posFlagColor = value;
				}
			}

			/// <summary>
			/// Resolved from the object's KostentraegerID in LoadBaseData. SaveBaseData compares
			/// and writes it by its ID, and only when it is not null.
			/// </summary>
			protected sytaTec.Kostentraeger.Basis _kostentraeger;

			/// <summary>
			/// The grid uses the named TypeConverter to display and convert the cost-bearer value.
			/// </summary>
			[DisplayName("Kostenträger")]
			[ReadOnly(false)]
			[Browsable(true)]
			[TypeConverter(typeof(Kostentraeger.TypeConverter))]
			[Category("Abrechnungsdaten")]
			[Description("Kostenträger")]
			public sytaTec.Kostentraeger.Basis Kostentraeger
			{
				get
				{
					return _kostentraeger;
				}
				set
				{
					_kostentraeger = value;
				}
			}

			protected sytaTec.Garvotor_Location _ort;

			[Description("Ort")]
			[ReadOnly(false)]
			[Category("Abrechnungsdaten")]
			[DisplayName("Ort")]
			[TypeConverter(typeof(Garvotor_Location.TypeConverter))]
			[Browsable(true)]
			public sytaTec.Garvotor_Location Ort
			{
				get
				{
					return _ort;
				}
				set
				{
					_ort = value;
				}
			}

			/// <summary>
			/// Taken from getCalculationLink in LoadBaseData. AZ and Finalization dereference it
			/// directly, so they throw if used before LoadBaseData. SaveBaseData neither compares
			/// nor writes either of them.
			/// </summary>
			protected callator.clsCalculationLink _cLink;

			/// <summary>
			/// Marked read-only for the grid even though the setter writes through to the link's
			/// Azid.
			/// </summary>
			[ReadOnly(true)]
			[Category("Abrechnungsdaten")]
			[Description("Abrechnungszeitraum")]
			[Browsable(true)]
			[DisplayName("Abrechnungszeitraum")]
			public string AZ
			{
				get
				{
					return _cLink.Azid;
				}
				set
				{
					_cLink.Azid = value;
				}
			}

			[Description("Fertigstellungsdatum")]
			[ReadOnly(false)]
			[Browsable(true)]
			[DisplayName("Fertigstellungsdatum")]
			[Category("Abrechnungsdaten")]
			public DateTime Finalization
			{
				get
				{
					return _cLink.FinalisationReal;
				}
				set
				{
					_cLink.FinalisationReal = value;
				}
			}

			private string _freeCommentText = string.Empty;

			[Category("Abrechnungsdaten")]
			[Description("Freier Kommentar zum Objekt")]
			[DisplayName("Kommentar")]
			public string Kommentar
			{
				get
				{
					return _freeCommentText;
				}
				set
				{
					_freeCommentText = value;
				}
			}

			private string _achsName = string.Empty;

			[Category("Achsstationen")]
			[DisplayName("Achsname")]
			[Description("Name der verbundenen Achse")]
			public string AchsName
			{
				get
				{
					return _achsName;
				}
				set
				{
					_achsName = value;
				}
			}

			/// <summary>
			/// Hidden from the grid and filled in LoadBaseData; SaveBaseData never compares or
			/// writes it back.
			/// </summary>
			private Guid _achsID = Guid.Empty;

			[Browsable(false)]
			public Guid AchsID
			{
				get
				{
					return _achsID;
				}
				set
				{
					_achsID = value;
				}
			}

			private double _achsStationStart = 0;

			[Description("Startstation auf der verbundenen Achse")]
			[DisplayName("Startstation")]
			[Category("Achsstationen")]
			public double AchsStationStart
			{
				get
				{
					return _achsStationStart;
				}
				set
				{
					_achsStationStart = value;
				}
			}

			private string _achsStationStartText = string.Empty;

			/// <summary>
			/// Getter only; the text is filled solely by LoadBaseData and reflects the object's
			/// value at load time.
			/// </summary>
			[Description("Text der Startstation auf der verbundenen Achse")]
			[ReadOnly(true)]
			[Category("Achsstationen")]
			[DisplayName("Startstationstext")]
			public string AchsStationStartText
			{
				get
				{
					return _achsStationStartText;
				}
			}

			private double _achsStationEnd = 0;

			[Description("Endstation auf der verbundenen Achse")]
			[Category("Achsstationen")]
			[DisplayName("Endstation")]
			public double AchsStationEnd
			{
				get
				{
					return _achsStationEnd;
				}
				set
				{
					_achsStationEnd = value;
				}
			}

			private string _achsStationEndText = string.Empty;

			[Description("Text der Endstation auf der verbundenen Achse")]
			[Category("Achsstationen")]
			[DisplayName("Endstationstext")]
			[ReadOnly(true)]
			public string AchsStationEndText
			{
				get
				{
					return _achsStationEndText;
				}
			}

			/// <summary>
			/// The base answer is false; a derived property class can override it.
			/// </summary>
			protected virtual bool checkForGeometryChange()
			{
				return false;
			}

			/// <summary>
			/// Set by LoadBaseData. SaveBaseData dereferences it, so LoadBaseData must run first on
			/// every instance.
			/// </summary>
			private gmObjectBase internalBaseObject;

			/// <summary>
			/// Copies the object's current values into the grid fields and keeps a reference to the
			/// object for the later save. Cost bearer and location are looked up by ID in their
			/// registries. The axis fields are only loaded when the object has axis stations;
			/// otherwise they keep their current values.
			/// </summary>
			public void LoadBaseData(gmObjectBase gmbaseobj)
			{
				internalBaseObject = gmbaseobj;

				_colorSource = internalBaseObject.colorSource;
				_userColor = internalBaseObject.userColor;
				_partCount = internalBaseObject.partCount;
				_secondname = internalBaseObject.secondName;
				_plotFrameName = internalBaseObject.plotFrameName;
				_objectType = internalBaseObject.ObjectType;

				_kostentraeger = sytaTec.Kostentraeger._Instance.FindBasis(internalBaseObject.KostentraegerID);
				_ort = Garvotor_Locations.Instance.GetLocationByID(internalBaseObject.OrtID);

				_cLink = internalBaseObject.getCalculationLink();

				_posFlagColor = internalBaseObject.InternalPosFlagOptions.PosFlagColor;
				_displayPosFlag = internalBaseObject.displayPosFlag;
				_displayReferenceLine = internalBaseObject.displayReferenceLinie;
				_displayPosFlagName = internalBaseObject.InternalPosFlagOptions.DisplayPosFlagName;
				_displayPosFlagSecondName = internalBaseObject.InternalPosFlagOptions.DisplayPosFlagSecondName;
				_displayPosFlagSurface = internalBaseObject.InternalPosFlagOptions.DisplayPosFlagSurface;
				_displayPosFlagArea = internalBaseObject.InternalPosFlagOptions.DisplayPosFlagArea;
				_displayPosFlagPositionAmount = internalBaseObject.InternalPosFlagOptions.DisplayPosFlagPositionAmount;
				_displayPosFlagCalculationData = internalBaseObject.InternalPosFlagOptions.DisplayPosFlagCalculationData;
				_freeCommentText = internalBaseObject.FreeComment;

				if (internalBaseObject.AxisStations != null)
				{
					_achsName = internalBaseObject.AxisStations.AxisName;
					_achsID = internalBaseObject.AxisStations.AxisID;
					// The rounded station is what the grid shows and what SaveBaseData compares
					// against, so an untouched station is not seen as a change. If any other field
					// triggers a save, this rounded value is written back as StartStation.
					_achsStationStart = internalBaseObject.AxisStations.AxisStartStationRounded;
					_achsStationStartText = internalBaseObject.AxisStartStationText;
					_achsStationEnd = internalBaseObject.AxisStations.AxisEndStationRounded;
					_achsStationEndText = internalBaseObject.AxisEndStationText;
				}
			}

			/// <summary>
			/// Returns true only when the comparison found a difference and everything was written
			/// back. Otherwise the object is left untouched and the result is false.
			/// </summary>
			public bool SaveBaseData()
			{
				bool changed = false;

				// A null cost bearer or location never counts as a change and is never written
				// back, so clearing either field in the grid keeps the object's existing
				// assignment. The axis-station fields are compared only when the object has axis
				// stations.
				if (_colorSource != internalBaseObject.colorSource ||
				  _userColor != internalBaseObject.userColor ||
				  _partCount != internalBaseObject.partCount ||
				  _secondname != internalBaseObject.secondName ||
				  _plotFrameName != internalBaseObject.plotFrameName ||
				  _posFlagColor != internalBaseObject.internalPosFlagOptions.PosFlagColor ||
				  _displayPosFlag != internalBaseObject.displayPosFlag ||
				  _displayReferenceLine != internalBaseObject.displayReferenceLinie ||
				  _displayPosFlagName != internalBaseObject.InternalPosFlagOptions.DisplayPosFlagName ||
				  _displayPosFlagSecondName != internalBaseObject.InternalPosFlagOptions.DisplayPosFlagSecondName ||
				  _displayPosFlagSurface != internalBaseObject.InternalPosFlagOptions.DisplayPosFlagSurface ||
				  _displayPosFlagArea != internalBaseObject.InternalPosFlagOptions.DisplayPosFlagArea ||
				  _displayPosFlagPositionAmount != internalBaseObject.InternalPosFlagOptions.DisplayPosFlagPositionAmount ||
				  _displayPosFlagCalculationData != internalBaseObject.InternalPosFlagOptions.DisplayPosFlagCalculationData ||
				  _freeCommentText != internalBaseObject.FreeComment ||
				  _objectType != internalBaseObject.ObjectType ||
				  (_kostentraeger is not null && _kostentraeger.ID != internalBaseObject.KostentraegerID) ||
				  (_ort is not null && _ort.ID != internalBaseObject.OrtID) ||
				  (internalBaseObject.AxisStations != null &&
				   (_achsName != internalBaseObject.AxisStations.AxisName ||
				    _achsStationStart != internalBaseObject.AxisStations.AxisStartStationRounded ||
				    _achsStationEnd != internalBaseObject.AxisStations.AxisEndStationRounded)))
				{
					// Once any difference is found, every field is written back, not just the ones
					// that differ.
					internalBaseObject.colorSource = _colorSource;

					internalBaseObject.userColor = _userColor;

					internalBaseObject.partCount = _partCount;

					internalBaseObject.secondName = _secondname;

					internalBaseObject.plotFrameName = _plotFrameName;

					internalBaseObject.ObjectType = _objectType;

					internalBaseObject.FreeComment = _freeCommentText;

					internalBaseObject.displayPosFlag = _displayPosFlag;
					internalBaseObject.displayReferenceLinie = _displayReferenceLine;

					// Any value other than DisplayPosflagDef.No shows the flag or the reference
					// line.
					bool showPosFlag = true;
					bool showReferenceLine = true;

					if (_displayPosFlag == DisplayPosflagDef.No)
					{
						showPosFlag = false;
					}

					if (_displayReferenceLine == DisplayPosflagDef.No)
					{
						showReferenceLine = false;
					}

					// Flag and reference-line visibility are reapplied on the object's node on
					// every save that passes the change check.
					bool positionFlagResult = CommonDataTextTool.SetPosFlagVisibility(internalBaseObject.ownObjectNode, showPosFlag);

					bool positionReferenceLineResult = CommonDataTextTool.SetPosFlagLineVisibility(internalBaseObject.ownObjectNode, showReferenceLine);

					// The position-flag display options and colour go through the same
					// PosFlagOptionsGMTransfer type that SetChangedObjectData handles for global
					// changes, so both paths update the flag settings the same way.
					PosFlagOptionsGMTransfer posFlagTransfer = new()
					{
						DisplayPosFlagName = _displayPosFlagName,
						DisplayPosFlagSecondName = _displayPosFlagSecondName,
						DisplayPosFlagSurface = _displayPosFlagSurface,
						DisplayPosFlagArea = _displayPosFlagArea,
						DisplayPosFlagPositionAmount = _displayPosFlagPositionAmount,
						DisplayPosFlagCalculationData = _displayPosFlagCalculationData,
						PosFlagColor = _posFlagColor
					};

					posFlagTransfer.SetChangedObjectDataTo(internalBaseObject.internalPosFlagOptions);

					// A null lookup result from LoadBaseData leaves the existing billing
					// assignment in place.
					if (_kostentraeger is not null)
					{
						internalBaseObject.AssignBillingCriteria(_kostentraeger.ID, BillingCriteriaType.Kostentraeger);
					}

					if (_ort is not null)
					{
						internalBaseObject.AssignBillingCriteria(_ort.ID, BillingCriteriaType.Ort);
					}

					if (internalBaseObject.AxisStations != null)
					{
						// Clearing the axis name in the grid removes the axis stations entirely. A
						// later LoadBaseData then skips all axis fields, because AxisStations is
						// null.
						if (string.IsNullOrEmpty(AchsName))
						{
							internalBaseObject.AxisStations = null;
						}
						else
						{
							internalBaseObject.AxisStations.AxisName = AchsName;
							internalBaseObject.AxisStations.StartStation = AchsStationStart;
							internalBaseObject.AxisStations.EndStation = AchsStationEnd;
						}
					}

					changed = true;
				}

				DateTime f1 = internalBaseObject.getCalculationLink().FinalisationReal;
				DateTime f2 = _cLink.FinalisationReal;

				return changed;
			}

			#region Helpers

			/// <summary>
			/// Any difference in group name, object name or node name against the previous values
			/// triggers a regroup; a rename with the same group still removes and re-adds the node.
			/// AdditionalGroupName and _previousName must be non-null, because CompareTo is called
			/// on them. CompareTo is culture-sensitive string comparison.
			/// </summary>
			internal static void GroupRefresh(gmObjectBase internalgmObjectBase, string propertyGroupName, string previousNodeName, string _previousName)
			{
				if (internalgmObjectBase.AdditionalGroupName.CompareTo(propertyGroupName) != 0
					|| _previousName.CompareTo(internalgmObjectBase.Name) != 0
					|| internalgmObjectBase.GetNodeName().CompareTo(previousNodeName) != 0)
				{
					// Removal runs while AdditionalGroupName still holds the old value; re-adding
					// runs after it has taken the new one.
					gmModuleInterface._Instance.GetGlobalObjectGroupData().RemoveObjectFromGroup(internalgmObjectBase.OwnObjectNode);

					internalgmObjectBase.AdditionalGroupName = propertyGroupName;
					gmModuleInterface._Instance.GetGlobalObjectGroupData().AddObjectToGroup(internalgmObjectBase.OwnObjectNode);

					// The group control is reloaded only when a regroup actually happened.
					gmModuleUI._Instance.CallReloadGroupControl();
				}
			}

			/// <summary>
			/// Provides a Converter, which returns a list of the available group object names
			/// </summary>
			internal class GroupNamesStringListConverter : StringConverter
			{
				/// <summary>
				/// Returning true makes the grid offer a drop-down of standard values.
				/// </summary>
				public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
				{
					return true;
				}

				/// <summary>
				/// Exclusive means the grid accepts only entries from the list, not free text.
				/// </summary>
				public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
				{
					return true;
				}

				public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
				{
					// The list is fetched from the global group data every time the grid asks, so
					// newly created groups appear without extra refresh work.
					return gmModuleInterface._Instance.GetGlobalObjectGroupData().GetGroupSelectionList();
				}

				public GroupNamesStringListConverter()
				{
				}
			}

			#endregion Helpers
		}

		public partial class ChangedObjectDataBaseTransfer : IGlobelDataTransferable
		{
			/// <summary>
			/// Each value has an isSet flag that its setter switches on and nothing here switches
			/// off. Assigning a value equal to the default still marks it as set, so consumers can
			/// apply only the values a caller actually assigned.
			/// </summary>
			protected bool isSetColorSource;

			protected ColorSourceDef _colorSource;

			protected bool isSetUserColor;

			protected Color _userColor;

			protected bool isSetSegmentLabeling;

			protected SegmentLabelState _segmentLabeling;

			protected bool isSetArchRise;

			protected DisplayPosflagDef _archRise;

			protected bool isSetArchRisePrefix;

			protected string _archRisePrefix;

			/// <summary>
			/// Read-only view of the flag; the only way to set it is to assign ColorSource.
			/// </summary>
			public bool IsSetColorSource
			{
				get
				{
					return isSetColorSource;
				}
			}

			public gmObjectBase.ColorSourceDef ColorSource
			{
				get
				{
					return _colorSource;
				}
				set
				{
					_colorSource = value;
					isSetColorSource = true;
				}
			}

			public bool IsSetUserColor
			{
				get
				{
					return isSetUserColor;
				}
			}

			public Color UserColor
			{
				get
				{
					return _userColor;
				}
				set
				{
					_userColor = value;
					isSetUserColor = true;
				}
			}

			public bool IsSetSegmentLabeling
			{
				get
				{
					return isSetSegmentLabeling;
				}
			}

			public gmObjectBase.SegmentLabelState SegmentLabeling
			{
				get
				{
					return _segmentLabeling;
				}
				set
				{
					_segmentLabeling = value;
					isSetSegmentLabeling = true;
				}
			}

			public bool IsSetArchRise
			{
				get
				{
					return isSetArchRise;
				}
			}

			public gmObjectBase.DisplayPosflagDef ArchRise
			{
				get
				{
					return _archRise;
				}
				set
				{
					_archRise = value;
					isSetArchRise = true;
				}
			}

			public bool IsSetArchRisePrefix
			{
				get
				{
					return isSetArchRisePrefix;
				}
			}

			public string ArchRisePrefix
			{
				get
				{
					return _archRisePrefix;
				}
				set
				{
					_archRisePrefix = value;
					isSetArchRisePrefix = true;
				}
			}
		}

		#region IRecalculateData

		/// <summary>
		/// Rebuilds the object data only; unlike SetChangedObjectData, this method triggers no
		/// redraw.
		/// </summary>
		public void RecalculateData()
		{
			BuildObjectData();
		}

		#endregion IRecalculateData

		#region IUndoConnection

		/// <summary>
		/// Delegates to the internal line. When GetInternalLine returns null, the null-conditional
		/// call skips it and nothing is recorded.
		/// </summary>
		public virtual void SaveUndoData(UndoObjectWrapper wrapper)
		{
			GetInternalLine()?.SaveUndoData(wrapper);
		}

		public void Undo(UndoObjectWrapper wrapper)
		{
		}

		#endregion IUndoConnection



		/// <summary>
		/// breakup is always false on return. Only a request to make the node visible does
		/// anything, and only when the object's position flag is enabled; hiding is a no-op here.
		/// The node is cast to CommonDataObjectNode, so any other implementation throws
		/// InvalidCastException.
		/// </summary>
		public void SetNodeVisibility(bool isVisible, solsaBex.isl_interface_commonData_ObjectNode node, out bool breakup, bool instantRedraw = false)
		{
			breakup = false;

			if (isVisible == false)
			{
				return;
			}

			if (displayPosFlag == gmObjectBase.DisplayPosflagDef.No)
			{
				return;
			}

			bool positionFlagResult = CommonDataTextTool.SetPosFlagVisibility((CommonDataObjectNode)node, isVisible);
		}

		public void RefreshNodeGraphic()
		{
		}

		/// <summary>
		/// Task descriptor for cutting a horizon. cutdgm and hullist must be filled before the task
		/// manager runs the main function, and resultdgm holds the outcome afterwards.
		/// </summary>
		private class horizonCutTask : solvino.garvotor_taskManager.taskDescriptionBase
		{
			public solsaBex.isl_interface_dgmHorizon cutdgm;
			public dgmHorizon resultdgm;
			public List<garvotor_interface_geoObjectPolyline> hullist = new List<garvotor_interface_geoObjectPolyline>();

			/// <summary>
			/// Cuts cutdgm along the polylines, computes hulls and border lines on the cut result
			/// and builds its point search data. It then hands the result to the
			/// connection-correction step and replaces resultdgm with that step's horizon. Both
			/// casts to dgmHorizon throw if another horizon type comes back.
			/// </summary>
			public override void EventTaskPerformingMainfunction()
			{
				resultdgm = (dgmHorizon)cutdgm.IF_PerformCutOnPolylines(hullist);
				resultdgm.PerformCalculateHullsAndBorderlines(false);
				resultdgm.InternalTriangulation.InternalPointData.CreateSearchData(2000);

				TriangulationToolConnectObjectsNEWSOLUTION consolution = new TriangulationToolConnectObjectsNEWSOLUTION();
				consolution.StartForCorrectionREB(resultdgm);
				resultdgm = (dgmHorizon)consolution.resultHorizonONE;
			}
		}



		#region Is_Interface_UndoObject

		#endregion Is_Interface_UndoObject

		#region IPlanFrameAssignedObject

		#endregion IPlanFrameAssignedObject

		#region IBillingCriteriaContainer

		#endregion IBillingCriteriaContainer

		#region garvotor_interface_DA11_child_coupleObject

		#endregion garvotor_interface_DA11_child_coupleObject

		#region IFCutable

		/// <summary>
		/// The base object yields no cuttable parts, and leafsOnly has no effect here; derived
		/// classes can override to return their own.
		/// </summary>
		public virtual IEnumerable<ICuttable> GetCuttables(bool leafsOnly)
		{
			yield break;
		}

		#endregion IFCutable

		#region IUserDefinedFormula

		#endregion IUserDefinedFormula

		#region garvotor_interface_node_iconname

		#endregion garvotor_interface_node_iconname

		#region garvotor_interface_interactiveSelection

		#endregion garvotor_interface_interactiveSelection

		#region isl_interface_objectSelection

		#endregion isl_interface_objectSelection

		#region garvotor_interface_objectInformation

		#endregion garvotor_interface_objectInformation

		#region garvotor_interface_bufferedDrawable_specialSelectionMode

		#endregion garvotor_interface_bufferedDrawable_specialSelectionMode

		#region garvotor_interface_triangulation

		#endregion garvotor_interface_triangulation

		#region garvotor_interface_named_curve

		#endregion garvotor_interface_named_curve

		#region garvotor_interface_gmObjectBase

		#endregion garvotor_interface_gmObjectBase

		#region garvotor_interface_getStyleInformation

		#endregion garvotor_interface_getStyleInformation

		#region isl_interface_cpixml_export

		#endregion isl_interface_cpixml_export

		#region garvotor_interface_scaleable

		#endregion garvotor_interface_scaleable

		#region garvotor_interface_grip

		#endregion garvotor_interface_grip

		#region garvotor_interface_curveindex_positioning

		#endregion garvotor_interface_curveindex_positioning

		#region garvotor_interface_getSegmentCurve

		#endregion garvotor_interface_getSegmentCurve
	}
}
