namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    /// <summary>
    /// A device time as read: the binary time word, whose upper bits carry status flags, and the
    /// seconds stored beside it.
    /// </summary>
    public class CliqBinaryTimeDto
    {
        public CliqBinaryTimeDto(ushort timeWithFlags, byte seconds)
        {
            TimeWithFlags = timeWithFlags;
            Seconds = seconds;
        }

        public ushort TimeWithFlags { get; }

        public byte Seconds { get; }
    }
}
