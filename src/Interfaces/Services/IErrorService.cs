/*
 * Turns numeric error codes from several sources into message strings, shows a message, and packs
 * one to four values into the object[] that the message getters take as extraData.
 */
namespace Interfaces.Services
{
    public interface IErrorService
    {
        /// <summary>
        /// extraData defaults to null, so callers may omit it.
        /// </summary>
        string GetXMLValidationErrorMessage(int errorCode, object[] extraData = null);

        string GetComSecAPIServiceErrorMessage(int errorCode, object[] extraData = null);

        string GetDCSServiceErrorMessage(int errorCode, object[] extraData = null);

        string GetProgrammingErrorMessage(int errorCode, object[] extraData = null);

        string GetClientServerFirmwareDownloaderErrorMessage(int errorCode, object[] extraData = null);

        void ShowError(string message);

        string GetCLIQAPIServiceErrorMessage(int errorCode, object[] extraData = null);

        object[] BuildErrorParams(object param1);

        object[] BuildErrorParams(object param1, object param2);

        object[] BuildErrorParams(object param1, object param2, object param3);

        object[] BuildErrorParams(object param1, object param2, object param3, object param4);
    }
}
