/*
 * Pairs a system number with a project name as strings. It serves as the System property of the
 * hand-in, hand-out, reminder and overdue rows.
 */
namespace FixedReports.Object_Data_Sources
{
	public class ODSSystem
	{
		private string _Number;
		private string _Project;

		public ODSSystem(string number, string project)
		{
			_Number = number;
			_Project = project;
		}

		public string Number
		{
			get { return _Number; }
			set { _Number = value; }
		}
		public string Project
		{
			get { return _Project; }
			set { _Project = value; }
		}
	}
}
