/*
 * Enumerations for earthwork, machines, coordinate systems, IFC and geometry, plus two small
 * container interfaces. Members tagged with Description carry display text, German for most and,
 * for EPSG_Codes, the numeric code as text; it can be read back by reflection. Enums marked with
 * the TypeConverter attribute get SelroRo as their converter. Most enums use implicit values from
 * zero, so reordering members changes the stored integers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using fennoNor;

namespace zendaZa
{
  /// <summary>
  /// Because of the TypeConverter attribute, TypeDescriptor.GetConverter(typeof(ActivityTypes))
  /// returns a SelroRo instead of the default enum converter; undefined is last here, at 8.
  /// </summary>
  [TypeConverter(typeof(SelroRo))]
  public enum ActivityTypes
  {
    [Description("Bodenumlagerung")]
    soilRelocation,
    [Description("Boden auf Miete")]
    soilToHeap,
    [Description("Boden von Miete")]
    soilFromHeap,
    [Description("Bodenabfuhr")]
    soilToOutside,
    [Description("Bodenanlieferung")]
    soilFromOutside,
    [Description("Asphalteinbau")]
    asphaltPaving,
    [Description("Asphaltfräsen")]
    asphaltRemoving,
    [Description("freie Aktion")]
    freeDefinition,
    [Description("unbestimmt")]
    undefined
  }

  /// <summary>
  /// Unlike ActivityTypes, undefined is first here, so default(ConstructionMachineTypes) is
  /// undefined.
  /// </summary>
  [TypeConverter(typeof(SelroRo))]
  public enum ConstructionMachineTypes
  {
    [Description("unbestimmt")]
    undefined,
    [Description("Transportfahrzeug")]
    transporter,
    [Description("Bagger")]
    excavator,
    [Description("Radlader")]
    weelLoader,
    [Description("Planierraupe")]
    dozer,
    [Description("Planiergerät")]
    grader,
    [Description("Verdichter")]
    compacter,
    [Description("Fertiger")]
    paver,
    [Description("Fräse")]
    miller
  }

  /// <summary>
  /// Also starts with undefined at 0, but carries no SelroRo converter, unlike the machine types.
  /// </summary>
  public enum ConstructionWorkTypes
  {
    [Description("unbestimmt")]
    undefined,
    [Description("Aushub")]
    cut,
    [Description("Einbau")]
    fill,
    [Description("Planieren")]
    grading,
    [Description("Transportieren")]
    materialMoving,
    [Description("Verdichten")]
    compacting,
    [Description("Fräsen")]
    milling,
    [Description("Asphalt-Einbau")]
    paving
  }

  /// <summary>
  /// isBoth is 0, so default(CutFillTypes) is isBoth, not a neutral value.
  /// </summary>
  public enum CutFillTypes
  {
    isBoth,
    isFill,
    isCut
  }

  /// <summary>
  /// The enum values are 0 to 8 by position; the EPSG number lives only in the Description. For
  /// example, Zone_32_ohneKZ has value 0 and text "25832". The text of unAssigned is not numeric,
  /// so code that parses the description as an integer must handle it separately.
  /// </summary>
  [TypeConverter(typeof(SelroRo))]
  public enum EPSG_Codes
  {
    [Description("25832")]
    Zone_32_ohneKZ,
    [Description("25833")]
    Zone_33_ohneKZ,
    [Description("4647")]
    Zone_32_mitKZ,
    [Description("5650")]
    Zone_33_mitKZ,
    [Description("31466")]
    Streifen_2_mitKZ,
    [Description("31467")]
    Streifen_3_mitKZ,
    [Description("31468")]
    Streifen_4_mitKZ,
    [Description("31469")]
    Streifen_5_mitKZ,
    [Description("EPSG unbekannt")]
    unAssigned
  }

  /// <summary>
  /// Here the integer is the code itself: (int)EPSG_Vertical.DHHN2016 is 7837 and unAssigned is 0,
  /// so a zero read from storage maps to unAssigned.
  /// </summary>
  public enum EPSG_Vertical
  {
    [Description("Höhennetz unbekannt")]
    unAssigned = 0,
    [Description("NHN (since 1993)")]
    DHHN2016 = 7837
  }

  /// <summary>
  /// None is 0, so default(IfcGlobals) names no global.
  /// </summary>
  public enum IfcGlobals
  {
    None,
    OwnerHistory,
    ModelOrigin,
    GeometricRepresentationContext,
    Project
  }

  public enum IfcLevels
  {
    IFCSITE,
    IFCBUILDING,
    IFCBUILDINGSTOREY
  }

  public enum ObjectType
  {
    source,
    destination,
    undefined
  }

  /// <summary>
  /// Seven modes numbered 0 to 6; space is 0 and therefore the default.
  /// </summary>
  public enum PlacmentModes
  {
    [Description("Räumlich zwischen zwei Punkte")]
    space,
    [Description("Senkrecht auf Punkt")]
    vertical,
    [Description("Senkrecht auf Linie in Serie")]
    verticalOnLine,
    [Description("Senkrecht auf Segment strecken")]
    verticalStretch,
    [Description("Senkrecht auf Linienstützpunkte")]
    verticalOnVertices,
    [Description("Senkrecht auf Linienzug in Serie ausrichten")]
    verticalOnLineOriented,
    [Description("Senkrecht auf Segment in Serie ausrichten")]
    verticalOnSegmentOriented
  }

  /// <summary>
  /// Error is last, at 5, so a default value is NoCrsInProject rather than Error.
  /// </summary>
  public enum ProjectCrsApplicability
  {
    NoCrsInProject,
    InvalidProjectCrs,
    InvalidProjectEpsg,
    ZoneNumberMissing,
    UtmCrs,
    Error
  }

  /// <summary>
  /// shure is 0, so an unset RecognitionStates equals shure, not undefined.
  /// </summary>
  public enum RecognitionStates
  {
    shure,
    undesitetUTM_orGK,
    probablyUTM,
    probablyGK,
    undefined
  }

  /// <summary>
  /// Uses the SelroRo converter like ActivityTypes and shares the member name soilToHeap, also 1 in
  /// both, but the two types do not convert into each other.
  /// </summary>
  [TypeConverter(typeof(SelroRo))]
  public enum SuggestionTypes
  {
    [Description("Mutterboden seitlich lagern")]
    sideways,
    [Description("Mutterboden auf Miete")]
    soilToHeap,
    [Description("Mutterboden komplett abtransportieren")]
    transportOut,
    [Description("unbestimmt")]
    undefined
  }

  /// <summary>
  /// no and cancel are distinct members, 3 and 4, so a comparison against one never matches the
  /// other.
  /// </summary>
  public enum Transformmode
  {
    project,
    layer,
    offset,
    no,
    cancel
  }

  public enum TreeTypes
  {
    [Description("Laubbaum")]
    deciduous,
    [Description("Nadelbaum")]
    conifer
  }

  public enum bulgeRelations
  {
    inside,
    outside,
    overlapping
  }

  public enum bulgeType
  {
    square,
    rectangle,
    poly,
    vertical
  }

  public enum edgeTypes
  {
    undefined,
    closed,
    edge,
    inner,
    userDef
  }

  public enum editModeDef
  {
    lineGroup,
    volumeArea,
    volumeEdges,
    view
  }

  public enum extrusionTypes
  {
    conical,
    spheric
  }

  public enum geomType
  {
    Wall,
    Column,
    Foundation,
    free
  }

  public enum hauchCutRelations
  {
    leftOne,
    betweenOneTwo,
    betweenTwoOne,
    leftTwo
  }

  /// <summary>
  /// Inherits telsaLor.InterfaceReferenceGUID and adds only a read-only ObjectName.
  /// </summary>
  public interface garvotor_Interface_GM_Base_Container : telsaLor.InterfaceReferenceGUID
  {
    string ObjectName { get; }
  }

  /// <summary>
  /// Returns a mutable List of callator.formulaObj rather than a read-only view.
  /// </summary>
  public interface garvotor_Interface_GM_Container
  {
    List<callator.formulaObj> GetQuantityList();
  }

  public enum lateralAreaType
  {
    undefined,
    polygonal,
    opening,
    closing
  }

  /// <summary>
  /// count is a member name with value 8, not a tally of the nine members.
  /// </summary>
  public enum massTypes
  {
    vol,
    top,
    bottom,
    side,
    SideInner,
    SideFront,
    mid,
    length,
    count
  }

  public enum transfLineType
  {
    standard,
    newArea,
    deletedArea
  }

  public enum vertextyp
  {
    anfang,
    ende,
    knick,
    schachtGrubeA,
    schachtGrubeE,
    pipeTextLocation
  }
}
