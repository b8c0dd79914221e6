/*
 * Reports a customer that could not be created, carrying the customer ID and always writing it
 * into the ExceptionData text.
 */
using CustomExceptions.Entities.Customers.Base;
using System;

namespace CustomExceptions.Entities.Customers
{
    public class CustomerNotCreatedException : CustomerBaseException
    {
        #region Fields

        /// <summary>
        /// No marker value: the parameterless constructor leaves 0 here.
        /// </summary>
        private int _IDCustomer;

        #endregion Fields

        public CustomerNotCreatedException(Exception innerException = null)
            : base(innerException)
        {
        }

        public CustomerNotCreatedException(int ID, Exception innerException = null)
            : base(innerException)
        {
            _IDCustomer = ID;
        }

        #region Properties

        public int IDCustomer
        {
            get
            {
                return _IDCustomer;
            }
        }

        #endregion Properties

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Added unconditionally, so an instance built without an ID still prints "IDCustomer =
            // 0"; ID 7 prints "IDCustomer = 7".
            excData.AddCustomData("IDCustomer = " + IDCustomer.ToString() + "");

            return excData.ToString();
        }
    }
}
