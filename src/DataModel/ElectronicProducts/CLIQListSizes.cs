using System.ComponentModel;
using Interfaces.Entities.ElectronicProducts;
using Utilities;

namespace DataModel.ElectronicProducts
{
	/// <summary>
	/// The maximum sizes of the lists an electronic product holds. As an array the sizes stand in
	/// the order they are declared: LOT, LOAL, NAT, FAT, AT buffer, LOAK, LOUK, sys log, time windows.
	/// </summary>
	public class CLIQListSizes : PropertyChangedNotifierSource, ICLIQListSizes
	{
		private int _LOTMaxSize;
		private int _LOALMaxSize;
		private int _NATMaxSize;
		private int _FATMaxSize;
		private int _ATBufferMaxSize;
		private int _LOAKMaxSize;
		private int _LOUKMaxSize;
		private int _SysLogMaxSize;
		private int _MaxTimeWindows;

		public int LOTMaxSize { get { return _LOTMaxSize; } set { _LOTMaxSize = value; Changed(nameof(LOTMaxSize)); } }
		public int LOALMaxSize { get { return _LOALMaxSize; } set { _LOALMaxSize = value; Changed(nameof(LOALMaxSize)); } }
		public int NATMaxSize { get { return _NATMaxSize; } set { _NATMaxSize = value; Changed(nameof(NATMaxSize)); } }
		public int FATMaxSize { get { return _FATMaxSize; } set { _FATMaxSize = value; Changed(nameof(FATMaxSize)); } }
		public int ATBufferMaxSize { get { return _ATBufferMaxSize; } set { _ATBufferMaxSize = value; Changed(nameof(ATBufferMaxSize)); } }
		public int LOAKMaxSize { get { return _LOAKMaxSize; } set { _LOAKMaxSize = value; Changed(nameof(LOAKMaxSize)); } }
		public int LOUKMaxSize { get { return _LOUKMaxSize; } set { _LOUKMaxSize = value; Changed(nameof(LOUKMaxSize)); } }
		public int SysLogMaxSize { get { return _SysLogMaxSize; } set { _SysLogMaxSize = value; Changed(nameof(SysLogMaxSize)); } }
		public int MaxTimeWindows { get { return _MaxTimeWindows; } set { _MaxTimeWindows = value; Changed(nameof(MaxTimeWindows)); } }

		event PropertyChangedEventHandler ICLIQListSizes.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public int[] ToArray() => new[] { LOTMaxSize, LOALMaxSize, NATMaxSize, FATMaxSize, ATBufferMaxSize, LOAKMaxSize, LOUKMaxSize, SysLogMaxSize, MaxTimeWindows };

		public void FromArray(int[] listSizes)
		{
			LOTMaxSize = listSizes[0];
			LOALMaxSize = listSizes[1];
			NATMaxSize = listSizes[2];
			FATMaxSize = listSizes[3];
			ATBufferMaxSize = listSizes[4];
			LOAKMaxSize = listSizes[5];
			LOUKMaxSize = listSizes[6];
			SysLogMaxSize = listSizes[7];
			MaxTimeWindows = listSizes[8];
		}

		public ICLIQListSizes Clone()
		{
			ICLIQListSizes output = new CLIQListSizes();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ICLIQListSizes target) => target.FromArray(ToArray());
	}
}
