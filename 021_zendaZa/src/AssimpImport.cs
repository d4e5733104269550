using Assimp;
using valtenia.VectorGeometry;
using torvaRel;
using solvino.drareTra;
using solvino.zalroRia;
using ObreDex;
using selneVo;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.garvotor_common;
using fennoNor.fenreNo;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tmds.Utils;
using Point = valtenia.VectorGeometry.Point;

/// <summary>
/// This class is used to import an assimp <see cref="Scene"/>.
/// It will return and wrapper object <see cref="GarvotorScene"/> from a file. This wrapper
/// will translate the scene into GARVOTOR proprietary objects and will wrap all usual assimp information.
/// The <see cref="GarvotorScene"/> exposes methods to retrieve a corresponding <see cref="MeshCollection"/>.
/// In addition, it exposes the used transformations and properties for each mesh instance.
/// </summary>
public static class AssimpImport
{
    #region Methods

    /// <summary>
    /// Translates the GARVOTOR Scene to a MeshCollection
    /// </summary>
    /// <param name="garvotorScene"></param>
    /// <returns></returns>
    private static MeshCollection ToMeshCollection(GarvotorScene garvotorScene)
    {
        var entries = new List<MeshCollection.VolumeEntry>();
        var lines = new List<CommonDataNamedLine>();
        var points = new List<CommonDataNamedPoint>();

        // The walk starts at the root with the identity matrix and no inherited properties.
        Build(garvotorScene.WrapperScene.RootNode,
              Matrix4x4.Identity,
              Array.Empty<PropertyBase>(),
              garvotorScene,
              ref entries,
              ref lines,
              ref points);

        // Materials are passed through in scene order, so VolumeEntry.MaterialIndex can index them
        // directly.
        return new MeshCollection(entries, lines, points, garvotorScene.Materials);
    }

    /// <summary>
    /// Retrieves the triangulations from a scene with associated material indexes. Key is the mesh index
    /// </summary>
    /// <param name="scene"></param>
    /// <returns></returns>
    public static IReadOnlyDictionary<int, (TriangulationContainer container, int materialIndex)> GetTriangulations(Scene scene)
    {
        var dict = new Dictionary<int, (TriangulationContainer container, int materialIndex)>();

        // A scene without meshes yields an empty dictionary, not null.
        if (scene.HasMeshes == false)
            return dict.AsReadOnly();

        for (int i = 0; i < scene.MeshCount; i++)
        {
            var mesh = scene.Meshes[i];

            if (IsFaceMesh(mesh.PrimitiveType))
            {
                var container = ToTriangulation(mesh);

                // The key is the mesh index in the scene. Line and point meshes leave gaps in the
                // keys, so callers must look up by index, not by position.
                dict.Add(i, (container, mesh.MaterialIndex));
            }
        }

        return dict.AsReadOnly();
    }

    /// <summary>
    /// Retrieves the lines from a scene. Key is the mesh index
    /// </summary>
    /// <param name="scene"></param>
    /// <returns></returns>
    public static IReadOnlyDictionary<int, IReadOnlyList<CommonDataNamedLine>> GetLines(Scene scene)
    {
        var dict = new Dictionary<int, IReadOnlyList<CommonDataNamedLine>>();

        if (scene.HasMeshes == false)
            return dict.AsReadOnly();

        for (int i = 0; i < scene.MeshCount; i++)
        {
            var mesh = scene.Meshes[i];

            if (mesh.PrimitiveType == PrimitiveType.Line)
            {
                dict.Add(i, ToLines(mesh));
            }
        }

        return dict.AsReadOnly();
    }

