/*
 * Display wrapper for the logical group number read from an element, shown under the RdLoGr
 * header.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using Attribute;

    [EntityHeader("RdLoGr")]
    [EntitySubheader("Read logical group")]
    public class ReadLogicalGroupEntity
    {
        public ReadLogicalGroupEntity(int logicalGroup)
        {
            LogicalGroup = logicalGroup;
        }

        [EntityName("Logical group")]
        public int LogicalGroup { get; }
    }
}
