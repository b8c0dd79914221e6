/*
 * Creates the stored procedure [systemIDCards].[UpdateIDCardPINCodes], which overwrites the three
 * PIN-code columns of the SystemIDCards row for a given IDCard. The properties compute the ID and
 * release date once and then return the cached fields. ApplyUpdate checks the connection, runs the
 * CREATE batch synchronously, and turns any exception into false.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using Convert = System.Convert;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00567 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // default(Guid) is the "not computed" marker for the cached ID.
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
                return "Creation of the Stored Procedure [systemIDCards].[UpdateIDCardPINCodes]";
            }
        }

        /// <inheritdoc />
        public override int SchemaVersion
        {
            get
            {
                return 567;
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

                // All three columns are written together, so passing NULL for one of them clears
                // that column. A call whose IDCard matches no row changes nothing and raises no
                // error. The procedure relies on the columns added by Update00564.
                var query = "CREATE PROCEDURE [systemIDCards].[UpdateIDCardPINCodes]\r\n" +
                            "    @IDCard char(100),\r\n" +
                            "   @IDCardPINCodes varbinary(2000),\r\n" +
                            "    @NextIDCardPINCodesPosition int,\r\n" +
                            "    @IDCardPINCodeListID int\r\n" +
                            "AS     \r\n" +
                            "BEGIN\r\n" +
                            "    SET NOCOUNT ON;\r\n" +
                            "    UPDATE SystemIDCards SET IDCardPINCodes = @IDCardPINCodes, NextIDCardPINCodesPosition = @NextIDCardPINCodesPosition, IDCardPINCodeListID = @IDCardPINCodeListID WHERE (IDCard = @IDCard)\r\n" +
                            "END;";
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks the calling thread until the database command completes.
                t.Wait();
                return t.Result;
            }
            catch (Exception)
            {
                // Any failure, including a procedure that already exists, is reported only as
                // false.
                return false;
            }
        }

        #endregion Methods
    }
}
