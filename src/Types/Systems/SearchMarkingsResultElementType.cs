/*
 * Names the element kinds a markings search result can hold; Unknown is zero, and values run 0 to
 * 9.
 */
namespace Types.Systems {
	public enum SearchMarkingsResultElementType {
		Unknown = 0,
		Key = 0x1,
		Cylinder = 0x2,
		CKey = 0x3,
		RemotePD = 0x4,
		// Other names the callers use.
		ComponentCylinder = 5,
		ComponentKey = 6,
		Installation = 7,
		RemotePDPort = 8,
		System = 9,
	}
}
