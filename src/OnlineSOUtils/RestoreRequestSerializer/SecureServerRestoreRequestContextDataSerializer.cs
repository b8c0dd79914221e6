/*
 * Converts SecureServerRestoreRequestContextData to and from bytes with DataContractSerializer, so
 * the byte form is that serializer's XML, and passing the output of one public method to the other
 * gives back an equivalent object.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace OnlineSOUtils.RestoreRequestSerializer
{
    public static class SecureServerRestoreRequestContextDataSerializer
    {
        public static byte[] SerializeSecureServerRestoreRequestContextData(SecureServerRestoreRequestContextData contextData)
        {
            return SerializeContextData(typeof(SecureServerRestoreRequestContextData), contextData);
        }

        public static SecureServerRestoreRequestContextData DeserializeSecureServerRestoreRequestContextData(byte[] contextData)
        {
            return DeserializeContextData<SecureServerRestoreRequestContextData>(contextData);
        }

        private static byte[] SerializeContextData(Type objectType, object data)
        {
            DataContractSerializer ser = new DataContractSerializer(objectType);
            MemoryStream mem = new MemoryStream();
            ser.WriteObject(mem, data);
            // Rewinds the stream after writing so Read copies from the start; a short read throws
            // instead of returning a partly filled array.
            mem.Position = 0;
            byte[] res = new byte[mem.Length];
            int bytesRead = mem.Read(res, 0, res.Length);

            if (bytesRead != res.Length)
                throw new Exception("Quantity of bytes Read not correct");

            return res;
        }

        private static T DeserializeContextData<T>(byte[] data)
        {
            // The bytes must be XML written for the same type, otherwise ReadObject throws.
            DataContractSerializer ser = new DataContractSerializer(typeof(T));
            MemoryStream mem = new MemoryStream(data);
            return (T)ser.ReadObject(mem);
        }
    }
}
