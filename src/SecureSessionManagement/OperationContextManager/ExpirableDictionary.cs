/*
 * Keeps secure operation contexts in a concurrent map keyed by OperationKey and removes each one
 * automatically once a fixed lifespan has passed. Add stores each entry together with its own
 * System.Timers.Timer whose Elapsed handler calls Delete. Delete removes the entry and disposes
 * that timer, so an early removal also stops the expiry. Get writes an error to the audit traces
 * when the key is absent.
 */
using System;
using System.Collections.Concurrent;
using System.Timers;
using Optional;
using OnlineMisc.Logging;
using Optional.Unsafe;

namespace SecureSessionManagement.OperationContextManager
{
    public class ExpirableDictionary
    {
        // Store expirable structure so we can disposed the timer.
        private class ExpirableOperationContext
        {
            public SecureOperationContext SecureOperation { get; set; }
            public System.Timers.Timer Timer { get; set; }
        }

        /// <summary>
        /// Lifetime counted from the moment an entry is added; Get does not restart it.
        /// </summary>
        private readonly System.TimeSpan _operationLifespan;
        private readonly IAuditEventTraces _traces;
        private readonly ConcurrentDictionary<OperationKey, ExpirableOperationContext> _operations;

        public ExpirableDictionary(
            System.TimeSpan operationLifespan,
            IAuditEventTraces traces)
        {
            _operationLifespan = operationLifespan;
            _traces = traces;
            _operations = new ConcurrentDictionary<OperationKey, ExpirableOperationContext>();
        }

        /// <summary>
        /// The interval is in milliseconds, so a 30-second lifespan gives 30000; a zero or negative
        /// lifespan makes the Timer constructor throw ArgumentException.
        /// </summary>
        private static ExpirableOperationContext Create(
            SecureOperationContext secureOperationContext,
            TimeSpan operationLifespan)
        {
            return new ExpirableOperationContext
            {
                SecureOperation = secureOperationContext,
                Timer = new Timer(operationLifespan.TotalMilliseconds)
            };
        }

        public void Add(OperationKey operationKey, SecureOperationContext secureOperationContext)
        {
            var context = Create(secureOperationContext, _operationLifespan);
            _operations.TryAdd(operationKey, context);

            // The handler is attached before Start, and the timer was created stopped, so counting
            // begins only here.
            context.Timer.Elapsed += (s, e) => Delete(operationKey);
            context.Timer.Start();
        }

        public Option<SecureOperationContext> Get(OperationKey operationKey)
        {
            if (_operations.TryGetValue(operationKey, out var operation))
                return operation.SecureOperation.Some();

            _traces.TraceErrorMessage($"No operation found with id {operationKey.OperationId}");
            return Option.None<SecureOperationContext>();
        }

        public void Delete(OperationKey operationKey)
        {
            if (_operations.TryRemove(operationKey, out var operation))
                operation.Timer.Dispose();
        }
    }
}
