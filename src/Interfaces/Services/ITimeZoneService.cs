using Interfaces.Entities.Misc;
using Interfaces.Utils;

using System.Collections.ObjectModel;

namespace Interfaces.Services
{
    /// <summary>
    /// Service for time zone logic.
    /// </summary>
    public interface ITimeZoneService : ITimeZoneChecker
    {
        /// <summary>
        /// Observable collection used to show the list of Time zones in the combo.
        /// </summary>
        /// <returns>List of timezones.</returns>
        ObservableCollection<string> GetTimeZones();

        /// <summary>
        /// Build Timezone tree.
        /// </summary>
        void BuildTimeZones();

        /// <summary>
        /// Timezone tree.
        /// </summary>
        IIANATimeZoneItems TimeZoneItems { get; set; }

        /// <summary>
        /// Obtiene el padre principal del timezone que le pasamos.
        /// </summary>
        string GetTopParent ( IIANATimeZoneItem selectedItem );
    }
}
