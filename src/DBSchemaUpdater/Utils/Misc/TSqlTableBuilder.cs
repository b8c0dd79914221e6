namespace DBSchemaUpdater.Utils.Misc
{
	/// <summary>
	/// A column type renders its own SQL; NotNull returns the type with the constraint added.
	/// </summary>
	internal interface IColumnType
	{
		string ToSql();
		IColumnType NotNull();
	}

	internal interface ICheck
	{
		string ToSql(string columnName);
	}

	/// <summary>
	/// Builder stages: each interface exposes only the next legal call, so constraints must come
	/// after columns.
	/// </summary>
	internal interface ISqlTableBuilder
	{
		string Build();
	}

	internal interface ISqlTableColumnBuilder
	{
		ISqlPrimaryColumnConstraintBuilder WithColumn(string name, IColumnType type);
		ISqlPrimaryColumnConstraintBuilder WithColumn(string name, IColumnType type, ICheck check);
	}

	internal interface ISqlPrimaryConstraintBuilder : ISqlTableBuilder
	{
		ISqlConstraintPrimaryKeyBuilder WithConstraint(string constraintName);
	}

	internal interface ISqlConstraintPrimaryKeyBuilder
	{
		ISqlPrimaryConstraintFieldBuilder PrimaryKey();
	}

	internal interface ISqlPrimaryConstraintFieldBuilder
	{
		ISqlConstraintsBuilder WithField(string field);
	}

	internal interface ISqlForeignConstraintBuilder : ISqlTableBuilder
	{
		ISqlConstraintForeignKeyBuilder WithConstraint(string constraintName);
	}

	internal interface ISqlConstraintForeignKeyBuilder
	{
		ISqlForeignConstraintFieldBuilder ForeignKey();
	}

	internal interface ISqlForeignConstraintFieldBuilder
	{
		ISqlReferencesBuilder WithField(string field);
	}

	/// <summary>
	/// Derives from the field builder so several fields can be listed before References.
	/// </summary>
	internal interface ISqlReferencesBuilder : ISqlForeignConstraintFieldBuilder
	{
		ISqlReferenceConstraintFieldBuilder References(string element);
	}

	internal interface ISqlReferenceConstraintFieldBuilder
	{
		ISqlForeignKeyConstraintBuilder Fields(string field);
	}

	/// <summary>
	/// Last stage of a foreign key, returning the concrete builder.
	/// </summary>
	internal interface ISqlForeignKeyCascadeDeleteBuilder
	{
		SqlTableBuilder WithCascadeDelete();
	}

	/// <summary>
	/// After a column: another column, or the primary key constraint.
	/// </summary>
	internal interface ISqlPrimaryColumnConstraintBuilder : ISqlTableColumnBuilder, ISqlPrimaryConstraintBuilder
	{
	}

	/// <summary>
	/// After a primary key field: another field, or a foreign key constraint.
	/// </summary>
	internal interface ISqlConstraintsBuilder : ISqlPrimaryConstraintFieldBuilder, ISqlForeignConstraintBuilder
	{
	}

	/// <summary>
	/// After a referenced field: another one, cascade delete, a further foreign key, or Build.
	/// </summary>
	internal interface ISqlForeignKeyConstraintBuilder : ISqlReferenceConstraintFieldBuilder, ISqlForeignKeyCascadeDeleteBuilder, ISqlForeignConstraintBuilder
	{
	}
}
