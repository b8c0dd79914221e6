/*
 * Appends fixed relative paths to a base URL, which must end with a slash because none is
 * inserted.
 */
namespace OnlineSOUtils.DCS
{ 
    using System;

    public static class DCSURLManager
    {
        public static String GetUploadAAKeyURL(String baseURL)
        {
            return baseURL + "rs/factory/uploadAAKey/";
        }

        public static String GetDCSDeploymentEnvironments(String baseURL, Byte aaCompanyCode)
        {
            return baseURL + "rs/smb/deploymentenvironment/" + aaCompanyCode.ToString() + "/";
        }
    }
}
