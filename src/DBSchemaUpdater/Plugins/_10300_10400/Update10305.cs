/*
 * Redefines the stored procedure downloaders.CreateDownloader so that it inserts one row into
 * Downloaders, taking Name and CreationInfo_Username as nvarchar(50), Notes as nvarchar(max) and
 * Filename as nvarchar(30). The overridden properties supply an ID, a schema version and a release
 * stamp. ID and ReleaseDateTime are computed on first read and cached in private fields.
 * ApplyUpdate checks the connection, sends one ALTER PROCEDURE batch, blocks until it completes
 * and reports any exception as false.
 */
using System;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    /// <summary>
    /// Change in Store Procedure downloaders.CreateDownloader
    /// </summary>
    public class Update10305 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Properties

        /// <summary>
        /// Cache for ID; default(Guid) marks it as not yet computed.
        /// </summary>
        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion Private Properties

        #region Public Properties

        /// <summary>
        /// Built from the namespace constant and the full type name, so renaming the class or
        /// moving it to another namespace changes what GuidUtils.Create receives.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description => @"Change Downloaders Name to nvarchar(50), Note to nvarchar(max), Filename to nvarchar(30) and 
        CreationInfo_username to nvarchar(50) Not Null in Store Procedure downloaders.CreateDownloader";

        public override int SchemaVersion => 10305;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 20);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// MemberwiseClone copies both cached fields by value, so a clone made after ID was first
        /// read keeps that ID without recomputing it.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER PROCEDURE succeeds only when the procedure already exists; SET NOCOUNT OFF
                // keeps the row-count message for the insert.
                const string query =
                @"ALTER PROCEDURE [downloaders].[CreateDownloader]
    @IDInstallation int,
   @ID int,
   @Name nvarchar(50), 
   @Notes nvarchar(max),
   @DownloaderType tinyint,    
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
    @AACompanyCode tinyint
AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO Downloaders (IDInstallation, ID, DownloaderType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, CreationInfo_DateTime, 
                    Version_Major, Version_Minor, Version_Stamp,AACompanyCode)
    VALUES (@IDInstallation, @ID, @DownloaderType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, @CreationInfo_DateTime, 
            @Version_Major, @Version_Minor, @Version_Stamp,@AACompanyCode)
END";

                // Wait blocks the calling thread; a faulted task makes Wait throw an
                // AggregateException, which the catch turns into false.
                var task = DatabaseUtils.ExecuteNonQuery(connection, query);
                task.Wait();
                return task.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion Public Methods
    }
}
