/*
 * Removes the Systems_IDInstallation_SystemNo index from the Systems table as schema update 15102.
 * It uses the same shape as its neighbouring updates: descriptive properties, a cached ID and
 * release date, forwarded applied state, and an ApplyUpdate that runs one statement synchronously
 * and returns a bool.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15102 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                // Derived on first read from GuidUtils.DnsNamespace and the full class name, then
                // cached in _Guid.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        { get { return ("Delete the index systems_IDInstallation_SystemNo of the systems table"); } }

        public override int SchemaVersion
        { get { return 15102; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set once to a fixed date; the default DateTime value marks it as not yet set.
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 10, 13);
                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Shallow copy, so the cached fields and base-class state carry over.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        { return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)base.MemberwiseClone(); }

        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get { return (base.Applied); }
            set { base.Applied = value; }
        }
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return (base.AppliedDateTime); }
            set { base.AppliedDateTime = value; }
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return (false);
                }

                string Query;
                // Uses the table.index form of DROP INDEX. If the index does not exist the
                // statement fails. Whether ExecuteNonQuery reports that by returning false or by
                // throwing, this method returns false.
                Query = "DROP INDEX Systems.Systems_IDInstallation_SystemNo;";

                Task<bool> Result = DatabaseUtils.ExecuteNonQuery(connection, Query);
                Result.Wait();
                return (Result.Result);
            }
            catch
            {
                return (false);
            }
        }

        #endregion
    }
}
