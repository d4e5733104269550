using System.IO;
using System.Linq;
using evneVio;
using Xunit;

namespace Program.Tests
{
    public partial class evneVioTests
    {
        /// <summary>
        /// The ribbon's move/rotate edit (EditGeometry with GripEdit): the front wall picked,
        /// its end grip picked and moved 2 m along the wall, then Escape at the next grip choice
        /// ends the edit. The wall's end follows, and its volume follows its new length.
        /// </summary>
        [Fact]
        public void EditGeometry_WallEndMoved_VolumeFollows()
        {
            string dir = TempDir();
            Fachkonzept fk = StartModule();
            DrawStorey(fk, dir);
            HB_Bauteil wall = fk._HBData._BauteilList.Values.Where(p => p.GetGeoObject() is HB_GeoWand).OrderBy(p => p._StartPoint.Y + p._EndPoint.Y).First();

            AsUser(() => fk.EditGeometry(EditMode.GripEdit), 5, -0.15, 0, 0, -2, 0);

            Assert.Equal(-2, wall._EndPoint.X, 1);
            double length = wall._StartPoint.X - wall._EndPoint.X;
            Assert.Equal((length - 0.3) * 0.3 * 2.55, wall._Volumen, 3);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The move edit with the wall's start grip moved 4 m along the wall: the end is carried
        /// along, so the wall keeps its length.
        /// </summary>
        [Fact]
        public void EditGeometry_WallStartMoved_EndFollows()
        {
            string dir = TempDir();
            Fachkonzept fk = StartModule();
            DrawStorey(fk, dir);
            HB_Bauteil wall = fk._HBData._BauteilList.Values.Where(p => p.GetGeoObject() is HB_GeoWand).OrderBy(p => p._StartPoint.Y + p._EndPoint.Y).First();

            AsUser(() => fk.EditGeometry(EditMode.MoveEdit), 5, -0.15, 10, 0, 14, 0);

            Assert.Equal(14, wall._StartPoint.X, 1);
            Assert.Equal(4, wall._EndPoint.X, 1);
            Directory.Delete(dir, true);
        }
    }
}
