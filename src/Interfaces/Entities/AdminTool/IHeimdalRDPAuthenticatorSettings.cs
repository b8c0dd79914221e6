/*
 * Holds a single settable ServerName string.
 */
namespace Interfaces.Entities.AdminTool
{
    public interface IHeimdalRDPAuthenticatorSettings
    {
        string ServerName { get; set; }
    }
}
