/*
 * Moves the schema to version 4 by creating the keyHolders.GetKeyHolderByID stored procedure. That
 * procedure returns the KeyHolders rows for a given installation and key-holder ID. ApplyUpdate
 * checks the connection, sends one CREATE PROCEDURE batch and returns its outcome, and every
 * exception becomes false. The ID and release date are computed once and cached, as in the other
 * plugins.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00004 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members

        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion

        #region Events

        #endregion

        #region Properties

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
            get { return "Create stored procedure GetKeyHolderByID"; }
        }

        public override Int32 SchemaVersion
        {
            get { return 4; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 4);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Constructors

        #endregion

        #region Functions

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override Boolean ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection gives false without sending anything.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // String.Format gets no arguments here, but any literal brace added to this SQL
                // must still be doubled or Format throws. The KeyHolders table is named directly
                // in the SQL rather than through GetDBTableName.
                String CommandText = String.Format(@"CREATE PROCEDURE keyHolders.GetKeyHolderByID
        @IDInstallation int = 0,
        @IDKeyHolder int = 0
    AS     
        SET NOCOUNT ON;
        SELECT *
        FROM KeyHolders 
        WHERE 
        IDInstallation = @IDInstallation AND ID = @IDKeyHolder;");

                // Result waits for the command and returns its boolean. A second run fails because
                // the procedure already exists.
                return DatabaseUtils.ExecuteNonQuery(connection, CommandText).Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
