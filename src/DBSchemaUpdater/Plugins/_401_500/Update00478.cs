/*
 * Adds the stored procedure [systems].[GetSystemByCYMENEX], which returns every Systems row whose
 * SystemNo equals the given value. The ID and release date are computed on first read and cached.
 * ApplyUpdate runs one CREATE PROCEDURE batch synchronously and turns any exception into false.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00478 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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

        public override string Description => "Create the storedProcedure [systems].[GetSystemByCYMENEX]";

        public override int SchemaVersion => 478;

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
                // CREATE is rejected by the server if the procedure already exists, so this step
                // cannot be run twice. The char(15) parameter pads shorter values with spaces, and
                // SQL Server ignores trailing spaces when comparing with =, so 'A1' matches a
                // stored 'A1' padded to 15 characters.
                string sqlCommandText = @"CREATE PROCEDURE [systems].[GetSystemByCYMENEX]
   @CYMENEX char(15)   
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.Systems WHERE (SystemNo = @CYMENEX)
END;";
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
