/*
 * Wraps caller-supplied delegates as a command. The factory methods pass a can-execute predicate
 * and either a synchronous action or a task-returning function to the private constructor. The
 * constructor stores the predicate in _CanExecuteMethod and the chosen delegate in _ExecuteMethod
 * or _ExecuteTaskMethod.
 */
using Commands.Base;
using Interfaces.Managers;
using System;
using System.Threading.Tasks;
using Types;

namespace Commands
{
    public class RelayCommand : CmdBase, IRelayCommand
    {
        public static RelayCommand CreateFromAsync(Predicate<object> canExecute, Func<object, Task> executeAsync)
        {
            return new RelayCommand(canExecute, executeAsync);
        }

        public static RelayCommand CreateFrom(Predicate<object> canExecute, Action<object> execute)
        {
            return new RelayCommand(canExecute, execute);
        }

        public static RelayCommand CreateFrom(Action execute)
        {
            // A parameterless action becomes an always-executable command whose delegate ignores
            // the command parameter.
            return CreateFrom(_ => true, _ => execute());
        }

        private RelayCommand(Predicate<object> canExecute, Either<Action<object>, Func<object, Task>> execute)
        {
            _CanExecuteMethod = canExecute;

            // Match picks the branch for whichever delegate the Either holds, so only one of the
            // two execute fields is set by a given instance.
            execute.Match(
                ex =>
                {
                    _ExecuteMethod = ex;
                },
                exAsync =>
                {
                    // The async delegate is wrapped so the stored function forwards the parameter
                    // and returns the same task.
                    _ExecuteTaskMethod = obj =>
                    {
                        return exAsync(obj);
                    };
                });
        }
    }
}
