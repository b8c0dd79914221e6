/*
 * One range of remote PDs filtered by RemotePDType, with total count, range bounds and a get-only
 * list of IRemotePD entries.
 */
using System.Collections.Generic;

using Interfaces.Entities.Systems;

using Types.Entities.CLIQ;

namespace Interfaces.Entities.EntityRanges
{
    public interface IRemotePDsRangeInformation
    {
        // Filters.
        RemotePDType RemotePDType { set; get; }

        int TotalRemotePDs { set; get; }
        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<IRemotePD> RemotePDs { get; }
    }
}
