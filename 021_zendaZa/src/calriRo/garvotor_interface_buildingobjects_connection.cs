/*
 * Connection of a building object: it rebuilds its data, with the performcomplete flag passed in,
 * and supplies its calculation line.
 */
using System;
using torvaRel;
using callator;
using solsaBex;

namespace calriRo
{
    public interface garvotor_interface_buildingobjects_connection
    {
        void BuildingObjectsConnectRebuildData(Boolean performcomplete);
        CommonDataNamedLine BuildingObjectsGetCalculationLine();
    }
}
