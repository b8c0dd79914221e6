using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00274 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return @"Add Stored Procedure [compatibilityVersions].[SelectAllCompatibilityVersionsByAACompanyCode] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 274;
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

                // CREATE requires that the procedure not exist yet. @AACompanyCode defaults to 0,
                // so a call with no argument returns the rows with code 0, including those
                // backfilled with 0 by Update00272. The table is named dbo.CompatibilityVersions
                // directly rather than through GetDBTableName. With no placeholders, String.Format
                // returns the text unchanged.
                string sqlCommand =
                    String.Format("CREATE PROCEDURE [compatibilityVersions].[SelectAllCompatibilityVersionsByAACompanyCode]\r\n @AACompanyCode tinyint = 0\r\nAS\r\nBEGIN\r\n SET NOCOUNT ON;\r\n SELECT * FROM dbo.CompatibilityVersions WHERE (AACompanyCode = @AACompanyCode) ORDER BY SchemaVersion; \r\nEND;");
                System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);                
                t.Wait();
                return t.Result;
            }
            catch
            {
                // Any exception, including the AggregateException that Wait throws for a faulted
                // task, is reported as false.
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
