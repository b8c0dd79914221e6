/*
 * An admin-tool class factory with no members yet.
 */
using Interfaces.Actions.ClassFactory.Parts;

namespace Heimdal.ClassFactories.Parts
{
    public class ClassFactoryAdminTool : IClassFactoryAdminTool
    {
        public ClassFactoryAdminTool()
        {

        }
    }
}
