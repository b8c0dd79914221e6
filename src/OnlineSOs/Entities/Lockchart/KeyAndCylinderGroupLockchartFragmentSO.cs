/*
 * Bundles key groups, cylinder groups and their authorization items as one lockchart fragment; the
 * lists start null.
 */
using System.Collections.Generic;
using OnlineSOs.Entities.Lockchart;

namespace OnlineSOs.Entities.Lockchart
{
    public class KeyAndCylinderGroupLockchartFragmentSo
    {
        public List<KeyGroupInfoSo> KeyGroups { get; set; }
        
        public List<CylinderGroupInfoSo> CylinderGroups { get; set; }
        
        public List<CylinderGroupLockchartAuthorizationItemSo> Authorizations { get; set; }
    }
}
