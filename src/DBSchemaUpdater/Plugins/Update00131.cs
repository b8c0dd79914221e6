/*
 * Creates the stored procedure [handOutInItems].[UpdateHandOutInItemHandInDateTime] as schema
 * version 131, which writes the hand-in time and active flag of dbo.HandOutInItems rows picked by
 * installation, system, key holder and key. ApplyUpdate sends the CREATE batch only when
 * DatabaseUtils reports the connection ready, waits for it synchronously and maps any exception to
 * false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00131 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();
        #endregion

        #region Properties
        public override Guid ID { get { if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return this._Guid; } }
        public override string Description { get => "Creation of the Stored Procedure [handOutItems].[UpdateHandInOutItemHandInDate]"; }
        public override int SchemaVersion { get => 131; }
        public override DateTime ReleaseDateTime { get { if (this._ReleaseDateTime == default(DateTime)) { this._ReleaseDateTime = new DateTime(2014, 7, 29); } return this._ReleaseDateTime; } }
        /// <summary>
        /// The explicit interface members forward to the base class, so Applied read or set through
        /// IDatabaseUpdatePlugin is the same value as base.Applied.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // SQL Server rejects CREATE PROCEDURE when the name already exists, so this step
                // assumes the procedure is absent. @Active has no default and must be passed, and
                // omitting @RealHandInDateTime stores NULL. Every row matching all four IDs is
                // updated, and an ID left at its default 0 matches only rows holding 0.
                string query = $"CREATE PROCEDURE [handOutInItems].[UpdateHandOutInItemHandInDateTime]\r\n" +
                    $" @IDInstallation int = 0,\r\n @IDSystem int = 0,\r\n @IDKeyHolder int = 0,\r\n @IDKey int = 0, \r\n @Active bit,\r\n @RealHandInDateTime smallDateTime = null\r\n" +
                    $"AS\r\n" +
                    $"BEGIN\r\n" +
                    $" SET NOCOUNT ON;\r\n" +
                    $" UPDATE dbo.HandOutInItems SET\r\n" +
                    $" RealHandInDateTime = @RealHandInDateTime, Active = @Active\r\n" +
                    $" WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDKeyHolder = @IDKeyHolder AND IDKey = @IDKey) \r\n" +
                    $"END;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
    }
}
