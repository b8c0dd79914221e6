using System;
using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Services;

namespace Actions.Resellers
{
    /// <summary>
    /// Writes reseller fields through the resellers service; an edit conflict goes to the conflict handler.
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

        public bool ValidateResellerFieldValue(IReseller reseller, int idField, object oldValue, object newValue)
        {
            throw new NotSupportedException("No rule for reseller field values exists.");
        }
    }
}
