/*
 * Schema update plugin that creates adminTool.GetUsersByAACompanyCode, which lists users belonging
 * to installations with a given AACompanyCode. Both table names come from
 * DatabaseUtils.GetDBTableName and are substituted into the CREATE text. The text then runs
 * through the check, execute and wait sequence.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00258 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return @"Create Stored Procedure [adminTool].[GetUsersByAACompanyCode] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 258;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 9, 22);
                }
                return _ReleaseDateTime;
            }
        }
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

                // {0} is the Users table (t1) and {1} the Installations table (t2). The company
                // filter sits in the ON clause of an INNER JOIN, which returns the same rows as
                // putting it in WHERE. A user appears when its installation's AACompanyCode equals
                // the argument. SELECT * returns the columns of both tables side by side. CREATE
                // means the procedure must not exist yet, and the parameter has no default.
                string sqlCommand =
                    String.Format(
                    "CREATE PROCEDURE adminTool.GetUsersByAACompanyCode\r\n        @AACompanyCode tinyint\r\n    AS     \r\n        SET NOCOUNT ON;\r\n        SELECT * FROM {0} AS t1 INNER JOIN {1} AS t2 ON t2.AACompanyCode = @AACompanyCode AND t1.IDInstallation = t2.ID;",
                        DatabaseUtils.GetDBTableName("Users"),
                        DatabaseUtils.GetDBTableName("Installations"));
                System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                t.Wait();
                // True only when the helper reports success for the executed command.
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
