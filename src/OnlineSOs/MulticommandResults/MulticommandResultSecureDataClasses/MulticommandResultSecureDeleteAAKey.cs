/*
 * Reports a deleted AAKey by its ID, together with the secure stat value it had before deletion.
 */
namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureDeleteAAKey
    {
        public int IDAAKey { get; set; }
        public int AAKeyPreviousSecureStat { get; set; }

        public MulticommandResultSecureDeleteAAKey()
        {
        }
    }
}
