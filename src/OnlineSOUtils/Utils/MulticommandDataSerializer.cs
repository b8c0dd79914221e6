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
            MemoryStream m = new MemoryStream();
            ser.WriteObject(m, data);
            m.Position = 0;

            byte[] dataBytes = new byte[m.Length];
            int size = m.Read(dataBytes, 0, dataBytes.Length);

            if (size != dataBytes.Length)
            {
                throw (new Exception("Number of bytes read multicommand serializer incorrect"));
            }

            return dataBytes;
        }

        public static T DeserializeMulticommandData<T>(byte[] data)
        {
            DataContractSerializer ser = new DataContractSerializer(typeof(T));
            MemoryStream m = new MemoryStream(data);
            return (T)(ser.ReadObject(m));
        }
    }
}
