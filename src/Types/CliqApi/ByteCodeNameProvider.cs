using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Types.CliqApi
{
    /// <summary>
    /// Names the byte codes of a constants class by its const fields, for logs and reports.
    /// </summary>
    public abstract class ByteCodeNameProvider
    {
        private readonly IDictionary<byte, string> _names;

        protected ByteCodeNameProvider(Type constants)
        {
            _names = constants.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.IsLiteral && f.FieldType == typeof(byte))
                .GroupBy(f => (byte)f.GetRawConstantValue())
                .ToDictionary(g => g.Key, g => g.First().Name);
        }

        /// <summary>
        /// "0x11 (Executed)" for a known code, "0x11" alone for an unknown one.
        /// </summary>
        public string GetWithName(byte code)
        {
            string hex = $"0x{code:X2}";
            return _names.TryGetValue(code, out string name) ? $"{hex} ({name})" : hex;
        }
    }

    public class CommandNameProvider : ByteCodeNameProvider
    {
        public CommandNameProvider() : base(typeof(CLIQAPIConstants.CLIQAPIFirmwareCommandCodes)) { }
    }

    public class AcknowledgmentNameProvider : ByteCodeNameProvider
    {
        public AcknowledgmentNameProvider() : base(typeof(CLIQAPIConstants.CLIQAPIACKs)) { }
    }
}
