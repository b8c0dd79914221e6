using ZenriTor.Events.Base;
using System;
using ZenriTor.Entities;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for PRIVAREL_CreatorInfoRead.
    /// Indicates the creator info has been read
    /// </summary>
    public class PRIVAREL_CreatorInfoEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// Leaves CreatorInfo null; use the other constructor to pass the data that was read.
        /// </summary>
        public PRIVAREL_CreatorInfoEventArgs(String cymenex = null) :
            base(cymenex) { }

        public PRIVAREL_CreatorInfoEventArgs(PRIVAREL_CreatorInfo creatorInfo, 
            String cymenex = null) :
            base(cymenex)
        {
            // Holds the caller's instance itself, so later changes to it are seen through this
            // property.
            CreatorInfo = creatorInfo;
        }

        /// <summary>
        /// Creator info read.
        /// </summary>
        public PRIVAREL_CreatorInfo CreatorInfo { get; set; }
    }
}
