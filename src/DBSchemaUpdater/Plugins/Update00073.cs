/*
 * Defines schema update 73, which creates a stored procedure that hands out the next key group ID
 * of one installation and system. ApplyUpdate checks the connection, executes the CREATE PROCEDURE
 * text through DatabaseUtils.ExecuteNonQuery, blocks on the result and returns it, with exceptions
 * mapped to false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00073 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Create stored procedure to get NextIDKeyGroup field from SystemCounters";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 73;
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

                // Increment and read happen in one UPDATE statement. Its OUTPUT clause returns the
                // new value minus one, which is the value before the increment. For example,
                // NextIDKeyGroup = 5 becomes 6 and the caller receives 5. Because it is a single
                // statement, concurrent callers each receive a different number. If no row matches
                // the installation and system pair, nothing changes and the result set is empty.
                string Query = "CREATE PROCEDURE [systemCounters].[GetNextIDKeyGroup]\r\n   -- Add the parameters for the stored procedure here\r\n   @IDInstallation int,\r\n   @IDSystem int\r\nAS\r\nBEGIN\r\n   -- SET NOCOUNT ON added to prevent extra result sets from\r\n   -- interfering with SELECT statements.\r\n   SET NOCOUNT ON;\r\n\r\n    -- Insert statements for procedure here\r\n   UPDATE SystemCounters SET NextIDKeyGroup = NextIDKeyGroup + 1 OUTPUT inserted.NextIDKeyGroup - 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\nEND";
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
