/*
 * Creates the stored procedure [configuration].[SetRequiredClientVersionInformation] as schema
 * version 10512. The procedure writes two required client version codes and a message into the
 * Configuration table. The class carries the usual cached identity and release date and the
 * forwarded Applied state. ApplyUpdate sends the definition as one batch and blocks on it.
 */
using System;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10512 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Create Stored Procedure [configuration].[SetRequiredClientVersionInformation]";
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
                return 10512;
            }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2015, 1, 27);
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
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No SQL is sent when the connection is not ready; the method just returns false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The UPDATE has no WHERE clause, so every Configuration row receives the same
                // values. The version parameters are char(8), so a shorter value such as '1.2.0'
                // is padded with spaces to eight characters.
                // @RequiredClientVersionControllerMessage defaults to NULL, so a call that omits
                // it clears the stored message. SET NOCOUNT OFF leaves the row-count message on.
                string _SqlCommand = "CREATE PROCEDURE [configuration].[SetRequiredClientVersionInformation]\r\n" +
                                        "   @CLIQExpressRequiredClientVersion char(8),  \r\n" +
                                        "    @CLIQFactoryRequiredClientVersion char(8),\r\n" +
                                        "   @RequiredClientVersionControllerMessage nvarchar(2000) = NULL\r\n" +
                                        "AS\r\n" +
                                        "BEGIN\r\n" +
                                        "   SET NOCOUNT OFF;\r\n\r\n" +
                                        "    UPDATE Configuration SET\r\n" +
                                        "        CLIQExpressRequiredClientVersion = @CLIQExpressRequiredClientVersion,\r\n" +
                                        "        CLIQFactoryRequiredClientVersion = @CLIQFactoryRequiredClientVersion,\r\n" +
                                        "        RequiredClientVersionControllerMessage = @RequiredClientVersionControllerMessage\r\n\r\n" +
                                        "END;";

                var _Task = DatabaseUtils.ExecuteNonQuery(connection, _SqlCommand);
                // Wait makes the call synchronous. A faulted task throws here, and the catch
                // reports false.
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
