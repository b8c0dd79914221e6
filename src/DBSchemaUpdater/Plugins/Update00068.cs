/*
 * Defines schema update 68, which creates a stored procedure returning every key group row of one
 * installation and system. ApplyUpdate verifies the connection with DatabaseUtils, runs the CREATE
 * PROCEDURE text as a non-query, waits on the resulting Task<bool> and returns its value, turning
 * any exception into false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00068 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Create the stored proc [keyGroups].[SelectAllKeyGroupsByIDSystem]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 68;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 23);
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

                // Both parameters default to 0, so a call that omits them does not fail; it
                // selects the rows whose IDInstallation and IDSystem are both 0. SQL Server
                // rejects CREATE PROCEDURE when a procedure of that name already exists.
                string Query = "CREATE PROCEDURE [keyGroups].[SelectAllKeyGroupsByIDSystem]\r\n   @IDInstallation int = 0,\r\n   @IDSystem int = 0   \r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   SELECT * FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\nEND;";
                Task<bool> RetVal = DatabaseUtils.ExecuteNonQuery(connection, Query);
                // Wait blocks the calling thread until the query finishes. If the task faults,
                // Wait throws an AggregateException, which the catch below maps to false.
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
