/*
 * Plain settable holder for a client version, given as four integer parts and a URL, with no
 * validation.
 */
using Interfaces.Misc;

namespace DataModel.Misc.ClientVersion
{
	public class ClientVersionInfo : IClientVersionInfo
	{
		public ClientVersionInfo()
		{
		}

		public int Major { get; set; }

		public int Minor { get; set; }

		public int Build { get; set; }

		public int Revision { get; set; }

		public string URL { get; set; }
	}
}
