/*
 * Base for the customer exceptions; forwards its required inner exception argument to
 * EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.Customers.Base
{
    public class CustomerBaseException : EntityException
    {
        public CustomerBaseException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