    /// <summary>
    /// Retrieves the points from a scene. Key is the mesh index
    /// </summary>
    /// <param name="scene"></param>
    /// <returns></returns>
    public static IReadOnlyDictionary<int, IReadOnlyList<Point>> GetPoints(Scene scene)
    {
        var dict = new Dictionary<int, IReadOnlyList<Point>>();

        if (scene.HasMeshes == false)
            return dict.AsReadOnly();

        for (int i = 0; i < scene.MeshCount; i++)
        {
            var mesh = scene.Meshes[i];

            if (mesh.PrimitiveType == PrimitiveType.Point)
            {
                dict.Add(i, ToPoints(mesh));
            }
        }

        return dict.AsReadOnly();
    }

    /// <summary>
    /// Retrieves the materials from a scene.
    /// </summary>
    /// <param name="scene"></param>
    /// <returns></returns>
    public static ProtoMaterial[] GetMaterials(Scene scene)
    {
        // A scene without materials yields an empty array. Material indexes stored in VolumeEntry
        // then point nowhere.
        if (!scene.HasMaterials)
            return Array.Empty<ProtoMaterial>();


        var materials = new ProtoMaterial[scene.MaterialCount];

        for (int i = 0; i < scene.MaterialCount; i++)
        {
            var material = scene.Materials[i];
            // Ambient wins over diffuse, and diffuse wins over specular. Alpha comes from Opacity,
            // not from the colour.
            Color4D color4D = material.HasColorAmbient ? material.ColorAmbient
                            : material.HasColorDiffuse ? material.ColorDiffuse
                            : material.HasColorSpecular ? material.ColorSpecular : new Color4D(0.0f, 1.0f, 0.0f); // Otherwise grass green
            // Channels are assumed to lie in 0..1. For example, Opacity 0.5 gives alpha 127 and
            // transparency 50. Values outside that range make Color.FromArgb throw.
            var garvotor_color = Color.FromArgb((int)(material.Opacity * 255f), (int)(color4D.R * 255f), (int)(color4D.G * 255f), (int)(color4D.B * 255f));
            // Transparency is a percentage. For example, Opacity 1 gives 0 and Opacity 0 gives
            // 100.
            int transparency = (int)((1f - material.Opacity) * 100);
            var protoMaterial = new ProtoMaterial(material.Name, transparency, garvotor_color);

            materials[i] = protoMaterial;
        }

        return materials;
    }

    /// <summary>
    /// Converts a mesh to a triangulation.
    /// </summary>
    /// <param name="mesh"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="ArgumentException"></exception>
    public static TriangulationContainer ToTriangulation(Mesh mesh)
    {
        if (mesh == null)
            throw new ArgumentNullException(nameof(mesh));

        if (!IsFaceMesh(mesh.PrimitiveType))
            throw new ArgumentException("Non conforming mesh given");

        var points = mesh.Vertices.Select(x => x.ToValteniaPoint()).ToList();

        var container = new TriangulationContainer();
        // Triangles reference the same Point instances that were added to PointList.
        // GetVolumeObject relies on this when it transforms the copied point list.
        points.ForEach(container.PointList.Add);

        var group = container.GetStandardSolidgroup();

        for (int i = 0; i < mesh.FaceCount; i++)
        {
            var face = mesh.Faces[i];

            if (mesh.Faces[i].HasIndices == false)
                continue;

            // Quads are split along the 0-2 diagonal into (0,1,2) and (2,3,0). This assumes the
            // quad is convex.
            if (face.IndexCount == 3)
            {
                group.AddTriangle(new Triangle(points[face.Indices[0]], points[face.Indices[1]], points[face.Indices[2]], false));
            }
            else if (face.IndexCount == 4)
            {
                group.AddTriangle(new Triangle(points[face.Indices[0]], points[face.Indices[1]], points[face.Indices[2]], false));
                group.AddTriangle(new Triangle(points[face.Indices[2]], points[face.Indices[3]], points[face.Indices[0]], false));
            }
            else
            {
                // A general polygon is closed by appending its first vertex, turned into edges and
                // triangulated. An empty result adds nothing.
                var tris = face.Indices.Select(index => points[index])
                                       .Append(points[face.Indices.First()])
                                       .ToEdges()
                                       .ToList()
                                       .Triangulate();

                if (tris.Length > 0)
                    group.AddTriangles(tris);
            }
        }

        return container;
    }

