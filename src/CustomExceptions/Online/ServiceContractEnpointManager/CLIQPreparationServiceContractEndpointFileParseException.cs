using CustomExceptions.Online.ServiceContractEnpointManager.Base;

namespace CustomExceptions.Online.ServiceContractEnpointManager
{
  /// <summary>
  /// Occurs when the ClIQPreparationServiceContractEndpoint.json file cannot be parsed
  /// </summary>
  public class CLIQPreparationServiceContractEndpointFileParseException : ServiceContractEndpointManagerException
  {
    /// <summary>
    /// Holds the parser's message text. It replaces the base Message, so it is the only message
    /// text this exception reports.
    /// </summary>
    string _Message = "";

    /// <summary>
    /// The message text is required here because there is no parameterless overload.
    /// </summary>
    public CLIQPreparationServiceContractEndpointFileParseException(string innerExceptionMessage, System.Exception innerException = null) : base(innerException)
    {
      _Message = innerExceptionMessage;
    }

    /// <inheritdoc />
    public override string Message
    {
      // Returns the text passed to the constructor and ignores the base Exception message.
      get
      {
        return _Message;
      }
    }

    /// <summary>
    /// Adds the message info to the exception message
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      ExceptionData exceptionData = new ExceptionData(this);

      // An empty message adds no custom line, but the ExceptionData built from this object still
      // uses Message.
      if (!Message.Equals(""))
        exceptionData.AddCustomData("Message = " + Message);

      return exceptionData.ToString();
    }
  }
}
