/*
 * Carries the PIN and PUK read for one AAKey, together with its group, ID and FCode.
 */
using OnlineSOs.Entities.SubEntities.CLIQ;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureGetPINPUK
    {
        /// <summary>
        /// Nothing is set here: PIN and PUK stay null and the numbers stay 0 until they are
        /// assigned.
        /// </summary>
        public MulticommandResultSecureGetPINPUK()
        {
        }

        public int IDAAKey { get; set; }
        public string PIN { get; set; }
        public string PUK { get; set; }
        public int Group { get; set; }
        public int ID { get; set; }
        public CLIQFCodeSO FCode { get; set; }
    }
}
