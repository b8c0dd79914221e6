/*
 * Declares a factory whose Create returns an ITabularStringBuilder for column-aligned text.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public interface ITabularStringBuilderFactory
    {
        ITabularStringBuilder Create();
    }
}
