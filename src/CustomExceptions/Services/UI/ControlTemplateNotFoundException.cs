using CustomExceptions.Services.UI.Base;
using Types.Services.Customization.DataTemplates;

namespace CustomExceptions.Services.UI
{
    /// <summary>
    /// Exception thrown when the registered control template is not found with the given type
    /// </summary>
    public class ControlTemplateNotFoundException : UIBaseException
    {
        /// <summary>
        /// Holds the template type that was not found.
        /// </summary>
        private ControlTemplateType _ControlTemplate;

        /// <summary>
        /// Default constructor for the control template not found exception
        /// </summary>
        /// <param name="controlTemplate">Template</param>
        public ControlTemplateNotFoundException(ControlTemplateType controlTemplate, System.Exception innerException = null) : base(innerException)
        {
            _ControlTemplate = controlTemplate;
        }

        /// <summary>
        /// Control template
        /// </summary>
        public ControlTemplateType ControlTemplate
        {
            get { return _ControlTemplate; }
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            // The enum is printed by member name, or as a number if undefined.
            e.AddCustomData("ControlTemplate = " + ControlTemplate.ToString());
            return e.ToString();
        }
    }
}
