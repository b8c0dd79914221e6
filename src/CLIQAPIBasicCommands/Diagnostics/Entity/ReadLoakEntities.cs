/*
 * Wraps the authorized key list for table display under RdLoak. Each row extends
 * ReadLokEntityBase's index, component type, group and unit with an options byte.
 */
using System.Collections.Generic;
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    [EntityHeader("RdLoak")]
	[EntitySubheader("Read the list of authorized keys")]
	public class ReadLoakEntities
	{
		public ReadLoakEntities(
			IReadOnlyCollection<ReadLoakEntity> entities)
		{
			Entities = entities;
		}

		[FormatAsTable]
		public IReadOnlyCollection<ReadLoakEntity> Entities { get; }
	}

	/// <summary>
	/// Adds an Options column after the four columns inherited from the base class.
	/// </summary>
	public class ReadLoakEntity : ReadLokEntityBase
	{
		/// <summary>
		/// The first four arguments pass unchanged to ReadLokEntityBase, and only options is stored
		/// here.
		/// </summary>
		public ReadLoakEntity(int index, byte fCode, int groupNumber, int unitNumber, byte options) : base(index, fCode, groupNumber, unitNumber)
		{
			Options = options;
		}

		[EntityName("Options")]
		public byte Options { get; }
	}
}
