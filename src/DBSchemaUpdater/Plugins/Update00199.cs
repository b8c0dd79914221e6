using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00199 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region IDatabaseUpdatePluginCreator

        private Guid _Guid = default(Guid);
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "create procedure bootloaders.GetBootloadersByType"; }
        }

        public override int SchemaVersion
        {
            get { return 199; }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 8, 5);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion IDatabaseUpdatePluginCreator

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        bool IDatabaseUpdatePlugin.Applied { get { return Applied; } set { Applied = value; } }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return AppliedDateTime; } set { AppliedDateTime = value; } }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // SELECT * means the result columns follow whatever columns dbo.Bootloaders has at
                // call time. If the procedure is called with no argument, it returns rows of type
                // 0, and an empty set when none match. Running the batch a second time fails
                // because the procedure already exists.
                var query = String.Format(@"CREATE PROCEDURE [bootloaders].[GetBootloadersByType]
@BootloaderType int = 0
AS
BEGIN
SET NOCOUNT ON;
   SELECT * FROM dbo.Bootloaders WHERE (BootloaderType = @BootloaderType)
END;");
                var res = DatabaseUtils.ExecuteNonQuery(connection, query);
                res.Wait();
                // The bool from ExecuteNonQuery is passed through unchanged. The caller decides
                // what a false result means for the rest of the update run.
                return res.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
