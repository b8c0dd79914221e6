/*
 * Carries the system context and a SystemLoaderSystemSection value, both fixed at construction;
 * EndLoadSystemSectionMessage holds the same two members.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;
using Types.DataContainers.SystemLoaders;

#endregion

namespace MessagesManager.Messages.SystemLoader
{
    public class BeginLoadSystemSectionMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;

        private SystemLoaderSystemSection _Section;
        public SystemLoaderSystemSection Section => _Section;
        #endregion

        #region Construction

        /// <summary>
        /// Both arguments are stored as given; no check is made on the section value.
        /// </summary>
        public BeginLoadSystemSectionMessage(ISystemContext systemContext, SystemLoaderSystemSection section)
        {
            _SystemContext = systemContext;
            _Section = section;
        }

        #endregion
    }
}
