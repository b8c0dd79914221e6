/*
 * Identifies an authorised cylinder by a reference string and a side string.
 */
namespace Interfaces.Services.FileFormats.ThirdParty.CMX
{
    public interface ICMXAuthorisedCylinder
    {
        string Ref { get; set; }
        string Side { get; set; }
    }
}
