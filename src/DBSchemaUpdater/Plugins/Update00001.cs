/*
 * Reports schema version 1 along with its ID, description and release date. ApplyUpdate reports
 * success without running any command, so moving to version 1 changes nothing in the database. The
 * ID and the release date are worked out on first read and then cached in the two fields.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00001 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members

        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion

        #region Events

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                // default(Guid) marks the ID as not yet computed. The ID is built from the full
                // type name, so each plugin class gives GuidUtils a different input.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Initial version"; }
        }

        public override Int32 SchemaVersion
        {
            get { return 1; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 1);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Constructors

        #endregion

        #region Functions

        /// <summary>
        /// MemberwiseClone is a shallow copy, so a clone carries over whatever ID and date are
        /// already cached instead of computing them again.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// No SQL is sent and the connection is never examined, so this returns true even when no
        /// connection is usable.
        /// </summary>
        public override Boolean ApplyUpdate(object connection)
        {
            return true;
        }
        #endregion
    }
}
