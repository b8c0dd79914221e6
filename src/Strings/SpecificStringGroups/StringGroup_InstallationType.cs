namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the InstallationType group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_InstallationType : StringGroupBase
    {
        private string _administrationTool;
        private string _dPlusMini;
        private string _factory;

        public StringGroup_InstallationType()
        {
            GetDefaultValues(typeof(StringGroup_InstallationType));
        }

        [DefaultValue("Administration tool")]
        public string AdministrationTool
        {
            get { return _administrationTool; }
            set { _administrationTool = value; Changed("AdministrationTool"); }
        }

        [DefaultValue("D plus mini")]
        public string DPlusMini
        {
            get { return _dPlusMini; }
            set { _dPlusMini = value; Changed("DPlusMini"); }
        }

        [DefaultValue("Factory")]
        public string Factory
        {
            get { return _factory; }
            set { _factory = value; Changed("Factory"); }
        }
    }
}