    /// <summary>
    /// Converts to a mesh to a list of named lines.
    /// </summary>
    /// <param name="mesh"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="ArgumentException"></exception>
    public static IReadOnlyList<CommonDataNamedLine> ToLines(Mesh mesh)
    {
        if (mesh == null)
            throw new ArgumentNullException(nameof(mesh));

        if (mesh.PrimitiveType != PrimitiveType.Line)
            throw new ArgumentException("Non conforming mesh given");

        var points = mesh.Vertices.Select(x => x.ToValteniaPoint()).ToList();

        // The edge set uses two-way equality, so A-B and B-A count as one edge and duplicate
        // segments collapse. Edges are keyed by coordinates, so coincident vertices with different
        // indices are merged.
        var visitedEdges = new HashSet<Edge>(valtenia.VectorGeometry.Edge.TwoWayEquality);

        var resultLines = new List<CommonDataNamedLine>();

        // Prepare
        for (int i = 0; i < mesh.FaceCount; i++)
        {
            var face = mesh.Faces[i];

            // Only the first two indices of each face are read. Every face of a Line mesh is
            // treated as a single segment.
            visitedEdges.Add(new Edge(mesh.Vertices[face.Indices[0]].ToValteniaPoint(), mesh.Vertices[face.Indices[1]].ToValteniaPoint()));
        }

        // Find graphs
        var graphs = visitedEdges.ToGraphs();

        foreach (var graph in graphs)
        {
            var lineSegments = graph.GetLinearLines();
            foreach (var seg in lineSegments)
            {
                var line = new CommonDataNamedLine();

                line.VertexList.AddRange(seg.Select(p => new CommonDataLineVertex(p)));

                resultLines.Add(line);
            }
        }

        return resultLines.AsReadOnly();
    }

    /// <summary>
    /// Converts to a mesh to a list of points.
    /// </summary>
    /// <param name="mesh"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="ArgumentException"></exception>
    public static IReadOnlyList<Point> ToPoints(Mesh mesh)
    {
        if (mesh == null)
            throw new ArgumentNullException(nameof(mesh));

        if (mesh.PrimitiveType != PrimitiveType.Point)
            throw new ArgumentException("Non conforming mesh given");

        var points = mesh.Vertices.Select(x => x.ToValteniaPoint()).ToList();

        return points.AsReadOnly();
    }

    /// <summary>
    /// Imports the given scene file to its vanilla assimp scene.
    /// </summary>
    /// <param name="file"></param>
    /// <param name="garvotorScene"></param>
    /// <param name="exceptionHandler"></param>
    /// <returns></returns>
    public static ErrorCode LoadScene(string file, out GarvotorScene? garvotorScene, Action<Exception> exceptionHandler = null)
    {
        var success          = ErrorCode.None;
        var context          = new AssimpContext();
        // The out value stays null unless the import succeeds.
        garvotorScene             = null;

        try
        {
            if (!context.IsImportFormatSupported(Path.GetExtension(file)))
                return ErrorCode.FileTypeNotSupported | ErrorCode.Failed;

            var ext = Path.GetExtension(file);

            if (context.IsImportFormatSupported(ext) == false)
            {
                success |= ErrorCode.FileTypeNotSupported;

                return success;
            }

            Scene scene = context.ImportFile(file);

            garvotorScene = new GarvotorScene(scene);

            return success;
        }
        catch (Exception e)
        {
            // Exceptions are not rethrown. The handler is the only place the details are reported.
            exceptionHandler?.Invoke(e);

            success = ErrorCode.Failed;

            return success;
        }
        finally
        {
            // The Assimp context is disposed on every path, including early returns and
            // exceptions.
            context.Dispose();
        }
    }

