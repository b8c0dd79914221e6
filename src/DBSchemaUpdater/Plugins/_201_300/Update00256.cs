/*
 * Schema update plugin that rewrites [adminTool].[SetInstallationByID] into an insert-or-update of
 * one dbo.Installations row that also writes the AACompanyCode and IsMaster columns. ApplyUpdate
 * checks the connection and runs one ALTER PROCEDURE batch through DatabaseUtils. It then waits on
 * the task and returns false on any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00256 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return @"Modify Stored Procedure [adminTool].[SetInstallationByID] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 256;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 9, 19);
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

                // The procedure reads both new columns, so the columns added by Update00254 and
                // Update00255 must exist before this runs, or SQL Server rejects the ALTER. The
                // procedure first looks up @ID. If no row has, say, ID 7, it inserts a new row
                // with the given values. If row 7 exists, it overwrites every listed column, so
                // omitted parameters fall back to their defaults (null name and notes, 0 for the
                // numeric fields) rather than keeping the stored values.
                string sqlCommand =
                    String.Format(
                        "ALTER PROCEDURE [adminTool].[SetInstallationByID] \r\n   @ID int = 0,\r\n   @Name char(30) = null,\r\n   @Notes varchar(MAX) = null,\r\n   @InstallationType tinyint = 0,\r\n    @AACompanyCode tinyint = 0,\r\n    @IsMaster bit = 0\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   IF NOT EXISTS (SELECT [ID] FROM dbo.Installations WHERE [ID] = @ID)\r\n      BEGIN         \r\n         INSERT INTO dbo.Installations(ID, Name, Notes, InstallationType, AACompanyCode, IsMaster) \r\n         VALUES (@ID, @Name, @Notes, @InstallationType, @AACompanyCode, @IsMaster)                              \r\n      END\r\n   ELSE\r\n      BEGIN\r\n         UPDATE dbo.Installations SET\r\n         ID = @ID,\r\n         Name = @Name,\r\n         Notes = @Notes,\r\n         InstallationType = @InstallationType,\r\n            AACompanyCode = @AACompanyCode,\r\n            IsMaster = @IsMaster\r\n         WHERE ID = @ID\r\n      END\r\nEND;");
                // The Task from ExecuteNonQuery is waited on with Wait because ApplyUpdate is
                // synchronous, and its Result becomes the method's own return value.
                System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);                
                t.Wait();
                return t.Result;
            }
            catch
            {
                return false;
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
    }
}
