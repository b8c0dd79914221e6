/*
 * Creates the stored procedure [configuration].[UpdateEmailInformation], which writes the four
 * e-mail columns added by Update00574 into the Configuration rows for a given AACompanyCode. The
 * properties cache their lazily computed ID and release date in the fields. ApplyUpdate checks the
 * connection, runs the CREATE batch, blocks on the task, and returns its result or false on any
 * exception.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using Convert = System.Convert;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00575 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // The ID is computed once from the type name and kept in _Guid.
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
                return "Creation of the Stored Procedure [configuration].[UpdateEmailInformation]";
            }
        }

        /// <inheritdoc />
        public override int SchemaVersion
        {
            get
            {
                return 575;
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
            // MemberwiseClone gives a shallow copy holding the same cached values.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The parameter widths match the columns from Update00574. SQL Server cuts a
                // longer string argument down to the parameter's declared size, so an address over
                // 50 characters is stored truncated. @AACompanyCode is tinyint, which limits keys
                // to 0 through 255. Every row with that code is updated, and no match means no
                // change.
                var query = "CREATE PROCEDURE [configuration].[UpdateEmailInformation]\r\n" +
                            "    @AACompanyCode tinyint,\r\n" +
                            "    @EmailAddress varchar(50),\r\n" +
                            "    @EmailPassword varchar(64),\r\n" +
                            "    @EmailServer varchar(50),\r\n" +
                            "    @EmailPort varchar(10)\r\n" +
                            "AS     \r\n" +
                            "BEGIN\r\n" +
                            "    SET NOCOUNT ON;\r\n" +
                            "    UPDATE Configuration SET EmailAddress = @EmailAddress, EmailPassword = @EmailPassword, EmailServer = @EmailServer, EmailPort = @EmailPort WHERE (AACompanyCode = @AACompanyCode)\r\n" +
                            "END;";
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                // The outcome is the task's bool Result after Wait completes.
                return t.Result;
            }
            catch (Exception)
            {
                // Any exception, including a procedure that already exists, is returned to the
                // caller as false.
                return false;
            }
        }

        #endregion Methods
    }
}
