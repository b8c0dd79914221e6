/*
 * Plugin for schema version 590 that renames two Configuration columns with SQL Server's
 * sp_rename: DCSBaseURL becomes CLIQGoDCSBaseURL and DCSCertificatePassword becomes
 * CLIQGoDCSCertificatePassword. After the connection check the two renames run one after the
 * other, each awaited with Wait before the next starts. Any exception makes ApplyUpdate return
 * false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    class Update00590 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Public Properties
        public override Guid ID
        {
            get
            {
                if(_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "Alter Configuration table to change DCSBaseURL name"; } }

        public override int SchemaVersion { get { return 590; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 30);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Public Methods
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // With 'COLUMN', sp_rename takes the old name qualified by the table and the new
                // name unqualified. It raises an error if the old column no longer exists, for
                // example when this update runs a second time.
                var updateStatement = @"EXEC sp_rename 'Configuration.DCSBaseURL', 'CLIQGoDCSBaseURL', 'COLUMN'";
                var task = DatabaseUtils.ExecuteNonQuery(connection, updateStatement);
                // A rename that throws ends the method in the catch, so when the first one throws,
                // the second is never started.
                task.Wait();
                var updateStatement2 = @"EXEC sp_rename 'Configuration.DCSCertificatePassword', 'CLIQGoDCSCertificatePassword', 'COLUMN'";
                var task1 = DatabaseUtils.ExecuteNonQuery(connection, updateStatement2);
                task1.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
