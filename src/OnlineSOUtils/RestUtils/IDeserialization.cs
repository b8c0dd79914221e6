/*
 * Contract for producing a value of type T from an HttpWebResponse.
 */
using System.Net;

namespace OnlineSOUtils.RestUtils
{
    public interface IDeserialization
    {
        T WithPrivateFields<T>(HttpWebResponse response);
    }
}
