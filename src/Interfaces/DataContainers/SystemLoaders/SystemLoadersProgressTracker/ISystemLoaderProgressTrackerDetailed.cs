/*
 * Holds a settable SystemLoaderSectionStatus for each of ten loadable sections, plus bool
 * readiness queries.
 */
using Types.DataContainers.SystemLoaders;

namespace Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker
{
    public interface ISystemLoaderProgressTrackerDetailed
    {
        #region Properties
        SystemLoaderSectionStatus SystemInformation { get; set; }
        SystemLoaderSectionStatus SystemCounters { get; set; }
        SystemLoaderSectionStatus MechanicalPositions { get; set; }
        SystemLoaderSectionStatus MechanicalKeys { get; set; }
        SystemLoaderSectionStatus Cylinders { get; set; }
        SystemLoaderSectionStatus KeyGroups { get; set; }
        SystemLoaderSectionStatus ElectronicKeys { get; set; }
        SystemLoaderSectionStatus RemotePDs { get; set; }
        SystemLoaderSectionStatus LocalPDs { get; set; }
        SystemLoaderSectionStatus CKeys { get; set; }
        #endregion

        /// <summary>
        /// Readiness queries exist for only three of the ten sections: system information, counters
        /// and CKeys. The other sections are read through their properties.
        /// </summary>
        bool IsSystemInformationReady();
        bool IsSystemCountersReady();
        bool IsCKeysReady();
    }
}
