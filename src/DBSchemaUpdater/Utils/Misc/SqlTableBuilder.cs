/*
 * Assembles a CREATE TABLE statement through a fluent chain on a single SqlTableBuilder instance.
 * Columns are collected first, then constraints. Each constraint is opened by WithConstraint,
 * typed by PrimaryKey or ForeignKey and then filled with fields and references, and Build joins
 * everything into one string. ColumnType and the check classes render each column's type,
 * nullability and CHECK clause, and ConstraintDto renders each constraint. Nothing here touches a
 * database.
 */
using System.Collections.Generic;
using System.Linq;
using Optional;

namespace DBSchemaUpdater.Utils.Misc
{
    /// <summary>
    /// Every step returns this, typed as one of the implemented interfaces, so the chain stays on
    /// one instance and the declared return type decides which members the next call can reach.
    /// </summary>
    internal class SqlTableBuilder : ISqlReferencesBuilder,
        ISqlForeignConstraintFieldBuilder,
        ISqlPrimaryColumnConstraintBuilder,
        ISqlTableColumnBuilder,
        ISqlPrimaryConstraintBuilder,
        ISqlTableBuilder,
        ISqlConstraintPrimaryKeyBuilder,
        ISqlConstraintForeignKeyBuilder,
        ISqlForeignKeyConstraintBuilder,
        ISqlReferenceConstraintFieldBuilder,
        ISqlForeignKeyCascadeDeleteBuilder,
        ISqlForeignConstraintBuilder,
        ISqlConstraintsBuilder,
        ISqlPrimaryConstraintFieldBuilder
    {
        private readonly string _tableName;

        /// <summary>
        /// Set by either WithConstraint overload and added to _constraints only by PrimaryKey or
        /// ForeignKey; a constraint that is opened but never typed is lost when the next
        /// WithConstraint replaces it.
        /// </summary>
        private ConstraintDto _currentConstraint;

        private SqlTableBuilder(string tableName)
        {
            _tableName = tableName;
        }

        public static ISqlTableColumnBuilder CreateTable(string tableName)
        {
            return new SqlTableBuilder(tableName);
        }

        public ISqlPrimaryColumnConstraintBuilder WithColumn(string name, IColumnType type)
        {
            // A column without an explicit check gets NullCheck, which renders nothing, so the
            // column text ends after its nullability.
            return WithColumn(name, type, new NullCheck());
        }

        public ISqlPrimaryColumnConstraintBuilder WithColumn(string name, IColumnType type, ICheck check)
        {
            // Columns render in the order they are added.
            _columns.Add(new Column(name, type, check));

            return this;
        }

        ISqlConstraintPrimaryKeyBuilder ISqlPrimaryConstraintBuilder.WithConstraint(string constraintName)
        {
            _currentConstraint = new ConstraintDto(constraintName);

            return this;
        }

        ISqlConstraintForeignKeyBuilder ISqlForeignConstraintBuilder.WithConstraint(string constraintName)
        {
            _currentConstraint = new ConstraintDto(constraintName);

            return this;
        }

        /// <summary>
        /// WithField, References and Fields all write to _constraints.Last(), so they must follow
        /// this call or ForeignKey for the constraint they belong to. If no WithConstraint came
        /// first, _currentConstraint is null and AddType throws.
        /// </summary>
        public ISqlPrimaryConstraintFieldBuilder PrimaryKey()
        {
            _currentConstraint.AddType("PRIMARY KEY");
            _constraints.Add(_currentConstraint);

            return this;
        }

        ISqlConstraintsBuilder ISqlPrimaryConstraintFieldBuilder.WithField(string field)
        {
            _constraints.Last().AddField(field);

            return this;
        }

        public ISqlForeignConstraintFieldBuilder ForeignKey()
        {
            _currentConstraint.AddType("FOREIGN KEY");
            _constraints.Add(_currentConstraint);

            return this;
        }

        ISqlReferencesBuilder ISqlForeignConstraintFieldBuilder.WithField(string field)
        {
            _constraints.Last().AddField(field);

            return this;
        }

        public ISqlReferenceConstraintFieldBuilder References(string element)
        {
            _constraints.Last().AddReferenceTable(element);

            return this;
        }

        /// <summary>
        /// Reference fields pair with the key fields by position. A null name becomes None through
        /// SomeNotNull and is skipped by AddReferenceField, so it adds no column.
        /// </summary>
        public ISqlForeignKeyConstraintBuilder Fields(string field)
        {
            _constraints.Last().AddReferenceField(field.SomeNotNull());

            return this;
        }

        /// <summary>
        /// The clause is a single suffix for the whole builder, not stored on any constraint. Build
        /// appends it after the last constraint, so it applies to whichever constraint comes last,
        /// and that constraint must be the foreign key. Calling this twice still yields one clause.
        /// </summary>
        public SqlTableBuilder WithCascadeDelete()
        {
            _cascadeDelete = " ON DELETE CASCADE";

            return this;
        }

        public string Build()
        {
            string table = CreateTableQuery(_tableName);
            string columns = string.Join(", ", _columns.Select(c => c.ToSql()));
            string constraints = string.Join(", ", _constraints);

            // Example: table X with column A of Int().NotNull() and primary key PK on A gives
            // CREATE TABLE [dbo].[X] ([A] [int] NOT NULL , CONSTRAINT PK PRIMARY KEY ([A])), where
            // the space before the comma comes from the empty check.
            return $"{table} ({columns}, {constraints}{_cascadeDelete})";
        }

        private static string CreateTableQuery(string tableName) => $"CREATE TABLE [dbo].[{tableName}]";

        private class NullCheck : ICheck
        {
            public string ToSql(string columnName) => string.Empty;
        }

        private readonly List<Column> _columns = new List<Column>();
        private readonly List<ConstraintDto> _constraints = new List<ConstraintDto>();
        private string _cascadeDelete = string.Empty;

        private class Column
        {
            private readonly string _name;
            private readonly IColumnType _type;
            private readonly ICheck _check;

            public Column(string name, IColumnType type, ICheck check)
            {
                _name = name;
                _type = type;
                _check = check;
            }

            /// <summary>
            /// The type text already carries NULL or NOT NULL, and the check follows after a space,
            /// e.g. [Key] [nvarchar](255) NOT NULL CHECK ([Key] &lt;&gt; '').
            /// </summary>
            public string ToSql() => $"[{_name}] {_type.ToSql()} {_check.ToSql(_name)}";
        }
    }

