/*
 * Makes the programming-info date columns of the key, cylinder-side and remote tables nullable
 * `datetime2(7)`, then sets their placeholder low dates to NULL. `ApplyUpdate` builds the ALTER
 * statements from `_tables`, plus one for CylinderSides. It then builds a fixed list of UPDATE
 * statements and runs both lists through `Execute`, ALTERs first, so the `DateTime` columns accept
 * NULL before the updates write it. Because `All` stops at the first false result, a failed
 * statement skips everything after it and the method returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    // ReSharper disable once InconsistentNaming
    public class Update29052: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The shallow copy shares the same `_tables` array instance with the original.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29052;

        public override string Description =>
            "Introduce nulls for DateTime in programming info of non-programmed elements";

        public override bool ApplyUpdate(object connection)
        {
            // The default column name applies here, so "AAKeys" becomes "ALTER TABLE AAKeys ALTER
            // COLUMN ProgrammingInfo_DateTime [datetime2](7) NULL".
            var commands = _tables.Select(x => AlterTable(x)).ToList();
            // In CylinderSides the column has no ProgrammingInfo_ prefix, so the name is passed
            // explicitly.
            commands.Add(AlterTable("CylinderSides", columnName: "DateTime"));

            var sqlCommands = new List<string>
            {
                SetNull("AAKeys", "ProgrammingInfo_DateTime"),
                SetNull("AAKeys", "ProgrammingInfo_Hardware_BoardDateStamp"),
                SetNull("AAKeys", "ProgrammingInfo_Wafer_Sort"),

                SetNull("CKeys", "ProgrammingInfo_DateTime"),
                SetNull("CKeys", "ProgrammingInfo_Hardware_BoardDateStamp"),
                SetNull("CKeys", "ProgrammingInfo_Wafer_Sort"),

                SetNull("ElectronicKeys", "ProgrammingInfo_DateTime"),
                SetNull("ElectronicKeys", "ProgrammingInfo_Hardware_BoardDateStamp"),
                SetNull("ElectronicKeys", "ProgrammingInfo_Wafer_Sort"),

                SetNull("CylinderSides", "DateTime"),
                SetNull("CylinderSides", "Hardware_BoardDateStamp"),
                SetNull("CylinderSides", "Wafer_Sort"),

                SetNull("RemotePds", "ProgrammingInfo_DateTime")
            };

            // The UPDATE list runs only if every ALTER returned true.
            return commands.All(Execute(connection))
                && sqlCommands.All(Execute(connection));
        }

        private static Func<string, bool> Execute(object connection)
        {
            // Blocks on the task's `Result`, so statements run one after another, in list order.
            return x => DatabaseUtils.ExecuteNonQuery(connection, x).Result;
        }

        private static string AlterTable(string tableName, string columnName = "ProgrammingInfo_DateTime")
        {
            return $"ALTER TABLE {tableName} ALTER COLUMN {columnName} [datetime2](7) NULL";
        }

        private static string SetNull(string table, string column)
        {
            // Any value at or before midnight of 1900-01-02 becomes NULL. For example, '1900-01-01
            // 00:00:00' is cleared, while '1900-01-02 00:00:01' is kept.
            return $"UPDATE {table} SET {column} = null where {column} <= '1900-01-02 00:00:00'";
        }

        /// <summary>
        /// The name input is the type's full name,
        /// "DBSchemaUpdater.Plugins._29001_30000.Update29052".
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(
            GuidUtils.DnsNamespace,
            typeof(Update29052).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 4, 15);

        /// <summary>
        /// These tables all use the ProgrammingInfo_DateTime column name, which is `AlterTable`'s
        /// default.
        /// </summary>
        private readonly string[] _tables = new[]
            { "AAKeys", "CKeys", "ElectronicKeys", "RemotePds" };
    }
}
