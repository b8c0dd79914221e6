/*
 * Carries an ISystemCYMENEXGenerator, set by the constructor and replaceable through its property.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.Customization
{
    public class SystemCYMENEXGeneratorChangedMessage : IMessageBase
    {
        private ISystemCYMENEXGenerator _SystemCYMENEXGenerator;

        public ISystemCYMENEXGenerator SystemCYMENEXGenerator { get => _SystemCYMENEXGenerator; set => _SystemCYMENEXGenerator = value; }

        public SystemCYMENEXGeneratorChangedMessage(ISystemCYMENEXGenerator systemCYMENEXGenerator)
        {
            // Goes through the property setter instead of the field; the setter only writes the
            // field, so the effect is the same.
            SystemCYMENEXGenerator = systemCYMENEXGenerator;
        }
    }
}
