/*
 * Describes the diagnostic response as ten counters and status fields: the abstract base fixes
 * their display names plus the report header and subheader, and two subclasses, one for keys and
 * one for locks, choose per field a fixed comment or a converter type. The properties have public
 * setters, so instances are filled by assignment rather than through a constructor.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    [EntityHeader("ReqDiag")]
    [EntitySubheader("Request diagnostic information")]
    public abstract class RequestDiagnosticEntity
    {
        /// <summary>
        /// Shared comment text for fields that carry no meaning in a given subclass.
        /// </summary>
        protected const string Reserved = "Reserved";

        [EntityName("Counter 1")]
        public abstract int Counter1 { get; set; }

        [EntityName("Counter 2")]
        public abstract int Counter2 { get; set; }

        /// <summary>
        /// Unlike the other counters, this one is a short.
        /// </summary>
        [EntityName("Counter 3")]
        public abstract short Counter3 { get; set; }

        [EntityName("Counter 4")]
        public abstract int Counter4 { get; set; }

        /// <summary>
        /// The status fields are shorts, matching the short values the shown converters extract.
        /// </summary>
        [EntityName("Battery status")]
        public abstract short BatteryStatus { get; set; }

        [EntityName("Diagnostic status 1")]
        public abstract short DiagStatus1 { get; set; }

        [EntityName("Diagnostic status 2")]
        public abstract short DiagStatus2 { get; set; }

        [EntityName("Diagnostic status 3")]
        public abstract short DiagStatus3 { get; set; }

        [EntityName("Diagnostic status 4")]
        public abstract short DiagStatus4 { get; set; }

        [EntityName("Diagnostic status 5")]
        public abstract short DiagStatus5 { get; set; }
    }

    public class KeyRequestDiagnosticEntity : RequestDiagnosticEntity
    {
        [EntityComment("Number of times this key opened/programmed a lock")]
        public override int Counter1 { get; set; }

        [EntityComment("Number of times this key detected an unauthorized/foreign lock")]
        public override int Counter2 { get; set; }

        [EntityComment(Reserved)]
        public override short Counter3 { get; set; }

        [EntityConverter(typeof(BatteryCliqDateTimeEntityFieldConverter))]
        public override int Counter4 { get; set; }

        /// <summary>
        /// Gets the raw reading plus a voltage comment; for instance, 16 gives "3.06V".
        /// </summary>
        [EntityConverter(typeof(BatteryStatusEntityFieldConverter))]
        public override short BatteryStatus { get; set; }

        /// <summary>
        /// The low four bits and the bits above them appear as two settings, so 37 shows low 5 and
        /// high 2.
        /// </summary>
        [EntityConverter(typeof(FrequencySettingEntityFieldConverter))]
        public override short DiagStatus1 { get; set; }

        [EntityConverter(typeof(OscillatorSettingEntityFieldConverter))]
        public override short DiagStatus2 { get; set; }

        /// <summary>
        /// Bit 0 decides whether the comment says JTAG is enabled or disabled.
        /// </summary>
        [EntityConverter(typeof(TagsEntityFieldConverter))]
        public override short DiagStatus3 { get; set; }

        /// <summary>
        /// Any positive value is reported as a failure code, and zero or below as OK.
        /// </summary>
        [EntityConverter(typeof(FailureEntityFieldConverter))]
        public override short DiagStatus4 { get; set; }

        [EntityComment(Reserved)]
        public override short DiagStatus5 { get; set; }
    }

    public class LockRequestDiagnosticEntity : RequestDiagnosticEntity
    {
        [EntityComment("Number of times the lock was opened")]
        public override int Counter1 { get; set; }

        [EntityComment("Number of times an unauthorized/foreign key was inserted in this lock")]
        public override int Counter2 { get; set; }

        [EntityComment(Reserved)]
        public override short Counter3 { get; set; }

        [EntityComment(Reserved)]
        public override int Counter4 { get; set; }

        /// <summary>
        /// Marked not applicable for locks, so no voltage is computed here.
        /// </summary>
        [EntityComment("Not applicable")]
        public override short BatteryStatus { get; set; }

        [EntityComment(Reserved)]
        public override short DiagStatus1 { get; set; }

        [EntityComment(Reserved)]
        public override short DiagStatus2 { get; set; }

        [EntityComment(Reserved)]
        public override short DiagStatus3 { get; set; }

        [EntityComment(Reserved)]
        public override short DiagStatus4 { get; set; }

        [EntityComment(Reserved)]
        public override short DiagStatus5 { get; set; }
    }  
}
