/*
 * Turns any error in a sequence into a call to the handler, unwrapping an AggregateException to
 * its inner exception, then stays silent forever instead of faulting or completing.
 */
using System;
using System.Reactive.Linq;

namespace ViewModels.MagneticCard
{
    public static class ObservableCatchExtensions
    {
        public static IObservable<T> Catch<T>(this IObservable<T> observable, Action<Exception> handler)
        {
            return observable
               .Catch<T, AggregateException>(ex =>
               {
                   handler(ex.InnerException);
                   return Observable.Never<T>();
               })
               .Catch<T, Exception>(ex =>
               {
                   handler(ex);
                   return Observable.Never<T>();
               });
        }
    }
}
