// Stand-in for the phone's UI thread (Android's main Looper): a single-threaded
// SynchronizationContext with a work queue and the clock of Device.StartTimer and animations.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace AndroidStandIn
{
    /// <summary>
    /// Work posted here runs only while the phone pumps it (RunUntilIdle / RunFor / RunUntil), on
    /// the thread that created the loop. The clock follows real time, plus the time the phone was
    /// told to skip ahead.
    /// </summary>
    public sealed class MainLoop : SynchronizationContext
    {
        private readonly Queue<(SendOrPostCallback callback, object state)> _queue = new Queue<(SendOrPostCallback, object)>();
        private readonly List<Timer> _timers = new List<Timer>();
        private readonly SemaphoreSlim _signal = new SemaphoreSlim(0);
        private readonly Stopwatch _realTime = Stopwatch.StartNew();
        private TimeSpan _skipped;

        private sealed class Timer
        {
            public TimeSpan Due;
            public TimeSpan Interval;
            public Func<bool> Callback;
        }

        public int ThreadId { get; } = Environment.CurrentManagedThreadId;
        public TimeSpan Now => _realTime.Elapsed + _skipped;
        public bool IsOnLoopThread => Environment.CurrentManagedThreadId == ThreadId;

        /// <summary>
        /// Exceptions thrown by posted work, e.g. from async void handlers.
        /// </summary>
        public List<Exception> Errors { get; } = new List<Exception>();

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (_queue)
            {
                _queue.Enqueue((d, state));
            }
            _signal.Release();
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsOnLoopThread)
            {
                RunInContext(() => d(state));
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Post(_ => { try { d(state); } finally { done.Set(); } }, null);
                done.Wait();
            }
        }

        public override SynchronizationContext CreateCopy() => this;

        public void AddTimer(TimeSpan interval, Func<bool> callback)
        {
            if (interval < TimeSpan.FromMilliseconds(1))
            {
                interval = TimeSpan.FromMilliseconds(1);
            }
            lock (_timers)
            {
                _timers.Add(new Timer { Due = Now + interval, Interval = interval, Callback = callback });
            }
            _signal.Release();
        }

        /// <summary>
        /// Runs queued work and due timers until there is nothing left to do now.
        /// </summary>
        public int RunUntilIdle()
        {
            int ran = 0;
            while (true)
            {
                (SendOrPostCallback callback, object state) item;
                bool have;
                lock (_queue)
                {
                    have = _queue.Count > 0;
                    item = have ? _queue.Dequeue() : default;
                }
                if (have)
                {
                    _signal.Wait(0);
                    RunInContext(() => item.callback(item.state));
                    ran++;
                    continue;
                }
                if (!RunDueTimer())
                {
                    return ran;
                }
                ran++;
            }
        }

        /// <summary>
        /// Pumps until the condition holds or the timeout passes, waiting for work that other
        /// threads post (network replies).
        /// </summary>
        public bool RunUntil(Func<bool> condition, TimeSpan timeout)
        {
            var deadline = _realTime.Elapsed + timeout;
            while (true)
            {
                RunUntilIdle();
                if (condition())
                {
                    return true;
                }
                var left = deadline - _realTime.Elapsed;
                if (left <= TimeSpan.Zero)
                {
                    return false;
                }
                _signal.Wait(left < TimeSpan.FromMilliseconds(20) ? left : TimeSpan.FromMilliseconds(20));
            }
        }

        /// <summary>
        /// Pumps for the given real time.
        /// </summary>
        public void RunFor(TimeSpan time) => RunUntil(() => false, time);

        /// <summary>
        /// Pumps until no work has arrived for the quiet period (or the limit passes).
        /// </summary>
        public void Settle(TimeSpan quiet, TimeSpan limit)
        {
            var deadline = _realTime.Elapsed + limit;
            var quietSince = _realTime.Elapsed;
            while (_realTime.Elapsed < deadline)
            {
                if (RunUntilIdle() > 0)
                {
                    quietSince = _realTime.Elapsed;
                }
                else if (_realTime.Elapsed - quietSince >= quiet)
                {
                    return;
                }
                _signal.Wait(TimeSpan.FromMilliseconds(10));
            }
        }

        /// <summary>
        /// Moves the clock ahead without waiting, firing the timers that fall due on the way (the
        /// app's System.Timers.Timer objects too).
        /// </summary>
        public void Skip(TimeSpan time)
        {
            _skipped += time;
            SkippedTime.Skip(time);
            RunUntilIdle();
        }

        private bool RunDueTimer()
        {
            Timer next = null;
            lock (_timers)
            {
                foreach (var t in _timers)
                {
                    if (t.Due <= Now && (next == null || t.Due < next.Due))
                    {
                        next = t;
                    }
                }
            }
            if (next == null)
            {
                return false;
            }
            bool again = false;
            RunInContext(() => again = next.Callback());
            lock (_timers)
            {
                if (again)
                {
                    next.Due += next.Interval;
                    if (next.Due < Now - next.Interval)
                    {
                        next.Due = Now;
                    }
                }
                else
                {
                    _timers.Remove(next);
                }
            }
            return true;
        }

        private void RunInContext(Action action)
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Errors.Add(ex);
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }
}
