namespace ZenriTor.Sections.Customers
{
	public class PRIVAREL_Customers_1_1 : PRIVAREL_Customers_1_0
	{
		public bool StopProcessing
		{
			get;
			set;
		}
		public PRIVAREL_Customers_1_1(PRIVAREL privarel) : base(privarel)
		{
		}
		/// <summary>
		/// Fields are appended after everything the base class writes, so the 1.1 layout is the 1.0
		/// layout plus one trailing flag; the base call must come first.
		/// </summary>
		public override void Write(int version)
		{
			base.Write(version);
			if (!CanReadorWriteMoreFields(version, 1001))
			{
				return;
			}
			PRIVAREL.WriteBool(PRIVAREL.SectionStream, StopProcessing, true);
		}
		/// <summary>
		/// Reads in the same order Write emits fields; moving the base call or the flag
		/// desynchronises every later value in the stream.
		/// </summary>
		public override void Read(int version)
		{
			base.Read(version);
			// For versions below 1001 the flag keeps its current value and PostRead is invoked
			// here as well.
			if (!CanReadorWriteMoreFields(version, 1001))
			{
				PostRead();
				return;
			}
			StopProcessing = PRIVAREL.ReadBool(PRIVAREL.SectionStream, true);
		}
	}
}
