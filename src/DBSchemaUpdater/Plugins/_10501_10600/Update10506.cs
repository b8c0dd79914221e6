/*
 * Creates the stored procedure [resellers].[CreateNewReseller] as schema version 10506, following
 * the same plugin pattern as its neighbours. The ID and release date are cached lazily and the
 * Applied state is forwarded to the base class. ApplyUpdate checks the connection, runs one CREATE
 * PROCEDURE batch and waits for its result.
 */
using System;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10506 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create Stored Procedure [resellers].[CreateNewReseller]";
            }
        }

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }

            set
            {
                base.Applied = value;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10506;
            }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2015, 1, 25);
                return _ReleaseDateTime;
            }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }

            set
            {
                base.AppliedDateTime = value;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone gives a shallow copy, and the cached _Guid and _ReleaseDateTime
            // travel with it.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // In SQL Server, CREATE PROCEDURE must open its batch, so the whole definition is
                // sent as one string. The procedure takes the next number from
                // Counters.NextIDReseller and raises the counter in the same UPDATE. The variable
                // gets the value from before the increment: with NextIDReseller at 7, the new row
                // gets ID 7 and the counter becomes 8. If Counters has no row, the variable keeps
                // its initial 0. The final SELECT returns the inserted row, and @ResellerID
                // defaults to null when the caller omits it.
                string _SqlCommand = "CREATE PROCEDURE [resellers].[CreateNewReseller]   \r\n" +
                                        "   @ResellerID varchar(36) = null,\r\n" +
                                        "    @DisplayName nvarchar(255),\r\n" +
                                        "    @ActivationCode varchar(255),\r\n" +
                                        "   @Email varchar(100), \r\n" +
                                        "   @MobilePhone varchar(16),\r\n" +
                                        "    @PrefixPhone varchar(10)    \r\n" +
                                        "AS\r\n" +
                                        "BEGIN\r\n" +
                                        "   SET NOCOUNT OFF;\r\n\r\n" +
                                        "    DECLARE @NewIDReseller AS int = 0;\r\n\r\n" +
                                        "    UPDATE Counters Set @NewIDReseller = NextIDReseller, NextIDReseller = NextIDReseller + 1   \r\n\r\n" +
                                        "    INSERT INTO dbo.Resellers (ID, ResellerID, DisplayName, ActivationCode, Email, MobilePhone, PrefixPhone) \r\n" +
                                        "   VALUES (@NewIDReseller, @ResellerID, @DisplayName, @ActivationCode, @Email, @MobilePhone, @PrefixPhone)                              \r\n\r\n" +
                                        "    SELECT * FROM Resellers WHERE (ID = @NewIDReseller)\r\n\r\n" +
                                        "END;";

                var _Task = DatabaseUtils.ExecuteNonQuery(connection, _SqlCommand);
                // Wait blocks the caller until the batch finishes. If the task faults, Wait throws
                // and the catch returns false.
                _Task.Wait();

                return _Task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
