/*
 * Redefines the stored procedure [adminTool].[CreateConfiguration] as schema step 603. The new
 * definition inserts one Configuration row from seven parameters and takes no theme parameter. The
 * surrounding members repeat the plugin pattern: a cached type-derived ID, fixed metadata, and an
 * ApplyUpdate that blocks on the command and turns exceptions into false.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00603 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for the ID getter. The default value means it has not been computed yet.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The ID is derived from the type name, so each plugin class feeds its own name
                // into GuidUtils.Create.
                if(_Guid == default(Guid))
                {
                    //A prebuilded GUID is used to prevent that if a update is, because some reason, released two timer the end user system 
                    //recieve two ID id DBs.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter stored procedure [adminTool].[CreateConfiguration] to remove UIDefaultTheme"; }
        }

        public override int SchemaVersion
        {
            get { return 603; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 2, 3);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone copies every field, including the cached ID and release date, into the
        /// new instance.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // ALTER PROCEDURE needs the procedure to exist already; if it does not, the
                // command fails and the method returns false. Every parameter except
                // @AACompanyCode has a default, so callers must always pass that one. The seven
                // column names in the INSERT list match the seven VALUES entries one to one. SET
                // NOCOUNT ON stops SQL Server from sending row-count messages.
                string commandSql = string.Format(@"ALTER PROCEDURE [adminTool].[CreateConfiguration]    
    @CLIQGoDCSBaseURL char(200) = '',
    @CLIQGoDCSCertificatePassword varbinary(32) = null,
    @CLIQWebManagerDCSBaseURL char(200) = '',
    @CLIQWebManagerDCSCertificatePassword varbinary(32) = null,   
    @CLIQGoSerialNumberRangeFrom bigint = 1,
    @CLIQGoSerialNumberRangeTo bigint = 4294967295,
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO Configuration (CLIQGoDCSBaseURL,CLIQGoDCSCertificatePassword,CLIQWebManagerDCSBaseURL,CLIQWebManagerDCSCertificatePassword,AACompanyCode,CLIQGoSerialNumberRangeFrom,
        CLIQGoSerialNumberRangeTo) 
        VALUES (@CLIQGoDCSBaseURL,@CLIQGoDCSCertificatePassword,@CLIQWebManagerDCSBaseURL,@CLIQWebManagerDCSCertificatePassword,@AACompanyCode,@CLIQGoSerialNumberRangeFrom,
        @CLIQGoSerialNumberRangeTo);
END;");

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandSql);
                // A fault in the task is rethrown by Wait and ends in the catch block.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Explicit interface implementations that pass straight through to the base storage.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
