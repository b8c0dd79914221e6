namespace ZenriTor.Sections.ElectronicProducts.Firmwares
{
	/// <summary>
	/// Version 1.1 of the firmware section: the 1.0 layout followed by one flag.
	/// </summary>
	public class PRIVAREL_Firmwares_1_1 : PRIVAREL_Firmwares_1_0
	{
		public bool Features_ForCLIQConnectKeys
		{
			get;
			set;
		}
		public PRIVAREL_Firmwares_1_1(PRIVAREL privarel) : base(privarel)
		{
		}
		public override void Write(int version)
		{
			base.Write(version);
			if (!CanReadorWriteMoreFields(version, 1001))
			{
				return;
			}
			PRIVAREL.WriteBool(PRIVAREL.SectionStream, Features_ForCLIQConnectKeys, true);
		}
		/// <summary>
		/// Unlike the customer and 1.0 sections, this early return skips the extra PostRead call.
		/// </summary>
		public override void Read(int version)
		{
			base.Read(version);
			if (!CanReadorWriteMoreFields(version, 1001))
			{
				return;
			}
			Features_ForCLIQConnectKeys = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
		}
	}
}
