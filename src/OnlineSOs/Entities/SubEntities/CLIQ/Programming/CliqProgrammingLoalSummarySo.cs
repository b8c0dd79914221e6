/*
 * Groups two lists of identity and F-code pairs, one for cylinder groups and one for cylinders in
 * Loal.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ.Programming
{
    [DataContract]
    public class CliqProgrammingLoalSummarySo
    {
        public CliqProgrammingLoalSummarySo()
        {
            // Both lists start empty, and the public setters allow either one to be replaced
            // later.
            CylinderGroupsInLoal = new List<CLIQLIdentityAndFCodeSO>();
            CylindersInLoal = new List<CLIQLIdentityAndFCodeSO>();
        }

        [DataMember]
        public List<CLIQLIdentityAndFCodeSO> CylinderGroupsInLoal { get; set; }

        [DataMember]
        public List<CLIQLIdentityAndFCodeSO> CylindersInLoal { get; set; }
    }
}
