/*
 * Carries a CYMENEX generator entity and an integer record version to an update-and-close card
 * command. Both are plain get/set properties; the record version is 0 until set and is kept
 * separately from the entity.
 */
using Interfaces.Entities.Systems;

namespace Commands.CmdParameters.SystemCYMENEXGenerator
{
    public class CmdParamsUpdateAndCloseSystemCYMENEXGeneratorCard
    {
        #region Properties

        #region Privates

        private ISystemCYMENEXGenerator _SystemCYMENEXGenerator;

        private int _RecordVersion;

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

        public int RecordVersion
        {
            get
            {
                return _RecordVersion;
            }
            set
            {
                _RecordVersion = value;
            }
        }

        #endregion
    }
}
