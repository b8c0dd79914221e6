/*
 * Reports a PickedFields collection that could not be found for an installation, a user and a
 * collection ID. The IDs are stored by the constructor and read back through read-only properties.
 * ToString passes the exception to ExceptionData and adds one labelled line per ID, but only for
 * IDs that are not zero.
 */
using CustomExceptions.Customization.PickedFields.Base;

namespace CustomExceptions.Customization.PickedFields
{
    /// <summary>
    /// Exception used when a collection with a certain key in a PickedFieldsRepository is not found.
    /// </summary>
    public class PickedFieldsNotFoundException : PickedFieldsException
    {
        #region Constructors

        public PickedFieldsNotFoundException(System.Exception innerException = null)
            : base(innerException)
        {
        }

        /// <summary>
        /// The three IDs are all ints, so callers must keep the argument order (installation, user,
        /// collection): swapped IDs still compile and would be reported under the wrong labels.
        /// </summary>
        public PickedFieldsNotFoundException(int idInstallation, int idUser, int idCollection, System.Exception innerException = null)
            : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDUser = idUser;
            _IDCollection = idCollection;
        }

        #endregion // Constructors


        #region Properties

        public int IDInstallation
        {
            get { return _IDInstallation; }
        }

        public int IDUser
        {
            get { return _IDUser; }
        }

        public int IDCollection
        {
            get { return _IDCollection; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Example: IDs 3, 0 and 17 give "IDInstallation = 3" and "IDCollection = 17", and the
            // zero user ID is skipped.
            if (IDInstallation != 0)
                exceptionData.AddCustomData("IDInstallation = " + IDInstallation.ToString());
            if (IDUser != 0)
                exceptionData.AddCustomData("IDUser = " + IDUser.ToString());
            if (IDCollection != 0)
                exceptionData.AddCustomData("IDCollection = " + IDCollection.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private int _IDInstallation;
        private int _IDUser;
        private int _IDCollection;
    }
}