    /// <summary>
    /// This method imports a scene file via assimp and translates it into a platform proprietary <see cref="MeshCollection"/>.
    /// This is a line by line import.
    /// </summary>
    /// <param name="file"></param>
    /// <param name="collection"></param>
    /// <param name="exceptionHandler"></param>
    /// <returns></returns>
    public static ErrorCode LoadVolumeObjects(string file, out MeshCollection collection, Action<Exception> exceptionHandler = null)
    {
        var code = LoadScene(file, out var scene, exceptionHandler);

        // The collection stays null whenever the code is not None, including when the only flag
        // set is FileTypeNotSupported.
        collection = null;

        if (code != ErrorCode.None)
            return code;

        collection = scene!.GetVolumeObjectCollection();

        return code;
    }

    /// <summary>
    /// Calls a vanilla application to do the import. Reads the generated MeshCollection and returns it.
    /// This should be used, whenever the assimp library is causing problems with the assembly resolution.
    /// </summary>
    /// <param name="file"></param>
    /// <param name="error"></param>
    /// <param name="volumes"></param>
    /// <returns></returns>
    public static bool ReadFileInVirtualEnvironment(string file, out string error, out MeshCollection volumes)
    {
        int code  = -1;
        var err   = null as string;
        var label = null as string;
        // The import runs in a child process. Its only result channel is stdout, which carries the
        // temporary file path, plus the exit code. Stderr is always captured and reported back as
        // the error text.
        ExecFunction.Run(arr => RunImport(arr[0]), new[] { file }, c => {
            c.StartInfo.UseShellExecute = false;
            c.StartInfo.RedirectStandardOutput = true;
            c.StartInfo.RedirectStandardError = true;
            c.OnExit = p => {
                code = p.ExitCode;
                err = p.StandardError.ReadToEnd();
                // Stdout is read only on exit code 0. RunImport writes the path just before
                // calling Environment.Exit(0), so any other code means there is no usable file.
                if (code == 0)
                    label = p.StandardOutput.ReadToEnd();
            };
        });

        error = err;

        // The temporary file is deleted even when deserialization throws. In that case the
        // exception propagates instead of returning false.
        if (code == 0 && label is not null && File.Exists(label))
        {
            volumes = new MeshCollection();
            var tool = new SerializationTool();

            try
            {
                tool.ReadFromFile(volumes, label);
            }
            finally
            {
                File.Delete(label);
            }
            return true;
        }

        volumes = null;

        return false;
    }

    #region Conversion

    private static Point ToValteniaPoint(this Vector3D vec)
    {
        return new Point(vec.X, vec.Y, vec.Z);
    }

    private static bool IsFaceMesh(PrimitiveType type)
    {
        return type != 0 && (type & ~(PrimitiveType.Triangle | PrimitiveType.Polygon)) == 0;
    }

    private static CommonDataLineVertex ToLineVertex(this Vector3D vec)
    {
        return new CommonDataLineVertex
        {
            X = vec.X,
            Y = vec.Y,
            Z = vec.Z
        };
    }

    /// <summary>
    /// The conversion of assimp properties to platform proprietary types
    /// </summary>
    /// <param name="metaData"></param>
    /// <returns></returns>
    private static IEnumerable<PropertyBase> ToProperties(this Metadata metaData)
    {
        return metaData.Select(kv => kv.ToProperty());
    }

    /// <summary>
    /// The conversion of assimp properties to platform proprietary types
    /// </summary>
    /// <param name="kv"></param>
    /// <returns></returns>
    private static PropertyBase ToProperty(this KeyValuePair<string, Metadata.Entry> kv)
    {
        // Float metadata is widened to a double property. Nested metadata and unknown types fall
        // back to their ToString text.
        switch (kv.Value.DataType)
        {
            case MetaDataType.Bool:
                return new PropertyBoolean(kv.Key, (bool)kv.Value.Data);
            case MetaDataType.Double:
                return new PropertyDouble(kv.Key, (double)kv.Value.Data);
            case MetaDataType.Float:
                return new PropertyDouble(kv.Key, (float)kv.Value.Data);
            case MetaDataType.Integer:
                return new PropertyInteger(kv.Key, (int)kv.Value.Data);
            case MetaDataType.String:
                return new PropertyString(kv.Key, (string)kv.Value.Data);
            case MetaDataType.Metadata:
            default:
                return new PropertyString(kv.Key, kv.Value.Data.ToString());
        }
    }

