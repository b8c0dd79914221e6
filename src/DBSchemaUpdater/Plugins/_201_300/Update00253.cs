/*
 * Schema update plugin that redefines the stored procedure [installations].[GetInstallationByID]
 * so it returns the dbo.Installations row whose ID matches its parameter. ID and ReleaseDateTime
 * are filled lazily into the two private fields. ApplyUpdate first checks the connection through
 * DatabaseUtils, then runs one ALTER PROCEDURE batch and blocks until it finishes, reporting
 * success as a bool.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00253 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                // default(Guid) marks "not computed yet", so the value is derived once from the
                // namespace-qualified class name and then reused.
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
                return @"Modify Stored Procedure [installations].[GetInstallationByID] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 253;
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

                // String.Format gets no arguments here, so the text is used as is, and any literal
                // brace added to it would have to be doubled. @ID defaults to 0, so a call without
                // it looks up ID 0.
                string sqlCommand =
                    String.Format(
                        "ALTER PROCEDURE [installations].[GetInstallationByID] \r\n   @ID int = 0   \r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   SELECT * FROM dbo.Installations WHERE dbo.Installations.ID = @ID;\r\nEND;");
                System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);                
                // Wait blocks the calling thread; a faulted task throws here and lands in the
                // catch below.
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
