/*
 * Reports restore progress: a backup request status, counts of sections to restore and sections
 * already restored, the ID of the next section, and an integer result code.
 */
using Types.Entities.Misc;

namespace Interfaces.Services.Systems
{
    public interface IRestoreSystemInformation
    {
        BackupRequestStatus Status { get; set; }

        int SectionsToRestore { get; set; }

        int RestoredSections { get; set; }

        int NextSectionToRestoreID { get; set; }

        int ResultCode { get; set; }
    }
}
