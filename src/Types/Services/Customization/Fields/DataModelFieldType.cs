/*
 * Names the kinds of data model field; Unknown is zero and so the default.
 */
namespace Types.Services.Customization.Fields {
	public enum DataModelFieldType {
		Unknown = 0,
		Binding = 0x1,
		RowPos = 0x2,
	}
}
