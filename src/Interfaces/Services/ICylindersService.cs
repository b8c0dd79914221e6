/*
 * Declares cylinder operations: lookups in sync and async form, field edits, single and bulk
 * creation, deletion and per-side programming, plus the set of cylinder sides to program.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Programming;
using Optional;
using Optional.Collections;
using Types.Entities.Systems;
using Types.Programming;

namespace Interfaces.Services
{
    using Entities.Systems.Cylinders;

    public interface ICylindersService
    {
        Task<ICylinder> GetCylinderByIDAsync(int idCylinder);

        ICylinder GetCylinderByID(int idCylinder);

        Task<int> SetCylinderFieldAsync(int idCylinder, int recordVersion, int idField, object oldValue, object newValue);

        /// <summary>
        /// Overload without idField; the signature does not say which field it changes.
        /// </summary>
        Task<int> SetCylinderFieldAsync(int idCylinder, int recordVersion, object oldValue, object newValue);

        Task<ICylinder> CreateCylinderAsync();

        /// <summary>
        /// Returns a read-only collection of ints; every cylinder in the batch gets the same
        /// CylinderSidesType.
        /// </summary>
        Task<IReadOnlyCollection<int>> CreateCylinderRangeAsync(int quantity, CylinderSidesType cylinderSidesType);

        Task DeleteCylinderAsync(int idCylinder);

        /// <summary>
        /// Programs one side; marking is an optional Option and reprogramCyl defaults to false.
        /// </summary>
        Task<ICylinderSideProgrammingResult> ProgramCylinderSideAsync(int idCylinder, ProgrammingCylinderSide side, Option<string> marking, bool reprogramCyl = false);

        Task<ISet<ProgrammingCylinderSideWithId>> GetCylindersToProgramAsync();
    }
}
