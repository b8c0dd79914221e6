/*
 * Redefines [systemCounters].[UpdateSystemCounters] through ALTER PROCEDURE so that it overwrites
 * all eight NextID counters, including NextIDLocalPD and NextIDCKey, of the dbo.SystemCounters row
 * keyed by installation and system. The metadata properties are cached lazily. ApplyUpdate checks
 * the connection, runs the batch synchronously and maps any exception to false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Add the [systemCounters].[UpdateSystemCounters] stored procedure
    /// </summary>
    public class Update00160 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion Private Fields

        #region Public Properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Derived once from the DNS namespace and this type's full name, then reused
                    // for later reads.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Add the [systemCounters].[UpdateSystemCounters] stored procedure";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 160;
            }
        }

        /// <summary>
        /// default(DateTime) acts as the unset marker, so the fixed release date is built once and
        /// cached.
        /// </summary>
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
                if (!connection.IsConnectionReadyForExecuteACommand())
                {
                    return false;
                }

                // The WHERE clause uses both keys, so a call with IDInstallation 1 and IDSystem 2
                // changes only rows holding exactly that pair; if none match, the UPDATE touches
                // zero rows without raising an error. No parameter has a default, so every counter
                // must be passed, even one that should keep its current value.
                const string sqlCommand = @"ALTER PROCEDURE [systemCounters].[UpdateSystemCounters]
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
   UPDATE dbo.SystemCounters SET
        NextIDMechanicalPosition = @NextIDMechanicalPosition, 
        NextIDMechanicalKey = @NextIDMechanicalKey , 
        NextIDCylinder =@NextIDCylinder , 
        NextIDKeyGroup = @NextIDKeyGroup, 
        NextIDElectronicKey = @NextIDElectronicKey, 
        NextIDRemotePD = @NextIDRemotePD,
        NextIDLocalPD = @NextIDLocalPD,
        NextIDCKey = @NextIDCKey
   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;";

                var task = connection.ExecuteNonQuery(sqlCommand);
                // Wait surfaces a faulted task as an exception, which the catch below reports as
                // false.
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
