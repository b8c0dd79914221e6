/*
 * Wraps the foreign audit trail records so that they are shown as one table under the RdFAudit
 * heading.
 */
using System.Collections.Generic;
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using Convert = CLIQAPIBasicCommands.Diagnostics.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    [EntityHeader("RdFAudit")]
	[EntitySubheader("Read the foreign audit trail")]
	public class ReadForeignAuditEntities
	{
		public ReadForeignAuditEntities(
			IReadOnlyCollection<ReadForeignAuditEntity> entities)
		{
			Entities = entities;
		}

		/// <summary>
		/// FormatAsTable makes each record a row, with columns taken from the EntityName attributes
		/// on ReadForeignAuditEntity.
		/// </summary>
		[FormatAsTable]
		public IReadOnlyCollection<ReadForeignAuditEntity> Entities { get; }
	}
}
