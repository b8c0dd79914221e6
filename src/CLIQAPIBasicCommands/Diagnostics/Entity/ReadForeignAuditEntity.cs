/*
 * One foreign audit trail record. It holds identity numbers, a factory code and a CYMENEX string,
 * which each have their own converter, plus a raw date and a time that carries flags. Every value
 * is fixed at construction.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
	public class ReadForeignAuditEntity
	{
		/// <summary>
		/// Parameter order begins with auditControl and then index, so positional callers must
		/// follow this order rather than the property order.
		/// </summary>
		public ReadForeignAuditEntity(
			int auditControl,
			int index,
			short aaCode,
			string cymenex,
			byte fCode,
			int groupNumber,
			int unitNumber,
			ushort date,
			CliqBinaryTimeDto time,
			string warnings)
		{
			Index = index;
			AuditControl = auditControl;
			AaCode = aaCode;
			Cymenex = cymenex;
			FCode = fCode;
			GroupNumber = groupNumber;
			UnitNumber = unitNumber;
			Date = date;
			Time = time;
			Warnings = warnings;
		}

		[EntityName("Audit control")]
		public int AuditControl { get; }

		[EntityName("Index")]
		public int Index { get; }

		[EntityName("Factory code")]
		[EntityConverter(typeof(FactoryCodeEntityFieldConverter))]
		public short AaCode { get; }

		[EntityName("CYMENEX number")]
		[EntityConverter(typeof(CymenexStringEntityFieldConverter))]
		public string Cymenex { get; }

		[EntityName("Component type")]
		public byte FCode { get; }

		[EntityName("Group number")]
		public int GroupNumber { get; }

		[EntityName("Unit number in the group")]
		public int UnitNumber { get; }

		[EntityName("Date")]
		[EntityConverter(typeof(CliqDateEntityConverter))]
		public ushort Date { get; }

		/// <summary>
		/// CliqBinaryTimeDto combines a 16-bit binary time with seconds, and the with-flags
		/// converter formats it.
		/// </summary>
		[EntityName("Time")]
		[EntityConverter(typeof(CliqTimeWithFlagsEntityConverter))]
		public CliqBinaryTimeDto Time { get; }

		/// <summary>
		/// Unlike the other properties it carries no EntityName or converter attribute.
		/// </summary>
		public string Warnings { get; }
	}
}
