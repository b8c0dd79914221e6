namespace CLIQAPI.DatabaseCommands.Interfaces
{
    public interface ICLIQAPIDecrypter
    {
        byte[] Decrypt(byte[] data);
    }
}
