/*
 * Returns maintenance items as one list. The constructor starts it empty, so an empty result holds
 * an empty list rather than null.
 */
using OnlineSOs.Entities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.Maintenance
{
    [DataContract]
    public class MaintenanceListServerReply
    {
        [DataMember]
        public List<MaintenanceItemSO> MaintenanceList;

        public MaintenanceListServerReply()
        {
            MaintenanceList = new List<MaintenanceItemSO>();
        }
    }
}
