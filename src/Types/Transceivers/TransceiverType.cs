/*
 * Names the transceiver kinds Database, Cloud and Dummy; Unknown is zero and the default.
 */
namespace Types.Transceivers {
	public enum TransceiverType {
		Unknown = 0,
		Database = 0x1,
		Cloud = 0x2,
		Dummy = 0x3,
	}
}
