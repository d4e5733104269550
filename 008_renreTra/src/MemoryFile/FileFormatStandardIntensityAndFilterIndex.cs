/*
 * Uses the same layout as the standard 18-byte record and extends it to 22 bytes with an unsigned
 * 16-bit intensity and a filter index at the end. The record start is computed the same way from
 * the iterator's block position and index. Reads fill every field of the iterator in file order.
 * Besides coordinates and current colours, only the filter index can be written back, either
 * through the iterator or directly at a known record start.
 */
using System;

namespace renreTra.MemoryFile
{
  public class FileFormatStandardIntensityAndFilterIndex : FileFormatReaderWriterBase
  {
    //XYZ = Float
    //       X     Y     Z     Originalfarbe R, G, B     Farbe R, G, B     Intensity     FilterIndex
    protected const int _pointDataSize = 4         + 4               + 4         +  1 + 1 + 1          +   1 + 1 + 1        + 2          + 2; //22 Bytes

    public FileFormatStandardIntensityAndFilterIndex()
    {
     
    }

    public override void ReadData(IteratorCloudBoxPointMemoryFile iterator)
    {
      // Example: CurrentFilePosition 1000 and CurrentIndex 2 give a record start of 1000 + 2 * 22
      // = 1044, which is stored so the record can later be addressed without the iterator.
      Int64 FilePositionForPoint = iterator.CurrentFilePosition + iterator.CurrentIndex * _pointDataSize;

      //speicher Adresse des Punktes
      iterator.CurrentPointStartFilePosition = FilePositionForPoint;

      iterator.X = iterator.CloudHeader.FileMapping.ReadFloat(ref FilePositionForPoint);
      iterator.Y = iterator.CloudHeader.FileMapping.ReadFloat(ref FilePositionForPoint);
      iterator.Z = iterator.CloudHeader.FileMapping.ReadFloat(ref FilePositionForPoint);

      iterator.OriginalColorR = iterator.CloudHeader.FileMapping.ReadByte(ref FilePositionForPoint);
      iterator.OriginalColorG = iterator.CloudHeader.FileMapping.ReadByte(ref FilePositionForPoint);
      iterator.OriginalColorB = iterator.CloudHeader.FileMapping.ReadByte(ref FilePositionForPoint);

      iterator.ColorR = iterator.CloudHeader.FileMapping.ReadByte(ref FilePositionForPoint);
      iterator.ColorG = iterator.CloudHeader.FileMapping.ReadByte(ref FilePositionForPoint);
      iterator.ColorB = iterator.CloudHeader.FileMapping.ReadByte(ref FilePositionForPoint);

      // Intensity sits at record offset 18 and the filter index at offset 20, right after the six
      // colour bytes.
      iterator.Intensity = iterator.CloudHeader.FileMapping.ReadUInt16(ref FilePositionForPoint);
      iterator.FilterIndex = iterator.CloudHeader.FileMapping.ReadUInt16(ref FilePositionForPoint);
    }

    public override void WriteDataCoordinates(IteratorCloudBoxPointMemoryFile iterator)
    {
      Int64 pointershift = iterator.CurrentFilePosition + iterator.CurrentIndex * _pointDataSize;

      iterator.CloudHeader.FileMapping.WriteFloat(ref pointershift, iterator.X);
      iterator.CloudHeader.FileMapping.WriteFloat(ref pointershift, iterator.Y);
      iterator.CloudHeader.FileMapping.WriteFloat(ref pointershift, iterator.Z);
    }

    public override void WriteDataColors(IteratorCloudBoxPointMemoryFile iterator)
    {
      // Offset 12 + 3 = 15 skips the coordinates and original colours, so only the current colour
      // bytes change.
      Int64 pointershift = iterator.CurrentFilePosition + iterator.CurrentIndex * _pointDataSize + 3*sizeof(float) + 3* sizeof( byte);

      iterator.CloudHeader.FileMapping.WriteByte(ref pointershift, iterator.ColorR);
      iterator.CloudHeader.FileMapping.WriteByte(ref pointershift, iterator.ColorG);
      iterator.CloudHeader.FileMapping.WriteByte(ref pointershift, iterator.ColorB);
    }

    public override void WriteFilterIndex(IteratorCloudBoxPointMemoryFile iterator)
    {
      // Offset 12 + 3 + 3 + 2 = 20 skips the coordinates, both colour triples and the intensity;
      // for the record at 1044 the write goes to 1064.
      Int64 pointershift = iterator.CurrentFilePosition + iterator.CurrentIndex * _pointDataSize + 3 * sizeof(float) + 3 * sizeof(byte) + 3 * sizeof(byte) + 1 * sizeof(short);

      iterator.CloudHeader.FileMapping.WriteUInt16(ref pointershift, iterator.FilterIndex);
    }
    public override void WriteFilterIndex(FileHeader cloudheader, Int64 fileposition, UInt16 filterindex)
    {
      // fileposition must be the start of a record, such as the value ReadData stores in
      // CurrentPointStartFilePosition, because only the in-record offset 20 is added to it.
      Int64 pointershift = fileposition + 3 * sizeof(float) + 3 * sizeof(byte) + 3 * sizeof(byte) + 1 * sizeof(short);

      cloudheader.FileMapping.WriteUInt16(ref pointershift, filterindex);
    }

  }
}
