using CLIQAPI.Utils.QueryAndResponse;
using IxteTor;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.Validator
{
    /// <summary>
    /// Validator for CLIQAPILib responses from electronics.
    /// </summary>
    public interface ICliqResponseParserValidator
    {
        /// <summary>
        /// Validates responses boils down to
        /// * response == null;
        /// * response.ResponseLength is null; 
        /// *  Array.IndexOf(correctResponseLengths, response.ResponseLength) &lt; 0;
        /// * response as ElementReturnsCommunicationErrorResponseCommand != null;
        /// </summary>
        /// <param name="response">Response to validate.</param>
        /// <param name="correctResponseLengths">correctResponse length to check each response against.</param>
        /// <exception cref="System.NullReferenceException">Thrown when the response param is null or when the response length is null.</exception>
        /// <exception cref="IxteTor.UnexpectedResponseLengthException">Thrown when the response length is invalid.</exception>
        /// <exception cref="IxteTor.ElementCommunicationErrorException">Thrown when the element fails to receive the specified message.</exception>
        /// <exception cref="IxteTor.ElementReturnUnsuccessfullResponseException">Thrown when the element does not respond with a success acknowledgement.</exception>
        /// <exception cref="IxteTor.ElementReturnsCommunicationErrorException">The element returned a communication response error.</exception>
        void ValidateResponse(CLIQAPIResponseCommand response, params int[] correctResponseLengths);
    }
}
