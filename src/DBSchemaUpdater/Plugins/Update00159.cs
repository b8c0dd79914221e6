/*
 * Replaces the body of the [systemCounters].[CreateDefaultSystemCounters] stored procedure so that
 * its insert into dbo.SystemCounters also fills NextIDLocalPD and NextIDCKey. The metadata
 * properties ID and ReleaseDateTime are computed on first read and cached in the two private
 * fields. ApplyUpdate checks the connection, runs one ALTER PROCEDURE batch and blocks until it
 * finishes.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Modify the Stored Procedure [systemCounters].[CreateDefaultSystemCounters] to handle NextIDLocalPD and NextIDCKey
    /// </summary>
    public class Update00159 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        /// <summary>
        /// Cache for ID; Guid.Empty, the default, marks it as not yet computed.
        /// </summary>
        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Computed from GuidUtils.DnsNamespace and the full type name on first read, then kept in
        /// _Guid; a result equal to Guid.Empty would simply be computed again on the next read.
        /// </summary>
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
                return @"Modify the Stored Procedure [systemCounters].[CreateDefaultSystemCounters] to handle NextIDLocalPD and NextIDCKey";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 159;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 31);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the cached ID and release date carry over to
        /// the copy; the new modifier hides the base Clone, so a call through a
        /// DatabaseUpdatePluginBase reference does not reach this method.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion Public Methods

        #region Public Methods

        public override Boolean ApplyUpdate(Object connection)
        {
            try
            {
                // An unready connection ends the update with false before any SQL is sent.
                if (!connection.IsConnectionReadyForExecuteACommand())
                {
                    return false;
                }

                // ALTER PROCEDURE needs the procedure to exist already; the INSERT matches its
                // column list and VALUES list by position, so a new counter must be added to both
                // at the same place.
                const string sqlCommand = @"ALTER PROCEDURE [systemCounters].[CreateDefaultSystemCounters]
   @IDInstallation int,
   @IDSystem int,
   @NextIDMechanicalPosition int,
   @NextIDMechanicalKey int,
   @NextIDCylinder int,
    @NextIDKeyGroup int,
    @NextIDElectronicKey int,
    @NextIDRemotePD int,
    @NextIDLocalPD int,
    @NextIDCKey int
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.SystemCounters(IDInstallation, IDSystem, NextIDMechanicalPosition, NextIDMechanicalKey, NextIDCylinder, NextIDKeyGroup, NextIDElectronicKey, NextIDRemotePD,
                                                                NextIDLocalPD, NextIDCKey)
   VALUES (@IDInstallation, @IDSystem, @NextIDMechanicalPosition, @NextIDMechanicalKey, @NextIDCylinder, @NextIDKeyGroup, @NextIDElectronicKey, @NextIDRemotePD,
                                                                @NextIDLocalPD, @NextIDCKey)
END;";

                var task = connection.ExecuteNonQuery(sqlCommand);
                // Wait blocks until the command completes; if the task faulted, Wait throws and
                // the catch turns that into false, otherwise Result carries the command's own
                // Boolean outcome.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion Public Methods
    }
}
