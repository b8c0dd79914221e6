/*
 * Adds four nullable text columns for e-mail address, password, server and port to the
 * configuration table, as schema step 574. The properties compute the ID and release date on first
 * read and cache them. ApplyUpdate checks the connection, runs one ALTER TABLE statement
 * synchronously, and reports the result, with any exception mapped to false.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using Convert = System.Convert;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00574 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion Fields

        #region Properties

        /// <inheritdoc />
        public override Guid ID
        {
            get
            {
                // _Guid is filled from the type name on the first read and reused after that.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        /// <inheritdoc />
        public override string Description
        {
            get
            {
                return "Alter configuration table to add EmailAddress, EmailPassword, EmailServer, EmailPort";
            }
        }

        /// <inheritdoc />
        public override int SchemaVersion
        {
            get
            {
                return 574;
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2015, 1, 16);

                return _ReleaseDateTime;
            }
        }

        #endregion Properties

        #region Methods

        /// <inheritdoc />
        public new IDatabaseUpdatePlugin Clone()
        {
            // The copy is shallow, so cached ID and release date values carry over.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The table name comes from GetDBTableName("Configuration"). The widths are 50,
                // 64, 50 and 10 characters, and the port is stored as text rather than a number.
                // Existing rows get NULL in all four columns. A second run fails because the
                // columns already exist, and returns false.
                var query = string.Format("ALTER TABLE {0} ADD EmailAddress varchar(50), EmailPassword varchar(64), EmailServer varchar(50), EmailPort varchar(10) ;", DatabaseUtils.GetDBTableName("Configuration"));
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                return t.Result;
            }
            catch (Exception)
            {
                // Exceptions from the readiness check, the command, or Wait all end here as false.
                return false;
            }
        }

        #endregion Methods
    }
}
