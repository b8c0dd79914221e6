namespace Strings.SpecificStringGroups
{
    using System.ComponentModel;

    /// <summary>
    /// The texts of the FileFilters group that the program reads; each default text is the
    /// property name written out.
    /// </summary>
    public class StringGroup_FileFilters : StringGroupBase
    {
        private string _pDFFiles;

        public StringGroup_FileFilters()
        {
            GetDefaultValues(typeof(StringGroup_FileFilters));
        }

        [DefaultValue("PDF files")]
        public string PDFFiles
        {
            get { return _pDFFiles; }
            set { _pDFFiles = value; Changed("PDFFiles"); }
        }
    }
}
