namespace DataModel.Backups
{
    using System;

    using Interfaces.Entities.Systems;

    using Types.General;

    /// <summary>
    /// Record of one stored backup of a system.
    /// </summary>
    public class BackupInformation : IBackupInformation
    {
        public AACompanyCode AACompanyCode { get; set; }

        public int ID { get; set; }

        public string CYMENEX { get; set; }

        public DateTime BackupDateTime { get; set; }

        public string Filename { get; set; }

        public string Username { get; set; }

        public byte[] FileHash { get; set; }
    }
}
