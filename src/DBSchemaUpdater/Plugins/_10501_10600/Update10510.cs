/*
 * Creates the stored procedure [installations].[ExistsInstallationName] as schema version 10510.
 * The procedure reports through an output parameter whether an installation with a given name
 * exists. Metadata and Applied state follow the same pattern as the other plugins. ApplyUpdate
 * sends the definition in one batch and waits for the result.
 */
using System;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10510 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Create Stored Procedure [installations].[ExistsInstallationName]";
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
                return 10510;
            }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set on first read and returned from the field afterwards. default(DateTime)
                // marks it as unset.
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // @Result is an output bit: it is 1 when any Installations row has Name equal to
                // @InstallationName and 0 otherwise, so calling with 'Lab1' when no such row
                // exists yields 0. The caller has to bind @Result as an output parameter to read
                // it. @InstallationName defaults to an empty string, and SET NOCOUNT ON suppresses
                // the row-count messages.
                string _SqlCommand = "CREATE PROCEDURE [installations].[ExistsInstallationName]\r\n" +
                                    "   @InstallationName nvarchar(100) = '',\r\n   @Result bit output\r\n" +
                                    "AS\r\n" +
                                    "BEGIN\r\n" +
                                    "   SET NOCOUNT ON;\r\n\r\n" +
                                    "   If EXISTS (SELECT Name FROM Installations WHERE Name = @InstallationName)\r\n" +
                                    "      Set @Result = 1\r\n" +
                                    "   ELSE\r\n" +
                                    "      Set @Result = 0\r\n" +
                                    "END;";

                var _Task = DatabaseUtils.ExecuteNonQuery(connection, _SqlCommand);
                _Task.Wait();

                // Returns whatever bool the ExecuteNonQuery task produced. Exceptions are turned
                // into false below.
                return _Task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
