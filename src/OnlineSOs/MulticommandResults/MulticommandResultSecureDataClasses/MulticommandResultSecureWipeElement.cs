/*
 * Marks a finished element wipe; the class has no members, so only its type tells what happened.
 */
namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureWipeElement
    {
        public MulticommandResultSecureWipeElement()
        {

        }
    }
}
