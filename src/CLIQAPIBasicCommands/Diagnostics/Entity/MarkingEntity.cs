/*
 * Holds a single marking string, labelled "Marking" in the report and rendered through the
 * EosStringEntityFieldConverter named in its attribute.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    public class MarkingEntity
    {
        [EntityName("Marking")]
        [EntityConverter(typeof(EosStringEntityFieldConverter))]
        public string Marking { get; }

        public MarkingEntity(string marking)
        {
            Marking = marking;
        }
    }
}
