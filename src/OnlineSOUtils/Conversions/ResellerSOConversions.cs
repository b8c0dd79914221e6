using Interfaces.Entities.General;
using OnlineSOs.Entities;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Converts a reseller from the service object to the model.
    /// </summary>
    public static class ResellerSOConversions
    {
        public static IReseller ResellerSOToReseller(ResellerSO resellerSO)
        {
            return new DataModel.General.Reseller
            {
                ID = resellerSO.ID,
                ResellerID = resellerSO.ResellerID,
                ResellerNumber = resellerSO.ResellerNumber,
                DisplayName = resellerSO.DisplayName,
                ActivationCode = resellerSO.ActivationCode,
                Email = resellerSO.Email,
                MobilePhone = resellerSO.MobilePhone,
                PrefixPhone = resellerSO.PrefixPhone,
                RecordVersion = resellerSO.RecordVersion,
                Guid = resellerSO.Guid
            };
        }
    }
}
