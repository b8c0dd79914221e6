/*
 * Reports a deleted RKey by its ID, together with the secure stat value it had before deletion.
 */
namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureDeleteRKey
    {
        public int IDRKey { get; set; }
        public int RKeyPreviousSecureStat { get; set; }

        public MulticommandResultSecureDeleteRKey()
        {
        }
    }
}
