/*
 * Rewrites the stored procedure [downloaders].[CountDownloadersByType] as schema step 10161. The
 * step's ID and release date are computed on first read and cached in two fields, with each type's
 * default value meaning "not yet set". ApplyUpdate checks the connection, sends the whole ALTER
 * PROCEDURE text as one non-query command, blocks until it ends and turns any exception into
 * false. The explicit Applied and AppliedDateTime members pass straight through to the base class,
 * so the class and interface views share one state.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10161 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        /// <summary>
        /// Guid.Empty here means the ID has not been derived yet.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        private const string CommandText = "ALTER PROCEDURE [downloaders].[CountDownloadersByType]\r\n   @DownloaderType int = 0,\r\n    @AACompanyCode tinyint\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n   SELECT COUNT(*) FROM dbo.Downloaders WHERE (DownloaderType = @DownloaderType) AND (Deleted = 0) AND (AACompanyCode = @AACompanyCode)\r\nEND;";

        #endregion Private Fields

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
        public override Guid ID
        {
            get
            {
                // The input is the namespace-qualified type name, so renaming or moving the class
                // changes what is fed to GuidUtils.Create.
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
                return "Edit Stored Procedure [downloaders].[CountDownloadersByType] to return the number of rows affected";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10161;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 10, 6);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy, so the cached ID and release date carry over to the clone.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin

        #region DatabaseUpdatePluginBase implementation

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection ends the step with false before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // Blocks until the command finishes. A faulted task throws here, and the catch
                // below turns that into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion DatabaseUpdatePluginBase implementation

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin implementation

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                // Reads and writes through the interface reach the same base-class flag as direct
                // access.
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

        #endregion Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin implementation
    }
}
