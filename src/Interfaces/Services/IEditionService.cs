/*
 * Answers whether UI fields are read-only for a UIBehaviour mode; the marking, system number and
 * date checks also depend on InstallationType.
 */
namespace Interfaces.Services
{
    using Types.General;

    public interface IEditionService
    {
        bool IsReadOnly(UIBehaviour mode);

        bool IsReadOnlyKeyMarking(UIBehaviour mode, InstallationType installationType);

        bool IsReadOnlyCylinderMarking(UIBehaviour mode, InstallationType installationType);

        bool IsReadOnlySystemNr(UIBehaviour mode, InstallationType installationType);

        bool IsReadOnlyCreationSystemDate(UIBehaviour mode, InstallationType installationType);

        bool IsReadOnlyDeliverySystemDate(UIBehaviour mode, InstallationType installationType);

        /// <summary>
        /// Like IsReadOnly, depends on mode alone.
        /// </summary>
        bool IsReadOnlySystemsPerKeyHolder(UIBehaviour mode);
    }
}
