/*
 * Declares conversion of a byte array back into a context-data value of type T.
 */
namespace SecureSessionManagement.OperationContextManager
{
    public interface IContextDataDeserializer<T>
    {
        T Deserialize(byte[] bytes);
    }
}
