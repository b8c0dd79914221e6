/*
 * Rewrites the insert procedure for the SystemCYMENEXGenerator table as schema step 10176. The ID
 * and release date are computed once and cached, with default values as the unset marker.
 * ApplyUpdate checks the connection, runs the batch synchronously and maps failures and exceptions
 * to false. The explicit interface members hand Applied and AppliedDateTime to the base class.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Upgrade step 10176 rewrites [systemCYMENEXGenerator].[CreateSystemCYMENEXGenerator] with NOCOUNT
    /// OFF, so the caller receives the count of inserted rows.
    /// </summary>
    public class Update10176 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Each parameter has a default. A call with none inserts ID 1, AACompanyCode 0,
        /// StartingCounter 1, NumDigits 14 and CurrentCounter 1. The INSERT lists its six columns
        /// explicitly, so any other table columns must accept NULL or have defaults. ALTER
        /// PROCEDURE needs the procedure to exist already.
        /// </summary>
        private const string CommandText = "ALTER PROCEDURE [systemCYMENEXGenerator].[CreateSystemCYMENEXGenerator]\r\n   @ID int = 1,\r\n   @AACompanyCode tinyint = 0,\r\n   @Prefix char(14) = 1,\r\n    @StartingCounter int = 1,\r\n    @NumDigits int = 14,\r\n    @CurrentCounter int = 1\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n   INSERT INTO dbo.SystemCYMENEXGenerator(ID, AACompanyCode, Prefix, StartingCounter, NumDigits, CurrentCounter) VALUES (@ID, @AACompanyCode, @Prefix, @StartingCounter, @NumDigits, @CurrentCounter)\r\nEND;";

        #endregion Private Fields

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The input is "DBSchemaUpdater.Plugins._10100_10200.Update10176", the value
                    // GetType().ToString() gives for this class.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [systemCYMENEXGenerator].[CreateSystemCYMENEXGenerator] to return the number of rows affected";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10176;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Cached after first construction so repeated reads return the same value.
                    _ReleaseDateTime = new DateTime(2015, 10, 15);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy of this step, cached fields included.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin

        #region DatabaseUpdatePluginBase implementation

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Without a ready connection the step fails fast and sends nothing.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // Waiting here makes ApplyUpdate synchronous for its caller.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any thrown error is reported only as false, with no detail kept.
                return false;
            }
        }
        #endregion DatabaseUpdatePluginBase implementation

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin implementation

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                // Shares the base-class flag.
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
                // Shares the base-class timestamp.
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
