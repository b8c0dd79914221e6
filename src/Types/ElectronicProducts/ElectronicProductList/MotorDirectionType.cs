/*
 * Motor direction, with Unknown at minus one; Clockwise and CounterClockwise alias CW and CCW, so
 * each pair shares one value.
 */
namespace Types.ElectronicProducts.ElectronicProductList
{
    public enum MotorDirectionType
    {
        Unknown = -1,
        Normal = 0,
        Reversed = 1,
        // Other names the callers use.
        EuropeanLocks = 2,
        NorthAmericanLocks = 3,
        Pull = 4,
        Push = 5,
        CCW = 6,
        CW = 7,
        Clockwise = CW,
        CounterClockwise = CCW,
    }
}
