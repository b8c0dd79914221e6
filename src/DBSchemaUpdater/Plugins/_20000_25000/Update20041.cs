/*
 * Adds a stored procedure that reads one chosen text field of a RemotePDs row together with its
 * RecordVersion. The row is picked by installation, system and remote PD ID, and the field by a
 * numeric selector. ApplyUpdate only creates the procedure: it sends the script, blocks until it
 * finishes and maps the outcome to a Boolean.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._20000_25000
{
    public class Update20041 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields...

        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin implementation (public overrided & implemented realization)...

        #region Propeties...

        /// <summary>
        /// Built on first access from the DNS namespace and the type name, then reused.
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
                return "Create the stored procedure [remotePDs].[GetRemotePDField]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 20041;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 28);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Public actions...

        /// <summary>
        /// Shallow copy, including any cached values.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection returns false at once, and exceptions below are swallowed
                // into false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // @IDField picks the returned column: 1 Name, 2 Notes, 3 Marking, 4 Label. Any
                // other value yields NULL in that column but still returns RecordVersion. For
                // example, @IDField = 4 returns Label and RecordVersion for the matched row. A key
                // that matches no row gives an empty result set, and the CASE column has no name.
                string _sCommand = @"CREATE PROCEDURE [remotePDs].[GetRemotePDField] 
   @IDInstallation int,
    @IDSystem int,
    @IDRemotePD int,
    @IDField int 
AS
BEGIN
   SET NOCOUNT ON;
   SELECT 
      CASE @IDField
         WHEN 1 THEN Name
            WHEN 2 THEN Notes
            WHEN 3 THEN MArking
         WHEN 4 THEN Label
            ELSE NULL
   END
        , RecordVersion FROM dbo.RemotePDs WHERE 
                (IDInstallation = @IDInstallation) AND 
                (IDSystem = @IDSystem) AND
                (ID = @IDRemotePD)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, _sCommand);
                task.Wait();
                return task.Result;
            }
            catch { return false; }
        }
        #endregion

        #endregion
    }
}
