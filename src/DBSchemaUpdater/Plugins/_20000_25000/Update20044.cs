/*
 * Redefines the stored procedure that summarises a system's remote PDs, returning two type counts
 * and a list record version through output parameters. The properties identify this step and its
 * schema version. ApplyUpdate sends the ALTER script over the caller's connection, blocks until it
 * completes and returns true or false, with exceptions turned into false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._20000_25000
{
    public class Update20044 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields...

        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin implementation (public overrided & implemented realization)...

        #region Propeties...

        /// <summary>
        /// Computed on first read from the DNS namespace and this type's name, then reused from
        /// _Guid.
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

        public override string Description
        {
            get
            {
                return "Change the stored procedure [remotePDs].[GetRemotePDsSummaryByType] to return the list record version correct";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 20044;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 28);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Public actions...

        /// <summary>
        /// Shallow copy, carrying cached values.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that fails the readiness check ends the update with false; nothing
                // is executed.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // The list version is read with IDList 19 and the IDInstallation parameter;
                // a missing row gives 0 instead of NULL.
                string _sCommand = @"ALTER PROCEDURE [remotePDs].[GetRemotePDsSummaryByType]
@IDInstallation int = 0,
@IDSystem int = 0,
@WallPDs int OUTPUT,
@MobilePDs int OUTPUT,
@ListRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT ON;

    SET @WallPDs = (SELECT COUNT(1) FROM RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (RemotePDType = 1) AND (Deleted = 0))
    SET @MobilePDs = (SELECT COUNT(1) FROM RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (RemotePDType = 2) AND (Deleted = 0))
   
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 19);
    IF @ListRecordVersion IS NULL SET @ListRecordVersion = 0 
END;";
                // The script counts only rows with Deleted = 0: RemotePDType 1 feeds @WallPDs and
                // type 2 feeds @MobilePDs, so rows of any other type appear in neither. For
                // example, types 1, 1, 2 and 3 give 2 and 1. ALTER needs the procedure to exist
                // already.
                var task = DatabaseUtils.ExecuteNonQuery(connection, _sCommand);
                task.Wait();
                // The Boolean outcome of running the ALTER script, not a result of the procedure
                // itself.
                return task.Result;
            }
            catch { return false; }
        }
        #endregion

        #endregion
    }
}
