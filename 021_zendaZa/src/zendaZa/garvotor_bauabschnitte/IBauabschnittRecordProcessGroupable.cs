using solsaBex;
using telsaLor;

namespace zendaZa.garvotor_bauabschnitte
{
    /// <summary>
    /// A schedule item that can be a member of a <see cref="Bauabschnitt_ProcessGroup{T}"/>: it is found by its GUID
    /// and carries a name and a time span (part areas and the groups themselves).
    /// </summary>
    public interface IBauabschnittRecordProcessGroupable : InterfaceReferenceGUID, IBauabschnittNamedTimeSpan
    {
    }
}
