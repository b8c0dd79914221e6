/*
 * Creates the stored procedure [configuration].[GetRequiredClientVersionInformation] as schema
 * version 10513. The procedure reads back the three columns that
 * SetRequiredClientVersionInformation writes. The plugin members follow the same pattern as the
 * others: a cached identity and release date, Applied state forwarded to DatabaseUpdatePluginBase,
 * and a blocking ApplyUpdate that sends one batch.
 */
using System;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10513 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Create Stored Procedure [configuration].[GetRequiredClientVersionInformation]";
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
                return 10513;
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
            // A shallow copy; the fields cached by ID and ReleaseDateTime are copied as they are.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The procedure takes no parameters. It returns the two version columns and the
                // message column for every Configuration row, so a table holding one row gives one
                // result row. SET NOCOUNT ON keeps the row-count message out of the results.
                string _SqlCommand = "CREATE PROCEDURE [configuration].[GetRequiredClientVersionInformation]\r\n" +
                                    "AS\r\n" +
                                    "BEGIN\r\n" +
                                    "   SET NOCOUNT ON;\r\n\r\n" +
                                    "    SELECT CLIQExpressRequiredClientVersion, CLIQFactoryRequiredClientVersion, RequiredClientVersionControllerMessage FROM Configuration\r\n\r\n" +
                                    "END;";

                var _Task = DatabaseUtils.ExecuteNonQuery(connection, _SqlCommand);
                _Task.Wait();

                // The bool produced by the ExecuteNonQuery task is the outcome. Any exception on
                // the way goes to the catch and becomes false.
                return _Task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
