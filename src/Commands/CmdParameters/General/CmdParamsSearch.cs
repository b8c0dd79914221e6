/*
 * Carries the text for a search command; it starts as an empty string rather than null, though the
 * setter accepts null.
 */
namespace Commands.CmdParameters.General
{
    public class CmdParamsSearch
    {
        #region Members

        private string _TextToSearch = "";

        #endregion


        #region Properties

        public string TextToSearch
        {
            get
            {
                return _TextToSearch;
            }
            set
            {
                _TextToSearch = value;
            }
        }

        #endregion
    }
}
