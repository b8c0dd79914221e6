/*
 * Collects normal audit trail records so they are displayed as a single table under the RdNAudit
 * header. The constructor only stores the collection.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using System.Collections.Generic;
    using Attribute;

    [EntityHeader("RdNAudit")]
    [EntitySubheader("Read the normal audit trail")]
    public class ReadNormalAuditEntities
    {
        public ReadNormalAuditEntities(IReadOnlyCollection<ReadNormalAuditEntity> entities)
        {
            Entities = entities;
        }

        [FormatAsTable]
        public IReadOnlyCollection<ReadNormalAuditEntity> Entities { get; }
    }
}
