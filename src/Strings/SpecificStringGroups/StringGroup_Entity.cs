namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the Entity group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_Entity : StringGroupBase
    {
        private string _markAsDeleted;
        private string _removeTheDeletedMark;

        public StringGroup_Entity()
        {
            GetDefaultValues(typeof(StringGroup_Entity));
        }

        [DefaultValue("Mark as deleted")]
        public string MarkAsDeleted
        {
            get { return _markAsDeleted; }
            set { _markAsDeleted = value; Changed("MarkAsDeleted"); }
        }

        [DefaultValue("Remove the deleted mark")]
        public string RemoveTheDeletedMark
        {
            get { return _removeTheDeletedMark; }
            set { _removeTheDeletedMark = value; Changed("RemoveTheDeletedMark"); }
        }
    }
}
