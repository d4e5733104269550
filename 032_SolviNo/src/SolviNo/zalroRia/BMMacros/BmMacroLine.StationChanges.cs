/*
 * Nested types of BmMacroLine that mark where stations or expression overrides change along a
 * line, plus the per-point frame computed for stationed points. LinePoint and
 * StationChangeIntersection are top-level changes, and FollowUpStationChange hangs off any change
 * as a chain placed at a distance from its parent. Serialization runs in two passes.
 * DefineSerializationData stores a change's own fields and creates its FollowUpStation object.
 * PostDefineSerializationData then receives the parent, turns stored station Guids back into
 * stations through the line's macro, and recurses down the follow-up chain. Drawing reads the
 * points the line computed for each change from Line._stationChangePoints, keyed by the change's
 * Guid.
 */
#nullable enable
using valtenia.VectorGeometry;
using solsaBex;
using solvino.drareTra;
using solvino.CalleVia;
using lorlaZa;
using caldero;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.telnezo.Octree;
using static galnono.CoordinateSystemTool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Color = System.Drawing.Color;

namespace solvino.zalroRia.BMMacros {
    public sealed partial class BmMacroLine :
#pragma warning disable CS0618 // Type or member is obsolete
        IPostInitializationSerialization<BmMacroLineGroup>,
        SerializationInterface,
        IPostInitializationSerialization<IBmMacroLookup>,
        garvotor_interface_bufferedDrawable,
        garvotor_interface_drawable,
        ICalleViaImportUpdatable,
        garvotor_interface_node_iconname,
        IGraphicDataSourceConnectedObject {

        #region nested type: LinePoint

        public sealed partial class LinePoint : IPostInitializationSerialization<BmMacroLine>, SerializationInterface, IStationChange {
            /// <summary>
            /// Second serialization pass for a LinePoint. It must run after
            /// DefineSerializationData, because it relies on FollowUpStation and the overrides
            /// already existing. It also needs the owning line, whose Macro resolves station Guids.
            /// </summary>
            public void PostDefineSerializationData(SerializationCallback cb, BmMacroLine parent) {
                cb.HandleVersion(2);
                // Version 1 data carries no override post-data, so the overrides are replaced by
                // fresh ones bound to the parent's macro instead of being read.
                if (cb.SerializationVersion == 1) {
                    OverridesPrev = new BmMacro.ExpressionOverrides(parent.Macro);
                    OverridesNext = new BmMacro.ExpressionOverrides(parent.Macro);
                }
                switch (cb.SerializationVersion) {
                    case 1: break;
                    case 2:
                        OverridesPrev.PostDefineSerializationData(cb, parent.Macro);
                        OverridesNext.PostDefineSerializationData(cb, parent.Macro);
                        break;
                    // Any version other than 1 or 2 returns here, before Line or any station is
                    // assigned.
                    default: return;
                }

                // Line is set in both read and write mode, so a LinePoint read from a stream is
                // attached to its parent line here.
                Line = parent;
                // Each station is stored as its Guid, and a null station is stored as Guid.Empty.
                // The same AddGUID call writes the value in write mode and returns the stored
                // value in read mode.
                Guid stationPrev = cb.AddGUID(StationPrev?.Guid ?? Guid.Empty);
                Guid stationNext = cb.AddGUID(StationNext?.Guid ?? Guid.Empty);
                Guid stationNewDefault = cb.AddGUID(StationNewDefault?.Guid ?? Guid.Empty);

                // On read, a Guid.Empty entry leaves the property untouched. Every other Guid is
                // looked up in the parent's macro.
                if (cb.IsReadMode()) {
                    if (stationPrev != Guid.Empty) StationPrev = parent.Macro.GetStation(stationPrev);
                    if (stationNext != Guid.Empty) StationNext = parent.Macro.GetStation(stationNext);
                    if (stationNewDefault != Guid.Empty) StationNewDefault = parent.Macro.GetStation(stationNewDefault);
                }

                // Recurses into the follow-up chain with this point as the parent, so every nested
                // follow-up resolves its stations against the same line.
                FollowUpStation?.PostDefineSerializationData(cb, this);
            }

            /// <summary>
            /// Stores a LinePoint's own fields. Version 2 streams hold only OverridesPrev, while
            /// version 3 holds OverridesNext first and then OverridesPrev. Read and write must use
            /// the same order, or the two override blocks get swapped.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb) {
                cb.HandleVersion(3);
                switch (cb.SerializationVersion) {
                    case 1: break;
                    case 2:
                        OverridesPrev.DefineSerializationData(cb);
                        break;
                    case 3:
                        OverridesNext.DefineSerializationData(cb);
                        OverridesPrev.DefineSerializationData(cb);
                        break;
                    default: return;
                }

                // Coordinates are stored in the order X, Y, Z and assigned back in place. Point
                // must therefore be non-null in both modes.
                Point.X = cb.AddDouble(Point.X);
                Point.Y = cb.AddDouble(Point.Y);
                Point.Z = cb.AddDouble(Point.Z);
                Guid = cb.AddGUID(Guid);
                // The enums travel as plain ints through casts, so reordering their members would
                // change the meaning of stored data.
                UpReferenceMode = (UpReferenceModeChanges)cb.AddEnum((int)UpReferenceMode);
                ForcedUpVector = (ForcedUpVectorModeChanges)cb.AddEnum((int)ForcedUpVector);
                FollowUpStation = cb.AddObjectNullable(FollowUpStation);
            }

            /// <summary>
            /// Draws the point as a 2D marker, with optional highlight around it, inside an
            /// adaptive-mode bracket that is opened and closed on every call.
            /// </summary>
            public void Draw(localDisplayList gl, bool highlight = false) {
                gl.AddAdaptiveModesOn();
                if (highlight) gl.StartHighlightMode(false);
                gl.AddPoint2D(Point, 5, 2);
                gl.SetConnectedObject(this);
                if (highlight) gl.StopHighlightMode();
                gl.AddAdaptiveModesOff();
            }

            public override string ToString() {
                // Coordinates are rounded to at most one decimal. For example, a point at (1.24,
                // 3, 0.04) with no next station yields "1.2|3|0 - " followed by the
                // UpReferenceMode description. When StationNext is set, " - " and its name are
                // appended.
                return string.Format("{0:0.#}|{1:0.#}|{2:0.#} - {3}{4}", Point.X, Point.Y, Point.Z, UpReferenceMode.GetAttribute<DescriptionAttribute>().Description, StationNext is null ? "" : " - " + StationNext.Name);
            }
        }

