// Stand-in for the time the phone skips ahead, as the app's System.Timers.Timer objects see it: the
// runtime's timer queue runs on real time, so a timer that would have fallen due in the skipped
// time fires now, once for each time it would have, and keeps its period from there. Time skipped
// earlier counts toward a timer until it fires or is started again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace AndroidStandIn
{
    internal static class SkippedTime
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly Type QueueType = typeof(System.Threading.Timer).Assembly.GetType("System.Threading.TimerQueue");
        private static readonly Type TimerType = typeof(System.Threading.Timer).Assembly.GetType("System.Threading.TimerQueueTimer");
        private static readonly ConditionalWeakTable<object, SkippedSinceStart> Earlier = new ConditionalWeakTable<object, SkippedSinceStart>();

        /// <summary>The time skipped so far for a timer that has not fired since it was started at <see cref="Start"/>.</summary>
        private sealed class SkippedSinceStart
        {
            public long Start;
            public long Milliseconds;
        }

        /// <summary>
        /// Fires the System.Timers.Timer callbacks due within the skipped time, on the thread pool
        /// as the runtime does, and waits for them.
        /// </summary>
        public static void Skip(TimeSpan skipped)
        {
            long now = (long)QueueType.GetProperty("TickCount64", Any).GetValue(null);
            var due = new List<(object timer, long overdue, uint period)>();
            foreach (var queue in (IEnumerable)QueueType.GetProperty("Instances", Any).GetValue(null))
            {
                var sharedLock = QueueType.GetProperty("SharedLock", Any).GetValue(queue);
                sharedLock.GetType().GetMethod("Enter", Type.EmptyTypes).Invoke(sharedLock, null);
                List<object> timers;
                try
                {
                    timers = ((IEnumerable)QueueType.GetMethod("GetTimersForDebugger", Any).Invoke(queue, null)).Cast<object>().ToList();
                }
                finally
                {
                    sharedLock.GetType().GetMethod("Exit", Type.EmptyTypes).Invoke(sharedLock, null);
                }
                foreach (var timer in timers)
                {
                    uint dueTime = Field<uint>(timer, "_dueTime");
                    if (!(Field<TimerCallback>(timer, "_timerCallback")?.Target is System.Timers.Timer) || dueTime == uint.MaxValue || Field<bool>(timer, "_canceled"))
                    {
                        continue;
                    }
                    long start = Field<long>(timer, "_startTicks");
                    var earlier = Earlier.GetValue(timer, _ => new SkippedSinceStart { Start = start });
                    if (earlier.Start != start)
                    {
                        earlier.Start = start;
                        earlier.Milliseconds = 0;
                    }
                    earlier.Milliseconds += (long)skipped.TotalMilliseconds;
                    long overdue = now + earlier.Milliseconds - (start + dueTime);
                    if (overdue >= 0)
                    {
                        Earlier.Remove(timer);
                        due.Add((timer, overdue, Field<uint>(timer, "_period")));
                    }
                }
            }
            foreach (var (timer, overdue, period) in due)
            {
                bool periodic = period != uint.MaxValue && period > 0;
                long times = periodic ? 1 + overdue / period : 1;
                // The next time falls where it would have; a one-shot timer is done.
                TimerType.GetMethod("Change", Any, null, new[] { typeof(uint), typeof(uint) }, null)
                    .Invoke(timer, new object[] { periodic ? (uint)(period - overdue % period) : uint.MaxValue, period });
                var callback = Field<TimerCallback>(timer, "_timerCallback");
                var state = Field<object>(timer, "_state");
                for (long i = 0; i < times; i++)
                {
                    Task.Run(() => callback(state)).Wait();
                }
            }
        }

        private static T Field<T>(object o, string name) => (T)TimerType.GetField(name, Any).GetValue(o);
    }
}
