/*
 * Starts an online connection by handing off to the transceiver actions of an action manager that
 * is resolved lazily.
 */
using Interfaces.Actions;

namespace Actions.DataAcces
{
    public class DataAccessActions : IDataAccessActions
    {
        private IActionManager _ActionManager;
        private IActionManager ActionManager
        {
            get
            {
                // Resolved on first access only, then cached in the field for every later call.
                if (_ActionManager == null)
                    _ActionManager = IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ActionManager();
                return _ActionManager;
            }
        }
        
        public void LaunchOnlineConnection()
        {
            ActionManager.TransceiverActions.Connect();
        }
    }
}
