/*
 * Holds a COM port number and a COM speed as two integers set by the constructor and read-only
 * afterwards; neither value is range-checked.
 */
#region Using
using ParametersManager.Parameters.Base;
#endregion

namespace ParametersManager.Parameters.Admintool
{
    public class ShowConfigurePDResultParameter : BaseParameter
    {
        private int _ComPort;
        public int ComPort => _ComPort;

        private int _ComSpeed;
        public int ComSpeed => _ComSpeed;

        public ShowConfigurePDResultParameter(int comPort, int comSpeed)
        {
            _ComPort = comPort;
            _ComSpeed = comSpeed;
        }
    }
}
