// Part of the host that stands in for the phone: the app's main (UI) thread, one queue of work run
// in order, as a phone's main loop does.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelraTo.Host
{
    public sealed class UiThread : SynchronizationContext
    {
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private readonly Thread _thread;
        private long _processed;
        private bool _tickRan;

        /// <summary>Runs on the UI thread after each piece of work.</summary>
        public event Action ItemProcessed;

        /// <summary>Exceptions that escaped the app's code (async void handlers included).</summary>
        public List<Exception> Errors { get; } = new List<Exception>();

        public UiThread()
        {
            _thread = new Thread(Run) { IsBackground = true, Name = "UI" };
            _thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == _thread;

        public override void Post(SendOrPostCallback d, object state) => _queue.Add(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));

        public T Invoke<T>(Func<T> func)
        {
            if (IsCurrent)
                return func();

            var result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            _queue.Add(() =>
            {
                try { result.SetResult(func()); }
                catch (Exception e) { result.SetException(e); }
            });
            return result.Task.GetAwaiter().GetResult();
        }

        public void Invoke(Action action) => Invoke(() => { action(); return 0; });

        /// <summary>
        /// Queues a timer's tick, which WaitIdle does not wait for: a sounding recording's timers tick
        /// until it ends.
        /// </summary>
        public void PostTick(Action tick) => _queue.Add(() => { tick(); _tickRan = true; });

        /// <summary>
        /// Waits until no work but timer ticks has been queued or run for quietMilliseconds (at most
        /// maxMilliseconds).
        /// </summary>
        public void WaitIdle(int quietMilliseconds = 60, int maxMilliseconds = 3000)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(maxMilliseconds);
            var quietSince = DateTime.UtcNow;
            var seen = Interlocked.Read(ref _processed);
            while (DateTime.UtcNow < deadline)
            {
                Thread.Sleep(5);
                var now = Interlocked.Read(ref _processed);
                if (now != seen || _queue.Count > 0)
                {
                    seen = now;
                    quietSince = DateTime.UtcNow;
                }
                else if ((DateTime.UtcNow - quietSince).TotalMilliseconds >= quietMilliseconds)
                {
                    return;
                }
            }
        }

        private void Run()
        {
            SetSynchronizationContext(this);
            foreach (var work in _queue.GetConsumingEnumerable())
            {
                try
                {
                    work();
                    ItemProcessed?.Invoke();
                }
                catch (Exception e)
                {
                    lock (Errors)
                        Errors.Add(e);
                    Console.Error.WriteLine($"Unhandled in the app: {e}");
                }
                if (!_tickRan)
                    Interlocked.Increment(ref _processed);
                _tickRan = false;
            }
        }
    }
}
