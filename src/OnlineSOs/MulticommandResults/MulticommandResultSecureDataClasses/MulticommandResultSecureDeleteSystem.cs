using OnlineSOs.Enumerations.Systems;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    /// <summary>
    /// Result of deleting a system. No defaults are set, so CYMENEX stays null and SystemType takes its
    /// zero enum value.
    /// </summary>
    public class MulticommandResultSecureDeleteSystem
    {
        public MulticommandResultSecureDeleteSystem()
        {
        }

        public int IDInstallation { get; set; }
        public int IDSystem { get; set; }
        /// <summary>
        /// Marks the system as deleted rather than removing it.
        /// </summary>
        public bool SetAsDeleted { get; set; }
        public SystemSOType SystemType { get; set; }

        public string CYMENEX { get; set; }
    }
}
