/*
 * Names the block cipher modes ECB, CBC and GCM; ECB is zero and so the default.
 */
namespace Types.Services.Encryption {
	public enum EncryptionMode {
		ECB = 0,
		CBC = 0x1,
		GCM = 0x2,
	}
}
