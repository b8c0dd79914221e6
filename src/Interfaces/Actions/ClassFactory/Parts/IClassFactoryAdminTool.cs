namespace Interfaces.Actions.ClassFactory.Parts
{
    /// <summary>
    /// Class factory part of the administration tool; it declares no members.
    /// </summary>
    public interface IClassFactoryAdminTool
    {
    }
}
