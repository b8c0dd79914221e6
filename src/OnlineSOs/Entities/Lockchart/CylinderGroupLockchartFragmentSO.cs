/*
 * Groups cylinder group info, key programming info and authorization items into one lockchart
 * fragment. The lists are not initialized and start null.
 */
using System.Collections.Generic;
using OnlineSOs.Entities.Lockchart;

namespace OnlineSOs.Entities.Lockchart
{
    public class CylinderGroupLockchartFragmentSo
    {
        public List<CylinderGroupInfoSo> Groups { get; set; }
        
        public List<KeyProgrammingInfoSo> Keys { get; set; }
        
        public List<CylinderGroupLockchartAuthorizationItemSo> Authorizations { get; set; }
    }
}
