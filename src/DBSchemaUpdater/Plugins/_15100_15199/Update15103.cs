/*
 * Creates a nonclustered index named Systems_SystemNo on dbo.Systems over the SystemNo column in
 * ascending order, as schema update 15103. ApplyUpdate checks the connection, runs the CREATE
 * INDEX and blocks until it completes, reporting any failure as false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15103 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // Computed once from the namespace-qualified class name through GuidUtils.Create
                // and kept in _Guid afterwards.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        { get { return ("Create the index systems_SystemNo of the systems table"); } }

        public override int SchemaVersion
        { get { return 15103; } }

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
        /// Shallow copy through MemberwiseClone, which includes the cached ID and release date.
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
                // Without UNIQUE, duplicate SystemNo values remain allowed. The statement fails if
                // an index with this name already exists on the table, and this method then
                // returns false.
                Query = "CREATE NONCLUSTERED INDEX [Systems_SystemNo] ON [dbo].[Systems]\r\n" +
                        "(   \r\n" +
                        "   [SystemNo] ASC\r\n" +
                        ");";

                Task<bool> Result = DatabaseUtils.ExecuteNonQuery(connection, Query);
                // Wait makes the call blocking, so the caller waits for the whole index build on
                // dbo.Systems.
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
