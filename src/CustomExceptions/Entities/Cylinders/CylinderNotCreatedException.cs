/*
 * Reports a cylinder that could not be created, carrying its int ID and always writing it to the
 * ExceptionData text.
 */
using CustomExceptions.Entities.Cylinders.Base;
using System;

namespace CustomExceptions.Entities.Cylinders
{
    public class CylinderNotCreatedException : CylindersBaseException
    {
        #region Fields

        private int _ID;

        #endregion Fields

        /// <summary>
        /// The only constructor, so an ID is always supplied and ToString needs no marker test; ID
        /// 0 prints as "ID = 0".
        /// </summary>
        public CylinderNotCreatedException(int id, Exception innerException = null)
            : base(innerException)
        {
            _ID = id;
        }

        #region Properties

        public int ID
        {
            get
            {
                return _ID;
            }
        }

        #endregion Properties

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            excData.AddCustomData("ID = " + ID.ToString() + "");

            return excData.ToString();
        }
    }
}