    /// <summary>
    /// This method transforms a point with the given assimp transform
    /// </summary>
    /// <param name="point"></param>
    /// <param name="transform"></param>
    private static void Transform(this Point point, Matrix4x4 transform)
    {
        var x = point.X;
        var y = point.Y;
        var z = point.Z;

        // The original coordinates are cached in x, y and z first because each output row reads
        // all three, and writing X in place would corrupt the Y and Z rows.
        point.X = x * transform.A1 + y * transform.A2 + z * transform.A3 + transform.A4;
        point.Z = x * transform.B1 + y * transform.B2 + z * transform.B3 + transform.B4;
        // The second matrix row is written to Z and the third to Y, so every transformed point
        // also swaps the Y and Z axes. For example, with an identity transform, (1, 2, 3) becomes
        // (1, 3, 2).
        point.Y = x * transform.C1 + y * transform.C2 + z * transform.C3 + transform.C4;
    }

    /// <summary>
    /// This method transforms a line vertex with the given assimp transform
    /// </summary>
    /// <param name="vertex"></param>
    /// <param name="transform"></param>
    private static void Transform(this CommonDataLineVertex vertex, Matrix4x4 transform)
    {
        var x = vertex.X;
        var y = vertex.Y;
        var z = vertex.Z;

        vertex.X = x * transform.A1 + y * transform.A2 + z * transform.A3 + transform.A4;
        vertex.Z = x * transform.B1 + y * transform.B2 + z * transform.B3 + transform.B4;
        // This uses the same row-to-axis mapping as the Point overload. Lines and volumes must
        // stay consistent, so both overloads have to change together.
        vertex.Y = x * transform.C1 + y * transform.C2 + z * transform.C3 + transform.C4;
    }

    #endregion Conversion

    #region Helper

    private static void RunImport(string file)
    {
        var splash = ImplementationContainer<ISplashScreenFactory>.Instance.Implementation;
        splash.Start("GARVOTOR \uD83D\uDCE6 🗂️ 📥 🧱 💨 assimp generic", "✨ Welcome ✨\n⏳ Your import is currently running ⏳", null);
        ImplementationContainer<IBsmSlimInitializer>.Instance.Implementation.SlimInitialize();
        // The exit code is preset to -1, so the process reports failure if it ends any way other
        // than the explicit Exit(0).
        Environment.ExitCode = -1;

        var exceptionMessage = null as string;

        splash.PushText("Loading scene");

        // Exceptions are only recorded here. The caller learns of a failure from the -1 exit code.
        if (LoadVolumeObjects(file, out var collection, e => exceptionMessage = e.Message) != ErrorCode.None)
            Environment.Exit(-1);

        var serializationTool = new SerializationTool();

        var fileName = Path.GetTempFileName();

        splash.PushText("Writing to temporary file");

        // File.OpenWrite does not truncate. GetTempFileName creates an empty file, so the
        // serialized data is the entire content.
        using (var stream = File.OpenWrite(fileName))
        using (var writer= new BinaryWriter(stream))
        {
            serializationTool.WriteToStream(collection, writer);
        }

        splash.PushText("Scene has been imported. Sending data to caller");

        // This must be the only thing written to stdout, because the parent process treats the
        // whole stdout text as the file path.
        Console.Write(fileName);

        Environment.Exit(0);
    }

