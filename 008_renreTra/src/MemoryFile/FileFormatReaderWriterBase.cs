/*
 * Base type for per-point record formats in a memory-mapped cloud file. Every read and write
 * method is an empty virtual, so a format that lacks a field, such as a filter index, does nothing
 * when asked to write it.
 */
using System;

namespace renreTra.MemoryFile
{
  public class FileFormatReaderWriterBase
  {
    FileToolMemoryMapping _fileMapping;

    public FileFormatReaderWriterBase()
    {
     
    }

    public FileToolMemoryMapping FileMapping
    {
      get { return _fileMapping; }
      set { _fileMapping = value; }
    }

    public virtual void ReadData(IteratorCloudBoxPointMemoryFile iterator)
    {
    }

    public virtual void WriteDataCoordinates(IteratorCloudBoxPointMemoryFile iterator)
    {
    }

    public virtual void WriteDataColors(IteratorCloudBoxPointMemoryFile iterator)
    {
    }    

    public virtual void WriteFilterIndex(IteratorCloudBoxPointMemoryFile iterator)
    {
    }

    public virtual void WriteFilterIndex(FileHeader cloudheader, Int64 fileposition, UInt16 filterindex)
    {
    }
  }
}
