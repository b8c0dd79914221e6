/*
 * Collects task rows so they are displayed as a single table under the RdTask header. Each row is
 * a ReadTaskEntity, and the constructor only stores the collection.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using System.Collections.Generic;
    using Attribute;

    [EntityHeader("RdTask")]
    [EntitySubheader("Read the task status and optional data")]
    public class ReadTaskEntities
    {
        public ReadTaskEntities(IReadOnlyCollection<ReadTaskEntity> entities)
        {
            Entities = entities;
        }

        [FormatAsTable]
        public IReadOnlyCollection<ReadTaskEntity> Entities { get; }
    }
}
