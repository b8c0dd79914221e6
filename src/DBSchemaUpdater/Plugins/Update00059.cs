/*
 * Adds two integer counter columns, Counters_NextMechanicalKeyPublicID and
 * Counters_NextKeyGroupPublicID, to the mechanical positions table. Versions 60 and 61 rewrite
 * procedures that read and write these columns, so this step must be applied before them. The rest
 * of the class follows the same pattern as its neighbours: lazily cached ID and release date, and
 * a synchronous ApplyUpdate.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00059: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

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
            get { return "Add the Counters fields to the mechanical Position table"; }
        }

        public override int SchemaVersion
        {
            get { return 59; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                { _ReleaseDateTime = new DateTime(2014, 7, 23); }

                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // GetDBTableName resolves the physical name of the table. Pairing NOT NULL with
                // DEFAULT 1 makes SQL Server fill every existing row with 1, which lets a non-null
                // column be added to a populated table. Running the step a second time fails
                // because the columns already exist, and the catch turns that failure into false.
                var query = "ALTER  TABLE " + DatabaseUtils.GetDBTableName("MechanicalPositions") +
                    "  ADD Counters_NextMechanicalKeyPublicID int NOT NULL Default 1, Counters_NextKeyGroupPublicID int Not Null Default 1;";

                var qryTask = DatabaseUtils.ExecuteNonQuery(connection, query);
                qryTask.Wait();
                // The bool inside the finished task becomes the step's result.
                return qryTask.Result;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// This parameterless constructor does nothing. The ID and release date fields start unset
        /// and are filled on first read.
        /// </summary>
        public Update00059()
        { 
        }

        #region IDatabaseUpdatePlugin Members

        /// <summary>
        /// The flag is kept in the base class, so setting it through the interface is visible to
        /// code that holds the base type.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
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
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }

        #endregion
    }
}
