/*
 * Rewrites the stored procedure [downloaders].[DeleteDownloader] as schema step 10162. The ID and
 * release date are derived lazily and cached, with default values as the unset marker. ApplyUpdate
 * validates the connection, runs the ALTER PROCEDURE batch synchronously and reports any failure
 * or exception as false. The explicit interface members for Applied and AppliedDateTime forward to
 * the base class.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10162 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Both parameters lack defaults, so a call must supply IDInstallation and ID. Rows are
        /// removed only when both match. With NOCOUNT OFF the caller gets the affected count, for
        /// example 0 when no row matches. The delete is physical and ignores the Deleted flag that
        /// the count procedure filters on.
        /// </summary>
        private const string CommandText = "ALTER PROCEDURE [downloaders].[DeleteDownloader]\r\n   @IDInstallation int,\r\n   @ID int\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n   DELETE FROM Downloaders WHERE (IDInstallation = @IDInstallation AND ID = @ID)\r\nEND;";

        #endregion Private Fields

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
        public override Guid ID
        {
            get
            {
                // Computed once. Later reads return the cached value.
                if (_Guid == default(Guid))
                {
                    // The name passed in is the full type name, so the ID follows the class's
                    // namespace and name.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [downloaders].[DeleteDownloader] to return the number of rows affected";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10162;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // A default DateTime marks the date as not yet filled in.
                    _ReleaseDateTime = new DateTime(2015, 10, 6);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // Copies all fields shallowly, including the base class's applied state.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin

        #region DatabaseUpdatePluginBase implementation

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Refuses to send SQL on a connection the helper reports as not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                task.Wait();
                // The helper's Task<bool> result becomes the step's success value.
                return task.Result;
            }
            catch
            {
                // Any exception, including the AggregateException from Wait, means the step
                // failed.
                return false;
            }
        }
        #endregion DatabaseUpdatePluginBase implementation

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin implementation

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

        #endregion Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin implementation
    }
}
