using System;
using System.Threading;
using Xamarin.Forms;

namespace PelraTo.Shared.Common
{
    /// <summary>
    /// Repeats an action on the Xamarin.Forms timer until Cancel is called; Cancel ends every timer
    /// started before it.
    /// </summary>
    public class CancellableTimer
    {
        private readonly TimeSpan _interval;
        private readonly Action _action;
        private CancellationTokenSource _cts;

        public CancellableTimer(TimeSpan interval, Action action)
        {
            _interval = interval;
            _action = action;
            _cts = new CancellationTokenSource();
        }

        public void Start()
        {
            // Each running timer keeps the token source current at its start, so a later Cancel can
            // still cancel it after the field is replaced.
            var cts = _cts;
            var interval = _interval;

            Device.StartTimer(interval, () =>
            {
                if (cts.IsCancellationRequested) return false;

                _action?.Invoke();
                return true;
            });
        }

        public void Cancel()
        {
            // Swaps in a fresh source before cancelling the old one, so a Start after Cancel runs
            // again.
            Interlocked.Exchange(ref _cts, new CancellationTokenSource()).Cancel();
        }
    }
}
