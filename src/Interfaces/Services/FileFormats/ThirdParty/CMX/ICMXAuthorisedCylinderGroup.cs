/*
 * Identifies an authorised cylinder group by one reference string.
 */
namespace Interfaces.Services.FileFormats.ThirdParty.CMX
{
    public interface ICMXAuthorisedCylinderGroup
    {
        string Ref { get; set; }
    }
}
