/*
 * Defines schema-update step 15112, which adds the [resellers].[DeleteResellerByID] stored
 * procedure. That procedure removes dbo.Resellers rows by ID alone. ApplyUpdate checks the
 * connection, runs the CREATE batch and waits for it, turning any exception into false. The ID and
 * release date are filled in on first read and cached.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._15100_15199
{


    public class Update15112 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin 
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return "Create the stored procedure [resellers].[DeleteResellerByID]";
            }
        }
        
        public override int SchemaVersion 
        {
            get 
            {
                return 15112;
            }
        }

        private DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 14);
                }

                return _ReleaseDateTime;
            }
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            // The shallow copy receives the cached ID, the release date and the base-class state
            // as they stand at the moment of copying.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    // Nothing is sent when the connection is not ready, so a false result here
                    // looks the same as a failed command.
                    return false;
                }
                
                // The only parameter is @ID, so unlike DeleteCustomerByID the delete is not
                // limited to one installation. The CREATE requires that no procedure with this
                // name exists yet.
                string CommandText = "CREATE PROCEDURE [resellers].[DeleteResellerByID]\r\n    @ID int\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;   \r\n    DELETE FROM dbo.Resellers WHERE ID = @ID \r\nEND;";

                Task<bool> ResultTask = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                ResultTask.Wait();
                return ResultTask.Result;
            }
            catch
            {
                return false;
            }
        }

        #region Explicit implementations
        /// <summary>
        /// These interface members forward to the base class. Applied and AppliedDateTime set
        /// through IDatabaseUpdatePlugin are therefore the same values the base class holds.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }
        #endregion Explicit implementations
    }
}
