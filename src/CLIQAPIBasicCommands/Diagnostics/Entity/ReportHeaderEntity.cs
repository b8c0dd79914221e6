/*
 * Immutable header data for a diagnostic report: a port and a timestamp, both set once in the
 * constructor, each carrying a display name and the converter type named for rendering it.
 */
using CLIQAPI.Types.Communication;
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    public class ReportHeaderEntity
    {
        [EntityName("Cliq port")]
        [EntityConverter(typeof(CliqPortEntityFieldConverter))]
        public CLIQAPIPDPort CliqPort { get; }

        [EntityName("The report was generated on (UTC)")]
        [EntityConverter(typeof(DateTimeEntityFieldConverter))]
        public System.DateTime UtcDateTime { get; }


        public ReportHeaderEntity(CLIQAPIPDPort cliqPort, System.DateTime utcDateTime)
        {
            CliqPort = cliqPort;
            UtcDateTime = utcDateTime;
        }
    }
}
