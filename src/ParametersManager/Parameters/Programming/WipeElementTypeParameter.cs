namespace ParametersManager.Parameters.Programming
{
    using ParametersManager.Parameters.Base;
    using Types.Wipe;

    /// <summary>
    /// Parameter telling the wiping card whether it wipes a key or a cylinder.
    /// </summary>
    public class WipeElementTypeParameter : BaseParameter
    {
        public WipeElementTypeParameter(WipeElementType elementType)
        {
            ElementType = elementType;
        }

        public WipeElementType ElementType { get; }
    }
}
