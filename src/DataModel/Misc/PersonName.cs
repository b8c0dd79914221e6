using System.ComponentModel;
using Interfaces.Entities.Misc;
using Utilities;

namespace DataModel.Misc
{
	/// <summary>
	/// A person's name in its parts; every part may be empty.
	/// </summary>
	public class PersonName : PropertyChangedNotifierSource, IPersonName
	{
		private string _Titulation;
		private string _FirstName;
		private string _MiddleName;
		private string _Surname;
		private string _Suffix;

		public string Titulation { get { return _Titulation; } set { _Titulation = value; Changed("Titulation"); } }
		public string FirstName { get { return _FirstName; } set { _FirstName = value; Changed("FirstName"); } }
		public string MiddleName { get { return _MiddleName; } set { _MiddleName = value; Changed("MiddleName"); } }
		public string Surname { get { return _Surname; } set { _Surname = value; Changed("Surname"); } }
		public string Suffix { get { return _Suffix; } set { _Suffix = value; Changed("Suffix"); } }

		event PropertyChangedEventHandler IPersonName.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IPersonName Clone()
		{
			IPersonName output = new PersonName();
			CopyTo(output);
			return output;
		}

		public void CopyTo(IPersonName target)
		{
			target.Titulation = Titulation;
			target.FirstName = FirstName;
			target.MiddleName = MiddleName;
			target.Surname = Surname;
			target.Suffix = Suffix;
		}
	}
}
