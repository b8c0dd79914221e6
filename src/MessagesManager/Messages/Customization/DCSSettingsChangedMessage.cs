/*
 * Carries an IConfigurationDataDCS instance from the configuration service interfaces; the
 * constructor stores it, and the settable property lets any holder of the message overwrite it.
 */
using Interfaces.Managers;
using Interfaces.Services.ConfigurationService;

namespace MessagesManager.Messages.Customization
{
    public class DCSSettingsChangedMessage : IMessageBase
    {
        private IConfigurationDataDCS _ConfigurationDataDCS;

        public IConfigurationDataDCS ConfigurationDataDCS { get => _ConfigurationDataDCS; set => _ConfigurationDataDCS = value; }

        public DCSSettingsChangedMessage(IConfigurationDataDCS configurationDataDCS)
        {
            _ConfigurationDataDCS = configurationDataDCS;
        }
    }
}
