using CustomExceptions.Services.UI.Base;
using Types.Services.Customization.DataTemplates;

namespace CustomExceptions.Services.UI
{
    /// <summary>
    /// Exception thrown when the data template has already been registered in the resources
    /// </summary>
    public class DataTemplateAlreadyRegisteredException : UIBaseException
    {
        /// <summary>
        /// Holds the template type that was registered twice.
        /// </summary>
        private DataTemplateType _DataTemplate;

        /// <summary>
        /// Default constructor for the data template already registered exception
        /// </summary>
        /// <param name="dataTemplate">Template</param>
        public DataTemplateAlreadyRegisteredException(DataTemplateType dataTemplate, System.Exception innerException = null) : base(innerException)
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
