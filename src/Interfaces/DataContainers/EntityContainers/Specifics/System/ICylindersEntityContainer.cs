/*
 * Declares cylinder storage for a system: lookup, field and type updates, single and ranged
 * creation, deletion and programming per side. Cylinder type has its own setter without an
 * idField. Range creation takes a CylinderSidesType and returns the created ids as a read-only
 * collection. Programming handles one ProgrammingCylinderSide at a time with an optional marking,
 * and the cylinders still to program come back as a set of sides with ids.
 */
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Programming;
using Interfaces.Services;
using Optional;
using System.Collections.Generic;
using System.Threading.Tasks;
using Types.Programming;
using Types.Entities.Systems;

namespace Interfaces.DataContainers.EntityContainers.Specifics.System
{
    public interface ICylindersEntityContainer
    {
        /// <summary>
        /// Takes the whole ISystem instead of a system id, as creation does; side programming
        /// receives both idSystem and the ISystem.
        /// </summary>
        ICylinder GetCylinderByID(int idInstallation, ISystem system, int idCylinder);

        Task<int> SetCylinderFieldAsync(
            int idInstallation,
            int idSystem,
            int idCylinder,
            int recordVersion,
            int idField,
            object oldValue,
            object newValue);

        Task<int> SetCylinderTypeAsync(
            int idInstallation,
            int idSystem,
            int idCylinder,
            int recordVersion,
            object oldValue,
            object newValue);

        Task<ICylinder> CreateCylinderAsync(int idInstallation, ISystem system);

        /// <summary>
        /// create a range of cylinders
        /// </summary>
        /// <param name="idInstallation"></param>
        /// <param name="idSystem"></param>
        /// <param name="howManyCylinders">min 1</param>
        /// <returns>the ids of the created cylinders</returns>
        Task<IReadOnlyCollection<int>> CreateCylinderRangeAsync(
            int idInstallation,
            int idSystem,
            int howManyCylinders,
            CylinderSidesType cylinderSidesType);

        Task DeleteCylinderAsync(int idInstallation, int idSystem, int idCylinder);

        Task<ICylinderSideProgrammingResult> ProgramCylinderSideAsync(
            int idInstallation,
            int idSystem,
            int idCylinder,
            ProgrammingCylinderSide side,
            Option<string> marking,
            bool reprogramCyl,
            ISystem system);

        /// <summary>
        /// Returned as an ISet, so each side with its id appears at most once.
        /// </summary>
        Task<ISet<ProgrammingCylinderSideWithId>> GetCylindersToProgramAsync(
            int idInstallation,
            int idSystem,
            Option<string> orderExternalId);

        ISystemContext SystemContext { get; set; }
    }
}
