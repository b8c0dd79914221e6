using CustomExceptions.Online.ServiceContractEnpointManager.Base;

namespace CustomExceptions.Online.ServiceContractEnpointManager
{
  /// <summary>
  /// Occurs when a endpoint required for the service contract is not found
  /// in the ServiceContractEndpoint.json file
  /// </summary>
  public class ServiceContractEndpointNotValidException : ServiceContractEndpointManagerException
  {
    /// <summary>
    /// Set only by the constructor, so Contract is never changed after the exception is created.
    /// </summary>
    string _Contract = "";

    /// <param name="contract">Contract name</param>
    /// <param name="innerException">The innerException of this exception, if any</param>
    public ServiceContractEndpointNotValidException(string contract, System.Exception innerException = null) : base(innerException)
    {
      // Stores the name of the contract whose endpoint entry is missing.
      _Contract = contract;
    }

    /// <summary>
    /// Service contract where the error occurred
    /// </summary>
    public string Contract
    {
      get { return _Contract; }
    }

    /// <summary>
    /// Adds the contract info to the exception message
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      ExceptionData exceptionData = new ExceptionData(this);

      // An empty contract name adds no custom line.
      if (!Contract.Equals(""))
        exceptionData.AddCustomData("Contract = " + Contract);

      return exceptionData.ToString();
    }
  }
}
