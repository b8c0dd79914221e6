/*
 * Creates the stored procedure [systemIDCards].[CreateIDCardPINCodes], which inserts a
 * SystemIDCards row from an IDCard and the three PIN-code values. The properties compute and cache
 * the ID and release date on first read. ApplyUpdate runs the CREATE batch only when the
 * connection reports it is ready, waits for it, and returns the outcome. Any exception becomes
 * false.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using Convert = System.Convert;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00566 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // The ID is computed once and stored in _Guid. Later reads return the stored
                // value.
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
                return "Creation of the Stored Procedure [systemIDCards].[CreateIDCardPINCodes]";
            }
        }

        /// <inheritdoc />
        public override int SchemaVersion
        {
            get
            {
                return 566;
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
            // The copy is shallow and carries the cached ID and release date along.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Each call inserts one row. Calling it again with an IDCard that already has a
                // row adds another row unless a constraint on the table rejects it. The
                // @IDCardPINCodes parameter is varbinary(2000), matching the column added in
                // Update00564. Update00571 drops this procedure, so it is gone at schema 571 and
                // above.
                var query = "CREATE PROCEDURE [systemIDCards].[CreateIDCardPINCodes]\r\n" +
                            "    @IDCard char(100),\r\n" +
                            "   @IDCardPINCodes varbinary(2000),\r\n" +
                            "    @NextIDCardPINCodesPosition int,\r\n" +
                            "    @IDCardPINCodeListID int\r\n" +
                            "AS     \r\n" +
                            "BEGIN\r\n" +
                            "    SET NOCOUNT ON;\r\n" +
                            "    INSERT INTO SystemIDCards (IDCard, IDCardPINCodes, NextIDCardPINCodesPosition, IDCardPINCodeListID)\r\n" +
                            "    VALUES (@IDCard, @IDCardPINCodes, @NextIDCardPINCodesPosition, @IDCardPINCodeListID)\r\n" +
                            "END;";
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                // True or false comes from ExecuteNonQuery's task result. A readiness failure
                // returns false before any SQL runs.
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
