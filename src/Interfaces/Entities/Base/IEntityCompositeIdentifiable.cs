/*
 * Exposes a read-only string ID, unlike the settable int ID of IEntitySimpleIdentifiable.
 */
namespace Interfaces.Entities.Base
{
  public interface IEntityCompositeIdentifiable
  {
    #region Properties
    string ID { get; }
    #endregion
  }
}
