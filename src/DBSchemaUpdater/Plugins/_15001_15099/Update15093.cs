/*
 * Adds schema step 15093, which creates a stored procedure that inserts one Firmwares row from
 * parameters. The row includes its ASIC and firmware types, version numbers, four Features_ fields
 * and the caller's Guid. ID and ReleaseDateTime are computed on the first read into backing
 * fields, and Clone copies those fields as they stand. ApplyUpdate sends the CREATE PROCEDURE text
 * only when DatabaseUtils reports the connection ready, then waits for it and returns its outcome,
 * with any exception turned into false.
 */
namespace DBSchemaUpdater.Plugins._15001_15099
{
    using System;

    using DBSchemaUpdater.Utils;
    using DBSchemaUpdater.Utils.Misc;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    /// <summary>
    /// The update 15093.
    /// </summary>
    public class Update15093 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The _guid.
        /// </summary>
        private Guid _Guid;

        /// <summary>
        /// The _release date time.
        /// </summary>
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Gets the unique plugin ID, which contains the information about the release
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The empty Guid stands for not yet computed. After the first read, the getter
                // returns the value derived from the DNS namespace and this type's full name
                // straight from the field.
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public override string Description
        {
            get
            {
                // This text and the procedure name in CmdText are separate literals, so a change
                // to one must be made to the other.
                return @"CREATE STORE PROCEDURE [firmwares].[RestoreFirmwareFromBackup]";
            }
        }

        /// <summary>
        /// Gets the schema version.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 15093;
            }
        }

        /// <summary>
        /// Gets the release date time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2016, 10, 11);
                }

                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// Makes a copy of the plugin
        /// </summary>
        /// <returns>
        /// The clone.
        /// </returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy, so a cached ID and release date go with the clone if they
            // were already read.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Applies the schema update.
        /// </summary>
        /// <param name="connection">
        /// The connection.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // With a connection that is not ready, no SQL is sent and the step just reports
                // false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Only RecordVersion has a default, so all of the other 23 parameters must be
                // passed or SQL Server rejects the call. The column list places ASICType and
                // FirmwareType before Name, and VALUES follows that order, so a new column needs
                // the same position in both lists. CreationInfo_DateTime is smalldatetime and
                // keeps time only to the minute. A second run fails because CREATE PROCEDURE does
                // not replace an existing procedure.
                const string CmdText = @"CREATE PROCEDURE [firmwares].[RestoreFirmwareFromBackup]
   @IDInstallation int,
   @ID int,
   @Name nvarchar(50), 
   @Notes nvarchar(max),
    @ASICType tinyint,    
   @FirmwareType tinyint,    
    @Deleted bit,
    @Active bit,    
    @Assigned bit,
    @Filename nvarchar(30),
    @CreationInfo_Mode tinyint,
    @CreationInfo_Username nvarchar(50),
    @CreationInfo_DateTime smalldatetime,
    @Version_Major int,
    @Version_Minor int,
    @Version_Stamp int,
    @Features_SupportRemotePDAlternativeFCodes bit,
    @Features_Unreleased bit,
    @Features_SupportCLIQGO bit,
    @Features_RemotePDOptions tinyint,
    @AACompanyCode tinyint,
    @BinarySize int,
    @RecordVersion int = 0,
    @Guid uniqueidentifier
AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO Firmwares (IDInstallation, ID, ASICType, FirmwareType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, 
CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp, Features_SupportRemotePDAlternativeFCodes, Features_Unreleased, Features_SupportCLIQGO, 
                Features_RemotePDOptions,AACompanyCode, BinarySize, RecordVersion, Guid)
    VALUES (@IDInstallation, @ID, @ASICType, @FirmwareType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, 
@CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp, @Features_SupportRemotePDAlternativeFCodes, @Features_Unreleased,  @Features_SupportCLIQGO,
            @Features_RemotePDOptions,@AACompanyCode, @BinarySize, @RecordVersion, @Guid);
END;";


                var task = DatabaseUtils.ExecuteNonQuery(connection, CmdText);
                // Blocks until the command ends, and a faulted task throws here into the catch.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any exception, including one from the wait, is reduced to false and its message
                // is dropped.
                return false;
            }
        }
    }
}
