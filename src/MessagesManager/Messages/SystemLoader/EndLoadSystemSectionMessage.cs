/*
 * Holds the system context and a SystemLoaderSystemSection value, both fixed at construction; its
 * members match BeginLoadSystemSectionMessage exactly.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;
using Types.DataContainers.SystemLoaders;

#endregion

namespace MessagesManager.Messages.SystemLoader
{
    public class EndLoadSystemSectionMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;

        private SystemLoaderSystemSection _Section;
        public SystemLoaderSystemSection Section => _Section;
        #endregion

        #region Construction

        /// <summary>
        /// Values are stored without validation, and no member can change them afterwards.
        /// </summary>
        public EndLoadSystemSectionMessage(ISystemContext systemContext, SystemLoaderSystemSection section)
        {
            _SystemContext = systemContext;
            _Section = section;
        }

        #endregion
    }
}
