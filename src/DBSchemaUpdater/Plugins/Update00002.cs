/*
 * Moves the schema to version 2 by creating the handOutInItems.GetOverdueKeysBySystem stored
 * procedure. The ID and the release date are computed lazily and cached, the same way the other
 * numbered plugins do it. ApplyUpdate checks the connection, sends one CREATE PROCEDURE batch and
 * waits for it to finish, turning every failure into false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00002 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Create new stored procedure GetOverdueKeysBySystem"; }
        }

        public override Int32 SchemaVersion
        {
            get { return 2; }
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
                // An unready connection gives false before any SQL is built or sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The procedure selects HandOutInItems rows that match the installation, the
                // system and the exact RealHandInDateTime, and whose HandInDateTime is earlier
                // than @CurrentDateTime. The two date parameters default to null.
                String CommandText = @"CREATE PROCEDURE handOutInItems.GetOverdueKeysBySystem
        @IDInstallation int = 0,
        @IDSystem int = 0,
        @CurrentDateTime smallDateTime = null,
        @RealHandInDateTime smallDateTime = null
    AS     
        SET NOCOUNT ON;
        SELECT *
        FROM HandOutInItems
        WHERE 
        IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND RealHandInDateTime = @RealHandInDateTime AND @CurrentDateTime > HandInDateTime;";

                // Result blocks until the command completes and passes its boolean outcome back.
                // Running this a second time fails because the procedure already exists.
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
