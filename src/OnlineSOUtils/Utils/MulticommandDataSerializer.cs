/*
 * Converts objects to DataContractSerializer XML bytes and back. The type passed when serializing
 * must match the T used later when deserializing.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace OnlineSOUtils.Utils
{
    public static class MulticommandDataSerializer
    {
        public static byte[] SerializeMulticommandData(Type objectType, object data)
        {
            DataContractSerializer ser = new DataContractSerializer(objectType);
            MemoryStream stream = new MemoryStream();
            ser.WriteObject(stream, data);
            // The stream must be rewound after writing; without this, Read would start at the end,
            // return 0 and trigger the size-check exception.
            stream.Position = 0;

            byte[] dataBytes = new byte[stream.Length];
            int size = stream.Read(dataBytes, 0, dataBytes.Length);

            if (size != dataBytes.Length)
            {
                throw (new Exception("Number of bytes read multicommand serializer incorrect"));
            }

            return dataBytes;
        }

        public static T DeserializeMulticommandData<T>(byte[] data)
        {
            DataContractSerializer ser = new DataContractSerializer(typeof(T));
            MemoryStream stream = new MemoryStream(data);
            return (T)(ser.ReadObject(stream));
        }
    }
}
