/*
 * Exposes one read-only string, AuthenticationKey, which has no setter in this contract.
 */
namespace Interfaces.Services.IO.LanguagesService
{
    public interface IProgramDependentStrings
    {
        string AuthenticationKey { get; }
    }
}
