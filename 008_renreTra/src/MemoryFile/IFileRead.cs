/*
 * Reads one numeric value per call at a caller-held position, passed by reference so each read can
 * update it.
 */
namespace renreTra.MemoryFile
{
    public interface IFileRead
    {
        byte ReadByte(ref long ReaderPosition);

        short ReadInt16(ref long ReaderPosition);
        int ReadInt32(ref long ReaderPosition);
        long ReadInt64(ref long ReaderPosition);
        float ReadFloat(ref long ReaderPosition);
        double ReadDouble(ref long ReaderPosition);
    }
}
