using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.GetFieldResults;
using Interfaces.Services;
using Interfaces.UI;
using Messages.CylinderList;
using MessagesManager.Messages.Cylinder;
using MessagesManager.Messages.CylinderList;
using ParametersManager.Parameters.KeyList;
using ParametersManager.Parameters.Programming;
using Types.Entities.Systems;
using Types.General;
using Types.Programming;
using Types.Views;

namespace Actions.System.SubActions
{
    /// <summary>
    /// The cylinders of one opened system: field edits go to the server, which answers with the
    /// new record version; a refused edit puts the old value back in the list; one that met another user's edit asks which to keep.
    /// </summary>
    public class CylindersActions : SystemSubActionsBase, ICylindersActions
    {
        public CylindersActions(IClassFactory classFactory, ISystemContext systemContext) : base(classFactory, systemContext)
        {
        }

        private ICylindersService CylindersService => Services.CylindersService;

        public Task SetCylinderFieldAsync(ICylinder cylinder, int idCylinder, int idField, object oldValue, object newValue)
        {
            return UpdateAsync(cylinder, idField, oldValue, () => CylindersService.SetCylinderFieldAsync(idCylinder, cylinder.RecordVersion, idField, oldValue, newValue),
                reload =>
                {
                    Utils.HandlerConflicts.HandleCylinderEditConflict(reload, cylinder, idCylinder, idField, newValue);
                    return Task.CompletedTask;
                });
        }

        public Task SetCylinderTypeAsync(ICylinder cylinder, int idCylinder, object oldValue, object newValue)
        {
            return UpdateAsync(cylinder, (int)CylinderField.SidesType, oldValue, () => CylindersService.SetCylinderFieldAsync(idCylinder, cylinder.RecordVersion, oldValue, newValue),
                reload => Utils.HandlerConflicts.HandleCylinderTypeEditConflictAsync(reload, cylinder, idCylinder, newValue));
        }

        /// <summary>
        /// An edit that met another user's edit is handed, with the cylinder as stored now, to the
        /// conflict handling.
        /// </summary>
        private async Task UpdateAsync(ICylinder cylinder, int idField, object oldValue, global::System.Func<Task<int>> update, global::System.Func<ICylinder, Task> conflict)
        {
            try
            {
                cylinder.RecordVersion = await update();
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                await conflict(CylindersService.GetCylinderByID(cylinder.ID));
                return;
            }
            catch
            {
                MessageManager.Send(new CylinderFieldCancelUpdateMessage(idField, oldValue));
                throw;
            }

            MessageManager.Send(new CylinderUpdatedMessage(cylinder));
        }

        public async Task CreateCylinderAsync()
        {
            ICylinder cylinder = await CylindersService.CreateCylinderAsync();
            MessageManager.Send(new CylinderCreatedMessage(cylinder));
        }

        public async Task CreateCylinderRangeAsync(int quantity, bool isDouble)
        {
            CylinderSidesType sides = isDouble ? CylinderSidesType.ElectronicElectronic : CylinderSidesType.ElectronicNone;
            var ids = await CylindersService.CreateCylinderRangeAsync(quantity, sides);
            MessageManager.Send(new CylinderRangeCreatedMessage(ids, sides));
        }

        public async Task DeleteCylinderAsync(int cylinderId)
        {
            await CylindersService.DeleteCylinderAsync(cylinderId);
            MessageManager.Send(new CylinderDeletedMessage(cylinderId));
        }

        /// <summary>
        /// Opens the programming card for the side; the card programs it.
        /// </summary>
        public void ProgramCylinderSideAsync(ICylinder cylinder, ProgrammingCylinderSide cylinderSide, bool multiSideProgramming)
        {
            ShowProgrammingCard(new ShowProgrammingCardParameter(cylinder.ID, cylinder.Name, cylinderSide, cylinder.IsDoubleElectronic, multiSideProgramming));
        }

        public void ShowCylinderCard(ICylinder cylinder, UIBehaviour behaviour)
        {
            ClassFactory.Managers.ParameterManager().AddParameter(new ShowCylinderCardParameter(cylinder, behaviour));
            MessageManager.Send(new ShowSimpleCylinderCardInListMessage(cylinder?.ID, behaviour));
        }

        public Task SetCylinderAsBrokenAsync(ObservableCollection<object> cylinderListItems) => SetBrokenAsync(cylinderListItems, true);

        public Task SetCylinderAsNotBrokenAsync(ObservableCollection<object> cylinderListItems) => SetBrokenAsync(cylinderListItems, false);

        /// <summary>
        /// Broken is kept in the system until it is saved.
        /// </summary>
        private async Task SetBrokenAsync(ObservableCollection<object> cylinderListItems, bool broken)
        {
            foreach (IListItem item in cylinderListItems.OfType<IListItem>().ToList())
            {
                ICylinder cylinder = await CylindersService.GetCylinderByIDAsync(item.ID);
                if (cylinder == null || cylinder.Broken == broken)
                {
                    continue;
                }

                cylinder.Broken = broken;
                SystemContext.PendingChanges = true;
                MessageManager.Send(new CylinderUpdatedMessage(cylinder));
            }
        }

        public IGetCylinderFieldResult GetCylinderField(int idInstallation, int idSystem, int idCylinder, int idField)
        {
            ICylinder cylinder = CylindersService.GetCylinderByID(idCylinder);

            return new FieldResult { IDInstallation = idInstallation, IDSystem = idSystem, IDCylinder = idCylinder, IDField = idField, Value = GetFieldValue(cylinder, (CylinderField)idField) };
        }

        private static object GetFieldValue(ICylinder cylinder, CylinderField field)
        {
            switch (field)
            {
                case CylinderField.Name: return cylinder.Name;
                case CylinderField.Color: return cylinder.Color;
                case CylinderField.LockType: return cylinder.Locktype;
                case CylinderField.Location: return cylinder.Location;
                case CylinderField.Model: return cylinder.Model;
                case CylinderField.ASideLength: return cylinder.ASide?.Length;
                case CylinderField.BSideLength: return cylinder.BSide?.Length;
                case CylinderField.Notes: return cylinder.Notes;
                case CylinderField.CatalogNr: return cylinder.CatalogNr;
                case CylinderField.SidesType: return cylinder.SidesType;
                default: return null;
            }
        }

        private class FieldResult : IGetCylinderFieldResult
        {
            public int IDInstallation { get; set; }
            public int IDSystem { get; set; }
            public int IDCylinder { get; set; }
            public int IDField { get; set; }
            public object Value { get; set; }
        }
    }
}
