/*
 * Creates the VersionFiles table as schema update 29042, holding one binary version file per
 * installation and system pair. The create statement is run through the shared database helper,
 * and the explicit interface members forward the applied flag and time to the base class.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29042 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The composite key allows one row per IDInstallation and IDSystem pair, so a second file
        /// for the same pair is rejected.
        /// </summary>
        private const string CREATE_VERSION_FILES_TABLE_COMMAND =
            @"CREATE TABLE [dbo].[VersionFiles](
	[IDInstallation] [int] NOT NULL,
	[IDSystem] [int] NOT NULL,
	[VersionFile] [varbinary](max) NOT NULL,
CONSTRAINT [VersionFiles_Primary_Key] PRIMARY KEY NONCLUSTERED ([IDInstallation] ASC, [IDSystem] ASC))";

        /// <summary>
        /// MemberwiseClone gives a shallow copy, so reference fields stay shared with the original.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29042;

        public override string Description => "Create table for version files for tracking updateInVersion changes";

        /// <summary>
        /// Blocks on the helper's task and returns its boolean unchanged as the outcome of the
        /// update.
        /// </summary>
        public override bool ApplyUpdate(object connection)
            => DatabaseUtils.ExecuteNonQuery(connection, CREATE_VERSION_FILES_TABLE_COMMAND).Result;

        /// <summary>
        /// The ID is built from the DNS namespace and the type's full name, so renaming or moving
        /// the class changes the input.
        /// </summary>
        public override Guid ID { get; } =
            GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29042).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 1, 31);

        /// <summary>
        /// Explicit interface implementations that only forward to the base class's Applied and
        /// AppliedDateTime.
        /// </summary>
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
