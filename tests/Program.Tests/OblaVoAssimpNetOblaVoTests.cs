/*
 * Checks model conversion and scene loading. A cube written as OBJ is converted to STL, loaded
 * back and measured, and several conversions that must fail are shown to return false without
 * writing output. Each test instance gets its own temporary folder, created in the constructor and
 * deleted with its contents in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assimp;
using OblaVo.AssimpNet.OblaVo;
using Xunit;

namespace Program.Tests
{
    public class OblaVoAssimpNetOblaVoTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "oblavo_" + Guid.NewGuid().ToString("N"));

        public OblaVoAssimpNetOblaVoTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        // Unit cube from (0,0,0) to (1,2,3): eight corners, six quads.
        private string WriteCubeObj()
        {
            var path = Path.Combine(_dir, "wuerfel.obj");
            File.WriteAllText(path,
                "o Wuerfel\n" +
                "v 0 0 0\nv 1 0 0\nv 1 2 0\nv 0 2 0\nv 0 0 3\nv 1 0 3\nv 1 2 3\nv 0 2 3\n" +
                "f 1 4 3 2\nf 5 6 7 8\nf 1 2 6 5\nf 2 3 7 6\nf 3 4 8 7\nf 4 1 5 8\n");
            return path;
        }

        [Fact]
        public void Convert_ObjToStl_AndReadBack()
        {
            var src = WriteCubeObj();
            var reports = new List<(bool success, bool hasScene)>();

            // The callback fires twice here: first with a scene but no success, then with success,
            // as the expected report list shows.
            var ok = ModelConverter.convert(new[] { src }, _dir, ModelType.stl, p => reports.Add((p.success, p.scene != null)), PostProcessSteps.None);

            Assert.True(ok);
            Assert.Equal(new[] { (false, true), (true, true) }, reports);
            var stl = Path.Combine(_dir, "wuerfel.stl");
            var scene = SceneUtil.loadScene(stl);
            // STL keeps only triangles, so the six quads come back as twelve faces.
            Assert.Equal(12, scene.Meshes.Sum(m => m.Faces.Count));
            var centre = SceneUtil.computeBoundingBox(scene, out var min, out var max);
            Assert.Equal((0f, 0f, 0f), (min.X, min.Y, min.Z));
            Assert.Equal((1f, 2f, 3f), (max.X, max.Y, max.Z));
            // The centre is the midpoint of min and max: ((0+1)/2, (0+2)/2, (0+3)/2) = (0.5, 1,
            // 1.5).
            Assert.Equal((0.5f, 1f, 1.5f), (centre.X, centre.Y, centre.Z));
        }

        [Fact]
        public void Convert_ReportsFailure_ForUnsupportedOrSameFormat()
        {
            var src = WriteCubeObj();
            var other = Path.Combine(_dir, "modell.3ds");
            File.WriteAllBytes(other, new byte[] { 0x4D, 0x4D, 0, 0 });

            // The refused cases are an FBX target, a 3DS file that does not load, OBJ to OBJ, and
            // a null source list. Each returns false rather than throwing.
            Assert.False(ModelConverter.convert(new[] { src }, _dir, ModelType.fbx, null, PostProcessSteps.None));
            Assert.False(ModelConverter.convert(new[] { other }, _dir, ModelType.stl, null, PostProcessSteps.None));
            Assert.False(ModelConverter.convert(new[] { src }, _dir, ModelType.obj, null, PostProcessSteps.None));
            Assert.False(ModelConverter.convert(null, _dir, ModelType.stl, null, PostProcessSteps.None));
            Assert.False(File.Exists(Path.Combine(_dir, "modell.stl")));
            // Loading an unreadable file throws a plain Exception whose message starts with the
            // fixed text and the path.
            var ex = Assert.Throws<Exception>(() => SceneUtil.loadScene(other));
            Assert.StartsWith("failed to read file: " + other, ex.Message);
        }
    }
}
