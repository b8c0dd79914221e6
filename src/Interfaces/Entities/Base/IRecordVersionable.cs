/*
 * Exposes a settable int RecordVersion for entities whose versions are tracked.
 */
namespace Interfaces.Entities.Base
{
  public interface IRecordVersionable
  {
    #region Properties
    int RecordVersion { get; set; }
    #endregion
  }
}
