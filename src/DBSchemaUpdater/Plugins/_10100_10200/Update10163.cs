/*
 * Rewrites the stored procedure [downloaders].[GetDownloaderByID] as schema step 10163. The same
 * lazy-cache pattern supplies the ID and release date. ApplyUpdate runs one ALTER PROCEDURE
 * command synchronously and reports success or failure as a bool, never as an exception. Applied
 * and AppliedDateTime are shared with the base class through explicit interface forwarding.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10163 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Both parameters default to 0, so omitting one filters on 0 for that column. SELECT *
        /// returns every column of the rows matching ID and IDInstallation. Unlike the by-type
        /// queries, it does not exclude rows flagged Deleted. NOCOUNT OFF sends the row-count
        /// message along with the result.
        /// </summary>
        private const string CommandText = "ALTER PROCEDURE [downloaders].[GetDownloaderByID]\r\n@ID int = 0,\r\n@IDInstallation int = 0\r\nAS\r\nBEGIN\r\nSET NOCOUNT OFF;\r\n   SELECT * FROM dbo.Downloaders WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)\r\nEND;";

        #endregion Private Fields

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The full type name is the input, so moving this class to another namespace
                    // changes the ID.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [downloaders].[GetDownloaderByID] to return the number of rows affected";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10163;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Built only when the cached field still holds its default.
                    _ReleaseDateTime = new DateTime(2015, 10, 6);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy, so cached fields and the base-class state are duplicated as they are.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin

        #region DatabaseUpdatePluginBase implementation

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Stops early with false when the connection helper says no command can run yet.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // A synchronous wait, so the step finishes before ApplyUpdate returns.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Errors from the helper or from the SQL all collapse into false here.
                return false;
            }
        }
        #endregion DatabaseUpdatePluginBase implementation

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin implementation

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                // Delegates to the base class so there is one flag, not two.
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
