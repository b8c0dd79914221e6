using System.ComponentModel;
using Interfaces.Entities.CLIQ;
using Utilities;

namespace DataModel.Systems.CLIQ
{
	/// <summary>
	/// A CLIQ identity: the group number and the ID within the group. Both start at 0, which marks
	/// an element that has not been given an identity yet.
	/// </summary>
	public class CLIQIdentity : PropertyChangedNotifierSource, ICLIQIdentity
	{
		private int _Group;
		private int _ID;

		public int Group { get { return _Group; } set { _Group = value; Changed("Group"); } }
		public int ID { get { return _ID; } set { _ID = value; Changed("ID"); } }

		event PropertyChangedEventHandler ICLIQIdentity.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ICLIQIdentity Clone()
		{
			ICLIQIdentity output = new CLIQIdentity();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ICLIQIdentity target)
		{
			target.Group = Group;
			target.ID = ID;
		}

		/// <summary>
		/// Takes the group and ID of the given identity; an element whose identity cannot be
		/// replaced copies into the one it holds this way.
		/// </summary>
		public void SetData(ICLIQIdentity source)
		{
			source.CopyTo(this);
		}
	}
}
