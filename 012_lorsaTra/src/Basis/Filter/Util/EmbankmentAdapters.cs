/*
 * Adapts embankment offset-triangulation settings and callbacks between the application's UI and
 * LineOffsetTriangulator. OptionsAdapter holds the values edited in a property grid. CheckValid
 * checks them, DefineSerializationData stores and loads them, and ToOffsetOptions turns them into
 * an OffsetOptions. That OffsetOptions carries a CustomExport, which adds each exported outline as
 * a named line to the current master project. When ValidateMesh is set it also carries a
 * UiMeshValidator, which lets the user edit the result triangles in a modal editor before they are
 * returned. OffsetAdapterFactory hands out fresh OptionsAdapter instances, and DgmOffsetOptions
 * hides several of the inherited properties from the grid.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using DevExpress.XtraEditors;
using lorsaTra.Common.TriangulationEditor;
using torvaRel;
using solvino.zalroRia;
using static solvino.zalroRia.LineOffsetTriangulator;
using lorsaTra.Common;
using caltaBex;
using caldero;
using fennoNor.garvotor_common;
using zalroRia;

#endregion

namespace lorsaTra.Basis.Filter.Util
{

    public static class EmbankmentAdapters
    {
        #region Methods

        /// <summary>
        /// Turns a value into display text. Null gives an empty string and a non-enum value gives
        /// its ToString(). An enum value gives the text of the first DescriptionAttribute on its
        /// declared member, or the member name when there is none. CustomExport uses this to put
        /// the outline type into line names.
        /// </summary>
        internal static string GetDisplayString(object o)
        {

            if (o == null)
                return string.Empty;
            Enum e = o as Enum;
            if (e == null) return o.ToString();
            // For a value that matches no single declared member, such as a combined flags value
            // or an undefined integer, ToString() yields no field name and GetField returns null.
            // The null-conditional chain then falls back to e.ToString().
            FieldInfo fieldInfo = e.GetType().GetField(e.ToString());
            var attribs = fieldInfo?.GetCustomAttributes(typeof(DescriptionAttribute), false);
            var attList = attribs?.Cast<DescriptionAttribute>();
            return attList?.FirstOrDefault()?.Description ?? e.ToString();
        }
        #endregion

        #region Types

        /// <summary>
        /// Receives the outlines produced by the triangulator and stores each one as a named line
        /// in a line group called after the output name.
        /// </summary>
        public sealed class CustomExport : LineOffsetTriangulator.ICustomExport
        {

            #region Fields

            private readonly string _outputName;
            #endregion

            #region Constructors

            public CustomExport(string outputName)
            {

                _outputName = outputName;
            }
            #endregion

            #region Interface: LineOffsetTriangulator.ICustomExport

            public void ExportOutline(IList<Point> points, int index, int overallCount, LineOffsetTriangulator.OutlineTypes outlineType)
            {

                // Null or empty outlines are skipped, so no line is added and no refresh or reload
                // is triggered.
                if (points == null || points.Count == 0) return;
                // The index is zero-based but shown one-based. Example: index 1 of 3 gives "_2_3",
                // while a single outline (overallCount 1) gets no suffix.
                string countAdd = overallCount == 1 ? string.Empty : $"_{index + 1}_{overallCount}";

                // The name joins the fixed prefix, the enum description of the outline type, the
                // output name and the count suffix, separated by underscores.
                string name = "Böschung_" + GetDisplayString(outlineType) + "_" + _outputName + countAdd;

                // The group is looked up by name or created, so repeated calls with the same
                // output name all add their lines to one group.
                var lg = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(_outputName);
                // Each outline point becomes one vertex, and the point order is kept.
                CommonDataNamedLine cl = new CommonDataNamedLine
                {
                    Name = name,
                    VertexList = points.Select(p => new CommonDataLineVertex(p)).ToList()
                };
                lg.LineList.Add(cl);
                // The project refresh and the line-group reload run once per exported outline, not
                // once per export run.
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                projectManagermentUI._Instance.CallReloadLinegroup();
            }

            #endregion

        }

        /// <summary>
        /// Shows the triangulated result in a TriangulationEditor inside a modal window and returns
        /// the triangles the container holds after the window closes. Any edits the user made are
        /// therefore part of the result.
        /// </summary>
        private sealed class UiMeshValidator : LineOffsetTriangulator.IResultMeshValidator
        {

            #region Fields

            private readonly IWin32Window _owner;
            #endregion

            #region Constructors

            public UiMeshValidator(IWin32Window owner)
            {

                _owner = owner;
            }
            #endregion

            #region Interface: LineOffsetTriangulator.IResultMeshValidator

            public IReadOnlyList<Triangle> ValidateMesh(IReadOnlyList<Triangle> triangles, IReadOnlyList<Point> points)
            {

                // The container is shared with the editor through AddEditable. After the dialog
                // ends it is read back as the method's result.
                TriangulationContainer container = new TriangulationContainer();
                container.ApplyData(triangles);
                TriangulationEditor editor = new TriangulationEditor { Dock = DockStyle.Fill };
                editor
                    .AddEditable(container, "validated_preview", System.Drawing.Color.DarkGreen, 0.6)
                    .AddPoints(points, "validated_preview_points", true)
                    .WithValidationMode()
                    .UpdateEditor();

                // ShowDialog blocks until the form closes, and the using block disposes the form
                // afterwards. The owner window comes from ToOffsetOptions.
                using (XtraForm frm = new XtraForm { Size = editor.Size, ShowInTaskbar = true, Text = "Ergebnis Nutzervalidierung", WindowState = FormWindowState.Maximized })
                {
                    // Applying changes in the editor closes the form. Closing it any other way
                    // also ends ShowDialog, and the method then returns whatever the container
                    // holds at that point.
                    editor.ChangesApplied += () => frm.Close();
                    frm.Controls.Add(editor);
                    frm.ShowDialog(_owner);
                }

                // ToList takes a snapshot, so the returned read-only list does not follow later
                // changes to the container.
                return container.EnumerateAllTriangles().ToList().AsReadOnly();
            }
            #endregion

        }

        /// <summary>
        /// Editable embankment settings. The virtual properties carry grid metadata, and the class
        /// converts them to OffsetOptions, validates them and serializes them.
        /// </summary>
        public class OptionsAdapter : IOffsetOptions, ICommonOptions, SerializationInterface
        {
            #region Fields

            /// <summary>
            /// Category names used in the Category attributes. CategoryOrder exposes them in
            /// display order.
            /// </summary>
            private const string CAT_COMMON = "Allgemeines";
            private const string CAT_ADVANCED = "Erweiterte Einstellungen";
            private const string CAT_MISC = "Sonstiges";
            #endregion

            #region Constructors

            /// <summary>
            /// The public constructor starts with a new narrow-angle adapter that has its own
            /// defaults.
            /// </summary>
            public OptionsAdapter() : this(new OptionsNarrowAngleAdapter()) 
            {
            
            }
             /// <summary>
             /// Builds a throwaway OffsetOptions only to copy its values as defaults. With the
             /// argument order used in ToOffsetOptions these are Height 3, PointSnappingDistance
             /// 0.0001, PointReductionDelta 0.1, ClippingFactor 2 and SelfIntersectionDistance
             /// 0.001, which pass CheckValid.
             /// </summary>
             protected OptionsAdapter(OptionsNarrowAngleAdapter angleAdapter)
            {
                OffsetOptions w = new OffsetOptions(
                    HorizontalOffsetDirection.Right,
                    OffsetMode.PerPoint,
                    3,
                    0.0001,
                    OffsetReduction.None,
                    0.1,
                    2,
                    0.001,
                    false,
                    false,
                    default(NarrowAngleOptions),
                    false,
                    false,
                    null,
                    null);
                this.Direction = w.Direction;
                this.Mode = w.Mode;
                this.Reduction = w.Reduction;
                this.Height = w.Height;
                this.PointSnappingDistance = w.PointSnappingDistance;
                this.SelfIntersectionDistance = w.SelfIntersectionDistance;
                this.PointReductionDelta = w.PointReductionDelta;
                this.ClippingFactor = w.ClippingFactor;
                this.IgnoreDirtyConnections = w.IgnoreDirtyConnections;
                this.CreateClosedTriangulation = w.CreateClosedTriangulation;
                this.CreateOutlines = w.CreateOutlines;

                // AngleDeg, AngleHandling, ValidateMesh and ShowDebugger do not come from the
                // temporary options. In particular, its default NarrowAngleOptions is ignored in
                // favour of the passed adapter.
                this.AngleDeg = 45.0;
                this.AngleHandling = angleAdapter;
                this.ValidateMesh = false;
                this.ShowDebugger = false;
            }
            #endregion

            #region Properties

            /// <summary>
            /// Returns a new array on every read.
            /// </summary>
            public static string[] CategoryOrder =>
                new[] { CAT_COMMON, CAT_ADVANCED, CAT_MISC };
            /// <summary>
            /// Virtual so that DgmOffsetOptions can override it and hide it from the grid.
            /// </summary>
            [Category(CAT_COMMON)]
            [DisplayName("Richtung")]
            [Description("Die Richtung in die die Böschung projiziert werden soll. Verwendet dabei die 2D-Laufrichtung des ausgewählten Polygons.")]
            public virtual LineOffsetTriangulator.HorizontalOffsetDirection Direction { get; set; }
            [DisplayName("Höhenberrechnung")]
            [Category(CAT_COMMON)]
            [Description("Gibt an welche Art von Zielhöhe die Böschung erreichen soll, bzw. wie die angegebene Höhe zu interpretieren ist.")]
            public virtual OffsetMode Mode { get; set; }
            [Category(CAT_COMMON)]
            [DisplayName("Punktreduktion der Basislinie")]
            [Description("Gibt an ob und wie die Linie verändert werden darf um die Böschung zu simplifizieren.")]
            public virtual OffsetReduction Reduction { get; set; }
            [Description("Die Höhe die die Böschung erreichen soll. Wie genau die Einstellung interpretiert wird, hängt von der Einstellung \"Höhenberrechnung\" ab.")]
            [DisplayName("Zielhöhe (Meter)")]
            [Category(CAT_COMMON)]
            public virtual Double Height { get; set; }
            [Description("Bestimmt den Abstand, ab dem Punkte als \"gleich\" angesehen werden. Wenn dieser Wert zu groß ist fliegen viele Punkte schon vorher aus der Berrechnung.")]
            [DisplayName("Minimalabstand Punkte")]
            [Category(CAT_ADVANCED)]
            public virtual Double PointSnappingDistance { get; set; }
            [DisplayName("Minimalabstand Selbstüberschneidung")]
            [Description("Bestimmt den Abstand, ab dem die 2 Spannvektoren eines Segements als \"überschnitten\" gelten. Sollte in der Regel nicht geändert werden.")]
            [Category(CAT_ADVANCED)]
            public virtual Double SelfIntersectionDistance { get; set; }
            [Description("Bestimmt den maximalen Abstand den ein Punkt zu einem simplifizierten Liniensegment haben kann. Je größer dieser Wert ist, umso mehr Punkte werden ggf ignoriert. (Abhängig davon ob/wie überhaupt reduziert wird)")]
            [DisplayName("Maximalabstand Reduktion")]
            [Category(CAT_COMMON)]
            public virtual Double PointReductionDelta { get; set; }

            [DisplayName("Erlaubter Clipping Faktor / Querschläger")]
            [Description("Paralellen dürfen nur einen gewissen Abstand über andere Segemnte als ihr eigener Ursprung hinausstechen, um Querschläger zu vermeiden. In speziellen Fällen ist dieser zu kurz und kann hier angepasst werden.")]
            [Category(CAT_ADVANCED)]
            public virtual Double ClippingFactor { get; set; }
            [Description("Wenn die parallen Punkte nach der Initialisierung nicht den geforderten Rahmenbedingungen entsprechen können diese ignoriert werden, fliegen damit aber aus der gesamten Berrechnung raus.")]
            [DisplayName("Ignorieren von verdächtigen Verbindungen")]
            [Category(CAT_ADVANCED)]
            public virtual Boolean IgnoreDirtyConnections { get; set; }
            [DisplayName("Ergebnis grafisch validieren")]
            [Category(CAT_ADVANCED)]
            [Description("Erlaubt das manuelle Nachbearbeiten der Triangulation bevor die Böschung an etwaige Funktionalitäten weitergereicht wird.")]
            public virtual Boolean ValidateMesh { get; set; }
            [Description("Zeigt die einzelenen Komponenten/Schritte an die zu dem Ergebnis geführt haben. (An sich keine Funktionalität aber ggf Einsicht bei dem was schiefgegangen ist)")]
            [DisplayName("<DEV> Grafischen Debugger anzeigen")]
            [Category(CAT_MISC)]
            public virtual Boolean ShowDebugger { get; set; }
            /// <summary>
            /// Not part of OffsetOptions. Callers read it as an Angle through ToAngle.
            /// </summary>
            [Category(CAT_COMMON)]
            [Description("Der Winkel in dem die Böschung zur Senkrechten projiziert wird.")]
            [DisplayName("Neigungswinkel aus der Senkrechten in Grad")]
            public virtual Double AngleDeg { get; set; }
            [Description("Erlaubt das automatische Schließen der Triangulation an der Basislinie und allen entstehenden Löchern. (Hauptsächlich bei Volumenkörpern relevant)")]
            [Category(CAT_COMMON)]
            [DisplayName("Geschlossene Triangulation")]
            public virtual Boolean CreateClosedTriangulation { get; set; }
            [Description("Exportiert die entstehenden Grenzkanten der Böschung für weitere Verwendung")]
            [DisplayName("Ober/Unterkanten speichern")]
            [Category(CAT_COMMON)]
            public virtual Boolean CreateOutlines { get; set; }
            /// <summary>
            /// Get-only: the nested instance set in the constructor is kept for the object's
            /// lifetime, and its values change only through its own setters or SetOptions.
            /// </summary>
            [Description("Optionen zum Abrunden von spitzen Zacken")]
            [Category(CAT_COMMON)]
            [DisplayName("Spitze Winkel")]
            public virtual OptionsNarrowAngleAdapter AngleHandling { get; }
            /// <summary>
            /// Hidden from the grid and rebuilt from AngleHandling on every read.
            /// </summary>
            [Browsable(false)]
            public NarrowAngleOptions NarrowAngleOptions => AngleHandling.ToAngleOptions();
            /// <summary>
            /// These explicit interface members throw. The export and validator reach the
            /// triangulator only as arguments packed by ToOffsetOptions.
            /// </summary>
            [Browsable(false)]
            ICustomExport ICommonOptions.CustomExport => throw new NotSupportedException();
            [Browsable(false)]
            IResultMeshValidator ICommonOptions.MeshValidator => throw new NotSupportedException();
            #endregion

            #region Methods

            /// <summary>
            /// Packs the current values in the positional order OffsetOptions expects. customExport
            /// is passed through unchanged, and a UiMeshValidator owned by the given window is
            /// created only when ValidateMesh is true.
            /// </summary>
            public OffsetOptions ToOffsetOptions(CustomExport customExport, IWin32Window owner)
            {

                return new OffsetOptions(
                    Direction,
                    Mode,
                    Height,
                    PointSnappingDistance,
                    Reduction,
                    PointReductionDelta,
                    ClippingFactor,
                    SelfIntersectionDistance,
                    ShowDebugger,
                    IgnoreDirtyConnections,
                    AngleHandling.ToAngleOptions(),
                    CreateClosedTriangulation,
                    CreateOutlines,
                    customExport,
                    ValidateMesh ? new UiMeshValidator(owner) : null
                );
            }

            /// <summary>
            /// Copies every setting from another adapter. AngleHandling has no setter, so its
            /// values are copied into the existing nested instance. other must not be null.
            /// </summary>
            public virtual void SetParameters(OptionsAdapter other)
            {

                this.AngleHandling.SetOptions(other.AngleHandling);
                this.Direction = other.Direction;
                this.Mode = other.Mode;
                this.Reduction = other.Reduction;
                this.Height = other.Height;
                this.PointSnappingDistance = other.PointSnappingDistance;
                this.SelfIntersectionDistance = other.SelfIntersectionDistance;
                this.PointReductionDelta = other.PointReductionDelta;
                this.ClippingFactor = other.ClippingFactor;
                this.IgnoreDirtyConnections = other.IgnoreDirtyConnections;
                this.CreateClosedTriangulation = other.CreateClosedTriangulation;
                this.CreateOutlines = other.CreateOutlines;
                this.AngleDeg = other.AngleDeg;
                this.ValidateMesh = other.ValidateMesh;
                this.ShowDebugger = other.ShowDebugger;
            }
            /// <summary>
            /// Returns the first broken rule with its message, checked in a fixed order; the
            /// message is empty when all pass. Example: with SelfIntersectionDistance 0.001 and
            /// active angle handling, Radius 0.001 fails because it is not strictly greater, while
            /// Radius 0.01 passes.
            /// </summary>
            public Boolean CheckValid(out String firstEncoundteredError)
            {

                firstEncoundteredError = String.Empty;
                // Equal values pass here, because only a smaller self-intersection distance is
                // rejected.
                if (SelfIntersectionDistance < PointSnappingDistance)
                {
                    firstEncoundteredError = "Der Selbstschnittabstand muss größer sein als der Raster/Punktannäherungsabstand";
                    return false;
                }
                // When narrow-angle handling is off, Radius and MinimalSectionLength are not
                // checked at all.
                if (AngleHandling.Handling == NarrowAngleHandling.None) return true;

                if (AngleHandling.Radius <= this.SelfIntersectionDistance)
                {
                    firstEncoundteredError = "Abstand zu einem Segment muss größer sein als der Selbstschnittabstand";
                    return false;
                }

                if (AngleHandling.MinimalSectionLength <= this.SelfIntersectionDistance)
                {
                    firstEncoundteredError = "Mindestsektionsabstand muss größer sein als der Selbstschnittabstand (empfehlenswert ist der Abstand sogar doppelt so groß zu wählen, da die Differenz für die Berechnung verwendet wird)";
                    return false;
                }

                return true;
            }
            /// <summary>
            /// Converts the stored degree value with Angle.FromDEG, so the default gives a
            /// 45-degree Angle.
            /// </summary>
            public Angle ToAngle() => Angle.FromDEG(AngleDeg);
            #endregion

            /// <summary>
            /// The same method serves reading and writing: each Add call takes the current value
            /// and returns the value to assign back. The call order therefore fixes the stored
            /// layout and must stay the same for existing data. Nothing is read or written unless
            /// the version is 1.
            /// </summary>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                if (cb.SerializationVersion == 1)
                {
                    AngleDeg = cb.AddDouble(AngleDeg);
                    // The nested angle settings are stored inline at this position, between
                    // AngleDeg and CreateClosedTriangulation.
                    AngleHandling.DefineSerializationData(cb);
                    CreateClosedTriangulation =
                        cb.AddBool(CreateClosedTriangulation);
                    ClippingFactor = cb.AddDouble(ClippingFactor);
                    CreateOutlines = cb.AddBool(CreateOutlines);
                    Direction = cb.AddIntEnum
                    <LineOffsetTriangulator.HorizontalOffsetDirection>(
                    Direction);
                    Height = cb.AddDouble(Height);
                    IgnoreDirtyConnections = cb.AddBool(IgnoreDirtyConnections);
                    Mode = cb.AddIntEnum<LineOffsetTriangulator.OffsetMode>(Mode);
                    PointReductionDelta = cb.AddDouble(PointReductionDelta);
                    PointSnappingDistance = cb.AddDouble(PointSnappingDistance);
                    Reduction = cb.AddIntEnum
                    <LineOffsetTriangulator.OffsetReduction>(Reduction);
                    SelfIntersectionDistance = cb.AddDouble(SelfIntersectionDistance);
                    ShowDebugger = cb.AddBool(ShowDebugger);
                    ValidateMesh = cb.AddBool(ValidateMesh);
                }
            }

            /// <summary>
            /// Nested group of narrow-angle settings, shown in the grid through the
            /// PropertyGridNested type converter and stored as part of the parent's serialization.
            /// </summary>
            [TypeConverter(typeof(PropertyGridNested))]
            public sealed class OptionsNarrowAngleAdapter : SerializationInterface
            {

                #region Constructors

                /// <summary>
                /// Defaults: handling off, a 120-degree threshold, a radius of 0.01 and a minimal
                /// section length of 0.005. These satisfy the parent's CheckValid against the
                /// default self-intersection distance of 0.001.
                /// </summary>
                public OptionsNarrowAngleAdapter()
                {

                    Handling = NarrowAngleHandling.None;
                    AngleThresholdDeg = 120.0;
                    Radius = 0.01;
                    MinimalSectionLength = 0.005;
                }
                #endregion

                #region Properties

                [Description("Verwendet an spitzen/nach außen gerichteten Winkeln einen Fecher oder kappt die Spitze, damit bei der Paralellen keine dünnen Zacken entstehen")]
                [Category("Allgemeines")]
                [DisplayName("Behandlung von spitzen Winkeln")]
                public NarrowAngleHandling Handling { get; set; }
                [DisplayName("Winkelgrenzwert")]
                [Description("Der Grenzwert ab dem ein Außenwinkel als \"spitz\" gilt (in Grad)")]
                [Category("Allgemeines")]
                public Double AngleThresholdDeg { get; set; }
                [Description("Der Radius der verwendet wird um am den Punkten eine Abrundung zu simulieren. In der Regel sollte man diese Einstellung nicht Ändern.")]
                [Category("Rundungen")]
                [DisplayName("Virtueller Radius")]
                public Double Radius { get; set; }
                [Description("Die Minimallänge der Sektionen die bei dem virtuellen Fecher genereiert werden. Kleiner bedeutet mehr Sektionen / einen gleichmäßigeren Radius, allerdings auch mehr Dreiecke. \n(Die Sektionslänge sollte nicht größer als der verwendete Radius sein)")]
                [Category("Allgemeines")]
                [DisplayName("Minimale Sektionslänge")]
                public Double MinimalSectionLength { get; set; }
                #endregion

                #region Methods

                private const string CAT_ROUND = "Rundungen";

                /// <summary>
                /// Only the threshold is converted, from degrees to radians: the default of 120
                /// degrees becomes about 2.094. Radius and MinimalSectionLength are passed as they
                /// are.
                /// </summary>
                public NarrowAngleOptions ToAngleOptions() => new NarrowAngleOptions(
                        Handling,
                        Angle.FromDEG(AngleThresholdDeg).RAD,
                        Radius,
                        MinimalSectionLength
                    );

                /// <summary>
                /// Copies all four values; other must not be null.
                /// </summary>
                public void SetOptions(OptionsNarrowAngleAdapter other)
                {

                    this.Handling = other.Handling;
                    this.AngleThresholdDeg = other.AngleThresholdDeg;
                    this.Radius = other.Radius;
                    this.MinimalSectionLength = other.MinimalSectionLength;
                }

                /// <summary>
                /// Gives the nested object an empty text form.
                /// </summary>
                public override String ToString()
                {
                    return "";
                }

                /// <summary>
                /// Uses the same read-and-write pattern as the parent, so the order of these four
                /// calls is the stored layout.
                /// </summary>
                public void DefineSerializationData(SerializationCallback cb)
                {

                    cb.HandleVersion(1);

                    if (cb.SerializationVersion == 1)
                    {

                        Handling = cb.AddIntEnum<NarrowAngleHandling>(Handling);
                        AngleThresholdDeg = cb.AddDouble(AngleThresholdDeg);
                        Radius = cb.AddDouble(Radius);
                        MinimalSectionLength = cb.AddDouble(MinimalSectionLength);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Keeps all of the parent's behaviour. The overrides only add Browsable(false), so
        /// AngleDeg, Direction, CreateClosedTriangulation, Height and Mode drop out of the property
        /// grid but are still used, copied and serialized.
        /// </summary>
        public sealed class DgmOffsetOptions : OptionsAdapter
        {
            #region Constructors

            public DgmOffsetOptions()
            {
            }
            [Browsable(false)]
            public override Double AngleDeg
            {
                get => base.AngleDeg;
                set => base.AngleDeg = value;
            }
            [Browsable(false)]
            public override LineOffsetTriangulator.HorizontalOffsetDirection Direction
            {
                get => base.Direction;
                set => base.Direction = value;
            }
            [Browsable(false)]
            public override Boolean CreateClosedTriangulation
            {
                get => base.CreateClosedTriangulation;
                set => base.CreateClosedTriangulation = value;
            }
            [Browsable(false)]
            public override Double Height
            {
                get => base.Height;
                set => base.Height = value;
            }
            [Browsable(false)]
            public override OffsetMode Mode
            {
                get => base.Mode;
                set => base.Mode = value;
            }
            #endregion

            #region Methods

            /// <summary>
            /// The base data is handled first, so stored data begins with exactly the base layout,
            /// followed by this type's own version handling.
            /// </summary>
            public override void DefineSerializationData(SerializationCallback cb)
            {
                base.DefineSerializationData(cb);

                cb.HandleVersion(1);

                if (cb.SerializationVersion == 1)
                {

                }
            }
            #endregion
      
        }
        #endregion
    }
    /// <summary>
    /// Singleton factory through which LineOffsetTriangulator obtains option objects. The private
    /// constructor leaves Instance as the only instance.
    /// </summary>
    public sealed class OffsetAdapterFactory : LineOffsetTriangulator.IOptionsFactory
    {

        #region Constructors

        private OffsetAdapterFactory()
        {
        }
        #endregion

        #region Properties

        public static OffsetAdapterFactory Instance { get; } = new OffsetAdapterFactory();
        #endregion

        #region Interface: LineOffsetTriangulator.IOptionsFactory

        /// <summary>
        /// Each call returns a new OptionsAdapter with constructor defaults, never a
        /// DgmOffsetOptions and never a shared instance.
        /// </summary>
        public LineOffsetTriangulator.IOffsetOptions CreateOptions()
        {

            return new EmbankmentAdapters.OptionsAdapter();
        }
        #endregion
    }
}
