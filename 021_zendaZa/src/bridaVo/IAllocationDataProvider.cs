/*
 * A source of allocation data. It can be asked whether it has any, which AllocationType values it
 * backs, and for items by type or by Guid.
 */
using System;
using System.Collections.Generic;

namespace bridaVo
{
    public interface IAllocationDataProvider
    {
        bool HasAllocationData();

        IEnumerable<AllocationType> AllocationTypeBacking();

        string AllocationDescription();

        IAllocationDataGuid GetAllocationDataByGuid(Guid guid, AllocationType type);

        IList<IAllocationData> GetAllocationData(AllocationType type);
    }
}