        #endregion

        #region nested type: StationChangeIntersection

        /// <summary>
        /// A station change defined by a point and a unit direction, which together form the line
        /// that cuts the macro line. It keeps the stations, overrides and orientation modes for the
        /// sides before and after that cut.
        /// </summary>
        public sealed class StationChangeIntersection : IPostInitializationSerialization<BmMacroLine>, SerializationInterface, IStationChange {
            /// <summary>
            /// Same second pass as for LinePoint. Station Guids are resolved via the parent's
            /// macro, and then the follow-up chain is visited with this change as parent.
            /// </summary>
            public void PostDefineSerializationData(SerializationCallback cb, BmMacroLine parent) {
                cb.HandleVersion(2);
                if (cb.SerializationVersion == 1) {
                    OverridesPrev = new BmMacro.ExpressionOverrides(parent.Macro);
                    OverridesNext = new BmMacro.ExpressionOverrides(parent.Macro);
                }
                switch (cb.SerializationVersion) {
                    case 1: break;
                    case 2:
                        OverridesPrev.PostDefineSerializationData(cb, parent.Macro);
                        OverridesNext.PostDefineSerializationData(cb, parent.Macro);
                        break;
                    default: return;
                }

                Line = parent;
                Guid stationPrev = cb.AddGUID(StationPrev?.Guid ?? Guid.Empty);
                Guid stationNext = cb.AddGUID(StationNext?.Guid ?? Guid.Empty);
                Guid stationNewDefault = cb.AddGUID(StationNewDefault?.Guid ?? Guid.Empty);

                if (cb.IsReadMode()) {
                    if (stationPrev != Guid.Empty) StationPrev = parent.Macro.GetStation(stationPrev);
                    if (stationNext != Guid.Empty) StationNext = parent.Macro.GetStation(stationNext);
                    if (stationNewDefault != Guid.Empty) StationNewDefault = parent.Macro.GetStation(stationNewDefault);
                }

                FollowUpStation?.PostDefineSerializationData(cb, this);
            }

            /// <summary>
            /// Gives every instance a new Guid and unbound overrides. The public constructors chain
            /// here and then replace the overrides with macro-bound ones.
            /// </summary>
            private StationChangeIntersection() {
                Guid = Guid.NewGuid();
                OverridesPrev = new BmMacro.ExpressionOverrides();
                OverridesNext = new BmMacro.ExpressionOverrides();
            }

