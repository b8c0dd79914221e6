/*
 * Wraps a ProtectedString so its text travels as the serialized Value member, read and written
 * through the wrapped instance.
 */
using System.Runtime.Serialization;
using OnlineSOs.Misc;

namespace OnlineSOs.SecureServerMessages
{
    public class ProtectedStringSerializable
    {
        [DataMember]
        public string Value
        {
            get => ProtectedValue.GetData();
            set => ProtectedValue.Set(value);
        }

        /// <summary>
        /// The data contract serializer builds objects without running constructors or
        /// initializers, so ProtectedValue is created here before the Value setter runs.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext streamingContext)
        {
            ProtectedValue = new ProtectedString();
        }

        public static ProtectedStringSerializable From(ProtectedString value)
        {
            return new ProtectedStringSerializable()
            {
                ProtectedValue = value
            };
        }

        public ProtectedString ProtectedValue { get; private set; } = new ProtectedString();
    }
}
