/*
 * Session kinds with explicit values; None is 255 rather than zero, so default(SessionTypeSO) is
 * Normal.
 */
namespace OnlineSOs.Sessions {
	public enum SessionTypeSO {
		None                     = 255,
		Normal                   = 0,
		Administrator            = 1,
		MasterAAKeyReplacement   = 2,
		UsePaperKeys             = 3,

		// Names the conversions use.
		Audit = 4,
		Delivery = 5,
		Session = 6
	}
}
