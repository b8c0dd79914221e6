/*
 * Declares cylinder operations for one system: paged and grouped reads, lookup, field and type
 * edits, creating one cylinder or a batch, deletion, programming one cylinder side and listing the
 * sides to program. Paged reads take a PageIndex and a page size. GetCylindersRangeBySystem has
 * two overloads: one takes optional sorting and a filter, the other a CylinderArrangement.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Programming;
using Optional;
using System.ServiceModel;
using OnlineSOs;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Misc;
using OnlineSOs.Enumerations;
using Types.Entities.Systems;
using Types.Programming;
using Interfaces.Collections;
using Interfaces.Entities.Systems;
using OnlineSOs.Messages.ElectronicKeys;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface ICylindersTransceiverDispatcher
    {
        /// <summary>
        /// sorting is nullable and filter is an Option&lt;string&gt;, so both may be left out.
        /// </summary>
        RangeInformation<ICylinder> GetCylindersRangeBySystem(ISystem system, PageIndex pageIndex, int pageSize, Sorting<ElementSortingField>? sorting, Option<string> filter);

        ICylinder GetCylinderByID(int idInstallation, ISystem system, int idCylinder);

        Task<int> SetCylinderFieldAsync(int idInstallation, int idSystem, int idCylinder, int recordVersion, int idField, object oldValue,
            object newValue);

        /// <summary>
        /// The cylinder type has its own setter with no idField, unlike the general field edit
        /// above it.
        /// </summary>
        Task<int> SetCylinderTypeAsync(int idInstallation, int idSystem, int idCylinder, int recordVersion, object oldValue,
            object newValue);

        Task<ICylinder> CreateCylinderAsync(int idInstallation, ISystem system);

        /// <summary>
        /// Every cylinder in the batch gets the same CylinderSidesType, and the call returns a
        /// read-only collection of ints.
        /// </summary>
        Task<IReadOnlyCollection<int>> CreateCylinderRangeAsync(int idInstallation, int idSystem, int howManyCylinders, CylinderSidesType cylinderSidesType);

        Task DeleteCylinderAsync(int idInstallation, int idSystem, int idCylinder);

        /// <summary>
        /// Programs a single side of one cylinder; marking may be none.
        /// </summary>
        Task<ICylinderSideProgrammingResult> ProgramCylinderSideAsync(int idCylinder, ProgrammingCylinderSide side, Option<string> marking, bool reprogramCyl,  ISystem system);

        /// <summary>
        /// Returns a set of sides with ids; orderExternalId is an Option&lt;string&gt; and may be
        /// none.
        /// </summary>
        Task<ISet<ProgrammingCylinderSideWithId>> GetCylindersToProgramAsync(int idInstallation, int idSystem, Option<string> orderExternalId);
        GroupedCylinderRangeInformation<ICylinder> GetGroupedCylindersRangeBySystem(CylinderArrangement arrangement, PageIndex pageIndex, int pageSize, ISystem system);
        RangeInformation<ICylinder> GetCylindersRangeBySystem(CylinderArrangement arrangement, PageIndex pageIndex, int pageSize, ISystem system);
    
    }
}
