using Strings;
using System;

namespace Conversions.DateAndTime
{
	/// <summary>
	/// Static class holding methods to convert date and time related values to string representations.
	/// </summary>
	public static class DateTimeConversions
	{
		/// <summary>
		/// Converts a <see cref="DateTime"/> to its string dates representation.
		/// </summary>
		/// <param name="dt">The instance to be converted.</param>
		/// <returns>The string representation.</returns>
		public static string ToDate(DateTime dt)
		{
			// In a custom format "/" is the culture's date separator, so 2024, March 5 may show as
			// 2024-03-05 where the separator is "-".
			return dt.Date.ToString("yyyy/MM/dd");
		}

		/// <summary>
		/// Converts a <see cref="DateTime"/> to its string time representation, without seconds (i.e in 24hr format).
		/// </summary>
		/// <param name="dt">The instance to be converted.</param>
		/// <returns>The string representation.</returns>
		public static string ToShortTime(DateTime dt)
		{
			// "HH" gives the 24 hour clock, for example 13:05.
			return dt.ToString("HH:mm");
		}

		/// <summary>
		/// Converts a <see cref="DateTime"/> to its string date + short time representation.
		/// </summary>
		/// <param name="dt">The instance to be converted.</param>
		/// <param name="showAt">States wether or not to show the to text ("at") between the date and short time text or not.</param>
		/// <returns>The string representation.</returns>
		public static string ToDateAtShortTime(DateTime dt, bool showAt = true)
		{
			string text = ToDate(dt) + " ";
			// The "at" text comes from the string group, so it follows the display language.
			if(showAt)
				text += StringHelper.StringGroups.StringGroup_Dates.At + " ";
			
			text += ToShortTime(dt);

			return text;
		}
	}
}
