/*
 * SupplyPipe models one supply pipe as a named line: it carries trench dimensions, labelling
 * options, stationing data, cost and location links, and the 3D bodies built for the pipe.
 * Type-dependent values such as diameters, branch and material are not stored here; each read
 * looks up the type registered under _typeKey through Fachkonzept._Instance, and a localized
 * fallback string or null is returned when that key is not registered. Several containers are
 * created lazily on first read, and whether the pipe is active also depends on the group table
 * held by SupplyPipes._Instance. Meshes of the pipe segments, installation parts and partial
 * volumes are passed to a plane-cut tool, and the pipe can also report whether it holds any 3D
 * data at all.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Xml.Schema;
using GeometrieManager;
using dalnoRix;
using torvaRel;
using callator;
using solsaBex;
using solvino;
using lorlaZa;
using telsaLor;
using caldero;
using fennoNor;
using galnono;
using ObreDex;
using zalroRia;
using zendaZa.Interactive;

namespace brisaVia
{
	public partial class SupplyPipe : CommonDataNamedLine, ISupplyObject, IFormulaProvider, garvotor_interface_node_iconname, IPlanFrameAssignedObject, IGeoExtentable, SerializationInterface, garvotor_interface_drawable, IComparable<SupplyPipe>, isl_interface_PipePit, garvotor_interface_SupplyPipe, isl_interface_commonDataNamedLine, garvotor_interface_bufferedDrawable, IStationCreator, isl_interface_cpixml_export, isl_interface_Sewer, IBillingCriteriaContainer, IGeoInsideSelection, garvotor_interface_transformable, IGlobalChangeable, IAxisObject, InterfaceReferenceGUID, IRegenerateLocalGraphic, IGuidingLines
	{
		
		[ReadOnly(false), Browsable(true), DisplayName("Baujahr"), Category("Objektdaten"), Description("Baujahr der Leitung")]
		public DateTime ConstructionYear { get; set; } = DateTime.MinValue;

        #region Variables
        private string _name = "";
		/// <summary>
		/// Filled once from a numbered language resource; ObjectType only reads it, so it never
		/// changes after construction.
		/// </summary>
		private string _objectType = 4430.ToLangResString();
		private string _typeKey = "";
		private string _groupName = string.Empty;
		/// <summary>
		/// Trench default values; the property grid edits them directly, and no range checks are
		/// applied anywhere in this class.
		/// </summary>
		private double grabentiefe = 1.35;
		private double auflagerDicke = 0.15;
		private double abdeckungDicke = 0.15;
		private double grabenbreiteE = 0.7;
		private double grabenbreiteM = 0.5;
		private double cutBack = 0.15;
		private bool _isVisible = true;
		public bool isSelected;
		public double standardTiefe = 1.2;
		private Guid _kostentraegerID = Guid.Empty;
		private Guid _ortID = Guid.Empty;
		private bool stationsVisible = true;
		private StationCollection calcStations = new StationCollection();
		private double stationTextSize = 1.5;
		private Color stationColor = Color.Black;
		private double defaultAxisDistance = 6.0;
		private string plotFrameName = "";
		/// <summary>
		/// Not initialized, so both start at the default value of VisibleState.
		/// </summary>
		protected torvaRel.VisibleState diameterLabeling;
		protected torvaRel.VisibleState materialLabeling;
		/// <summary>
		/// Keyed by Guid; outside code reads it only through the read-only wrapper or the
		/// SubObjects snapshot.
		/// </summary>
		private Dictionary<Guid, InstallationPart> _dictOfInstallationParts = new Dictionary<Guid, InstallationPart>();
		/// <summary>
		/// Public and mutable; hasAny3dData and AddVolumePlaneCut read it directly.
		/// </summary>
		public List<pipeElement> pipes3D = new List<pipeElement>();
		private GeoObjectPolyline gelaendeLinie = new GeoObjectPolyline();
		private List<garvotor_interface_oberbauten3D_sewerPavement> aushubOberbau = new List<garvotor_interface_oberbauten3D_sewerPavement>();
		private List<garvotor_interface_oberbauten3D_sewerPavement> einbauOberbau = new List<garvotor_interface_oberbauten3D_sewerPavement>();
		private double anteilProzent;
		private double startStation;
		private userGapRangeList userDefGaps = new userGapRangeList();
		private List<calculationRange> _calculationRanges = new List<calculationRange>();
		private UserFormulaManager formulaManager;
		/// <summary>
		/// Starts null. RangeListContainer creates it on first read, but MehrspartenDefinitionen
		/// returns the raw field and can still return null.
		/// </summary>
		private multiPitContainer mehrspartenDefinitionen;
		/// <summary>
		/// Starts null; BlockListContainer creates it on first read.
		/// </summary>
		private gapRangeList blockList;
		private clsPositionContainerList positionListContainer = new clsPositionContainerList();
		private List<Datenart11> mengenListe = new List<Datenart11>();
		/// <summary>
		/// While null, the two calculation lengths fall back to the geometry of the whole line.
		/// </summary>
		private stationRange calcRange;
		private accessPitContainer pitContainer = new accessPitContainer();
		private List<teilVolumen> teilVoluminaAushub = new List<teilVolumen>();
		private List<teilVolumen> teilVoluminaEinbau = new List<teilVolumen>();
		private weldingPointsContainer weldingContainer;
		public weldingPointsContainer WeldingPoints => weldingContainer;
		private DrawDataBuffer InternalDrawingBuffer;
		protected int serializationVersion = 6;
		#endregion
		#region Constructors

		/// <summary>
		/// Name and type key stay empty, so type lookups such as TypeName or Material return their
		/// fallbacks until TypeKey is set.
		/// </summary>
		public SupplyPipe()
		{
			// Both constructors create the welding container with a back reference to this pipe,
			// so WeldingPoints and WeldingContainer are never null after construction.
			weldingContainer = new weldingPointsContainer(this);
			lengthLabeling = LengthLabelState.ThreeDimensional;
        }
			
		/// <summary>
		/// Stores the name and type key as given, with no check that the key matches a registered
		/// type.
		/// </summary>
		public SupplyPipe(string name, string typeKey)
		{
			_name = name;
			_typeKey = typeKey;
			weldingContainer = new weldingPointsContainer(this);
			lengthLabeling = LengthLabelState.ThreeDimensional;
        }
        #endregion
        #region Properties
        [ReadOnly(false), Browsable(true), Description("Name der Leitung"), DisplayName("Name"), Category("Identifikation")]
		public string SupplyName
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// AidName and DisplayName both come from GetDisplayName and always return the same text.
		/// </summary>
		[ReadOnly(true), Browsable(false), Description("Anzeigename der Leitung"), Category("Identifikation"), DisplayName("Anzeigename")]
		public string AidName => GetDisplayName();

		[Browsable(false)]
		public string AxisName { get; }

		[DisplayName("Name")]
		[ReadOnly(true)]
		[Browsable(true)]
		[Category("Identifikation")]
		[Description("Anzeigename der Leitung")]
		public string DisplayName => GetDisplayName();

		[DisplayName("Objekttyp")]
		[ReadOnly(true)]
		[Description("Typ des Objektes")]
		[Browsable(true)]
		[Category("Identifikation")]
		public string ObjectType => _objectType;

		[DisplayName("Leitungstyp-ID")]
		[ReadOnly(true)]
		[Description("ID des Leitungstypen")]
		[Browsable(false)]
		[Category("Identifikation")]
		public string TypeKey
		{
			get
			{
				return _typeKey;
			}
			set
			{
				_typeKey = value;
			}
		}

		/// <summary>
		/// Looks the type up again on every read; if the key is unknown, a numbered resource string
		/// is returned instead of a name.
		/// </summary>
		[ReadOnly(true), DisplayName("Leitungstyp"), Category("Identifikation"), Browsable(true), Description("Name des Leitungstypen")]
		public string TypeName
		{
			get
			{
				SupplyPipeType supplyPipeTypeByID = Fachkonzept._Instance.GetSupplyPipeTypeByID(_typeKey);
				if (supplyPipeTypeByID == null)
				{
					return 6554.ToLangResString();
				}
				return supplyPipeTypeByID._Name;
			}
		}

		[ReadOnly(false), Browsable(true), Description("Der Gruppenname der Leitung"), DisplayName("Gruppe"), Category("Identifikation")]
		public string GroupName
		{
			get
			{
				return _groupName;
			}
			set
			{
				_groupName = value;
			}
		}

		/// <summary>
		/// Computed as inner diameter plus twice the wall thickness, for example 100 + 2 × 5 = 110.
		/// Returns null when either value is missing. Each read can trigger up to four type
		/// lookups, because every HasValue and Value access repeats the lookup.
		/// </summary>
		[ReadOnly(true)]
		[Browsable(true)]
		[Category("Objektdaten")]
		[DisplayName("Außendurchmesser [mm]")]
		[Description("Außendurchmesser in Millimeter")]
		public double? OuterDiameter
		{
			get
			{
				if (!InnerDiameter.HasValue || !WallThickness.HasValue)
				{
					return null;
				}
				return InnerDiameter.Value + WallThickness.Value * 2;
			}
		}

		[ReadOnly(true), Browsable(true), Description("Durchmesser in Millimeter"), Category("Objektdaten"), DisplayName("Durchmesser [mm]")]
		public int? InnerDiameter
		{
			get
			{
				SupplyPipeType supplyPipeTypeByID = Fachkonzept._Instance.GetSupplyPipeTypeByID(_typeKey);
				if (supplyPipeTypeByID == null)
				{
					return null;
				}
				return supplyPipeTypeByID._Innendurchmesser;
			}
		}

		[DisplayName("Wandstärke [mm]")]
		[ReadOnly(true)]
		[Browsable(true)]
		[Category("Objektdaten")]
		[Description("Wandstärke in Millimeter")]
		public int? WallThickness
		{
			get
			{
				SupplyPipeType supplyPipeTypeByID = Fachkonzept._Instance.GetSupplyPipeTypeByID(_typeKey);
				if (supplyPipeTypeByID != null)
				{
					return supplyPipeTypeByID._Wandstaerke;
				}
				return null;
			}
		}

		/// <summary>
		/// Has no setter despite ReadOnly(false), so the grid cannot change it; it follows the
		/// type. An unknown key returns a resource fallback.
		/// </summary>
		[Description("Sparte der Leitung"), Browsable(true), DisplayName("Sparte"), Category("Objektdaten"), ReadOnly(false)]
		public string Branch
		{
			get
			{
				SupplyPipeType supplyPipeTypeByID = Fachkonzept._Instance.GetSupplyPipeTypeByID(_typeKey);
				if (supplyPipeTypeByID == null)
				{
					return 1588.ToLangResString();
				}
				return supplyPipeTypeByID.BranchName;
			}
		}

		/// <summary>
		/// Same lookup pattern as Branch, with its own resource fallback when the type is missing.
		/// </summary>
		[Description("Material der Leitung"), ReadOnly(false), Category("Objektdaten"), DisplayName("Material"), Browsable(true)]
		public string Material
		{
			get
			{
				SupplyPipeType supplyPipeTypeByID = Fachkonzept._Instance.GetSupplyPipeTypeByID(_typeKey);
				if (supplyPipeTypeByID == null)
				{
					return 4369.ToLangResString();
				}
				return supplyPipeTypeByID.MaterialName;
			}
		}

		[ReadOnly(true), Category("Objektdaten"), Description("Tiefe des Grabens"), Browsable(false), DisplayName("Grabentiefe")]
		public double _Grabentiefe
		{
			get
			{
				return grabentiefe;
			}
			set
			{
				grabentiefe = value;
			}
		}

		/// <summary>
		/// Exposes the inherited label block; UseBackgroundColorForText and TextBackgroundColor
		/// write into it, so it must not be null when they are set.
		/// </summary>
		[Category("Beschriftung"), ReadOnly(true), Browsable(false), Description("Beschriftung der Leitung"), DisplayName("Beschriftung")]
		public CommonDataInfoTextSimple _TextBlock
		{
			get
			{
				return textBlock;
			}
			set
			{
				textBlock = value;
			}
		}

		[Category("Beschriftung"), ReadOnly(false), DisplayName("Textgröße"), Browsable(true), Description("Die Größe der Beschriftung")]
		public double TextSize
		{
			get
			{
				return textSize;
			}
			set
			{
				textSize = value;
			}
		}

		[ReadOnly(false), Browsable(true), Category("Beschriftung"), DisplayName("Name"), Description("Namen in der Beschriftung anzeigen")]
		public torvaRel.VisibleState NameLabeling
		{
			get
			{
				return nameLabeling;
			}
			set
			{
				nameLabeling = value;
			}
		}

		[Browsable(true)]
		[Description("Die Art der Läöngenbeschriftung")]
		[Category("Beschriftung")]
		[ReadOnly(false)]
		[DisplayName("Länge")]
		public torvaRel.LengthLabelState LengthLabeling
		{
			get
			{
				return lengthLabeling;
			}
			set
			{
				lengthLabeling = value;
			}
		}

		[ReadOnly(false), Browsable(true), Description("Außendurchmesser in der Beschriftung anzeigen"), DisplayName("Außendurchmesser"), Category("Beschriftung")]
		public torvaRel.VisibleState DiameterLabeling
		{
			get
			{
				return diameterLabeling;
			}
			set
			{
				diameterLabeling = value;
			}
		}

		[Description("Material in der Beschriftung anzeigen"), Browsable(true), DisplayName("Material"), Category("Beschriftung"), ReadOnly(false)]
		public torvaRel.VisibleState MaterialLabeling
		{
			get
			{
				return materialLabeling;
			}
			set
			{
				materialLabeling = value;
			}
		}

		[ReadOnly(false), Category("Beschriftung"), DisplayName("Freier Kommentar"), Browsable(true), Description("Freies Kommentarfeld")]
		public string FreeComment
		{
			get
			{
				return freeComment;
			}
			set
			{
				freeComment = value;
			}
		}

		[DisplayName("Hintergrund")]
		[ReadOnly(false)]
		[Category("Beschriftung")]
		[Browsable(true)]
		[Description("Sichtbarkeit des Beschriftungshintergrunds")]
		public torvaRel.VisibleState UseBackgroundColorForText
		{
			get
			{
				return useBackgroundColorForText;
			}
			set
			{
				useBackgroundColorForText = value;
				if (useBackgroundColorForText == torvaRel.VisibleState.Disable)
				{
					textBlock.DrawBackground = true;
				}
				else
				{
					textBlock.DrawBackground = false;
				}
			}
		}

		[DisplayName("Hintergrundfarbe")]
		[ReadOnly(false)]
		[Browsable(true)]
		[Category("Beschriftung")]
		[Description("Hintergrundfarbe der Beschriftung")]
		public Color TextBackgroundColor
		{
			get
			{
				return textBackgroundColor;
			}
			set
			{
				textBackgroundColor = value;
				textBlock.BackgroundColor = value;
			}
		}

		[ReadOnly(false), DisplayName("Einzelgrabenbreite"), Description("Grabenbreite Einzelgraben"), Browsable(true), Category("Einzelgraben")]
		public double _GrabenbreiteE
		{
			get
			{
				return grabenbreiteE;
			}
			set
			{
				grabenbreiteE = value;
			}
		}

		[ReadOnly(false), Description("anteilige Breite Mehrspartengraben"), Browsable(true), DisplayName("Mehrspartengrabenbreite"), Category("Mehrspartengraben")]
		public double _GrabenbreiteM
		{
			get
			{
				return grabenbreiteM;
			}
			set
			{
				grabenbreiteM = value;
			}
		}

		[Description("prozentualer Anteil am Mehrspartengraben"), Category("Mehrspartengraben"), DisplayName("prozentualer Anteil"), ReadOnly(false), Browsable(true)]
		public double AnteilProzent
		{
			get
			{
				return anteilProzent;
			}
			set
			{
				anteilProzent = value;
			}
		}

		[Category("Mehrspartengraben"), Description("Dicke der Sandabdeckung"), DisplayName("Dicke Abdeckung"), Browsable(true), ReadOnly(false)]
		public double AbdeckungDicke
		{
			get
			{
				return abdeckungDicke;
			}
			set
			{
				abdeckungDicke = value;
			}
		}

		[Category("Mehrspartengraben"), Description("Dicke des Auflagers"), DisplayName("Dicke Auflager"), Browsable(true), ReadOnly(false)]
		public double AuflagerDicke
		{
			get
			{
				return auflagerDicke;
			}
			set
			{
				auflagerDicke = value;
			}
		}

		[Browsable(true), Category("Stationierung"), DisplayName("Stationen"), ReadOnly(false), Description("Stationen anzeigen")]
		public bool StationsVisible
		{
			get
			{
				return stationsVisible;
			}
			set
			{
				stationsVisible = value;
			}
		}

		[Category("Stationierung"), ReadOnly(false), DisplayName("Startstation"), Browsable(true), Description("Startstation der Leitung")]
		public double StartStation
		{
			get
			{
				return startStation;
			}
			set
			{
				startStation = value;
			}
		}

		[Description("Stationierung der Leitung"), ReadOnly(true), Category("Stationierung"), DisplayName("Stationsliste"), Browsable(false)]
		public StationCollection CalcStations
		{
			get
			{
				return calcStations;
			}
			set
			{
				calcStations = value;
			}
		}

		[Browsable(true), ReadOnly(false), Category("Stationierung"), Description("Beschriftungsgröße der Stationen"), DisplayName("Beschriftungsgröße")]
		public double StationTextSize
		{
			get
			{
				return stationTextSize;
			}
			set
			{
				stationTextSize = value;
			}
		}

		[Description("Farbe der Stationen"), DisplayName("Farbe"), Category("Stationierung"), Browsable(true), ReadOnly(false)]
		public Color StationColor
		{
			get
			{
				return stationColor;
			}
			set
			{
				stationColor = value;
			}
		}

		[Category("Stationierung"), ReadOnly(true), Description("Der Standard-Abstand der Achshauptpunkte"), Browsable(false), DisplayName("Abstand Achshauptpunkte")]
		public double DefaultAxisDistance
		{
			get
			{
				return defaultAxisDistance;
			}
			set
			{
				defaultAxisDistance = value;
			}
		}

		[Category("Objektdaten"), Browsable(false), ReadOnly(true)]
		public bool IsVisible
		{
			get
			{
				return _isVisible;
			}
			set
			{
				_isVisible = value;
			}
		}

		/// <summary>
		/// If GroupName has an entry in the group table, the pipe is active only when that group
		/// and the pipe are both visible. For example, a hidden group with a visible pipe gives
		/// false. A group name without an entry falls back to the pipe's own flag.
		/// </summary>
		[Category("Objektdaten"), Browsable(false), ReadOnly(true)]
		public bool IsActive
		{
			get
			{
				if (!SupplyPipes._Instance.DictOfGroups.ContainsKey(GroupName))
				{
					return _isVisible;
				}
				return SupplyPipes._Instance.DictOfGroups[GroupName].IsVisible && _isVisible;
			}
		}

		/// <summary>
		/// A new wrapper is built on each read. It is a view over the live dictionary, so callers
		/// cannot add or remove parts but will see later changes.
		/// </summary>
		[ReadOnly(true), Browsable(false), Category("Objektdaten")]
		public IReadOnlyDictionary<Guid, InstallationPart> DictOfInstallationParts => new ReadOnlyDictionary<Guid, InstallationPart>(_dictOfInstallationParts);

		/// <summary>
		/// Creates the multi-trench container on first read, so this getter never returns null.
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		[Category("Objektdaten")]
		public multiPitContainer RangeListContainer
		{
			get
			{
				if (mehrspartenDefinitionen == null)
				{
					mehrspartenDefinitionen = new multiPitContainer();
				}
				return mehrspartenDefinitionen;
			}
		}

		[Browsable(false), Category("Objektdaten"), ReadOnly(true)]
		public gapRangeList BlockListContainer
		{
			get
			{
				if (blockList == null)
				{
					blockList = new gapRangeList();
				}
				return blockList;
			}
			set
			{
				blockList = value;
			}
		}

		[ReadOnly(false), DisplayName("Rückschnitt"), Category("Einzelgraben"), Browsable(true), Description("Rückschnitt nach ZTVE-Stb")]
		public double CutBack
		{
			get
			{
				return cutBack;
			}
			set
			{
				cutBack = value;
			}
		}

		[Category("Objektdaten"), Browsable(false), ReadOnly(true)]
		public List<garvotor_interface_oberbauten3D_sewerPavement> AushubOberbau
		{
			get
			{
				return aushubOberbau;
			}
			set
			{
				aushubOberbau = value;
			}
		}

		[ReadOnly(true), Browsable(false), Category("Objektdaten")]
		public List<garvotor_interface_oberbauten3D_sewerPavement> EinbauOberbau
		{
			get
			{
				return einbauOberbau;
			}
			set
			{
				einbauOberbau = value;
			}
		}

		/// <summary>
		/// With no calculation range, this is the base 2D line length; otherwise it is the range's
		/// own 2D length. calculationLength follows the same rule for the 3D length.
		/// </summary>
		[Browsable(false)]
		public double calculationLength2D
		{
			get
			{
				if (calcRange == null)
				{
					return base.CalculateLength2D();
				}
				return calcRange.myLength;
			}
		}

		[Browsable(false)]
		public double calculationLength
		{
			get
			{
				if (calcRange == null)
				{
					return base.CalculateLength();
				}
				return calcRange.myLength3D;
			}
		}

        /// <summary>
        /// Copies the current installation parts into a new list, so unlike DictOfInstallationParts
        /// the result does not follow later changes.
        /// </summary>
        [Browsable(false)]
		public IReadOnlyList<ISupplyObject> SubObjects => DictOfInstallationParts.Values.ToList().AsReadOnly();

		[Browsable(false)]
		public clsPositionContainerList PositionListContainer => positionListContainer;

		[Browsable(false)]
		public List<Datenart11> MengenListe => mengenListe;

		/// <summary>
		/// Creates a FormulaManagerVL bound to this pipe on first read; a value set from outside
		/// replaces it.
		/// </summary>
		[Browsable(false)]
		public UserFormulaManager FormulaManager
		{
			get
			{
				if (formulaManager == null)
				{
					formulaManager = new FormulaManagerVL(this);
				}
				return formulaManager;
			}
			set
			{
				formulaManager = value;
			}
		}

		[Browsable(false)]
		public List<teilVolumen> TeilVoluminaAushub
		{
			get
			{
				return teilVoluminaAushub;
			}
			set
			{
				teilVoluminaAushub = value;
			}
		}

		[Browsable(false)]
		public List<teilVolumen> TeilVoluminaEinbau
		{
			get
			{
				return teilVoluminaEinbau;
			}
			set
			{
				teilVoluminaEinbau = value;
			}
		}

		[Browsable(false)]
		public Guid KostentraegerID
		{
			get
			{
				return _kostentraegerID;
			}
			set
			{
				_kostentraegerID = value;
			}
		}

		[Browsable(false)]
		public Guid OrtID
		{
			get
			{
				return _ortID;
			}
			set
			{
				_ortID = value;
			}
		}

		[Browsable(false)]
		public bool IsSelectableObject => true;

		/// <summary>
		/// These new members pass straight through to the base class and only add Browsable(false)
		/// to hide them from the property grid. Because they hide rather than override, a call
		/// through a base-typed reference goes to the base member directly, with the same result.
		/// </summary>
		[Browsable(false)]
		public new string Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				base.Name = value;
			}
		}

		[Browsable(false)]
		public new GARVOTORStyleLine LineStyle
		{
			get
			{
				return base.LineStyle;
			}
			set
			{
				base.LineStyle = value;
			}
		}
				
		public new List<CommonDataLineVertex> VertexList
		{
			get
			{
				return base.VertexList;
			}
			set
			{
				base.VertexList = value;
			}
		}

		[Browsable(false)]
		public new InterfacePointBase StartPoint
		{
			get
			{
				return base.StartPoint;
			}
			set
			{
				base.StartPoint = value;
			}
		}

		[Browsable(false)]
		public new InterfacePointBase EndPoint
		{
			get
			{
				return base.EndPoint;
			}
			set
			{
				base.EndPoint = value;
			}
		}

		[Browsable(false)]
		public new InterfacePointBase CenterPoint
		{
			get
			{
				return base.CenterPoint;
			}
			set
			{
				base.CenterPoint = value;
			}
		}

		[Browsable(false)]
		public new InterfacePointBase MidPoint
		{
			get
			{
				return base.MidPoint;
			}
			set
			{
				base.MidPoint = value;
			}
		}

		[Browsable(false)]
		public new double Radius
		{
			get
			{
				return base.Radius;
			}
			set
			{
				base.Radius = value;
			}
		}

		/// <summary>
		/// Reads and writes the Guid held in the base ID object rather than a separate field.
		/// </summary>
		[Browsable(false)]
		public new Guid ID
		{
			get
			{
				return base.GetID().GetGUID();
			}
			set
			{
				base.GetID().SetGUID(value);
			}
		}

		/// <summary>
		/// Sorts the underlying list in place on every read, using the ordering of
		/// calculationRange, and then returns a read-only view of that same list.
		/// </summary>
		[Browsable(false)]
		public IReadOnlyList<calculationRange> CalculationRanges
		{
			get
			{
				_calculationRanges.Sort();
				return _calculationRanges.AsReadOnly();
			}
		}

		[Browsable(false)]
		public int CalculationRangeCount => _calculationRanges.Count;

		[Browsable(false)]
		public userGapRangeList UserDefGaps
		{
			get
			{
				return userDefGaps;
			}
			set
			{
				userDefGaps = value;
			}
		}

		[Browsable(false)]
		public multiPitContainer MehrspartenDefinitionen
		{
			get
			{
				return mehrspartenDefinitionen;
			}
			set
			{
				mehrspartenDefinitionen = value;
			}
		}

		[Browsable(false)]
		public accessPitContainer PitContainer
		{
			get
			{
				return pitContainer;
			}
			set
			{
				pitContainer = value;
			}
		}

		[Browsable(false)]
		public weldingPointsContainer WeldingContainer => weldingContainer;

		/// <summary>
		/// Builds the axis on first access by calling InitializeAxis, which is expected to set
		/// axisdef.
		/// </summary>
		public dalnoRix.EQPAxisTool.EQPTAxisDef InternalAxis
		{
			get
			{
				if (axisdef == null)
				{
					InitializeAxis();
				}
				return axisdef;
			}
		}

		/// <summary>
		/// True as soon as the line has at least one vertex.
		/// </summary>
		[Browsable(false)]
		bool IGuidingLines.HasGuidingLines => VertexList.Count > 0;


        [Browsable(false)]
		GuidingLineSources IGuidingLines.Source => GuidingLineSources.Alignment;
        #endregion
        #region Methods
        /// <summary>
        /// Built from Branch and SupplyName, so an unknown type shows the branch fallback text
        /// before the name.
        /// </summary>
        public override string ToString()
		{
			return Branch + " - " + SupplyName;
		}

		/// <summary>
		/// Refreshes graphics through the shared Fachkonzept instance instead of redrawing only
		/// this pipe.
		/// </summary>
		public void RegenerateLocalGraphic()
		{
			Fachkonzept._Instance.RefreshGraphics();
		}

		/// <summary>
		/// Pipe segment meshes and installation part meshes are always added. The isCut flag then
		/// chooses between excavation volumes (true, the default) and fill volumes (false); the two
		/// are never added together. Installation parts with no 3D body are skipped, and they are
		/// added without colour arguments.
		/// </summary>
		internal void AddVolumePlaneCut(zalroRia.TriangulationToolCutAtPlane3D cutdef, bool isCut = true)
		{
			foreach (pipeElement item in pipes3D)
			{
				cutdef.AddCutObjectWithOriginal(item.triangelContainer, item.myColor, item.myColor, item);
			}
			foreach (InstallationPart value in _dictOfInstallationParts.Values)
			{
				if (value.my3DParts != null)
				{
					cutdef.AddCutObjectWithOriginal(value.my3DParts.triangelContainer, value);
				}
			}
			if (isCut)
			{
				foreach (teilVolumen cutVolume in teilVoluminaAushub)
				{
					cutdef.AddCutObjectWithOriginal(cutVolume.triangelContainer, cutVolume.myColor, cutVolume.myColor, cutVolume);
				}
				return;
			}
			foreach (teilVolumen fillVolume in teilVoluminaEinbau)
			{
				cutdef.AddCutObjectWithOriginal(fillVolume.triangelContainer, fillVolume.myColor, fillVolume.myColor, fillVolume);
			}
		}

		/// <summary>
		/// Checks sources in order and returns on the first one that is not empty. An installation
		/// part counts even if it has no 3D body. pipes3D is read without a null check, while both
		/// volume lists allow null.
		/// </summary>
		public bool hasAny3dData()
		{
			if (pipes3D.Count > 0)
			{
				return true;
			}
			if (_dictOfInstallationParts.Count > 0)
			{
				return true;
			}
			if (teilVoluminaAushub != null && teilVoluminaAushub.Count > 0)
			{
				return true;
			}
			if (teilVoluminaEinbau != null && teilVoluminaEinbau.Count > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The bounds come from GetMaxStations, and both ends are inclusive. For example, with
		/// stations from 0 to 120.5, a value of 120.5 returns true and 121 returns false.
		/// </summary>
		public bool testStation(Station stat)
		{
			CommonDataBaseStation inStation;
			CommonDataBaseStation outStation;
			GetMaxStations(out inStation, out outStation);
			if (stat.StationValue < inStation.StationValue || stat.StationValue > outStation.StationValue)
			{
				return false;
			}
			return true;
		}
		#endregion
	}
}
