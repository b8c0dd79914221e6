namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the AdminToolAAKeyList group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_AdminToolAAKeyList : StringGroupBase
    {
        private string _cLIQExpressKey;

        public StringGroup_AdminToolAAKeyList()
        {
            GetDefaultValues(typeof(StringGroup_AdminToolAAKeyList));
        }

        [DefaultValue("CLIQ express key")]
        public string CLIQExpressKey
        {
            get { return _cLIQExpressKey; }
            set { _cLIQExpressKey = value; Changed("CLIQExpressKey"); }
        }
    }
}