            public StationChangeIntersection(Point a, Vector3d vector, BmMacro.IStation station, BmMacroLine line, UpReferenceModeChanges upReferenceModeChange = UpReferenceModeChanges.LineDefault, ForcedUpVectorModeChanges forcedUpVector = ForcedUpVectorModeChanges.LineDefault)
                : this() {
                // The point, direction and line are required. Stations may be null.
                Point = a ?? throw new ArgumentNullException(nameof(a));
                Vector = vector ?? throw new ArgumentNullException(nameof(vector));
                // A zero-length direction is replaced by the Y axis before normalizing. With the
                // two-point constructor this happens when a and b coincide, for example a = b =
                // (2,2,0), giving direction (0,1,0).
                if (Vector.Norm == 0) Vector = Vector3d.YAxis;
                Vector = Vector.Normalize();
                // Both sides start with the same station, so a new change does not switch stations
                // until one side is edited.
                StationPrev = station;
                StationNext = station;
                Name = "StChange";
                UpReferenceMode = upReferenceModeChange;
                ForcedUpVector = forcedUpVector;
                Line = line ?? throw new ArgumentNullException(nameof(line));

                // Replaces the unbound overrides from the private constructor with ones tied to
                // the line's macro.
                OverridesPrev = new BmMacro.ExpressionOverrides(line.Macro);
                OverridesNext = new BmMacro.ExpressionOverrides(line.Macro);
            }

            /// <summary>
            /// The direction runs from a to b. For example, a = (0,0,0) and b = (0,3,0) give the
            /// unit vector (0,1,0) after normalization.
            /// </summary>
            public StationChangeIntersection(Point a, Point b, BmMacro.IStation station, BmMacroLine line, UpReferenceModeChanges upReferenceModeChange = UpReferenceModeChanges.LineDefault, ForcedUpVectorModeChanges forcedUpVector = ForcedUpVectorModeChanges.LineDefault)
                : this(a, new Vector3d(a, b), station, line, upReferenceModeChange, forcedUpVector) {}

            /// <summary>
            /// Set by the constructor or during the second serialization pass, never from outside.
            /// </summary>
            public BmMacroLine Line { get; private set; }
            public Point Point { get; set; }
            public Vector3d Vector { get; set; }
            /// <summary>
            /// Built anew on every access from the current Point and Vector, so edits to either are
            /// reflected at once.
            /// </summary>
            public Line IntersectionLine => new Line(Point, Vector);

            public BmMacro.IStation? StationPrev { get; set; }

            public BmMacro.IStation? StationNext { get; set; }
            /// <summary>
            /// Die Station, die nach der "hinteren" Seite dieses Punktes als Standard gesetzt werden soll. Wird meist zur Interpolation genutzt und wenn leer, wird die aktuell gesetzte verwendet.
            /// </summary>
            public BmMacro.IStation? StationNewDefault { get; set; }

            public string Name { get; set; }
            /// <summary>
            /// Identifies this change in Line._stationChangePoints and in serialized data. Copies
            /// get a new one from the constructor.
            /// </summary>
            public Guid Guid { get; private set; }
            public UpReferenceModeChanges UpReferenceMode { get; set; }
            public ForcedUpVectorModeChanges ForcedUpVector { get; set; }

            /// <summary>
            /// Wenn es Stationen gibt auf einem bestimmten Abstand von dieser Änderung, hier verwalten. Die Draw()-Methode kümmert sich um die Darstellung
            /// </summary>
            public FollowUpStationChange? FollowUpStation { get; set; }

            public BmMacro.ExpressionOverrides OverridesPrev { get; private set; }
            public BmMacro.ExpressionOverrides OverridesNext { get; private set; }

            /// <summary>
            /// The constructor puts StationNext on both sides, and StationPrev is then restored.
            /// The name is chosen by Naming.GetNextName against the line's existing changes, so the
            /// copy does not reuse the source's name.
            /// </summary>
            public StationChangeIntersection Copy() {
                StationChangeIntersection newObj = new StationChangeIntersection(Point, Vector, StationNext!, Line, UpReferenceMode, ForcedUpVector) {
                    StationNewDefault = StationNewDefault,
                    StationPrev = StationPrev,
                    Name = Naming.GetNextName(Line.StationChanges, c => c.Name, Name, false),
                };

                if (FollowUpStation is not null) {
                    // The follow-up chain is copied deeply, with the new object as the parent of
                    // the first link.
                    newObj.FollowUpStation = FollowUpStation.Copy(newObj);
                }
                return newObj;
            }

