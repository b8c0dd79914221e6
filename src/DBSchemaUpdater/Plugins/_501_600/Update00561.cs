/*
 * Adds one schema step that creates a stored procedure returning ElectronicProducts rows for one
 * company code, number, installation and product type, newest Version first. ApplyUpdate checks
 * that the connection can run a command, sends the procedure text alone, waits for the result and
 * returns it. Any exception, including one raised while waiting, is returned as false. The
 * procedure reads rows only and changes no data.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00561 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private properties

        /// <summary>
        /// Cached identifier that stays Guid.Empty until ID is first read.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region IGenericPlugin properties

        public override Guid ID
        {
            get
            {
                // Built once from DnsNamespace and the full type name; the default-value check is
                // the only trigger for building it.
                if (_Guid.Equals(default(Guid)))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        ///     Gets the description (in english).
        /// </summary>
        public override string Description
        {
            get { return "Creation of the Stored Procedure [electronicProducts].[GetLastVersion]"; }
        }

        #endregion

        #region IDatabaseUpdatePlugin properties

        /// <summary>
        ///     Gets the schema version to be updated.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 561; }
        }

        /// <summary>
        ///     Gets the release date and time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime.Equals(default(DateTime)))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 9);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region IDatabaseUpdatePlugin methods

        /// <summary>
        /// Shallow copy including the cached identifier and date. Because the method is new, which
        /// version runs depends on the reference type used to call it.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        #endregion

        #region IGenericPlugin methods

        /// <summary>
        ///     Applies the update.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns>Returns true if the update is applied succesfully, false otherwise.</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The procedure filters on all four parameters together, and none has a default,
                // so a call missing any of them fails. Sorting by Version DESC returns every
                // matching row with the largest Version first. Example: versions 2, 5 and 3 for
                // the same product come back as 5, 3, 2. @IDInstallation is declared int here.
                var sqlSentence = "CREATE PROCEDURE [electronicProducts].[GetLastVersion]\r\n" +
                                  "    @AACompanyCode tinyint,\r\n" +
                                  "    @Number int,\r\n" +
                                  "    @IDInstallation int,\r\n" +
                                  "    @ElectronicProductType tinyint\r\n" +
                                  "AS\r\n" +
                                  "BEGIN\r\n" +
                                  "   SET NOCOUNT ON;\r\n" +
                                  "   SELECT * FROM ElectronicProducts \r\n" +
                                  "    WHERE (AACompanyCode = @AACompanyCode) AND (Number=@Number) AND (IDInstallation = @IDInstallation) AND (ElectronicProductType = @ElectronicProductType) ORDER BY Version DESC\r\n" +
                                  "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlSentence);
                // Blocks until the command completes; an exception from the task is converted to
                // false by the catch.
                task.Wait();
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