    /// <summary>
    /// The builder to create instances of <see cref="VolumeObject3D"/> from the given <see cref="Node"/>s.
    /// It will also accumulate named lines as <see cref="CommonDataNamedLine"/>s and named points as <see cref="CommonDataNamedPoint"/>s.
    /// </summary>
    private static void Build(Node node,
                              Matrix4x4 parentTransform,
                              IReadOnlyList<PropertyBase> properties,
                              GarvotorScene garvotorScene,
                              ref List<MeshCollection.VolumeEntry> entries,
                              ref List<CommonDataNamedLine> lines,
                              ref List<CommonDataNamedPoint> points)
    {
        if (node.Metadata != null)
        {
            if (node.Metadata.Count > 0)
            {
                // Each child gets a new list of inherited metadata instead of a mutated shared
                // one, so sibling subtrees never see each other's properties. Duplicate keys from
                // ancestors and the node are kept side by side here.
                properties = properties.Concat(ToProperties(node.Metadata)).ToList().AsReadOnly();
            }
        }

        // Assimp composes node transforms from child to root. The accumulated matrix is handed to
        // the children, so a mesh on a deep node gets every ancestor transform applied.
        var transform = node.Transform * parentTransform;

        if (node.MeshCount != 0)
        {
            for (int i = 0; i < node.MeshCount; i++)
            {
                // This indexes the dictionaries built in the constructor by the scene-wide mesh
                // index. A mesh whose primitive type matches no case below has no
                // entry and is skipped by the switch.
                var meshIndex = node.MeshIndices[i];

                switch (garvotorScene.WrapperScene.Meshes[meshIndex].PrimitiveType)
                {
                    case PrimitiveType.Triangle:
                    case PrimitiveType.Polygon:
                    case PrimitiveType.Triangle | PrimitiveType.Polygon:
                        var (volumeobject, matIndex) = garvotorScene.GetVolumeObject(node.Name, meshIndex, transform);

                        // The properties are cloned per volume, so volumes that share inherited
                        // metadata do not share property instances.
                        volumeobject.Properties.Get().ListOfProperties.UnionWith(properties.Select(p => p.CloneBase()));

                        entries.Add(new MeshCollection.VolumeEntry(volumeobject, matIndex));
                        break;

                    case PrimitiveType.Line:
                        var lineObject = garvotorScene.GetNamedLines(node.Name, meshIndex, transform);

                        lines.AddRange(lineObject);
                        break;

                    case PrimitiveType.Point:
                        var pntObject = garvotorScene.GetNamedPoints(node.Name, meshIndex, transform);

                        points.AddRange(pntObject);
                        break;
                }
            }
        }

        if (node.ChildCount != 0)
        {
            foreach (var child in node.Children)
            {
                Build(child, transform, properties, garvotorScene, ref entries, ref lines, ref points);
            }
        }
    }

    #endregion Helper

    #endregion Methods

    #region Types and members

    /// <summary>
    /// These are flags: an unsupported type can be reported as FileTypeNotSupported combined with
    /// Failed. Only None counts as success in LoadVolumeObjects.
    /// </summary>
    [Flags]
    public enum ErrorCode
    {
        None = 0,
        FileTypeNotSupported = 1 << 0,
        Failed = 1 << 1
    }

    /// <summary>
    /// This class wraps the scene, add already preselects it and translates the geometry elements of the
    /// scene into proprietary types (<see cref="GarvotorScene.Triangulations"/> and <see cref="GarvotorScene.Lines"/>
    /// as well as the <see cref="GarvotorScene.Materials"/>).
    /// </summary>
    public sealed class GarvotorScene
    {
        #region Constructors

