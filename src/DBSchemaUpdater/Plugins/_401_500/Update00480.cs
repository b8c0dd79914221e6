/*
 * Creates the procedure [brandingCodes].[CreateBrandingCode], which inserts one Code and Brand
 * pair into the branding codes table. The table name is not fixed in the text;
 * DatabaseUtils.GetDBTableName supplies it, and string.Format splices it into the SQL before the
 * single batch is executed and waited on synchronously.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00480 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The value is cached per instance, and a memberwise clone keeps the same value.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }            
        }
        public override string Description => "Create new stored procedure CreateBrandByCode";
        public override int SchemaVersion => 480;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 11);
                }
                return _ReleaseDateTime;
            }
        }

        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // {0} is replaced by the resolved table name, while the values themselves still
                // travel as procedure parameters at call time. A @Brand declared as char with no
                // length holds a single character.
                string sqlCommandText = string.Format(@"CREATE PROCEDURE [brandingCodes].[CreateBrandingCode]
@Code int,
@Brand char
AS
BEGIN
   SET NOCOUNT ON;
    INSERT INTO {0} (Code, Brand) VALUES (@Code, @Brand)
END;", DatabaseUtils.GetDBTableName("BrandingCodes"));
                Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, sqlCommandText);
                ret.Wait();
                return ret.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
