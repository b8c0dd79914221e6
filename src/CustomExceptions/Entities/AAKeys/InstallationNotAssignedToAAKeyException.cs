/*
 * Reports an installation that is not assigned to an AAKey. It holds the AAKey ID and the
 * installation ID, exposes both read-only and writes each into the ExceptionData text of ToString
 * only when it is not zero.
 */
using CustomExceptions.Entities.AAKeys.Base;

namespace CustomExceptions.Entities.AAKeys
{
    public class InstallationNotAssignedToAAKeyException : AAKeyException
    {
        #region Constructors

        public InstallationNotAssignedToAAKeyException(global::System.Exception innerException = null)
            : base(innerException)
        {
        }

        /// <summary>
        /// Both arguments are ints, so the order AAKey ID first, installation ID second must be
        /// kept by callers.
        /// </summary>
        public InstallationNotAssignedToAAKeyException(int idAAKey, int idInstallation, global::System.Exception innerException = null)
            : base(innerException)
        {
            _IDAAKey = idAAKey;
            _IDInstallation = idInstallation;
        }

        #endregion // Constructors


        #region Properties

        public int IDAAKey
        {
            get { return _IDAAKey; }
        }

        public int IDInstallation
        {
            get { return _IDInstallation; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Example: IDAAKey 6 and IDInstallation 40 add "IDAAKey = 6" and "IDInstallation =
            // 40". A zero ID of either kind is skipped.
            if (IDAAKey != 0)
                exceptionData.AddCustomData("IDAAKey = " + IDAAKey.ToString());
            if (IDInstallation != 0)
                exceptionData.AddCustomData("IDInstallation = " + IDInstallation.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private int _IDAAKey;
        private int _IDInstallation;
    }
}
