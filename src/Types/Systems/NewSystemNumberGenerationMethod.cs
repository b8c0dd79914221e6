/*
 * Names the ways a new system number is generated; None is zero and the default.
 */
namespace Types.Systems {
	public enum NewSystemNumberGenerationMethod {
		None = 0,
		CYMENEXGenerator = 0x1,
		IDCard = 0x2,
	}
}
