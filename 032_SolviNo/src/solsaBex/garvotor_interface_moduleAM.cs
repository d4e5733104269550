/*
 * Axis module contract: registration, a read-only axis list, deleting a track-width item by line
 * and group name, and creating an axis gradient.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface garvotor_interface_moduleAM
    {
        void IF_RegisterModule();

        /// <summary>
        /// The IReadOnlyList gives callers no way to add or remove axes through this list.
        /// </summary>
        IReadOnlyList<IAxisObject> GetAxisList();

        bool IF_DeleteAxisTrackWidthItemByLine(string lineName, string LinegroupName);

        garvotor_interface_AxisGradient IF_CreateAxisGradient();

    }
}
