/*
 * Declares conversion of any context-data object into a byte array, the reverse of
 * IContextDataDeserializer<T>.
 */
namespace SecureSessionManagement.OperationContextManager
{
    public interface IContextDataSerializer
    {
        byte[] Serialize(object contextData);
    }
}
