/*
 * Turns raw option bytes read from an element into labelled, readable option collections for
 * diagnostics output. Each public method takes one or two raw bytes and splits them into single
 * bits or a 16-bit value. It then wraps the decoded texts in an ElementOptionCollection together
 * with a flag label and the raw value. Bit flags are unpacked with BitArray, where index 0 is the
 * least significant bit. Two-byte values go through TimeOption and the injected date converter,
 * AAOpt1 uses the injected battery converter, and the other methods format their values directly.
 */
using System.Collections;
using System.Collections.Generic;
using CLIQAPI.Types.Communication;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    public class ElementOptionFactory : IElementOptionFactory
    {
        /// <summary>
        /// The date converter formats nonzero 16-bit values in TimeOption, and the battery
        /// converter decodes the AAOpt1 byte.
        /// </summary>
        private readonly IEntityFieldConverter _cliqDateEntityConverter;
        private readonly IEntityFieldConverter _batteryStatusConverter;

        public ElementOptionFactory(IEntityFieldConverter cliqDateEntityConverter, IEntityFieldConverter batteryStatusConverter)
        {
            _cliqDateEntityConverter = cliqDateEntityConverter;
            _batteryStatusConverter = batteryStatusConverter;
        }

        public ElementOptionCollection AuditRepeatTime(byte value)
        {
            // The byte is shown through a new ToStringEntityFieldConverter rather than an injected
            // one.
            return new ElementOptionCollection(
                flag: "ART",
                rawValue: value,
                options: new[]
                {
                    new ElementOption(
                        name: "Audit repeat time",
                        value: new ToStringEntityFieldConverter().ConvertToString(value))
                });
        }

        public ElementOptionCollection COption1(byte cOption1)
        {
            // BitArray over one byte gives eight bits with bits[0] the lowest. For example, 0x05
            // sets bits 0 and 2, so audit trail and LEDs read enabled and the rest disabled.
            var bits = new BitArray(new[] { cOption1 });
            var auditTrail = new ElementOption("Audit trail", IsEnabled(bits[0]));
            var buzzer = new ElementOption("Buzzer", IsEnabled(bits[1]));
            var leds = new ElementOption("LED(s)", IsEnabled(bits[2]));
            var autoDst = new ElementOption("AutoDST", IsEnabled(bits[3]));
            var onlineOpenOverride = new ElementOption("Online open override", IsEnabled(bits[4]));
            // Bit 5 is not an on/off flag but picks the DST rule: set means US, clear means EU.
            var dstType = new ElementOption("DST type", bits[5] ? "US" : "EU");
            var closeEventRecording = new ElementOption("Close event recording", IsEnabled(bits[6]));
            var onlySuccessfulAudits = new ElementOption("Only successful audits", IsEnabled(bits[7]));

            return new ElementOptionCollection(
                flag: COptFlag(1),
                rawValue: cOption1,
                options: new List<ElementOption>
                {
                    auditTrail,
                    buzzer,
                    leds,
                    autoDst,
                    onlineOpenOverride,
                    dstType,
                    closeEventRecording,
                    onlySuccessfulAudits
                });
        }

        /// <summary>
        /// Bytes 3 and 4 are combined into one 16-bit date value. A zero value is shown as the
        /// fixed text saying the log works always.
        /// </summary>
        public ElementOptionCollection COption_3_4(byte cOption3, byte cOption4)
        {
            return TimeOption(
                byte1: cOption3,
                byte2: cOption4,
                header: COptFlag(3, 4),
                cOptionName: "System log expiration date",
                whenDisabled: "Works always.");
        }

        /// <summary>
        /// The byte is shown unscaled as minutes, so 10 gives '10 minutes'.
        /// </summary>
        public ElementOptionCollection COption5(byte byte6)
        {
            return new ElementOptionCollection(
                flag: COptFlag(5),
                rawValue: byte6,
                options: new List<ElementOption>
                {
                    new ElementOption("Delay lock time", $"{byte6} minutes")
                });
        }

        public ElementOptionCollection COption6(byte byte7)
        {
            var bits = new BitArray(new[] { byte7 });
            // Bit 3 takes priority: when it is set, pairing is off whatever bit 4 holds. Only when
            // bit 3 is clear does bit 4 choose between mobile-initiated pairing (set) and
            // key-initiated pairing (clear).
            var pairingMode = bits[3] ? "No pairing" : (bits[4] ? "Mobile device initiated pairing" : "Key initiated pairing");
            // Bit 2 set selects the short 30-second sequence lock timing, and clear selects 2
            // minutes.
            var thirtySeconds = bits[2] ? "30 seconds" : "2 minutes";

            return new ElementOptionCollection(
                flag: COptFlag(6),
                rawValue: byte7,
                options: new List<ElementOption>
                {
                    new ElementOption("Verbose NAT", IsEnabled(bits[0])),
                    new ElementOption("PIN required by cylinder", IsEnabled(bits[1])),
                    new ElementOption("Use short sequence lock timing", thirtySeconds),
                    new ElementOption("BLE pairing mode", pairingMode)
                });
        }

        /// <summary>
        /// The index only feeds the flag label, so 7 gives 'COpt flag 7'. The value is shown as its
        /// decimal number.
        /// </summary>
        public ElementOptionCollection COptionReserved(int index, byte value)
        {
            return new ElementOptionCollection(
                flag: COptFlag(index),
                rawValue: value,
                options: new List<ElementOption>
                {
                    new ElementOption("Reserved", value.ToString())
                });
        }

        public ElementOptionCollection COptionPvet(byte byte9, byte byte10)
        {
            // Uses the plain 'PVET' label instead of a COpt flag string, and shows 'disabled' when
            // both bytes are zero.
            return TimeOption(byte9, byte10, "PVET", "PIN validation extension time", "disabled");
        }

        public ElementOptionCollection TimeOption(byte byte1, byte byte2, string header, string cOptionName, string whenDisabled)
        {
            // BitConverter reads the pair in the host's byte order. On a little-endian host byte1
            // is the low byte, so 0x10 followed by 0x01 gives 0x0110, which is 272.
            var value = System.BitConverter.ToUInt16(new[] { byte1, byte2 }, 0);
            // Zero means the option is off, so the whenDisabled text is shown and 0 is never
            // passed to the date converter.
            var option = value == 0
                ? new ElementOption(cOptionName, new ToStringEntityFieldConverter().ConvertToString(whenDisabled))
                : new ElementOption(cOptionName, _cliqDateEntityConverter.ConvertToString(value));
            
            // Here rawValue is the combined 16-bit value, not a single byte.
            return new ElementOptionCollection(
                flag: header,
                rawValue: value,
                options: new List<ElementOption>
                {
                    option
                });
        }

        public ElementOptionCollection COption2(byte cOption2)
        {
            var bits = new BitArray(new[] { cOption2 });
            // Shifting left by 2 and casting to byte drops bits 6-7, and shifting right by 4 then
            // leaves bits 2-5 as a level from 0 to 15. For example, 0x3C becomes 0xF0 and then 15.
            // Bits 2-5 are read only through this level, which is why the list jumps from bit 1 to
            // bit 6.
            var systemLogLevel = (byte)((byte)(cOption2 << 2) >> 4);

            return new ElementOptionCollection(
                flag: COptFlag(2),
                rawValue: cOption2,
                options: new List<ElementOption>
                {
                    new ElementOption("Online open", IsEnabled(bits[0])),
                    new ElementOption("Logical groups", IsEnabled(bits[1])),
                    new ElementOption("System log level", new ToStringEntityFieldConverter().ConvertToString(systemLogLevel)),
                    new ElementOption("Sequence lock function", IsEnabled(bits[6])),
                    new ElementOption("Sequence lock group option", IsEnabled(bits[7])),
                });
        }

        public ElementOptionCollection AAOpt1(byte aaOption1)
        {
            // The converter result's Comment is an optional value; when it holds nothing the
            // setting is shown as an empty string.
            var comment = _batteryStatusConverter.Convert<short>(aaOption1);

            return new ElementOptionCollection(
                flag: AaOpt(1),
                rawValue: aaOption1,
                options: new List<ElementOption>
                {
                    new ElementOption("EOL Battery Setting", comment.Comment.ValueOr(string.Empty))
                });
        }

        public ElementOptionCollection AAOpt2(byte aaOption2)
        {
            // Each unit of the byte stands for 3 seconds, so 20 gives '60 seconds'.
            return new ElementOptionCollection(
                flag: AaOpt(2),
                rawValue: aaOption2,
                options: new List<ElementOption>
                {
                    new ElementOption("Shutdown time-out", $"{aaOption2 * 3} seconds")
                });
        }

        public ElementOptionCollection AAOpt3(byte aaOption3)
        {
            // Bit 1 reports whether the audit trail is on and bit 2 gives its mode, both under the
            // same 'Audit trail' label. Bit 5 is not decoded.
            var bits = new BitArray(new[] { aaOption3 });

            return new ElementOptionCollection(
                flag: AaOpt(3),
                rawValue: aaOption3,
                options: new List<ElementOption>
                {
                    new ElementOption("Electrical closing", IsEnabled(bits[0])),
                    new ElementOption("Audit trail", IsEnabled(bits[1])),
                    new ElementOption("Audit trail", bits[2] ? "circular" : "linear"),
                    new ElementOption("DWipeID", bits[3] ? "activated" : "not activated"),
                    new ElementOption("System log", IsEnabled(bits[4])),
                    new ElementOption("NAT Index counter", IsEnabled(bits[6])),
                    new ElementOption("Logical group", IsEnabled(bits[7]))
                });
        }

        public ElementOptionCollection AAOpt4(byte aaOption4, DebuggableElement elementType, bool isAsic2)
        {
            var bits = new BitArray(new[] { aaOption4 });
            var options = new List<ElementOption>();

            // Both conditions must hold for the big caps entry, so it appears only for ASIC2
            // cylinders. The FLASH entry appears for any ASIC2 element, and legacy authentication
            // is always added, so the list holds one to three options.
            if (elementType == DebuggableElement.Cylinder & isAsic2)
            {
                options.Add(new ElementOption("Enables 2.7V big caps loading limit", IsEnabled(bits[0])));
            }

            if (isAsic2)
            {
                options.Add(new ElementOption("FLASH writing after opening pulse", IsEnabled(bits[1])));
            }
            
            options.Add(new ElementOption("Legacy authentication mode", IsEnabled(bits[2])));

            return new ElementOptionCollection(
                flag: AaOpt(4),
                rawValue: aaOption4,
                options: options);
        }

        private static string IsEnabled(bool b)
        {
            return b ? "enabled" : "disabled";
        }

        /// <summary>
        /// Joins the numbers with dashes, so COptFlag(3, 4) gives 'COpt flag 3-4'.
        /// </summary>
        private static string COptFlag(params int[] flags)
        {
            return "COpt flag " + string.Join("-", flags);
        }

        private static string AaOpt(int i)
        {
            return $"AAOpt{i}";
        }
    }
}
