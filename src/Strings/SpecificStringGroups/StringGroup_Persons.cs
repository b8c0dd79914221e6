namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the Persons group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_Persons : StringGroupBase
    {
        private string _keyHolderContactInfoCard;
        private string _keyHolderNameCard;
        private string _userContactInfoCard;
        private string _userNameCard;

        public StringGroup_Persons()
        {
            GetDefaultValues(typeof(StringGroup_Persons));
        }

        [DefaultValue("Key holder contact info card")]
        public string KeyHolderContactInfoCard
        {
            get { return _keyHolderContactInfoCard; }
            set { _keyHolderContactInfoCard = value; Changed("KeyHolderContactInfoCard"); }
        }

        [DefaultValue("Key holder name card")]
        public string KeyHolderNameCard
        {
            get { return _keyHolderNameCard; }
            set { _keyHolderNameCard = value; Changed("KeyHolderNameCard"); }
        }

        [DefaultValue("User contact info card")]
        public string UserContactInfoCard
        {
            get { return _userContactInfoCard; }
            set { _userContactInfoCard = value; Changed("UserContactInfoCard"); }
        }

        [DefaultValue("User name card")]
        public string UserNameCard
        {
            get { return _userNameCard; }
            set { _userNameCard = value; Changed("UserNameCard"); }
        }
    }
}
