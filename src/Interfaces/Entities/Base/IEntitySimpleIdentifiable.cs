/*
 * Exposes a settable int ID, the integer counterpart of IEntityCompositeIdentifiable.
 */
namespace Interfaces.Entities.Base
{
  public interface IEntitySimpleIdentifiable
  {
    #region Properties
    int ID { get; set; }
    #endregion
  }
}
