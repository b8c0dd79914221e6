namespace Interfaces.Managers
{
    /// <summary>
    /// Marks a class as a message that the message manager publishes to its subscribers.
    /// </summary>
    public interface IMessageBase
    {
    }
}
