/*
 * Registers schema update 10580, whose description names [users].[SetUserByID]. ApplyUpdate sends
 * no SQL, though. It only checks that the connection can run a command and returns true when it
 * can, so applying this step leaves the database unchanged while counting as a success.
 */
using System;

using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10580 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields and properties
        private Guid _Guid;
        /// <summary>
        /// Computed once from GuidUtils.DnsNamespace and the type's full name, then cached for
        /// later reads.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"ALTER PROCEDURE  [users].[SetUserByID]  to redefine fields type ;";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10580;
            }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Lazily assigned the fixed release date. The default(DateTime) comparison only detects
        /// whether that has happened yet.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2015, 2, 8);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy through MemberwiseClone. Declared with new, so calls typed as the base
        /// class get the base Clone.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion Fields and properties

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready returns false. Apart from an exception, this is
                // the only way the method returns false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // Reached without executing any command.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
