using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00273 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return @"Modify Stored Procedure [compatibilityVersions].[UpdateVersion] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 273;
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

                // Only the Version column changes, and only on rows where SchemaVersion,
                // MinVersion, InstallationType and AACompanyCode all equal the arguments. If no
                // row matches, nothing changes and no error is raised. For example, schema 273,
                // installation type 1 and company code 2 touch only rows carrying code 2, leaving
                // the matching row with code 0 as it was. @AACompanyCode has no default, so every
                // caller now has to supply it, and the column from Update00272 must exist first.
                string sqlCommand =
                      String.Format(
                          "ALTER PROCEDURE [compatibilityVersions].[UpdateVersion]\r\n    @InstallationType tinyint,\r\n    @SchemaVersion int,\r\n    @MinVersion char(20), \r\n   @Version char(20),\r\n    @AACompanyCode tinyint\r\nAS \r\nBEGIN    \r\n    SET NOCOUNT ON;\r\n    UPDATE CompatibilityVersions SET \r\n        Version = @Version\r\nWHERE (SchemaVersion = @SchemaVersion) AND (MinVersion = @MinVersion) AND (InstallationType = @InstallationType) AND (AACompanyCode = @AACompanyCode);\r\nEND;");
                System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                t.Wait();
                // The method's result is the helper's bool, read after Wait has ensured the task
                // finished.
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
