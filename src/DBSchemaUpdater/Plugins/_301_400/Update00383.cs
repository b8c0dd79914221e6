/*
 * Redefines [adminTool].[SetPreSelectedElectronicProducts] as the schema step with SchemaVersion
 * 383. The procedure now writes seven ElectronicProductID columns of Configuration, three of which
 * come from the SchemaVersion 382 step. ApplyUpdate runs the ALTER batch on the given connection
 * and returns true only if it completed.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00383 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the empty Guid until ID is first read.
        /// </summary>
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Computed from the full type name on first read and kept for later reads.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit the stored procedure [adminTool].[SetPreSelectedElectronicProducts]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 383;
            }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 10, 28);

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy, so any cached ID or release value is copied as is.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }


        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false before building SQL when the connection can't run a command.
                if (!(DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)))
                    return false;

                // The UPDATE has no WHERE, so every row of Configuration gets the same seven
                // values. Every parameter defaults to 0, and the procedure always writes all seven
                // columns, so an omitted argument clears its column. For example, a call that
                // passes only @ASIC2_KeyElectronicProductID = 12 sets that column to 12 and the
                // other six to 0. ALTER needs the procedure to exist, and the text below is its
                // whole new definition.
                string cmd = string.Format(
                                            "ALTER PROCEDURE [adminTool].[SetPreSelectedElectronicProducts]\r\n" +
                                                "@ASIC2_AAKeyElectronicProductID int = 0,\r\n" +
                                                "@ASIC2_CKeyElectronicProductID int = 0,\r\n" +
                                                "@ASIC2_KeyElectronicProductID int = 0,\r\n" +
                                                "@ASIC2_CylinderElectronicProductID int = 0,\r\n" +
                                                "@CLIQGo_AAKeyElectronicProductID int = 0,\r\n" +
                                                "@CLIQGo_KeyElectronicProductID int = 0,\r\n" +
                                                "@CLIQGo_CylinderElectronicProductID int = 0\r\n" +
                                            "AS\r\n" +
                                            "BEGIN\r\n" +
                                               "   SET NOCOUNT ON;\r\n" +
                                               "   UPDATE Configuration SET ASIC2_AAKeyElectronicProductID = @ASIC2_AAKeyElectronicProductID, ASIC2_CKeyElectronicProductID = @ASIC2_CKeyElectronicProductID, \r\n" +
                                               "        ASIC2_KeyElectronicProductID = @ASIC2_KeyElectronicProductID, ASIC2_CylinderElectronicProductID = @ASIC2_CylinderElectronicProductID, \r\n" +
                                               "        CLIQGo_AAKeyElectronicProductID = @CLIQGo_AAKeyElectronicProductID, CLIQGo_KeyElectronicProductID = @CLIQGo_KeyElectronicProductID, \r\n" +
                                               "        CLIQGo_CylinderElectronicProductID = @CLIQGo_CylinderElectronicProductID;\r\n" +
                                            "END;");

                Task<bool> executeTask = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Blocks until the ALTER finishes; a faulted task throws here.
                executeTask.Wait();
                // The bool from ExecuteNonQuery is passed on unchanged as the step result.
                return executeTask.Result;
            }
            catch
            {
                // Any exception is reported as false, without detail.
                return false;
            }
        }
    }
}
