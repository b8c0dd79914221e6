/*
 * Declares a container that loads and returns an ISystem for an idInstallation and idSystem, with
 * a settable SystemContext and a pending-changes check.
 */
using Interfaces.Entities.Systems;
using Interfaces.Services;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics.System
{
  public interface ISystemEntityContainer
  {
    void ClearData();
    #region Properties

    ISystemContext SystemContext { get; set; }

    #endregion

    #region Methods
    Task LoadSystemAsync(int idInstallation, int idSystem);
    bool AreTherePendingChanges();
    Task<ISystem> GetSystemAsync(int idInstallation, int idSystem);
    /// <summary>
    /// This is the synchronous counterpart of GetSystemAsync, with identical parameters.
    /// </summary>
    ISystem GetSystem(int idInstallation, int idSystem);
    #endregion
  }
}
