/*
 * Contract for converting a WebResponse into a value of type T.
 */
using System.Net;

namespace OnlineSOUtils.RestUtils
{
    public interface IWebResponseConversion
    {
        T Convert<T>(WebResponse webResponse);
    }
}
