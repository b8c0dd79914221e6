/*
 * Plain container of groups, cylinders and authorizations, without a DataContract attribute; its
 * lists are null until set.
 */
using System.Collections.Generic;

namespace OnlineSOs.Entities.Lockchart
{
    public class KeyGroupLockchartFragmentSo
    {
        public List<KeyGroupInfoSo> Groups { get; set; }
        public List<CylinderProgrammingInfoSo> Cylinders { get; set; }
        public List<LockchartAuthorizationItemSo> Authorizations { get; set; }
    }
}
