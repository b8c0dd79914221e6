/*
 * Adds a ContextData column of type varbinary(2000) to the Sessions table as schema update 15100.
 * The descriptive properties identify the step, and the explicit interface properties expose the
 * base class's applied state. ApplyUpdate performs the change over a caller-supplied connection
 * and reports the outcome as a bool instead of throwing.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15100 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // Computed on first read from GuidUtils.DnsNamespace and the namespace-qualified
                // class name, then cached in _Guid. Renaming or moving the class changes the input
                // to that call.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        { get { return ("ADD ContextData field to the Sessions Table"); } }

        public override int SchemaVersion
        { get { return 15100; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 10, 13);
                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the copy starts with the same cached ID,
        /// release date and base-class state.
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
                // An unusable connection yields false before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return (false);
                }

                string Query;
                // ALTER TABLE ADD fails if Sessions already has a ContextData column, so running
                // this step a second time returns false.
                Query = "ALTER TABLE Sessions ADD ContextData varbinary(2000);";

                Task<bool> Result = DatabaseUtils.ExecuteNonQuery(connection, Query);
                // Wait blocks until the asynchronous call finishes. A faulted task throws here,
                // and the catch below turns that into false.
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
