/*
 * Holds the id of a reseller whose update failed, and ToString adds it only when it is non-zero.
 */
using CustomExceptions.Entities.Resellers.Base;
using System;

namespace CustomExceptions.Entities.Resellers
{
    public class ResellerNotUpdatedException : ResellerException
    {
        #region FIEDLS

        /// <summary>
        /// 0 serves as both the default value and the "no id" marker here.
        /// </summary>
        private int _ID;

        #endregion FIEDLS

        #region CONSTRUCTOR

        public ResellerNotUpdatedException(Exception innerException = null)
            : base(innerException)
        {
        }

        public ResellerNotUpdatedException(int id, Exception innerException = null)
            : base(innerException)
        {
            _ID = id;
        }

        #endregion CONSTRUCTOR

        #region PROPERTIES

        public int ID => _ID;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // So an id of 0 is omitted just like a missing id, while an id of 15 shows as "ID =
            // 15".
            if (ID != default(int))
                data.AddCustomData("ID = " + ID.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
