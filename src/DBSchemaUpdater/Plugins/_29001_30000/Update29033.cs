/*
 * Defines schema update 29033: it builds one create-table SQL command for each listed element name
 * and one for the Systems table, then runs them in order on the given connection. The command text
 * comes from AdditionalDataTableBuilder. The update succeeds only if every command returns true.
 * The explicit interface members pass the applied state through to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29033 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        public global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone keeps this instance's ID value.
            return (global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Set once when the instance is constructed, computed from the type's full name string.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29033).ToString());
        public override int SchemaVersion => 29033;
        public override DateTime ReleaseDateTime => new DateTime(2019, 11, 17);
        public override string Description => "Create tables to store elements additional data";

        /// <summary>
        /// Creates one additional-data table per element, then the table for Systems. All commands
        /// are built first, and execution stops at the first failure.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            var commands = new List<string>();
            foreach (var element in Elements)
            {
                AddCreateTableCommand(element, commands);
            }
            // The Systems table goes last and uses a separate builder method from the five element
            // tables.
            AddCreateSystemTableCommand(SystemTable, commands);

            // Result blocks on each task, so commands run one at a time in list order. For
            // example, if the ElectronicKeys command returns false, the RemotePDs, CKeys and
            // Systems commands never run.
            return commands.All(command => DatabaseUtils.ExecuteNonQuery(connection, command).Result);
        }

        private const string SystemTable = "Systems";
        /// <summary>
        /// Each name is passed to the builder to produce a create-table command.
        /// </summary>
        private static readonly string[] Elements = new[] {"KeyGroups", "Cylinders", "ElectronicKeys", "RemotePDs", "CKeys"};

        private static void AddCreateTableCommand(string tableName, ICollection<string> commands)
        {
            var tableCommand = new DBSchemaUpdater.Utils.Misc.AdditionalDataTableBuilder().GetElementTableCommand(tableName);
            commands.Add(tableCommand);
        }

        private static void AddCreateSystemTableCommand(string tableName, ICollection<string> commands)
        {
            var tableCommand = new DBSchemaUpdater.Utils.Misc.AdditionalDataTableBuilder().GetSystemsTableCommand(tableName);
            commands.Add(tableCommand);
        }

        /// <summary>
        /// Both properties read and write the base fields, so interface callers and base-class code
        /// see the same state.
        /// </summary>
        bool global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
