/*
 * Contract for checking an HttpWebResponse; it returns nothing, so there is no value to branch on.
 */
using System.Net;

namespace OnlineSOUtils.RestUtils
{
    public interface IWebResponseValidation
    {
        void CheckRequestResult(HttpWebResponse response);
    }
}
