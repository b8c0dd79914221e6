/*
 * Metadata for one backup: company code, ID, CYMENEX value, time, file name, user and a FileHash
 * byte array.
 */
namespace Interfaces.Entities.Systems
{
    using System;


    using Types.General;

    // DAT
    public interface IBackupInformation
    {
        AACompanyCode AACompanyCode { get; set; }

        int ID { get; set; }

        string CYMENEX { get; set; }

        DateTime BackupDateTime { get; set; }

        string Filename { get; set; }

        string Username { get; set; }

        byte[] FileHash { get; set; }
    }
}
