/*
 * Exception for a customer that could not be assigned to a system, holding the system ID and
 * customer ID that ToString appends to the ExceptionData text.
 */
using System;
using CustomExceptions.Entities.System.Base;

namespace CustomExceptions.Entities.System
{
  public class SystemCustomerNotAssignedException : SystemBaseException
  {
    #region Private Members

    private int _IDSystem;

    private int _IDCustomer;

    #endregion

    #region Constructors

    public SystemCustomerNotAssignedException(Exception innerException = null) : base(innerException)
    {
    }

    /// <summary>
    /// Argument order is system, then customer; both are ints, so swapped arguments compile and are
    /// reported under the wrong labels.
    /// </summary>
    public SystemCustomerNotAssignedException(int       idSystem,
                                              int       idCustomer,
                                              Exception innerException = null) : base(innerException)
    {
      _IDSystem   = idSystem;
      _IDCustomer = idCustomer;
    }

    #endregion

    #region Properties

    public int IDSystem
    {
      get
      {
        return _IDSystem;
      }
    }

    public int IDCustomer
    {
      get
      {
        return _IDCustomer;
      }
    }

    #endregion

    #region Methods

    public override string ToString()
    {
      var data = new ExceptionData(this);

      // 0 counts as absent for each ID: (3, 0) prints "IDSystem = 3" alone.
      if (IDSystem != 0)
      {
        data.AddCustomData("IDSystem = " + IDSystem.ToString());
      }

      if (IDCustomer != 0)
      {
        data.AddCustomData("IDCustomer = " + IDCustomer.ToString());
      }

      return data.ToString();
    }

    #endregion
  }
}
