/*
 * Reports a PIN change by the ID of the AAKey it was applied to.
 */
namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureChangePIN
    {
        public MulticommandResultSecureChangePIN() { }

        public int IDAAKey { get; set; }
    }
}
