/*
 * Holds the CYMENEX generator entity whose card a reset command works on; the property stores and
 * returns the reference unchanged, null included.
 */
using Interfaces.Entities.Systems;

namespace Commands.CmdParameters.SystemCYMENEXGenerator
{
    public class CmdParamsResetSystemCYMENEXGeneratorCard
    {
        #region Properties

        #region Members

        private ISystemCYMENEXGenerator _SystemCYMENEXGenerator;

		#endregion

		public ISystemCYMENEXGenerator SystemCYMENEXGenerator
        {
            get
            {
                return _SystemCYMENEXGenerator;
            }
            set
            {
                _SystemCYMENEXGenerator = value;
            }
        }
        #endregion
    }
}
