/*
 * Builds a named surface of two triangles and three edges, writes it to a uniquely named temporary
 * .tn3 file, then reads that file into a fresh instance and checks that both counts and the name,
 * with its non-ASCII character, survive the round trip.
 */
using System;
using System.IO;
using pelveTo;
using Xunit;

namespace Program.Tests
{
    public class pelveToTests
    {
        [Fact]
        public void WriteTinThenReadTinGivesSameCountsAndName()
        {
            string file = Path.Combine(Path.GetTempPath(), "pelveToTests-" + Guid.NewGuid().ToString("N") + ".tn3");
            var tin = new TopconTriangleIF();
            tin.SetName("Urgelände Los 2");
            tin.AddTriangle(0, 0, 100.5, 10, 0, 101, 0, 10, 100.25);
            tin.AddTriangle(10, 0, 101, 10, 10, 101.5, 0, 10, 100.25);
            tin.AddEdge(0, 0, 100.5, 10, 0, 101);
            tin.AddEdge(10, 0, 101, 10, 10, 101.5);
            tin.AddEdge(10, 10, 101.5, 0, 10, 100.25);
            Assert.True(tin.WriteTIN(file));

            var read = new TopconTriangleIF();
            // A fresh instance starts empty, so the counts checked later can only come from the
            // file.
            Assert.Equal(0, read.GetTriangleCount());
            Assert.True(read.ReadTIN(file));

            Assert.Equal(2, read.GetTriangleCount());
            Assert.Equal(3, read.GetEdgeCount());
            Assert.Equal("Urgelände Los 2", read.GetName());
        }
    }
}
