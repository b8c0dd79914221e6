using Interfaces.Misc;
using DataModel.Misc;
using OnlineSOs.Entities;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Static class for SystemNotTranferedSO conversions
    /// </summary>
    public static class SystemsNotTransferedSOConversions
    {
        // Systems converstions...

        public static ISystemNotTranfered SystemNotTransferedSOToSystemNotTranfered(SystemNotTranferedSO systemSO)
        {
            // Create the model object...
            var system = new SystemNotTranfered
            {
                // Copy simple fields...
                CYMENEX = systemSO.CYMENEX,
                ErrorCode = systemSO.ErrorCode
            };

            // Return the created object...
            return (system);
        }
    }
}
