/*
 * A generic contract for copying an entity's state into an existing target of type T.
 */
namespace Interfaces.Entities.Base
{
  public interface ICopyableEntity<T>
  {
    #region Methods
    void CopyTo(T target);
    #endregion
  }
}
