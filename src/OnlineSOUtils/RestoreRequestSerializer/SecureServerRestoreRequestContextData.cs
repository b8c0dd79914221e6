using System.Runtime.Serialization;

namespace OnlineSOUtils.RestoreRequestSerializer
{
    /// <summary>
    /// Context data the secure server keeps for a restore request, stored as the bytes that
    /// SecureServerRestoreRequestContextDataSerializer writes.
    /// </summary>
    [DataContract]
    public class SecureServerRestoreRequestContextData
    {
    }
}
