namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the PrintDialog group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_PrintDialog : StringGroupBase
    {
        private string _saveAsPDF;

        public StringGroup_PrintDialog()
        {
            GetDefaultValues(typeof(StringGroup_PrintDialog));
        }

        [DefaultValue("Save as PDF")]
        public string SaveAsPDF
        {
            get { return _saveAsPDF; }
            set { _saveAsPDF = value; Changed("SaveAsPDF"); }
        }
    }
}
