/*
 * Produces CREATE TABLE text for a key/value side table named after a parent table plus
 * AdditionalData, with one primary key and one foreign key that cascades deletes from the parent.
 * The element variant keys rows by installation, system and element, while the systems variant
 * leaves out IDSystem. Key and Value must be non-null and non-empty. Only the SQL text is
 * returned, and running it is up to the caller.
 */
using System.Data.SqlClient;

namespace DBSchemaUpdater.Utils.Misc
{
    internal class AdditionalDataTableBuilder
    {
        /// <summary>
        /// Example: elementName Cylinders gives table CylindersAdditionalData with primary key
        /// (IDInstallation, IDSystem, IDElement, Key), so each Key appears at most once per
        /// element, and a foreign key to [Cylinders] (IDInstallation, IDSystem, ID). Deleting a
        /// cylinder therefore deletes its rows, and the parent table must have those three columns.
        /// </summary>
        public string GetElementTableCommand(string elementName)
        {
            return
                SqlTableBuilder.CreateTable($"{elementName}AdditionalData")
                           .WithColumn("IDInstallation", ColumnType.Int().NotNull())
                           .WithColumn("IDSystem", ColumnType.Int().NotNull())
                           .WithColumn("IDElement", ColumnType.Int().NotNull())
                           .WithColumn("Key", ColumnType.Nvarchar(255).NotNull(), new NotEmptyCheck())
                           .WithColumn("Value", ColumnType.Nvarchar(255).NotNull(), new NotEmptyCheck())
                           .WithConstraint(GetPrimaryKeyConstraintName(elementName)).PrimaryKey()
                           .WithField("IDInstallation")
                           .WithField("IDSystem")
                           .WithField("IDElement")
                           .WithField("Key")
                           .WithConstraint(GetForeignKeyConstraintName(elementName)).ForeignKey()
                           .WithField("IDInstallation")
                           .WithField("IDSystem")
                           .WithField("IDElement")
                           .References(elementName)
                           .Fields("IDInstallation")
                           .Fields("IDSystem")
                           .Fields("ID")
                           .WithCascadeDelete()
                           .Build();
        }

        /// <summary>
        /// The two key fields pair by position with the parent's IDInstallation and ID, so the
        /// parent table needs both columns.
        /// </summary>
        public string GetSystemsTableCommand(string tableName)
        {
            return
                SqlTableBuilder.CreateTable($"{tableName}AdditionalData")
                           .WithColumn("IDInstallation", ColumnType.Int().NotNull())
                           .WithColumn("IDElement", ColumnType.Int().NotNull())
                           .WithColumn("Key", ColumnType.Nvarchar(255).NotNull(), new NotEmptyCheck())
                           .WithColumn("Value", ColumnType.Nvarchar(255).NotNull(), new NotEmptyCheck())
                           .WithConstraint(GetPrimaryKeyConstraintName(tableName)).PrimaryKey()
                           .WithField("IDInstallation")
                           .WithField("IDElement")
                           .WithField("Key")
                           .WithConstraint(GetForeignKeyConstraintName(tableName)).ForeignKey()
                           .WithField("IDInstallation")
                           .WithField("IDElement")
                           .References(tableName)
                           .Fields("IDInstallation")
                           .Fields("ID")
                           .WithCascadeDelete()
                           .Build();
        }

        /// <summary>
        /// The element name goes unquoted into both constraint names, which therefore differ for
        /// each parent table.
        /// </summary>
        private static string GetForeignKeyConstraintName(string element)
        {
            return $"{element}_AdditionalData_Foreign_Key";
        }

        private static string GetPrimaryKeyConstraintName(string element)
        {
            return $"{element}_AdditionalData_Primary_Key";
        }
    }
}
