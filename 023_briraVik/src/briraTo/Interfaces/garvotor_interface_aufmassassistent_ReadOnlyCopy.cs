/*
 * Declares an internal interface whose IF_GetReadyOnlyCopy returns an object and whose read-only
 * ObjectStatus returns an Aufmassassistent_DataObjectStatus, and a public interface whose IF_GetID
 * returns a Guid.
 */
using System;

namespace briraTo.Interfaces
{
    interface garvotor_interface_aufmassassistent_ReadOnlyCopy
    {
        object IF_GetReadyOnlyCopy();

        briraTo.DataStructures.Aufmassassistent_DataObjectStatus ObjectStatus { get; }
    }


    public interface garvotor_interface_aufmassassistent_IdentifikationsNummer
    {
        Guid IF_GetID();
    }
}
