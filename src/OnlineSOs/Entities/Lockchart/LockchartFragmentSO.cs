/*
 * Bundles keys, cylinders and the authorization items between them as one lockchart fragment; the
 * lists start null.
 */
using System.Collections.Generic;
using OnlineSOs.Entities.Lockchart;

namespace OnlineSOs.Entities.Lockchart
{
    public class LockchartFragmentSo
    {
        public List<KeyProgrammingInfoSo> Keys { get; set; }
        
        public List<CylinderProgrammingInfoSo> Cylinders { get; set; }

        public List<LockchartAuthorizationItemSo> Authorizations { get; set; }
    }
}
