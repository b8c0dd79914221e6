/*
 * Holds one hand-out row: an ODSSystem plus name, mark and in and out times as strings. It has the
 * same shape as the hand-in and reminder rows, and every property reads and writes its backing
 * field.
 */
namespace FixedReports.Object_Data_Sources
{
	public class ODSHandOutItem
	{
		private ODSSystem _System;
		private string _Name;
		private string _Mark;
		private string _InDateTime;
		private string _OutDateTime;

		/// <summary>
		/// Values are kept exactly as passed; the times must already be formatted text.
		/// </summary>
		public ODSHandOutItem(ODSSystem system, string name, string mark, string inDateTime, string outDateTime) {

			this._System = system;
			this._Name = name;
			this._Mark = mark;
			this._InDateTime = inDateTime;
			this._OutDateTime = outDateTime;
		}

		public ODSSystem System {
			get { return _System; }
			set { _System = value; }
		}
		public string Name {
			get { return _Name; }
			set { _Name = value; }
		}
		public string Mark {
			get { return _Mark; }
			set { _Mark = value; }
		}
		public string InDateTime {
			get { return _InDateTime; }
			set { _InDateTime = value; }
		}
		public string OutDateTime {
			get { return _OutDateTime; }
			set { _OutDateTime = value; }
		}
	}
}
