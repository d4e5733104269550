/*
 * Models one line of a terrain model, made of gmVertex points, that can carry a band of a set
 * width left of, centred on or right of it, and optionally a macro-driven volume construction.
 * SubBuildObjectData is the rebuild path. It sets two signed offsets in SubLineList, lets
 * CalculateSubLineData place one sub-vertex per offset at every vertex, lifts their heights and
 * triangulates the band, then computes the length and volumes, and finally CalculateDrawingData
 * joins the sub-vertices into the closed TemporarySideLine. Drawing, extents, outline and segment
 * queries all read that shared outline, so they see the band only after a rebuild. PropertyData
 * copies the values for a property grid and writes them back in SaveChanges, which triggers the
 * rebuild and redraw. Export, quantity and cuttable methods use the volume construction when one
 * is attached and otherwise defer to the base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using GeometrieManager;
using ixderen.Koerper3DFunctions;
using zendaZa;
using zendaZa.torvaRel;
using torvaRel;
using talneRa;
using prirozo;
using callator;
using solsaBex;
using solvino;
using solvino.drareTra;
using solvino.lorlaZa.Interfaces;
using solvino.CalleVia;
using lorlaZa;
using zendeRa;
using briraVik.calvaTec.DataStructures;
using dalbetia;
using telsaLor;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using fennoNor.garvotor_customComparer;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using CalleVia;
using Point = valtenia.VectorGeometry.Point;

namespace calvaTec.DataStructures
{
	public class gmObjectLine : gmObjectBase, SerializationInterface, garvotor_interface_drawable, isl_interface_property, dalbetia_interface,
		torvaRel.garvotor_interface_PropertyRedirectProvider, ICalleViaImportUpdatable
	{
		/// <summary>
		/// Kept through serialization and the AreaWidth property; nothing else shown reads it.
		/// </summary>
		private double areaWidth;
		/// <summary>
		/// Filled by SubBuildObjectData from gmExportDA11.CalculateLength and shown read-only as
		/// Length3D in the property grid.
		/// </summary>
		private double calculatedLength;
		/// <summary>
		/// Stays null unless a macro volume construction is attached; IsVolumeConstruction also
		/// needs its VolumeObject, and many branches below switch on that test.
		/// </summary>
		private gmInternalVolumeConstruction internalVolumeConstruction;
		/// <summary>
		/// Gets recalculated on every SubBuildObjectData and drawn through PrepareVolumeContainer;
		/// HasVolumeObjects asks this container.
		/// </summary>
		private gmVolumeContainer internalVolumeContainer = new gmVolumeContainer();
		/// <summary>
		/// Holds the drawn centre line; its CommonLineObject.VertexList is cast to gmVertex
		/// throughout, so every vertex there is expected to be a gmVertex.
		/// </summary>
		private gmInternalLine internalLine = new gmInternalLine();
		/// <summary>
		/// With the default ja, a new line builds its band as soon as its data is built.
		/// </summary>
		private AreaSideCreateDef areaSideCreate = AreaSideCreateDef.ja;
		private AreaSideDef areaSide = AreaSideDef.Mittig;
		/// <summary>
		/// Only stored, serialized and exposed here; none of the geometry code shown reads it.
		/// </summary>
		private LineOrientationDef lineOrientation = LineOrientationDef.Middle;

		#region Serialisation-Section

		/// <summary>
		/// The same call both writes and reads: doubles go by ref and enums go out as int and come
		/// back assigned, so the field order in every branch must stay exactly as it is or older
		/// files would be read into the wrong fields.
		/// </summary>
		public override void DefineSerializationData(SerializationCallback cb)
		{
			// The branches below are chosen by cb.SerializationVersion; 3 is the highest version
			// handled here, and each lower version reads a shorter prefix of the same field
			// sequence.
			cb.HandleVersion(3);

			if (cb.SerializationVersion == 3)
			{
				cb.AddObject(internalLine);
				cb.AddDouble(ref areaWidth);
				cb.AddDouble(ref calculatedLength);
				areaSideCreate = (AreaSideCreateDef)cb.AddEnum((int)areaSideCreate);
				areaSide = (AreaSideDef)cb.AddEnum((int)areaSide);

				cb.AddDouble(ref lineWidth);

				lineOrientation = (LineOrientationDef)cb.AddEnum((int)lineOrientation);
				cb.AddGenericObjectList(SubLineList);

				cb.AddObject(internalVolumeContainer);
				// AddObjectNullable hands back the value, so a line without a volume construction
				// round-trips as null.
				internalVolumeConstruction = cb.AddObjectNullable(internalVolumeConstruction);

			}
			else if (cb.SerializationVersion == 2)
			{
				cb.AddObject(internalLine);
				cb.AddDouble(ref areaWidth);
				cb.AddDouble(ref calculatedLength);
				areaSideCreate = (AreaSideCreateDef)cb.AddEnum((int)areaSideCreate);
				areaSide = (AreaSideDef)cb.AddEnum((int)areaSide);

				cb.AddDouble(ref lineWidth);

				lineOrientation = (LineOrientationDef)cb.AddEnum((int)lineOrientation);
				cb.AddGenericObjectList(SubLineList);

				// Version 2 data carries the volume container but no volume construction, so
				// internalVolumeConstruction keeps its current value.
				cb.AddObject(internalVolumeContainer);
			}
			else
			{
				cb.AddObject(internalLine);
				cb.AddDouble(ref areaWidth);
				cb.AddDouble(ref calculatedLength);
				areaSideCreate = (AreaSideCreateDef)cb.AddEnum((int)areaSideCreate);
				areaSide = (AreaSideDef)cb.AddEnum((int)areaSide);

				cb.AddDouble(ref lineWidth);

				lineOrientation = (LineOrientationDef)cb.AddEnum((int)lineOrientation);
				cb.AddGenericObjectList(SubLineList);
			}


			// Base data is handled after this class's fields, so that order is part of the stored
			// layout as well.
			base.DefineSerializationData(cb);
		}

		#endregion

		protected override void SetAllNewGuidsInternal()
		{
			base.SetAllNewGuidsInternal();
			// The internal line's ids are regenerated along with the object's own, so the object
			// and its line both get fresh GUIDs.
			this.internalLine.SetAllGuidsNew();
		}

		#region "Datenstruktur"

		/// <summary>
		/// Decides whether SubBuildObjectData builds the band at all; nein leaves SubLineList empty
		/// and the outline null.
		/// </summary>
		public enum AreaSideCreateDef
		{
			nein = 0,
			ja = 1
		}

		/// <summary>
		/// Picks where the band lies relative to the centre line; SubBuildObjectData turns it into
		/// the two sub-line offsets.
		/// </summary>
		public enum AreaSideDef
		{
			Links = 0,
			Mittig = 1,
			Rechts = 2
		}

		/// <summary>
		/// Kept only as the lineOrientation value; the band layout uses AreaSideDef instead.
		/// </summary>
		public enum LineOrientationDef
		{
			Left = 0,
			Middle = 1,
			Right = 2,
		}

		#region "volatimes Objekt"
		/// <summary>
		/// The closed band outline that CalculateDrawingData builds; segment-line and curve queries
		/// on it are answered by the owning object, so it behaves as part of its parent.
		/// </summary>
		public class TemporarySideLineClass : torvaRel.CommonDataNamedLine, torvaRel.garvotor_interface_getSegmentCurve
		{
			/// <summary>
			/// Set by the one-argument constructor; the parameterless one leaves it null, and then
			/// IF_GetSegmentLine has no parent to ask.
			/// </summary>
			public gmObjectBase ParentObject = null;
			public TemporarySideLineClass() : base()
			{ }

			public TemporarySideLineClass(gmObjectBase parent)
			{
				this.ParentObject = parent;
			}

			/// <summary>
			/// Delegates to the parent, which returns a Z-adjusted copy of this very outline rather
			/// than this instance.
			/// </summary>
			public torvaRel.CommonDataNamedLine IF_GetSegmentLine()
			{
				return this.ParentObject.IF_GetSegmentLine();
			}

			public override solsaBex.IFGeometricCurveComplex IFGetComplexCurveData()
			{
				// Returns null when no parent is set, because of the null-conditional call.
				return ParentObject?.IFGetComplexCurveData();
			}
		}
		#endregion

		/// <summary>
		/// Rebuilt by CalculateDrawingData and set to null when the band is switched off or has no
		/// sub-lines; drawing, GetOutline, GetExtents and IF_GetSegmentLine all read it.
		/// </summary>
		public TemporarySideLineClass TemporarySideLine = null;

		/// <summary>
		/// Acts as a property-grid snapshot of one gmObjectLine: edits change only the fields here
		/// and reach the line only when SaveChanges runs.
		/// </summary>
		[DefaultProperty("")]
		public class PropertyData : gmObjectBase.PropertyDataBase, solsaBex.IPropertyCustomEditorContainer
		{
			public String _name;
			public double _lineWidth;
			public string _finalizationDate;
			public string _azID;
			public double _lineLength2D;
			public double _lineLength3D;
			public double _areacomplete;
			public double _areaown;
			public double _volumeOffsetZ;
			public gmObjectBase.VolumeStackDirectionDef _volumeStackDirection;
			public gmObjectBase.SegmentLabelState _segmentLabeling;
			public ObreDex.GARVOTORStyleLine _linestyle;
			public string _groupname;
			public Guid _guid;

			private AreaSideCreateDef _areacreate = AreaSideCreateDef.ja;
			private AreaSideDef _areaside = AreaSideDef.Mittig;

			protected gmObjectLine internalLine;

			/// <summary>
			/// Copies the current values once; later changes on the line are not reflected until a
			/// new instance is created.
			/// </summary>
			public PropertyData(gmObjectLine gmline)
			{
				this.LoadBaseData(gmline);
				internalLine = gmline;

				this._guid = internalLine.GetID().GetGUID();
				this._name = internalLine.Name;

				this._lineWidth = internalLine.LineWidth;
				this._areacreate = internalLine.AreaSideCreate;
				this._areaside = internalLine.AreaSide;
				this._lineLength3D = internalLine.calculatedLength;
				// Both areas are rounded to three decimals for display, so 12.34567 is shown as
				// 12.346.
				this._areacomplete = System.Math.Round(internalLine.CalculatedArea, 3);
				this._areaown = System.Math.Round(internalLine.OwnArea, 3);
				this._groupname = internalLine.AdditionalGroupName;
				this.VolumeOffsetZ = internalLine.VolumeOffsetZ;
				this.VolumeStackDirection = internalLine.VolumeStackDirection;
				this.SegmentLabeling = internalLine.SegmentLabeling;
				// The style is read from the line's common data, not from the gmObjectLine itself,
				// and SaveChanges writes it back to the same place.
				this.Linestyle = internalLine.GetCommonDataNamedLine().LineStyle;
			} // constructor GM-Line-Property

			[DisplayName("Bezeichnung")]
			[Description("der Name des GM-Objektes")]
			[Category("Identifikation")]
			public string Name
			{
				get { return this._name; }
				set { this._name = value; }
			}

			[DisplayName("Bezeichnung")]
			[Description("der Typ des GM-Objektes")]
			[Category("Identifikation")]
			public string Typ
			{
				get { return "Geländemodell-Linie"; }
			}

			[Browsable(false)]
			public Guid Guid
			{
				get { return this._guid; }
			}

			[DisplayName("Linienbreite")]
			[Description("die Anzeigebreite der Linie")]
			[Category("Geometrie")]
			public virtual double LineWidth
			{
				get { return this._lineWidth; }
				set { this._lineWidth = value; }
			}

			[DisplayName("Linienfläche erzeugen")]
			[Description("erzeugen der Linienfläche")]
			[Category("Angaben")]
			public virtual gmObjectLine.AreaSideCreateDef CreateParellel
			{
				get { return this._areacreate; }
				set { this._areacreate = value; }
			}

			[DisplayName("Linienflächenausrichtung")]
			[Description("die Ausrichtung der Linienfläche")]
			[Category("Angaben")]
			public virtual gmObjectLine.AreaSideDef Seite
			{
				get { return this._areaside; }
				set { this._areaside = value; }
			}

			[DisplayName("Länge 3D")]
			[ReadOnly(true)]
			[Category("Objektdaten")]
			[Description("die 3D-Länge der Linie")]
			public virtual double Length3D
			{
				get { return this._lineLength3D; }
				set { this._lineLength3D = value; }
			}

			[ReadOnly(true)]
			[Description("die berechnete Fläche abz. Subtraktionsobjekte")]
			[DisplayName("Gesamtfläche")]
			[Category("Objektdaten")]
			public virtual double AreaComplete
			{
				get { return this._areacomplete; }
				set { this._areacomplete = value; }
			}

			[DisplayName("eigene Fläche")]
			[ReadOnly(true)]
			[Description("die eigene Fläche")]
			[Category("Objektdaten")]
			public virtual double AreaOwn
			{
				get { return this._areaown; }
				set { this._areaown = value; }
			}

			[DisplayName("in Gruppe")]
			[ReadOnly(false)]
			[Description("die Gruppe, in der das Objekt enthalten ist")]
			[TypeConverter(typeof(GroupNamesStringListConverter))]
			[Category("Gruppenzuordnung")]
			public String GroupName
			{
				get { return this._groupname; }
				set { this._groupname = value; }
			}

			[ReadOnly(false)]
			[DisplayName("Z-Offset")]
			[Category("Schichtenmodell")]
			[Description("die Z-Verschiebung des Volumenstapels")]
			public virtual double VolumeOffsetZ
			{
				get { return this._volumeOffsetZ; }
				set { this._volumeOffsetZ = value; }
			}

			[ReadOnly(false)]
			[DisplayName("Ausrichtung Volumen")]
			[Category("Schichtenmodell")]
			[Description("die Ausrichtung des Volumenstapels")]
			public virtual gmObjectBase.VolumeStackDirectionDef VolumeStackDirection
			{
				get { return this._volumeStackDirection; }
				set { this._volumeStackDirection = value; }
			}

			[ReadOnly(false)]
			[DisplayName("Segmentbeschriftung")]
			[Category("Darstellung")]
			[Description("Längenbeschriftung für alle Liniensegmente")]
			public virtual gmObjectBase.SegmentLabelState SegmentLabeling
			{
				get { return this._segmentLabeling; }
				set { this._segmentLabeling = value; }
			}

			[DisplayName("Linienstil")]
			[Category("Darstellung")]
			[Description("zugeordneter Linienstil")]
			public virtual ObreDex.GARVOTORStyleLine Linestyle
			{
				// A stored null is shown as the NoneLinestyle entry, and choosing NoneLinestyle in
				// the setter stores null again, so the "no style" choice never survives as the
				// marker object itself.
				get { return _linestyle ?? ObreDex.StyleManagement.NoneLinestyle; }
				set
				{
					if (value == ObreDex.StyleManagement.NoneLinestyle)
					{
						this._linestyle = null;
					}
					else
					{
						this._linestyle = value;
					}
				}
			}

			/// <summary>
			/// Every comparison with the line's current values runs before those values are
			/// overwritten, so the change flags reflect the edit; the copy-back, rebuild, group
			/// refresh and full graphic refresh then follow in that order.
			/// </summary>
			public override void SaveChanges()
			{
				// checkForGeometryChange also compares against the line, so it has to run before
				// the write-back below.
				bool redraw = this.checkForGeometryChange();
				bool resetPL = this.SaveBaseData();

				bool ListRedrawnFlag = false;

				// A width change above 0.001 forces every object to be redrawn as well as this
				// one, for example 0.50 to 0.60.
				if (Math.Abs(this._lineWidth - this.internalLine.lineWidth) > 0.001)
				{
					ListRedrawnFlag = true;
					redraw = true;
				}

				// Switching the band on or off or moving its side sets resetPL, which clears the
				// temporary graphic and refreshes the whole project graphic at the end.
				if (this._areacreate != this.internalLine.AreaSideCreate || this._areaside != this.internalLine.AreaSide)
				{
					resetPL = true;
				}

				// On a width change, the first position attached to this object's node takes the
				// new width, but only if it is measured in m or m² and has no width yet (below
				// 0.00001).
				if (Math.Abs(this.internalLine.LineWidth - this._lineWidth) > 0.00001)
				{
					var points = CommonDataPositionTool.GetPositionListComplete(gmModuleInterface._Instance.GetNodeByObject(this.internalLine));
					if (points.Count > 0)
					{
						var point = points[0];
						var einheit = point.GetUnit();
						if (einheit == solvino.Einheiten.Einheit.m || einheit == solvino.Einheiten.Einheit.m2)
						{
							if (point.Width < 0.00001)
							{
								point.Width = this._lineWidth;
							}
						}
					}
				}

				// The old node name and object name are captured before Name changes, because
				// GroupRefresh needs the previous values.
				string oldGroupName = this.internalLine.GetNodeName();

				var nameVorher = this.internalLine.Name;

				this.internalLine.Name = this._name;
				this.internalLine.LineWidth = this._lineWidth;
				this.internalLine.AreaSideCreate = this._areacreate;
				this.internalLine.AreaSide = this._areaside;
				this.internalLine.VolumeOffsetZ = this.VolumeOffsetZ;
				this.internalLine.VolumeStackDirection = this.VolumeStackDirection;
				this.internalLine.SegmentLabeling = this.SegmentLabeling;
				this.internalLine.GetCommonDataNamedLine().LineStyle = this.Linestyle;

				if (ListRedrawnFlag)
				{
					gmModuleInterface._Instance.PerformSetAllObjectsToRedraw();
				}

				// Rebuilds the line from the values just written and redraws it when a geometry
				// change was detected.
				internalLine.RebuildAndRedraw(redraw);

				gmObjectLine.PropertyDataBase.GroupRefresh(this.internalLine, this._groupname, oldGroupName, nameVorher);

				// Clearing the temporary graphic and refreshing the whole master project happens
				// only after the rebuild, so the refresh sees the new band.
				if (resetPL == true)
				{
					gmModuleInterface._Instance.GC.ClearTempGraphic();
					caltaBex.projectManagermentInterface._Instance?.CurrentMasterProject?.CallRefreshCompleteGrafic();
				}
			} // save Changes

			/// <summary>
			/// Adds the band flag, band side, Z offset and stack direction to the base checks; any
			/// difference means the geometry must be rebuilt.
			/// </summary>
			protected override bool checkForGeometryChange()
			{
				bool retvalue = false;

				retvalue = base.checkForGeometryChange();

				// VolumeOffsetZ is compared exactly, so even a tiny change counts as a geometry
				// change.
				if ((this.internalLine.areaSide != this._areaside) || (this.internalLine.AreaSideCreate != this._areacreate) ||
					(this.internalLine.VolumeOffsetZ != this.VolumeOffsetZ) || (this.internalLine.VolumeStackDirection != this.VolumeStackDirection))
				{
					retvalue = true;
				}

				return retvalue;
			} // checkForGeometryChange

            /// <summary>
            /// Supplies the combo box for the Linestyle property: NoneLinestyle comes first, then
            /// the non-empty styles in Bezeichnung order; ownerForm is not used.
            /// </summary>
            public List<PropertyGridCustomEditor> GetPropertyEditors(System.Windows.Forms.Form ownerForm = null)
            {
                var linestyleComboBox = new PropertyGridCustomEditorComboBox("Einstellungen der Linienfarbe der 3D-Kanten nach Übertragung in das 3D-Modell");
                linestyleComboBox.Add(ObreDex.StyleManagement.NoneLinestyle);
                linestyleComboBox.AddRange(ObreDex.StyleManagement._Instance.GarvotorLineStyleListOrderByBezeichnungWithoutEmptyStyles.ToList());

                var editors = new List<PropertyGridCustomEditor>() { linestyleComboBox };

                return editors;
            }
        }

		#region Macro_Properties

		/// <summary>
		/// Used instead of PropertyData when the line has a volume construction: the band, area,
		/// style and volume settings are hidden and the first macro's name and insertion point are
		/// shown instead.
		/// </summary>
		public class PropertyDataMakro : PropertyData
		{
			private garvotorProfileMacro profileMacro = new garvotorProfileMacro();
			private VolumeObjectMakroStationContainer.macroUserSetting macroSetting = new VolumeObjectMakroStationContainer.macroUserSetting();

			/// <summary>
			/// The base constructor runs first, so the hidden properties still hold the line's
			/// current values, and SaveChanges writes those back unchanged.
			/// </summary>
			public PropertyDataMakro(gmObjectLine gmline) : base(gmline)
			{
				{
					// Only a first macro of type garvotorProfileMacro replaces the default empty
					// instance; any other type keeps the default.
					if (gmline.internalVolumeConstruction.GetFirstMacro(out var islg, out var macroguid))
					{
						if (islg is garvotorProfileMacro glm)
						{
							profileMacro = glm;
						}
					}
				}

				{
					// A first-station setting is used only when it is a macroUserSetting;
					// otherwise the default new instance is displayed.
					if (gmline.InternalVolumeConstruction.GetFirstMacroSettings(out var setting))
					{
						if (setting is VolumeObjectMakroStationContainer.macroUserSetting glm)
						{
							macroSetting = glm;
						}
					}
				}
			} // constructor GmMakroLineProp...

			#region "alle Eigenshaften der Ausblenden"
			/// <summary>
			/// Each override below only adds Browsable(false) to hide the inherited property and
			/// passes get and set straight to the base.
			/// </summary>
			[Browsable(false)]
			public override gmObjectBase.ColorSourceDef ColorSource
			{
				get { return base.ColorSource; }
				set { base.ColorSource = value; }
			}

			[Browsable(false)]
			public override System.Drawing.Color UserColor
			{
				get { return base.UserColor; }
				set { base.UserColor = value; }
			} // color

			[Browsable(false)]
			public override double LineWidth
			{
				get { return base.LineWidth; }
				set { base.LineWidth = value; }
			}

			[Browsable(false)]
			public override gmObjectLine.AreaSideCreateDef CreateParellel
			{
				get { return base.CreateParellel; }
				set { base.CreateParellel = value; }
			}

			[Browsable(false)]
			public override gmObjectLine.AreaSideDef Seite
			{
				get { return base.Seite; }
				set { base.Seite = value; }
			}

			[Browsable(false)]
			public override double Length3D
			{
				get { return base.Length3D; }
				set { base.Length3D = value; }
			}

			[Browsable(false)]
			public override double AreaComplete
			{
				get { return base.AreaComplete; }
				set { base.AreaComplete = value; }
			}

			[Browsable(false)]
			public override double AreaOwn
			{
				get { return base.AreaOwn; }
				set { base.AreaOwn = value; }
			}

			[Browsable(false)]
			public override double PartCount
			{
				get { return base.PartCount; }
				set { base.PartCount = value; }
			}

			[Browsable(false)]
			public override gmObjectBase.VolumeStackDirectionDef VolumeStackDirection
			{
				get { return base.VolumeStackDirection; }
				set { base.VolumeStackDirection = value; }
			}


			[Browsable(false)]
			public override double VolumeOffsetZ
			{
				get { return base.VolumeOffsetZ; }
				set { base.VolumeOffsetZ = value; }
			}

			[Browsable(false)]
			public override ObreDex.GARVOTORStyleLine Linestyle
			{
				get { return base.Linestyle; }
				set { base.Linestyle = value; }
			}

			[Browsable(false)]
			public override gmObjectBase.SegmentLabelState SegmentLabeling
			{
				get { return base.SegmentLabeling; }
				set { base.SegmentLabeling = value; }
			}

			#endregion "alle Eigenshaften der Ausblenden"

			#region "Makro_Parameter"

			/// <summary>
			/// The name comes from the macro found in the constructor, or from the default macro
			/// when none matched.
			/// </summary>
			[Description("Bezeichnung des Makros")]
			[Category("Makro")]
			[DisplayName("Makroname")]
			public string gmMakroName
			{
				get { return profileMacro.GetDisplayName(); }
				// The empty private setter discards any value, so the macro name cannot be changed
				// through this class.
				private set { }
			}

			[Description("Bezeichnung des Einfügepunkts")]
			[Category("Makro")]
			[DisplayName("Makroeinfügepunkt")]
			public string gmMakroSettingInsertPoint
			{
				get { return macroSetting.PointOfInsert; }
				private set { }
			}

			#endregion "Makro_Parameter"

			/// <summary>
			/// Nothing macro-specific is saved; the base copy-back and rebuild run as they do for a
			/// plain line.
			/// </summary>
			public override void SaveChanges()
			{
				base.SaveChanges();
			} // SaveChanges
		} // GmMakroLineProperty

		#endregion "PropertyData_Makro"

		/// <summary>
		/// Describes one edge of the band: LineOffset is the signed distance that
		/// CalculateSubLineData uses to build a parallel curve; Name and Key are only stored and
		/// serialized here.
		/// </summary>
		public class SubLineDef : SerializationInterface
		{
			private Double lineOffset;
			private String name = String.Empty;
			private String key = String.Empty;

			public SubLineDef()
			{ } // constructor

			/// <summary>
			/// Writes offset, name and key in a fixed order, which reading relies on.
			/// </summary>
			public virtual void DefineSerializationData(SerializationCallback cb)
			{
				cb.HandleVersion(1);

				cb.AddDouble(ref this.lineOffset);
				cb.AddString(ref this.name);
				cb.AddString(ref this.key);
			} // SerialisationSub

			public double LineOffset
			{
				get { return lineOffset; }
				set { lineOffset = value; }
			}

			public String Name
			{
				get { return name; }
				set { name = value; }
			}

			public String Key
			{
				get { return key; }
				set { key = value; }
			}
		} // SubVertex

		/// <summary>
		/// Wraps a VolumeObjectConstructionContainer for the line: most calls pass through with a
		/// null check and give an empty result when nothing is attached. GetFirstMacro(out
		/// garvotorProfileMacro), GetFirstMacroSettings, SetFirstMacroSettings, GetPositions and
		/// GetFreeCutVolumeList use the container directly and so expect one to be set.
		/// </summary>
		public class gmInternalVolumeConstruction : SerializationInterface
		{
			private VolumeObjectConstructionContainer volumeObject;

			public gmInternalVolumeConstruction() : base()
			{
			}

			public gmInternalVolumeConstruction(VolumeObjectConstructionContainer volumeObjectConstruction) : base()
			{
				this.volumeObject = volumeObjectConstruction;
			}

			/// <summary>
			/// The settings go to the first macro station; with no stations SetFirstMacroSettings
			/// returns false and the settings are not stored.
			/// </summary>
			public gmInternalVolumeConstruction(VolumeObjectConstructionContainer volumeObjectConstruction,
				object macroSettings) : base()
			{
				this.volumeObject = volumeObjectConstruction;
				var ret = this.SetFirstMacroSettings(macroSettings);
			}

			public VolumeObjectConstructionContainer VolumeObject
			{
				get { return volumeObject; }
				set { volumeObject = value; }
			}

			public virtual void DefineSerializationData(SerializationCallback cb)
			{
				cb.HandleVersion(1);

				if (cb.SerializationVersion == 1)
				{
					// Version 1 carries the container as a nullable object, so a wrapper without a
					// construction round-trips as null.
					volumeObject = cb.AddObjectNullable(volumeObject);
				}
			}

			internal void ResetVolumeObject()
			{
				volumeObject = null;
			}

			/// <summary>
			/// Rebuilds from the curve the container already stores; with no container the call
			/// ends early in the overload below.
			/// </summary>
			internal void create3DKoerper()
			{
				this.create3DKoerper(volumeObject?.OrginalGeometricCurve);
			}

			/// <summary>
			/// With no container nothing happens. Otherwise the curve is set first, then the macros
			/// are updated and the volume is built, so both later steps see the new geometry.
			/// </summary>
			internal void create3DKoerper(IFGeometricCurveComplex curve)
			{
				if (volumeObject == null)
				{
					return;
				}

				//Makro aktualisieren
				ToolVolumeObjectOutOfMakroCreate ToolCreate = new ToolVolumeObjectOutOfMakroCreate();
				ToolCreate.activAdditionDataSet3DLine = true;

				bool isNecessary = volumeObject.SetGeometricCurve(curve);
				new ixderen.Koerper3DFunctions.ToolMacroUpdate(this.volumeObject).UpdateMacros();
				ToolCreate.createVolumeFromGeometricCurve(volumeObject);
			}

			public void SetVolumeConstruction(VolumeObjectConstructionContainer constructionContainer)
			{
				this.volumeObject = constructionContainer;
			}


			/// <summary>
			/// Calls for any object that is not a gmObjectLine are ignored; for a line the current
			/// centre line drives the rebuild.
			/// </summary>
			internal void Calculate(gmObjectBase gmObject)
			{
				gmObjectLine thisObj = gmObject as gmObjectLine;
				if (thisObj != null)
				{
					this.create3DKoerper(thisObj.InternalLine.CommonLineObject);
				}
			}

			internal VolumeObjectConstructionContainer.VolumeConstructionD11Data GetD11Data()
			{
				return volumeObject?.GetPreparedD11Data();
			}

			internal bool ExportD11Data(out List<mengenObj> retobjs, VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentData)
			{
				var preparedD11Data = GetD11Data();
				return ExportD11Data(out retobjs, preparedD11Data, parentData);
			}


			/// <summary>
			/// retobjs is assigned an empty list before the null check, so the out value is valid
			/// even when false is returned.
			/// </summary>
			internal bool ExportD11Data(out List<mengenObj> retobjs, VolumeObjectConstructionContainer.VolumeConstructionD11Data d11DataMacroVolume, VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentData)
			{
				retobjs = new List<mengenObj>();
				if (volumeObject == null) return false;
				return volumeObject.ExportD11Data(out retobjs, d11DataMacroVolume, parentData);
			}

			/// <summary>
			/// The dictionary from ExportCPI's out parameter is returned, not its return value;
			/// with no container an empty dictionary comes back.
			/// </summary>
			internal Dictionary<VolumeObject3D, List<mengenObj>> ExportCPIXML(VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentData = null)
			{
				if (this.volumeObject == null) return new Dictionary<VolumeObject3D, List<mengenObj>>();
				var retvalue = volumeObject.ExportCPI(out var retval, parentData);
				return retval;
			}

			internal void SetCustomExport(
				VolumeObjectConstructionContainer.customExportDataPoints delegatePoints = null,
				VolumeObjectConstructionContainer.customExportDataLines delegateLines = null,
				VolumeObjectConstructionContainer.customExportDataAreas delegateAreas = null)
			{
				this.volumeObject?.SetCustomExport(delegatePoints, delegateLines, delegateAreas);
			}

			internal void ResetCustomExport()
			{
				this.volumeObject?.ResetCustomExport();
			}

			/// <summary>
			/// Reads only the first macro station; when there is none, or no container, the outputs
			/// stay null and Guid.Empty and the method returns false.
			/// </summary>
			public bool GetFirstMacro(out object garvotor_gmLineMacro, out Guid macroGuid)
			{
				garvotor_gmLineMacro = null;
				macroGuid = Guid.Empty;

				if (volumeObject?.MakroStations.Count > 0)
				{
					garvotor_gmLineMacro = this.volumeObject.MakroStations[0].Macro;
					macroGuid = this.volumeObject.MakroStations[0].MacroGuid;
					return true;
				}

				return false;
			}

			/// <summary>
			/// Same first-station lookup as above, typed as garvotorProfileMacro and without the
			/// GUID.
			/// </summary>
			internal bool GetFirstMacro(out garvotorProfileMacro garvotor_gmLineMacro)
			{
				garvotor_gmLineMacro = null;
				if (volumeObject.MakroStations.Count > 0)
				{
					garvotor_gmLineMacro = this.volumeObject.MakroStations[0].Macro;
					return true;
				}

				return false;
			}

			public bool GetFirstMacroSettings(out object settings)
			{
				settings = null;

				if (volumeObject.MakroStations.Count > 0)
				{
					settings = this.volumeObject.MakroStations[0].MacroSetting;
					return true;
				}

				return false;
			}

			public bool SetFirstMacroSettings(object settings)
			{
				if (volumeObject.MakroStations.Count > 0)
				{
					this.volumeObject.MakroStations[0].SetMacroSetting(settings);
					return true;
				}

				return false;
			}

			/// <summary>
			/// Returns an empty list when there is no macro station, otherwise the positions of the
			/// first station's macro.
			/// </summary>
			internal IList<String> GetPositions()
			{
				IList<String> retList = new List<String>();
				if (volumeObject.MakroStations.Count > 0)
				{
					retList = volumeObject.MakroStations[0].Macro.GetPositions();
				}
				return retList;
			}

			/// <summary>
			/// Flattens the volumes of every persistent container into one list of the underlying
			/// VolumeObject3D objects.
			/// </summary>
			internal List<VolumeObject3D> GetFreeCutVolumeList()
			{
				List<VolumeObject3D> retVolumes = new List<VolumeObject3D>();
				foreach (var pvo in volumeObject.VolumeList)
				{
					retVolumes.AddRange(pvo.GetAllVolumes().Select(x => x.MyVolume));
				}


				return retVolumes;
			}

			/// <summary>
			/// Never returns null: with no container an empty list is returned.
			/// </summary>
			public List<VolumeObjectPersistentVolumeContainer> GetVolumeContainer()
			{
				return this.volumeObject?.VolumeList ?? new List<VolumeObjectPersistentVolumeContainer>();
			}

			internal Dictionary<VolumeObject3D, (partOfMacro PartOfMacro, IReadOnlyList<macroObjectBase> macroObjectBases)> GetMacroMap(VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentData)
			{
				return volumeObject?.GetVolumeToSourceMacroParts(parentData) ?? new Dictionary<VolumeObject3D, (partOfMacro PartOfMacro, IReadOnlyList<macroObjectBase> macroObjectBases)>();
			}

			internal Dictionary<VolumeObject3D, ReadOnlyCollection<CommonDataPosition>> GetPositionMap(VolumeObjectConstructionContainer.VolumeConstructionD11ParentData parentData)
			{
				return this.volumeObject?.GetVolumesToPositions(parentData) ?? new Dictionary<VolumeObject3D, ReadOnlyCollection<CommonDataPosition>>();
			}
		}
		#endregion

		#region __Instance
		public gmObjectLine()
		{
		}

		#endregion
		#region "SubObjekt-Calculation"
		/// <summary>
		/// Cleared and refilled by SubBuildObjectData, with two entries when the band is on and no
		/// volume construction is attached; it is also serialized, so loaded data holds the last
		/// saved entries until the next rebuild.
		/// </summary>
		public List<SubLineDef> SubLineList = new List<SubLineDef>();
		#endregion

		public override string getQTO_Name()
		{
			return "Geländemodell-Linie: " + calculatedFullName;
		}

		/// <summary>
		/// Counts as a valid volume when real volumes exist or, failing that, when the calculation
		/// triangulation holds at least one triangle.
		/// </summary>
		public override bool isValidVolume()
		{
			bool retvalue = false;

			if (HasVolume() == false)
			{
				if (CalculationTriangulation.GetTriangleCount() > 0)
				{
					retvalue = true;
				}
			}
			else
			{
				retvalue = true;
			}

			return retvalue;
		}

		/// <summary>
		/// Gives the band outline only when the band is on and sub-lines exist; even then it is
		/// null when the last CalculateDrawingData did not build an outline.
		/// </summary>
		public override torvaRel.CommonDataNamedLine GetVolumeCreationLine()
		{
			if (AreaSideCreate == AreaSideCreateDef.ja && SubLineList.Count > 0)
			{
				return this.TemporarySideLine;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Gives a 3D polyline of the band outline with its arcs approximated, under the same
        /// conditions as GetVolumeCreationLine, and null otherwise.
        /// </summary>
        public override GeoObjectPolyline3D CreateExtrusionCurve()
        {
            if (AreaSideCreate == AreaSideCreateDef.ja && SubLineList.Count > 0)
            {
                return this.TemporarySideLine?.CreateArcPolyline3D(5, 0.02, false);
            }

			return null;
        }

        /// <summary>
        /// Lifts band sub-vertices by the volume offset. Only the sub-vertices that
        /// SubBuildObjectData places away from the line are lifted: with Links the first edge
        /// (offset = width), with Rechts the second (offset = -width), with Mittig both; a
        /// sub-vertex lying on the line keeps its Z.
        /// </summary>
        public void PerformSubVertexHeightCalculation()
		{
			if (AreaSideCreate == AreaSideCreateDef.ja)
			{
				bool doFirstPoint = false;
				bool doLastPoint = false;

				if (this.AreaSide == AreaSideDef.Links)
				{
					doFirstPoint = true;
				}
				else if (AreaSide == AreaSideDef.Mittig)
				{
					doFirstPoint = true;
					doLastPoint = true;
				}
				else if (this.AreaSide == AreaSideDef.Rechts)
				{
					doLastPoint = true;
				}

				double deltaz = 0;
				// Only an upward stack adds the translation offset; the Z offset is added in both
				// cases. Example: Z 100.0, downward stack, VolumeOffsetZ 0.2 and Mittig give both
				// sub-vertices 100.2.
				if (this.VolumeStackDirection == VolumeStackDirectionDef.Updward)
				{
					deltaz = this.CalculateVolumeTranslationOffset();
				}
				else
				{
					deltaz = 0;
				}
				deltaz += this.VolumeOffsetZ;

				// OsnapHeightValue and Z are both overwritten with the lifted height, so drawing
				// and snapping see the same value.
				foreach (gmVertex v in this.internalLine.CommonLineObject.VertexList)
				{
					// Vertices with fewer than two sub-vertices are left unchanged.
					if (v.SubVertexList.Count >= 2)
					{
						var sub1 = v.SubVertexList[0];
						var sub2 = v.SubVertexList[1];

						if (doFirstPoint)
						{
							sub1.OsnapHeightValue = sub1.Z + deltaz;
						}
						else
						{
							sub1.OsnapHeightValue = sub1.Z;
						}
						sub1.Z = sub1.OsnapHeightValue;

						if (doLastPoint)
						{
							sub2.OsnapHeightValue = sub2.Z + deltaz;
						}
						else
						{
							sub2.OsnapHeightValue = sub2.Z;
						}

						sub2.Z = sub2.OsnapHeightValue;
					}
				}
			}
		}

		#region member

		public override bool HasVolumeObjects()
		{

			return internalVolumeContainer.HasVolumeObjects();

		}

		public override gmVolumeContainer GetVolumeContainer()
		{
			return internalVolumeContainer;
		}

		#endregion member


		#region properties

		public gmInternalLine InternalLine
		{
			get { return this.internalLine; }
			set { this.internalLine = value; }
		}

		public double AreaWidth
		{
			get { return this.areaWidth; }
			set { this.areaWidth = value; }
		}

		public double CalculatedLength
		{
			get { return this.calculatedLength; }
			set { this.calculatedLength = value; }
		}

		public AreaSideCreateDef AreaSideCreate
		{
			get { return this.areaSideCreate; }
			set { this.areaSideCreate = value; }
		}

		public AreaSideDef AreaSide
		{
			get { return this.areaSide; }
			set { this.areaSide = value; }
		}

		public double LineWidth
		{
			get { return this.lineWidth; }
			set { this.lineWidth = value; }
		}

		public LineOrientationDef LineOrientation
		{
			get { return this.lineOrientation; }
			set { this.lineOrientation = value; }
		}

		public override gmInternalVolumeConstruction InternalVolumeConstruction
		{
			get { return this.internalVolumeConstruction; }
			set { this.internalVolumeConstruction = value; }
		}

		#endregion

		#region Garvotor_TD_Connection
		/// <summary>
		/// Serialized with the line's data; it sets the band width in SubBuildObjectData and
		/// decides whether the band is drawn (above 0.0001).
		/// </summary>
		private double lineWidth;
		#endregion

		/// <summary>
		/// Both the wrapper and its container must be present; a wrapper without a container counts
		/// as no construction.
		/// </summary>
		public override bool IsVolumeConstruction()
		{
			return this.internalVolumeConstruction?.VolumeObject != null;
		}

		/// <summary>
		/// Returns the save file name of the first station's macro; without a construction or
		/// stations, name stays empty and false is returned.
		/// </summary>
		public bool GetVolumeConstructionMacroName(out string name)
		{
			name = string.Empty;

			if (this.IsVolumeConstruction())
			{
				if (this.internalVolumeConstruction.VolumeObject.MakroStations.Any())
				{
					name = this.internalVolumeConstruction.VolumeObject.MakroStations.First().Macro.GetSaveFileName();
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Only drops the wrapper reference and always reports success.
		/// </summary>
		public override bool DeleteVolumeconstructionData()
		{
			this.internalVolumeConstruction = null;
			return true;
		}

		/// <summary>
		/// Needs internalVolumeConstruction to be set, because it is called without a null check.
		/// </summary>
		public void UpdateVolumeConstruction()
		{
			this.internalVolumeConstruction.create3DKoerper(this.InternalLine.CommonLineObject);
		}

		/// <summary>
		/// Builds the context that the construction's export calls receive: node name, second name,
		/// plot frame, station info, comment, an empty GUID, the calculation link and no
		/// subtraction areas; a new instance is made for every call.
		/// </summary>
		private VolumeObjectConstructionContainer.VolumeConstructionD11ParentData GetParentData()
		{
			return new VolumeObjectConstructionContainer.VolumeConstructionD11ParentData(
				GetNodeName(),
				SecondName,
				GetPlotFrameName(),
				GetStationInfo(),
				FreeComment,
                Guid.Empty,
				getCalculationLink(),
				new List<subtractArea>());
		}

		/// <summary>
		/// Maps each generated volume to its quantity objects; requires InternalVolumeConstruction
		/// to be set.
		/// </summary>
		public Dictionary<VolumeObject3D, List<mengenObj>> GetMengenMap()
        {
			return this.InternalVolumeConstruction.ExportCPIXML(this.GetParentData());
        }

		public Dictionary<VolumeObject3D, (partOfMacro PartOfMacro, IReadOnlyList<macroObjectBase> macroObjectBases)> GetMacroMap()
		{
			return this.InternalVolumeConstruction.GetMacroMap(this.GetParentData());
		}

		public Dictionary<VolumeObject3D, ReadOnlyCollection<CommonDataPosition>> GetPositionMap()
		{
			return this.internalVolumeConstruction.GetPositionMap(this.GetParentData());
		}

		private IEnumerable<VolumeObject3D> ExtractGMVolumes()
        {
			return this.InternalVolumeConstruction.VolumeObject.GetAllVolumes();
        }

		/// <summary>
		/// With a volume construction, one child part is written for the line and one volume entry
		/// for each generated volume, carrying identity, material, triangles, properties, a
		/// straight-segment length curve and quantity results; otherwise the base export runs.
		/// </summary>
		public override void PerformExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part mainpart, ICPIXMLExportOptions options)
		{
			if (this.IsVolumeConstruction())
			{
				gmObjectLine gmLine = this;

				gmModuleInterface._Instance.GetWorkObject(gmLine);

				List<mengenObj> mengenobjList = new List<mengenObj>();

				Dictionary<VolumeObject3D, List<mengenObj>> export = gmLine.InternalVolumeConstruction.ExportCPIXML(this.GetParentData());
				// The quantity map and the volume list both come from the construction, and
				// volumes are matched to their quantities by reference in TryGetValue below.
				var gmVolumes = this.ExtractGMVolumes();

				//das gm-Objekt Part erzeugen
				CpixmlExportTool.Part Part = mainpart.NewChild(gmLine.GetCPIName());
				Part.AddPropertyString("Bemerkung", Part.Name, options.PropertyPrefix);
				Part.AddPropertyString("Objektart", gmLine.GetCPIType(), options.PropertyPrefix);

				foreach (VolumeObject3D volume in gmVolumes)
				{
					var cpiVolume = Part.NewVolume(null);

					cpiVolume.AddPropertyString("Bemerkung", "Dies ist ein Test !", options.PropertyPrefix);

					cpiVolume.Name = volume._Name;
					cpiVolume.ComponentType = volume.ComponentType;
					cpiVolume.GlobalID = volume.GetID().GetGUID();

					// A volume without its own material gets a temporary material made from its
					// colour.
					if (volume._Material != ObreDex.StyleManagement.NoneMaterial)
					{
						cpiVolume.Material = volume._Material;
					}
					else
					{
						cpiVolume.Material = tool.AddOrGetTempMaterialByColor(volume._Color);
					}

					// The Material property is added only for a real material with a non-empty
					// Bezeichnung.
					if (cpiVolume.Material != ObreDex.StyleManagement.NoneMaterial)
					{
						if (cpiVolume.Material._Bezeichnung != "")
						{
							cpiVolume.AddPropertyString("Material", cpiVolume.Material._Bezeichnung, options.PropertyPrefix);
						} // !=""
					} // != Nonematerial

					cpiVolume.AddTriangles(volume._Container);

					foreach (var prop in volume.Properties.Get().ListOfProperties)
					{
						CpixmlExportTool.PropertyBaseCpixml cpiProp;
						if (CpixmlExportTool.PropertyBaseCpixml.TryConvertFromToolProperty(prop, out cpiProp, options.PropertyPrefix))
                        {
							cpiVolume.AddProperty(cpiProp, false);
                        }
                    }

					this.AddExtraProperties(cpiVolume);

					// The length representation uses a copy of the centre line with its arcs
					// replaced, so the exported curve has only straight segments.
					cpiVolume.LengthRepresentation = this.InternalLine.CommonLineObject.CreateCopyWithoutArcs(2, false).ToGeoLine3D();

					// A volume without an entry in the quantity map keeps its plain name and gets
					// no quantity results.
					if (export.TryGetValue(volume, out var mengenObjects))
					{
						var lvPositions = mengenObjects.SelectMany(p => p.LvPosListDirect).ToList();
						var rebResults = new List<RebResult>();

						// Each position appends its oz to the volume name, for example "Kies" with
						// oz 01 and 02 becomes "Kies_01_02"; results are rounded to three
						// decimals, so 1.2346 becomes 1.235.
						foreach (var p in lvPositions)
						{
							cpiVolume.Name += @"_" + p.oz;
							rebResults.Add(this.GetPositionResult(p, Math.Round(p.posSumValue, 3, MidpointRounding.AwayFromZero)));
						}

						cpiVolume.AddRebResults(rebResults);
						cpiVolume.PropertySet.UnionWith(options.QtoPropertyGenerator.GenerateQtoProperties(options.QtoMode, options.PropertyPrefix, rebResults));

						if (volume.ComponentType != null)
						{
							cpiVolume.PropertySet.UnionWith(volume.ComponentType.GetAllProperties()
								.Select(p => CpixmlExportTool.PropertyBaseCpixml.TryConvertFromToolProperty(p, out var converted, options.PropertyPrefix) ? converted : null)
								.NotNull());
						}
					}
				} //Next
			}
			else
			{
				base.PerformExportCPIXML(tool, mainpart, options);
			}
		}

		/// <summary>
		/// Yields one storage item for each volume of the construction, grouped under the
		/// additional group name or the default CPIXML path, and falls back to the base items when
		/// there is no construction.
		/// </summary>
		public override IEnumerable<VolumeObject3DStorageItem> ExtractVolumeObjects(IVolumeObjectItemGroup parent, VolumeObjectDirectoryStorage directoryStorage, ICPIXMLExportOptions options)
		{
			if (!this.IsVolumeConstruction())
			{
				foreach (var x in base.ExtractVolumeObjects(parent, directoryStorage, options))
				{
					yield return x;
				}
				yield break;
			}

			// Quantities are computed once and looked up per volume below by reference.
			var mengenMap = this.InternalVolumeConstruction.ExportCPIXML(this.GetParentData());

			var filterName = this.AdditionalGroupName;
			// A blank group name sends the object to the default node path; otherwise the group
			// name alone forms the path.
			var group = parent.GetOrAddDescendant((string.IsNullOrWhiteSpace(filterName) ? cpixmlExportOptionsConstants.CpixmlNodePropertyPath : this.AdditionalGroupName).Yield(), directoryStorage);
			var volumeGroup = group;

            // Each line gets its own node under that group, enabled only while the object's tree
            // node is visible.
            volumeGroup = directoryStorage.GetNewNode(volumeGroup, this.GetCPIName());
            volumeGroup.Enabled = this.OwnObjectNode.IsVisible;

            // Assumes the construction container is present, which the IsVolumeConstruction check
            // above ensures.
            foreach (var volume in this.InternalVolumeConstruction.VolumeObject.GetAllVolumes())
			{
				var storageItem = new VolumeObject3DStorageItem(volume) {Group = volumeGroup};

				// Names and properties are changed only for volumes that have quantity entries;
				// the others are yielded with their defaults.
				if (mengenMap.TryGetValue(volume, out var mengenObjects))
				{
					var lvPositions = mengenObjects.SelectMany(p => p.LvPosListDirect).ToList();
					var rebResults = new List<IRebResult>();

					foreach (var (posData, p) in lvPositions.Select(p => (posData: p, p)))
					{
						storageItem.Name += @"_" + p.oz;

						rebResults.Add(this.GetPositionResult(p, Math.Round(p.posSumValue, 3, MidpointRounding.AwayFromZero)));
					}

					var props = options.QtoPropertyGenerator.GenerateQtoProperties(options.QtoMode, options.PropertyPrefix, rebResults).Select(p => p.ToGarvotorProperty()).ToList();
					var cpiProps = this.GetExtraProperties().Select(p => p.ToGarvotorProperty()).ToList() as IEnumerable<selneVo.PropertyBase>;
            
					// Matching properties are removed before the union, because a set union keeps
					// elements it already holds; removing them first lets the new values replace
					// the old ones.
					storageItem.Properties.ExceptWith(props);
					storageItem.Properties.UnionWith(props);

					storageItem.Properties.ExceptWith(cpiProps);
					storageItem.Properties.UnionWith(cpiProps);
				}

				yield return storageItem;
			}
		}

		/// <summary>
		/// After the base export, adds the centre line as an indexed polyline whose indices are
		/// simply 0..n-1 in vertex order, coloured by the user colour or the drawing colour.
		/// </summary>
		public override void ExportObmenoXChange(RootContainer root, EntityGroupType moduleRoot)
        {
			base.ExportObmenoXChange(root, moduleRoot);

			var points = internalLine?.CommonLineObject?.VertexList;
			// A line without vertices adds no geometry, but the base export has already run.
			if (points == null || points.Count == 0) return;

			// The colour picked here is the geometry's hex colour.
			var color = this.colorSource switch
			{
				ColorSourceDef.ByUser => this.userColor,
				_ => this.DrawingExportColor,
            };

			// The geometry uses the object's GUID as its UId, and each vertex is registered
			// through root.GetPoint with its own GUID so that shared points can be recognised.
			var geom = new IndexedGeometryType(Name, @"GM-Linie")
			{
				Type = IndexedGeometriesEnum.PolyLine,
				UId = this.IF_GetGuid().ToString(),
				Vertices = new List<BaseVertexType>(),
				Indices = new (),
				HexColor = color.ToHexString()
			};

			for (int i = 0; i < points.Count; i++)
			{
				var gmVertex = points[i];
				geom.Vertices.Add(root.GetPoint(gmVertex, gmVertex.IF_GetGuid()));
				geom.Indices.Value.Add(i);
			}

			moduleRoot.GeometrySub.Add(geom);
        }

        public override IEnumerable<solsaBex.ICuttable> GetCuttables(bool leafsOnly)
        {
			var @this = this;
			if (@this.InternalLine.CommonLineObject.HasRadius())
			{
                @this = SerializationTool.DeepClone(@this);
                @this.GetID().SetGUID(Guid.NewGuid());
                @this.InternalLine.CommonLineObject = @this.InternalLine.CommonLineObject.WithoutArcs(2.5);
            }

			// Without a volume construction the line is cut as positions: grouped, or flattened
			// into bodies when only leaves are wanted.
			if (!this.IsVolumeConstruction())
			{
				if (!leafsOnly)
				{
					// The branches below pass the clone, so the arc-free copy made above is
					// passed on.
					return CuttableGMLinePosition.FromLine(@this).AsEnumerable();
				}

				var constructionGroups = CuttableGMLinePosition.FromLine(@this);
                return constructionGroups.SelectMany(g => g.GetCuttableBodies(false));
            }

			// With a construction, leaves are the bodies of a single construction group; otherwise
			// the macro is split into its groups.
			if (leafsOnly)
			{
				return new CuttableGMLineConstructionGroup(@this, GetID().GetGUID()).GetCuttableBodies(false);
			}

			return CuttableGMLineConstructionGroup.SplitMacro(@this);
        }

		/// <summary>
		/// Lists each LV position of each constructed volume together with its result rounded to
		/// three decimals and the volume it belongs to; without a construction the base overview is
		/// used.
		/// </summary>
		public override IEnumerable<(lvPosition position, double result, object itemCollection)> GetPositionOverview()
        {
			if (!IsVolumeConstruction())
            {
				foreach (var x in base.GetPositionOverview())
				{
					yield return x;
				}
				yield break;
			}

			gmModuleInterface._Instance.GetWorkObject(this);

			var data = InternalVolumeConstruction.ExportCPIXML(GetParentData());
			var volumes = ExtractGMVolumes();

			foreach (var volume in volumes)
			{
				// Volumes without quantity entries yield nothing.
				if (!data.TryGetValue(volume, out var mengen)) continue;

				var lvPositions = mengen.SelectMany(p => p.LvPosListDirect).ToList();

				foreach (var (posData, p) in lvPositions.Select(p => (posData: p, p)))
				{
                    yield return (p,  Math.Round(p.posSumValue, 3, MidpointRounding.AwayFromZero), volume);
				}
			}
		}

		/// <summary>
		/// The tree icon distinguishes constructed lines from plain ones.
		/// </summary>
		public override string GetIconName()
        {
			if (!IsVolumeConstruction())
            {
				return "treeviewIcon_GMLines";
			}

			return "Subtract_gmLines";
		}

		public override string GetCPIName()
        {
			return "Geländemodell-Linie: " + Name;
		}

		public override string GetCPIType()
		{
			return "Geländemodell-Linie";
		}

		/// <summary>
		/// FormattedValueString is filled by the length calculation in SubBuildObjectData; while it
		/// is empty the name gets a note that no length is defined.
		/// </summary>
		public override string GetDisplayName()
		{
			if (FormattedValueString.Length > 0)
			{
				return "Geländemodell-Linie: " + calculatedFullName + " " + FormattedValueString;
			}
			else
			{
				return "Geländemodell-Linie: " + calculatedFullName + " Länge nicht definiert";
			}

		}

		/// <summary>
		/// Assembles the label from the parts switched on in internalPosFlagOptions, in this order:
		/// type, name, second name, value; with every option off the result is empty.
		/// </summary>
		public override string GetDisplayName(bool useInternalPosFlagSettings)
		{
			if (useInternalPosFlagSettings == false)
			{
				return this.GetDisplayName();
			}
			else
			{
				var posflagOptions = this.internalPosFlagOptions;
				string retvalue = string.Empty;

				if (posflagOptions.DisplayPosFlagSurface == DisplayOption.Yes)
				{
					retvalue += "Geländemodell-Linie";
				}

				if (posflagOptions.DisplayPosFlagName == DisplayOption.Yes)
				{
					this.addSpaceIfNeeded(ref retvalue);

					retvalue = retvalue + ": " + this.calculatedFullName + ": ";
				}

				if (posflagOptions.DisplayPosFlagSecondName == DisplayOption.Yes)
				{
					this.addSpaceIfNeeded(ref retvalue);
					retvalue = retvalue + "[" + this.SecondName + "] ";
				}

				if (posflagOptions.DisplayPosFlagArea == DisplayOption.Yes)
				{
					bool retval = this.addLineIfNeeded(ref retvalue);
					// The stored formattedValueString is itself replaced by its superscript form
					// before being appended, so later reads of FormattedValueString return the
					// converted text.
					this.formattedValueString = talneRa.dataFunctions.NumberToSuperscript(formattedValueString);

					retvalue += this.FormattedValueString;
				}

				return retvalue;
			}
		}

		/// <summary>
		/// The trailing space is part of the node name that SaveChanges passes to GroupRefresh as
		/// the old name.
		/// </summary>
		public override string GetNodeName()
		{

			return "Geländemodell-Linie: " + calculatedFullName + " ";

		}

		public override IEnumerable<InterfacePointBase> GetCheckPoints()
		{
			return base.GetCheckPoints();
		}

		public override gmInternalLine GetInternalLine()
		{
			return internalLine;
		}

		/// <summary>
		/// Returns null without an outline; otherwise a copy, so callers can change it, with Z
		/// taken from the sub-vertices' snap heights.
		/// </summary>
		public override torvaRel.CommonDataNamedLine IF_GetSegmentLine()
		{
			if (this.TemporarySideLine == null) return null;

			var retvalue = this.TemporarySideLine.CreateCopy();
			this.SetPointValueZ(retvalue, true);

			return retvalue;
		}

		/// <summary>
		/// Builds the band outline from the sub-vertices: edge 0 and the other edges are collected
		/// as two connected curves, the first is reversed, and both are joined into one closed
		/// ring. Returns true on success or when the band is off, and false when an exception was
		/// caught.
		/// </summary>
		public bool CalculateDrawingData()
		{
			try
			{
				if (AreaSideCreate == AreaSideCreateDef.ja)
				{
					if (SubLineList.Count > 0)
					{
						var cc1 = new GeometrieManager.GeoConnectedCurve();
						var cc2 = new GeometrieManager.GeoConnectedCurve();

						cc1.AddCurvesStart();
						cc2.AddCurvesStart();

						// Every sub-vertex is collected in vertex order and passed with the curve,
						// so the outline's points are created from them.
						List<CommonDataNamedPoint> PointList = new List<CommonDataNamedPoint>(this.internalLine.CommonLineObject.VertexList.Count);
						GeoConnectedCurve connCurveWoExtention;

						for (int i = 0; i < internalLine.CommonLineObject.VertexList.Count; i++)
						{
							gmVertex v = (gmVertex)internalLine.CommonLineObject.VertexList[i];
							if (v.SubVertexList.Count > 0)
							{
								PointList.AddRange(v.SubVertexList);
							}
						}


						// Each pair of neighbouring vertices gives one segment per edge;
						// vp2.SubVertexList[k] is indexed without a check, so all vertices are
						// expected to have the same number of sub-vertices.
						for (int i = 1; i < internalLine.CommonLineObject.VertexList.Count; i++)
						{
							var vp1 = (gmVertex)internalLine.CommonLineObject.VertexList[i - 1];
							var vp2 = (gmVertex)internalLine.CommonLineObject.VertexList[i];

							for (int k = 0; k < vp1.SubVertexList.Count; k++)
							{
								var p1 = vp1.SubVertexList[k];
								var p2 = vp2.SubVertexList[k];

								// The segment ends use the parent vertex's Z, not the
								// sub-vertex's; SetPointValueZ below brings the sub-vertex heights
								// back.
								GeometrieManager.GeoPoint3D lp1 = new GeoPoint3D(p1.X, p1.Y, vp1.Z);
								GeometrieManager.GeoPoint3D lp2 = new GeoPoint3D(p2.X, p2.Y, vp2.Z);

								// An arc segment on a band edge uses the centre radius plus that
								// edge's OffsetWidth, for example radius 20 and offset 1.5 give
								// 21.5.
								if (vp1.IsArc())
								{
									if (k == 0)
									{
										cc1.AddCurvesAddArc(lp1, lp2, vp1.Radius + p1.OffsetWidth);
									}
									else
									{
										cc2.AddCurvesAddArc(lp1, lp2, vp1.Radius + p1.OffsetWidth);
									}
								}
								else
								{
									if (k == 0)
									{
										cc1.AddCurvesAddLine(lp1, lp2);
									}
									else
									{
										cc2.AddCurvesAddLine(lp1, lp2);
									}
								}
							} // next k
						} // next i

						// Reversing the first edge makes the ring run forward along the other edge
						// and back along this one, so CloseByOrder only has to join the two ends.
						cc1.Reverse();

						connCurveWoExtention = new GeoConnectedCurve();
						connCurveWoExtention.CurveList.AddRange(cc2.CurveList);
						connCurveWoExtention.CurveList.AddRange(cc1.CurveList);
						connCurveWoExtention.CloseByOrder();

						this.TemporarySideLine = new TemporarySideLineClass(this);
						this.TemporarySideLine.CreateByConnectedCurveWithCopy(connCurveWoExtention, PointList);

						this.TemporarySideLine.Close();

						// false selects OriginalValueZ, so the outline keeps the unlifted heights,
						// whereas IF_GetSegmentLine uses the lifted snap heights.
						this.SetPointValueZ(this.TemporarySideLine, false);

						return true;
					}
				}
				// With the band off or no sub-lines the outline is dropped and SubLineList
				// emptied, so later checks on either see no band.
				this.TemporarySideLine = null;
				SubLineList.Clear();

				return true;
			}
			catch
			{
			}

			return false;
		}

		/// <summary>
		/// Draws the line: in highlight mode only the highlight (band or centre line) plus markers
		/// for linked sub-vertices; otherwise the centre line, labels, volumes, construction views,
		/// and for a band its points, outline and display triangulation.
		/// </summary>
		public override bool drawObject(localDisplayList GL)
		{
			gmInternalLine LocalInternalLine = this.internalLine;

			// The line's common data gets this object as its parent before drawing, so picks on it
			// resolve to the gmObjectLine.
			if (LocalInternalLine != null) LocalInternalLine.CommonLineObject.SetParent(this);

			GL.SetNoObjectsToSelectionLayer();

			this.SetLineVerticesParents();

			// Highlight index 0 uses the magenta scheme and any other index the green one; the
			// band is filled only when it exists and is wider than 0.0001.
			if (GL.PerformingHighlight == true)
			{
				GL.AddBorderFillModes(true, true, true);

				if (GL.PerformingHighlightIndex == 0)
				{
					if (this.AreaSideCreate == AreaSideCreateDef.ja && this.TemporarySideLine != null && this.LineWidth >= 0.0001)
					{
						GL.AddBorderFillModes(true, true, true);
						GL.AddColorDef(Color.DarkMagenta, Color.Magenta, true);
						this.TemporarySideLine.drawObjectHighlight(GL, true, false, false);
					}
					else
					{
						GL.AddBorderFillModes(true, false, true);
						GL.AddColorDef(Color.Magenta, Color.Magenta, true);
						this.internalLine.CommonLineObject.drawObject(GL);
					}
				}
				else
				{
					if (this.AreaSideCreate == AreaSideCreateDef.ja && this.TemporarySideLine != null && this.LineWidth >= 0.0001)
					{
						GL.AddBorderFillModes(true, true, true);
						GL.AddColorDef(Color.Green, Color.LightGreen, true);
						this.TemporarySideLine.drawObjectHighlight(GL, true, false, false);
					}
					else
					{
						GL.AddBorderFillModes(true, false, true);
						GL.AddColorDef(Color.LightGreen, Color.LightGreen, true);
						this.internalLine.CommonLineObject.drawObject(GL);
					}
				}

				if (this.AreaSideCreate == AreaSideCreateDef.ja && this.TemporarySideLine != null)
				{
					GL.StopHighlightMode();

					double optimalSize = 16;
					double graysize = 6;

					// Each link of a sub-vertex to an original object adds one direct-canvas point
					// marker at that sub-vertex, so a sub-vertex with two links gets two markers.
					foreach (gmVertex vertex in this.internalLine.CommonLineObject.VertexList)
					{
						foreach (var sub in vertex.SubVertexList)
						{
							var linkList = GlobalGUIDReferenceTool._Instance.GetLinksToOriginal(sub.IF_GetGuid());

							foreach (var link in linkList)
							{
								var di = new drawDirectToCanvasPointInfo();
								di.SetData(string.Empty, string.Empty, sub.X, sub.Y, optimalSize, graysize, false, Color.Green, true, Color.Red);
								GL.AddDrawDirectToCanvas(di);
							}
						}
					}

					GL.ContinueLastHighlightMode();
				}

				return true;
			}

			// Text size, line width and label precision come from the module options; precision is
			// parsed from the description of the decimal-places setting.
			double textSize = gmModuleInterface._Instance._InternalOptions.LineTextSize;
			double lineWidth = gmModuleInterface._Instance._InternalOptions.StandardLineWidth;
			int nachkommastellen = int.Parse(gmModuleInterface._Instance._InternalOptions.LineDecimalPlaces.GetDescription());

			GL.AddBorderFillModes(true, false);
			GL.AddColorDef(Color.Green, Color.Blue);
			GL.AddLineWidth(lineWidth);

			this.SetDrawingData(GL);

			var localCommonLine = LocalInternalLine.CommonLineObject;

			// With position colours a copy of the line with its style link removed is drawn, so
			// the stored line keeps its style.
			if (colorSource == ColorSourceDef.ByPosition)
			{
				localCommonLine = (gmGeometricLine)LocalInternalLine.CommonLineObject.CreateCopy(true);
				localCommonLine.RemoveLineStyleLink();
			}

			var retval = localCommonLine.drawObject(GL);

			GL.SetConnectedObject(this);
			NotificationObjectManager.AddConnection(LocalInternalLine.CommonLineObject, this);

			// Segment labels are drawn only when labelling is enabled; BuildLabelData has filled
			// the label containers drawn here.
			if (segmentLabeling != SegmentLabelState.Disable)
			{
				foreach (gmInternalText field in this.InternalTextList)
				{
					field.TextSize = textSize;
					field.SetDecimalPlaces(nachkommastellen);
					field.ParentObject = this;
					field.drawObject(GL);
				}


				foreach (gmVertex vertex in this.internalLine.CommonLineObject.VertexList)
				{
					vertex.GetLabelContainer()?.DrawLabel(GL);
				}
			}

			//Volumenkoerper
			this.PrepareVolumeContainer(this.internalVolumeContainer).DrawObject(GL, this);


			// Construction views and the construction itself are skipped for DWG export.
			if (!GL.IsExportDWG &&
				this.internalVolumeConstruction != null)
			{
				if (this.internalVolumeConstruction.VolumeObject != null)
				{
					VolumeObjectConstructionContainer display = this.internalVolumeConstruction.VolumeObject;

					foreach (var volcont in display.VolumeList)
					{
						volcont.LocalContainer2DView.Draw2DView(GL, this);
					}

					displayObjectGroup displayGroup = GL.StartGroup(this);
					bool returnValue = display.drawObject(GL, this);
					GL.StopGroup();
				}
			}

			// Band points, outline and triangulation are drawn only outside DWG export and for
			// widths above 0.0001.
			if (!GL.IsExportDWG & LineWidth > 0.0001)
			{
				if (this.AreaSideCreate == AreaSideCreateDef.ja && this.SubLineList.Count > 0 && this.TemporarySideLine != null)
				{
					// Stays 0.3 when the option cannot be read, because the exception is caught.
					double pointSize = 0.3;

					try
					{ pointSize = ixderen.baseModuleInterface._Instance._InternalOptions.PointDataDiameter; }
					catch
					{ }

					GL.AddColorDef(Color.DarkGray, Color.Blue);
					GL.AddLineWidth(0.001);

					// Band points and the outline are drawn for position colours, or for user
					// colours when the line has no real style.
					if (colorSource == ColorSourceDef.ByPosition ||
						(colorSource == ColorSourceDef.ByUser && (localCommonLine.LineStyle == null || localCommonLine.LineStyle == ObreDex.StyleManagement.NoneLinestyle)))
					{
						bool drawnumbers = true;
						if (gmModuleInterface._Instance._InternalOptions._displaySecondaryPoints == gmModuleOptions._DisplaySecondaryPointsDef.No)
						{
							drawnumbers = false;
						}

						for (int i = 1; i < this.internalLine.CommonLineObject.VertexList.Count; i++)
						{
							var vp1 = (gmVertex)this.internalLine.CommonLineObject.VertexList[i - 1];
							var vp2 = (gmVertex)this.internalLine.CommonLineObject.VertexList[i];

							for (int k = 0; k < vp1.SubVertexList.Count && k < vp2.SubVertexList.Count; k++)
							{
								var p1 = vp1.SubVertexList[k];
								var p2 = vp2.SubVertexList[k];
								// Only the first segment draws its start points, and every segment
								// draws its end points, so each sub-vertex is drawn once: with
								// three vertices, segment 1 draws vertices 0 and 1 and segment 2
								// draws vertex 2.
								if (i == 1)
								{
									if (drawnumbers)
									{
										GL.AddPoint3D(p1.X, p1.Y, p1.OsnapHeightValue, pointSize);
										GL.SetConnectedObject(p1);
										GL.AddText2D(p1.Name, p1.X, p1.Y, pointSize);
									}
								}
								if (drawnumbers)
								{
									GL.AddPoint3D(p2.X, p2.Y, p2.OsnapHeightValue, pointSize);
									GL.SetConnectedObject(p2);
									GL.AddText2D(p2.Name, p2.X, p2.Y, pointSize);
								}
							}
						} // next i

						GL.AddBorderFillModes(true, true);
						this.SetDrawingData(GL);

						if (TemporarySideLine != null)
						{
							TemporarySideLine.SetGripPointsOff();
							this.TemporarySideLine.drawObject(GL);
						}
					}

					// The display triangulation is drawn only when the line has neither volume
					// objects nor a construction, so the band is not shown twice.
					if (!this.HasVolumeObjects() && !this.IsVolumeConstruction())
					{
						GL.AddColorDef3D(this.DisplayVolumeColor);
						var tri = this.PrepareTriangulationContainer(this.DisplayTriangulation);
						GL.AddTriangulationOnly3D();
						GL.AddTriangulationContainer3D(tri);
						GL.SetConnectedObject(this);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// In sub-overlay mode the band outline is filled white when it exists and the width
		/// exceeds 0.001; in any other mode nothing is drawn.
		/// </summary>
		public override bool drawObjectLocal(localDisplayList GL, bool isSubOverlayMode)
		{
			GL.SetNoObjectsToSelectionLayer();

			if (isSubOverlayMode == true)
			{
				if (this.TemporarySideLine != null & this.LineWidth > 0.001)
				{
					GL.AddColorDef(Color.White);
					GL.AddBorderFillModes(true, true);

					var retval = this.TemporarySideLine.drawObject(GL);
					GL.SetConnectedObject(this);
				}
			}

			return true;
		}

		/// <summary>
		/// Setzt die Z-Werte eines Kommonlines der Punkt basierend auf der Innerline
		/// </summary>
		/// <param name="online"></param>
		public void SetPointValueZ(torvaRel.CommonDataNamedLine online, bool osnapHeightMode)
		{
			// For each point of online, looks for sub-vertices of the centre line within 0.01 and
			// copies their snap height or their original Z; points with no sub-vertex that close
			// keep their Z.
			foreach (var newpnt in online.VertexList)
			{
				foreach (var orgpnt2 in this.internalLine.CommonLineObject.VertexList)
				{
					if (orgpnt2 is gmVertex)
					{
						// The 0.01 limit restarts for every centre vertex, so a later vertex with
						// a sub-vertex under 0.01 overrides an earlier match, and within one
						// vertex the nearest sub-vertex wins.
						double minDist = 0.01;
						foreach (gmVertex.gmVertexSubVertex sub in ((gmVertex)orgpnt2).SubVertexList)
						{
							double dist = GeoTool.Get().PointDistance(newpnt, sub);

							if (dist < minDist)
							{
								minDist = dist;
								if (osnapHeightMode == true)
								{
									newpnt.Z = sub.OsnapHeightValue;
								}
								else
								{
									newpnt.Z = sub.OriginalValueZ;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the band outline when there is one, otherwise the centre line's extents.
		/// </summary>
		public override GeometrieManager.GeoExtents GetExtents()
		{
			CommonDataNamedLine zeroCD = GetOutline();

			if (zeroCD != null)
			{
				return zeroCD.GetExtents();
			}
			return GetInternalLine().CommonLineObject.GetExtents();
		}

		public override CommonDataNamedLine GetOutline()
		{
			return this.TemporarySideLine;
		}

		/// <summary>
		/// Snaps posflagpoint to the closest vertex of the centre line and reports whether one was
		/// found.
		/// </summary>
		public override bool GetPosflagPoint(GeoPoint basepoint, GeoPoint posflagpoint)
		{
			bool retValue = false;

			// The curve is built on first use and reused by later calls.
			if (localcurve == null)
				localcurve = internalLine.CommonLineObject.CreateGeoConnectedCurve();

			if (localcurve.GetClosestVertexUniversal(basepoint, ref posflagpoint))
			{
				retValue = true;
			}

			return retValue;
		}

		private GeometrieManager.GeoConnectedCurve localcurve = null;

		/// <summary>
		/// Picks the macro variant for constructed lines; the line's own property data is then
		/// added to the same result.
		/// </summary>
		public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
		{
			graphicInteractivePropertyData returnValue;

			if (IsVolumeConstruction())
			{
				returnValue = lorlaZa.graphicInteractivePropertyData.Create(new PropertyDataMakro(this));
			}
			else
			{
				returnValue = lorlaZa.graphicInteractivePropertyData.Create(new PropertyData(this));
			}

			internalLine.CommonLineObject.AddPropertyData(returnValue);

			return returnValue;
		}

        /// <summary>
        /// Same choice of variant as GetPropertyData, returned without wrapping or the line's extra
        /// data.
        /// </summary>
        public override graphicInteractivePropertyDataBase IF_GetPropertyData()
        {
            if (IsVolumeConstruction())
            {
                return new PropertyDataMakro(this);
            }
            else
            {
                return new PropertyData(this);
            }
        }

		/// <summary>
		/// Redirects position properties to the GM-line variant below, which shows width,
		/// thickness, weight and area calculation under one category.
		/// </summary>
		public isl_interface_PropertyRedirect<CommonDataPosition.PropertyData> GetRedirect()
		{
			return new PropertyReDirector<CommonDataPosition.PropertyData>(new PositionPropertyDataGMLine());
		}

		private class PositionPropertyDataGMLine : CommonDataPosition.PropertyData
		{

			#region Constructor

			public PositionPropertyDataGMLine()
				: base()
			{ } // constructor

			public PositionPropertyDataGMLine(CommonDataPosition pos)
				: base(pos)
			{ } // constructor


			#endregion Constructor

			[DisplayName("Breite")]
			[ReadOnly(false)]
			[Description("")]
			[Category("Anwendungsdaten")]
			public override Double LocalBreite
			{
				get { return this._localBreite; }
				set { this._localBreite = value; }
			}

			[DisplayName("Dicke")]
			[ReadOnly(false)]
			[Description("")]
			[Category("Anwendungsdaten")]
			public override Double LocalDicke
			{
				get { return this._localDicke; }
				set { this._localDicke = value; }
			} // Height

			/// <summary>
			/// Weight is shown read-only, whereas width, thickness and area calculation can be
			/// edited.
			/// </summary>
			[DisplayName("Gewicht")]
			[ReadOnly(true)]
			[Description("")]
			[Category("Anwendungsdaten")]
			public override Double LocalGewicht
			{
				get { return this._localGewicht; }
				set { this._localGewicht = value; }
			} // Height

			[Description("die Berechnung der Fläche")]
			[DisplayName("Flächenberechnung")]
			[ReadOnly(false)]
			[Category("Anwendungsdaten")]
			public override CommonDataPosition.AreaCalculationTypeDef AreaCalculationType
			{
				get { return this._AreaCalculationType; }
				set { this._AreaCalculationType = value; }
			} // positionstyp
		} // POSITION-Property

		/// <summary>
		/// Nothing happens while notifications are off or for null data; otherwise the object data
		/// is rebuilt, the info text refreshed and the draw buffer redrawn.
		/// </summary>
		public override void CallOnNotification(NotificationBaseClass data)
		{
			if (IsNotificationActive == false)
			{
				return;
			}

			if (data == null)
			{
				return;
			}

			// The data is rebuilt before the text is made, so the display name uses the new length
			// value.
			BuildObjectData();

			if (OwnObjectNode != null)
			{
				// A newline is added only when the display name is non-empty, so the position text
				// then starts the info text.
				string s = GetDisplayName(true);
				if (s.Length > 0)
				{
					s = s + Environment.NewLine;
				}
				s = s + PositionTextTool.GetPositionText(OwnObjectNode);
				ixderen.CommonDataInfoTextTool._Instance.ChangeText(s, OwnObjectNode);
			}

			GetDrawDataBuffer().Redraw();
		}

        /// <summary>
        /// Collects the units not offered for this object from three helpers.
        /// </summary>
        public override List<solvino.Einheiten.Einheit> GetDisabledUnits()
        {
	        var retValue = new List<solvino.Einheiten.Einheit>();
	        this.disableTimeUnits(retValue);
            this.disablePau(retValue);
            this.disableStck(retValue);
	        return retValue;
        }

		/// <summary>
		/// After the base items, links to originals are added for every sub-vertex, but only when
		/// links to originals are requested.
		/// </summary>
		public override IEnumerable<object> GetLinkedObjects(LinkedObjectsType linkedObjectsType)
		{
			foreach (var baseItem in base.GetLinkedObjects(linkedObjectsType))
			{
				yield return baseItem;
			}

			if (linkedObjectsType == LinkedObjectsType.LinkToOriginal)
			{
				var linetmp = this.internalLine.CommonLineObject;

                foreach (gmVertex v in linetmp.VertexList)
                {
                    foreach (var sub in v.SubVertexList)
                    {
						foreach (var item in GlobalGUIDReferenceTool._Instance.GetLinksToOriginal(sub.IF_GetGuid()))
                        {
                            yield return item;
                        }
                    }
                }

				yield break;
			}
		}

		/// <summary>
		/// Wraps every sub-vertex link to an original as a LinkToOriginal entry after the base
		/// links.
		/// </summary>
		public override IEnumerable<LinkedObjectWrapper> GetObjectLinks()
		{
			foreach (var baseLink in base.GetObjectLinks())
			{
				yield return baseLink;
			}

			var linetmp = this.internalLine.CommonLineObject;

            foreach (gmVertex v in linetmp.VertexList)
            {
                foreach (var sub in v.SubVertexList)
                {
                    foreach (var link in GlobalGUIDReferenceTool._Instance.GetLinksToOriginal(sub.IF_GetGuid()))
					{
						yield return new LinkedObjectWrapper(
							LinkedObjectsType.LinkToOriginal,
							link,
							link.GetLink());
					}
				}
            }
        }

		/// <summary>
		/// Setzt Properties auf ihre ursprünglichen Werte zurück. Verwendung z.B. Transaktion
		/// </summary>
		public override void BuildObjectDataAfterLoading()
		{
			// The data is rebuilt first so that CalculateOwnArea works on the current band and
			// geometry.
			SubBuildObjectDataAfterLoading();
			this.CalculateOwnArea();
			RepairLayerAfterLoading();
		}

		public override void SubBuildObjectDataAfterLoading()
		{
			SubBuildObjectData();
		}

		/// <summary>
		/// Rebuilds in a fixed order: sub-lines and band, length and full name, volume container,
		/// construction, outline, and optionally labels; CalculateDrawingData needs the
		/// sub-vertices that CalculateSubLineData placed.
		/// </summary>
		public override void SubBuildObjectData(bool refreshLabeling = false)
		{
			// Clearing first means a constructed line or a line without a band ends with no
			// sub-lines.
			this.SubLineList.Clear();
			if (!this.IsVolumeConstruction())
			{
				if (AreaSideCreate == AreaSideCreateDef.ja)
				{
					SubLineDef sd1 = new SubLineDef();
					SubLineDef sd2 = new SubLineDef();

					// Offsets from width 2.0: Links gives 2 and 0, Mittig gives 1 and -1, Rechts
					// gives 0 and -2, so one edge lies on the line except in the centred case.
					if (this.AreaSide == AreaSideDef.Links)
					{
						sd1.LineOffset = this.LineWidth;
						sd2.LineOffset = 0;
					}
					else if (this.AreaSide == AreaSideDef.Mittig)
					{
						sd1.LineOffset = this.LineWidth / 2.0;
						sd2.LineOffset = (this.LineWidth / 2.0) * -1;
					}
					else if (this.AreaSide == AreaSideDef.Rechts)
					{
						sd1.LineOffset = 0;
						sd2.LineOffset = this.LineWidth * -1;
					}

					this.SubLineList.Add(sd1);
					this.SubLineList.Add(sd2);

					this.CalculateSubLineData();
				}
			}

			// The length calculation also writes the formatted value used by GetDisplayName.
			this.calculatedLength = gmExportDA11.CalculateLength(this, this.OwnObjectNode, 
				ref this.formattedValueString);

			// An empty last name leaves the previous calculatedFullName in place.
			if (gmExportDA11.LastCalculatedFullName.Length > 0)
				this.calculatedFullName = gmExportDA11.LastCalculatedFullName;

			this.internalVolumeContainer.Calculate(this);
			this.internalVolumeConstruction?.Calculate(this);
			// Its result is ignored, so a failed outline build leaves the rebuild to continue.
			this.CalculateDrawingData();

			if (refreshLabeling)
				BuildLabelData();

		} // buildobjectdata	

		/// <summary>
		/// Rebuilds the segment labels: for each curve of the centre line the vertex at the same
		/// index gets a 2D label, a 3D label or both, by segmentLabeling.
		/// </summary>
		public override void BuildLabelData()
		{
			// The old text list is cleared before the base labels, so nothing is left over from a
			// previous build.
			this.internalTextList.Clear();

			base.BuildLabelData();

			gmInternalLine LocalInternalLine = this.GetInternalLine();

			if (LocalInternalLine == null)
				return;

			if (segmentLabeling == SegmentLabelState.Disable)
			{
				return;
			}

			GeoConnectedCurve localcontainer = LocalInternalLine.CommonLineObject.CreateGeoConnectedCurve();
			double textSize = gmModuleInterface._Instance._InternalOptions.LineTextSize;
			int precision = int.Parse(gmModuleInterface._Instance._InternalOptions.LineDecimalPlaces.GetDescription());

			GeoPoint sp = new GeoPoint();
			GeoPoint ep = new GeoPoint();

			int i = 0;

			foreach (GeoCurve curve in localcontainer.CurveList)
			{
				int lineMode = 2; // 3d;
				double length = 0;
				double length2 = 0;

				// For an arc the label is placed about its midpoint, between points 50 units back
				// and ahead along the direction at that point; for a line the label runs from its
				// start to its end.
				GeoArc iar = curve as GeoArc;
				if (iar != null)
				{
					length = iar.GetLength();
					GeoPoint newError = new GeoPoint();
					double angle = 0;
					iar.GetPointAndAngleByValue(length / 2, ref newError, ref angle);
					GeoTool.Get().CalculatePointVector(newError, -50.0, angle, ref sp);
					GeoTool.Get().CalculatePointVector(newError, 50.0, angle, ref ep);
				}
				else if (curve is GeoLine)
				{
					var tmpLine = (GeoLine)curve;
					length = tmpLine.GetLength();
					sp = tmpLine.SP;
					ep = tmpLine.EP;                   
                }

				// Curve i is labelled at vertex i, so the number of curves and the vertex list
				// have to line up.
				var propContainer = ((gmVertex)this.internalLine.CommonLineObject.VertexList[i]).GetOrCreateLabelContainer();
				#region 2D Beschriftung
				// The 2D label shows the horizontal curve length; with plain 2D labelling every
				// label except the first is removed.
				if (segmentLabeling == SegmentLabelState.TwoDimensional || segmentLabeling == SegmentLabelState.Both)
				{
					if (gmModuleInterface._Instance._InternalOptions.LineAreaMode == lineAreaModes.thickness)
					{
                        lineMode = 8;
					}
					else
					{
						lineMode = 2;
					}

                    propContainer.GetOrCreateEdgeLabel(0).SetEdgeText(false, sp, ep, length, precision, "m", 0, textSize, lineMode);
					if (segmentLabeling == SegmentLabelState.TwoDimensional)
						propContainer.RemoveEdgeLabelExceptFirst();
				}

				#endregion

				#region 3D Beschriftung
				if (segmentLabeling == SegmentLabelState.ThreeDimensional || segmentLabeling == SegmentLabelState.Both)
                {
					// The 3D length adds the height difference between vertex i and i+1: a
					// horizontal length of 3 from Z 10 to Z 14 gives 5.
					length2 = GeoTool.Get().CoordDistance3D(0, 0, this.internalLine.CommonLineObject.VertexList[i].Z, length, 0, 
						this.internalLine.CommonLineObject.VertexList[i + 1].Z);

					// In Both mode the 3D label gets the other of the two modes than the 2D label;
					// with 3D alone it takes the same mode a 2D label would.
					if (gmModuleInterface._Instance._InternalOptions.LineAreaMode == lineAreaModes.thickness)
					{
						if (segmentLabeling == SegmentLabelState.Both)
							lineMode = 2;
						else
							lineMode = 8;
					}
					else
					{
						if (segmentLabeling == SegmentLabelState.Both)
							lineMode = 8;
						else
							lineMode = 2;
					}

                    propContainer.GetOrCreateEdgeLabel(1).SetEdgeText(false, sp, ep, length2, precision, "m", 1, textSize, lineMode);
					if (segmentLabeling == SegmentLabelState.ThreeDimensional)
						propContainer.RemoveFirstEdgeLabelOfTow();
				}
				#endregion 
				i++;
			} // next curve
		}

		/// <summary>
		/// For each sub-line, builds a curve parallel to the centre line at the negated offset and
		/// stores its vertex i as sub-vertex j of centre vertex i; heights are lifted before
		/// triangulation so the triangles use the lifted Z.
		/// </summary>
		private void CalculateSubLineData()
		{
			if (AreaSideCreate == AreaSideCreateDef.nein)
			{
				return;
			}

			GeometrieManager.GeoPoint tmpPoint = new GeometrieManager.GeoPoint();

			GeometrieManager.GeoConnectedCurve curve = internalLine.CommonLineObject.CreateGeoConnectedCurve();

			for (int j = 0; j < SubLineList.Count; j++)
			{
				gmObjectLine.SubLineDef subLine = SubLineList[j];
				// The parallel curve is built once per sub-line and then sampled per vertex.
				GeometrieManager.GeoConnectedCurve parallelCurve = curve.CreateParallelAll(subLine.LineOffset * -1);

				for (int i = 0; i < internalLine.CommonLineObject.VertexList.Count; i++)
				{
					try
					{
						gmVertex v = (gmVertex)internalLine.CommonLineObject.VertexList[i];

						// A failure for one vertex is caught and skipped, so that vertex keeps
						// whatever sub-vertex it had before.
						parallelCurve.GetVertex(i, ref tmpPoint);
						v.SetSubVertex(subLine, j, tmpPoint);
					}
					catch
					{ }
				} // next i
			} // number of sublines

			this.PerformSubVertexHeightCalculation();
			CalculateSublineTriangulation();


		} // Calculat Subline data

		/// <summary>
		/// Triangulates the band: the hull runs forward along the first sub-vertices and back along
		/// the last ones, with arcs densified, and is triangulated once it has more than two
		/// points.
		/// </summary>
		private void CalculateSublineTriangulation()
		{
			// The triangulation is cleared first, so an exception leaves an empty triangulation
			// rather than an old one.
			DisplayTriangulation.Clear();

			try
			{
			TriangulationTool triTine = new TriangulationTool();
			TriangulationTool.LocalHull outline = triTine.StartOutline();

			for (int i = 1; i < internalLine.CommonLineObject.VertexList.Count; i++)
			{
				gmVertex vertexOrgA = (gmVertex)internalLine.CommonLineObject.VertexList[i - 1];
				gmVertex vertexOrgB = (gmVertex)internalLine.CommonLineObject.VertexList[i];

				// The first segment adds its start point too; every segment then adds only its
				// end, so shared points are not repeated.
				if (i == 1)
				{
					var lp = triTine.AddPoint3D(vertexOrgA.GetFirstSubVertex());
				}

				// A radius below 0.0001 counts as a straight segment; otherwise the arc on this
				// edge uses the vertex radius plus the sub-vertex offset and is densified with
				// heights running from start to end.
				if (System.Math.Abs(vertexOrgA.Radius) < 0.0001)
				{
					var lp = triTine.AddPoint3D(vertexOrgB.GetFirstSubVertex());
				}
				else
				{
					GeometrieManager.GeoArc arc = new GeometrieManager.GeoArc();
					arc.Create(vertexOrgA.GetFirstSubVertex().X, vertexOrgA.GetFirstSubVertex().Y, vertexOrgB.GetFirstSubVertex().X, vertexOrgB.GetFirstSubVertex().Y,
                        vertexOrgA.Radius + vertexOrgA.GetFirstSubVertex().OffsetWidth);

					GeometrieManager.GeoObjectPolyline3D polyline1 = new GeometrieManager.GeoObjectPolyline3D();
					var ret = polyline1.AddArc(arc, vertexOrgA.GetFirstSubVertex().Z, vertexOrgB.GetFirstSubVertex().Z, 5, 0.02,
						false, false);

					foreach (GeometrieManager.GeoPoint3D tmPoint in polyline1.PL)
					{
						var lp = triTine.AddPoint(tmPoint.X, tmPoint.Y, tmPoint.Z);
					} // next tmpoint
				}
			} // next i

			// Only the first step of the return path adds its start vertex, mirroring the forward
			// pass.
			bool endHull = true;
			for (int i = internalLine.CommonLineObject.VertexList.Count - 2; i >= 0; i--)
			{
				gmVertex vertexOrgA = (gmVertex)internalLine.CommonLineObject.VertexList[i + 1];
				gmVertex vertexOrgB = (gmVertex)internalLine.CommonLineObject.VertexList[i];

				if (endHull == true)
				{
					triTine.AddPoint3D(vertexOrgA.GetLastSubVertex());
					endHull = false;
				}

				if (System.Math.Abs(vertexOrgB.Radius) < 0.0001)
				{
					triTine.AddPoint3D(vertexOrgB.GetLastSubVertex());
				}
				else
				{
					GeometrieManager.GeoArc arc = new GeometrieManager.GeoArc();
					arc.Create(vertexOrgB.GetLastSubVertex().X, vertexOrgB.GetLastSubVertex().Y, vertexOrgA.GetLastSubVertex().X, vertexOrgA.GetLastSubVertex().Y,
						vertexOrgB.Radius + vertexOrgB.GetLastSubVertex().OffsetWidth);

					GeometrieManager.GeoObjectPolyline3D polyline1 = new GeometrieManager.GeoObjectPolyline3D();
					polyline1.AddArc(arc, vertexOrgB.GetLastSubVertex().Z, vertexOrgA.GetLastSubVertex().Z, 5, 0.02,
						false, false);
					// The arc is built in forward direction and reversed, so its points follow the
					// hull's return direction.
					polyline1.Reverse();

					foreach (GeometrieManager.GeoPoint3D tmPoint in polyline1.PL)
					{
						triTine.AddPoint(tmPoint.X, tmPoint.Y, tmPoint.Z);
					} // next tmpoint
				}
			} // next i

			triTine.StopOutline();
			// At least three hull points are needed for a triangle.
			if (triTine.GetPointCount() > 2)
			{
				triTine.SetTriangulationContainer(DisplayTriangulation);
				triTine.Triangulate();
			}
			}
			catch
			{ }
		}

		#region LVPosition

		/// <summary>
		/// Packs the DA11 positions including thickness into one divided-line position object.
		/// </summary>
		public override garvotor_interfaceClass_VolumeInformationLVPos GetLVPos()
		{
			garvotor_interfaceClass_VolumeInformationLVPos sobj = new garvotor_interfaceClass_VolumeInformationLVPos();
			var pList = new List<garvotor_interface_DA11_lvPosition>();

			var pLVList = GmPosHelper.GetDA11PosListWithThickness(this);

			pList.AddRange(pLVList);

			bool retval = sobj.SetLVPos_DividedLine(pList);

			return sobj;
		}

		public bool IF_HasMacroData()
		{
			return IsVolumeConstruction();
		}

		public int IF_GetVolumeCount()
		{
			return GetVolumeCount();
		}

		public int IF_GetLayerDefinitionCount()
		{
			return GetLayerDefinitionCount();
		}

		public int IF_GetLayerCountAtLayerDefIndex(int index)
		{
			return GetLayerCountAtLayerDefIndex(index);
		}

		public string IF_GetLayerNameAtIndex(int index, int layerDefIndex = 0)
		{
			return GetLayerNameAtIndex(index, layerDefIndex);
		}

		public string IF_GetLayerOZAtIndex(int index, int layerDefIndex = 0)
		{
			return GetLayerOZAtIndex(index, layerDefIndex);
		}

		public Color IF_GetLayerColorAtIndex(int index, int layerDefIndex = 0)
		{
			return GetLayerColorAtIndex(index, layerDefIndex);
		}

		/// <summary>
		/// Returns the positions for one layer index: from the layer macro in layer mode, or a
		/// single position from the thickness list in position mode; negative or out-of-range
		/// indexes give an empty result.
		/// </summary>
		public garvotor_interfaceClass_VolumeInformationLVPos IF_GetLVPos(int index, int layerDefIndex = 0)
		{
			garvotor_interfaceClass_VolumeInformationLVPos posData = new garvotor_interfaceClass_VolumeInformationLVPos();

			if (index < 0 || layerDefIndex < 0)
			{
				return posData;
			}

			var pList = new List<garvotor_interface_DA11_lvPosition>();

			switch (this.LayerMode)
			{
				case (LayerModes.OberbauSchichten):
					{
						#region "Oberbauschicht"
						if (LayerIndexValid(index, layerDefIndex))
						{
							List<garvotor_interface_DA11_lvPosition> p2list;
							List<garvotor_interface_DA11_lvPosition> p3list;
							List<garvotor_interface_DA11_lvPosition> p4list;

							var retval = LayerMacroObject.LayerList[layerDefIndex].InternalLayerDef.IF_GetSchicht(index).IF_GetPositionLists(out pList, out p2list, out p3list, out p4list);
						} // layerdef > 
						#endregion
						break;
					}
				case (LayerModes.PositionSchichten):
					{
						#region "Positionen"
						var posList = GmPosHelper.GetPosListWithThickness(this);
						var lvPosList = GmPosHelper.GetDA11PosListWithThickness(this);

						// Index 2 needs at least three positions; otherwise the list stays empty.
						if (lvPosList.Count - 1 >= index)
						{
							pList.Add(lvPosList[index]);
						}
						#endregion
						break;
					}

				case (LayerModes.Undefined):
					break;


			}

			posData.SetLVPos_DividedLine(pList);

			return posData;
		}

		public bool IF_HasLayerData()
		{
			return HasVolumeObjects();
		}

		public Guid IF_GetLayerDefIDAtLayerIndex(int layerDefIndex)
		{
			return GetLayerDefIDAtLayerIndex(layerDefIndex);
		}

		#endregion

		#region undo/redo

		/// <summary>
		/// Maps the undo action to a verb; any other action yields an empty comment.
		/// </summary>
		public override string IF_GetDefaultUndoComment(UndoAction action)
		{
			string beschriftung;
			switch (action)
			{
				case UndoAction.created:
					beschriftung = "Erstellen";
					break;
				case UndoAction.removed:
					beschriftung = "Löschen";
					break;
				case UndoAction.edited:
					beschriftung = "Ändern";
					break;
				default:
					return string.Empty;
			}
			return "Tunnel-/Kanalobjekt " + beschriftung;
		}

		/// <summary>
		/// Besides the base data, the links of each sub-vertex to originals are stored, so undo can
		/// restore them with the line.
		/// </summary>
		public override void SaveUndoData(jaldavex.UndoBaseSolution.UndoObjectWrapper wrapper)
		{
			base.SaveUndoData(wrapper);
			foreach (gmVertex vertex in this.internalLine.CommonLineObject.VertexList)
			{
				foreach (var sub in vertex.SubVertexList)
				{
					foreach (var link in GlobalGUIDReferenceTool._Instance.GetLinksToOriginal(sub.IF_GetGuid()))
					{
						wrapper.AddLinkObject(link);
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Replaces the centre line's vertices with the imported polyline's points in index order,
		/// reusing existing vertices whose id matches so that their identity and links are kept;
		/// bad indexes are logged and skipped, and true is returned even when errors were logged.
		/// </summary>
		public bool TryUpdateEntity(EntityType entity, CalleViaImport context, out IReadOnlyList<LogEntry> errors)
        {
			// Only indexed geometry can be applied; any other entity is reported as an error and
			// nothing changes.
			if (entity is not IndexedGeometryType geom)
            {
				errors = new LogEntry[] { new(LogSeverities.Error, "Objekt kann nicht auf das Geländeoberflächenmodell projiziert werden: " + this.GetDisplayName(), entity) };
				return false;
            }

			// Doppelte Punkttypen werden entfernt, dabei gewinnen die alten
			var oldPoints = internalLine.CommonLineObject.VertexList;

			// Triangulation points are keyed by the GUID of their original, other vertices by
			// their own; duplicate vertices by reference are removed, and for duplicate keys the
			// first vertex is kept.
			var pointLookup = oldPoints.Distinct(ReferenceEquality<CommonDataLineVertex>.Default).GroupBy(v =>
			{
				if ((v as TriangulationPoint)?.GetOriginal() is InterfaceReferenceGUID idOld)
                {
					return idOld.GetID().GetGUID();
                }
				else
                {
					return v.IF_GetGuid();
                }
			}).ToDictionary(g => g.Key, g => g.First());

			// The old list is cleared and refilled in place, so anything holding the list sees the
			// new vertices.
			oldPoints.Clear();

			var errorList = new List<LogEntry>();
			var vertices = geom.Vertices;
            foreach (var index in geom.Indices.Value)
            {
				// Indexes outside the vertex list are logged and skipped: indices 0, 2, 5 over
				// three vertices log 5 and keep two points.
				if (!vertices.InBounds(index))
                {
					errorList.Add(new LogEntry(LogSeverities.Error, "Punktindex im Geländemodell ungültig: " + GetDisplayName(), entity));
					continue;
				}

				var vertex = context.GetVertex(vertices[index]);
				CommonDataLineVertex point = null;
				Guid oldId = Guid.Empty;
				// An id counts only when the vertex has id attributes and its UId parses as a
				// GUID.
				bool hasId = vertex is IIdAttributes idAttributes && Guid.TryParse(idAttributes.UId, out oldId);
				bool reusePoint = hasId &&  pointLookup.TryGetValue(oldId, out point);
				var coords = context.GetCoordinates(vertex);

				// A reused point keeps its object and links and only gets the new coordinates.
				if (reusePoint)
                {
					point.SetCoord3D(coords);
					oldPoints.Add(point);
				}
				else
				{
					// null wird als Name nicht zugelassen
					var newVertex = new gmVertex(coords.X, coords.Y, coords.Z, 0, "", "");
					// A new vertex takes over the imported id when one was parsed, so a later
					// import can match it.
					if (hasId)
					{
						newVertex.GetID().SetGUID(oldId);
					}
					oldPoints.Add(newVertex);
				}
            }

			// Redraw is requested even when errors were logged.
			GetDrawDataBuffer().Redraw();
            errors = errorList.AsReadOnly();
			return true;
		}

        /// <summary>
        /// Moves every vertex whose GUID appears among the shared vertices to the shared
        /// coordinates; returns true when at least one vertex was moved.
        /// </summary>
        public bool TryUpdateSharedVertices(CalleViaImport context, out IReadOnlyList<LogEntry> errors)
		{
			errors = Array.Empty<LogEntry>();
			bool result = false;

			foreach (var vertex in internalLine.CommonLineObject.VertexList)
            {
				if (context.SharedVertices.TryGetValue(vertex.IF_GetGuid(), out var sharedVertex))
				{
					vertex.SetCoord(sharedVertex.X, sharedVertex.Y, sharedVertex.Z);
					result = true;
				}
			}

			return result;
        }
	}
}
