/*
 * Gives each of four element tables a composite primary key on (IDInstallation, IDSystem, ID) and
 * a companion <Element>Features table of key/value pairs linked to it. The commands are collected
 * per element, primary key first and then the features table. This order matters because a foreign
 * key can only reference columns covered by a primary key or unique constraint. The commands then
 * run one at a time, in the order they were added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29006 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public Update29006() : base() { }

        public override int SchemaVersion { get; } = 29006;

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29006).ToString());

        public override string Description { get; } = "Create tables to store elements features";

        public override DateTime ReleaseDateTime { get; } = new DateTime(2018, 10, 9);

        /// <summary>
        /// KeyGroups is not in this list, so it gets no primary key and no features table from this
        /// step.
        /// </summary>
        static readonly string[] Elements = { "Cylinders", "ElectronicKeys", "RemotePDs", "CKeys" };

        public override bool ApplyUpdate(object connection)
        {
            var commandList = new List<string>();
            foreach (var element in Elements)
            {
                AddPrimaryKeyCommand(element, commandList);
                // This call must come after AddPrimaryKeyCommand for the same element, or the
                // foreign key in the new table has no key to reference.
                AddCreateTableCommand(element, commandList);
            }

            // All stops at the first command that returns false, so later commands never run.
            // Commands that already ran are not undone here.
            return commandList.All(command => DatabaseUtils.ExecuteNonQuery(connection, command).Result);
        }

        static void AddCreateTableCommand(string element, List<string> commands)
        {
            // For the element "Cylinders" this creates CylindersFeatures with the constraints
            // Cylinders_Features_Primary_Key and Cylinders_Features_Foreign_Key. The primary key
            // allows one value per FeatureKey for each element row. The CHECK constraints reject
            // empty keys and values. ON DELETE CASCADE removes an element's features when the
            // element row is deleted.
            string command = "CREATE TABLE [dbo].["+element+"Features](" +
                " [IDInstallation] [int] NOT NULL, [IDSystem] [int] NOT NULL, [IDElement] [int] NOT NULL," +
                " [FeatureKey] [nvarchar] (255) NOT NULL CHECK ([FeatureKey] <> '')," +
                " [FeatureValue] [nvarchar] (255) NOT NULL CHECK ([FeatureValue] <> '')" +
                " CONSTRAINT [" + element + "_Features_Primary_Key] PRIMARY KEY ([IDInstallation], [IDSystem], [IDElement], [FeatureKey])," +
                " CONSTRAINT [" + element + "_Features_Foreign_Key] FOREIGN KEY ([IDInstallation], [IDSystem], [IDElement]) " +
                "REFERENCES " + element + " ([IDInstallation], [IDSystem], [ID]) ON DELETE CASCADE);";
            commands.Add(command);
        }

        static void AddPrimaryKeyCommand(string element, List<string> commands)
        {
            // Adding this key fails if the table already has a primary key, if any of the three
            // columns allows NULL, or if existing rows share the same (IDInstallation, IDSystem,
            // ID).
            string command = "ALTER TABLE [dbo].[" + element + "]" +
                " ADD CONSTRAINT [" + element + "_Primary_Key]" +
                " PRIMARY KEY([IDInstallation], [IDSystem], [ID]);";
            commands.Add(command);
        }

        /// <summary>
        /// Forwards to the base class, so the interface and the base share one Applied value.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
