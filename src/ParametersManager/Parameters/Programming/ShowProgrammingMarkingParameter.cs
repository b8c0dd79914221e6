/*
 * Tells the programming marking view which element type it handles and whether it is for single
 * programming. Both values are fixed at construction.
 */
namespace ParametersManager.Parameters.Programming
{
    using ParametersManager.Parameters.Base;
    using Types.Programming;

    public class ShowProgrammingMarkingParameter: BaseParameter
    {
        private ProgrammingElementType _ProgrammingElementType;
        private bool _IsForProgrammingSingle;

        /// <summary>
        /// isForProgrammingSingle defaults to false, so callers that only pass an element type get
        /// the non-single mode.
        /// </summary>
        public ShowProgrammingMarkingParameter(ProgrammingElementType programmingElementType, bool isForProgrammingSingle = false)
        {
            _ProgrammingElementType = programmingElementType;
            _IsForProgrammingSingle = isForProgrammingSingle;
        }

        public ProgrammingElementType ProgrammingElementType => _ProgrammingElementType;

        public bool IsForProgrammingSingle => _IsForProgrammingSingle;
    }
}
