using System;
using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Services;
using Messages.Resellers;
using Parameters.Resellers;
using Types.Views;

namespace Actions.Resellers
{
    /// <summary>
    /// Writes reseller fields through the resellers service; an edit conflict goes to the conflict handler.
    /// The reseller picker tells the side it was opened for which reseller was chosen.
    /// </summary>
    public class ResellerActions : ViewActionsBase, IResellerActions
    {
        public ResellerActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        public async Task SetResellerFieldAsync(IReseller reseller, int idReseller, int idField, object oldValue,
            object newValue, string countryCode = "")
        {
            IResellersService service = GetService<IResellersService>();
            try
            {
                reseller.RecordVersion = await service.SetResellerFieldAsync(idReseller, reseller.RecordVersion, idField, oldValue, newValue, countryCode);
            }
            catch (CustomExceptions.Online.Edit.OnlineEditConflictException)
            {
                // Another user saved first: the conflict dialog offers the stored and the edited value.
                Utils.HandlerConflicts.HandleResellerEditConflict(await service.GetResellerByIDAsync(idReseller), reseller, idReseller, idField, newValue);
            }
        }

        public void ShowSelectResellerCard(int withOutReseller, bool selectingFromReseller)
        {
            OpenView(new ShowSelectResellerCardParameter(withOutReseller, selectingFromReseller), ViewType.ResellerSelectionCard);
        }

        public void ResellerSelected(IInstallation reseller, bool fromReseller)
        {
            if (fromReseller)
            {
                MessageManager.Send(new FromResellerSelectedMessage(reseller));
            }
            else
            {
                MessageManager.Send(new ToResellerSelectedMessage(reseller));
            }

            CloseView(ViewType.ResellerSelectionCard);
        }

        public bool ValidateResellerFieldValue(IReseller reseller, int idField, object oldValue, object newValue)
        {
            throw new NotSupportedException("No rule for reseller field values exists.");
        }
    }
}
