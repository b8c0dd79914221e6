/*
 * Holds one overdue key row: an ODSSystem, name, mark and keyholder, and in and out times as
 * strings. Every property is a read-write wrapper over its field.
 */
namespace FixedReports.Object_Data_Sources
{
	public class ODSOverdueKey
	{
		private ODSSystem _System;
		private string _Name;
		private string _Mark;
		private string _Keyholder;
		private string _InDateTime;
		private string _OutDateTime;

		/// <summary>
		/// keyholder comes fourth, between mark and the times, unlike the other row types, whose
		/// fourth argument is the in time. Values are stored unchecked, so a null stays null.
		/// </summary>
		public ODSOverdueKey(ODSSystem system, string name, string mark, string keyholder, string inDateTime, string outDateTime)
		{
			this._System = system;
			this._Name = name;
			this._Mark = mark;
			this._Keyholder = keyholder;
			this._InDateTime = inDateTime;
			this._OutDateTime = outDateTime;
		}

		public ODSSystem System
		{
			get { return _System; }
			set { _System = value; }
		}
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		public string Mark
		{
			get { return _Mark; }
			set { _Mark = value; }
		}
		public string Keyholder
		{
			get { return _Keyholder; }
			set { _Keyholder = value; }
		}
		public string InDateTime
		{
			get { return _InDateTime; }
			set { _InDateTime = value; }
		}
		public string OutDateTime
		{
			get { return _OutDateTime; }
			set { _OutDateTime = value; }
		}
	}
}
