/*
 * Turns context objects into byte arrays and back with a DataContractSerializer bound to one type,
 * and defines a key pairing an operation id with an optional access token. Each serializer
 * instance is typed once at construction, so the same T must be used to write and to read the
 * bytes.
 */
using System.IO;
using System.Runtime.Serialization;
using Optional;

namespace SecureSessionManagement.OperationContextManager
{
    public class BinaryContextDataSerializer<T> : IContextDataSerializer, IContextDataDeserializer<T>
    {
        private readonly XmlObjectSerializer _formatter;

        /// <summary>
        /// Constructor.
        /// </summary>
        public BinaryContextDataSerializer()
        {
            _formatter = new DataContractSerializer(typeof(T));
        }

        /// <inheritdoc />
        public byte[] Serialize(object contextData)
        {
            // The untyped overload casts to T, so an object of another type throws
            // InvalidCastException before any bytes are written.
            return Serialize((T) contextData);
        }

        /// <inheritdoc />
        public byte[] Serialize(T contextData)
        {
            var memoryStream = new MemoryStream();
            _formatter.WriteObject(memoryStream, contextData);
            // ToArray copies the whole stream content regardless of position, which sits at the
            // end after WriteObject.
            return memoryStream.ToArray();
        }

        /// <inheritdoc />
        public T Deserialize(byte[] bytes)
        {
            using (var memoryStream = new MemoryStream(bytes))
            {
                return (T) _formatter.ReadObject(memoryStream);
            }
        }
    }

    /// <summary>
    /// Generic secure operation key.
    /// </summary>    
    public struct OperationKey
    {
        public string OperationId { get; }

        /// <summary>
        /// Access token associated to the client's session.
        /// </summary>
        public Option<string> AccessToken { get; }

        public OperationKey(string operationId, Option<string> accessToken)
        {
            OperationId = operationId;
            AccessToken = accessToken;
        }
    }
}//namespace
