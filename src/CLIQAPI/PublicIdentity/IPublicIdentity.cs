namespace CLIQAPI.PublicIdentity
{
    /// <summary>
    /// Appends an identity to command data; ref lets the implementation replace the array.
    /// </summary>
    public interface IPublicIdentity
    {
        void AddTo(ref byte[] commandData);
    }
}
