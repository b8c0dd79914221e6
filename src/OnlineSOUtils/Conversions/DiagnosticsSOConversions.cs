using System;
using CLIQAPI.Types.Communication;
using OnlineSOs.Messages.Diagnostic;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Maps the port and the index kind of a protected command to their service-message types, by
    /// name: the SO values start at 1 where the index kinds start at 0.
    /// </summary>
    public static class DiagnosticsSOConversions
    {
        /// <summary>
        /// Only the system key, key and cylinder ports take protected commands; any other port
        /// throws.
        /// </summary>
        public static SecureCommandPortType CLIQAPIPDPortToSecureCommandPortType(CLIQAPIPDPort port)
        {
            switch (port)
            {
                case CLIQAPIPDPort.SystemKey: return SecureCommandPortType.SystemKey;
                case CLIQAPIPDPort.Key: return SecureCommandPortType.Key;
                case CLIQAPIPDPort.Cylinder: return SecureCommandPortType.Cylinder;
                default:
                    throw new ArgumentOutOfRangeException(nameof(port), port, null);
            }
        }

        public static IndexType ProtectedCommandIndexTypeToIndexType(ProtectedCommandIndexType indexType)
        {
            switch (indexType)
            {
                case ProtectedCommandIndexType.Short: return IndexType.Short;
                case ProtectedCommandIndexType.Integer: return IndexType.Integer;
                case ProtectedCommandIndexType.WithBlockNumber: return IndexType.WithBlockNumber;
                default:
                    throw new ArgumentOutOfRangeException(nameof(indexType), indexType, null);
            }
        }
    }
}
