/*
 * Creates [brandingCodes].[CheckIfBrandExist], which sets an output bit telling whether any row in
 * the branding codes table has the given Brand. The table name comes from
 * DatabaseUtils.GetDBTableName and is formatted into the procedure text. ApplyUpdate then runs
 * that text once and blocks for the result.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00481 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }            
        }
        public override string Description => "Create new stored procedure CheckIfBrandExist";
        public override int SchemaVersion => 481;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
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
                // The answer comes back through @Result, not as a result set. A caller passing 'X'
                // gets 1 if at least one row has Brand 'X' and 0 otherwise, and EXISTS stops at
                // the first match. CREATE PROCEDURE must begin its batch, which is why this text
                // is sent on its own.
                string sqlCommandText = string.Format(@"CREATE PROCEDURE [brandingCodes].[CheckIfBrandExist]
@Brand char,
@Result bit output
AS
BEGIN
   SET NOCOUNT ON;
   If EXISTS (SELECT Brand FROM {0} WHERE (Brand = @Brand))
      Set @Result = 1
   ELSE
      Set @Result = 0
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
