/*
 * Reads and writes fixed 18-byte point records: three floats X, Y and Z, then the original RGB
 * bytes and the current RGB bytes. Each call finds the record start from the iterator's
 * CurrentFilePosition plus CurrentIndex times the record size. It then moves a position variable
 * forward through the mapping's Read and Write calls, which advance it by ref. Coordinates and
 * current colours can be written separately, while original colours are only read.
 */
using System;

namespace renreTra.MemoryFile
{
  public class FileFormatStandard : FileFormatReaderWriterBase
  {
    //       X     Y     Z     Originalfarbe R, G, B     Farbe R, G, B
    protected const int _pointDataSize = 4         + 4               + 4         +  1 + 1 + 1          +   1 + 1 + 1; //18 Bytes
    
    public FileFormatStandard()
    {
     
    }

    public override void ReadData(IteratorCloudBoxPointMemoryFile iterator)
    {
            // Example: with CurrentFilePosition 1000 and CurrentIndex 3, the record starts at 1000
            // + 3 * 18 = 1054; that start is kept on the iterator before the fields are read in
            // file order.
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
    }

    public override void WriteDataCoordinates(IteratorCloudBoxPointMemoryFile iterator)
    {
      // Writes only the first 12 bytes of the record, leaving both colour triples unchanged.
      Int64 pointershift = iterator.CurrentFilePosition + iterator.CurrentIndex * _pointDataSize;

      iterator.CloudHeader.FileMapping.WriteFloat(ref pointershift, iterator.X);
      iterator.CloudHeader.FileMapping.WriteFloat(ref pointershift, iterator.Y);
      iterator.CloudHeader.FileMapping.WriteFloat(ref pointershift, iterator.Z);
    }
    public override void WriteDataColors(IteratorCloudBoxPointMemoryFile iterator)
    {
      // Skipping 12 coordinate bytes and 3 original-colour bytes puts the write at record offset
      // 15, so the original colours are never overwritten.
      Int64 pointershift = iterator.CurrentFilePosition + iterator.CurrentIndex * _pointDataSize + 3*sizeof(float) + 3* sizeof( byte);

      iterator.CloudHeader.FileMapping.WriteByte(ref pointershift, iterator.ColorR);
      iterator.CloudHeader.FileMapping.WriteByte(ref pointershift, iterator.ColorG);
      iterator.CloudHeader.FileMapping.WriteByte(ref pointershift, iterator.ColorB);
    }
  }
}
