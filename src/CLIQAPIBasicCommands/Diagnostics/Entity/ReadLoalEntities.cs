/*
 * Wraps the authorized lock list for table display under RdLoal. Each row holds only index, group
 * number and unit number.
 */
using System.Collections.Generic;
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    [EntityHeader("RdLoal")]
	[EntitySubheader("Read the list of authorized locks")]
	public class ReadLoalEntities
	{
		public ReadLoalEntities(
			IReadOnlyCollection<ReadLoalEntity> entities)
		{
			Entities = entities;
		}

		[FormatAsTable]
		public IReadOnlyCollection<ReadLoalEntity> Entities { get; }
	}

	/// <summary>
	/// Does not derive from ReadLokEntityBase, so lock rows have no component type column, unlike
	/// key rows.
	/// </summary>
	public class ReadLoalEntity
	{
		public ReadLoalEntity(int index, int groupNumber, int unitNumber)
		{
			Index = index;
			GroupNumber = groupNumber;
			UnitNumber = unitNumber;
		}

		[EntityName("Index")]
		public int Index { get; }


		[EntityName("Group number")]
		public int GroupNumber { get; }

		[EntityName("Unit number in the group")]
		public int UnitNumber { get; }
	}
}
