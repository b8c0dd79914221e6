/*
 * Parameters for deleting systems, holding both a collection of selected objects and a single
 * selected ISystem.
 */
using Interfaces.Entities.Systems;
using System.Collections.ObjectModel;

namespace Interfaces.Commands
{
    public interface ICmdParamsDeleteSelectedSystems
    {
        ObservableCollection<object> SelectedSystems { get; set; }
        ISystem SelectedSystem { get; set; }
    }
}
