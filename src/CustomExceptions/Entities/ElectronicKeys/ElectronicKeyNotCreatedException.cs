/*
 * Holds the ID of an electronic key that was not created, and shows it through ExceptionData in
 * ToString. Both constructors forward the optional inner exception.
 */
using CustomExceptions.Entities.ElectronicKeys.Base;
using System;

namespace CustomExceptions.Entities.ElectronicKeys
{
    public class ElectronicKeyNotCreatedException : ElectronicKeysBaseException
    {
        private int _ID;

        public ElectronicKeyNotCreatedException(Exception innerException = null) : base(innerException) { }

        public ElectronicKeyNotCreatedException(int id, Exception innerException = null) : base(innerException)
        {
            _ID = id;
        }

        public int ID { get { return _ID; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);
            // The ID is added without any check, so an instance built with the parameterless
            // constructor still prints "ID = 0".
            eD.AddCustomData("ID = " + ID.ToString());

            return eD.ToString();
        }
    }
}
