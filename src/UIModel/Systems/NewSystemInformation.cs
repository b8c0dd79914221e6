/*
 * Holds the data entered for creating a new system, with defaults set in the constructor. Strings
 * start empty, the numeric fields start at 0, the image starts as an empty array and the system
 * type starts as LSM.
 */
using System;
using Interfaces.Services.Replies;
using Types.Entities.Systems;

namespace UIModel.Systems
{
	public class NewSystemInformation : INewSystemInformation
	{
		#region CONSTRUCTORS
		public NewSystemInformation()
		{
			SystemType = SystemType.LSM;
			Project = string.Empty;
			BrandingCode = 0;
			MaxNumberOfCLIQGoCylinders = 0;
			Notes = string.Empty;
			// An empty array rather than null, so a length check works when no image was chosen.
			Image = new byte[] { };
			Notes = string.Empty;
			// Taken from the local clock when the object is built, not when it is submitted.
			CreationInformationDateTime = DateTime.Now;
			Address1 = string.Empty;
			Address2 = string.Empty;
			City = string.Empty;
			ZipCode = string.Empty;
			State = string.Empty;
			Country = string.Empty;
			TimeZone = string.Empty;
			SystemCYMENEX = string.Empty;
			IDCard = string.Empty;
			CustomerNumber = string.Empty;
		}
		#endregion

		#region PROPERTIES
		public SystemType SystemType
		{
			get;
			set;
		}

		public string Project
		{
			get;
			set;
		}

		public int BrandingCode
		{
			get;
			set;
		}

		public int MaxNumberOfCLIQGoCylinders
		{
			get;
			set;
		}

		public byte[] Image
		{
			get;
			set;
		}

		public string Notes
		{
			get;
			set;
		}

		public DateTime CreationInformationDateTime
		{
			get;
			set;
		}

		public string Address1
		{
			get;
			set;
		}

		public string Address2
		{
			get;
			set;
		}

		public string City
		{
			get;
			set;
		}

		public string ZipCode
		{
			get;
			set;
		}

		public string State
		{
			get;
			set;
		}

		public string Country
		{
			get;
			set;
		}

		public string TimeZone
		{
			get;
			set;
		}

		public string SystemCYMENEX
		{
			get;
			set;
		}

		public string IDCard
		{
			get;
			set;
		}

		/// <summary>
		/// The constructor leaves IDInstallationCreated unassigned, so it stays 0 until a caller
		/// sets it.
		/// </summary>
		public int IDInstallationCreated
		{
			get;
			set;
		}

		public string CustomerNumber
		{
			get;
			set;
		}
		#endregion
	}
}
