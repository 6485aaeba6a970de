using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using Valvavel.Core.Diagnostics.Logging;

namespace Valvavel.Core.Diagnostics.Tracking
{
    /// <summary>
    /// Named timing helpers: <see cref="Scopes"/> for using-blocks, <see cref="Trackers"/> for start/stop pairs.
    /// Times are written to the logger "Tracking" at level Trace.
    /// </summary>
    public static class Track
    {
        internal static readonly Logger Logger = LogManager.GetLogger("Tracking");

        public static Named<ScopeFactory> Scopes { get; } = new Named<ScopeFactory>(name => new ScopeFactory(name));

        public static Named<Tracker> Trackers { get; } = new Named<Tracker>(name => new Tracker(name));

        /// <summary>Items by name, made at the first ask.</summary>
        public sealed class Named<T>
        {
            private readonly ConcurrentDictionary<string, T> items = new ConcurrentDictionary<string, T>();
            private readonly Func<string, T> create;

            internal Named(Func<string, T> create) { this.create = create; }

            public T this[string name] => items.GetOrAdd(name ?? string.Empty, create);
        }

        /// <summary>Starts timed scopes under one name.</summary>
        public sealed class ScopeFactory
        {
            private readonly string name;

            internal ScopeFactory(string name) { this.name = name; }

            public ITrackerScope Start(string method) => new Scope(name + " " + method);
        }

        /// <summary>Times named operations between <see cref="Start"/> and <see cref="Stop"/>.</summary>
        public sealed class Tracker
        {
            private readonly string name;
            private readonly ConcurrentDictionary<string, Stopwatch> running = new ConcurrentDictionary<string, Stopwatch>();

            internal Tracker(string name) { this.name = name; }

            public void Start(string operation, string message = null, params object[] args)
            {
                running[operation ?? string.Empty] = Stopwatch.StartNew();
                Logger.Trace("{0} {1} start {2}", name, operation, Logger.Format(null, message, args));
            }

            public void Check(string operation, string message = null, params object[] args)
            {
                Stopwatch watch;
                running.TryGetValue(operation ?? string.Empty, out watch);
                Logger.Trace("{0} {1} at {2} ms {3}", name, operation, watch?.ElapsedMilliseconds, Logger.Format(null, message, args));
            }

            public void Stop(string operation, string message = null, params object[] args)
            {
                Stopwatch watch;
                running.TryRemove(operation ?? string.Empty, out watch);
                Logger.Trace("{0} {1} stop after {2} ms {3}", name, operation, watch?.ElapsedMilliseconds, Logger.Format(null, message, args));
            }
        }

        private sealed class Scope : ITrackerScope
        {
            private readonly string name;
            private readonly Stopwatch watch = Stopwatch.StartNew();

            public Scope(string name)
            {
                this.name = name;
                Logger.Trace("{0} start", name);
            }

            public void Check(string step) => Logger.Trace("{0} {1} at {2} ms", name, step, watch.ElapsedMilliseconds);

            public void Dispose() => Logger.Trace("{0} end after {1} ms", name, watch.ElapsedMilliseconds);
        }
    }
}
