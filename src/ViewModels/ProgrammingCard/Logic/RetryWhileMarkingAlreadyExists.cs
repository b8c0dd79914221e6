/*
 * Wraps another programming logic so that each programming method is retried while the inner call
 * fails because the marking already exists. Every public method passes its inner method to one
 * loop. The loop runs the call and stops on success. On that specific exception it asks the
 * decision object whether to retry. Other exceptions pass straight through, as does the
 * duplicate-marking exception once the user declines.
 */
using System;
using System.Threading.Tasks;
using CustomExceptions.Online.Programming;
using Interfaces.ClassFactory;

namespace ViewModels.ProgrammingCard.Logic
{
    public class RetryWhileMarkingAlreadyExists : IProgrammingLogic
    {
        private readonly IProgrammingLogic _internal;
        private readonly IGeneralExceptionUtils _exceptionUtils;
        private readonly IShouldRetryOnDuplicatedMarkingDecision _decision;

        public RetryWhileMarkingAlreadyExists(IProgrammingLogic @internal, IGeneralExceptionUtils exceptionUtils, IShouldRetryOnDuplicatedMarkingDecision decision)
        {
            _internal = @internal;
            _exceptionUtils = exceptionUtils;
            _decision = decision;
        }
        public async Task ProgramReplacementAAKey()
        {
            // A method group is passed, so the inner method is invoked again on each attempt.
            await WhileMarkingAlreadyExists(_internal.ProgramReplacementAAKey);
        }

        public async Task ProgramReplacementAAKeyForPaperKeys()
        {
            await WhileMarkingAlreadyExists(_internal.ProgramReplacementAAKeyForPaperKeys);
        }

        public async Task ProgramAAKey()
        {
            await WhileMarkingAlreadyExists(_internal.ProgramAAKey);
        }

        public async Task ProgramRKey()
        {
            await WhileMarkingAlreadyExists(_internal.ProgramRKey);
        }

        public async Task ProgramElectronicKey()
        {
            await WhileMarkingAlreadyExists(_internal.ProgramElectronicKey);
        }

        public async Task ProgramCylinder()
        {
            await WhileMarkingAlreadyExists(_internal.ProgramCylinder);
        }

        public async Task ProgramCKey()
        {
            await WhileMarkingAlreadyExists(_internal.ProgramCKey);
        }

        public async Task ProgramRemotePD()
        {
            await WhileMarkingAlreadyExists(_internal.ProgramRemotePD);
        }

        /// <summary>
        /// There is no retry limit; the loop ends only on success, a declined retry, or any other
        /// exception.
        /// </summary>
        private async Task WhileMarkingAlreadyExists(Func<Task> task)
        {
            while (true)
            {
                try
                {
                    await task.Invoke();
                    break;
                }
                catch (OnlineProgrammingMarkingAlreadyExistsException exception)
                {
                    // The decision is asked first. On retry the error is logged and shown before
                    // the next attempt. On refusal, throw rethrows the original exception with its
                    // stack trace, without logging it here.
                    if (_decision.AskIfShouldRetry())
                    {
                        _exceptionUtils.LogException(exception);
                        _exceptionUtils.ShowExceptionMessage(exception);
                    }
                    else
                        throw;
                }
            }
        }
    }
}
