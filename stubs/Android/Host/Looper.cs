// Stands in for Android.OS.Looper, Handler and the UI thread's message queue: one queue that the host
// (or a test) pumps on its own thread, which is then the app's UI thread; a SynchronizationContext posts
// Task continuations back to it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        static Looper _main;
        readonly object _lock = new object();
        readonly List<(long due, long seq, Action action)> _queue = new List<(long, long, Action)>();
        readonly Stopwatch _clock = Stopwatch.StartNew();
        long _seq;

        public static Looper MainLooper => _main ??= new Looper();

        /// <summary>The thread that pumps the queue; the app's UI thread.</summary>
        public Thread Thread { get; private set; }

        public UiSynchronizationContext SynchronizationContext { get; }

        Looper() { SynchronizationContext = new UiSynchronizationContext(this); }

        public bool IsCurrentThread => Thread == System.Threading.Thread.CurrentThread;

        /// <summary>Makes the calling thread the UI thread; the host calls it once before it starts the app.</summary>
        public static void Prepare()
        {
            MainLooper.Thread = System.Threading.Thread.CurrentThread;
            System.Threading.SynchronizationContext.SetSynchronizationContext(MainLooper.SynchronizationContext);
        }

        /// <summary>Drops the queue and forgets the UI thread (a new app run starts from nothing).</summary>
        public static void Reset() { _main = null; }

        internal void Post(Action action, long delayMillis = 0)
        {
            lock (_lock)
            {
                _queue.Add((_clock.ElapsedMilliseconds + Math.Max(0, delayMillis), _seq++, action));
                Monitor.PulseAll(_lock);
            }
        }

        Action TakeDue(out long waitMillis)
        {
            lock (_lock)
            {
                waitMillis = -1;
                if (_queue.Count == 0) return null;
                int best = 0;
                for (int i = 1; i < _queue.Count; i++)
                    if (_queue[i].due < _queue[best].due || (_queue[i].due == _queue[best].due && _queue[i].seq < _queue[best].seq)) best = i;
                var now = _clock.ElapsedMilliseconds;
                if (_queue[best].due > now) { waitMillis = _queue[best].due - now; return null; }
                var action = _queue[best].action;
                _queue.RemoveAt(best);
                return action;
            }
        }

        void Run(Action action)
        {
            var old = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(SynchronizationContext);
            try { action(); }
            finally { System.Threading.SynchronizationContext.SetSynchronizationContext(old); }
        }

        /// <summary>A delayed message due further ahead than this (a timer, a session timeout) does not keep the queue busy.</summary>
        public static readonly TimeSpan LongDelay = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Runs messages on the calling thread (which becomes the UI thread) until nothing is queued, no delayed
        /// message is due within <see cref="LongDelay"/>, and nothing new was posted for <paramref name="settle"/>
        /// (work on other threads, e.g. a web call, posts its continuation within that time). Returns false on timeout.
        /// </summary>
        public bool RunUntilIdle(TimeSpan settle, TimeSpan timeout)
        {
            Thread = System.Threading.Thread.CurrentThread;
            var end = _clock.ElapsedMilliseconds + (long)timeout.TotalMilliseconds;
            while (true)
            {
                var action = TakeDue(out _);
                if (action != null) { Run(action); continue; }
                var left = end - _clock.ElapsedMilliseconds;
                if (left <= 0) return false;
                lock (_lock)
                {
                    var next = _queue.Count == 0 ? -1 : _queue.Min(m => m.due) - _clock.ElapsedMilliseconds;
                    if (_queue.Count > 0 && next <= 0) continue;
                    if (next > 0 && next <= LongDelay.TotalMilliseconds) { Monitor.Wait(_lock, (int)Math.Min(next, left)); continue; }
                    var posted = _seq;
                    Monitor.Wait(_lock, (int)Math.Min((long)settle.TotalMilliseconds, left));
                    if (_seq == posted) return true;
                }
            }
        }

        /// <summary>Runs messages until <paramref name="condition"/> holds (checked between messages). Returns false on timeout.</summary>
        public bool RunUntil(Func<bool> condition, TimeSpan timeout)
        {
            Thread = System.Threading.Thread.CurrentThread;
            var end = _clock.ElapsedMilliseconds + (long)timeout.TotalMilliseconds;
            while (!condition())
            {
                var action = TakeDue(out var wait);
                if (action != null) { Run(action); continue; }
                var left = end - _clock.ElapsedMilliseconds;
                if (left <= 0) return false;
                lock (_lock) if (_queue.Count == 0 || wait >= 0) Monitor.Wait(_lock, (int)Math.Min(wait < 0 ? 20 : wait, left));
            }
            return true;
        }
    }

    /// <summary>Posts to the UI queue; Send runs inline on the UI thread, else waits for the queue to run it.</summary>
    public sealed class UiSynchronizationContext : SynchronizationContext
    {
        readonly Looper _looper;
        internal UiSynchronizationContext(Looper looper) { _looper = looper; }
        public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));
        public override void Send(SendOrPostCallback d, object state)
        {
            if (_looper.IsCurrentThread) { d(state); return; }
            using var done = new ManualResetEventSlim();
            _looper.Post(() => { try { d(state); } finally { done.Set(); } });
            done.Wait();
        }
        public override SynchronizationContext CreateCopy() => this;
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper _looper;
        public Handler() : this(Looper.MainLooper) { }
        public Handler(Looper looper) { _looper = looper; }
        public Looper Looper => _looper;
        public bool Post(Action action) { _looper.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { _looper.Post(action, delayMillis); return true; }
    }
}
