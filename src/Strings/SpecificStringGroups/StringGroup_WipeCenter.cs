namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the WipeCenter group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_WipeCenter : StringGroupBase
    {
        private string _wipingCylinder;
        private string _wipingElement;
        private string _wipingKey;

        public StringGroup_WipeCenter()
        {
            GetDefaultValues(typeof(StringGroup_WipeCenter));
        }

        [DefaultValue("Wiping cylinder")]
        public string WipingCylinder
        {
            get { return _wipingCylinder; }
            set { _wipingCylinder = value; Changed("WipingCylinder"); }
        }

        [DefaultValue("Wiping element")]
        public string WipingElement
        {
            get { return _wipingElement; }
            set { _wipingElement = value; Changed("WipingElement"); }
        }

        [DefaultValue("Wiping key")]
        public string WipingKey
        {
            get { return _wipingKey; }
            set { _wipingKey = value; Changed("WipingKey"); }
        }
    }
}
