/*
 * Reads an HTTP response body as JSON into T with DataContractJsonSerializer; the using block
 * disposes the response stream once ReadObject returns, but not the response itself.
 */
using System.Net;
using System.Runtime.Serialization.Json;

namespace OnlineSOUtils.RestUtils
{
    public class DataContractDeserialization : IDeserialization
    {
        public T WithPrivateFields<T>(HttpWebResponse response)
        {
            using (var stream = response.GetResponseStream())
            {
                var serializer = new DataContractJsonSerializer(typeof(T));
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
