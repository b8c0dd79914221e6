/*
 * Platform a DCS license template is for; zero is Unknown.
 */
namespace Types.DCS
{
    public enum DCSLicenseTemplatePlatform
    {
        Unknown = 0,
        Aperio = 1,
        CLIQ = 2
    }
}
