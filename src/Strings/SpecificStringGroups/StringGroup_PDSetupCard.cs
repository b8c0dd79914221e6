namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the PDSetupCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_PDSetupCard : StringGroupBase
    {
        private string _capturingMessage;

        public StringGroup_PDSetupCard()
        {
            GetDefaultValues(typeof(StringGroup_PDSetupCard));
        }

        [DefaultValue("Capturing message")]
        public string CapturingMessage
        {
            get { return _capturingMessage; }
            set { _capturingMessage = value; Changed("CapturingMessage"); }
        }
    }
}
