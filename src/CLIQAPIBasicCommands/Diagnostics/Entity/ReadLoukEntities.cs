/*
 * Groups the rows of the unauthorized key list so they are shown as a single table under the
 * RdLouk header. The constructor only stores the collection.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using System.Collections.Generic;
    using Attribute;

    [EntityHeader("RdLouk")]
    [EntitySubheader("Read the list of unauthorized keys")]
    public class ReadLoukEntities
    {
        public ReadLoukEntities(IReadOnlyCollection<ReadLoukEntity> entities)
        {
            Entities = entities;
        }

        [FormatAsTable]
        public IReadOnlyCollection<ReadLoukEntity> Entities { get; }
    }
}
