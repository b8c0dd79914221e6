using Interfaces.ClassFactory;
using Interfaces.Entities.General;

namespace DataModel.General
{
	/// <summary>
	/// A branding code: the numeric code a system refers to and the brand name shown for it.
	/// </summary>
	public class BrandingCode : IBrandingCode
	{
		public static IClassFactory ClassFactory { get; set; }

		public int Code { get; set; }
		public string Brand { get; set; }

		public IBrandingCode Clone()
		{
			IBrandingCode output = new BrandingCode();
			CopyTo(output);
			return output;
		}

		public void CopyTo(IBrandingCode target)
		{
			target.Code = Code;
			target.Brand = Brand;
		}

		/// <summary>
		/// The code followed by the brand, or the code alone when no brand is named.
		/// </summary>
		public string GetBrandingCodeString() => string.IsNullOrEmpty(Brand) ? Code.ToString() : $"{Code} - {Brand}";
	}
}
