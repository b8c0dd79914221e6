/*
 * Defines schema update 67, which creates the stored procedure that deletes key group rows by
 * installation, system and ID. The descriptive properties identify the update, and ApplyUpdate
 * checks the connection, sends the CREATE PROCEDURE text through DatabaseUtils.ExecuteNonQuery,
 * blocks on its Task<bool> and returns that outcome.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00067 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Attributes

        /// <summary>
        /// Cached identifier, where the default Guid value means it has not been computed yet.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                // Computed on first read from the type's full name, so every instance of this
                // class passes GuidUtils.Create the same input. If Create returned Guid.Empty, the
                // value would be recomputed on each read.
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create the stored proc [keyGroups].[DeleteKeyGroupByID]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 67;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 23);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone is a shallow copy, so the clone carries whichever cached ID and
            // release date were already filled in.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // All three parameters are required, and the WHERE clause must match all of them,
                // so only rows equal on installation, system and ID are removed. A triple with no
                // match deletes nothing.
                string Query = "CREATE PROCEDURE [keyGroups].[DeleteKeyGroupByID]\r\n   @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   DELETE FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";
                Task<bool> RetVal = DatabaseUtils.ExecuteNonQuery(connection, Query);
                RetVal.Wait();
                return RetVal.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
