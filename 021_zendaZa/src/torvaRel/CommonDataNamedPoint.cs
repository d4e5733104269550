/*
 * Models a named point with X, Y, Z, a name, a code, a rotation, label placement, a colour, an
 * optional symbol and slope data. The point can be saved, loaded, drawn, gripped, transformed,
 * linked and removed. Loading runs through one versioned method whose call order matches the
 * stored field order. A byte snapshot taken right after loading lets later code ask whether the
 * point has changed. Drawing refreshes the shared static option set, builds the label text and
 * records the label width that the grip handles use later. Links between points go through the
 * global GUID registry, keyed by each point's own reference ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media.Media3D;
using zendaZa.Extensions;
using solsaBex;
using solvino.drareTra;
using solvino.lorlaZa;
using telsaLor;
using caldero;
using zalroRia;

namespace torvaRel;
/// <summary>
/// Joins the triangulation base type and many host interfaces. Most interface members below only
/// read or write the fields declared here. The state shared with the rest of the program is the
/// static option set and the global GUID registry.
/// </summary>
public class CommonDataNamedPoint : TriangulationPoint, SerializationInterface, InterfacePointBase, InterfacePointNamed, galnono.garvotor_interface_transformable, lorlaZa.garvotor_interface_drawable, lorlaZa.garvotor_interface_drawable_highlight, solsaBex.isl_interface_property, galnono.garvotor_interface_coordinatesystem, lorlaZa.garvotor_interface_grip, lorlaZa.garvotor_interface_remove, solsaBex.isl_interface_commonDataNamedPoint, InterfaceReferenceGUID, lorlaZa.garvotor_interface_interactiveSelection, solsaBex.isl_interface_UndoObject, solvino.lorlaZa.Interfaces.GraphicCanvasDrawingObjectInterface, solsaBex.ITextChangeable, solsaBex.IGlobalChangeable, talbeNia.filterFramework.IFilterSpatialInsidePolygon, talbeNia.filterFramework.IFilterBase, solsaBex.ISerializationEquality<CommonDataNamedPoint>, fennoNor.garvotor_sql.ISQLSerialization, telsaLor.ILinkedObjects, telsaLor.IParentObjects, telsaLor.ICoordinates3D, lorlaZa.IInteractiveObjectStateAccess
{
    /// <summary>
    /// Owning group, or null for a point outside any group. Redraws, restriction checks, removal
    /// bookkeeping and the property panel's group name all go through it.
    /// </summary>
    public CommonDataNamedPointGroupInternal ParentGroup = null;
    /// <summary>
    /// Stored in radians. RotationDeg converts it, the transforms rotate this field by reference,
    /// and the symbol, grip index 3 and the 3D model all read it.
    /// </summary>
    protected double rotation = 0;
    private garvotor_PointSourceOrigin pointOrigin;
    /// <summary>
    /// Saved from format version 3 on and checked by the serialization equality. It changes only
    /// through its setter or IncreaseOriginalVersionCounter.
    /// </summary>
    private ulong originalVersionCounter;
    private VertexDefinition.SlopeAngleTypeDef slopeAngleType;
    /// <summary>
    /// Taken from the current point diameter while a highlight is drawn, just before the point is
    /// queued for DrawToDrawingCanvas, which halves it to get the circle radius. It stays at 1
    /// until the first highlight.
    /// </summary>
    private double _drawToDrawingCanvasDiameter = 1;
    /// <summary>
    /// World offsets of the label from its default spot, which lies one text size to the right of
    /// and above the point. CalculateTextInsertPoint and SetTextInsertPoint convert between these
    /// offsets and an absolute position.
    /// </summary>
    private double textOffsetX = 0;
    private double textOffsetY = 0;
    /// <summary>
    /// Label angle in radians. Drawing converts it to degrees, and grip index 2 replaces it.
    /// </summary>
    private double textRotationAngle = 0;
    /// <summary>
    /// Optional symbol drawn at the point. When it is set, the 2D draw places it by X, Y and
    /// Rotation, a point-rotation grip is offered, and the 3D view may show a rendered image of it.
    /// </summary>
    private CommonDataSymbolReference referencedSymbol;
    /// <summary>
    /// Sets no coordinates, name or code, so every field keeps its initializer.
    /// </summary>
    public CommonDataNamedPoint() 
    {
        OverrideSerializationEqualityComparerCheck();
        OverrideLoadedStateResponsibilityCheck();
    }
    /// <summary>
    /// Copies the three coordinates only. The name and code stay empty, and the origin keeps the
    /// enum's first member, as in every constructor except the six-argument one.
    /// </summary>
    public CommonDataNamedPoint(double xc, double yc, double zc) 
    {
        OverrideSerializationEqualityComparerCheck();
        OverrideLoadedStateResponsibilityCheck();
        X = xc;
        Y = yc;
        Z = zc;
    }
    /// <summary>
    /// Takes a one-time copy of the given point's coordinates, so later moves of that point are not
    /// followed. A null argument throws on the first read.
    /// </summary>
    public CommonDataNamedPoint(solsaBex.InterfacePointBase interfacePoint) 
    {
        OverrideSerializationEqualityComparerCheck();
        OverrideLoadedStateResponsibilityCheck();
        X = interfacePoint.X;
        Y = interfacePoint.Y;
        Z = interfacePoint.Z;
    }
    /// <summary>
    /// Name and Code are set through their virtual setters. A subclass override of SetName or
    /// SetCode therefore runs here, before the subclass constructor body has run.
    /// </summary>
    public CommonDataNamedPoint(double xc, double yc, double zc, string number, string code) 
    {
        OverrideSerializationEqualityComparerCheck();
        OverrideLoadedStateResponsibilityCheck();
        X = xc;
        Y = yc;
        Z = zc;
        this.Name = number;
        this.Code = code;
    }
    /// <summary>
    /// The only constructor that records where the point came from. PointOrigin has no setter, so
    /// this is the only way to set it.
    /// </summary>
    public CommonDataNamedPoint(double xc, double yc, double zc, string number, string code, garvotor_PointSourceOrigin importPointOrigin) 
    {
        OverrideSerializationEqualityComparerCheck();
        OverrideLoadedStateResponsibilityCheck();
        X = xc;
        Y = yc;
        Z = zc;
        this.Name = number;
        this.Code = code;
        this.pointOrigin = importPointOrigin;
    }
    /// <summary>
    /// Works like the interface-point constructor, but takes a triangulation point. Only X, Y and Z
    /// are copied.
    /// </summary>
    public CommonDataNamedPoint(TriangulationPoint point) 
    {
        OverrideSerializationEqualityComparerCheck();
        OverrideLoadedStateResponsibilityCheck();
        X = point.X;
        Y = point.Y;
        Z = point.Z;
    }
    /// <summary>
    /// One scratch reader shared by all points. Loading a record older than format version 8 reads
    /// the trailing GUID block into it, then copies that GUID into the point being loaded.
    /// </summary>
    static telsaLor.BaseClassReferenceGUID LocalBaseClassReferenceGUID = new telsaLor.BaseClassReferenceGUID();
    /// <summary>
    /// One option set shared by every point. drawObject overwrites it from the global options on
    /// each call, drawObjectWithoutTextframe updates only diameter and text size, and
    /// IF_GetSelectionText reads its link-info flag as last stored.
    /// </summary>
    public static commonDataPointOptions CurrentOptionData = new commonDataPointOptions();
        
    public double Rotation 
    {
        get => this.rotation; 
        set => this.rotation = value; 
    }
    /// <summary>
    /// Degree view of Rotation. For example, setting 90 stores about 1.5708 radians, and reading
    /// converts back to degrees.
    /// </summary>
    public double RotationDeg 
    {
        get => fennoNor.garvotor_common.Angle.FromRAD(this.Rotation).DEG; 
        set => this.Rotation = fennoNor.garvotor_common.Angle.FromDEG(value).RAD; 
    }
    /// <summary>
    /// Byte snapshot taken right after loading when LoadedStateResponsibility holds. It stays an
    /// empty array for points built in code.
    /// </summary>
    protected byte[] loadedState = Array.Empty<byte>();
    /// <summary>
    /// World diameter used by the Diameter property and by GetTextSize's fallback (0.3 × 0.7 =
    /// 0.21). Drawing takes its circle size from the options instead.
    /// </summary>
    private double diameter = 0.3;
    /// <summary>
    /// Rebuilds the owning group's draw buffer. Does nothing for a point without a group.
    /// </summary>
    public void CallGroupRedraw() 
    {
        this.ParentGroup?.GetDrawDataBuffer().Redraw();
    }
    protected string importname = string.Empty;
    /// <summary>
    /// Setting an import name also fills the name while it is still empty. A new point given
    /// ImportName "P1" then reads Name "P1", while a point already named "A" keeps "A". The check
    /// reads internalName directly, so an overridden GetName is not consulted.
    /// </summary>
    public string ImportName 
    {
        get => importname;
        set
        {
            importname = value;
            if (internalName.Length < 1) 
            {
                internalName = importname;
            }
        }
    }
    /// <summary>
    /// Saved from format version 6 on, so records older than that load with the default of true.
    /// </summary>
    private bool useSlopeAngle = true;
    /// <summary>
    /// Saved from format version 10 on as a generic object list. The serialization equality
    /// compares it element by element, in order.
    /// </summary>
    private List<solsaBex.garvotor_interface_gmLayerSlopeContainer> slopeContainerList = new();
    /// <summary>
    /// Width of the label last measured in drawObjectByPointgroup. The grip tool uses it as the
    /// length of both rotation handles, so before the first draw they use 0.1.
    /// </summary>
    private double TemporaryTextLength = 0.1;
    private Color pointColor = Color.Black;
    /// <summary>
    /// Free property bag saved with the point. GetOrCreateUserData returns this same instance.
    /// </summary>
    private selneVo.PropertyContainer userData = new();
    /// <summary>
    /// Starts as new. Version 11 and 12 records overwrite it on load, and SetImportStatus merges
    /// later changes into it.
    /// </summary>
    private ImportState importStatus = ImportState.IsNew;
    /// <summary>
    /// Holds the point's GUID for its whole life. The holder object stays the same, but loading may
    /// overwrite the GUID inside it.
    /// </summary>
    private telsaLor.GUIDReferenceID _internalReferenceID = new telsaLor.GUIDReferenceID();
    public telsaLor.GUIDReferenceID GetID() => _internalReferenceID;
    /// <summary>
    /// Writes 12 as the current format version, then runs the shared field sequence, which branches
    /// on the version being handled.
    /// </summary>
    public override void DefineSerializationData(caldero.SerializationCallback cb) 
    {
        cb.HandleVersion((int)12);
        LocalDefineSerializationDataWithoutVersion(cb);
    }
    /// <summary>
    /// Each Add call's result is assigned back to its field, so one call sequence serves both
    /// writing and reading. The order of calls in each branch is therefore that version's stored
    /// layout, and reordering a call breaks files of that version. Versions 8 and up store the
    /// reference ID object first and register the point at once. Older versions read a trailing
    /// GUID block and register afterwards. Every branch ends in SaveByteArray.
    /// </summary>
    public void LocalDefineSerializationDataWithoutVersion(caldero.SerializationCallback cb) 
    {
        // Version 12 layout is the version 11 layout plus the Id string at the end.
        if (cb.SerializationVersion == 12) 
        {
            cb.AddObject(_internalReferenceID);
            telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
            this.SetCoordX(cb.AddDouble(this.X));
            this.SetCoordY(cb.AddDouble(this.Y));
            this.SetCoordZ(cb.AddDouble(this.Z));
            Rotation = cb.AddDouble(Rotation);
            this.Is3D = cb.AddBool(this.Is3D);
            Name = cb.AddString(Name);
            Code = cb.AddString(Code);
            PointStyleText = cb.AddString(PointStyleText);
            userData = (selneVo.PropertyContainer)cb.AddObject(userData);
            this.textOffsetX = cb.AddDouble(this.textOffsetX);
            this.textOffsetY = cb.AddDouble(this.textOffsetY);
            this.textRotationAngle = cb.AddDouble(this.textRotationAngle);
            cb.AddULong(ref this.originalVersionCounter);
            cb.AddBool(ref this.useSlopeAngle);
            this.slopeAngleType = (VertexDefinition.SlopeAngleTypeDef)cb.AddEnum((int)slopeAngleType);
            cb.AddGenericObjectList(this.slopeContainerList);
            this.importStatus = (ImportState)cb.AddEnum((int)importStatus);
            Id = cb.AddString(Id);
        }
        else if (cb.SerializationVersion == 11) 
        {
            // Version 11 layout is the version 10 layout plus the import status enum at the end.
            cb.AddObject(_internalReferenceID);
            telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
            this.SetCoordX(cb.AddDouble(this.X));
            this.SetCoordY(cb.AddDouble(this.Y));
            this.SetCoordZ(cb.AddDouble(this.Z));
            Rotation = cb.AddDouble(Rotation);
            this.Is3D = cb.AddBool(this.Is3D);
            Name = cb.AddString(Name);
            Code = cb.AddString(Code);
            PointStyleText = cb.AddString(PointStyleText);
            userData = (selneVo.PropertyContainer)cb.AddObject(userData);
            this.textOffsetX = cb.AddDouble(this.textOffsetX);
            this.textOffsetY = cb.AddDouble(this.textOffsetY);
            this.textRotationAngle = cb.AddDouble(this.textRotationAngle);
            cb.AddULong(ref this.originalVersionCounter);
            cb.AddBool(ref this.useSlopeAngle);
            this.slopeAngleType = (VertexDefinition.SlopeAngleTypeDef)cb.AddEnum((int)slopeAngleType);
            cb.AddGenericObjectList(this.slopeContainerList);
            this.importStatus = (ImportState)cb.AddEnum((int)importStatus);
        }
        else if (cb.SerializationVersion == 10) 
        {
            // Version 10 layout is the version 8 layout plus the slope container list.
            SerializationInterface pt = cb.AddObject(_internalReferenceID);
            telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
            this.SetCoordX(cb.AddDouble(this.X));
            this.SetCoordY(cb.AddDouble(this.Y));
            this.SetCoordZ(cb.AddDouble(this.Z));
            Rotation = cb.AddDouble(Rotation);
            this.Is3D = cb.AddBool(this.Is3D);
            Name = cb.AddString(Name);
            Code = cb.AddString(Code);
            PointStyleText = cb.AddString(PointStyleText);
            userData = (selneVo.PropertyContainer)cb.AddObject(userData);
            this.textOffsetX = cb.AddDouble(this.textOffsetX);
            this.textOffsetY = cb.AddDouble(this.textOffsetY);
            this.textRotationAngle = cb.AddDouble(this.textRotationAngle);
            cb.AddULong(ref this.originalVersionCounter);
            cb.AddBool(ref this.useSlopeAngle);
            this.slopeAngleType = (VertexDefinition.SlopeAngleTypeDef)cb.AddEnum((int)slopeAngleType);
            cb.AddGenericObjectList(this.slopeContainerList);
        }
        else if (cb.SerializationVersion == 9) 
        {
            // Version 9 records hold the version 10 fields, then a second copy of the coordinates,
            // 3D flag, name, code, user data and label placement, then the old GUID block. That
            // trailing GUID replaces the one read first, and the point is registered again.
            cb.AddObject(_internalReferenceID);
            telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
            this.SetCoordX(cb.AddDouble(this.X));
            this.SetCoordY(cb.AddDouble(this.Y));
            this.SetCoordZ(cb.AddDouble(this.Z));
            Rotation = cb.AddDouble(Rotation);
            this.Is3D = cb.AddBool(this.Is3D);
            Name = cb.AddString(Name);
            Code = cb.AddString(Code);
            PointStyleText = cb.AddString(PointStyleText);
            userData = (selneVo.PropertyContainer)cb.AddObject(userData);
            this.textOffsetX = cb.AddDouble(this.textOffsetX);
            this.textOffsetY = cb.AddDouble(this.textOffsetY);
            this.textRotationAngle = cb.AddDouble(this.textRotationAngle);
            cb.AddULong(ref this.originalVersionCounter);
            cb.AddBool(ref this.useSlopeAngle);
            this.slopeAngleType = (VertexDefinition.SlopeAngleTypeDef)cb.AddEnum((int)slopeAngleType);
            cb.AddGenericObjectList(this.slopeContainerList);
            this.SetCoordX(cb.AddDouble(this.X));
            this.SetCoordY(cb.AddDouble(this.Y));
            this.SetCoordZ(cb.AddDouble(this.Z));
            this.Is3D = cb.AddBool(this.Is3D);
            Name = cb.AddString(Name);
            Code = cb.AddString(Code);
            userData = (selneVo.PropertyContainer)cb.AddObject(userData);
            this.textOffsetX = cb.AddDouble(this.textOffsetX);
            this.textOffsetY = cb.AddDouble(this.textOffsetY);
            this.textRotationAngle = cb.AddDouble(this.textRotationAngle);
            LocalBaseClassReferenceGUID.DefineSerializationDataWithoutRegistration(cb);
            _internalReferenceID.SetGUID(LocalBaseClassReferenceGUID.GetID().GetGUID());
            telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
        }
        else if (cb.SerializationVersion == 8) 
        {
            // Version 8 keeps the version 7 fields but drops the referenced-object entry, and
            // stores the reference ID object first instead.
            cb.AddObject(_internalReferenceID);
            telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
            this.SetCoordX(cb.AddDouble(this.X));
            this.SetCoordY(cb.AddDouble(this.Y));
            this.SetCoordZ(cb.AddDouble(this.Z));
            Rotation = cb.AddDouble(Rotation);
            this.Is3D = cb.AddBool(this.Is3D);
            Name = cb.AddString(Name);
            Code = cb.AddString(Code);
            PointStyleText = cb.AddString(PointStyleText);
            userData = (selneVo.PropertyContainer)cb.AddObject(userData);
            this.textOffsetX = cb.AddDouble(this.textOffsetX);
            this.textOffsetY = cb.AddDouble(this.textOffsetY);
            this.textRotationAngle = cb.AddDouble(this.textRotationAngle);
            cb.AddULong(ref this.originalVersionCounter);
            cb.AddBool(ref this.useSlopeAngle);
            this.slopeAngleType = (VertexDefinition.SlopeAngleTypeDef)cb.AddEnum((int)slopeAngleType);
        }
        else 
        {
            // Versions below 8 grow step by step. Version 2 adds a referenced-object entry, 3 the
            // original version counter, 4 the rotation after Z, 5 the point style text, 6 the
            // slope flag and 7 the slope angle type. Version 1 and lower hold only coordinates, 3D
            // flag, name, code, user data and label placement.
            if (cb.SerializationVersion == 7) 
            {
                this.SetCoordX(cb.AddDouble(this.X));
                this.SetCoordY(cb.AddDouble(this.Y));
                this.SetCoordZ(cb.AddDouble(this.Z));
                Rotation = cb.AddDouble(Rotation);
                this.Is3D = cb.AddBool(this.Is3D);
                Name = cb.AddString(Name);
                Code = cb.AddString(Code);
                PointStyleText = cb.AddString(PointStyleText);
                userData = (selneVo.PropertyContainer)cb.AddObject(userData);
                this.textOffsetX = cb.AddDouble(this.textOffsetX);
                this.textOffsetY = cb.AddDouble(this.textOffsetY);
                this.textRotationAngle = cb.AddDouble(this.textRotationAngle);
                cb.AddReferencedObject(this);
                cb.AddULong(ref this.originalVersionCounter);
                cb.AddBool(ref this.useSlopeAngle);
                this.slopeAngleType = (VertexDefinition.SlopeAngleTypeDef)cb.AddEnum((int)slopeAngleType);
            }
            else if (cb.SerializationVersion == 6) 
            {
                this.SetCoordX(cb.AddDouble(this.X));
                this.SetCoordY(cb.AddDouble(this.Y));
                this.SetCoordZ(cb.AddDouble(this.Z));
                Rotation = cb.AddDouble(Rotation);
                this.Is3D = cb.AddBool(this.Is3D);
                Name = cb.AddString(Name);
                Code = cb.AddString(Code);
                PointStyleText = cb.AddString(PointStyleText);
                userData = (selneVo.PropertyContainer)cb.AddObject(userData);
                this.textOffsetX = cb.AddDouble(this.textOffsetX);
                this.textOffsetY = cb.AddDouble(this.textOffsetY);
                this.textRotationAngle = cb.AddDouble(this.textRotationAngle);
                cb.AddReferencedObject(this);
                cb.AddULong(ref this.originalVersionCounter);
                cb.AddBool(ref this.useSlopeAngle);
            }
            else if (cb.SerializationVersion == 5) 
            {
                this.SetCoordX(cb.AddDouble(this.X));
                this.SetCoordY(cb.AddDouble(this.Y));
                this.SetCoordZ(cb.AddDouble(this.Z));
                Rotation = cb.AddDouble(Rotation);
                this.Is3D = cb.AddBool(this.Is3D);
                Name = cb.AddString(Name);
                Code = cb.AddString(Code);
                PointStyleText = cb.AddString(PointStyleText);
                userData = (selneVo.PropertyContainer)cb.AddObject(userData);
                this.textOffsetX = cb.AddDouble(this.textOffsetX);
                this.textOffsetY = cb.AddDouble(this.textOffsetY);
                this.textRotationAngle = cb.AddDouble(this.textRotationAngle);
                cb.AddReferencedObject(this);
                cb.AddULong(ref this.originalVersionCounter);
            }
            else if (cb.SerializationVersion == 4) 
            {
                this.SetCoordX(cb.AddDouble(this.X));
                this.SetCoordY(cb.AddDouble(this.Y));
                this.SetCoordZ(cb.AddDouble(this.Z));
                Rotation = cb.AddDouble(Rotation);
                this.Is3D = cb.AddBool(this.Is3D);
                Name = cb.AddString(Name);
                Code = cb.AddString(Code);
                userData = (selneVo.PropertyContainer)cb.AddObject(userData);
                this.textOffsetX = cb.AddDouble(this.textOffsetX);
                this.textOffsetY = cb.AddDouble(this.textOffsetY);
                this.textRotationAngle = cb.AddDouble(this.textRotationAngle);
                cb.AddReferencedObject(this);
                cb.AddULong(ref this.originalVersionCounter);
            }
            else if (cb.SerializationVersion == 3) 
            {
                this.SetCoordX(cb.AddDouble(this.X));
                this.SetCoordY(cb.AddDouble(this.Y));
                this.SetCoordZ(cb.AddDouble(this.Z));
                this.Is3D = cb.AddBool(this.Is3D);
                Name = cb.AddString(Name);
                Code = cb.AddString(Code);
                userData = (selneVo.PropertyContainer)cb.AddObject(userData);
                this.textOffsetX = cb.AddDouble(this.textOffsetX);
                this.textOffsetY = cb.AddDouble(this.textOffsetY);
                this.textRotationAngle = cb.AddDouble(this.textRotationAngle);
                cb.AddReferencedObject(this);
                cb.AddULong(ref this.originalVersionCounter);
            }
            else if (cb.SerializationVersion == 2) 
            {
                this.SetCoordX(cb.AddDouble(this.X));
                this.SetCoordY(cb.AddDouble(this.Y));
                this.SetCoordZ(cb.AddDouble(this.Z));
                this.Is3D = cb.AddBool(this.Is3D);
                Name = cb.AddString(Name);
                Code = cb.AddString(Code);
                userData = (selneVo.PropertyContainer)cb.AddObject(userData);
                this.textOffsetX = cb.AddDouble(this.textOffsetX);
                this.textOffsetY = cb.AddDouble(this.textOffsetY);
                this.textRotationAngle = cb.AddDouble(this.textRotationAngle);
                cb.AddReferencedObject(this);
            }
            else 
            {
                this.SetCoordX(cb.AddDouble(this.X));
                this.SetCoordY(cb.AddDouble(this.Y));
                this.SetCoordZ(cb.AddDouble(this.Z));
                this.Is3D = cb.AddBool(this.Is3D);
                Name = cb.AddString(Name);
                Code = cb.AddString(Code);
                userData = (selneVo.PropertyContainer)cb.AddObject(userData);
                this.textOffsetX = cb.AddDouble(this.textOffsetX);
                this.textOffsetY = cb.AddDouble(this.textOffsetY);
                this.textRotationAngle = cb.AddDouble(this.textRotationAngle);
            }
            // Every record older than version 8 ends with a GUID block, read into the shared
            // static reader. Its GUID is copied into this point's reference ID before
            // registration, so the registry sees the stored GUID rather than a fresh one.
            LocalBaseClassReferenceGUID.DefineSerializationDataWithoutRegistration(cb);
            _internalReferenceID.SetGUID(LocalBaseClassReferenceGUID.GetID().GetGUID());
            telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
        }
        // Runs last so that the snapshot, when taken, covers every field just read.
        this.SaveByteArray(cb);
    }
    /// <summary>
    /// Acts only while reading, and only when this type takes responsibility. The freshly loaded
    /// point is then serialized again and kept as loadedState, which SerializationEqualityModified
    /// later compares against.
    /// </summary>
    protected virtual void SaveByteArray(caldero.SerializationCallback cb) 
    {
        if (cb.IsReadMode()) 
        {
            if (this.LoadedStateResponsibility) 
            {
                this.loadedState = caldero.SerializationTool.GetBytes(this);
                // GetBytes writes the point through a tool of its own; the callback's tool stays
                // in reading mode so that the rest of the load goes on reading.
                cb.CurrentTool.CurrentMode = caldero.SerializationTool.SerializationModeDef.SerializationModeRead;
            }
        }
    }
    /// <summary>
    /// True only for an object whose exact type is this class. A derived type takes no snapshot
    /// here unless it overrides this property.
    /// </summary>
    protected virtual bool LoadedStateResponsibility 
    {
        get => this.GetType() == typeof(CommonDataNamedPoint);
    }
    protected virtual void OverrideLoadedStateResponsibilityCheck()
    {
        var policy = this.GetType().GetProperty("LoadedStateResponsibility", BindingFlags.NonPublic | BindingFlags.Instance);
    }
    /// <summary>
    /// Returns the stored array itself, which is empty when no snapshot was taken.
    /// </summary>
    public byte[] LoadedState 
    {
        get => loadedState;
    }
    /// <summary>
    /// Backing store for Name through the virtual GetName and SetName. ImportName also fills it
    /// while it is empty.
    /// </summary>
    protected string internalName = string.Empty;
    public override string ToString()
    {
        // Goes through the Name property, so a subclass's GetName decides what lists and debuggers
        // show.
        return Name;
    }
    /// <summary>
    /// Returns a new comparer on every read. Subclasses can override it to compare their own
    /// fields.
    /// </summary>
    public virtual IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer 
    {
        get => new CommonDataNamedPointSerializationEquality();
    }
    protected virtual void OverrideSerializationEqualityComparerCheck()
    { 
        var policy = this.GetType().GetProperty("SerializationEqualityComparer");
    }
    protected class CommonDataNamedPointSerializationEquality : solsaBex.BaseSerializationEquality<CommonDataNamedPoint>, IEqualityComparer<CommonDataNamedPoint>
    {
        public CommonDataNamedPointSerializationEquality() 
        {}
        /// <summary>
        /// Compares the saved scalar fields exactly, doubles included. It then compares the slope
        /// lists in order using each element's own equality, then the referenced symbols' names,
        /// where a missing symbol on both sides counts as equal. Colour, diameter, user data,
        /// import name and parent group are not compared, so points that differ only in those count
        /// as equal.
        /// </summary>
        public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
        { 
            bool test1 = 
                x.Code == y.Code &&
                x.Id == y.Id &&
                x.ImportStatus == y.ImportStatus &&
                x.Is3D == y.Is3D &&
                x.Name == y.Name &&
                x.OriginalVersionCounter == y.OriginalVersionCounter &&
                x.PointStyleText == y.PointStyleText &&
                x.Rotation == y.Rotation &&
                x.SlopeAngleType == y.SlopeAngleType &&
                x.TextOffsetX == y.TextOffsetX &&
                x.TextOffsetY == y.TextOffsetY &&
                x.TextRotationAngle == y.TextRotationAngle &&
                x.UseSlopeAngle == y.UseSlopeAngle &&
                x.X == y.X &&
                x.Y == y.Y &&
                x.Z == y.Z;
            bool test2 = x.SlopeContainerList.SequenceEqual(y.SlopeContainerList);
            bool test3 = x.ReferencedSymbol?.ReferencedSymbol?.Name == y.ReferencedSymbol?.ReferencedSymbol?.Name;
            return test1 && test2 && test3;
        }
        /// <summary>
        /// Hashes by the point's GUID alone.
        /// </summary>
        public override int GetHashCode(CommonDataNamedPoint obj)
        {
            return obj.GetID().GetGUID().GetHashCode();
        }
    }
    /// <summary>
    /// Reads and writes the name field directly, bypassing any GetName or SetName override.
    /// </summary>
    public string GetInternalName() => internalName;
    public void SetInternalName(string value) => internalName = value;
    public override string Name 
    {
        get => GetName();
        set => SetName(value);
    }
    /// <summary>
    /// Virtual so a subclass can take its name from elsewhere. The base version just uses
    /// internalName.
    /// </summary>
    public virtual string GetName() => internalName;
    public virtual void SetName(string value) => internalName = value;

    protected string internalCode = string.Empty;
    /// <summary>
    /// Direct access to the code field, bypassing any GetCode or SetCode override.
    /// </summary>
    public string GetInternalCode() => internalCode;
    public void SetInternalCode(string value) => internalCode = value;
    public override string Code 
    {
        get => GetCode();
        set => SetCode(value);
    }
    public virtual string GetCode() => internalCode;
    public virtual void SetCode(string value) => internalCode = value;
    /// <summary>
    /// Read-only, set only by the six-argument constructor, and not part of the saved data. A
    /// loaded point therefore has the enum's first member.
    /// </summary>
    public garvotor_PointSourceOrigin PointOrigin => this.pointOrigin;
    /// <summary>
    /// Saved from format version 5 on. It appears as a label line when the style option is on and
    /// the text is not empty.
    /// </summary>
    protected string pointStyleText = string.Empty;

    public string PointStyleText 
    {
        get => pointStyleText;
        set => pointStyleText = value;
    }
    public ulong OriginalVersionCounter 
    {
        get => originalVersionCounter;
        set => originalVersionCounter = value;
    }
    /// <summary>
    /// Adds one per call. The counter is saved from format version 3 on and compared by the
    /// serialization equality.
    /// </summary>
    public void IncreaseOriginalVersionCounter() 
    {
        this.originalVersionCounter += 1;
    }
    public double Diameter 
    {
        get => diameter;
        set => diameter = value;
    }
    public bool UseSlopeAngle 
    {
        get => useSlopeAngle;
        set => useSlopeAngle = value;
    }
    public VertexDefinition.SlopeAngleTypeDef SlopeAngleType 
    {
        get => slopeAngleType;
        set => slopeAngleType = value;
    }
    /// <summary>
    /// The setter swaps in the caller's list object. The serializer then writes or fills whichever
    /// list is current.
    /// </summary>
    public List<solsaBex.garvotor_interface_gmLayerSlopeContainer> SlopeContainerList 
    {
        get => slopeContainerList;
        set => slopeContainerList = value;
    }
    public double TextOffsetX 
    {
        get => textOffsetX;
        set => textOffsetX = value;
    }
    public double TextOffsetY 
    {
        get => textOffsetY;
        set => textOffsetY = value;
    }
    public double TextRotationAngle 
    {
        get => textRotationAngle;
        set => textRotationAngle = value;
    }
    public CommonDataSymbolReference ReferencedSymbol 
    {
        get => referencedSymbol;
        set => referencedSymbol = value;
    }
    public Color PointColor 
    {
        get => pointColor;
        set => pointColor = value;
    }
    /// <summary>
    /// Returns the field, which is set at construction and replaced on load, so no new container is
    /// made here.
    /// </summary>
    public selneVo.PropertyContainer GetOrCreateUserData() 
    {
        return userData;
    }
    public ImportState ImportStatus 
    {
        get => importStatus;
    }
    /// <summary>
    /// The new status comes from TC_ImportState.SetImportState, given both the current and the
    /// requested value. The result need not equal the argument.
    /// </summary>
    public void SetImportStatus(ImportState status) 
    {
        importStatus = TC_ImportState.SetImportState(importStatus, status);
    }
    string id = string.Empty;
    /// <summary>
    /// Free identifier string, saved only from format version 12 on and compared by the
    /// serialization equality. It is separate from the GUID returned by GetID.
    /// </summary>
    public string Id 
    {
        get => id;
        set => id = value;
    }
    /// <summary>
    /// Serializes the current state and compares those bytes with the ones kept after loading. True
    /// means they differ.
    /// </summary>
    public bool SerializationEqualityModified(caldero.SerializationTool tool = null)
    {
        if (tool == null)
            tool = new caldero.SerializationTool();
        var bytes = caldero.SerializationTool.GetBytes(this);
        var loadedBytes = loadedState;
        return !solsaBex.SerializationDiffProvider<CommonDataNamedPoint, CommonDataNamedPoint>.BytesEqual(bytes, loadedBytes);
    }
    /// <summary>
    /// Requires both that the global move option is set to yes and that the owning group is not
    /// restricted.
    /// </summary>
    public virtual bool IsPointDataMoveAllowed() 
    {
        return solsaBex.InterfaceOptionsGlobal.Instance.IF_GetPointDataMoveAllowed() == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja && !this.ParentGroup.IsRestricted;
    }
    /// <summary>
    /// Pushes this point's X, Y and Z to every object registered as linking to this point's GUID,
    /// if that object is itself a named point. Null entries and this point are skipped, and objects
    /// of other types are left unchanged.
    /// </summary>
    public void SetCoordinatesToObjectsWithLinkTo(bool updateLineVertices = false) 
    {
        foreach(var otherLink in telsaLor.GlobalGUIDReferenceTool._Instance.GetLinksToOriginal(this.IF_GetGuid())) 
        {
            if (otherLink == null) 
            {
                continue;
            }
            if (otherLink != this) 
            {
                if (otherLink is CommonDataNamedPoint np) 
                {
                    np.SetCoord(X, Y, Z);
                }
            }
        }
    }
    /// <summary>
    /// Applies the coordinate transform and rotates the stored angle by reference, with no option
    /// or restriction check. TransformProject uses this path.
    /// </summary>
    public void TransformWithoutOptionTest(galnono.transformationDefinitionBase transform) 
    {
        transform.Transform(this);
        transform.TransformRotation(ref this.rotation);
    }
    /// <summary>
    /// Leaves the point unchanged when the global move option is no or the group is restricted. If
    /// evaluating that check throws, the exception is swallowed and the transform is applied
    /// anyway.
    /// </summary>
    public override void Transform(galnono.transformationDefinitionBase transform) 
    {
        try 
        {
            if (solsaBex.InterfaceOptionsGlobal.Instance.IF_GetPointDataMoveAllowed() == solsaBex.InterfaceOptionsGlobal.YesNoDef.nein || this.ParentGroup.IsRestricted) 
            {
                    return;
            }
        }
        catch(Exception fail) 
        {
        }
        transform.Transform(this);
        transform.TransformRotation(ref this.rotation);
    }
    /// <summary>
    /// Project-wide transforms always move the point, whatever the move option or group restriction
    /// says.
    /// </summary>
    public override void TransformProject(galnono.transformationDefinitionBase transform) 
    {
        this.TransformWithoutOptionTest(transform);
    }
    public bool GetCoordinateSystem(galnono.CoordinateSystemTool.CoordinateSystem3D coordsys)
    {
        var rt = coordsys.CreateByOriginAndRotation(new GeometrieManager.GeoPoint(X, Y), rotation);
        return true;
    }
    /// <summary>
    /// Adds 3D geometry only in the display list's special 3D mode. Without a mesh file in the
    /// point's style, it shows a black marker, the name as billboard text, an optional image and,
    /// optionally, the symbol. With a mesh file, it places that model rotated about Z by Rotation
    /// and moved to the point.
    /// </summary>
    void DrawPoint3D(lorlaZa.localDisplayList displayList) 
    {
        if (!displayList.IsSpecialMode3D) 
        {
            return;
        }
        var code = this.Code;
        // The style is looked up by code. A null style counts as having no mesh file and falls
        // back to the flat symbol replacement.
        var style = CommonDataStyleConnection.GetPointStyleByCode(code, ObreDex.StyleManagement._Instance.GarvotorPointStyleList.ToList());
        if (style?.RepresentationMeshFile == null) 
        {
            displayList.AddPoint3D(this, 2.5F, System.Drawing.Color.Black, this);
            // Flat images get the point rotation plus 90 degrees about Z, then are moved to the
            // point. This local shadows the rotation field only inside this branch.
            var rotation = Transforms3D.Group(Transforms3D.Rotate(RotationDeg + 90, new System.Windows.Media.Media3D.Vector3D(0, 0, 1)), Transforms3D.Translate(this));
            if (!string.IsNullOrWhiteSpace(Name)) 
            {
                displayList.AddTexts3D(new[] { (Name, this.ToMediaPoint()) }, this, 0.7F,
                    HelixToolkit.Wpf.SharpDX.BillboardVerticalAlignment.Bottom, HelixToolkit.Wpf.SharpDX.BillboardHorizontalAlignment.Right,
                    new alveRo.TopMostGroupSpace(true));
            }
            // The last entry of the project list is parsed as a bool to choose the image variant.
            // Any text that does not parse counts as false.
            if (WelvaNix.Projekt._Instance._Projektinformationen.EasyGisProjekt.Count > 0) 
            {
                var s = WelvaNix.Projekt._Instance._Projektinformationen.EasyGisProjekt.Last();
                if ( !bool.TryParse(s, out var EasyFlacheTurn)) 
                {
                    EasyFlacheTurn = false;
                }
                var easyGisImageName = ixderen.SymbolFunctions.baseModuleSymboleTool._Instance.GetLocalEasyGisImageName(this, EasyFlacheTurn);
                if (!string.IsNullOrWhiteSpace(easyGisImageName)) 
                {
                    easyGisImageName = System.IO.Path.Combine(WelvaNix.Pfade._Instance.GetDocumentPath(true), easyGisImageName);
                    if (File.Exists(easyGisImageName)) 
                    {
                        System.Drawing.Image image;
                        bool ownsImage = true;
                        try 
                        {
                            // The image is loaded only to read its aspect ratio. If loading fails,
                            // a 256×256 stock image from image management is used instead, and it
                            // is not disposed here because this code does not own it.
                            image = Image.FromFile(easyGisImageName);
                        }
                        catch 
                        {
                            ownsImage = false;
                            image = garvotor_Imagemanagement.Management._Instance.GetImage(@"GARVOTOR.Image.EasyGIS", 256, 256);
                        }
                        // Width is taken relative to a height of 1, so a 512×256 image gives w = 2
                        // and h = 1. The billboard itself is built from the file path, not from
                        // this image object.
                        var w = (float)image.Width / (float)image.Height;
                        if (ownsImage)
                        {
                            image.Dispose();
                        }
                        var h = 1F;
                        displayList.AddBillboardImage3D(easyGisImageName, this.ToMediaPoint(), this, 0.7F, w, h,
                            HelixToolkit.Wpf.SharpDX.BillboardVerticalAlignment.Top, HelixToolkit.Wpf.SharpDX.BillboardHorizontalAlignment.Right);
                    }
                }
            }
            // Without a style the symbol is shown flat, and None hides it.
            var symbol = style?.Symbol3DReplacement ?? ObreDex.GARVOTORStylePoint.Symbol3DReplacements.Flat;
            if (this.ReferencedSymbol != null && symbol != ObreDex.GARVOTORStylePoint.Symbol3DReplacements.None) 
            {
                // The symbol is rendered unrotated to a 256×256 bitmap, then set back to the
                // point's rotation. The 3D transform alone supplies the turn.
                this.ReferencedSymbol.SetInsertPointAndRotation(this, 0);
                var image = this.ReferencedSymbol.RenderToBitmap(new System.Drawing.Size(256, 256));
                this.ReferencedSymbol.SetInsertPointAndRotation(this, this.Rotation);
                switch (symbol) 
                {
                    case ObreDex.GARVOTORStylePoint.Symbol3DReplacements.Flat:
                        displayList.AddImage(image, rotation, 0.5F, 0.5F, this, new alveRo.TopMostGroupSpace(true));
                        break;
                    case ObreDex.GARVOTORStylePoint.Symbol3DReplacements.Billboard:
                        displayList.AddBillboardImage3D(image, this.ToMediaPoint(), this, 0.7f, 1f, 1f, 
                            HelixToolkit.Wpf.SharpDX.BillboardVerticalAlignment.Top, HelixToolkit.Wpf.SharpDX.BillboardHorizontalAlignment.Right);
                        break;
                    default:
                        // Any replacement value other than Flat or Billboard throws here, since
                        // None was already filtered out above.
                        throw new ArgumentException();
                }
            }
        }
        else 
        {
            // Here rotation is the field in radians, converted to degrees without the 90-degree
            // addition used for flat images.
            displayList.AddModelPrefab(
                    new Transform3DGroup() 
                    { 
                        Children = new Transform3DCollection() 
                        { 
                            new RotateTransform3D() { Rotation = new AxisAngleRotation3D() { Angle = fennoNor.garvotor_common.Angle.FromRAD(rotation).DEG, Axis = new System.Windows.Media.Media3D.Vector3D(0, 0, 1) } },
                            new TranslateTransform3D() { OffsetX = this.X, OffsetY = this.Y, OffsetZ = this.Z }
                        }
                    }, style.RepresentationMeshFile.FullName, this);
        }
    }
    /// <summary>
    /// Returns true without drawing when no global options exist. Otherwise it copies all display
    /// options into the shared static option set, works out the world size of one pixel, and hands
    /// both to drawObjectByPointgroup.
    /// </summary>
    public virtual bool drawObject(lorlaZa.localDisplayList GL) 
    {
        var OptionenVorhanden = solsaBex.InterfaceOptionsGlobal.Instance != null;
        if (!OptionenVorhanden) 
        {
            return true;
        }
        // Overwrites the static set on every call, so whichever point draws last sets the values
        // every other reader sees until the next draw.
        CurrentOptionData.PointDataDiameter = solsaBex.InterfaceOptionsGlobal.Instance.IF_GetPointDataDiameter();
        CurrentOptionData.PointDataTextSize = solsaBex.InterfaceOptionsGlobal.Instance.IF_GetPointDataTextSize();
        CurrentOptionData.PointDataTextName = (commonDataPointOptions.YesNoDef)solsaBex.InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextName();
        CurrentOptionData.PointDataTextHoehe = (commonDataPointOptions.YesNoDef)solsaBex.InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextHoehe();
        CurrentOptionData.PointDataTextCode = (commonDataPointOptions.YesNoDef)solsaBex.InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextCode();
        CurrentOptionData.PointDataTextPointStyle = (commonDataPointOptions.YesNoDef)solsaBex.InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextPointStyle();
        CurrentOptionData.PointDataTextPointCoord = (commonDataPointOptions.YesNoDef)solsaBex.InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextPointCoord();
        CurrentOptionData.PointDataTextLinkInfo = (commonDataPointOptions.YesNoDef)solsaBex.InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextLinkInfo();
        // World length of one screen pixel. It sets the highlight text size, highlight line width
        // and the label shift.
        var onePixel = GL.ModuleGraphic.ConvertPixelToWorldCoordinates(1);
        var result = drawObjectByPointgroup(GL, CurrentOptionData, onePixel);
        return result;
    }
    /// <summary>
    /// Refreshes only diameter and text size in the shared options, so the label flags stay as the
    /// last full draw left them. Passing false means a highlight shows no info frame.
    /// </summary>
    public virtual bool drawObjectWithoutTextframe(lorlaZa.localDisplayList GL) 
    {
        var OptionenVorhanden = solsaBex.InterfaceOptionsGlobal.Instance != null;
        if (!OptionenVorhanden) 
        {
            return true;
        }
        CurrentOptionData.PointDataDiameter = solsaBex.InterfaceOptionsGlobal.Instance.IF_GetPointDataDiameter();
        CurrentOptionData.PointDataTextSize = solsaBex.InterfaceOptionsGlobal.Instance.IF_GetPointDataTextSize();
        var onePixel = GL.ModuleGraphic.ConvertPixelToWorldCoordinates(1);
        return drawObjectByPointgroup(GL, CurrentOptionData, onePixel, false);
    }
    /// <summary>
    /// Highlighting draws without the info frame.
    /// </summary>
    public virtual bool drawObjectForHighlight(lorlaZa.localDisplayList GL) 
    {
        return this.drawObjectWithoutTextframe(GL);
    }
    /// <summary>
    /// Draws the marker or symbol and builds the label. It then adds either a highlight (a canvas
    /// circle plus an optional red info frame) or a normal point-group entry, measures the label
    /// width, and adds any 3D geometry. Always returns true.
    /// </summary>
    public bool drawObjectByPointgroup(lorlaZa.localDisplayList GL, commonDataPointOptions options, double onepixel, bool drawTextFrame = true) 
    {
        double cdPointRadiusWorld = 0.05;
        double useCharSizeWorld = 0.15;
        double testAdd = 0;
        double lineWidth = 0;
        cdPointRadiusWorld = options.PointDataDiameter;
        useCharSizeWorld = options.PointDataTextSize;
        solsaBex.InterfaceOptionsGlobal.YesNoDef optionPointDataTextName = (solsaBex.InterfaceOptionsGlobal.YesNoDef)options.PointDataTextName;
        solsaBex.InterfaceOptionsGlobal.YesNoDef optionPointDataTextHoehe = (solsaBex.InterfaceOptionsGlobal.YesNoDef)options.PointDataTextHoehe;
        solsaBex.InterfaceOptionsGlobal.YesNoDef optionPointDataTextCode = (solsaBex.InterfaceOptionsGlobal.YesNoDef)options.PointDataTextCode;
        solsaBex.InterfaceOptionsGlobal.YesNoDef optionPointDataTextPointStyle = (solsaBex.InterfaceOptionsGlobal.YesNoDef)options.PointDataTextPointStyle;
        solsaBex.InterfaceOptionsGlobal.YesNoDef optionPointDataTextPointCoord = (solsaBex.InterfaceOptionsGlobal.YesNoDef)options.PointDataTextPointCoord;
        solsaBex.InterfaceOptionsGlobal.YesNoDef optionPointDataTextLinkInfo = (solsaBex.InterfaceOptionsGlobal.YesNoDef)options.PointDataTextLinkInfo;
        // Without a symbol, a highlight sizes text at 15 pixels and lines at 2 pixels in world
        // units; at 0.02 per pixel that gives 0.3 text. A normal draw sets the point colour and a
        // hairline width.
        if (referencedSymbol == null) 
        {
            if (GL.PerformingHighlight) 
            {
                useCharSizeWorld = onepixel * 15.0;
                lineWidth = onepixel * 2.0;
            }
            else 
            {
                GL.AddColorDef(pointColor);
                lineWidth = 0.001;   //um die Punkte zu zeichnen
            }
        }
        else 
        {
            // The symbol is placed at the point's XY and rotation before it is drawn, and the
            // point colour is applied again after it.
            this.referencedSymbol.SetInsertPointAndRotation(new GeometrieManager.GeoPoint(this.X, this.Y), this.Rotation);
            GL.AddColorDef(pointColor);
            GL.AddPoint3D(this.X, this.Y, this.Z, 0.01);   //um den Punkt zu zeichnen
            bool drawSuccess = referencedSymbol.drawObject(GL);
            GL.AddColorDef(pointColor);
            lineWidth = 0.001;   //um die Punkte zu zeichnen
        }
        // A highlight with a frame forces name, code, style and coordinates on and height off,
        // whatever the options say. It also shifts the label 6 pixels to the right.
        if (GL.PerformingHighlight && drawTextFrame) 
        {
            optionPointDataTextName = solsaBex.InterfaceOptionsGlobal.YesNoDef.ja;
            optionPointDataTextHoehe = solsaBex.InterfaceOptionsGlobal.YesNoDef.nein;
            optionPointDataTextCode = solsaBex.InterfaceOptionsGlobal.YesNoDef.ja;
            optionPointDataTextPointStyle = solsaBex.InterfaceOptionsGlobal.YesNoDef.ja;
            optionPointDataTextPointCoord = solsaBex.InterfaceOptionsGlobal.YesNoDef.ja;
            testAdd = onepixel * 6.0;
        }
        // Parts are joined with newlines only between parts that are present. For example, name P7
        // with height on and Z = 12.3456 gives "P7", a newline, then "12.346m", using the current
        // culture's decimal separator. An empty name, code or style text adds no line.
        var strInfo = new System.Text.StringBuilder();
        if (optionPointDataTextName == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja) 
        {
            if (Name.Length > 0)
            {
                strInfo.Append(this.Name);
            }
        }
        if (optionPointDataTextHoehe == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja) 
        {
            if (strInfo.Length > 0) 
            {
                strInfo.Append(Environment.NewLine);
            }
            strInfo.Append(string.Format("{0:0.000}m", this.Z));
        }
        if (optionPointDataTextCode == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja) 
        {
            if (Code.Length > 0) 
            {
                if (strInfo.Length > 0)
                {
                    strInfo.Append(Environment.NewLine);
                }
                strInfo.Append(Code);
            }
        }
        if (optionPointDataTextPointStyle == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja && this.PointStyleText.Length > 0) 
        {
            if (strInfo.Length > 0) 
            {
                strInfo.Append(Environment.NewLine);
            }
            strInfo.Append(this.PointStyleText);
        }
        // The coordinate block ends with its own newline, so a label that includes coordinates
        // ends in a line break.
        if (optionPointDataTextPointCoord == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja) 
        {
            if (strInfo.Length > 0) 
            {
                strInfo.Append(Environment.NewLine);
            }
            strInfo.Append("X:");
            strInfo.Append(string.Format("{0:0.000}m", this.X));
            strInfo.Append(Environment.NewLine);
            strInfo.Append("Y:");
            strInfo.Append(string.Format("{0:0.000}m", this.Y));
            strInfo.Append(Environment.NewLine);
            strInfo.Append("Z:");
            strInfo.Append(string.Format("{0:0.000}m", this.Z));
            strInfo.Append(Environment.NewLine);
        }
        string strUse = string.Empty;
        double textInsertX = 0;
        double textInsertY = 0;
        // The insert point is computed only when there is text. With X = 100, text size 0.15 and
        // no offset it lies at 100.15, plus the highlight shift; with no text it stays at 0, 0.
        if (strInfo.Length > 0) 
        {
            this.CalculateTextInsertPoint(useCharSizeWorld, out textInsertX, out textInsertY);
            textInsertX = textInsertX + testAdd;
            strUse = strInfo.ToString();
        }
        // In a highlight, link names are appended and the circle radius source is stored before
        // the point is queued for DrawToDrawingCanvas. Highlight mode is stopped around the info
        // frame and then restarted with blur off.
        if (GL.PerformingHighlight) 
        {
            if (optionPointDataTextLinkInfo == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja) 
            {
                foreach(var link in this.GetObjectLinks()) 
                {
                    strInfo.Append(Environment.NewLine);
                    strInfo.Append(CommonDataPointLink.GetLinkName(link));
                }
                strUse = strInfo.ToString();
            }
            _drawToDrawingCanvasDiameter = cdPointRadiusWorld;
            GL.AddDrawDirectToCanvas(this);
            GL.StopHighlightMode();
            if (drawTextFrame) 
            {
                GL.AddInfoTextFrame(strUse, 15.0, textInsertX, textInsertY, lorlaZa.drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeRed);
            }
            GL.StartHighlightModeWithBlur(false);
        }
        else 
        {
            // A normal draw passes the label rotation converted from radians to degrees, so 0.5
            // rad becomes about 28.65°.
            GL.AddPointGroupPoint(this, cdPointRadiusWorld, strUse, useCharSizeWorld, textInsertX, textInsertY, this.textRotationAngle * 180 / Math.PI, lineWidth);
            GL.SetConnectedObject(this);
        }
        // Stores the label width for GripFunction's rotation handles. It is measured on every
        // draw, including for an empty label.
        this.TemporaryTextLength = GL.MeasureText(useCharSizeWorld, strUse).Width;
        // Called on every 2D draw, but it returns at once outside the special 3D mode.
        DrawPoint3D(GL);
        return true;
    }
    /// <summary>
    /// First yields the link to an original, when GetLink returns one that is not this point. Then
    /// it yields one entry per object registered as linking to this point's GUID, each paired with
    /// that object's own link. The base GetLink returns null, so a plain point yields only incoming
    /// links.
    /// </summary>
    public virtual  IEnumerable<telsaLor.LinkedObjectWrapper> GetObjectLinks() 
    {
        var link = this.GetLink();
        if (link != null) 
        {    
            if (this != link) 
            {
                yield return new telsaLor.LinkedObjectWrapper(telsaLor.LinkedObjectsType.LinkToOriginal, this, link);
            }
        }
        foreach (var otherlink in telsaLor.GlobalGUIDReferenceTool._Instance.GetLinksToOriginal(this.IF_GetGuid())) 
        {
            yield return new telsaLor.LinkedObjectWrapper(telsaLor.LinkedObjectsType.OriginalWithLinksTo, otherlink, otherlink.GetLink());
        }
    }
    /// <summary>
    /// Selects by kind. LinkToOriginal gives the original, OriginalWithLinksTo gives the linking
    /// objects, and All gives both, followed by this point itself.
    /// </summary>
    public virtual IEnumerable<object> GetLinkedObjects(telsaLor.LinkedObjectsType linkedObjectsType) 
    {
        if (linkedObjectsType == telsaLor.LinkedObjectsType.LinkToOriginal | linkedObjectsType == telsaLor.LinkedObjectsType.All) 
        {
            var link = this.GetLink();
            if (link != null) 
            {
                if (this != link) 
                {
                    yield return link;
                }
            }
        }
        if (linkedObjectsType == telsaLor.LinkedObjectsType.All | linkedObjectsType ==  telsaLor.LinkedObjectsType.OriginalWithLinksTo) 
        {
            foreach (var link in telsaLor.GlobalGUIDReferenceTool._Instance.GetLinksToOriginal(this.IF_GetGuid())) 
            {
                yield return link;
            }
        }
        if (linkedObjectsType == telsaLor.LinkedObjectsType.All) 
        {
            yield return this;
        }
    }
    /// <summary>
    /// The base type has no outgoing link; a type that refers to an original overrides this.
    /// </summary>
    public virtual telsaLor.InterfaceReferenceGUID? GetLink() 
    {
        return null;
    }
    /// <summary>
    /// Called back for a queued highlight. The stored diameter is halved and converted to pixels,
    /// then a half-transparent magenta circle with a shadow is drawn at the point; for example,
    /// diameter 0.3 gives a world radius of 0.15. Transparency and shadow are switched off and the
    /// fill mode reset afterwards. Always returns true.
    /// </summary>
    public virtual bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas) 
    {
        double radius = _drawToDrawingCanvasDiameter / 2.0;
        canvas.TransformCoordWorldToPixel(this.X, this.Y, out var xPixel, out var yPixel);
        radius = canvas.TransformDistanceWorldToPixel(radius);
        double lineWidth = 2.0;
        canvas.SetTransparencyPercent(50.0);
        canvas.SetCurrentBorderFillMode(true, true);
        canvas.SetCurrentColorBorder(Color.DarkMagenta);
        canvas.SetCurrentColorFill(Color.Magenta);
        canvas.SetCurrentLineWidth(lineWidth);
        canvas.DrawShadowON(Color.Black, 50.0);
        var rlBool = canvas.DrawCirclePIXEL(xPixel, yPixel, radius, lineWidth);
        canvas.DrawShadowOFF();
        canvas.SetTransparencyPercentOFF();
        canvas.SetCurrentBorderFillMode(true, false);
        return true;
    }
    /// <summary>
    /// The default label spot is one text size to the right of and above the point, moved by the
    /// stored offsets. For example, X = 10, size 0.2 and offset 0.3 give 10.5.
    /// </summary>
    public void CalculateTextInsertPoint(double textsize, out double textxc, out double textyc)
    {
        textxc = this.X + textsize + textOffsetX;
        textyc = this.Y + textsize + textOffsetY;
    }
    /// <summary>
    /// Inverse of CalculateTextInsertPoint. A label dragged to 10.5 with X = 10 and size 0.2 stores
    /// offset 0.3, so recomputing gives 10.5 again. The same text size must be used in both
    /// directions.
    /// </summary>
    public void SetTextInsertPoint(double textsize, double textxc, double textyc)
    {
        textOffsetX = textxc - textsize - this.X;
        textOffsetY = textyc - textsize - this.Y;
    }
    /// <summary>
    /// Copies the source's data into the existing target object through the serialization tool's
    /// deep copy.
    /// </summary>
    public static void CopyObjectDataFromTo(CommonDataNamedPoint source, CommonDataNamedPoint target)
    {
        caldero.SerializationTool.DeepCopyInsideFromTo(source, target);
    }
    /// <summary>
    /// Fills a fresh property snapshot for the property panel, so later edits to the point do not
    /// update it. The group name stays null for a point without a group, and the link info is a
    /// fixed text.
    /// </summary>
    public virtual solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info) 
    {
        lorlaZa.graphicInteractivePropertyData grpdata = new lorlaZa.graphicInteractivePropertyData();
        lorlaZa.graphicInteractivePropertyGroup grp = new lorlaZa.graphicInteractivePropertyGroup();
        grpdata.AddGroup(grp);
        PropertyData pt = new PropertyData();
        grp.SelectedObject = pt;
        pt.X = this.X;
        pt.Y = this.Y;
        pt.Z = this.Z;
        pt.Name = this.Name;
        pt.ImportName = this.ImportName;
        if (ParentGroup != null) 
        {
            pt.PointGroup = this.ParentGroup.GroupName.ToString();
        }
        pt.Code = this.Code;
        pt.LinkInfo = "Linkdaten";
        return grpdata;
    }
    /// <summary>
    /// Falls back to 70% of the diameter (0.21 for the default 0.3) only when reading the option
    /// throws.
    /// </summary>
    public double GetTextSize() 
    {
        double textsize = diameter * 0.7;
        try 
        {
            textsize = solsaBex.InterfaceOptionsGlobal.Instance.IF_GetPointDataTextSize();
        }
        catch 
        {
        }
        return textsize;
    }
    /// <summary>
    /// Works in three phases of the grip tool. Collecting adds handle 0 at the point (only when
    /// moving is allowed), handle 1 at the label, handle 2 for label rotation and, when there is a
    /// symbol, handle 3 for point rotation. Changing applies each moved handle by its index.
    /// Closing redraws the group.
    /// </summary>
    public virtual void GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject grip) 
    {
        // If the option or restriction check throws, moving stays disallowed for this call.
        bool checkOptionen = false;
        try 
        {
            if (solsaBex.InterfaceOptionsGlobal.Instance.IF_GetPointDataMoveAllowed() == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja && !this.ParentGroup.IsRestricted) 
            {
                checkOptionen = true;
            }
          }
        catch 
        {
        }
        if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData) 
        {
            if (checkOptionen) 
            {
                grip.AddGripPoint(this.X, this.Y, 0);
            }
            // The label handle uses GetTextSize, the same size that SetTextInsertPoint gets when
            // the handle is dragged, so the offset round-trips exactly.
            this.CalculateTextInsertPoint(GetTextSize(), out double textInsertX, out double textInsertY);
            grip.AddGripPoint(textInsertX, textInsertY, 1);
            grip.AddGripPointRotationAngle(textInsertX, textInsertY, this.textRotationAngle, this.TemporaryTextLength, 2);
            if (this.referencedSymbol != null) 
            {
                grip.AddGripPointRotationAngle(this.X, this.Y, this.Rotation, this.TemporaryTextLength, 3);
            }
        }
        else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip) 
        {
            foreach (var tmp in grip.ChangedGrippoints) 
            {
                if (tmp.index == 0) 
                {
                    if (checkOptionen) 
                    {
                        // Moving the point changes only X and Y, so Z keeps its value.
                        this.X = tmp.X;
                        this.Y = tmp.Y;
                        grip.ApplyObjectStates();
                    }
                }
                else if (tmp.index == 1) 
                {
                    // Converts the dragged position back into offsets from the point.
                    SetTextInsertPoint(GetTextSize(), tmp.X, tmp.Y);
                }
                else if (tmp.index == 2) 
                {
                    this.textRotationAngle = tmp.GetRotationAngle();
                }
                else if (tmp.index == 3) 
                {
                    this.Rotation = tmp.GetRotationAngle();
                }
            }
        }
        else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject) 
        {
            CallGroupRedraw();
        }
    }
    /// <summary>
    /// Removable when the point belongs to a group, or when it is a line vertex with at least one
    /// named line among its parents.
    /// </summary>
    public bool IsRemoveableObject() 
    {
        if (this.ParentGroup != null) 
        {
            return true;
        }
        if (this is CommonDataLineVertex) 
        {
            foreach (var o in GetParentObjects()) 
            {
                if (o is CommonDataNamedLine) 
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// A point in a restricted group is first recorded in that group's list of deleted points. A
    /// line vertex is then taken out of every parent named line. Finally the point is removed from
    /// the current master project's point data. Always returns true.
    /// </summary>
    public bool RemoveObject(lorlaZa.garvotor_interface_remove_data data) 
    {
        if (this.ParentGroup != null) 
        {
            if (this.ParentGroup.IsRestricted) 
            {
                this.ParentGroup.deletedEasyGisPoints.Add(this);
            }
        }
        if (this is CommonDataLineVertex cdlv) 
        {
            foreach (var o in GetParentObjects()) 
            {
                if (o is CommonDataNamedLine cdnl) 
                {
                    cdnl.RemoveExistingVertex(cdlv);
                }
            }
        }
        caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.RemovePoint(this);
        return true;
    }
    /// <summary>
    /// The base type's name and code queries forward to the overridable properties.
    /// </summary>
    public override string IF_GetName() => Name;
    public override string IF_GetCode() => Code;
    /// <summary>
    /// Starts with the height from the format tool and the name, adding the group name when there
    /// is a group. Link names follow on new lines when the shared option set, as last refreshed by
    /// drawObject, has link info switched on.
    /// </summary>
    public virtual string IF_GetSelectionText() 
    {
        var h = new System.Text.StringBuilder("Z:" + talneRa.formatTool.formatedStr(this.Z, 3) + "m");
        if (ParentGroup == null) 
        {
            h.Append("  Name:" + Name + " )");
        }
        else 
        {
            h.Append("  Name:" + Name + " Gruppe: " + ParentGroup.GroupName + " )");
        }
        if ((solsaBex.InterfaceOptionsGlobal.YesNoDef)CurrentOptionData.PointDataTextLinkInfo == solsaBex.InterfaceOptionsGlobal.YesNoDef.ja) 
        {
            foreach (var link in GetObjectLinks()) 
            {
                h.Append(Environment.NewLine);
                h.Append(CommonDataPointLink.GetLinkName(link));
            }
        }
        return h.ToString();
    }
    /// <summary>
    /// The same GUID keys the link registry and the comparer's hash.
    /// </summary>
    public Guid IF_GetGuid() 
    {
        return GetID().GetGUID();
    }
    public string IF_GetPropertyName()
    {
        return this.Name;
    }
    /// <summary>
    /// Gives a fixed text for each undo action, and an empty string for any other action.
    /// </summary>
    public virtual string IF_GetDefaultUndoComment(solsaBex.UndoAction action) 
    {
        switch (action) 
        {
            case solsaBex.UndoAction.edited:
                return "Punkt geändert";
            case solsaBex.UndoAction.created:
                return "Punkt hinzugefügt";
            case solsaBex.UndoAction.removed:
                return "Punkt gelöscht";
            default:
                return "";
        }
    }
    public solsaBex.isl_interface_UndoObject IF_DeepClone()
    {
        return caldero.SerializationTool.DeepClone<CommonDataNamedPoint>(this);
    }
    /// <summary>
    /// Points need no check before going to the recycle bin.
    /// </summary>
    public bool IF_CheckItemBeforeAddedToRecycleBin() => true;
    public solsaBex.garvotor_interface_BaseUndoItem IF_CreateUndoItem(string comment, solsaBex.UndoAction action = solsaBex.UndoAction.unknown) 
    {
        return new ixderen.UndoFunctions.PointUndoItem(this, comment, action);
    }
    /// <summary>
    /// Gives a new empty buffer on every call, not the group's buffer.
    /// </summary>
    public lorlaZa.DrawDataBuffer IF_Undo_GetDrawDataBuffer() 
    {
        return new lorlaZa.DrawDataBuffer();
    }
    /// <summary>
    /// Adds the point to the filter only when the completeness check passes for it. Returns true in
    /// both cases.
    /// </summary>
    public bool FilterSpatialInsidePolygon(talbeNia.filterFramework.filterSpatialInsidePolygon filter)
    {
        if (filter.CheckInsideComplete(new solsaBex.InterfacePointBase[]{ this })) 
        {
            var entry = filter.addObject(this);
        }
        return true;
    }

    #region globale Bearbeitung
    /// <summary>
    /// Lets each transfer tool write its changes into this point, in list order. An empty list
    /// returns at once.
    /// </summary>
    public void SetChangedObjectData(List<solsaBex.IGlobelDataTransferable> transferTools) 
    {
        if (transferTools.Count == 0) 
        {
            return;
        }
        transferTools.ForEach(t => t.SetChangedObjectDataTo(this));
    }  

    /// <summary>
    /// A point has no sub-objects, so each call returns a new empty list.
    /// </summary>
    public List<solsaBex.IGlobalChangeable> GetGlobalSubObjects(bool allowText = false) 
    {
        return new List<solsaBex.IGlobalChangeable>();
    }
    #endregion
    /// <summary>
    /// Yields the owning group when there is one, and nothing otherwise. IsRemoveableObject and
    /// RemoveObject search these parents for named lines.
    /// </summary>
    public virtual IEnumerable<object> GetParentObjects() 
    {
        if (this.ParentGroup != null) 
        {
            yield return this.ParentGroup;
        }
    }
    /// <summary>
    /// Copies out the current coordinates; the values do not follow later moves.
    /// </summary>
    public void GetCoordinates(out double x, out double y, out double z) 
    {
        x = this.X;
        y = this.Y;
        z = this.Z;
    }
    /// <summary>
    /// Sets all three coordinates without the move-option and restriction check that Transform
    /// applies.
    /// </summary>
    public void SetCoordinates(double x, double y, double z) 
    {
        this.X = x;
        this.Y = y;
        this.Z = z;
    }
    #region InteractiveStateObject
    /// <summary>
    /// The base point has no interactive state to report.
    /// </summary>
    public virtual IEnumerable<lorlaZa.IInteractiveObjectState> GetInteractiveObjectState() 
    {
        yield break;
    }
    #endregion
    /// <summary>
    /// Kept only in memory. A point built without the six-argument constructor, or loaded from a
    /// file, has the first member.
    /// </summary>
    public enum garvotor_PointSourceOrigin 
    {
        garvotor_construction,
        import_sokkia,
        import_easygis,
        Geplant,
        Vorhanden,
    }
    /// <summary>
    /// Read-only snapshot shown in the property panel and filled by GetPropertyData. The ReadOnly
    /// attributes block editing, and values set here are not copied back to the point.
    /// </summary>
    [DefaultProperty("")]
    public class PropertyData : lorlaZa.graphicInteractivePropertyDataBase 
    {
        public PropertyData() 
            : base() {
        }
        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.DisplayName("Punktgruppe")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("der Name der Punktgruppe")]
        public string PointGroup 
        {
            get; set;
        }
        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.DisplayName("Importname")]
        [System.ComponentModel.Description("der Original-Import-Name des Punktes")]
        [System.ComponentModel.ReadOnly(true)]
        public string ImportName 
        {
            get; set;
        }
        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.DisplayName("Name")]
        [System.ComponentModel.Description("der Name des Punktes")]
        [System.ComponentModel.ReadOnly(true)]
        public string Name 
        {
            get; set;
        }
        [System.ComponentModel.Category("Identifikation")]
        [System.ComponentModel.DisplayName("Punktcode")]
        [System.ComponentModel.Description("der Code des Punktes")]
        [System.ComponentModel.ReadOnly(true)]
        public string Code 
        {
            get; set;
        }
        [System.ComponentModel.Category("Daten")]
        [System.ComponentModel.DisplayName("X")]
        [System.ComponentModel.Description("die X-Koordinate")]
        [System.ComponentModel.ReadOnly(true)]
        public double X 
        {
            get; set;
        }
        [System.ComponentModel.Category("Daten")]
        [System.ComponentModel.DisplayName("Y")]
        [System.ComponentModel.Description("die Y-Koordinate")]
        [System.ComponentModel.ReadOnly(true)]
        public double Y 
        {
            get; set;
        }
        [System.ComponentModel.Category("Daten")]
        [System.ComponentModel.DisplayName("Z")]
        [System.ComponentModel.Description("die Z-Koordinate")]
        [System.ComponentModel.ReadOnly(true)]
        public double Z 
        {
            get; set;
        }
        [System.ComponentModel.Category("Information")]
        [System.ComponentModel.DisplayName("Linkinformation")]
        [System.ComponentModel.Description("Linkinformation")]
        [System.ComponentModel.ReadOnly(true)]
        public string LinkInfo 
        {
            get; set;
        }
    }
}
