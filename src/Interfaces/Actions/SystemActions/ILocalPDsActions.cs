using Interfaces.Entities.Systems;
using System.Threading.Tasks;
using Types.General;

namespace Interfaces.Actions.SystemActions
{
    /// <summary>
    /// Actions on local programming devices.
    /// </summary>
    public interface ILocalPDsActions
    {
        void ShowPDCard(ILocalPD localPD, UIBehaviour mode);
        /// <summary>
        /// Adds a new local PD to the system and opens its card.
        /// </summary>
        Task CreateLocalPD();
        /// <summary>
        /// The source is passed together with the edited copy so that the two can be compared when
        /// saving.
        /// </summary>
        Task UpdateLocalPDAndCloseCard(ILocalPD localPD, ILocalPD localPDSource);
    }
}