            public void Draw(localDisplayList gl, bool highlight = false) {

                gl.AddAdaptiveModesOn();
                if (highlight) gl.StartHighlightMode(false);

                gl.AddColorDef(Color.Blue);
                gl.SetConnectedObject(this);
                // Uses the point the line computed for this change when the map has one. Otherwise
                // it falls back to half a unit along the intersection line. For example, Point
                // (0,0,0) with direction (1,0,0) gives end (0.5,0,0).
                Point end = Line._stationChangePoints.TryGetValue(Guid, out Point point) ? point : Point + IntersectionLine.DirectionVector * .5;
                gl.AddLine2D(Point, end, .5);
                gl.AddColorDef(Color.Orange);

                // Text rotation in degrees, taken from the signed angle between the direction and
                // the X axis and negated.
                double rot = -Angle.FromRAD(Vector.SignedAngleUp(Vector3d.XAxis)).DEG;

                gl.AddPoint2D(Point, 6, 2);
                gl.AddPoint2D(end, 6, 2);

                gl.AddColorDef(Color.Black);
                // Keeps the label readable by folding angles beyond ±90 degrees by 180. For
                // example, 120 becomes -60 and -135 becomes 45.
                if (Math.Abs(rot) > 90) rot -= 180 * Math.Sign(rot);
                gl.AddText2D(Name, Point.X, Point.Y, 1, rot);
                gl.AddColorDef(Color.Blue);

                // Walks the whole follow-up chain. A line is drawn from this change's point to
                // each follow-up whose point the line has computed. Follow-ups missing from the
                // map are skipped.
                for (FollowUpStationChange? curChange = FollowUpStation; curChange is not null; curChange = curChange.FollowUpStation) {
                    if (Line._stationChangePoints.TryGetValue(curChange.Guid, out Point followUp)) {
                        gl.AddPoint2D(Point, 3, 2);
                        gl.AddLine2D(Point, followUp, .3);
                    }
                }

                gl.SetConnectedObject(this);
                gl.AddAdaptiveModesOff();
                if (highlight) gl.StopHighlightMode();
            }

            /// <summary>
            /// Stores the intersection's own fields. From version 2 on, both override blocks come
            /// first, in the order prev then next.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb) {
                cb.HandleVersion(2);
                switch (cb.SerializationVersion) {
                    case 1: break;
                    case 2:
                        OverridesPrev.DefineSerializationData(cb);
                        OverridesNext.DefineSerializationData(cb);
                        break;
                    default: return;
                }

                Name = cb.AddString(Name);
                Guid = cb.AddGUID(Guid);
                UpReferenceMode = cb.AddIntEnum(UpReferenceMode);
                ForcedUpVector = cb.AddIntEnum(ForcedUpVector);
                FollowUpStation = cb.AddObjectNullable(FollowUpStation);

                // Point and Vector go through wrapper objects. On read, empty wrappers are filled
                // by AddObject and then unpacked. On write, wrappers are built from the current
                // values. Both modes use the order point, then vector.
                if (cb.IsReadMode()) {
                    SerializablePoint loadedPoint = new SerializablePoint();
                    SerializableVector loadedVector = new SerializableVector();
                    cb.AddObject(loadedPoint);
                    cb.AddObject(loadedVector);
                    Point = loadedPoint.Point;
                    Vector = loadedVector.Vector;
                } else {
                    cb.AddObject(new SerializablePoint(Point));
                    cb.AddObject(new SerializableVector(Vector));
                }
            }

