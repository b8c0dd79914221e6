namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the AAKeyCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_AAKeyCard : StringGroupBase
    {
        private string _aAKeys;
        private string _active;
        private string _name;
        private string _notesTab;

        public StringGroup_AAKeyCard()
        {
            GetDefaultValues(typeof(StringGroup_AAKeyCard));
        }

        [DefaultValue("AA keys")]
        public string AAKeys
        {
            get { return _aAKeys; }
            set { _aAKeys = value; Changed("AAKeys"); }
        }

        [DefaultValue("Active")]
        public string Active
        {
            get { return _active; }
            set { _active = value; Changed("Active"); }
        }

        [DefaultValue("Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; Changed("Name"); }
        }

        [DefaultValue("Notes tab")]
        public string NotesTab
        {
            get { return _notesTab; }
            set { _notesTab = value; Changed("NotesTab"); }
        }
    }
}
