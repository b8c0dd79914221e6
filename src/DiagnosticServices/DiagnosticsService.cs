/*
 * Serves diagnostics requests for a system's SIQ file by forwarding them to the diagnostics entity
 * container of the data container held by the current system context. The system context is either
 * passed to the constructor or assigned later through its property. Every data lookup goes through
 * it, so it must be set before GetSIQFileAsync is called. The entity factory and transceiver are
 * created from the class factory on first access and cached afterwards.
 */
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Communication;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Services;
using Interfaces.Services.Base;
using System.Threading.Tasks;

namespace DiagnosticServices
{
  public class DiagnosticsService : IDiagnosticsService, ISystemIndexedService
  {
    #region Construction and Destruction

    /// <summary>
    /// This constructor leaves the system context null, so SystemContext must be assigned before
    /// any member that reaches the data container is used.
    /// </summary>
    public DiagnosticsService(IClassFactory classFactory)
    {
      _ClassFactory = classFactory;
    }

    public DiagnosticsService(IClassFactory classFactory, ISystemContext systemContext)
    {
      _ClassFactory = classFactory;
      _SystemContext = systemContext;
    }

    #endregion Construction and Destruction

    #region Private Fields

    private IClassFactory _ClassFactory;

    /// <summary>
    /// Klassenfabrik für die Erzeugung von Entitäten.
    /// </summary>
    private IClassFactoryEntities _ClassFactoryEntities;

    private ISystemContext _SystemContext;

    /// <summary>
    /// Der Kommunikationscontainer (zum Versenden von Nachrichten).
    /// </summary>
    private ITransceiver _Transceiver = null;

    #endregion Private Fields

    #region Private Properties

    private IClassFactory ClassFactory
    {
      get
      {
        return _ClassFactory;
      }
    }

    /// <summary>
    /// Kontext mit der aktuellen Anlage und dem aktuellen System
    /// </summary>
    public ISystemContext SystemContext
    {
      get
      {
        return _SystemContext;
      }

      set
      {
        _SystemContext = value;
      }
    }

    private IDataContainer DataContainer
    {
      get
      {
        // The container is resolved from the context on every access, so assigning a new
        // SystemContext takes effect on the next call.
        return SystemContext.DataContainer;
      }
    }

    private IDiagnosticsEntityContainer EntityContainer
    {
      get
      {
        return DataContainer.GetEntityContainer<IDiagnosticsEntityContainer>();
      }
    }

    /// <summary>
    /// Klassenfabrik für die Erzeugung von Entitäten.
    /// </summary>
    private IClassFactoryEntities ClassFactoryEntities
    {
      get
      {
        // Only the first access with a null field asks the class factory. If the factory returns
        // null, the next access asks again.
        if (_ClassFactoryEntities == null)
        {
          _ClassFactoryEntities = ClassFactory.Entities;
        }

        return _ClassFactoryEntities;
      }
    }

    /// <summary>
    /// Der Kommunikationscontainer (zum Versenden von Nachrichten).
    /// </summary>
    private ITransceiver Transceiver
    {
      get
      {
        if (_Transceiver == null)
        {
          _Transceiver = ClassFactory.General.Communications.GenerateTransceiver();
        }

        return _Transceiver;
      }
    }

    private int IDInstallation
    {
      get
      {
        // Both ID properties read the current system of the context, so they fail the same way as
        // the data lookups when no context is set.
        return SystemContext.System.Ref_IDInstallation;
      }
    }

    private int IDSystem
    {
      get
      {
        return SystemContext.System.ID;
      }
    }

    #endregion Private Properties

    #region Public Members

    public Task<byte[]> GetSIQFileAsync(int idInstallation, int idSystem)
    {
      // The given IDs are passed through unchanged and are not checked against the context's own
      // installation and system IDs.
      return EntityContainer.GetSIQFileAsync(idInstallation, idSystem);
    }

    #endregion Public Members
  }
}
