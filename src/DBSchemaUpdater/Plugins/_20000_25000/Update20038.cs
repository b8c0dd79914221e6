/*
 * Widens the Label column of the RemotePDs table to the Unicode type nchar(25) as one step of a
 * schema upgrade. The properties give the step its identity, schema version and description.
 * ApplyUpdate runs the single ALTER statement on the caller's connection and reports the outcome
 * only through its Boolean result.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._20000_25000
{
    public class Update20038 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields...

        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin implementation (public overrided & implemented realization)...

        #region Propeties...

        /// <summary>
        /// Built on first read from the DNS namespace and this class's full type name, then kept in
        /// _Guid for later reads.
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
                return "Change the field Label in the RemotePDs table to handle nchar instead of char";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 20038;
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
        /// MemberwiseClone makes a shallow copy, so the clone also carries any ID or release date
        /// already cached.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unusable connection ends the update with false before any SQL is sent;
                // exceptions from the check, the command or Wait all land in the catch and also
                // give false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // Existing Label values are converted in place, and nchar pads shorter values with
                // spaces to 25 characters.
                string _sCommand = @"ALTER TABLE REmotePDs ALTER COLUMN Label nchar(25);";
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
