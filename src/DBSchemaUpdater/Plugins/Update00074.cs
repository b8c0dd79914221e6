/*
 * Defines schema update 74, which creates a stored procedure that hands out the next electronic
 * key ID of one installation and system. ApplyUpdate follows the same path as the neighbouring
 * updates: a connection check, CREATE PROCEDURE through ExecuteNonQuery, a blocking Wait on the
 * Task<bool>, and false on any exception.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00074 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create stored procedure to get NextIDElectronicKey field from SystemCounters";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 74;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 24);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Here the increment and the read are two statements, so they are wrapped in a
                // transaction. The UPDATE's exclusive row lock is held until COMMIT, so the SELECT
                // sees this call's own increment. XACT_ABORT ON rolls the whole transaction back
                // if either statement fails. For example, NextIDElectronicKey = 1 becomes 2 and
                // the SELECT returns 1. With no matching row, nothing is updated and the SELECT
                // returns no rows.
                string Query = "CREATE PROCEDURE [systemCounters].[GetNextIDElectronicKey]\r\n   -- Add the parameters for the stored procedure here\r\n   @IDInstallation int,\r\n   @IDSystem int\r\nAS\r\nBEGIN\r\n   -- SET NOCOUNT ON added to prevent extra result sets from\r\n   -- interfering with SELECT statements.\r\n   SET NOCOUNT ON;\r\n   SET XACT_ABORT ON;\r\n\r\n    -- Insert statements for procedure here\r\n   BEGIN TRANSACTION\r\n   UPDATE SystemCounters SET NextIDElectronicKey = NextIDElectronicKey + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\n   SELECT NextIDElectronicKey - 1 FROM SystemCounters WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\n   COMMIT TRANSACTION\r\nEND";
                Task<bool> RetVal = DatabaseUtils.ExecuteNonQuery(connection, Query);
                RetVal.Wait();
                return RetVal.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
