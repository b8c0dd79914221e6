using CustomExceptions.Services.UI.Base;
using Types.Services.Customization.DataTemplates;

namespace CustomExceptions.Services.UI
{
    /// <summary>
    /// Exception thrown when the registered data template is not found with the given type
    /// </summary>
    public class DataTemplateNotFoundException : UIBaseException
    {
        /// <summary>
        /// Holds the template type that was not found.
        /// </summary>
        private DataTemplateType _DataTemplate;

        /// <summary>
        /// Default constructor for the data template not found exception
        /// </summary>
        /// <param name="dataTemplate">Template</param>
        public DataTemplateNotFoundException(DataTemplateType dataTemplate, System.Exception innerException = null) : base(innerException)
        {
            _DataTemplate = dataTemplate;
        }

        /// <summary>
        /// Data template
        /// </summary>
        public DataTemplateType DataTemplate
        {
            get { return _DataTemplate; }
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            // The enum is printed by member name, or as a number if undefined.
            e.AddCustomData("DataTemplate = " + DataTemplate.ToString());
            return e.ToString();
        }
    }
}
