namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the PINCodeCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_PINCodeCard : StringGroupBase
    {
        private string _pinNotValid;

        public StringGroup_PINCodeCard()
        {
            GetDefaultValues(typeof(StringGroup_PINCodeCard));
        }

        [DefaultValue("Pin not valid")]
        public string PinNotValid
        {
            get { return _pinNotValid; }
            set { _pinNotValid = value; Changed("PinNotValid"); }
        }
    }
}
