/*
 * Wraps one programming job so the job card can show it. The job is passed by reference and not
 * copied.
 */
namespace ParametersManager.Parameters.Programming
{
    using ParametersManager.Parameters.Base;
    using Interfaces.Actions.Programming;

    public class ShowProgrammingJobCardParameter: BaseParameter
    {
        private IProgrammingJob _ProgrammingJob;

        public ShowProgrammingJobCardParameter(IProgrammingJob programmingJob)
        {
            _ProgrammingJob = programmingJob;
        }

        public IProgrammingJob ProgrammingJob => _ProgrammingJob;
    }
}
