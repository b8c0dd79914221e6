/*
 * Adds two nullable columns to Configuration, one for the web manager DCS base URL and one for its
 * certificate password, in one ALTER TABLE. ApplyUpdate checks the connection, runs the statement,
 * waits for it and returns the outcome, and exceptions become false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    /// <summary>
    /// Schema step 591: adds the web manager DCS columns, nullable and without defaults, so
    /// existing rows hold NULL.
    /// </summary>
    class Update00591 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Public Properties
        public override Guid ID
        {
            get
            {
                if(_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "Alter Configuration table to add CLIQWebManagerDCS fields"; } }

        public override int SchemaVersion { get { return 591; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 30);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Public Methods
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The table name here is literal, unlike steps that resolve it through
                // GetDBTableName.
                var updateStatement = @"ALTER TABLE Configuration ADD CLIQWebManagerDCSBaseURL char(200), CLIQWebManagerDCSCertificatePassword varbinary(32)";

                // Both columns are added by a single statement, so either both are added or
                // neither is. Running the step again fails because the columns already exist.
                var task = DatabaseUtils.ExecuteNonQuery(connection, updateStatement);
                task.Wait();
                // char(200) pads every stored URL with trailing spaces to 200 characters, and
                // varbinary(32) caps the password at 32 bytes. The procedure in step 592 declares
                // its parameters with these same types.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
