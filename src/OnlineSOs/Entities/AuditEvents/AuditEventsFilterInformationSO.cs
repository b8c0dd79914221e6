/*
 * Describes which audit events to select. Each criterion has a Use flag next to its value, and the
 * constructor turns every flag off and sets neutral values.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.AuditEvents.Enumerations;
using OnlineSOs.Entities.AuditEvents;

namespace OnlineSOs.Entities.AuditEvents
{
    [DataContract]
	public class AuditEventsFilterInformationSO
	{
        public AuditEventsFilterInformationSO()
		{
            UseEventTypeFilter = false;
            EventTypeFilter = AuditEventSOType.None;

            UseDateTimeFilter = false;

            // Empty CYMENEX text instead of null, so reading it needs no null check.
            UseCYMENEXFilter = false;
            CYMENEXFilter = "";

            UseUserFilter = false;
            UserIDInstallationFilter = 0;
            UserIDFilter = 0;
		}

		[DataMember]
        public bool UseEventTypeFilter
		{
			get;
			set;
		}

		[DataMember]
        public AuditEventSOType EventTypeFilter
		{
            get;
            set;
		}

		[DataMember]
        public bool UseDateTimeFilter
		{
			get;
			set;
		}

		/// <summary>
		/// Both date bounds are nullable and the constructor leaves them null, so turning
		/// UseDateTimeFilter on does not by itself supply either bound.
		/// </summary>
		[DataMember]
		public DateTime? FromDateTimeFilter
		{
			get;
			set;
		}

		[DataMember]
		public DateTime? ToDateTimeFilter
		{
			get;
			set;
		}

		[DataMember]
        public bool UseCYMENEXFilter
		{
			get;
			set;
		}

		[DataMember]
        public string CYMENEXFilter
		{
			get;
			set;
		}

        [DataMember]
        public bool UseUserFilter
        {
            get;
            set;
        }

        /// <summary>
        /// The installation id and the user id both start at zero and share the single
        /// UseUserFilter flag.
        /// </summary>
        [DataMember]
        public int UserIDInstallationFilter
        {
            get;
            set;
        }

        [DataMember]
        public int UserIDFilter
        {
            get;
            set;
        }
	}
}
