/*
 * Creates the stored procedure [systemIDCards].[IncrementIDCardPINCodesPosition], which sets
 * NextIDCardPINCodesPosition for one IDCard's SystemIDCards row. The properties compute their ID
 * and release date once and return the cached fields afterwards. ApplyUpdate checks the
 * connection, runs the CREATE batch, waits for the task, and returns its result, with exceptions
 * turned into false.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using Convert = System.Convert;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00573 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // The ID is derived from the full type name and cached on first read.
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
                return "Creation of the Stored Procedure [systemIDCards].[IncrementIDCardPINCodesPosition]";
            }
        }

        /// <inheritdoc />
        public override int SchemaVersion
        {
            get
            {
                return 573;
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
            // The shallow copy shares no new state; it just duplicates the two cached fields.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The procedure stores exactly the value passed in and does no arithmetic. The
                // caller therefore computes the next position: to move from 4 to 5, it passes 5.
                // An IDCard with no row makes the update affect nothing, without error. The
                // procedure relies on the column added in Update00564.
                var query = "CREATE PROCEDURE [systemIDCards].[IncrementIDCardPINCodesPosition]\r\n" +
                            "    @IDCard char(100),\r\n" +
                            "    @NextIDCardPINCodesPosition int\r\n" +
                            "AS     \r\n" +
                            "BEGIN\r\n" +
                            "    SET NOCOUNT ON;\r\n" +
                            "    UPDATE SystemIDCards SET NextIDCardPINCodesPosition = @NextIDCardPINCodesPosition WHERE (IDCard = @IDCard)\r\n" +
                            "END;";
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                // The bool is read from the task only after Wait returns.
                return t.Result;
            }
            catch (Exception)
            {
                // A failure such as an existing procedure with this name is returned as false.
                return false;
            }
        }

        #endregion Methods
    }
}
