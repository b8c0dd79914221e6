using ZenriTor.Events.Base;
using System;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for PRIVAREL_CheckIfProcessCanceled.
    /// Indicates if the process is going to be canceled
    /// </summary>
    public class PRIVAREL_CheckingIfProcessCanceledEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// Defaults to not canceled; a handler sets ProcessCanceled to stop the process.
        /// </summary>
        public PRIVAREL_CheckingIfProcessCanceledEventArgs(String cymenex = null) :
            base(cymenex)
        {
            ProcessCanceled = false;
        }

        public Boolean ProcessCanceled { get; set; }
    }
}
