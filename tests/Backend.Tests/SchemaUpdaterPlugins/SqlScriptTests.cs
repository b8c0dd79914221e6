using System;
using System.Collections.Generic;
using DBSchemaUpdater.Utils.Misc;
using DBSessionsSchemaUpdater.Utils;
using Types.Services.Customization.Fields;
using Xunit;

namespace Backend.Tests.SchemaUpdaterPlugins
{
    public class SqlScriptTests
    {
        [Fact]
        public void TableBuilderWritesColumnsThenPrimaryKeyThenForeignKeyWithCascade()
        {
            // The builder is internal to the schema updater; update steps reach it through this type.
            Type builder = typeof(GeneralUtils).Assembly.GetType("DBSchemaUpdater.Utils.Misc.AdditionalDataTableBuilder");
            var sql = (string)builder.GetMethod("GetSystemsTableCommand").Invoke(Activator.CreateInstance(builder), new object[] { "Systems" });

            Assert.Equal("CREATE TABLE [dbo].[SystemsAdditionalData] ([IDInstallation] [int] NOT NULL , [IDElement] [int] NOT NULL , "
                + "[Key] [nvarchar](255) NOT NULL CHECK ([Key] <> ''), [Value] [nvarchar](255) NOT NULL CHECK ([Value] <> ''), "
                + "CONSTRAINT Systems_AdditionalData_Primary_Key PRIMARY KEY ([IDInstallation], [IDElement], [Key]), "
                + "CONSTRAINT Systems_AdditionalData_Foreign_Key FOREIGN KEY ([IDInstallation], [IDElement]) REFERENCES [Systems] ([IDInstallation], [ID]) ON DELETE CASCADE)", sql);
        }

        [Fact]
        public void SchemaAndConstraintNamesStayInsideTheirQuotes()
        {
            string dropSchema = DropSchema.CreateDropSchemaCommandFor("a'b]c");
            string dropConstraints = DBSchemaUpdaterCommon.DropConstraints.CreateDropConstraintsFor("O'Hara", "Col");

            Assert.Contains("SCHEMA_ID('a''b]c')", dropSchema);
            Assert.Contains("DROP SCHEMA [a'b]]c];", dropSchema);
            Assert.Contains("SET @TableName = 'O''Hara'", dropConstraints);
            Assert.Contains("SET @ColumnName = 'Col'", dropConstraints);
        }

        [Fact]
        public void FilterDataDropsExcludedFieldRecordsAndKeepsUnreadableDataAsIs()
        {
            var excluded = new List<DataModelField> { (DataModelField)7 };
            byte[] record = { 1, 7, 0, 0, 0, 3, 9, 1, 8, 0, 0, 0, 4, 5 };
            byte[] unknownTag = { 1, 8, 0, 0, 0, 6 };

            Assert.Equal(new byte[] { 1, 8, 0, 0, 0, 4, 5 }, GeneralUtils.FilterData(record, excluded));
            Assert.Same(unknownTag, GeneralUtils.FilterData(unknownTag, excluded));
        }
    }
}
