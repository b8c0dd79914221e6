/*
 * Answers whether marking to program is allowed for the current system. Three system types are
 * refused outright, and any other type takes its answer from the installation-rights service's
 * system rights. That service is fetched from the class factory's service manager on first use and
 * then cached. Errors are logged and shown to the user, then either rethrown or turned into false.
 */
using System;
using CustomExceptions.General.Transceivers;
using ExceptionUtils;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.Services.Functionality;
using Types.Entities.Systems;

namespace Actions.System.SubActions
{
    public class CylinderListActions : ICylinderListActions
    {
        readonly IClassFactory _classFactory;
        readonly ISystemContext _systemContext;
        /// <summary>
        /// Not readonly because it is filled on first use.
        /// </summary>
        IInstallationRightsService _functionalityService;

        public CylinderListActions(IClassFactory classFactory, ISystemContext systemContext)
        {
            _classFactory = classFactory;
            _systemContext = systemContext;
        }

        IInstallationRightsService FunctionalityService
        {
            get
            {
                // Only the first access queries the service manager.
                if (_functionalityService == null)
                {
                    _functionalityService = _classFactory.Managers.ServiceManager().GetService<IInstallationRightsService>();
                }

                return _functionalityService;
            }
        }

        public bool CanMarkToProgram()
        {
            try
            {
                // These types return false without touching the service.
                if (_systemContext.System.SystemType == SystemType.Optima || _systemContext.System.SystemType == SystemType.Serie18 || _systemContext.System.SystemType == SystemType.Explorer)
                {
                    return false;
                }
                else
                {
                    return FunctionalityService.System.CanReplaceElements;
                }
            }
            catch (DispatcherNotLoadedException e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                // Rethrown with the same dispatcher name and the original as inner exception, so
                // callers still see the failure after it is shown.
                throw new DispatcherNotLoadedException(e.DispatcherName, e);
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
                // Any other failure counts as not allowed.
                return false;
            }
        }
    }
}