    /// <summary>
    /// A CHECK that evaluates to unknown passes in SQL, so NULLs are kept out only by NOT NULL on
    /// the column; this check rejects just the empty string.
    /// </summary>
    internal class NotEmptyCheck : ICheck
    {
        public string ToSql(string column) => $"CHECK ([{column}] <> '')";
    }

    /// <summary>
    /// Instances never change after construction, so a value returned by Int() or Nvarchar() is
    /// never altered by later chained calls.
    /// </summary>
    internal class ColumnType : IColumnType
    {
        private readonly string _type;
        private readonly int? _length;
        private readonly bool _nullable;

        public static IColumnType Int() => new ColumnType("int");

        public static IColumnType Bit() => new ColumnType("bit");

        public static IColumnType Nvarchar(int length) => new ColumnType("nvarchar", length);

        private ColumnType(string type, int? length = null, bool nullable = true)
        {
            _type = type;
            _length = length;
            _nullable = nullable;
        }

        /// <summary>
        /// Nullable is the default, so a column is NULL unless NotNull is chained. For example,
        /// Nvarchar(255).NotNull() renders [nvarchar](255) NOT NULL and Int() renders [int] NULL.
        /// </summary>
        public string ToSql() => $"[{_type}]{(_length.HasValue ? $"({_length})" : "")} {(_nullable ? "NULL" : "NOT NULL")}";

        /// <summary>
        /// Returns a new instance with the same type and length.
        /// </summary>
        public IColumnType NotNull() => new ColumnType(_type, _length, false);
    }

    /// <summary>
    /// Holds one constraint while the builder fills it; its ToString output is what Build joins
    /// into the statement.
    /// </summary>
    internal class ConstraintDto
    {
        private readonly string _name;
        private string _type = string.Empty;
        private string _referenceTable = string.Empty;
        private readonly List<string> _keyFields = new List<string>();
        private readonly List<string> _references = new List<string>();

        public ConstraintDto(string name)
        {
            _name = name;
        }

        public void AddType(string type)
        {
            _type = type;
        }

        public void AddField(string field)
        {
            _keyFields.Add(field);
        }

        public void AddReferenceTable(string referenceTable)
        {
            _referenceTable = referenceTable;
        }

        /// <summary>
        /// None adds nothing, so a null reference field leaves the reference list shorter than the
        /// key list.
        /// </summary>
        public void AddReferenceField(Optional.Option<string> referenceField)
        {
            referenceField
                .MatchSome(x =>
                {
                    _references.Add(x);
                });
        }

        public override string ToString()
        {
            return $"CONSTRAINT {_name} {_type} ({FormatFields(_keyFields)}){FormatReferences(_references)}";
        }

        /// <summary>
        /// With no reference fields the REFERENCES clause is left out entirely, which is how a
        /// primary key renders; a set _referenceTable alone does not produce it.
        /// </summary>
        private string FormatReferences(IReadOnlyCollection<string> references)
        {
            return !references.Any()
                ? string.Empty
                : $" REFERENCES [{_referenceTable}] ({FormatFields(references)})";
        }

        private static string FormatFields(IReadOnlyCollection<string> fields)
        {
            return string.Join(", ", fields.Select(FormatFieldName).ToList());
        }

        private static string FormatFieldName(string field)
        {
            return $"[{field}]";
        }
    }
}
