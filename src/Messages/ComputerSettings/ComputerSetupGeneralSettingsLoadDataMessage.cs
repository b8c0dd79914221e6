/*
 * Carries no data; its type alone identifies the general settings load-data event.
 */
using Interfaces.Managers;

namespace Messages.ComputerSettings
{
    public class ComputerSetupGeneralSettingsLoadDataMessage : IMessageBase
    {
        public ComputerSetupGeneralSettingsLoadDataMessage() { }
    }
}
