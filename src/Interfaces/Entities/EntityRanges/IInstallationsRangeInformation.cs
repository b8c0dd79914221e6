/*
 * One range of installations: total count, RangeFrom and RangeTo bounds and a get-only list of
 * IInstallation entries.
 */
using System.Collections.Generic;

using Interfaces.Entities.Installation;

namespace Interfaces.Entities.EntityRanges
{
    public interface IInstallationsRangeInformation
    {
        int TotalInstallations { set; get; }
        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<IInstallation> Installations { get; }
    }
}
