/*
 * Defines a schema update step that creates the stored procedure
 * [configuration].[GetConfigurationDCS], which returns three columns from dbo.Configuration. The
 * ID and release date are computed lazily and cached in fields. ApplyUpdate checks the connection,
 * then runs the CREATE batch and waits for its boolean result.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    public class Update10496 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public Update10496() : base() { }
        private Guid _Guid = new Guid();
        public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description
        {
            get
            {
                return "Add Stored Procedure  [configuration].[GetConfigurationDCS] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 10496;
            }
        }

        private DateTime _ReleaseDateTime = new DateTime();
        /// <summary>
        /// new DateTime() equals default(DateTime), so the first read replaces it with the fixed
        /// release date and later reads return the cached value.
        /// </summary>
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(2015,1,21); } return _ReleaseDateTime; } }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // The SELECT has no WHERE, so the procedure returns DCSBaseURL, DCSCertificateID
                // and RecordVersion for every row in dbo.Configuration. SET NOCOUNT ON suppresses
                // row-count messages.
                string query = @"CREATE PROCEDURE [configuration].[GetConfigurationDCS]    
   AS
BEGIN
   SET NOCOUNT ON;
   SELECT DCSBaseURL, DCSCertificateID, RecordVersion FROM dbo.Configuration 
END;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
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
