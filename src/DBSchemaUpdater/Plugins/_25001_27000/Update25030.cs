/*
 * Schema step 25030 redefines configuration.GetDefaultLicenseSettings so its result set also
 * carries RecordVersion, next to the two default-licence columns. ApplyUpdate sends the ALTER
 * batch through the same check, wait and catch sequence as the other steps, so any error becomes
 * false.
 */
using System;
using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25030 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Lazy creation means the Guid is built only when ID is first read, not when
                    // the plugin is constructed.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
 
        public override string Description
        {
            get { return "ALTER STORE PROCEDURE [configuration].[GetDefaultLicenseSettings] to add RecordVersion"; }
        }

        public override int SchemaVersion
        {
            get { return 25030; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 3);
                }
                return _ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            // The copy keeps whatever ID and release date were already cached on this instance.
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

                // ALTER PROCEDURE needs the procedure created by Update25028, so this step has to
                // run after it. The whole body is replaced, so the two earlier columns are listed
                // again. The result columns come in the order Mode, Years, RecordVersion, which
                // matters to any reader that works by position. Running the step again just
                // rewrites the same body.
                string Command = @"ALTER PROCEDURE [configuration].[GetDefaultLicenseSettings]    
	AS
BEGIN
	SET NOCOUNT ON;
	SELECT DefaultLicenseSettings_Mode, DefaultLicenseSettings_Years, RecordVersion FROM dbo.Configuration 
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, Command);
                // A false result from ExecuteNonQuery is passed straight through, the same as a
                // caught exception.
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
