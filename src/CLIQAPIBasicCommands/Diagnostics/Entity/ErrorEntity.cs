/*
 * Wraps a single error message so it is displayed under the label Error.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
  public class ErrorEntity
  {
    [EntityName("Error")]
    public string Error { get; }

    public ErrorEntity(string error)
    {
      Error = error;
    }
  }
}
