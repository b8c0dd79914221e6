/*
 * Declares cylinder operations: field and type writes with old and new values, single or ranged
 * creation, deletion by id, per-side programming, card display, field reads, and marking
 * selections as broken or not broken.
 */
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.GetFieldResults;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Types.General;
using Types.Programming;

namespace Interfaces.Actions.SystemActions
{
    public interface ICylindersActions
    {
        Task SetCylinderFieldAsync(ICylinder cylinder, int idCylinder, int idField, object oldValue, object newValue);
        Task SetCylinderTypeAsync(ICylinder cylinder, int idCylinder, object oldValue, object newValue);
        Task CreateCylinderAsync();
        Task CreateCylinderRangeAsync(int quantity, bool isDouble);
        Task DeleteCylinderAsync(int cylinderId);

        void ProgramCylinderSideAsync(ICylinder cylinder, ProgrammingCylinderSide cylinderSide, bool multiSideProgramming);

        void ShowCylinderCard(ICylinder cylinder, UIBehaviour behaviour);

        /// <summary>
        /// Broken-state changes take the selection as an ObservableCollection of object, which
        /// leaves item types to the implementation.
        /// </summary>
        Task SetCylinderAsBrokenAsync(ObservableCollection<object> cylinderListItems);
        Task SetCylinderAsNotBrokenAsync(ObservableCollection<object> cylinderListItems);
        IGetCylinderFieldResult GetCylinderField(int idInstallation, int idSystem, int idCylinder, int idField);
    }
}
