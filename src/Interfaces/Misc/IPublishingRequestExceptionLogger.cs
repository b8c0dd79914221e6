using OnlineSOs.Enumerations.General;

namespace Interfaces.Misc
{
    public interface IPublishingRequestExceptionLogger
    {
        /// <summary>
        /// Logs an error together with the CYMENEX and company code it belongs to.
        /// </summary>
        void WriteErrorLog(string message, string cymenex, AACompanyCodeSO aaCompanyCode);
    }
}
