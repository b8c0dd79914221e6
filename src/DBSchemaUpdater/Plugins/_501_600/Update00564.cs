/*
 * Adds three nullable columns to the SystemIDCards table as schema step 564: a PIN-code block of
 * up to 2000 bytes and two integers. The ID and release-date properties compute their values on
 * first read and keep them in the two fields. ApplyUpdate checks the connection, runs one ALTER
 * TABLE statement, waits for it, and reports success or any failure as a bool.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using Convert = System.Convert;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00564 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        /// <summary>
        /// Cached plugin ID; default(Guid) means it has not been computed yet.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion Fields

        #region Properties

        /// <inheritdoc />
        public override Guid ID
        {
            get
            {
                // The ID is derived from the full type name, so renaming or moving the class
                // changes the input it is built from.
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
                return "Alter [SystemIDCards] table to add IDCardPINCodes, NextIDCardPINCodesPosition, IDCardPINCodeListID";
            }
        }

        /// <inheritdoc />
        public override int SchemaVersion
        {
            get
            {
                return 564;
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2015, 1, 13);

                return _ReleaseDateTime;
            }
        }

        #endregion Properties

        #region Methods

        /// <inheritdoc />
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The new columns have no NOT NULL or default, so existing rows get NULL in all
                // three. A second run fails because the columns already exist, and that failure
                // comes back as false.
                var query = string.Format("ALTER TABLE {0} ADD IDCardPINCodes varbinary(2000), NextIDCardPINCodesPosition INT, IDCardPINCodeListID INT;", DatabaseUtils.GetDBTableName("SystemIDCards"));
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait blocks until the command finishes. Any fault it rethrows lands in the catch
                // below.
                t.Wait();
                return t.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion Methods
    }
}
