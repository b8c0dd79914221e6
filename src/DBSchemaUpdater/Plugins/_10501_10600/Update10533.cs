/*
 * Registers schema update 10533, which creates the stored procedure [systems].[GetSystemByID].
 * That procedure returns every column of the dbo.Systems rows whose installation ID and system ID
 * both match its two parameters. The updater identifies the step through ID, SchemaVersion,
 * Description and ReleaseDateTime, and then calls ApplyUpdate with a connection. The only outcome
 * it gets back is the bool that ApplyUpdate returns.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10533 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields and properties
        private Guid _Guid;
        /// <summary>
        /// Computed on first read from GuidUtils.DnsNamespace and the full type name, then cached
        /// in _Guid. Renaming the class or moving its namespace therefore changes the ID.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Create stored procedure [systems].[GetSystemByID] ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10533;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2015, 2, 1);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Hides the base Clone rather than overriding it, so a call typed as the base class still
        /// reaches the base version. MemberwiseClone is a shallow copy, so the cached ID, the
        /// release date and the base Applied state travel with the copy.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion Fields and properties

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // Both parameters default to 0, so a call that omits them matches only rows with
                // IDInstallation 0 and ID 0. CREATE fails if the procedure already exists.
                string query = @"CREATE PROCEDURE [systems].[GetSystemByID]
   -- Add the parameters for the stored procedure here
   @IDInstallation int = 0,
   @ID int = 0
AS
BEGIN
    SET NOCOUNT ON;
     SELECT * FROM dbo.Systems WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)
END;";
                // Execute a command
                Task<bool> TExec = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks until the command finishes. A faulted task throws here, and the catch
                // below turns that into false.
                TExec.Wait();
                return TExec.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
