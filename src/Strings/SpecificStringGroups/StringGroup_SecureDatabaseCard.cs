namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the SecureDatabaseCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_SecureDatabaseCard : StringGroupBase
    {
        private string _thereIsNotPDConnected;

        public StringGroup_SecureDatabaseCard()
        {
            GetDefaultValues(typeof(StringGroup_SecureDatabaseCard));
        }

        [DefaultValue("There is not PD connected")]
        public string ThereIsNotPDConnected
        {
            get { return _thereIsNotPDConnected; }
            set { _thereIsNotPDConnected = value; Changed("ThereIsNotPDConnected"); }
        }
    }
}
