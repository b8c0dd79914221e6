/*
 * Reports an RKey that could not be created. It records an ID and an installation ID, exposes both
 * read-only and writes each into the ExceptionData text of ToString only when it is not zero.
 */
using CustomExceptions.Entities.AAKeys.Base;

namespace CustomExceptions.Entities.AAKeys
{
    public class RKeyNotCreatedException : AAKeyException
    {
        #region Constructors

        public RKeyNotCreatedException(global::System.Exception innerException = null)
            : base(innerException)
        {
        }

        public RKeyNotCreatedException(int id, int _IDInstallation, global::System.Exception innerException = null)
            : base(innerException)
        {
            _ID = id;
            // The parameter has the same name as the field, so "this." is needed here. Without it
            // the parameter would be assigned to itself and the field would stay zero.
            this._IDInstallation = _IDInstallation;
        }

        #endregion // Constructors


        #region Properties

        public int ID
        {
            get { return _ID; }
        }

        public int IDInstallation
        {
            get { return _IDInstallation; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Example: ID 5 and installation 0 give only "ID = 5".
            if (ID != 0)
                exceptionData.AddCustomData("ID = " + ID.ToString());
            if (IDInstallation != 0)
                exceptionData.AddCustomData("IDInstallation = " + IDInstallation.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private int _ID;
        private int _IDInstallation;
    }
}
