/*
 * One range of systems to transfer, holding ISystemToTransferListItem UI items rather than ISystem
 * entities, with total and bounds.
 */
using System.Collections.Generic;

using Interfaces.UI.Systems;

namespace Interfaces.Entities.EntityRanges
{
    public interface ISystemsToTransferRangeInformation
    {
        int TotalSystems { set; get; }
        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<ISystemToTransferListItem> Systems { get; }
    }
}
