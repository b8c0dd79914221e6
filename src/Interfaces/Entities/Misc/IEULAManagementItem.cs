/*
 * Privacy policy as raw bytes plus a HasRead flag.
 */
namespace Interfaces.Entities.Misc
{
    public interface IEULAManagementItem
    {
        byte[] PrivacyPolicy { get; set; }
        bool HasRead { get; set; }
    }
}
