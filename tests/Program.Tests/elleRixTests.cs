/*
 * Covers the elleRix import and geometry types. A minimal IFC4 file is run through IfcImport to
 * check the failure result and its single text message, and triangle areas are checked against
 * hand-computed values. ProjectHierarchy is exercised for tree building, spatial element
 * assignment and rejected inserts, and ElleRixVolumeObject for grouping triangles by material.
 * Apart from the temporary IFC file, which is always deleted, each test builds its own objects and
 * shares no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using elleRix.Geometry;
using elleRix.IFC;
using Xunit;

namespace Program.Tests
{
    public class elleRixTests
    {
        [Fact]
        public void TryGetGeometry_RunsThroughToStatus_WhenSdkIsMissing()
        {
            var path = Path.Combine(Path.GetTempPath(), "elleRix_" + Guid.NewGuid().ToString("N") + ".ifc");
            File.WriteAllText(path, "ISO-10303-21;\nHEADER;\nFILE_SCHEMA(('IFC4'));\nENDSEC;\nDATA;\n#1=IFCPROJECT('0YvctVUKr0kugbFTf53O9L',$,'Projekt',$,$,$,$,$,$);\nENDSEC;\nEND-ISO-10303-21;\n");
            try
            {
                var messages = new List<string>();
                // IfcImport is disposed after use; TextOutput sends every message into the list so
                // that their count can be asserted.
                using (var import = new IfcImport())
                {
                    import.TextOutput = messages.Add;
                    var success = import.TryGetGeometry(path, CancellationToken.None, IfcImportOptions.Default, out var result);

                    Assert.False(success);
                    // The failed call still produces a result object, with status OdrxLoadError,
                    // no volumes and no hierarchy.
                    Assert.Equal(IfcImportStatus.OdrxLoadError, result.Status);
                    Assert.Empty(result.Volumes);
                    Assert.Null(result.Hierarchy);
                    Assert.Single(messages);
                }
            }
            finally
            {
                // The finally block removes the temp file even when an assertion fails.
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData(0, 0, 0, 2, 0, 0, 0, 2, 0, 2.0)]
        [InlineData(1, 0, 0, 0, 1, 0, 0, 0, 1, 0.8660254037844386)]
        public void TriangleArea(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double expected)
        {
            var t = new ElleRixTriangle(new ElleRixPoint(x1, y1, z1), new ElleRixPoint(x2, y2, z2), new ElleRixPoint(x3, y3, z3));
            // The comparison is to 12 decimal places.
            Assert.Equal(expected, t.Area, 12);
        }

        [Fact]
        public void Hierarchy_BuildsTreeAndSpatials()
        {
            // The root gets id 0; AddToChild takes the parent id first, then the new id and name.
            var h = new ProjectHierarchy(0, "Projekt");
            Assert.True(h.AddToChild(0, 1, "Gelaende"));
            Assert.True(h.AddToChild(1, 2, "Gebaeude"));
            Assert.True(h.AddToChild(1, 3, "Bruecke"));
            Assert.True(h.AddSpatialElement(2, 100));

            // Four nodes: the root plus the three added ones.
            Assert.Equal(4, h.GetAllNodes().Count);
            var site = Assert.Single(h.Root.GetChildren());
            Assert.Equal("Gelaende", site.Name);
            // Names are sorted before comparing, so the test does not depend on child order.
            Assert.Equal(new[] { "Bruecke", "Gebaeude" }, site.GetChildren().Select(n => n.Name).OrderBy(n => n));
            Assert.True(h.TryGetNode(2, out var building));
            Assert.Equal(new ulong[] { 100 }, building.GetSpatials());
        }

        [Fact]
        public void Hierarchy_RejectsUnknownParentsAndRepeats()
        {
            var h = new ProjectHierarchy(0, "Projekt");
            // Parent 7 does not exist, so nothing is added.
            Assert.False(h.AddToChild(7, 1, "Waise"));
            Assert.True(h.AddToChild(0, 1, "Gelaende"));
            // Reusing id 1 is rejected even with the same parent and name.
            Assert.False(h.AddToChild(0, 1, "Gelaende"));
            Assert.False(h.AddSpatialElement(9, 100));
            Assert.True(h.AddSpatialElement(1, 100));
            // A spatial element id already on a node cannot be added to it again.
            Assert.False(h.AddSpatialElement(1, 100));
            Assert.False(h.TryGetNode(7, out _));
            // Only the root and "Gelaende" remain after the rejected calls.
            Assert.Equal(2, h.GetAllNodes().Count);
        }

        [Fact]
        public void Volume_GroupsTrianglesByEqualMaterial()
        {
            var vol = new ElleRixVolumeObject("Wand", 5, "IFCWALL", "5", Guid.Empty, null);
            var a = new ElleRixPoint(0, 0, 0);
            var b = new ElleRixPoint(1, 0, 0);
            var c = new ElleRixPoint(0, 1, 0);
            // Each material is a new instance, so grouping works only because equal color and name
            // count as the same key.
            vol.AddTriangle(new ElleRixTriangle(a, b, c), new ElleRixMaterial(new ElleRixColor(200, 10, 10, 0.5), "Beton"));
            vol.AddTriangle(new ElleRixTriangle(a, c, b), new ElleRixMaterial(new ElleRixColor(200, 10, 10, 0.5), "Beton"));
            // Grouping looks only at material: triangle winding differs between the first two and
            // they still share a group.
            vol.AddTriangle(new ElleRixTriangle(b, c, a), new ElleRixMaterial(new ElleRixColor(200, 10, 10, 0.5), "Stahl"));

            Assert.Equal(2, vol.TrianglesByColor.Count);
            // A fresh but equal material finds the Beton group, which holds the first two
            // triangles.
            Assert.Equal(2, vol.TrianglesByColor[new ElleRixMaterial(new ElleRixColor(200, 10, 10, 0.5), "Beton")].Count);
            // Guid.Empty was passed to the constructor, yet the volume ends up with a non-empty
            // Guid.
            Assert.NotEqual(Guid.Empty, vol.Guid);
        }
    }
}
