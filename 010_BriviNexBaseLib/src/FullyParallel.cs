using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Runs an action or a function on all elements at once, each on its own thread-pool thread.
    /// </summary>
    [CLSCompliant(true)]
    public static class FullyParallel
    {
        /// <summary>
        /// Performs the action on every element in parallel, and waits for all of them. Exceptions are thrown
        /// together as an <see cref="AggregateException"/>.
        /// </summary>
        public static void ForEach<T>([NotNull] IEnumerable<T> source, [NotNull] Action<T> action)
        {
            Task[] tasks = source.Select(element => Task.Run(() => action(element))).ToArray();
            Task.WaitAll(tasks);
        }

        /// <summary>
        /// Computes the function on the elements, and returns the first result that meets the success
        /// condition; when none does, the result of the first element (or the default value for no elements).
        /// </summary>
        /// <param name="maxDegreeOfParallelism">How many elements are processed at once: 0 for all of them, a
        /// negative number for one after another, in order.</param>
        public static TResult That<T, TResult>([NotNull] IEnumerable<T> source, [NotNull] Func<T, TResult> function,
            [NotNull] Func<TResult, bool> isSuccess, int maxDegreeOfParallelism)
        {
            IList<T> elements = source.ToList();
            if (elements.Count == 0)
                return default(TResult);

            if (maxDegreeOfParallelism < 0)
            {
                TResult first = default(TResult);
                for (int index = 0; index < elements.Count; index++)
                {
                    TResult result = function(elements[index]);
                    if (isSuccess(result))
                        return result;
                    if (index == 0)
                        first = result;
                }
                return first;
            }

            int degree = (maxDegreeOfParallelism == 0) ? elements.Count : maxDegreeOfParallelism;
            var semaphore = new SemaphoreSlim(degree);
            List<Task<TResult>> tasks = elements.Select(element => Task.Run(() =>
            {
                semaphore.Wait();
                try
                {
                    return function(element);
                }
                finally
                {
                    semaphore.Release();
                }
            })).ToList();

            var pending = new List<Task<TResult>>(tasks);
            while (pending.Count != 0)
            {
                int index = Task.WaitAny(pending.Cast<Task>().ToArray());
                Task<TResult> completed = pending[index];
                pending.RemoveAt(index);
                if (completed.Status == TaskStatus.RanToCompletion && isSuccess(completed.Result))
                    return completed.Result;
            }
            return tasks[0].Result;
        }
    } // FullyParallel
}
