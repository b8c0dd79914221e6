/*
 * Schema step 25028 creates the stored procedure configuration.GetDefaultLicenseSettings. The
 * procedure returns the DefaultLicenseSettings_Mode and DefaultLicenseSettings_Years columns of
 * dbo.Configuration. ApplyUpdate first checks the connection, then sends the CREATE PROCEDURE
 * batch and reports the outcome as a bool. The remaining members identify the step and carry its
 * applied state for the interface.
 */
using System;
using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25028 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Computed on the first read and cached in _Guid, so later reads return the
                    // same value.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
 
        public override string Description
        {
            get { return "CREATE STORE PROCEDURE [configuration].[GetDefaultLicenseSettings]"; }
        }

        public override int SchemaVersion
        {
            get { return 25028; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 2);
                }
                return _ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return Applied; }
            set { Applied = value; }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return AppliedDateTime; }
            set { AppliedDateTime = value; }
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // CREATE PROCEDURE must be the only statement in its batch, which is why the
                // command holds nothing else. SQL Server checks the column names of an existing
                // table when a procedure is created, so Update25027 must already have added
                // DefaultLicenseSettings_Years. Because this is CREATE rather than ALTER, a second
                // run fails once the procedure exists. The procedure has no WHERE clause, so it
                // returns every Configuration row.
                string Command = @"CREATE PROCEDURE [configuration].[GetDefaultLicenseSettings]    
	AS
BEGIN
	SET NOCOUNT ON;
	SELECT DefaultLicenseSettings_Mode, DefaultLicenseSettings_Years FROM dbo.Configuration 
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, Command);
                // Waits synchronously. Any failure, including one raised by Wait, ends in the
                // catch and returns false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
