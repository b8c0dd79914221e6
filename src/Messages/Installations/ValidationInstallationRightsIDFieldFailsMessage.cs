/*
 * Message pairing a Types.InstallationRightId with an old value. Both are auto-properties set by
 * the constructor and remain writable afterwards.
 */
using Interfaces.Managers;

namespace Messages.Installations
{
    public class ValidationInstallationRightsIDFieldFailsMessage : IMessageBase
    {
        public ValidationInstallationRightsIDFieldFailsMessage(Types.InstallationRightId idField, object oldValue)
        {
            IdField = idField;
            OldValue = oldValue;
        }

        public Types.InstallationRightId IdField { get; set; }
        public object OldValue { get; set; }
    }
}