            public override string ToString() {
                return Name;
            }
        }
        #endregion

        #region nested type: FollowUpStationChange

        /// <summary>
        /// A station change placed at Distance from its parent change, measured along the line in
        /// 3D or in 2D when Measure2D is set. Follow-ups nest through FollowUpStation, so a chain
        /// of changes can hang off one intersection or line point. The attributes expose it in a
        /// property grid, with Before and After grouping the two sides.
        /// </summary>
        public sealed class FollowUpStationChange : IStationChange, IPostInitializationSerialization<IStationChange>, SerializationInterface {
            /// <summary>
            /// On read, Parent and Line are taken from the parent first, because the station lookup
            /// below goes through Line.Macro. On write, Line is already set.
            /// </summary>
            public void PostDefineSerializationData(SerializationCallback cb, IStationChange parent) {
                cb.HandleVersion(2);
                if (cb.IsReadMode()) {
                    Parent = parent;
                    Line = parent.Line;
                }
                if (cb.SerializationVersion == 1) {
                    OverridesPrev = new BmMacro.ExpressionOverrides(parent.Line.Macro);
                    OverridesNext = new BmMacro.ExpressionOverrides(parent.Line.Macro);
                }
                switch (cb.SerializationVersion) {
                    case 1: break;
                    case 2:
                        OverridesPrev.PostDefineSerializationData(cb, parent.Line.Macro);
                        OverridesNext.PostDefineSerializationData(cb, parent.Line.Macro);
                        break;
                    default: return;
                }

                Guid stationPrev = cb.AddGUID(StationPrev?.Guid ?? Guid.Empty);
                Guid stationNext = cb.AddGUID(StationNext?.Guid ?? Guid.Empty);
                Guid stationNewDefault = cb.AddGUID(StationNewDefault?.Guid ?? Guid.Empty);

                if (cb.IsReadMode()) {
                    if (stationPrev != Guid.Empty) StationPrev = Line.Macro.GetStation(stationPrev);
                    if (stationNext != Guid.Empty) StationNext = Line.Macro.GetStation(stationNext);
                    if (stationNewDefault != Guid.Empty) StationNewDefault = Line.Macro.GetStation(stationNewDefault);
                }

                FollowUpStation?.PostDefineSerializationData(cb, this);
            }

            /// <summary>
            /// Leaves Distance at 0 and Parent and Line unset. The public constructor fills them
            /// in.
            /// </summary>
            private FollowUpStationChange() {
                Guid = Guid.NewGuid();
                OverridesPrev = new BmMacro.ExpressionOverrides();
                OverridesNext = new BmMacro.ExpressionOverrides();
                Before = new BeforeCategory(this);
                After = new AfterCategory(this);
                Measure2D = false;
            }

            /// <summary>
            /// A new follow-up starts one unit from its parent, with overrides bound to the parent
            /// line's macro.
            /// </summary>
            public FollowUpStationChange(IStationChange parent)
                : this() {
                Parent = parent;
                Line = parent.Line;
                Distance = 1;
                OverridesPrev = new BmMacro.ExpressionOverrides(parent.Line.Macro);
                OverridesNext = new BmMacro.ExpressionOverrides(parent.Line.Macro);
                Before = new BeforeCategory(this);
                After = new AfterCategory(this);
                Measure2D = false;
            }

            [Browsable(false)]
            public Guid Guid { get; private set; }
            [Browsable(false)]
            public BmMacro.IStation? StationNext { get; set; }
            [Browsable(false)]
            public BmMacro.IStation? StationPrev { get; set; }

            [Browsable(false)]
            public BmMacro.ExpressionOverrides OverridesPrev { get; private set; }

            [Browsable(false)]
            public BmMacro.ExpressionOverrides OverridesNext { get; private set; }

            /// <summary>
            /// Before and After hold no data of their own. They read and write this object's prev
            /// and next stations and overrides.
            /// </summary>
            [DisplayName("Davor")]
            [TypeConverter(typeof(PropertyGridNested))]
            public BeforeCategory Before { get; }

            [DisplayName("Danach")]
            [TypeConverter(typeof(PropertyGridNested))]
            public AfterCategory After { get; }

            [DisplayName("Neue Standardstation")]
            [Description("Die Station, die nach der \"hinteren\" Seite dieses Punktes als Standard gesetzt werden soll. Wird meist zur Interpolation genutzt und wenn leer, wird die aktuell gesetzte verwendet.")]
            public BmMacro.IStation? StationNewDefault { get; set; }
            /// <summary>
            /// Steuert wie die Punkte ihren Up-Vektor berrechnen/ausrichten. Wird ignoriert wenn dieser erzwungen wird.
            /// </summary>
            [Category("Konstruktion")]
            [Description("Steuert wie die Punkte ihren Up-Vektor berrechnen/ausrichten. Wird ignoriert wenn dieser erzwungen wird.")]
            [DisplayName("Orientierung")]
            public UpReferenceModeChanges UpReferenceMode { get; set; }
            /// <summary>
            /// Option um pro Punkt den Up-Vektor auf die Z-Achse zu zwingen (unabhängig vom Up-Vektor Referenz-Modus)
            /// </summary>
            [Category("Konstruktion")]
            [Description("Option um pro Punkt den Up-Vektor auf die Z-Achse zu zwingen (unabhängig vom Up-Vektor Referenz-Modus)")]
            [DisplayName("Up-Vektor erzwingen")]
            public ForcedUpVectorModeChanges ForcedUpVector { get; set; }
            [DisplayName("Folgeänderung")]
            [Description("Stationen, die sich über einen Abstand von der aktuellen beziehen werden als geschachteltes Objekt hier verwaltet")]
            [TypeConverter(typeof(PropertyGridNested))]
            public FollowUpStationChange? FollowUpStation { get; set; }

            /// <summary>
            /// Set by the constructor or in the read pass of PostDefineSerializationData.
            /// </summary>
            [Browsable(false)]
            public IStationChange? Parent { get; private set; }
            [DisplayName("Distanz")]
            [Description("Die Distanz zur obergeordneten Stationierung (kann negativ sein)")]
            public double Distance { get; set; }
            [DisplayName("Über 2D-Länge berrechnen")]
            [Description("Distanz wird über den 2-Dimensionalen Abstand berrechnet")]
            public bool Measure2D { get; set; }

            [Browsable(false)]
            public BmMacroLine Line { get; private set; }

            /// <summary>
            /// Nested follow-ups are given the new copy as their parent. Line is copied
            /// from the source object.
            /// </summary>
            public FollowUpStationChange Copy(IStationChange newParent) {
                // The copy gets its own Guid, and fresh overrides bound to the new parent's macro
                // from the constructor.
                FollowUpStationChange newObj = new FollowUpStationChange(newParent) {
                    Distance = Distance,
                    ForcedUpVector = ForcedUpVector,
                    Line = Line,
                    StationNewDefault = StationNewDefault,
                    StationNext = StationNext,
                    StationPrev = StationPrev,
                    UpReferenceMode = UpReferenceMode,
                    Measure2D = Measure2D,
                };
                if (FollowUpStation is not null) {
                    newObj.FollowUpStation = FollowUpStation.Copy(newObj);
                }

                return newObj;
            }

            public override string ToString() {
                return $"Follow-Up";
            }

            /// <summary>
            /// Version 3 adds Measure2D ahead of the override blocks. Version 1 and 2 data leave
            /// Measure2D at the value the object already holds.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb) {
                cb.HandleVersion(3);
                switch (cb.SerializationVersion) {
                    case 1: break;
                    case 2:
                        OverridesPrev.DefineSerializationData(cb);
                        OverridesNext.DefineSerializationData(cb);
                        break;
                    case 3:
                        Measure2D = cb.AddBool(Measure2D);
                        OverridesPrev.DefineSerializationData(cb);
                        OverridesNext.DefineSerializationData(cb);
                        break;
                    default: return;
                }

                // Stations are not stored here. Only their Guids are written, in the second pass.
                Distance = cb.AddDouble(Distance);
                Guid = cb.AddGUID(Guid);
                UpReferenceMode = cb.AddIntEnum(UpReferenceMode);
                ForcedUpVector = cb.AddIntEnum(ForcedUpVector);
                FollowUpStation = cb.AddObjectNullable(FollowUpStation);
            }

            #region nested type: AfterCategory

            /// <summary>
            /// Property-grid view of the "after" side. Its station and overrides map straight onto
            /// StationNext and OverridesNext of the owning follow-up.
            /// </summary>
            public sealed class AfterCategory {
                private readonly FollowUpStationChange _parent;

                public AfterCategory(FollowUpStationChange parent) {
                    _parent = parent;
                }

                [DisplayName("Station")]
                [Description("Die Station, die auf der \"hinteren\" Seite dieses Punktes verwendet werden soll. Wenn leer, wird die aktuell gesetzte verwendet")]
                public BmMacro.IStation? Station {
                    get => _parent.StationNext;
                    set => _parent.StationNext = value;
                }

                [DisplayName("Funktionsänderung")]
                [Description("Variablenüberschreibung, die auf der \"hinteren\" Seite dieses Punktes angewendet werden sollen")]
                public BmMacro.ExpressionOverrides Overrides => _parent.OverridesNext;

                public override string ToString() {
                    return string.Empty;
                }
            }
            #endregion

            #region nested type: BeforeCategory

            /// <summary>
            /// Property-grid view of the "before" side. Its station and overrides map onto
            /// StationPrev and OverridesPrev of the owning follow-up.
            /// </summary>
            public sealed class BeforeCategory {
                private readonly FollowUpStationChange _parent;

                public BeforeCategory(FollowUpStationChange parent) {
                    this._parent = parent;
                }

                [DisplayName("Station")]
                [Description("Die Station, die auf der \"vorderen\" Seite dieses Punktes verwendet werden soll. Wenn leer, wird die aktuell gesetzte verwendet")]
                public BmMacro.IStation? Station {
                    get => _parent.StationPrev;
                    set => _parent.StationPrev = value;
                }

                [DisplayName("Funktionsänderung")]
                [Description("Variablenüberschreibung, die auf der \"vorderen\" Seite dieses Punktes angewendet werden sollen")]
                public BmMacro.ExpressionOverrides Overrides => _parent.OverridesPrev;

                public override string ToString() {
                    return string.Empty;
                }
            }
            #endregion
        }
        #endregion

        #region nested type: StationedPoint

        public sealed partial class StationedPoint : BmMacro.IStationedPoint {
            /// <summary>
            /// Builds the local frame at one point of the line from its neighbours. An interior
            /// point uses both the incoming and outgoing directions, and an end point uses its
            /// single edge. A null point, previous or next station throws ArgumentNullException.
            /// Point is deep-copied, so later changes to the caller's instance do not move this
            /// frame.
            /// </summary>
            public StationedPoint(Point point, Point? prevPoint, Point? nextPoint, BmMacro.IStation previous, BmMacro.IStation next, BmMacro.ExpressionOverrides? prevOverride, BmMacro.ExpressionOverrides? nextOverride, BoundsOctree<Edge> axisReference, Vector3d lastUp, IReadOnlyDictionary<string, IReadOnlyList<Point>> externalLines, bool forcedUpVector, Direction direction, BmMacroLine.IStationChange? stationChange, bool loop) {
                Point = point?.DeepCopy() ?? throw new ArgumentNullException(nameof(point));
                Previous = previous ?? throw new ArgumentNullException(nameof(previous));
                Next = next ?? throw new ArgumentNullException(nameof(next));
                LastUp = lastUp;
                OverridesPrev = prevOverride!;
                OverridesNext = nextOverride!;
                StationChange = stationChange!;
                Loop = loop;

                Vector3d normalVector;
                // For an interior point, the normal is the bisector of the incoming and outgoing
                // unit directions. For example, prevDir (1,0,0) and nextDir (0,1,0) give roughly
                // (0.707,0.707,0).
                if (prevPoint is not null && nextPoint is not null) {
                    PolyPosition = PolyPositions.Default;
                    Vector3d prevDir = (point - prevPoint).ToVector3d().Normalize();
                    Vector3d nextDir = (nextPoint - point).ToVector3d().Normalize();
                    normalVector = (prevDir + nextDir).Normalize();

                    // A forced up uses the world up. Otherwise the previous point's up is
                    // projected onto the plane through this point with the bisector as normal,
                    // which carries the orientation along the line from point to point.
                    if (forcedUpVector) {
                        Up = Vector3d.Up;
                    } else {
                        Plane isecPl = new Plane(point, normalVector);
                        Up = lastUp.OnPlane(isecPl).Normalize();
                    }

                    // The side vector is perpendicular to both Up and the bisector.
                    DirectionVector = Up.Cross(normalVector).Normalize();
                    // With Direction.Right the side vector is flipped so that its signed angle
                    // about Up is not negative. Offsets then always fall on the same side of the
                    // line.
                    if (DirectionVector.SignedAngleNormal(normalVector, Up) < 0 && direction == Direction.Right) DirectionVector = -DirectionVector;

                    // On a straight run prevDir minus nextDir would be zero, so the side vector
                    // serves as the tangent plane normal instead.
                    if (prevDir.IsParallelTo(nextDir)) {
                        TangentPlaneNormal = DirectionVector;
                    } else {
                        // At a bend the difference points across the corner. For prevDir (1,0,0)
                        // and nextDir (0,1,0) it is (1,-1,0), normalized to about
                        // (0.707,-0.707,0).
                        TangentPlaneNormal = (prevDir - nextDir).Normalize();
                    }
                    // correting the direction of the tangentialPlane
                    if (TangentPlaneNormal.Dot(DirectionVector) > 0) {
                        // After this flip, the tangent plane normal never has a positive dot
                        // product with DirectionVector.
                        TangentPlaneNormal = -TangentPlaneNormal;
                    }

                    // Offsets are stretched by 1/cos(angle - 90°). At a signed angle of 45 degrees
                    // to prevDir the factor is about 1.414, and at 90 degrees it is 1.
                    ScaleOffsetFactor = 1 / Math.Cos(TangentPlaneNormal.SignedAngle(prevDir) - Math.PI / 2);
                } else {
                    // Only one neighbour exists, so the position is marked as start or end and the
                    // single edge replaces the bisector.
                    Edge edge;
                    if (prevPoint is not null) {
                        PolyPosition = PolyPositions.End;
                        edge = new Edge(prevPoint, point);
                    } else if (nextPoint is not null) {
                        PolyPosition = PolyPositions.Start;
                        edge = new Edge(point, nextPoint);
                    } else {
                        throw new InvalidOperationException(); // a line is expected to have at least 2 points
                    }

                    Vector3d edgeVector = edge.ToVector3d();
                    // With a forced up, the side vector is edge × up, and Left negates it. The
                    // tangent plane normal is flattened with As2D, so the scale factor depends on
                    // how far the edge leaves the horizontal.
                    if (forcedUpVector) {
                        Up = Vector3d.Up;
                        DirectionVector = Vector3d.Cross(edgeVector, Up).Normalize();
                        if (direction == Direction.Left) DirectionVector = -DirectionVector;
                        TangentPlaneNormal = DirectionVector.As2D();
                        ScaleOffsetFactor = 1 / Math.Cos(TangentPlaneNormal.SignedAngle(edgeVector) - Math.PI / 2);
                    } else {
                        // Without a forced up, the previous up is projected onto the plane normal
                        // to the edge. The tangent plane equals the side plane, so no scaling
                        // applies and the factor is 1.
                        Up = lastUp.OnPlane(new Plane(Point, edge.ToVector3d())).Normalize();
                        ScaleOffsetFactor = 1;
                        DirectionVector = Vector3d.Cross(edgeVector, Up).Normalize();
                        if (direction == Direction.Left) DirectionVector = -DirectionVector;
                        TangentPlaneNormal = DirectionVector;
                    }
                    // Left has already flipped DirectionVector, and TangentPlaneNormal was
                    // derived from it. This second flip leaves TangentPlaneNormal pointing the
                    // same way as for Right.
                    if (direction == Direction.Left) TangentPlaneNormal = -TangentPlaneNormal;
                }

                // The projection plane passes through the point and has the side vector as its
                // normal. The coordinate system is defined from a plane built from the point, the
                // side vector and Up.
                ProjectionPlane = new Plane(Point, DirectionVector);
                CoordinateSystem = new CoordinateSystem3D();
                CoordinateSystem.Define3D(new Plane(Point, DirectionVector, Up));

                // The forward context is the one built here. The backward context is a copy of it
                // taken at construction.
                BmMacro.DynamicVariableContext varContext = new BmMacro.DynamicVariableContext(this, axisReference, externalLines, true);
                VariableContextForward = varContext;
                VariableContextBackward = varContext.Copy(true);
            }

            public CoordinateSystem3D CoordinateSystem { get; }
            public Plane ProjectionPlane { get; }

            public Point Point { get; }
            public BmMacro.IStation Previous { get; }
            public BmMacro.IStation Next { get; }

            public Vector3d DirectionVector { get; }

            public Vector3d Up { get; }
            public Vector3d LastUp { get; }

            public Vector3d TangentPlaneNormal { get; }

            public double ScaleOffsetFactor { get; }

            public BmMacro.IConstructionVariableContext VariableContextBackward { get; }
            public BmMacro.IConstructionVariableContext VariableContextForward { get; }

            /// <summary>
            /// True only for the first and last point of an open run.
            /// </summary>
            public bool BorderPoint => PolyPosition != PolyPositions.Default;
            public PolyPositions PolyPosition { get; }
            /// <summary>
            /// A point starts a new segment at either end of the line, or when the stations before
            /// and after it differ by Equals.
            /// </summary>
            public bool NewSegment => BorderPoint || !Previous.Equals(Next);
            public bool PolyEnd => PolyPosition == PolyPositions.End;
        }
        #endregion
    }
    #pragma warning restore CS0618 // Type or member is obsolete
}
