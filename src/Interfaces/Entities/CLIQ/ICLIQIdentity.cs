/*
 * Pairs an int Group with an int ID, raises OnChanged, and supports Clone and CopyTo.
 */
using System.ComponentModel;

namespace Interfaces.Entities.CLIQ
{
  public interface ICLIQIdentity
  {

    #region Properties
    int Group { get; set; }
    int ID { get; set; }
    #endregion
    #region Methods
    ICLIQIdentity Clone();
    void CopyTo(ICLIQIdentity target);
    #endregion
    #region Events
    event PropertyChangedEventHandler OnChanged;
    #endregion
  }
}