        /// <summary>
        /// All meshes and materials are converted up front. Node traversal later only copies and
        /// transforms these cached results.
        /// </summary>
        public GarvotorScene(Scene scene)
        {
            if (scene == null)
                throw new ArgumentNullException(nameof(scene));

            WrapperScene  = scene;
            Triangulations = GetTriangulations(scene);
            Lines       = GetLines(scene);
            Materials   = GetMaterials(scene);
            Points      = GetPoints(scene);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// This method retrieves a <see cref="MeshCollection"/> based on the current assimp scene.
        /// </summary>
        /// <returns></returns>
        public MeshCollection GetVolumeObjectCollection()
        {
            return ToMeshCollection(this);
        }

        /// <summary>
        /// returns the <see cref="VolumeObject3D"/> at the given index of the current scene in <see cref="Triangulations"/>.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="index"></param>
        /// <param name="transform"></param>
        /// <returns></returns>
        public (VolumeObject3D volumeObject3D, int materialIndex) GetVolumeObject(string name, int index, Matrix4x4 transform)
        {
            // The shared triangulation is copied before it is transformed, because the same mesh
            // index can be instanced by several nodes with different transforms.
            var (triangulation, materialIndex) = Triangulations[index];

            var t = new TriangulationContainer();

            t.CopyData(triangulation);

            foreach (var point in t.PointList.Cast<Point>())
            {
                point.Transform(transform);
            }

            return (new VolumeObject3D { _Name = name, _Container = t }, materialIndex);
        }

        /// <summary>
        /// Returns the paths from the <see cref="Lines"/>.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="index"></param>
        /// <param name="transform"></param>
        /// <returns></returns>
        public IReadOnlyList<CommonDataNamedLine> GetNamedLines(string name, int index, Matrix4x4 transform)
        {
            var originalLines = Lines[index];

            var parsedLines = new List<CommonDataNamedLine>();

            foreach (var origLine in originalLines)
            {
                // The line is copied for the same reason: the cached Lines entry is reused by
                // every node that references this mesh.
                var line = origLine.CreateCopy();

                line.Name = name;

                foreach (var vertex in line.VertexList)
                {
                    vertex.Transform(transform);
                }

                parsedLines.Add(line);
            }

            return parsedLines.AsReadOnly();
        }

        /// <summary>
        /// Returns the named points from the <see cref="Points"/>.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="index"></param>
        /// <param name="transform"></param>
        /// <returns></returns>
        public IReadOnlyList<CommonDataNamedPoint> GetNamedPoints(string name, int index, Matrix4x4 transform)
        {
            var originalPoints = Points[index];

            var parsedPoints = new List<CommonDataNamedPoint>();

            foreach (var origPoint in originalPoints)
            {
                var point = origPoint.DeepCopy();

                point.Transform(transform);

                var namedPoint = new CommonDataNamedPoint { Name = name, ImportName = name, X = point.X, Y = point.Y, Z = point.Z };

                parsedPoints.Add(namedPoint);
            }

            return parsedPoints.AsReadOnly();
        }

        #endregion Methods

        #region Properties

        public IReadOnlyDictionary<int, (TriangulationContainer container, int materialIndex)> Triangulations { get; }

        public IReadOnlyDictionary<int, IReadOnlyList<CommonDataNamedLine>> Lines { get; }

        public IReadOnlyDictionary<int, IReadOnlyList<Point>> Points { get; }

        public IReadOnlyList<ProtoMaterial> Materials { get; }

        public Scene WrapperScene { get; }

        #endregion Properties
    }

    /// <summary>
    /// Simple prototype implementation of materials; will eventually be sent to the host
    /// and be transformed to proper GARVOTOR styles.
    /// </summary>
    public sealed class ProtoMaterial : SerializationInterface
    {
        #region Constructors

        public ProtoMaterial()
        {
        }

        public ProtoMaterial(string name, int transparency, Color color)
        {
            Color = color;
            Transparency = transparency;
            Name = name;
        }

        #endregion Constructors

        #region Methods

