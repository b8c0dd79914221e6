/*
 * Redefines [configuration].[GetConfiguration] so that it takes an @AACompanyCode and returns only
 * the Configuration rows with that code. As in the neighbouring steps, the identity values are
 * cached on first read, and ApplyUpdate executes the SQL text and waits for its bool outcome.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00479 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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

        public override string Description => "Create the storedProcedure [configuration].[GetConfiguration]";

        public override int SchemaVersion => 479;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 10);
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
                // ALTER replaces the body while keeping the procedure's existing permissions, and
                // it fails if the procedure is absent. @AACompanyCode is a tinyint, so only codes
                // from 0 to 255 can be passed.
                string sqlCommandText = @"ALTER PROCEDURE [configuration].[GetConfiguration]
    @AACompanyCode tinyint
   AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.Configuration WHERE AACompanyCode = @AACompanyCode
END;";
                Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, sqlCommandText);
                ret.Wait();
                return ret.Result;
            }
            catch
            {
                // Any failure, including a readiness check that throws instead of returning false,
                // reaches the caller only as false, with no exception detail.
                return false;
            }
        }
    }
}
