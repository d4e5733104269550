using caldero;

namespace fennoNor.garvotor_sql
{
    /// <summary>
    /// Object that is stored as a serialized blob (BlobContainer) in an SQL table.
    /// </summary>
    public interface ISQLSerialization : SerializationInterface
    {
    }
}
