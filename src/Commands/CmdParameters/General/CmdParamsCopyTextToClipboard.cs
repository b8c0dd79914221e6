/*
 * Holds the text for a clipboard-copy command. Text starts as null and is stored as given, without
 * checks.
 */
namespace Commands.CmdParameters.General
{
    public class CmdParamsCopyTextToClipboard
    {
        private string _Text;

        public string Text
        {
            set
            {
                this._Text = value;
            }
            get
            {
                return (_Text);
            }
        }
    }
}
