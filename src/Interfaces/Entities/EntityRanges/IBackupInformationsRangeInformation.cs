using System.Collections.Generic;

using Interfaces.Entities.Systems;

using Types.General;

namespace Interfaces.Entities.EntityRanges
{
    /// <summary>
    /// One page of backups, filtered by company code and CYMENEX.
    /// </summary>
    public interface IBackupInformationsRangeInformation
    {
        // Filters.
        AACompanyCode AACompanyCode { set; get; }
        string CYMENEX { set; get; }

        int TotalBackups { set; get; }
        int RangeFrom { set; get; }
        int RangeTo { set; get; }

        List<IBackupInformation> Backups { get; }
    }
}
