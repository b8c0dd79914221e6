/*
 * Operations requested from DCS, numbered from one after Unknown.
 */
namespace Types.DCS
{
    public enum DCSOperation
    {
        Unknown = 0,
        UploadFactoryFile = 1,
        GetCustomerList = 2,
        GetDeploymentEnvironmentList = 3
    }
}
