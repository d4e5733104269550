/*
 * Writes the point-cloud file format that FileToolMemoryMapping opens: a length-prefixed marker
 * string, three Int32 version values 2, 0, 0, and then the point records box by box.
 * CreatePointcloudFile writes complete boxes from their in-memory point lists.
 * CreateOpenPointcloudFile writes only the header and hands back the open writer so that
 * ImportTool can append box data itself.
 */
using renreTra.DataStructures;
using System.IO;

namespace renreTra.MemoryFile
{
    public class MemoryFileHelperWrite
    {
        #region Constructor

        public MemoryFileHelperWrite()
        {
        }

        #endregion

        public bool CreatePointcloudFile(string filename, SinglePointCloud pc)
        {
            using (BinaryWriter Writer = new BinaryWriter(File.Open(filename, FileMode.Create, FileAccess.Write)))
            {
                Writer.Write("PointCloud_MaxFormat1");

                // ReadFileVersion reads these three values as main, second and third version, and
                // main 2 selects FileFormatStandardIntensityAndFilterIndex.
                Writer.Write(2);
                Writer.Write(0);
                Writer.Write(0);

                foreach (FileCloudBox FactBox in pc.InternalCloudHeader.GetInternalBoxList())
                    WriteCloudBox(Writer, FactBox);
            }

            // Reports success by checking that the file exists once the writer has been disposed.
            return File.Exists(filename);
        }

        public static BinaryWriter CreateOpenPointcloudFile(string filename)
        {
            // The caller owns the returned writer and must dispose it, which closes the file.
            BinaryWriter writer = new BinaryWriter(File.Open(filename, FileMode.Create, FileAccess.Write));

            writer.Write("PointCloud_MaxFormat1");
            writer.Write(2);
            writer.Write(0);
            writer.Write(0);

            return writer;
        }

        public void WriteCloudBox(BinaryWriter writer, FileCloudBox box)
        {

            // Count and start offset are recorded before the points are written, so FilePosition
            // points at the first point record of this box.
            box.BoxPointCount = box.CloudPointList.Count;
            box.FilePosition = writer.BaseStream.Position;

            foreach (CloudPoint cp in box.CloudPointList)
                WritePoint(writer, cp);

            // The in-memory list is cleared only after every point has been written out.
            box.ClearCloudPointList();
        }

        public static void WritePoint(BinaryWriter writer, CloudPoint point)
        {
            // The casts make each coordinate 4 bytes, so every record starts with 12 bytes of X, Y
            // and Z.
            writer.Write((float)point.X);
            writer.Write((float)point.Y);
            writer.Write((float)point.Z);

            // The original colour is written before the display colour, and a reader must follow
            // the same field order.
            writer.Write(point.OriginalColorR);  // red
            writer.Write(point.OriginalColorG);  // green
            writer.Write(point.OriginalColorB); // blue

            //only for visualisation temp values
            writer.Write(point.ColorR);  // red
            writer.Write(point.ColorG);  // green
            writer.Write(point.ColorB); // blue

            writer.Write(point.Intensity);

            writer.Write(point.FilterIndex);
        }
    }
}
