namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the FixedReportsGeneral group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_FixedReportsGeneral : StringGroupBase
    {
        private string _resellerActivationCodeReceipt_Title;

        public StringGroup_FixedReportsGeneral()
        {
            GetDefaultValues(typeof(StringGroup_FixedReportsGeneral));
        }

        [DefaultValue("Reseller activation code receipt title")]
        public string ResellerActivationCodeReceipt_Title
        {
            get { return _resellerActivationCodeReceipt_Title; }
            set { _resellerActivationCodeReceipt_Title = value; Changed("ResellerActivationCodeReceipt_Title"); }
        }
    }
}
