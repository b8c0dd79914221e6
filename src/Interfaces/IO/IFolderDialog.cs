namespace Interfaces.IO
{
    /// <summary>
    /// IFolderDialog interface
    /// </summary>
    public interface IFolderDialog
    {
        /// <summary>
        /// Returns the chosen folder path as a string.
        /// </summary>
        string ShowDialog();
    }
}
