using System.Collections.Generic;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Types.General;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of the backups of a system: its company code and CYMENEX, the bounds asked for,
    /// the total there is, and the backups read.
    /// </summary>
    public class BackupInformationsRangeInformation : IBackupInformationsRangeInformation
    {
        public BackupInformationsRangeInformation(AACompanyCode aaCompanyCode, string cymenex, int rangeFrom, int rangeTo, int totalBackups)
        {
            AACompanyCode = aaCompanyCode;
            CYMENEX = cymenex;
            RangeFrom = rangeFrom;
            RangeTo = rangeTo;
            TotalBackups = totalBackups;
        }

        public AACompanyCode AACompanyCode { get; set; }
        public string CYMENEX { get; set; }
        public int TotalBackups { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<IBackupInformation> Backups { get; } = new List<IBackupInformation>();
    }
}
