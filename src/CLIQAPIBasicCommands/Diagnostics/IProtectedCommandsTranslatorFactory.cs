/*
 * Declares a factory that produces an IProtectedCommandsTranslator for a given command byte.
 */
namespace CLIQAPIBasicCommands.Diagnostics
{
    public interface IProtectedCommandsTranslatorFactory
    {
        IProtectedCommandsTranslator Create<T>(byte command);
    }
}
