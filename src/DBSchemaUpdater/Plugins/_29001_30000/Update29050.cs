/*
 * Adds a primary key on ID to Installations, drops its CreateNewInstallation procedure and trims
 * trailing spaces from installation names, as schema update 29050.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29050 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// This fails if existing ID values are duplicated or null.
        /// </summary>
        private const string AddPrimaryKey = @"ALTER TABLE Installations ADD CONSTRAINT PK_Installations PRIMARY KEY ([ID])";
        private const string DropCreateProcedure = @"DROP PROCEDURE Installations.CreateNewInstallation";
        /// <summary>
        /// RTRIM strips only trailing spaces, so ' Main  ' becomes ' Main'.
        /// </summary>
        private const string TrimNames = @"UPDATE Installations SET [Name]= RTRIM([Name])";
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29050;

        public override string Description => "Add primary key to Installations and trim Names";

        /// <summary>
        /// &amp;&amp; runs the three statements in order and stops at the first that returns false,
        /// so a failed key addition leaves the procedure and names untouched.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            bool Execute(string sql) => DatabaseUtils.ExecuteNonQuery(connection, sql).Result;
            return Execute(AddPrimaryKey) && Execute(DropCreateProcedure) && Execute(TrimNames);
        }

        public override Guid ID { get; } =
            GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29050).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 3, 31);

        bool IDatabaseUpdatePlugin.Applied
        {
            get => base.Applied;
            set => base.Applied = value;
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }
    }
}
