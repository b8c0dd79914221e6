/*
 * One row of the task table: a task mark, a status byte, a size and the task's data bytes.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using Attribute;
    using Converter;

    public class ReadTaskEntity
    {
        public ReadTaskEntity(int taskMark, byte status, int size, byte[] data)
        {
            TaskMark = taskMark;
            Status = status;
            Size = size;
            Data = data;
        }

        [EntityName("Task mark")]
        public int TaskMark { get; }

        /// <summary>
        /// Status is shown through CommandStatusConverter and Data as a hexadecimal string. Size is
        /// stored as given and is not derived from the length of Data here.
        /// </summary>
        [EntityName("Status")]
        [EntityConverter(typeof(CommandStatusConverter))]
        public byte Status { get; }

        [EntityName("Size")]
        public int Size { get; }

        [EntityName("Data")]
        [EntityConverter(typeof(ByteArrayToHexadecimalStringEntityFieldConverter))]
        public byte[] Data { get; }
    }
}
