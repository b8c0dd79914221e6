/*
 * Creates the stored procedure [systemIDCards].[GetIDCardPINCodes], which returns the three
 * PIN-code columns of the SystemIDCards row matching an IDCard. The properties cache their
 * computed ID and release date in the fields on first read. ApplyUpdate checks the connection,
 * runs the CREATE batch, blocks on the returned task, and maps any exception to false.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using Convert = System.Convert;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00565 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Creation of the Stored Procedure [systemIDCards].[GetIDCardPINCodes]";
            }
        }

        /// <inheritdoc />
        public override int SchemaVersion
        {
            get
            {
                return 565;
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
            // MemberwiseClone makes a shallow copy, so the copy keeps whatever ID and release date
            // were already cached.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The SELECT reads the columns added by Update00564, so this step assumes that
                // schema is present. CREATE PROCEDURE must open its batch, which holds here
                // because the query is a single statement starting with it. An IDCard with no row
                // gives an empty result set.
                var query = "CREATE PROCEDURE [systemIDCards].[GetIDCardPINCodes]\r\n" +
                            "    @IDCard char(100)\r\n" +
                            "AS\r\n" +
                            "BEGIN\r\n" +
                            "   SET NOCOUNT ON;\r\n" +
                            "   SELECT IDCardPINCodes, NextIDCardPINCodesPosition, IDCardPINCodeListID FROM SystemIDCards WHERE (IDCard = @IDCard)\r\n" +
                            "END;";
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                // The bool comes from the task's Result after Wait has returned.
                return t.Result;
            }
            catch (Exception)
            {
                // Errors such as an existing procedure of the same name end here as false, and the
                // exception detail is discarded.
                return false;
            }
        }

        #endregion Methods
    }
}
