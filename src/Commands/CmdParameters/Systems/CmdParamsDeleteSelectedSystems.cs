/*
 * Carries a single selected system and a collection of selected systems for deleting systems,
 * through ICmdParamsDeleteSelectedSystems; both start null and are set independently.
 */
using Interfaces.Commands;
using Interfaces.Entities.Systems;
using System.Collections.ObjectModel;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsDeleteSelectedSystems : ICmdParamsDeleteSelectedSystems
    {
        private ISystem _SelectedSystem;
        /// <summary>
        /// Items are typed as object, so each must be cast before use as a system.
        /// </summary>
        private ObservableCollection<object> _SelectedSystems;

        public CmdParamsDeleteSelectedSystems() {  }

        public ObservableCollection<object> SelectedSystems
        {
            get => _SelectedSystems;
            set => _SelectedSystems = value;
        }

        public ISystem SelectedSystem
        {
            get => _SelectedSystem;
            set => _SelectedSystem = value;
        }
    }
}
