namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the ProgrammingCard group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_ProgrammingCard : StringGroupBase
    {
        private string _cylinderMarking;
        private string _elementMarking;
        private string _keyMarking;
        private string _label;
        private string _title;

        public StringGroup_ProgrammingCard()
        {
            GetDefaultValues(typeof(StringGroup_ProgrammingCard));
        }

        [DefaultValue("Cylinder marking")]
        public string CylinderMarking
        {
            get { return _cylinderMarking; }
            set { _cylinderMarking = value; Changed("CylinderMarking"); }
        }

        [DefaultValue("Element marking")]
        public string ElementMarking
        {
            get { return _elementMarking; }
            set { _elementMarking = value; Changed("ElementMarking"); }
        }

        [DefaultValue("Key marking")]
        public string KeyMarking
        {
            get { return _keyMarking; }
            set { _keyMarking = value; Changed("KeyMarking"); }
        }

        [DefaultValue("Label")]
        public string Label
        {
            get { return _label; }
            set { _label = value; Changed("Label"); }
        }

        [DefaultValue("Title")]
        public string Title
        {
            get { return _title; }
            set { _title = value; Changed("Title"); }
        }
    }
}
