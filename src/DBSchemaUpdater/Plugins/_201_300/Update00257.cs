/*
 * Schema update plugin that creates the procedure adminTool.GetInstallationsByAACompanyCode, which
 * returns every Installations row with a given AACompanyCode. The table name is inserted through
 * DatabaseUtils.GetDBTableName before the CREATE runs synchronously after the connection check.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00257 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;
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
                return @"Create Stored Procedure [adminTool].[GetInstallationsByAACompanyCode] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 257;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 9, 19);
                }
                return _ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy in which every field is copied, including those declared in
            // DatabaseUpdatePluginBase.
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

                // This is CREATE, not ALTER, so the procedure must not exist yet; on a database
                // that already has it the statement fails. The body has no BEGIN/END and runs to
                // the end of the batch. @AACompanyCode has no default, so every caller must pass
                // it. For code 3 the procedure returns all installations whose AACompanyCode is 3,
                // and no rows when none match.
                string sqlCommand =
                    String.Format(
                    "CREATE PROCEDURE adminTool.GetInstallationsByAACompanyCode\r\n        @AACompanyCode tinyint\r\n    AS     \r\n        SET NOCOUNT ON;\r\n        SELECT * FROM {0} WHERE AACompanyCode = @AACompanyCode;",
                        DatabaseUtils.GetDBTableName("Installations"));
                System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);                
                // ApplyUpdate returns only after the command has completed or failed.
                t.Wait();
                return t.Result;
            }
            catch
            {
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }
    }
}