        public GARVOTORMaterial ToGarvotorMaterial()
        {
            return new GARVOTORMaterial { _Bezeichnung = Name, _Farbe = Color, _Transparenz = Transparency };
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            // Fields are read or written in the order colour, transparency, name. Changing the
            // order breaks existing files.
            if (cb.SerializationVersion == 1)
            {
                Color = cb.AddColor(Color);
                Transparency = cb.AddInt(Transparency);
                Name = cb.AddString(Name);
            }
        }

        #endregion Methods

        #region Properties

        public Color Color { get; private set; }

        public int Transparency { get; private set; }

        public string Name { get; private set; }

        #endregion Properties
    }

    public sealed class MeshCollection : SerializationInterface
    {
        #region Fields

        private readonly List<VolumeEntry> _volumes;
        private readonly List<CommonDataNamedLine> _lines;
        private readonly List<CommonDataNamedPoint> _points;
        private readonly List<ProtoMaterial> _materials;

        #endregion Fields

        #region Constructors

        public MeshCollection()
        {
            _volumes = new List<VolumeEntry>();
            _lines = new List<CommonDataNamedLine>();
            _materials = new();
            _points = new();
        }

        public MeshCollection(IEnumerable<VolumeEntry> volumes, IEnumerable<CommonDataNamedLine> lines, IEnumerable<CommonDataNamedPoint> points, IEnumerable<ProtoMaterial> materials)
        {
            if (volumes == null)
                throw new ArgumentNullException(nameof(volumes));

            if (lines == null)
                throw new ArgumentNullException(nameof(lines));

            if (points == null)
                throw new ArgumentNullException(nameof(points));

            if(materials == null)
                throw new ArgumentNullException(nameof(materials));

            _volumes = volumes.ToList();
            _lines = lines.ToList();
            _points = points.ToList();
            _materials = materials.ToList();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Each material is looked up in or added to the style management using simple equality, so
        /// repeated imports reuse existing styles.
        /// </summary>
        public IReadOnlyList<GARVOTORMaterial> GetMaterials(StyleManagement styleManagement)
        {
            return _materials.Select(m => m.ToGarvotorMaterial())
                             .Select(m => styleManagement.GetOrAddMaterial(m, StyleManagement.SimpleMaterialEquality))
                             .ToList()
                             .AsReadOnly();
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 writes volumes, lines and materials in this order, and reading must follow
            // the same order.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList(_volumes);
                cb.AddGenericObjectList(_lines);
                cb.AddGenericObjectList(_materials);
            }
        }

        #endregion Methods

        #region Properties

        public IReadOnlyList<ProtoMaterial> Materials => _materials.AsReadOnly();

        public IReadOnlyList<VolumeEntry> VolumeEntries => _volumes.AsReadOnly();

        public IReadOnlyList<CommonDataNamedLine> Lines => _lines.AsReadOnly();

        public IReadOnlyList<CommonDataNamedPoint> Points => _points.AsReadOnly();

        #endregion Properties

        /// <summary>
        /// Each entry represents volume with its own index in the given materials collection as well.
        /// </summary>
        public sealed class VolumeEntry : SerializationInterface
        {
            #region Constructors

            public VolumeEntry(VolumeObject3D volumeObject3D, int materialIndex)
            {
                // A volume is required. The material index is not range-checked against the
                // collection.
                VolumeObject3D = volumeObject3D ?? throw new ArgumentNullException(nameof(volumeObject3D));
                MaterialIndex = materialIndex;
            }

            private VolumeEntry()
            {
            }

            #endregion Constructors

            #region Methods

            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                if (cb.SerializationVersion == 1)
                {
                    // The reading side assigns through these calls, which is why the properties
                    // have private setters and a private parameterless constructor exists.
                    VolumeObject3D = cb.AddObjectNullable(VolumeObject3D);
                    MaterialIndex = cb.AddInt(MaterialIndex);
                }
            }

            #endregion Methods

            #region Properties

            public VolumeObject3D VolumeObject3D { get; private set; }

            public int MaterialIndex { get; private set; }

            #endregion Properties
        }
    }

    #endregion Types and members
}
