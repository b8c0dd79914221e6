/*
 * Rewrites the stored procedure [downloaders].[GetDownloadersByType] as schema step 10164. The
 * step exposes a lazily cached ID and release date and a fixed version number. ApplyUpdate sends
 * the ALTER PROCEDURE batch through DatabaseUtils and waits for it. Its bool result, or false on
 * any exception, tells the caller whether the step succeeded. Applied state lives in the base
 * class and is reached through explicit interface members.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10164 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        private const string CommandText = "ALTER PROCEDURE [downloaders].[GetDownloadersByType]\r\n@DownloaderType int = 0,\r\n@AACompanyCode tinyint\r\nAS\r\nBEGIN\r\nSET NOCOUNT OFF;\r\n   SELECT * FROM dbo.Downloaders WHERE (DownloaderType = @DownloaderType) AND (Deleted = 0) AND (AACompanyCode = @AACompanyCode) ORDER BY ID\r\nEND;";

        #endregion Private Fields

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Derived from the type name string, so it changes if the class is renamed.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [downloaders].[GetDownloadersByType] to return the number of rows affected";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10164;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Set on first access, then reused.
                    _ReleaseDateTime = new DateTime(2015, 10, 6);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // The clone shares nothing mutable of its own here. The Guid and DateTime fields are
            // value types and are copied.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin

        #region DatabaseUpdatePluginBase implementation

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No command is attempted if the connection is not ready, and the result is false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                task.Wait();
                // True only when the helper's task completes with true.
                return task.Result;
            }
            catch
            {
                // The catch is untyped, so every exception type becomes false.
                return false;
            }
        }
        #endregion DatabaseUpdatePluginBase implementation

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin implementation

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                // Forwarding keeps the interface and base views of Applied in step.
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
