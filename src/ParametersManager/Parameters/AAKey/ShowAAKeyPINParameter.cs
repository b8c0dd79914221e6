/*
 * Holds a PIN and a PUK string, both fixed by the constructor and exposed read-only.
 */
#region Using
using ParametersManager.Parameters.Base;
#endregion

namespace ParametersManager.Parameters.AAKey
{
    public class ShowAAKeyPINParameter : BaseParameter
    {

        #region Properties

        private string _PIN;
        public string PIN
        {
            get { return _PIN; }            
        }


        private string _PUK;            
        public string PUK
        {
            get{return _PUK; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Stores both strings as given, with no check for null or empty values.
        /// </summary>
        public ShowAAKeyPINParameter(string pin, string puk)
        {
            _PIN = pin;
            _PUK = puk;
        }

        #endregion

        #region Private Helper Functions
        #endregion

    }
}
