namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the MessageDialog group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_MessageDialog : StringGroupBase
    {
        private string _messageDialogOutdatedVersion;
        private string _messageDialogUnderConstruction;

        public StringGroup_MessageDialog()
        {
            GetDefaultValues(typeof(StringGroup_MessageDialog));
        }

        [DefaultValue("Message dialog outdated version")]
        public string MessageDialogOutdatedVersion
        {
            get { return _messageDialogOutdatedVersion; }
            set { _messageDialogOutdatedVersion = value; Changed("MessageDialogOutdatedVersion"); }
        }

        [DefaultValue("Message dialog under construction")]
        public string MessageDialogUnderConstruction
        {
            get { return _messageDialogUnderConstruction; }
            set { _messageDialogUnderConstruction = value; Changed("MessageDialogUnderConstruction"); }
        }
    }
}
