using Optional;
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    [EntityHeader("Multi time window")]
    public class MultiTimeWindowEntry : WindowEntryWithIndex
	{
        /// <summary>
        /// Index, start and stop go to WindowEntryWithIndex, and only the lock group id and lock id
        /// are stored here.
        /// </summary>
        public MultiTimeWindowEntry(
            Option<byte> index,
            ushort groupId,
            ushort lockId,
            WeekTime startTime, 
            WeekTime stopTime) 
            : base(index, startTime, stopTime)
		{
            GroupId = groupId;
            LockId = lockId;
		}

        /// <summary>
        /// Unlike most entities in this namespace, both ids have public setters and can change
        /// after construction.
        /// </summary>
        [EntityName("Lock group id")]
        public ushort GroupId { get; set; }

        [EntityName("Lock id")]
        public ushort LockId { get; set; }
    }
}
