/*
 * Creates a stored procedure in the bootloaders schema that counts the rows of dbo.Bootloaders
 * with a given BootloaderType, as schema step 198. The plugin's metadata is cached on first read.
 * ApplyUpdate runs the CREATE PROCEDURE batch synchronously through DatabaseUtils and reports the
 * outcome as a bool.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00198 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "create procedure bootloaders.CountBootloadersByType"; }
        }

        public override int SchemaVersion
        {
            get { return 198; }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // This date differs from the earlier steps, but it is cached by the same
                    // default-sentinel check.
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

                // CREATE fails if a procedure with this name already exists, so a rerun returns
                // false. The batch also needs the bootloaders schema and the dbo.Bootloaders table
                // to exist. The procedure returns one row with a single unnamed count column; a
                // call with no argument counts type 0, and no match yields 0.
                var query = String.Format(@"CREATE PROCEDURE [bootloaders].[CountBootloadersByType]
   @BootloaderType int = 0
AS
BEGIN
   SET NOCOUNT ON;
   SELECT COUNT(*) FROM dbo.Bootloaders WHERE (BootloaderType = @BootloaderType)
END;");
                var res = DatabaseUtils.ExecuteNonQuery(connection, query);
                res.Wait();
                return res.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
