/*
 * Accepts a response when CheckExactLength holds for at least one given length and otherwise
 * throws the data-length exception; called with no lengths it always throws.
 */
using System.Linq;
using CLIQAPI.Exceptions.QueriesAndResponses;
using CLIQAPI.Utils.QueryAndResponse;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.Validator;

public class ResponseParserValidator : ICliqResponseParserValidator
{
    public void ValidateResponse(CLIQAPIResponseCommand response, params int[] correctResponseLengths)
    {
        if (!correctResponseLengths.Any(cr => response.CheckExactLength(cr)))
            throw new CLIQAPIQueryAndResponseResponseDataLengthNotValidException();
    }
}
