/*
 * Gives an entity a settable IEntityLockings that describes its lock state.
 */
using Interfaces.Entities.Misc;

namespace Interfaces.Entities.Base
{
  public interface ILockeableEntity
  {
    IEntityLockings Lockings { get; set; }
  }
}
