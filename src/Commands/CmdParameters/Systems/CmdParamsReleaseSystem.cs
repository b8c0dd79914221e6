using Interfaces.Entities.Systems;
using System.Collections.ObjectModel;

namespace Commands.CmdParameters.Systems
{
    /// <summary>
    /// Holds a single selected system and a collection of selected systems for releasing systems;
    /// neither is filled in or checked here.
    /// </summary>
    public class CmdParamsReleaseSystem
    {
        private ISystem _SelectedSystem;
        /// <summary>
        /// Items are typed as object and need a cast before use as systems.
        /// </summary>
        private ObservableCollection<object> _SelectedSystems;

        public CmdParamsReleaseSystem() {  }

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
