using System;
using Interfaces.ClassFactory;

namespace ExceptionUtils
{
  /// <summary>
  /// Represents a facade to expose execption functions without
  /// passing arround an instance of a class.
  /// </summary>
  public class GeneralExceptionUtilsFacade
  {
    /// <summary>
    /// Created on first use of Instance and cached from then on. ClassFactory must be set before
    /// that first use, and setting it later does not replace the cached instance. If the factory
    /// call throws, Lazy keeps rethrowing that same exception on every later access.
    /// </summary>
    private static readonly Lazy<IGeneralExceptionUtils> Impl = new Lazy<IGeneralExceptionUtils>(() => ClassFactory.CreateExceptionUtils());

    /// <summary>
    /// Gets the instance.
    /// </summary>
    /// <value>The instance.</value>
    public static IGeneralExceptionUtils Instance => Impl.Value;

    /// <summary>
    /// Gets/Sets the class factory.
    /// </summary>
    public static IClassFactory ClassFactory { get; set; }

    /// <summary>
    /// Handles the general exceptions.
    /// </summary>
    /// <param name="e">The exception to handle.</param>
    public static void HandleGeneralExceptions(Exception e)
    {
      // Any facade method may be the first use of Instance and so create it.
      Instance.HandleGeneralExceptions(e);
    }

    /// <summary>
    /// Shows the exception message.
    /// </summary>
    /// <param name="e">The exception to display the message for.</param>
    public static void ShowExceptionMessage(Exception e)
    {
      Instance.ShowExceptionMessage(e);
    }

    /// <summary>
    /// Logs the exception message.
    /// </summary>
    /// <param name="e">The exception to log the message for.</param>
    public static void LogException(Exception e)
    {
      Instance.LogException(e);
    }

    /// <summary>
    /// Gets the exception message.
    /// </summary>
    /// <param name="e">The exception to get the message for.</param>
    /// <returns>The eception's message.</returns>
    public static string GetExceptionMessage(Exception e)
    {
      return Instance.GetExceptionMessage(e);
    }
  }
}
