/*
 * Pairs a creation date and time with an ID for selecting a system's creation info.
 */
using System;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsSelectSystemCreationInfoDateTime
    {
        /// <summary>
        /// Is DateTime.MinValue when never assigned.
        /// </summary>
        private DateTime _CreationDateTime;
        private string _ID;

        public DateTime CreationDateTime
        {
            get => _CreationDateTime;
            set => _CreationDateTime = value;
        }

        public string ID
        {
            get => _ID;
            set => _ID = value;
        }
    }
}
