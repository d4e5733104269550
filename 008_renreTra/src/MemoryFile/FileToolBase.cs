/*
 * Supplies a do-nothing default for positioned reads and writes of bytes, 16-, 32- and 64-bit
 * integers, floats and doubles: each read returns zero and each write does nothing, so a subclass
 * overrides only the operations its storage backs.
 */
namespace renreTra.MemoryFile
{
    public class FileToolBase : IFileRead
    {
        public FileToolBase() { }

        /// <summary>
        /// The base leaves ReaderPosition unchanged; callers that chain several reads on one
        /// position variable depend on overrides advancing it past each value.
        /// </summary>
        public virtual byte ReadByte(ref long ReaderPosition)
        {
            return 0;
        }

        public virtual void WriteByte(ref long ReaderPosition, byte value)
        {
        }

        public virtual short ReadInt16(ref long ReaderPosition)
        {
            return 0;
        }

        public virtual ushort ReadUInt16(ref long ReaderPosition)
        {
            return 0;
        }

        public virtual void WriteUInt16(ref long ReaderPosition, ushort value)
        {
        }

        public virtual int ReadInt32(ref long ReaderPosition)
        {
            return 0;
        }

        public virtual long ReadInt64(ref long ReaderPosition)
        {
            return 0;
        }

        public virtual float ReadFloat(ref long ReaderPosition)
        {
            return 0;
        }

        public virtual void WriteFloat(ref long ReaderPosition, float value)
        {
        }

        public virtual double ReadDouble(ref long ReaderPosition)
        {
            return 0;
        }
    }
}
