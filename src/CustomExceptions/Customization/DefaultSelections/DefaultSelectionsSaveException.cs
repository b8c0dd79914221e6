/*
 * Carries the installation, user and category of a failed DefaultSelections save, and wraps any
 * cause as the inner exception. The constructor stores the three values and the read-only
 * properties expose them. ToString builds its text through ExceptionData, adding a labelled line
 * only for each value that is not zero.
 */
using CustomExceptions.Customization.DefaultSelections.Base;

namespace CustomExceptions.Customization.DefaultSelections
{
    /// <summary>
    /// Exception founded during a save DefaultSelections operation.
    /// </summary>
    public class DefaultSelectionsSaveException : DefaultSelectionsException
    {
        #region Constructors

        public DefaultSelectionsSaveException(System.Exception innerException = null)
            : base(innerException)
        {
        }

        /// <summary>
        /// After the parameterless constructor all three values stay zero, so ToString adds no
        /// custom line at all.
        /// </summary>
        public DefaultSelectionsSaveException(int idInstallation, int idUser, byte category, System.Exception innerException = null)
            : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDUser = idUser;
            _Category = category;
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

        public byte Category
        {
            get { return _Category; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);


            // Example: IDInstallation 0, IDUser 42 and Category 1 add "IDUser = 42" and "Category
            // = 1", and the installation is omitted.
            if (IDInstallation != 0)
                exceptionData.AddCustomData("IDInstallation = " + IDInstallation.ToString());
            if (IDUser != 0)
                exceptionData.AddCustomData("IDUser = " + IDUser.ToString());
            if (Category != 0)
                exceptionData.AddCustomData("Category = " + Category.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private int _IDInstallation;
        private int _IDUser;
        private byte _Category;
    }
}
