/*
 * Defines schema update 72, which redefines the procedure that inserts a system counters row so
 * that it also sets the two counters added by update 71. ApplyUpdate confirms the connection via
 * DatabaseUtils, sends the ALTER PROCEDURE text through ExecuteNonQuery, waits on the Task<bool>
 * and returns its result, or false on any exception.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00072 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Alter stored procedure create default system counters";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 72;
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

                // ALTER PROCEDURE replaces an existing definition, so the server rejects it if the
                // procedure is absent. The two new parameters have no defaults, so every caller
                // must now pass all seven values, and a call written for the shorter parameter
                // list fails. For example, a system starting with both new counters at 1 must pass
                // @NextIDKeyGroup = 1 and @NextIDElectronicKey = 1 explicitly, even though the
                // columns default to 1.
                string Query = "ALTER PROCEDURE [systemCounters].[CreateDefaultSystemCounters]\r\n   @IDInstallation int,\r\n   @IDSystem int,\r\n   @NextIDMechanicalPosition int,\r\n   @NextIDMechanicalKey int,\r\n   @NextIDCylinder int,\r\n    @NextIDKeyGroup int,\r\n    @NextIDElectronicKey int\r\n\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   INSERT INTO dbo.SystemCounters(IDInstallation, IDSystem, NextIDMechanicalPosition, NextIDMechanicalKey, NextIDCylinder, NextIDKeyGroup, NextIDElectronicKey)\r\n   VALUES (@IDInstallation, @IDSystem, @NextIDMechanicalPosition, @NextIDMechanicalKey, @NextIDCylinder, @NextIDKeyGroup, @NextIDElectronicKey)\r\nEND;";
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
