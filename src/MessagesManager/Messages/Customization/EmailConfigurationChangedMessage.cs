/*
 * Carries an IConfigurationDataEmailServer instance, stored by the constructor and exposed through
 * a settable property.
 */
using Interfaces.Managers;
using Interfaces.Services.ConfigurationService;

namespace MessagesManager.Messages.Customization
{
    public class EmailConfigurationChangedMessage : IMessageBase
    {
        private IConfigurationDataEmailServer _ConfigurationDataEmailServer;

        public IConfigurationDataEmailServer ConfigurationDataEmailServer { get => _ConfigurationDataEmailServer; set => _ConfigurationDataEmailServer = value; }

        /// <summary>
        /// The parameter has the same name as the property, so the body writes the backing field;
        /// inside this constructor the bare name refers to the parameter.
        /// </summary>
        public EmailConfigurationChangedMessage(IConfigurationDataEmailServer ConfigurationDataEmailServer)
        {
            _ConfigurationDataEmailServer = ConfigurationDataEmailServer;
        }
    }
}
