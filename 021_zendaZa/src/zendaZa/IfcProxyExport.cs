/*
 * Turns the parts, volumes and instanced meshes held by a CpixmlExportTool into an ISO 10303-21
 * text file in the IFC4x3 schema: each triangulated volume becomes an IFCBUILDINGELEMENTPROXY and
 * each instanced object one or more IFCELEMENTASSEMBLY entities. WriteExportFile checks its input
 * and prepares the tool, builds an ExportState, lets CreateBody walk the part tree, and then
 * writes the state's lines to the stream. ExportState owns all output: each entity gets the next
 * "#n" number from its StepFactory and is kept as a finished line. The constructor already writes
 * the owner history, units, contexts, project and site–building–storey chain, so later entities
 * can reference them through Globals and Levels. With caching on, repeated points, directions,
 * colours, styles, properties, property sets and placements reuse one step, and property-set
 * relations are grouped and written only when GetLines runs, so it must come last.
 */
using valtenia.VectorGeometry;
using HelixToolkit.Wpf.SharpDX;
using ObreDex;
using prirozo;
using solsaBex;
using solvino;
using solvino.drareTra;
using solvino.lorlaZa;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Color = System.Drawing.Color;
using Point = valtenia.VectorGeometry.Point;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace zendaZa
{
    // Implementation based in https://technical.buildingsmart.org/wp-content/uploads/2015/01/step-for-programmers-v2.pdf
    public static partial class IfcProxyExport
    {
        /// <summary>
        /// Number of decimal places IfcRound keeps for every coordinate, direction, scale and
        /// length property written.
        /// </summary>
        public const int PRECISION = 3;

        #region exposed members

        /// <summary>
        /// Writes the specified <see cref="prirozo.CpixmlExportTool"/> as proxy elements defined
        /// in an ifc file.
        /// </summary>
        /// <param name="tool">Instance of <see cref="CpixmlExportTool"/>, contains data to be transformed.</param>
        /// <param name="fileName">Specifys the name of this project.</param>
        /// <param name="filePath">The target file to export to.</param>
        /// <param name="errMssg">returns any error messsages</param>
        /// <returns>Whether exporting was successful, additional error information can be found in <paramref name="errMssg"/>.</returns>
        public static bool WriteExportFile(prirozo.CpixmlExportTool tool, string fileName, string filePath, out string errMssg, IIFCExportOptions options = null)
        {
            // Both names are checked before the file is opened, so a blank argument throws
            // ArgumentException instead of returning false. fileName only becomes the project name
            // and FILE_NAME entry, while filePath is where the bytes go.
            if (string.IsNullOrWhiteSpace(fileName)) throw new ArgumentException("A valid file name must be provided:" + fileName);

            if (string.IsNullOrWhiteSpace(filePath)) throw new ArgumentException("A valid file path must be provided:" + filePath);

            using FileStream fs = System.IO.File.OpenWrite(filePath);

            // delete existing file and create new one
            fs.SetLength(0);

            // The stream overload does the work. The StreamWriter it creates closes fs when it is
            // disposed, and the using statement here then disposes it again.
            return IfcProxyExport.WriteExportFile(tool, fs, fileName, out errMssg, options);
        }

        /// <summary>
        /// Writes the specified <see cref="prirozo.CpixmlExportTool"/> as proxy elements defined
        /// in an ifc file.
        /// </summary>
        /// <param name="tool">Instance of <see cref="CpixmlExportTool"/>, contains data to be transformed.</param>
        /// <param name="stream">The stream to write, does not need to be positioned or reset.</param>
        /// <param name="projectFileName">Specifys the name of this project.</param>
        /// <param name="errMssg">returns any error messsages</param>
        /// <returns>Whether exporting was successful, additional error information can be found in <paramref name="errMssg"/>.</returns>
        public static bool WriteExportFile(prirozo.CpixmlExportTool tool, Stream stream, string projectFileName, out string errMssg, IIFCExportOptions options = null)
        {
            // A null tool throws, but a tool without data returns false with a message, so callers
            // must handle both outcomes.
            if (tool is null) throw new ArgumentNullException("specified tool must not be null");

            if (!tool.HasData())
            {
                errMssg = "Tool does not contain any data";
                return false;
            }

            // The wait cursor is set and pending window messages are pumped so the cursor change
            // shows during the export. The finally block after the write clears it.
            System.Windows.Forms.Application.UseWaitCursor = true;
            System.Windows.Forms.Application.DoEvents();

            // Prepares the tool before tool.Origin and its tree are read. Only
            // SetTranslationOrigins is guarded, and its exception message becomes errMssg.
            tool.CalculateIdStructure();

            try
            {
                tool.SetTranslationOrigins();
            }
            catch (Exception msg)
            {
                errMssg = msg.Message;
                return false;
            }

            // Without options the export uses OffsetDefault and keeps caching on. With options,
            // both the offset and AllowStepCaching come from them, and CreateBody reads
            // Symbol3DExportMode from them.
            var cachingAllowed = true;
            ICpixmlExportOffset offset;

            if (options is null)
            {
                offset = new OffsetDefault();
            }
            else
            {
                offset = options.Offset;
                cachingAllowed = options.AllowStepCaching;
            }

            // The offset turns the tool origin into the project transform. The ExportState
            // constructor already writes the header entities and the level chain, so Globals and
            // Levels are filled before CreateBody runs.
            var state = new ExportState(projectFileName, offset.GetTransform(tool.Origin), cachingAllowed);

            // errMssg stays empty on success.
            errMssg = "";

            // create body
            CreateBody(tool, state, options);

            try
            {
                //Write all lines
                using var sw = new StreamWriter(stream);

                // GetLines flushes pending property-set relations before returning its sequence,
                // so this loop is where the document is completed. Disposing the StreamWriter at
                // the end of the block flushes the text and closes the stream.
                foreach (var line in state.GetLines())
                {
                    sw.WriteLine(line);
                };
            }
            catch (Exception msg)
            {
                errMssg = msg.Message;
                return false;
            }
            finally
            {
                System.Windows.Forms.Application.UseWaitCursor = false;
            }

            // Reaching here means every line was written without an exception.
            return true;
        }
        #endregion

        #region direct traversal

        /// <summary>
        /// Walks the part tree and writes one element per exportable volume or instanced mesh, then
        /// ties the elements into the spatial structure. Element steps are collected in
        /// proxyVolumes by the local ResolveTree. The same list appears both in the containment
        /// relation to the header's site level and in the reference relation to the site step made
        /// here.
        /// </summary>
        private static void CreateBody(CpixmlExportTool tool, ExportState state, IIFCExportOptions options)

        {
            var proxyVolumes = new List<Step>();
            IReadOnlyDictionary<HelixToolkit.Wpf.SharpDX.MeshGeometry3D, Step> instancedSteps = null;

            // options?. yields null for absent options, so Instanced mode is chosen only when
            // options ask for it. In that mode every mesh becomes a representation map first, so
            // instances can point at a shared map.
            if (options?.Symbol3DExportMode == Symbol3DExportModes.Instanced)
            {
                instancedSteps = state.AddInstancingMeshes(tool.GetAllMeshes());
            }

            // Every root starts at the model-origin placement, and ResolveTree passes that same
            // placement down. The hierarchy is therefore flattened, and nested parts gain no extra
            // offset.
            foreach (var part in tool.Roots)
            {
                ResolveTree(part, state.Globals[IfcGlobals.ModelOrigin]);
            }

            // This site is separate from the IFCSITE level made in the header. It is aggregated
            // directly under the project and is the target of the reference relation below.
            var ifcSiteId = GetNewIfcId();
            var ifcSiteIfcOwnerHistory = state.Globals[IfcGlobals.OwnerHistory];
            var ifcSiteDescription = Encode("Site");

            var siteStep = state.AddStepContent(
                $"IFCSITE('{ifcSiteId}',{ifcSiteIfcOwnerHistory},'Site',$,$,$,$,'{ifcSiteDescription}',.ELEMENT.,$,$,$,$,$)",
                IfcGlobals.None);

            // proxyVolumes is already filled by the loop above. If no volume produced a step, the
            // joined text is empty and the relations carry "()".
            var proxyVolumesComp = string.Join(",", proxyVolumes);

            var relContainedID = GetNewIfcId();
            // Containment targets the site from the header's level chain, not the siteStep just
            // created.
            state.AddStepContent(
                $"IFCRELCONTAINEDINSPATIALSTRUCTURE('{relContainedID}',{state.Globals[IfcGlobals.OwnerHistory]},$,$,({proxyVolumesComp}),{state.Levels[IfcLevels.IFCSITE]})",
                IfcGlobals.None);

            var reLationAggregatesId = GetNewIfcId();

            state.AddStepContent(
                $"IFCRELAGGREGATES('{reLationAggregatesId}',$,$,$,{state.Globals[IfcGlobals.Project]},({siteStep}))",
                IfcGlobals.None);

            var relReferencedId = GetNewIfcId();
            var proxyStep = state.AddStepContent(
                $"IFCRELREFERENCEDINSPATIALSTRUCTURE('{relReferencedId}',$,$,$,({proxyVolumesComp}),{siteStep})",
                IfcGlobals.None);

            // Recursive local function that closes over state, tool, proxyVolumes and
            // instancedSteps. Volumes without triangles return Step.Empty and are skipped, so no
            // properties are attached to them.
            void ResolveTree(CpixmlExportTool.Part part, Step placement)
            {
                foreach (var volume in part.Volumes)
                {
                    var step = state.AddProxyVolume(volume, placement);

                    if (!step.IsEmpty)
                    {
                        proxyVolumes.Add(step);
                        state.AddProperties(volume.PropertySet, step);
                    }
                }

                foreach (var instanced in part.InstancedMeshes)
                {
                    // The loop pulls a lazy sequence, and each element is written only as it is
                    // pulled here. Each yielded assembly gets the instanced object's property set.
                    foreach (var step in state.AddProxyVolume(instanced, -tool.Origin, instancedSteps))
                    {
                        proxyVolumes.Add(step);
                        state.AddProperties(instanced.PropertySet, step);
                    }
                }

                foreach (var child in part.Children)
                {
                    ResolveTree(child, placement);
                }
            }
        }

        /// <summary>
        /// Escapes text for a STEP string literal: a backslash becomes two, an apostrophe becomes
        /// two, and », « and ß become \X2\ hexadecimal escapes. For example, door's becomes
        /// door''s. Backslashes are doubled first; otherwise the backslashes of the inserted \X2\
        /// escapes would be doubled too.
        /// </summary>
        private static string Encode(string @string)
        {
            return @string.Replace(@"\", @"\\").Replace("'", "''").Replace("»", "\\X2\\00BB\\X0\\").Replace("«", "\\X2\\00AB\\X0\\").Replace("ß", "\\X2\\00DF\\X0\\");
        }

        /// <summary>
        /// Maps a 0–255 channel onto 0–1 by dividing by 255, so 51 gives 0.2 and 255 gives 1. The
        /// result is formatted in the invariant culture through garvotorFormat.Format with 3 as the
        /// last argument.
        /// </summary>
        private static string IfcColorComponent(int component)
        {
            return garvotorFormat.Format(component / 255.0, System.Globalization.CultureInfo.InvariantCulture, 3);
        }

        /// <summary>
        /// Writes the point's ToArray components as a parenthesised, comma-separated list of
        /// IfcRound values. For example, components 1.5, 2 and 0 become "(1.5,2.,0.)".
        /// </summary>
        private static string FormatCoordinates(Point insertPoint)
        {
            return "(" + string.Join(",", insertPoint.ToArray().Select(c => IfcRound(c))) + ")";
        }

        /// <summary>
        /// Rounds to PRECISION places with Math.Round's default to-even midpoint rule, and the
        /// invariant culture keeps the separator a dot. STEP REAL literals need a decimal point, so
        /// 2.0 gives "2." while 1.23456 gives "1.235".
        /// </summary>
        private static string IfcRound(double d)
        {
            string s = Math.Round(d, PRECISION).ToString(System.Globalization.CultureInfo.InvariantCulture);

            // make sure the string represents floating point
            if (!s.Contains(".")) s += ".";

            return s;
        }

        /// <summary>
        /// Each call gives a new random GlobalId. Volumes and instanced objects with a single mesh
        /// instead derive theirs from their own GlobalID.
        /// </summary>
        private static string GetNewIfcId()
        {
            return IfcGuid.ToIfcGuid(Guid.NewGuid());
        }

        #endregion

        #region helper types

        /// <summary>
        /// Entity number of one STEP line, printed as "#n". Value 0 is Step.Empty, and StepFactory
        /// starts at 1, so a created step is never empty. CompareTo orders by number, which is what
        /// ReadOnlyStepCollection sorts by.
        /// </summary>
        private readonly struct Step : IEquatable<Step>, IComparable<Step>
        {
            public Step(uint step) { StepValue = step; }

            public static Step Empty => new Step(0);

            public uint StepValue { get; }
            public bool IsEmpty => StepValue == 0;
            public override string ToString() => $"#{StepValue}";

            // equality stuff
            #region equality
            public override int GetHashCode() => StepValue.GetHashCode();
            public int CompareTo(Step other) => StepValue.CompareTo(other.StepValue);
            public bool Equals(Step other) => other.StepValue == StepValue;
            public override bool Equals(object obj) => (obj is Step s) ? Equals(s) : false;
            public static bool operator ==(Step a, Step b) => a.Equals(b);
            public static bool operator !=(Step a, Step b) => !a.Equals(b);
            /// <summary>
            /// Lets a uint stand wherever a Step is expected; for example, 5u prints as "#5".
            /// </summary>
            public static implicit operator Step(uint value) => new Step(value);
            #endregion
        }

        /// <summary>
        /// Hands out increasing entity numbers 1, 2, 3, and so on. ExportState owns one instance,
        /// so every AddStepContent call within one export gets a distinct number.
        /// </summary>
        private sealed class StepFactory
        {
            public StepFactory() { _current = 1; }

            /// <summary>
            /// Returns the current number and then advances it, so the first call gives #1.
            /// </summary>
            public Step Next() => new Step(_current++);

            public void Reset() { _current = 1; }

            private uint _current;
        }

        /// <summary>
        /// Order-insensitive cache key for a property set: {#7,#3} and {#3,#7} compare and hash
        /// equal.
        /// </summary>
        private sealed class ReadOnlyStepCollection : IEquatable<ReadOnlyStepCollection>
        {
            public ReadOnlyStepCollection(IEnumerable<Step> steps)
            {
                // Sorting once here, rather than at comparison time, lets Equals use SequenceEqual
                // and lets the hash be computed once.
                Steps = steps.OrderBy(s => s).AsReadOnly();

                // The hash is folded over the sorted steps. For #2 then #5: 983*457+2 = 449233,
                // then 449233*457+5 = 205299486. In the default unchecked context, longer sets
                // wrap around rather than throw.
                int hash = 983;
                foreach (var step in Steps)
                {
                    hash = (hash * 457) + step.GetHashCode();
                }
                _hash = hash;
            }

            public IReadOnlyList<Step> Steps { get; }

            public bool Equals(ReadOnlyStepCollection other)
            {
                return Steps.SequenceEqual(other.Steps);
            }

            public override bool Equals(object obj)
            {
                return (obj is ReadOnlyStepCollection other) ? Equals(other) : false;
            }

            public override int GetHashCode()
            {
                return _hash;
            }

            public override string ToString()
            {
                // Prints the sorted steps as a STEP list such as (#3,#7).
                return $"({string.Join(",", Steps)})";
            }
            private readonly int _hash;
        }

        private sealed partial class ExportState
        {
            /// <summary>
            /// Builds the fixed part of the document on construction: header and footer lines,
            /// then, through Initialize, the owner history, units, representation contexts, project
            /// and level chain. Cache dictionaries are created only when caching is allowed. Every
            /// method that touches them checks AllowCaching first, so they stay null otherwise.
            /// </summary>
            public ExportState(string file, IProjectTransform transform, bool allowCaching)
            {
                AllowCaching = allowCaching;

                _stepContent = new Dictionary<Step, string>();
                _globals = new Dictionary<IfcGlobals, Step>();

                if (AllowCaching)
                {
                    _vectorCache = new Dictionary<Vector3D, Step>();
                    _vertexCache = new Dictionary<System.Windows.Media.Media3D.Point3D, Step>();
                    _colorCache = new Dictionary<Color, Step>();
                    _styleCache = new Dictionary<(Color, string), Step>();
                    _propertyCache = new Dictionary<(string, string), Step>();
                    _propertySetCache = new Dictionary<ReadOnlyStepCollection, Step>();
                    _instanceToPropertySet = new Dictionary<Step, Step>();
                    _axisPlacementCache = new Dictionary<(Step, Step, Step), Step>();
                    _localPlacementCache = new Dictionary<(Step, Step), Step>();
                }

                // _stepFactory and _stepContent must exist before Initialize runs, because
                // Initialize writes the first entities.
                _stepFactory = new StepFactory();
                _levels = new Dictionary<IfcLevels, Step>();

                Transform = transform;

                // The date and the executing assembly's version go into the FILE_NAME header line,
                // and the version also goes into IFCAPPLICATION.
                var dateString = CpixmlExportTool.FormatHelper.GetDateString(DateTime.Now);
                var version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                Header = Array.AsReadOnly(CreateHeader(file, dateString, version));
                Footer = Array.AsReadOnly(CreateFooter());

                Initialize(file, version, transform);
            }

            public IProjectTransform Transform { get; }
            public IReadOnlyList<string> Header { get; }
            public IReadOnlyList<string> Footer { get; }
            public bool AllowCaching { get; }
            /// <summary>
            /// CreateBody reads Globals and Levels by key, so ModelOrigin, OwnerHistory, Project
            /// and IfcLevels.IFCSITE must be registered during construction; a missing key throws.
            /// </summary>
            public IReadOnlyDictionary<Step, string> StepContent => _stepContent.AsReadOnly();
            public IReadOnlyDictionary<IfcGlobals, Step> Globals => _globals.AsReadOnly();
            public IReadOnlyDictionary<IfcLevels, Step> Levels => _levels.AsReadOnly();

            #region step creation
            // Always creates a new step regardless of caching option
            public Step AddStepContent(string content, IfcGlobals global = IfcGlobals.None)
            {
                // Entities are numbered in creation order, and references in this class point at
                // steps already created.
                var step = _stepFactory.Next();
                var def = $"{step}={content}";

                _stepContent.Add(step, def);

                // Registering the same global twice makes Dictionary.Add throw, so each IfcGlobals
                // value other than None can be assigned once per export.
                if (global != IfcGlobals.None) { _globals.Add(global, step); }

                return step;
            }

            // If the caching option is not set, writes out all vectors individually
            private Step GetOrAddVector(Vector3D vector)
            {
                if (!this.AllowCaching)
                    return this.AddStepContent($"IFCDIRECTION(({IfcRound(vector.X)},{IfcRound(vector.Y)},{IfcRound(vector.Z)}))");

                // Cache keys compare exact doubles, so two vectors that only agree after rounding
                // still get separate steps, even though their written text is the same.
                if (_vectorCache.TryGetValue(vector, out var step))
                {
                    return step;
                }
                else
                {
                    step = AddStepContent($"IFCDIRECTION(({IfcRound(vector.X)},{IfcRound(vector.Y)},{IfcRound(vector.Z)}))");
                    _vectorCache.Add(vector, step);
                }

                return step;
            }

            private Step GetOrAddPoint(System.Windows.Media.Media3D.Point3D point)
            {
                // Follows the pattern of GetOrAddVector: with caching there is one
                // IFCCARTESIANPOINT per distinct exact Point3D; without it, one per call.
                if (!this.AllowCaching)
                    return this.AddStepContent($"IFCCARTESIANPOINT(({IfcRound(point.X)},{IfcRound(point.Y)},{IfcRound(point.Z)}))");

                if (_vertexCache.TryGetValue(point, out var step))
                {
                    return step;
                }
                else
                {
                    step = AddStepContent($"IFCCARTESIANPOINT(({IfcRound(point.X)},{IfcRound(point.Y)},{IfcRound(point.Z)}))");
                    _vertexCache.Add(point, step);
                }

                return step;
            }

            private Step GetOrAddColor(Color color)
            {
                // Only R, G and B are written here, but the cache key is the whole Color, alpha
                // included. Transparency is written on the style instead.
                if (!this.AllowCaching)
                    return AddStepContent($"IFCCOLOURRGB($,{IfcColorComponent(color.R)},{IfcColorComponent(color.G)},{IfcColorComponent(color.B)})");

                if (_colorCache.TryGetValue(color, out var step))
                {
                    return step;
                }
                else
                {
                    step = AddStepContent($"IFCCOLOURRGB($,{IfcColorComponent(color.R)},{IfcColorComponent(color.G)},{IfcColorComponent(color.B)})");
                    _colorCache.Add(color, step);
                }

                return step;

            }

            /// <summary>
            /// A style is an IFCSURFACESTYLE wrapping an IFCSURFACESTYLERENDERING that points at
            /// the colour step. Transparency is 255 minus alpha scaled to 0–1, so alpha 255 gives 0
            /// (opaque) and alpha 0 gives 1.
            /// </summary>
            private Step GetOrAddStyle(string name, Color color)
            {
                // Encoding happens before the lookup, so the style cache key holds the encoded
                // name.
                name = Encode(name);

                // IfcColourRgb step
                Step colorStep = GetOrAddColor(color);

                if (!AllowCaching)
                {
                    Step attribStep = AddStepContent($"IFCSURFACESTYLERENDERING({colorStep},{IfcColorComponent(255 - color.A)},$,$,$,$,$,$,.NOTDEFINED.)");

                    return AddStepContent($"IFCSURFACESTYLE('{name}',.BOTH.,({attribStep}))");
                }

                // The key uses the colour and the encoded name, so the same colour under two names
                // yields two styles, each sharing the one cached colour step.
                if (_styleCache.TryGetValue((color, name), out var step))
                {
                    return step;
                }
                else
                {
                    Step attribStep = AddStepContent($"IFCSURFACESTYLERENDERING({colorStep},{IfcColorComponent(255 - color.A)},$,$,$,$,$,$,.NOTDEFINED.)");

                    step = AddStepContent($"IFCSURFACESTYLE('{name}',.BOTH.,({attribStep}))");
                    _styleCache.Add((color, name), step);
                }

                return step;
            }

            /// <summary>
            /// ifcValue is inserted verbatim and must already be a complete, encoded value such as
            /// IFCLABEL('x'). Caching keys on the encoded name and that text, so equal pairs on
            /// many elements share one IFCPROPERTYSINGLEVALUE.
            /// </summary>
            private Step GetOrAddProperty(string name, string ifcValue)
            {
                name = Encode(name);

                if (!AllowCaching)
                    return AddStepContent($"IFCPROPERTYSINGLEVALUE('{name}',$," + ifcValue + ",$)");

                if (_propertyCache.TryGetValue((name, ifcValue), out var step))
                {
                    return step;
                }
                else
                {
                    step = AddStepContent($"IFCPROPERTYSINGLEVALUE('{name}',$," + ifcValue + ",$)");
                    _propertyCache.Add((name, ifcValue), step);
                }

                return step;
            }

            /// <summary>
            /// Writes an IFCPROPERTYSET named CustomProperties, with a new GlobalId, owned by the
            /// header's owner history. With caching, sets holding the same steps in any order map
            /// to one entity. This depends on equal properties having already collapsed to equal
            /// steps.
            /// </summary>
            private Step GetOrAddPropertySet(IReadOnlyList<Step> steps)
            {
                if (!AllowCaching)
                    return AddStepContent($"IFCPROPERTYSET('{GetNewIfcId()}',{_globals[IfcGlobals.OwnerHistory]},'CustomProperties',$,({string.Join(",", steps)}))");

                var collection = new ReadOnlyStepCollection(steps);

                if (_propertySetCache.TryGetValue(collection, out var step))
                {
                    return step;
                }
                else
                {
                    step = AddStepContent($"IFCPROPERTYSET('{GetNewIfcId()}',{_globals[IfcGlobals.OwnerHistory]},'CustomProperties',$,({string.Join(",", steps)}))");
                    _propertySetCache.Add(collection, step);
                }

                return step;
            }

            /// <summary>
            /// Builds an IFCAXIS2PLACEMENT3D whose Z axis is (0,0,1) and whose X axis is (1,0,0)
            /// passed through Transforms3D.Rotate by angleDeg about Z. Every caller in this class
            /// passes 0.
            /// </summary>
            private Step GetOrAddAxisPlacement(System.Windows.Media.Media3D.Point3D origin, double angleDeg)
            {
                var originStep = GetOrAddPoint(origin);
                var zaxisStep = GetOrAddVector(new Vector3D(0, 0, 1));

                var rotTransform = Transforms3D.Rotate(angleDeg, new Vector3D(0.0, 0.0, 1.0));
                var xaxisStep = GetOrAddVector(rotTransform.Transform(new Vector3D(1, 0, 0)));


                if (!AllowCaching)
                    return AddStepContent($"IFCAXIS2PLACEMENT3D({originStep},{zaxisStep},{xaxisStep})");

                // The key is the three reference steps rather than coordinates. With caching on,
                // equal origins and axes already resolve to equal steps, so equal placements
                // collapse to one.
                var axisPlacement = (originStep, zaxisStep, xaxisStep);

                if (_axisPlacementCache.TryGetValue(axisPlacement, out Step step))
                {
                    return step;
                }
                else
                {
                    step = AddStepContent($"IFCAXIS2PLACEMENT3D({originStep},{zaxisStep},{xaxisStep})");
                    _axisPlacementCache.Add(axisPlacement, step);
                }

                return step;
            }
            /// <summary>
            /// Places a point offset relative to parentPlacement through a zero-rotation axis
            /// placement. With caching, the same offset under the same parent reuses one
            /// IFCLOCALPLACEMENT, so elements at zero offset under one placement share it.
            /// </summary>
            public Step GetOrAddLocalPlacement(System.Windows.Media.Media3D.Point3D offset, Step parentPlacement)
            {
                var axisPlacement = GetOrAddAxisPlacement(offset, 0);

                if (!AllowCaching)
                    return AddStepContent($"IFCLOCALPLACEMENT({parentPlacement},{axisPlacement})");

                var localPlacement = (axisPlacement, parentPlacement);

                if (_localPlacementCache.TryGetValue(localPlacement, out Step step))
                {
                    return step;
                }
                else
                {
                    step = AddStepContent($"IFCLOCALPLACEMENT({parentPlacement},{axisPlacement})");
                    _localPlacementCache.Add(localPlacement, step);
                }

                return step;
            }
            #endregion

            #region export structure

            // These data sets are not to be modified, use arrays to return read-onlys
            // Note the escape sequences '\\' and '\\X2\\' for character encoded values
            private string[] CreateHeader(string file, string dateString, string version)
            {
                // The order is fixed: the exchange marker, then the HEADER section with
                // description, FILE_NAME and the IFC4x3 schema, then the opening of the DATA
                // section that the entity lines follow.
                return [
                    "ISO-10303-21;",
                    "HEADER;",
                    "FILE_DESCRIPTION((''),'2;1');",
                    $"FILE_NAME('{Encode(file)}','{dateString}',(''),(''),'','CpixmlExportTool v. {version}','CpixmlExportTool');",
                    "FILE_SCHEMA(('IFC4x3'));",
                    "ENDSEC;",
                    "DATA;"
                ];
            }

            /// <summary>
            /// Closes the DATA section and the exchange structure. GetLines appends these lines
            /// after every entity line.
            /// </summary>
            private static string[] CreateFooter()
            {
                return [
                    "ENDSEC;",
                    "END-ISO-10303-21;"
                ];
            }

            /// <summary>
            /// The order matters. The owner history is registered before anything reads it, the
            /// project before the site aggregates under it, and each level before the next uses its
            /// placement and step.
            /// </summary>
            private void Initialize(string file, string version, IProjectTransform transform)
            {
                // Owner history
                var perSonInfo = AddStepContent("IFCPERSON($,$,$,$,$,$,$,$)", IfcGlobals.None);
                var orgInfo = AddStepContent("IFCORGANIZATION($,'CpixmlExportTool',$,$,$)", IfcGlobals.None);
                var personOrganization = AddStepContent($"IFCPERSONANDORGANIZATION({perSonInfo},{orgInfo},$)", IfcGlobals.None);
                var application = AddStepContent($"IFCAPPLICATION({orgInfo},'{version}','CpixmlExportTool','CpixmlExportTool')", IfcGlobals.None);

                // The same person-organisation and application are named as both owner and last
                // modifier, with change action .ADDED.; the last argument is a fixed creation
                // timestamp value.
                var ownerHistory = AddStepContent($"IFCOWNERHISTORY({personOrganization},{application},$,.ADDED.,$,{personOrganization},{application},1520769885)", IfcGlobals.OwnerHistory);

                // Units
                var lengthUnit = AddStepContent("IFCSIUNIT(*,.LENGTHUNIT.,.MILLI.,.METRE.)", IfcGlobals.None);
                // Lengths are millimetres, so coordinates and length properties are read as
                // millimetres, while area and volume use square and cubic metres.
                var areaUnit = AddStepContent("IFCSIUNIT(*,.AREAUNIT.,$,.SQUARE_METRE.)", IfcGlobals.None);
                var volumeUnit = AddStepContent("IFCSIUNIT(*,.VOLUMEUNIT.,$,.CUBIC_METRE.)", IfcGlobals.None);
                var radianUnit = AddStepContent("IFCSIUNIT(*,.PLANEANGLEUNIT.,$,.RADIAN.)", IfcGlobals.None);

                // Degree is defined as a conversion-based unit of the radian unit, measured as one
                // degree in radians (pi/180). Its dimensional exponents are all zero because a
                // plane angle is dimensionless.
                var conversionFactor = AddStepContent($"IFCMEASUREWITHUNIT(IFCPLANEANGLEMEASURE(0.0174532925199444),{radianUnit})", IfcGlobals.None);
                var dimensions = AddStepContent("IFCDIMENSIONALEXPONENTS(0,0,0,0,0,0,0)", IfcGlobals.None);
                var angleUnit = AddStepContent($"IFCCONVERSIONBASEDUNIT({dimensions},.PLANEANGLEUNIT.,'DEGREE',{conversionFactor})", IfcGlobals.None);
                // Only these four units are assigned to the project.
                var unitAssignment = AddStepContent($"IFCUNITASSIGNMENT(({lengthUnit},{areaUnit},{volumeUnit},{angleUnit}))", IfcGlobals.None);

                // Project
                var bodyContext = CreateGeometryRepresentationContext(out var mainContext);

                var projectId = GetNewIfcId();

                // The project name is the encoded file name without extension. Its context list
                // holds the main 3D context, while shape representations use the Body subcontext
                // stored as a global.
                var ifcProject = AddStepContent(
                    $"IFCPROJECT('{projectId}',{ownerHistory},'{Encode(Path.GetFileNameWithoutExtension(file))}',$,$,$,$,({mainContext}),{unitAssignment})",
                    IfcGlobals.Project);
                
                // This root placement has no parent ($) and sits at the project transform's
                // origin. Every level and element placement hangs below it.
                var globalPlacement = CreateGlobalPlacement(transform.Origin.ToMediaPoint(), 0);

                // Site under project, building under site, storey under building. default is the
                // Point3D (0,0,0), so each level sits at zero offset from the previous one and all
                // share the model-origin position.
                var topLevel = CreateLevel(IfcLevels.IFCSITE, "Site", default, globalPlacement, _globals[IfcGlobals.Project], out var localPlacement1);
                var middleLevel = CreateLevel(IfcLevels.IFCBUILDING, "Building", default, localPlacement1, topLevel, out var localPlacement2);
                var bottomLevel = CreateLevel(IfcLevels.IFCBUILDINGSTOREY, "Building", default, localPlacement2, middleLevel, out _);

            }

            /// <summary>
            /// Writes the main 3D model context with precision 1.E-05 and a world coordinate system
            /// at the origin, Z up and X along (1,0,0), then a Body subcontext of it. The
            /// subcontext is registered as GeometricRepresentationContext and returned; the main
            /// context comes back through mainContext for IFCPROJECT.
            /// </summary>
            private Step CreateGeometryRepresentationContext(out Step mainContext)
            {
                string type1 = "$";
                Step axisX1 = GetOrAddVector(new(1, 0, 0));
                Step axisZ1 = GetOrAddVector(new(0, 0, 1));
                Step position1 = GetOrAddPoint(new());

                // This axis placement is written directly, not through GetOrAddAxisPlacement, so
                // it never enters the placement cache.
                Step axisPlacement = AddStepContent($"IFCAXIS2PLACEMENT3D({position1},{axisZ1},{axisX1})");

                mainContext = AddStepContent($"IFCGEOMETRICREPRESENTATIONCONTEXT('3D','Model',3,1.E-05,{axisPlacement},{type1})");
                return AddStepContent($"IFCGEOMETRICREPRESENTATIONSUBCONTEXT('Body','Model',*,*,*,*,{mainContext},$,.MODEL_VIEW.,$)", IfcGlobals.GeometricRepresentationContext);
            }

            /// <summary>
            /// Creates the root placement and registers it as ModelOrigin. A second call would
            /// throw on the duplicate global.
            /// </summary>
            private Step CreateGlobalPlacement(System.Windows.Media.Media3D.Point3D origin, double angleDeg)
            {
                var axisPlacement = GetOrAddAxisPlacement(origin, angleDeg);

                return AddStepContent($"IFCLOCALPLACEMENT($,{axisPlacement})", IfcGlobals.ModelOrigin);
            }

            /// <summary>
            /// Writes one spatial level: its local placement under parentPlacement, the level
            /// entity, and an IFCRELAGGREGATES that makes it a child of parent.
            /// </summary>
            private Step CreateLevel(IfcLevels ifcLevel, string levelName, System.Windows.Media.Media3D.Point3D offset, Step parentPlacement, Step parent, out Step localPlacement)
            {
                localPlacement = GetOrAddLocalPlacement(offset, parentPlacement);



                // The enum name becomes the entity keyword, and levelName fills both name and
                // description. The prefix ends at long name, and the switch appends the
                // composition type and the remaining unset attributes, whose count differs per
                // entity.
                var definition = $"{ifcLevel}('{GetNewIfcId()}',{_globals[IfcGlobals.OwnerHistory]},'{levelName}','{levelName}',$,{localPlacement},$,$,";

                switch (ifcLevel)
                {
                    // For example, the site line ends ".ELEMENT.,$,$,$,$,$)" and the storey line
                    // ".ELEMENT.,$)".
                    case IfcLevels.IFCSITE:
                        definition += ".ELEMENT.,$,$,$,$,$)";
                        break;
                    case IfcLevels.IFCBUILDING:
                        definition += ".ELEMENT.,$,$,$)";
                        break;
                    case IfcLevels.IFCBUILDINGSTOREY:
                        definition += ".ELEMENT.,$)";
                        break;
                }

                Step thisLevel = AddStepContent(definition, IfcGlobals.None);

                Step containProject = AddStepContent($"IFCRELAGGREGATES('{GetNewIfcId()}',{_globals[IfcGlobals.OwnerHistory]},$,$,{parent},({thisLevel}))", IfcGlobals.None);

                // Levels[IFCSITE] is later the container in CreateBody's containment relation.
                // Adding the same level twice throws.
                _levels.Add(ifcLevel, thisLevel);

                return thisLevel;
            }

            /// <summary>
            /// Writes an IFCCOORDINATELIST. Each point passes through transform, which is the
            /// identity when null, and then has offset subtracted. With a zero offset, (1000,500,0)
            /// prints as "(1000.,500.,0.)". An empty list gives "()".
            /// </summary>
            public Step CreatePointList(IReadOnlyList<CpixmlExportTool.PointCpi> points, Point offset, Func<Point, Point> transform = null)
            {
                transform ??= p => p;

                IEnumerable<Point> offsetList = (points.Count != 0)
                    ? points.Select(p => transform(p) - offset)
                    : new Point[0];

                return AddStepContent($"IFCCOORDINATELIST(({string.Join(",", offsetList.Select(FormatCoordinates))}))", IfcGlobals.None);
            }

            /// <summary>
            /// Each triangle's index text comes from FormatPointIndizes, and those indices must
            /// refer to positions in the points list.
            /// </summary>
            public Step CreateTriangleList(Step points, IEnumerable<CpixmlExportTool.TriangleCpi> triangleList)
            {
                return AddStepContent($"IFCTRIANGULATEDFACESET({points},$,$,({string.Join(",", triangleList.Select(t => t.FormatPointIndizes()))}),$)", IfcGlobals.None);
            }

            /// <summary>
            /// Returns a lookup from each mesh to its representation map. A mesh equal to one
            /// already added makes Dictionary.Add throw.
            /// </summary>
            public IReadOnlyDictionary<HelixToolkit.Wpf.SharpDX.MeshGeometry3D, Step> AddInstancingMeshes(IEnumerable<HelixToolkit.Wpf.SharpDX.MeshGeometry3D> meshes)
            {
                var dict = new Dictionary<HelixToolkit.Wpf.SharpDX.MeshGeometry3D, Step>();

                foreach (var mesh in meshes)
                {
                    dict.Add(mesh, AddInstancingMesh(mesh));
                }

                return dict.AsReadOnly();
            }

            /// <summary>
            /// The mesh is stored once, in its own coordinates with no offset or transform, under a
            /// zero-rotation placement at the origin. IFCMAPPEDITEM entities later place copies of
            /// it through a transformation operator.
            /// </summary>
            public Step AddInstancingMesh(HelixToolkit.Wpf.SharpDX.MeshGeometry3D mesh)
            {
                var points = CreatePointList(CpixmlExportTool.GetCpiPoints(mesh).AsReadOnly(), Point.Zero, null);
                var tessFaceSet = CreateTriangleList(points, CpixmlExportTool.GetCpiTriangles(mesh));

                var x = GetOrAddAxisPlacement(default, 0);

                return AddStepContent($"IFCREPRESENTATIONMAP({x},{tessFaceSet})", IfcGlobals.None);
            }


            /// <summary>
            /// Turns a WPF Transform3D into a non-uniform Cartesian operator. The transformed
            /// origin gives the translation. The unit axes are transformed as vectors, which
            /// ignores translation, and their lengths become the scales before they are normalised
            /// into directions. Scale (2,1,3) then move (10,0,0) gives origin (10,0,0), unit
            /// directions and scales 2, 1 and 3.
            /// </summary>
            private Step CreateTransform(System.Windows.Media.Media3D.Transform3D transform)
            {
                var origin = new System.Windows.Media.Media3D.Point3D();
                var xVector = new Vector3D(1, 0, 0);
                var yVector = new Vector3D(0, 1, 0);
                var zVector = new Vector3D(0, 0, 1);

                origin = transform.Transform(origin);
                xVector = transform.Transform(xVector);
                yVector = transform.Transform(yVector);
                zVector = transform.Transform(zVector);

                double xLength = xVector.Length;
                double yLength = yVector.Length;
                double zLength = zVector.Length;

                xVector.Normalize();
                yVector.Normalize();
                zVector.Normalize();

                Step originStep = GetOrAddPoint(origin);
                Step xAxis = GetOrAddVector(xVector);
                Step yAxis = GetOrAddVector(yVector);
                Step zAxis = GetOrAddVector(zVector);

                // The argument order follows the entity: Axis1, Axis2, LocalOrigin, Scale, Axis3,
                // Scale2, Scale3. The X length fills Scale, and the Y and Z lengths come last.
                return AddStepContent($"IFCCARTESIANTRANSFORMATIONOPERATOR3DNONUNIFORM({xAxis},{yAxis},{originStep},{IfcRound(xLength)},{zAxis},{IfcRound(yLength)},{IfcRound(zLength)})");
            }
            #endregion

            #region element creation

            /// <summary>
            /// One proxy element for a triangulated volume, placed relative to placement; a volume
            /// without triangles gives Step.Empty.
            /// </summary>
            public Step AddProxyVolume(CpixmlExportTool.Volume volume, Step placement)
            {
                // Returning Step.Empty tells ResolveTree to skip this volume and its properties.
                if (volume.TriangleList.Count == 0)
                    return Step.Empty;

                // Triangles refer to their points by LocalPointID, which counts from 1 in the
                // order the points were added.
                var points = CreatePointList(volume.PointSet.OrderBy(p => p.LocalPointID).ToList(), Point.Zero);
                var faceSet = CreateTriangleList(points, volume.TriangleList);

                // The material name and colour select the surface style, which IFCSTYLEDITEM
                // attaches to the face set. That styled item is written as a line but is not
                // referenced by other entities.
                var styleStep = GetOrAddStyle(volume.Material._Bezeichnung, volume.Material._Farbe);
                AddStepContent($"IFCSTYLEDITEM({faceSet},({styleStep}),'UserKind1')");

                // The Body shape uses the Tessellation representation type in the Body subcontext,
                // wrapped in an IFCPRODUCTDEFINITIONSHAPE that the proxy points to.
                var representation = AddStepContent($"IFCSHAPEREPRESENTATION({_globals[IfcGlobals.GeometricRepresentationContext]},'Body','Tessellation',({faceSet}))");
                Step shapeRepresentation = AddStepContent($"IFCPRODUCTDEFINITIONSHAPE($,$,({representation}))");

                // Zero offset relative to the given placement, so with caching all volumes under
                // one placement share one IFCLOCALPLACEMENT.
                var localPlacement = GetOrAddLocalPlacement(new(), placement);

                var name = Encode(volume.Name);
                // The GlobalId is derived from the volume's own GlobalID rather than from a new
                // random id.
                var guid = IfcGuid.ToIfcGuid(volume.GlobalID);

                return AddStepContent($"IFCBUILDINGELEMENTPROXY('{guid}',{_globals[IfcGlobals.OwnerHistory]},'{name}',$,$,{localPlacement},{shapeRepresentation},$,.NOTDEFINED.)");
            }

            /// <summary>
            /// A single mesh or Seperate mode gives one IFCELEMENTASSEMBLY per mesh, and Grouped
            /// gives one assembly holding every mesh. Any other mode throws NotSupportedException
            /// at the call itself, because only the local functions are iterators. Their entities
            /// are written as the caller enumerates, and enumerating twice writes them twice.
            /// </summary>
            public IEnumerable<Step> AddProxyVolume(CpixmlExportTool.InstancedMesh instanced, Point globalOrigin, IReadOnlyDictionary<HelixToolkit.Wpf.SharpDX.MeshGeometry3D, Step> meshSteps)
            {
                if (instanced.Meshes.Count == 1)
                {
                    return AddSingleMesh();
                }
                else if (instanced.InstancingMode is CpixmlExportTool.InstancingModes.Seperate)
                {
                    return AddSingleMesh();
                }
                else if (instanced.InstancingMode is CpixmlExportTool.InstancingModes.Grouped)
                {
                    return AddMultiMesh();
                }

                throw new NotSupportedException();

                // One element for each mesh
                IEnumerable<Step> AddSingleMesh()
                {
                    foreach (var mesh in instanced.Meshes)
                    {
                        // The style is fetched inside the loop; with caching, each pass returns
                        // the same step.
                        var styleStep = GetOrAddStyle(instanced.Material._Bezeichnung, instanced.Material._Farbe);

                        // Flatten the tree to allow a single transformation
                        var transformStep = CreateTransform(instanced.Transform.AppendTransform(Transform.GetTransform()));

                        // The instance transform combined with the project transform is written
                        // once per mesh. meshSteps must contain the mesh, otherwise the indexer
                        // throws KeyNotFoundException.
                        var mappedItem = AddStepContent($"IFCMAPPEDITEM({meshSteps[mesh]},{transformStep})");

                        var representationTrue = AddStepContent($"IFCSHAPEREPRESENTATION({_globals[IfcGlobals.GeometricRepresentationContext]},'Body','MappedRepresentation',({mappedItem}))");

                        // The style attaches to the mapped item, not to the representation.
                        AddStepContent($"IFCSTYLEDITEM({mappedItem},({styleStep}),'UserKind1')");

                        Step shapeRepresentation = AddStepContent($"IFCPRODUCTDEFINITIONSHAPE($,$,({representationTrue}))");

                        // Parent placement
                        var localPlacement = GetOrAddLocalPlacement(new(), _globals[IfcGlobals.ModelOrigin]);

                        var name = Encode(instanced.Name);
                        // With one mesh the assembly takes the instance's GlobalID. With several
                        // meshes in Seperate mode, each assembly gets a new random id, so their
                        // GlobalIds differ.
                        var guid = instanced.Meshes.Count == 1 ? IfcGuid.ToIfcGuid(instanced.GlobalID) : GetNewIfcId();

                        // The assembly sits at zero offset under the model origin rather than the
                        // part's placement, so its position comes from the mapped item's
                        // transformation.
                        Step curSurface = AddStepContent($"IFCELEMENTASSEMBLY('{guid}',{_globals[IfcGlobals.OwnerHistory]},'{name}',$,$,{localPlacement},{shapeRepresentation},.NOTDEFINED.,.NOTDEFINED.)");

                        yield return curSurface;
                    }
                }

                // One element holding all meshes
                IEnumerable<Step> AddMultiMesh()
                {
                    // Grouped mode puts every mapped item in one representation, each with its own
                    // styled item, and the group becomes a single assembly carrying the instance's
                    // GlobalID.
                    List<Step> mappedItems = new();

                    var styleStep = GetOrAddStyle(instanced.Material._Bezeichnung, instanced.Material._Farbe);

                    foreach (var mesh in instanced.Meshes)
                    {
                        // Flatten the tree to allow a single transformation
                        var transformStep = CreateTransform(instanced.Transform.AppendTransform(Transform.GetTransform()));

                        var mappedItem = AddStepContent($"IFCMAPPEDITEM({meshSteps[mesh]},{transformStep})");

                        AddStepContent($"IFCSTYLEDITEM({mappedItem},({styleStep}),'UserKind1')");

                        mappedItems.Add(mappedItem);
                    }

                    var representationTrue = AddStepContent($"IFCSHAPEREPRESENTATION({_globals[IfcGlobals.GeometricRepresentationContext]},'Body','MappedRepresentation',({string.Join(",", mappedItems)}))");

                    Step shapeRepresentation = AddStepContent($"IFCPRODUCTDEFINITIONSHAPE($,$,({representationTrue}))");

                    // Parent placement
                    var localPlacement = GetOrAddLocalPlacement(new(), _globals[IfcGlobals.ModelOrigin]);

                    var name = Encode(instanced.Name);
                    var guid = IfcGuid.ToIfcGuid(instanced.GlobalID);

                    Step curSurface = AddStepContent($"IFCELEMENTASSEMBLY('{guid}',{_globals[IfcGlobals.OwnerHistory]},'{name}',$,$,{localPlacement},{shapeRepresentation},.NOTDEFINED.,.NOTDEFINED.)");

                    yield return curSurface;
                }

            }

            /// <summary>
            /// Doubles become IFCLENGTHMEASURE rounded by IfcRound, strings become encoded
            /// IFCLABEL, booleans become .T. or .F., and integers become IFCINTEGER. Other property
            /// types are ignored, and no set is written when none matched.
            /// </summary>
            public void AddProperties(IEnumerable<CpixmlExportTool.PropertyBaseCpixml> properties, Step element)
            {
                // Write out property set
                var steps = new List<Step>();

                foreach (var property in properties)
                {
                    var name = property.CombinedName;
                    switch (property)
                    {
                        case CpixmlExportTool.PropertyDoubleCpixml p:
                            steps.Add(GetOrAddProperty(name, "IFCLENGTHMEASURE(" + IfcRound(p.Value) + ")"));
                            break;
                        case CpixmlExportTool.PropertyStringCpixml p:
                            steps.Add(GetOrAddProperty(name, "IFCLABEL('" + Encode(p.Value) + "')"));
                            break;
                        case CpixmlExportTool.PropertyBoolCpixml p:
                            string boolstr = ((p.Value) ? ".T." : ".F.");
                            steps.Add(GetOrAddProperty(name, "IFCBOOLEAN(" + boolstr + ")"));
                            break;
                        case CpixmlExportTool.PropertyIntegerCpixml p:
                            steps.Add(GetOrAddProperty(name, $"IFCINTEGER({p.Value})"));
                            break;
                    }
                }

                if (steps.Count > 0)
                {
                    var seq = GetOrAddPropertySet(steps);

                    // Without caching, each element gets its own relation right away. With
                    // caching, the element is recorded against its set, and giving the same
                    // element properties twice makes Dictionary.Add throw.
                    if (!AllowCaching)
                    {
                        // Create assignment for plain export
                        var rstep = AddStepContent($"IFCRELDEFINESBYPROPERTIES('{GetNewIfcId()}',{_globals[IfcGlobals.OwnerHistory]},$,$,({element}),{seq})");
                    }
                    else
                    {
                        // defer saving and grouping for cached export
                        _instanceToPropertySet.Add(element, seq);
                    }
                }
            }

            /// <summary>
            /// Groups pending elements by property-set step. Elements #40 and #55 both mapped to
            /// set #30 give one IFCRELDEFINESBYPROPERTIES listing (#40,#55) and pointing at #30.
            /// Afterwards the pending map is cleared.
            /// </summary>
            private IReadOnlyList<Step> FlushPendingPropertySetInstances()
            {
                if (!AllowCaching) return [];

                var ret = _instanceToPropertySet.GroupBy(kv => kv.Value, kv => kv.Key).Select(g =>
                    AddStepContent($"IFCRELDEFINESBYPROPERTIES('{GetNewIfcId()}',{_globals[IfcGlobals.OwnerHistory]},$,$,({string.Join(",", g)}),{g.Key})")
                    ).AsReadOnly();

                _instanceToPropertySet.Clear();

                return ret;
            }
            #endregion

            /// <summary>
            /// The <see cref="IfcProxyExport"/> stores the document content locally,
            /// this gets all lines of IFC output, including header and footer,
            /// in the correct order to be written to a file.
            /// </summary>
            public IEnumerable<string> GetLines()
            {
                // Relation entities do not require any references referring to them, but must be written out,
                // therefore this function must be called last
                FlushPendingPropertySetInstances();

                // The DATA section is the stored lines of _stepContent in the order its Values
                // enumerate, placed between the fixed header and footer.
                return Header.Concat(_stepContent.Values).Concat(Footer);
            }

            #region member fields
            /// <summary>
            /// Holds the finished "#n=ENTITY(...)" text for each step, number included, so GetLines
            /// emits the values as they are.
            /// </summary>
            private readonly Dictionary<Step, string> _stepContent;
            /// <summary>
            /// This and the other caches are null unless AllowCaching was set. Each maps an
            /// entity's inputs to the step that already holds it.
            /// </summary>
            private readonly Dictionary<Color, Step> _colorCache;
            private readonly Dictionary<(Color color, string name), Step> _styleCache;
            private readonly Dictionary<IfcGlobals, Step> _globals;
            private readonly Dictionary<IfcLevels, Step> _levels;
            private readonly Dictionary<Vector3D, Step> _vectorCache;
            private readonly Dictionary<System.Windows.Media.Media3D.Point3D, Step> _vertexCache;
            private readonly Dictionary<(string name, string value), Step> _propertyCache;
            private readonly Dictionary<ReadOnlyStepCollection, Step> _propertySetCache;
            /// <summary>
            /// Pending element-to-property-set assignments, filled by AddProperties under caching
            /// and emptied by FlushPendingPropertySetInstances.
            /// </summary>
            private readonly Dictionary<Step, Step> _instanceToPropertySet;
            private readonly Dictionary<(Step originReference, Step zAxisRefrence, Step xAxisReference), Step> _axisPlacementCache;

            // Local placement is calculated in relation to a global placement
            private readonly Dictionary<(Step axisPlacement, Step parentPlacement), Step> _localPlacementCache;
            /// <summary>
            /// The only source of step numbers for this export.
            /// </summary>
            private readonly StepFactory _stepFactory;
            #endregion
        }
        #endregion
    }
}
