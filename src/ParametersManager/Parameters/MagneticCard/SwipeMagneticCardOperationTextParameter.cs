namespace ParametersManager.Parameters.MagneticCard
{
    using ParametersManager.Parameters.Base;
    using Types.MagneticCard;

    /// <summary>
    /// Tells a swipe magnetic card prompt which operation it is for. That lets the prompt pick its
    /// text from the operation value.
    /// </summary>
    public class SwipeMagneticCardOperationTextParameter: BaseParameter
    {
        private MagneticCardOperation _Operation;
        
        public SwipeMagneticCardOperationTextParameter(MagneticCardOperation operation)
        {
            _Operation = operation;
        }

        public MagneticCardOperation Operation => _Operation;
    }
}
