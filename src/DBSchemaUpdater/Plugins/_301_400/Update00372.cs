/*
 * Adds the stored procedure [electronicProducts].[SelectElectronicProductByProductNoAndVersion] as
 * schema update 372. Like updates 370 and 371, it has a cached ID and release date and a blocking
 * ApplyUpdate that turns exceptions into false. The procedure returns every column of the
 * ElectronicProducts rows whose IDInstallation, Number and Version equal its three arguments.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00372 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Creation of the stored Procedure [electronicProduct].[SelectElectronicProductByProductNoAndVersion]"; }
        }

        public override int SchemaVersion
        {
            get { return 372; }
        }

        DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 10, 22);
                return _ReleaseDateTime;
            }
        }
        public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)MemberwiseClone(); }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand()) return false;
                // CREATE PROCEDURE fails when the procedure already exists, so a second run
                // returns false. Each parameter defaults to 0, so a call that omits @Version
                // matches only rows whose Version is 0.
                var s = string.Format(@"CREATE PROCEDURE [electronicProducts].[SelectElectronicProductByProductNoAndVersion]
   @IDInstallation int = 0,
   @Number int = 0,
    @Version int = 0
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.ElectronicProducts WHERE (IDInstallation = @IDInstallation) AND (Number = @Number) AND (Version = @Version)
END;");
                var task = connection.ExecuteNonQuery(s);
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
