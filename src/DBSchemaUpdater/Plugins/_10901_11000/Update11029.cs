/*
 * Schema update step 11029 creates the stored procedure cKeys.ExistsMarking and reports success as
 * a bool. The procedure answers whether dbo.CKeys holds a row for a given installation, system and
 * marking. ApplyUpdate checks the connection, sends one batch, waits for it and turns any
 * exception into false. ID and ReleaseDateTime are computed on first read and cached in private
 * fields.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    /// <summary>
    /// This attribute GUID is separate from ID, which is derived from the type name and never reads
    /// this value.
    /// </summary>
    [Guid("D4C9153C-649F-489B-B544-4A0DFF895CBA")]
    public class Update11029 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        /// The value is built once from the DNS namespace constant and the type's full name, then
        /// cached; default(Guid) means not yet computed. Renaming the class or its namespace
        /// changes the input.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => @"CREATE PROCEDURE [cKeys].[ExistsMarking]";
        public override int SchemaVersion => 11029;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime => (_ReleaseDateTime == default(DateTime)) ? _ReleaseDateTime = new DateTime(2016, 06, 03) : _ReleaseDateTime;

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone is a shallow copy that includes base-class fields, so the clone
            // starts with the same cached ID and the same Applied state.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the readiness check fails, the method returns before anything is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The batch holds only the CREATE PROCEDURE statement, which SQL Server requires.
                // The procedure answers with a one-row result set holding 1 or 0, not with a
                // return code.
                const string strCommand = @"CREATE PROCEDURE [cKeys].[ExistsMarking]
    @IDInstallation int,
    @IDSystem int,
    @Marking varchar(25) = null
AS
BEGIN
   SET NOCOUNT OFF;
   IF EXISTS(SELECT TOP 1 1 from dbo.CKeys where 
        (IDInstallation = @IDInstallation) AND
        (IDSystem = @IDSystem) AND
      (Marking = @Marking))
      SELECT 1
   ELSE
      SELECT 0
   
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Wait blocks the calling thread; an exception it raises is caught below and
                // reported as false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #region IDatabaseUpdatePlugin

        bool IDatabaseUpdatePlugin.Applied
        {
            get => Applied;
            set => Applied = value;
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => AppliedDateTime;
            set => AppliedDateTime = value;
        } 
        #endregion
    }
}
