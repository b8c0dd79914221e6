namespace OnlineSOs.DCS
{
	/// <summary>
	/// Defines the company of the DCS license template.
	/// </summary>
	public enum DCSLicenseTemplatePlatform
	{
		/// <summary>
		/// Unknown license template.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Aperio Electronics license template.
		/// </summary>
		Aperio = 1,

		/// <summary>
		/// CLIQ Electronics license template.
		/// </summary>
		CLIQ = 2
	}
}
